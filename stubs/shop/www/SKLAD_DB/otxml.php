<?php
// Stand-in for the shop's web server: helper shared by the SKLAD_DB scripts (tagged reply).
header('Content-Type: text/plain; charset=utf-8');

function otxml_reply($sql, $status, $message, $columns = [], $cells = [], $rowCount = 0)
{
    echo '<OTXML_SQLQuery>' . $sql . '</OTXML_SQLQuery>'
        . '<OTXML_STATUS>' . $status . '</OTXML_STATUS>'
        . '<OTXML_MESSAGE>' . $message . '</OTXML_MESSAGE>'
        . '<COLUMN_COUNT>' . count($columns) . '</COLUMN_COUNT>'
        . '<ROW_COUNT>' . $rowCount . '</ROW_COUNT>'
        . '<OTXML_COLUMN>' . implode('[#]', $columns) . '</OTXML_COLUMN>'
        . '<OTXML_QUERY_DATA>' . implode('[#]', $cells) . '</OTXML_QUERY_DATA>';
}

<?php
// Stand-in for the shop's web server: database bridge. Runs SQL_QUERY on the MariaDB database
// `shop`, binding PARAM_0, PARAM_1, ... (as strings) to its ? placeholders when they are posted.
require __DIR__ . '/otxml.php';

$sql = $_POST['SQL_QUERY'] ?? '';
$params = [];
for ($i = 0; isset($_POST['PARAM_' . $i]); $i++)
    $params[] = $_POST['PARAM_' . $i];

mysqli_report(MYSQLI_REPORT_ERROR | MYSQLI_REPORT_STRICT);
try {
    $db = new mysqli('localhost', 'shop', 'shop', 'shop');
    $db->set_charset('utf8mb4');
    if ($params) {
        $st = $db->prepare($sql);
        $st->bind_param(str_repeat('s', count($params)), ...$params);
        $st->execute();
        $res = $st->get_result();
        $affected = $st->affected_rows;
    } else {
        $res = $db->query($sql);
        $affected = $db->affected_rows;
    }
} catch (mysqli_sql_exception $e) {
    otxml_reply($sql, 'ERROR', $e->getMessage());
    exit;
}

if ($res instanceof mysqli_result && ($_POST['TYPE_QUERY'] ?? '') != 'NonSQLQuery') {
    $columns = array_map(function ($f) { return $f->name; }, $res->fetch_fields());
    $cells = [];
    foreach ($res->fetch_all(MYSQLI_NUM) as $row)
        foreach ($row as $v)
            $cells[] = $v === null ? '' : (string)$v;
    otxml_reply($sql, 'QUERY_RUN_OK', '', $columns, $cells, $res->num_rows);
} else {
    otxml_reply($sql, 'QUERY_RUN_OK', '', [], [], $affected);
}

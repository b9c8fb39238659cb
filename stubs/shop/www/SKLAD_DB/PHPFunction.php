<?php
// Stand-in for the shop's web server: helper functions. EXIST_IMAGE answers 1 or 0 for a file in
// img/p (FOLDER ImageProduct) or img/c (FOLDER ImageCategory).
require __DIR__ . '/otxml.php';

$action = $_POST['ACTION'] ?? '';
if ($action == 'EXIST_IMAGE') {
    $folder = ($_POST['FOLDER'] ?? '') == 'ImageCategory' ? 'img/c/' : 'img/p/';
    $file = dirname(__DIR__) . '/' . $folder . basename($_POST['FILENAME'] ?? '');
    otxml_reply('', 'QUERY_RUN_OK', '', ['EXIST'], [is_file($file) ? '1' : '0'], 1);
} else {
    otxml_reply('', 'ERROR', 'Unknown ACTION [' . $action . ']');
}

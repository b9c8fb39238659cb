<?php
// Stand-in for the shop's web server: product image script. RESIZE writes the -home (250x250 box)
// and -small (45x45 box) JPEG copies of img/p/<FILENAME>.<EXTENSION>; DELETE removes an image's files.
require __DIR__ . '/otxml.php';

$dir = dirname(__DIR__) . '/img/p/';
$action = $_POST['ACTION'] ?? '';

if ($action == 'RESIZE') {
    $name = basename($_POST['FILENAME'] ?? '');
    $ext = basename($_POST['EXTENSION'] ?? 'jpg');
    $quality = (int)($_POST['QUALITY'] ?? 90);
    $src = @imagecreatefromstring((string)@file_get_contents($dir . $name . '.' . $ext));
    if ($src === false) {
        otxml_reply('', 'ERROR', 'Cannot read image img/p/' . $name . '.' . $ext);
        exit;
    }
    foreach (['home' => 250, 'small' => 45] as $type => $box) {
        $w = imagesx($src);
        $h = imagesy($src);
        $scale = min($box / $w, $box / $h, 1);
        $dst = imagescale($src, max(1, (int)round($w * $scale)), max(1, (int)round($h * $scale)));
        imagejpeg($dst, $dir . $name . '-' . $type . '.' . $ext, $quality);
    }
    otxml_reply('', 'QUERY_RUN_OK', '');
} elseif ($action == 'DELETE') {
    $base = $dir . (int)($_POST['ID_PRODUCT'] ?? 0) . '-' . (int)($_POST['ID_IMAGE'] ?? 0);
    foreach (array_merge(glob($base . '.*'), glob($base . '-*')) as $f)
        unlink($f);
    otxml_reply('', 'QUERY_RUN_OK', '');
} else {
    otxml_reply('', 'ERROR', 'Unknown ACTION [' . $action . ']');
}

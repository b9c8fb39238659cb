<?php
// Stand-in for the shop's web server: description editor page. A plain form (no TinyMCE) with the
// textareas OT_TEXTAREA_HEAD and OT_TEXTAREA, posting back to itself and showing what was posted.
$head = htmlspecialchars($_POST['OT_TEXTAREA_HEAD'] ?? '');
$body = htmlspecialchars($_POST['OT_TEXTAREA'] ?? '');
?>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>TinyMCE</title></head>
<body>
<form method="post" action="TinyMCE.php">
<textarea id="OT_TEXTAREA_HEAD" name="OT_TEXTAREA_HEAD" rows="5" cols="80"><?= $head ?></textarea>
<textarea id="OT_TEXTAREA" name="OT_TEXTAREA" rows="15" cols="80"><?= $body ?></textarea>
<input type="submit" value="Save">
</form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="false" Inherits="ZenriLin.Calendar" %>
<html>
<head><title>Date</title>
<script type="text/javascript">
// writes the picked date (yyyy-mm-dd) into the opener's text box whose client id is ?formname=
function pick() {
	var m = /[?&]formname=([^&]*)/.exec(location.search);
	var d = document.getElementById('d').value;
	if (m && d && window.opener)
		window.opener.document.getElementById(decodeURIComponent(m[1])).value = d;
	window.close();
}
</script>
</head>
<body>
<input type="date" id="d" /> <input type="button" value="OK" onclick="pick()" />
</body>
</html>

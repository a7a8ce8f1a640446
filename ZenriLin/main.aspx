<%@ Page Language="C#" AutoEventWireup="false" Inherits="ZenriLin.main" %>
<html>
<body>
<a href="default.aspx">ZenriLin</a>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="false" Inherits="ZenriLin.SecureWarning" %>
<html>
<head><title>Unsafe connection</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>The connection is not secure (no HTTPS): what you send, passwords included, can be read on the way. Continue?</p>
<asp:Button id="ButtonYes" runat="server" Text="Yes" />
</form>
</body>
</html>

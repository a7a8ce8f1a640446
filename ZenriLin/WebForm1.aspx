<%@ Page Language="C#" AutoEventWireup="false" Inherits="ZenriLin.WebForm1" %>
<html>
<body>
<form id="Form1" method="post" runat="server">
<asp:Calendar id="Calendar1" runat="server" />
</form>
</body>
</html>

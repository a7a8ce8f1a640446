<%@ Page Language="C#" AutoEventWireup="false" Inherits="ZenriLin.left" %>
<html>
<body>
<form id="Form1" method="post" runat="server">
Group
<asp:DropDownList id="DropDownListGroups" runat="server" />
</form>
</body>
</html>

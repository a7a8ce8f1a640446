<%@ Page Language="C#" AutoEventWireup="false" Inherits="ZenriLin.start" %>
<html>
<body>
<form id="Form1" method="post" runat="server">
<asp:Button id="Button1" runat="server" Text="Who am I" />
<asp:Label id="Label1" runat="server" /> <asp:Label id="Label2" runat="server" />
</form>
</body>
</html>

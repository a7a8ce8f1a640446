<%@ Page Language="C#" AutoEventWireup="false" Inherits="ZenriLin.toolbar" %>
<html>
<body>
User: <asp:Label id="LabelName" runat="server" /> Admin: <asp:Label id="LabelAdmin" runat="server" />
</body>
</html>

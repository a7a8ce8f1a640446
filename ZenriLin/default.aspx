<%@ Page Language="C#" AutoEventWireup="false" Inherits="ZenriLin._default" %>
<%@ Register TagPrefix="uc" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc" TagName="SelectGroup" Src="SelectGroup.ascx" %>
<%@ Register TagPrefix="uc" TagName="footer" Src="footer.ascx" %>
<html>
<head><title>ZenriLin</title></head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<uc:header id="Header1" runat="server" />
<table width="100%">
<tr>
<td valign="top" width="200"><uc:SelectGroup id="SelectGroup1" runat="server" /></td>
<td valign="top"><asp:Panel id="Panel1" runat="server" /></td>
</tr>
</table>
<uc:footer id="Footer1" runat="server" />
</form>
</body>
</html>

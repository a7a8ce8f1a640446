<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.SelectUser" %>
<asp:HyperLink id="HyperLinkEdit" runat="server" NavigateUrl="default.aspx?page=usersproperty">Users</asp:HyperLink>
<asp:HyperLink id="HyperLinkAdd" runat="server" NavigateUrl="default.aspx?page=usernew">Add user</asp:HyperLink>

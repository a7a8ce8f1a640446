<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.header" %>
<h2><asp:Label id="LabelHeader" runat="server" /></h2>
<asp:Label id="LabelInfo" runat="server" />
<hr />

<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.footer" %>
<hr />
<asp:Label id="LabelInfo" runat="server" />

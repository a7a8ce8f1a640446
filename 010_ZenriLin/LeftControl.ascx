<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.LeftControl" %>
<asp:Label id="Label1" runat="server" />

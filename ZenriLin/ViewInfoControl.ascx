<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.ViewInfoControl" %>
<asp:Button id="ButtonBack" runat="server" Text="Back" />
<asp:Literal id="Literal1" runat="server" />
<asp:Button id="ButtonBack1" runat="server" Text="Back" />

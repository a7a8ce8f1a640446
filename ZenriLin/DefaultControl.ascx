<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.DefaultControl" %>
<asp:CheckBox id="CheckBoxExtend" runat="server" Text="Extended" AutoPostBack="True" />
<asp:Xml id="XmlPublish" runat="server" />

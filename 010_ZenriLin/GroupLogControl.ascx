<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GroupLogControl" %>
<asp:Panel id="Panel1" runat="server">
<table>
<tr><td>Type</td><td><asp:DropDownList id="DropDownListType" runat="server" AutoPostBack="True" /></td></tr>
<tr><td><asp:Label id="Label1" runat="server" Text="Object" /></td>
<td><asp:DropDownList id="DropDownListObject" runat="server" /><asp:TextBox id="TextBoxUser" runat="server" Visible="False" /></td></tr>
<tr><td>Expiry (s)</td><td><asp:TextBox id="TextBoxExpired" runat="server" Text="0" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxOnError" runat="server" Text="Only on error" /></td></tr>
</table>
</asp:Panel>
<asp:Button id="ButtonOk" runat="server" Text="OK" />
<asp:Button id="ButtonCancel" runat="server" Text="Cancel" />

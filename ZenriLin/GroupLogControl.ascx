<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GroupLogControl" %>
<table>
<tr><td>Type</td><td><asp:DropDownList id="DropDownListType" runat="server" AutoPostBack="True" /></td></tr>
<tr><td>Object</td>
<td><asp:DropDownList id="DropDownListObject" runat="server" /><asp:TextBox id="TextBoxUser" runat="server" Visible="False" /></td></tr>
<tr><td>Expiry (s)</td><td><asp:TextBox id="TextBoxExpired" runat="server" Text="0" />
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxExpired" ErrorMessage="Whole number expected" />
<asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="TextBoxExpired" Operator="DataTypeCheck" Type="Integer" ErrorMessage="Whole number expected" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxOnError" runat="server" Text="Only on error" /></td></tr>
</table>
<asp:Button id="ButtonOk" runat="server" Text="OK" />
<asp:Button id="ButtonCancel" runat="server" Text="Cancel" CausesValidation="False" />

<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.UserPropertyControl" %>
<table>
<tr><td>Name</td><td><asp:TextBox id="TextBoxName" runat="server" ReadOnly="True" /></td></tr>
<tr><td>ID</td><td><asp:TextBox id="TextBoxId" runat="server" ReadOnly="True" /></td></tr>
<tr><td>Password hash</td><td><asp:TextBox id="TextBoxHash" runat="server" ReadOnly="True" /></td></tr>
<tr><td>New password</td><td><asp:TextBox id="TextBoxPassword" runat="server" TextMode="Password" /></td></tr>
<tr><td>Info</td><td><asp:TextBox id="TextBoxInfo" runat="server" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxEnabled" runat="server" Text="Enabled" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxLog" runat="server" Text="Log" /></td></tr>
</table>
<asp:Button id="ButtonUpdate" runat="server" Text="Update" />
<asp:Button id="ButtonCancel" runat="server" Text="Cancel" />

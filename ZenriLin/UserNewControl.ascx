<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.UserNewControl" %>
<table>
<tr><td>Name</td><td><asp:TextBox id="TextBoxName" runat="server" /></td></tr>
<tr><td>Password</td><td><asp:TextBox id="TextBoxPassword" runat="server" TextMode="Password" /></td></tr>
<tr><td>Info</td><td><asp:TextBox id="TextBoxInfo" runat="server" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxEnabled" runat="server" Text="Enabled" Checked="True" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxIsLog" runat="server" Text="Log" /></td></tr>
</table>
<asp:Button id="ButtonOk" runat="server" Text="OK" />
<asp:Button id="ButtonCancel" runat="server" Text="Cancel" />

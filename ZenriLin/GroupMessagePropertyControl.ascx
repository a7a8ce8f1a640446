<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GroupMessagePropertyControl" %>
<table>
<tr><td>Name</td><td><asp:TextBox id="TextBoxName" runat="server" /></td></tr>
<tr><td>Info</td><td><asp:TextBox id="TextBoxInfo" runat="server" /></td></tr>
<tr><td>Delay of removal (s)</td><td><asp:TextBox id="TextBoxDelay" runat="server" Text="0" />
<asp:RangeValidator id="RangeValidator1" runat="server" ControlToValidate="TextBoxDelay" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="Whole number from 0 expected" /></td></tr>
<tr><td>Max count of user</td><td><asp:TextBox id="TextBoxMaxCount" runat="server" Text="0" />
<asp:RangeValidator id="RangeValidator2" runat="server" ControlToValidate="TextBoxMaxCount" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="Whole number from 0 expected" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxEnabled" runat="server" Text="Enabled" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxPublish" runat="server" Text="Publish" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxLog" runat="server" Text="Log" /></td></tr>
</table>
<asp:Button id="ButtonUpdate" runat="server" Text="Update" />
<asp:Button id="ButtonCancel" runat="server" Text="Cancel" CausesValidation="False" />

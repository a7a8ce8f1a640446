<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GroupPropertyAdd" %>
<table>
<tr><td>Name</td><td><asp:TextBox id="TextBoxName" runat="server" /></td></tr>
<tr><td>Info</td><td><asp:TextBox id="TextBoxInfo" runat="server" /></td></tr>
<tr><td>Session expiry (s)</td><td><asp:TextBox id="TextBoxSessionExpirySec" runat="server" />
<asp:RangeValidator id="RangeValidator1" runat="server" ControlToValidate="TextBoxSessionExpirySec" Type="Integer" MinimumValue="-1" MaximumValue="2147483647" ErrorMessage="Whole number from -1 expected" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxActive" runat="server" Text="Active" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxIsEnableTriggers" runat="server" Text="Triggers" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxIsEnableLog" runat="server" Text="Log" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxIsOnlyEncrypt" runat="server" Text="Only encrypted" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxIsAnonymous" runat="server" Text="Anonymous" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxIsPublish" runat="server" Text="Publish" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxIsExtError" runat="server" Text="Extended errors" /></td></tr>
</table>
<asp:Button id="ButtonUpdate" runat="server" Text="Create" />
<asp:Button id="ButtonCancel" runat="server" Text="Cancel" CausesValidation="False" />

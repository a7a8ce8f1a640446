<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GroupPropertyPropertyControl" %>
<table>
<tr><td>Name</td><td><asp:TextBox id="TextBoxName" runat="server" /></td></tr>
<tr><td>Info</td><td><asp:TextBox id="TextBoxInfo" runat="server" /></td></tr>
<tr><td>Default value</td><td><asp:TextBox id="TextBoxDefault" runat="server" Columns="60" /></td></tr>
<tr><td>or from file</td><td><input type="file" id="filMyFile" runat="server" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxEnabled" runat="server" Text="Enabled" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxRead" runat="server" Text="Read" />
<asp:CheckBox id="CheckBoxWrite" runat="server" Text="Write" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxDefValueForAll" runat="server" Text="Default value for all" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxAnonymous" runat="server" Text="Anonymous" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxPublish" runat="server" Text="Publish" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxLog" runat="server" Text="Log" /></td></tr>
</table>
<asp:Button id="ButtonUpdate" runat="server" Text="Update" />
<asp:Button id="ButtonCancel" runat="server" Text="Cancel" />

<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GroupTriggerAddControl" %>
<table>
<tr><td>Method</td><td><asp:DropDownList id="DropDownListMethods" runat="server" AutoPostBack="True" /></td></tr>
<tr><td>Type</td><td><asp:DropDownList id="DropDownListTypes" runat="server" /></td></tr>
<tr><td>Object</td><td><asp:TextBox id="TextBoxObject" runat="server" /></td></tr>
<tr><td>Language</td><td><asp:DropDownList id="DropDownListLangs" runat="server" /></td></tr>
<tr><td>Code</td><td><asp:TextBox id="TextBoxCode" runat="server" TextMode="MultiLine" Columns="80" Rows="20" /></td></tr>
<tr><td></td><td><asp:Button id="ButtonGen" runat="server" Text="Gen" /> <asp:Button id="ButtonTest" runat="server" Text="Test" />
<asp:Label id="LabelTest" runat="server" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxActive" runat="server" Text="Enabled" /></td></tr>
<tr><td>Info</td><td><asp:TextBox id="TextBoxInfo" runat="server" /></td></tr>
</table>
<asp:Button id="ButtonOk" runat="server" Text="OK" />
<asp:Button id="ButtonCancel" runat="server" Text="Cancel" />

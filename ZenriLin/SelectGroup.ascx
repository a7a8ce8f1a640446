<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.SelectGroup" %>
<p><asp:LinkButton id="LinkButtonGroups" runat="server">Groups</asp:LinkButton></p>
<p>Group:<br />
<asp:DropDownList id="DropDownListGroup" runat="server" AutoPostBack="True" />
<asp:Button id="ButtonGroupEdit" runat="server" Text="Edit" /></p>
<p><asp:LinkButton id="LinkButtonGoUsers" runat="server">Users</asp:LinkButton></p>
<p><asp:LinkButton id="LinkButtonGroupMessages" runat="server">Messages</asp:LinkButton><br />
<asp:DropDownList id="DropDownListGroupMessages" runat="server" />
<asp:Button id="ButtonSelectMessages" runat="server" Text="Select" /></p>
<p><asp:LinkButton id="LinkbuttonCommands" runat="server">Commands</asp:LinkButton><br />
<asp:DropDownList id="DropDownListGroupCommands" runat="server" />
<asp:Button id="ButtonSelectCommand" runat="server" Text="Select" /></p>
<p><asp:LinkButton id="LinkbuttonProperties" runat="server">Properties</asp:LinkButton><br />
<asp:DropDownList id="DropDownListGroupProperties" runat="server" />
<asp:Button id="ButtonSelectProperty" runat="server" Text="Select" /></p>
<p><asp:LinkButton id="LinkButtonLogEdit" runat="server">Logs</asp:LinkButton>
<asp:Button id="ButtonView" runat="server" Text="View" /></p>
<p><asp:LinkButton id="LinkButtonTriggers" runat="server">Triggers</asp:LinkButton></p>

<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.CommandsControl" %>
<p>Command: <asp:Literal id="LiteralCommandName" runat="server" /></p>
<table>
<tr><td><asp:CheckBox id="CheckBoxOptionUser" runat="server" Text="User" /></td>
<td><asp:DropDownList id="DropDownListUsersPattern" runat="server" /> <asp:DropDownList id="DropDownListUser" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxOptionWrittenDate" runat="server" Text="Written" /></td>
<td>from <asp:TextBox id="TextBoxOptionWrittenDateFrom" runat="server" /><asp:Literal id="LiteralWrittenFrom" runat="server" />
to <asp:TextBox id="TextBoxOptionWrittenDateTo" runat="server" /><asp:Literal id="LiteralWrittenTo" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxOptionContains" runat="server" Text="Contains" /></td>
<td><asp:TextBox id="TextBoxOptionContains" runat="server" /></td></tr>
<tr><td colspan="2"><asp:CheckBox id="CheckBoxOptionIsSent" runat="server" Text="Sent" />
<asp:CheckBox id="CheckBoxOptionIsExpired" runat="server" Text="Expired" /></td></tr>
</table>
<asp:Button id="ButtonSelect" runat="server" Text="Select" />
<asp:DataGrid id="DataGridCommands" runat="server" AutoGenerateColumns="False" AllowSorting="True" AllowPaging="True" PageSize="10">
<Columns>
<asp:ButtonColumn Text="View" CommandName="View" />
<asp:BoundColumn DataField="UserName" HeaderText="User" SortExpression="UserName" />
<asp:TemplateColumn HeaderText="Written" SortExpression="Written">
<ItemTemplate><%# ViewDate((DateTime)DataBinder.Eval(Container.DataItem, "Written")) %></ItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="Content" SortExpression="Content">
<ItemTemplate><%# Server.HtmlEncode(ViewShort((string)DataBinder.Eval(Container.DataItem, "Content"), 40)) %></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:ButtonColumn Text="Delete" CommandName="Delete" />
</Columns>
</asp:DataGrid>

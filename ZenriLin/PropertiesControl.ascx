<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.PropertiesControl" %>
<table>
<tr><td><asp:CheckBox id="CheckBoxOptionUser" runat="server" Text="User" /></td>
<td><asp:DropDownList id="DropDownListUsersPattern" runat="server" /> <asp:DropDownList id="DropDownListUser" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxIsWritten" runat="server" Text="Written" AutoPostBack="True" />
<asp:CheckBox id="CheckBoxOptionWrittenDate" runat="server" Text="between" /></td>
<td><asp:TextBox id="TextBoxOptionWrittenDateFrom" runat="server" /><asp:Literal id="LiteralWrittenFrom" runat="server" />
and <asp:TextBox id="TextBoxOptionWrittenDateTo" runat="server" /><asp:Literal id="LiteralWrittenTo" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxIsRead" runat="server" Text="Read" AutoPostBack="True" />
<asp:CheckBox id="CheckBoxOptionReadDate" runat="server" Text="between" /></td>
<td><asp:TextBox id="TextBoxOptionReadDateFrom" runat="server" /><asp:Literal id="LiteralReadFrom" runat="server" />
and <asp:TextBox id="TextBoxOptionReadDateTo" runat="server" /><asp:Literal id="LiteralReadTo" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxOptionContains" runat="server" Text="Contains" /></td>
<td><asp:TextBox id="TextBoxOptionContains" runat="server" /></td></tr>
</table>
<asp:Button id="ButtonSelect" runat="server" Text="Select" />
<asp:Button id="ButtonRefresh" runat="server" Text="Refresh" />
<asp:DataGrid id="DataGridProperties" runat="server" AutoGenerateColumns="False" AllowSorting="True" AllowPaging="True" PageSize="10">
<Columns>
<asp:BoundColumn DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:BoundColumn DataField="UserName" HeaderText="User" SortExpression="UserName" />
<asp:TemplateColumn HeaderText="Content" SortExpression="Content">
<ItemTemplate><%# Server.HtmlEncode(ViewShort((string)DataBinder.Eval(Container.DataItem, "Content"), 40)) %></ItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="Written" SortExpression="LastWrite">
<ItemTemplate><%# ((QualaNix.Property)Container.DataItem).IsLastWriteNull() ? "-" : ViewDate(((QualaNix.Property)Container.DataItem).LastWrite) %></ItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="Read" SortExpression="LastRead">
<ItemTemplate><%# ((QualaNix.Property)Container.DataItem).IsLastReadNull() ? "-" : ViewDate(((QualaNix.Property)Container.DataItem).LastRead) %></ItemTemplate>
</asp:TemplateColumn>
<asp:ButtonColumn Text="View" CommandName="View" />
<asp:ButtonColumn Text="Delete" CommandName="Delete" />
</Columns>
</asp:DataGrid>

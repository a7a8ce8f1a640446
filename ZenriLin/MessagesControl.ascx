<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.MessagesControl" %>
<table>
<tr><td><asp:CheckBox id="CheckBoxOptionUser" runat="server" Text="User" /></td>
<td><asp:DropDownList id="DropDownListUsersPattern" runat="server" AutoPostBack="True" /> <asp:DropDownList id="DropDownListUser" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxOptionDate" runat="server" Text="Received" /></td>
<td>from <asp:TextBox id="TextBoxOptionDateFrom" runat="server" /><asp:Literal id="Literal1" runat="server" />
to <asp:TextBox id="TextBoxOptionDateTo" runat="server" /><asp:Literal id="Literal2" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxOptionContains" runat="server" Text="Contains" /></td>
<td><asp:TextBox id="TextBoxOptionContains" runat="server" /></td></tr>
</table>
<asp:Button id="ButtonSelect" runat="server" Text="Select" />
<asp:DataGrid id="DataGridMessages" runat="server" AutoGenerateColumns="False" AllowSorting="True" AllowPaging="True" PageSize="10">
<Columns>
<asp:ButtonColumn Text="View" CommandName="View" />
<asp:BoundColumn DataField="UserName" HeaderText="User" SortExpression="UserName" />
<asp:BoundColumn DataField="Received" HeaderText="Received" SortExpression="Received" />
<asp:TemplateColumn HeaderText="Content" SortExpression="Content">
<ItemTemplate><%# Server.HtmlEncode(ViewShort((string)DataBinder.Eval(Container.DataItem, "Content"), 40)) %></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:TemplateColumn HeaderText="Read" SortExpression="DateRead">
<ItemTemplate><%# ViewDate((DateTime)DataBinder.Eval(Container.DataItem, "DateRead")) %></ItemTemplate>
</asp:TemplateColumn>
<asp:ButtonColumn Text="Delete" CommandName="Delete" />
</Columns>
</asp:DataGrid>

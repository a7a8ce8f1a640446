<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.LogControl" %>
<table>
<tr><td><asp:CheckBox id="CheckBoxOptionUser" runat="server" Text="User" /></td>
<td><asp:DropDownList id="DropDownListUsersPattern" runat="server" /> <asp:DropDownList id="DropDownListUser" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxOptionDate" runat="server" Text="Date" /></td>
<td>from <asp:TextBox id="TextBoxOptionDateFrom" runat="server" /><asp:Literal id="Literal1" runat="server" />
to <asp:TextBox id="TextBoxOptionDateTo" runat="server" /><asp:Literal id="Literal2" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxOptionCode" runat="server" Text="Code" /></td>
<td><asp:TextBox id="TextBoxOptionCode" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxObjectType" runat="server" Text="Object type" /></td>
<td><asp:DropDownList id="DropDownListObjectType" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxOptionObject" runat="server" Text="Object" /></td>
<td><asp:TextBox id="TextBoxOptionObject" runat="server" /></td></tr>
<tr><td><asp:CheckBox id="CheckBoxOptionContains" runat="server" Text="Contains" /></td>
<td><asp:TextBox id="TextBoxOptionContains" runat="server" /></td></tr>
</table>
<asp:Button id="ButtonSelect" runat="server" Text="Select" />
<asp:LinkButton id="LinkButtonEdit" runat="server">Log settings</asp:LinkButton>
<asp:DataGrid id="DataGridLogs" runat="server" AutoGenerateColumns="False" AllowSorting="True" AllowPaging="True" PageSize="10">
<Columns>
<asp:BoundColumn DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:BoundColumn DataField="DateTime" HeaderText="Date" SortExpression="DateTime" />
<asp:BoundColumn DataField="UserName" HeaderText="User" SortExpression="UserName" />
<asp:BoundColumn DataField="Code" HeaderText="Code" SortExpression="Code" />
<asp:BoundColumn DataField="Object" HeaderText="Object" SortExpression="Object" />
<asp:TemplateColumn HeaderText="Content" SortExpression="Content">
<ItemTemplate><%# Server.HtmlEncode(ViewShort((string)DataBinder.Eval(Container.DataItem, "Content"), 40)) %></ItemTemplate>
</asp:TemplateColumn>
<asp:ButtonColumn Text="View" CommandName="View" />
<asp:ButtonColumn Text="Delete" CommandName="Delete" />
</Columns>
</asp:DataGrid>

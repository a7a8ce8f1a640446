<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.UsersPropertyControl" %>
Users: <asp:DropDownList id="DropDownListUsersPattern" runat="server" />
<asp:Button id="ButtonSelect" runat="server" Text="Select" />
<asp:LinkButton id="LinkButtonAddNew" runat="server">Add new user</asp:LinkButton>
<asp:DataGrid id="DataGridUsers" runat="server" AutoGenerateColumns="False" AllowSorting="True" AllowPaging="True" PageSize="10">
<Columns>
<asp:ButtonColumn Text="Edit" CommandName="Edit" />
<asp:BoundColumn DataField="Name" HeaderText="Name" SortExpression="Name" />
<asp:BoundColumn DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:BoundColumn DataField="IsEnabled" HeaderText="Enabled" SortExpression="IsEnabled" />
<asp:BoundColumn DataField="IsLog" HeaderText="Log" SortExpression="IsLog" />
<asp:TemplateColumn HeaderText="Info" SortExpression="Info">
<ItemTemplate><%# ViewShort((string)DataBinder.Eval(Container.DataItem, "Info"), 40) %></ItemTemplate>
</asp:TemplateColumn>
<asp:ButtonColumn Text="Delete" CommandName="Delete" />
</Columns>
</asp:DataGrid>

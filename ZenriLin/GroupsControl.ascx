<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GroupsControl" %>
<asp:LinkButton id="LinkButtonAddNew" runat="server">Add new group</asp:LinkButton> |
<asp:LinkButton id="LinkButtonGlobalOptions" runat="server">Global options</asp:LinkButton>
<asp:DataGrid id="DataGridGroups" runat="server" AutoGenerateColumns="False" AllowSorting="True">
<Columns>
<asp:ButtonColumn Text="Edit" CommandName="Edit" />
<asp:ButtonColumn Text="Delete" CommandName="Delete" />
<asp:BoundColumn DataField="Name" HeaderText="Name" SortExpression="Name" />
<asp:BoundColumn DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:BoundColumn DataField="IsActive" HeaderText="Active" SortExpression="IsActive" />
<asp:TemplateColumn HeaderText="Info" SortExpression="Info">
<ItemTemplate><%# ViewShort((string)DataBinder.Eval(Container.DataItem, "Info"), 40) %></ItemTemplate>
</asp:TemplateColumn>
</Columns>
</asp:DataGrid>

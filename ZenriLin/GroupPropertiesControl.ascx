<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GroupPropertiesControl" %>
<asp:LinkButton id="LinkButtonAddNew" runat="server">Add new property</asp:LinkButton>
<asp:DataGrid id="DataGridProperties" runat="server" AutoGenerateColumns="False" AllowSorting="True" AllowPaging="True" PageSize="10">
<Columns>
<asp:ButtonColumn Text="Edit" CommandName="Edit" />
<asp:ButtonColumn Text="Remove" CommandName="Remove" />
<asp:BoundColumn DataField="Name" HeaderText="Name" SortExpression="Name" />
<asp:TemplateColumn HeaderText="Info" SortExpression="Info">
<ItemTemplate><%# ViewShort((string)DataBinder.Eval(Container.DataItem, "Info"), 40) %></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn DataField="Enabled" HeaderText="Enabled" SortExpression="Enabled" />
<asp:BoundColumn DataField="IsRead" HeaderText="Read" SortExpression="IsRead" />
<asp:BoundColumn DataField="IsWrite" HeaderText="Write" SortExpression="IsWrite" />
<asp:BoundColumn DataField="IsDefaultForAll" HeaderText="Default for all" SortExpression="IsDefaultForAll" />
<asp:BoundColumn DataField="IsAnonymous" HeaderText="Anonymous" SortExpression="IsAnonymous" />
<asp:BoundColumn DataField="IsPublish" HeaderText="Publish" SortExpression="IsPublish" />
<asp:BoundColumn DataField="IsLog" HeaderText="Log" SortExpression="IsLog" />
</Columns>
</asp:DataGrid>

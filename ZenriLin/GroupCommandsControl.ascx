<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GroupCommandsControl" %>
<asp:LinkButton id="LinkButtonAddNew" runat="server">Add new command</asp:LinkButton>
<asp:DataGrid id="DataGridCommands" runat="server" AutoGenerateColumns="False" AllowSorting="True" AllowPaging="True" PageSize="10">
<Columns>
<asp:ButtonColumn Text="Edit" CommandName="Edit" />
<asp:ButtonColumn Text="Remove" CommandName="Remove" />
<asp:BoundColumn DataField="Name" HeaderText="Name" SortExpression="Name" />
<asp:TemplateColumn HeaderText="Info" SortExpression="Info">
<ItemTemplate><%# ViewShort((string)DataBinder.Eval(Container.DataItem, "Info"), 40) %></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn DataField="Enabled" HeaderText="Enabled" SortExpression="Enabled" />
<asp:BoundColumn DataField="DelayRemovalSeconds" HeaderText="Delay (s)" SortExpression="DelayRemovalSeconds" />
<asp:BoundColumn DataField="MaxCountOfUser" HeaderText="Max per user" SortExpression="MaxCountOfUser" />
<asp:BoundColumn DataField="IsPublish" HeaderText="Publish" SortExpression="IsPublish" />
<asp:BoundColumn DataField="IsLog" HeaderText="Log" SortExpression="IsLog" />
</Columns>
</asp:DataGrid>

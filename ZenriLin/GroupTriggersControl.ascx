<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GroupTriggersControl" %>
Method: <asp:DropDownList id="DropDownListMethods" runat="server" />
<asp:Button id="ButtonSelect" runat="server" Text="Select" />
<asp:LinkButton id="LinkButtonAddTrigger" runat="server">Add new trigger</asp:LinkButton>
<asp:DataGrid id="DataGridTriggers" runat="server" AutoGenerateColumns="False" AllowSorting="True" AllowPaging="True" PageSize="10">
<Columns>
<asp:BoundColumn DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:BoundColumn DataField="Method" HeaderText="Method" SortExpression="Method" />
<asp:TemplateColumn HeaderText="Type" SortExpression="Type">
<ItemTemplate><%# ViewType(DataBinder.Eval(Container.DataItem, "Type").ToString()) %></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn DataField="Object" HeaderText="Object" SortExpression="Object" />
<asp:BoundColumn DataField="Enabled" HeaderText="Enabled" SortExpression="Enabled" />
<asp:TemplateColumn HeaderText="Info" SortExpression="Info">
<ItemTemplate><%# ViewShort((string)DataBinder.Eval(Container.DataItem, "Info"), 40) %></ItemTemplate>
</asp:TemplateColumn>
<asp:ButtonColumn Text="Edit" CommandName="Edit" />
<asp:ButtonColumn Text="Delete" CommandName="Delete" />
</Columns>
</asp:DataGrid>

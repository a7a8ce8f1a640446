<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GroupLogsControl" %>
Type: <asp:DropDownList id="DropDownListLogsType" runat="server" />
<asp:Button id="ButtonSelect" runat="server" Text="Select" />
<asp:LinkButton id="LinkButtonAddNewLogObject" runat="server">Add new</asp:LinkButton>
<asp:DataGrid id="DataGridLogs" runat="server" AutoGenerateColumns="False" AllowSorting="True" AllowPaging="True" PageSize="10">
<Columns>
<asp:ButtonColumn Text="Edit" CommandName="Edit" />
<asp:ButtonColumn Text="Delete" CommandName="Delete" />
<asp:TemplateColumn HeaderText="Type" SortExpression="Type">
<ItemTemplate><%# ViewType(DataBinder.Eval(Container.DataItem, "Type").ToString()) %></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn DataField="Object" HeaderText="Object" SortExpression="Object" />
<asp:BoundColumn DataField="ID" HeaderText="ID" SortExpression="ID" />
<asp:BoundColumn DataField="ExpiredSeconds" HeaderText="Expiry (s)" SortExpression="ExpiredSeconds" />
<asp:BoundColumn DataField="OnError" HeaderText="On error" SortExpression="OnError" />
</Columns>
</asp:DataGrid>

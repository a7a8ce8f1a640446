<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.GlobalOptionsControl" %>
<p>RSA keys, last generated: <asp:Label id="LabelLastModified" runat="server" /><br />
Key length: <asp:TextBox id="TextBoxKeyLength" runat="server" Text="1024" />
<asp:RangeValidator id="RangeValidator1" runat="server" ControlToValidate="TextBoxKeyLength" Type="Integer" MinimumValue="384" MaximumValue="16384" ErrorMessage="384 to 16384 expected" />
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxKeyLength" ErrorMessage="384 to 16384 expected" />
<asp:Button id="ButtonGenerateKeys" runat="server" Text="Generate keys" /></p>
<p>Admin SQL connection: <asp:TextBox id="TextBoxAdminSqlConnString" runat="server" Columns="60" />
<asp:Button id="ButtonSetAdminSql" runat="server" Text="Set" CausesValidation="False" />
<asp:Button id="ButtonTestAdmin" runat="server" Text="Test" CausesValidation="False" />
<asp:Label id="LabelTestAdminInfo" runat="server" /></p>
<p>Service SQL connection: <asp:TextBox id="TextBoxServiceSqlConnString" runat="server" Columns="60" />
<asp:Button id="ButtonSetServiceSql" runat="server" Text="Set" CausesValidation="False" />
<asp:Button id="ButtonTestService" runat="server" Text="Test" CausesValidation="False" />
<asp:Label id="LabelTestServiceInfo" runat="server" /></p>
<p><asp:CheckBox id="CheckBoxExtError" runat="server" Text="Extended errors" AutoPostBack="True" /></p>
<asp:LinkButton id="LinkButtonBack" runat="server" CausesValidation="False">Back</asp:LinkButton>

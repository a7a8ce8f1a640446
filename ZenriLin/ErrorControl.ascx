<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.ErrorControl" %>
<p><asp:Label id="LabelError" runat="server" ForeColor="Red" /></p>
<p><a href="javascript:history.back()">Back</a></p>

<%@ Page Language="C#" %>
<%@ Register TagPrefix="dt" Namespace="DTPicker" Assembly="DTPicker" %>
<html>
<body>
<form runat="server">
<dt:DateTimePicker id="Picker" runat="server" />
</form>
</body>
</html>

<%@ Application Inherits="ZenriLin.Global" %>

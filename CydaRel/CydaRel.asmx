<%@ WebService Language="C#" Class="CydaRel.CydaRel" %>

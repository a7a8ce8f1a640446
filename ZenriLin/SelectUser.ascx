<%@ Control Language="C#" AutoEventWireup="false" Inherits="ZenriLin.SelectUser" %>

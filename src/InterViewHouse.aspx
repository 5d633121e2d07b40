<%@ Page Language="C#" Inherits="CN_galmerel_Content_InterViewHouse" %>
<html><body><form id="form1" runat="server"></form></body></html>

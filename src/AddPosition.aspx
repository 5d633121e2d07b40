<%@ Page Language="C#" Inherits="CN_galmerel_Position_AddPosition" %>
<html><body>
<form id="form1" runat="server">
<asp:Label ID="LblSiteName" runat="server"/> <asp:Label ID="LblUserName" runat="server"/>
<h1><asp:Label ID="txtTitle" runat="server"/></h1>
<asp:Label ID="Label1" runat="server"/>
<table>
<tr><td>职位名称</td><td><asp:TextBox ID="Jname" runat="server"/><asp:RequiredFieldValidator ID="RFPosition" runat="server" ControlToValidate="Jname" ErrorMessage="*"/></td></tr>
<tr><td>招聘人数</td><td><asp:TextBox ID="Jnum" runat="server"/><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="Jnum" ValidationExpression="\d+" ErrorMessage="*"/></td></tr>
<tr><td>工作地点</td><td><asp:TextBox ID="Jadd" runat="server"/><asp:RequiredFieldValidator ID="Jaddcheck" runat="server" ControlToValidate="Jadd" ErrorMessage="*"/></td></tr>
<tr><td>职位描述</td><td><asp:TextBox ID="Jinfo" runat="server" TextMode="MultiLine"/></td></tr>
<tr><td>截止日期</td><td><asp:TextBox ID="Jendtime" runat="server"/><asp:RequiredFieldValidator ID="txtEndTime" runat="server" ControlToValidate="Jendtime" ErrorMessage="*"/></td></tr>
<tr id="Tr1" runat="server"><td colspan="2"><asp:Button ID="EBtnSubmit" runat="server" Text="提交" OnClick="EBtnSubmit_Click"/></td></tr>
</table>
</form>
</body></html>

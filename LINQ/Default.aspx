<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="LINQ._Default" %>
<!DOCTYPE html>
<html>
<head>
    <title>留言列表</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="InsertBook.aspx">发表留言</a> <a href="EditBook.aspx">管理留言</a>
        <asp:GridView ID="GridView1" runat="server" />
    </form>
</body>
</html>

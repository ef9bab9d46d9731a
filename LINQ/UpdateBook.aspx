<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UpdateBook.aspx.cs" Inherits="LINQ.UpdateBook" %>
<!DOCTYPE html>
<html>
<head>
    <title>回复留言</title>
</head>
<body>
    <form id="form1" runat="server">
        姓名：<asp:Label ID="lbl_userName" runat="server" /><br />
        性别：<asp:Label ID="lbl_gender" runat="server" /><br />
        QQ：<asp:Label ID="lbl_qq" runat="server" /><br />
        邮箱：<asp:Label ID="lbl_e_mail" runat="server" /><br />
        内容：<asp:Label ID="lbl_content" runat="server" /><br />
        时间：<asp:Label ID="lbl_postTime" runat="server" /><br />
        回复：<asp:TextBox ID="txt_reply" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="valreply_Validator" runat="server" ControlToValidate="txt_reply" ErrorMessage="请填写回复内容" /><br />
        <asp:Button ID="btn_reply" runat="server" Text="回复" OnClick="btn_reply_Click" />
        <asp:Button ID="btn_back" runat="server" Text="返回" CausesValidation="false" OnClick="btn_back_Click" />
        <asp:Label ID="lbl_message" runat="server" />
    </form>
</body>
</html>

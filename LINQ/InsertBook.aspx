<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InsertBook.aspx.cs" Inherits="LINQ.InsertBook" %>
<!DOCTYPE html>
<html>
<head>
    <title>发表留言</title>
</head>
<body>
    <form id="form1" runat="server">
        姓名：<asp:TextBox ID="txt_userName" runat="server" />
        <asp:RequiredFieldValidator ID="valuserName_Validator" runat="server" ControlToValidate="txt_userName" ErrorMessage="请填写姓名" /><br />
        性别：<asp:RadioButtonList ID="rbl_gender" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Selected="True">男</asp:ListItem>
            <asp:ListItem>女</asp:ListItem>
        </asp:RadioButtonList>
        QQ：<asp:TextBox ID="txt_qq" runat="server" />
        <asp:RegularExpressionValidator ID="valqq_Validator" runat="server" ControlToValidate="txt_qq" ValidationExpression="[1-9]\d{4,10}" ErrorMessage="QQ号码格式不正确" /><br />
        邮箱：<asp:TextBox ID="txt_e_mail" runat="server" />
        <asp:RegularExpressionValidator ID="valeEmail_Validator" runat="server" ControlToValidate="txt_e_mail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="邮箱格式不正确" /><br />
        电话：<asp:TextBox ID="txt_telphone" runat="server" />
        <asp:RegularExpressionValidator ID="valtel_Validator" runat="server" ControlToValidate="txt_telphone" ValidationExpression="(\d{3,4}-)?\d{7,8}|1\d{10}" ErrorMessage="电话号码格式不正确" /><br />
        内容：<asp:TextBox ID="txt_content" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="valcontent_Validator" runat="server" ControlToValidate="txt_content" ErrorMessage="请填写留言内容" /><br />
        <asp:Button ID="btn_submit" runat="server" Text="提交" OnClick="btn_submit_Click" />
        <asp:Button ID="btn_cancle" runat="server" Text="取消" CausesValidation="false" OnClick="btn_cancle_Click" />
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EditBook.aspx.cs" Inherits="LINQ.EditBook" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head>
    <title>管理留言</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <asp:Repeater ID="rptReplyAndDel" runat="server" OnItemCommand="rptReplyAndDel_ItemCommand">
                <ItemTemplate>
                    <tr>
                        <td><%# HttpUtility.HtmlEncode((string)Eval("V_USERNAME")) %></td>
                        <td><%# HttpUtility.HtmlEncode(FormatString((string)Eval("V_CONTENT"))) %></td>
                        <td><%# Eval("D_POSTTIME") %></td>
                        <td><a href='UpdateBook.aspx?ID=<%# Eval("I_BOOKID") %>'>回复</a></td>
                        <td><asp:LinkButton ID="btn_delete" runat="server" CommandName="delete" CommandArgument='<%# Eval("I_BOOKID") %>'>删除</asp:LinkButton></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>

/*
 * Shows one page of guestbook entries in a repeater paged by AspNetPager1, and deletes an entry
 * when a row raises the "delete" command. BindData is the single refresh path. It sets the pager's
 * record total and then fetches the current page. It runs on first load, on page change and after
 * each delete, so the list shows the change.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LINQBLL;
using LINQDAL;

namespace LINQ
{
    public partial class EditBook : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }

        //列表数据绑定
        private void BindData()
        {
            GuestBook guestBook = new GuestBook();
            // The total comes from loading the full list and counting it in memory.
            AspNetPager1.RecordCount = guestBook.GetBook().Cast<TAXI_GUESTBOOK>().Count();
            // StartRecordIndex is 1-based, so one is subtracted to get a zero-based skip: page 3
            // with PageSize 10 starts at 21 and passes 20.
            rptReplyAndDel.DataSource = guestBook.GetBookByPage(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            rptReplyAndDel.DataBind();
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }

        protected string FormatString(string str)
        {
            // Strings longer than 10 characters become their first 10 plus six dots, so 12
            // characters become 16; a null str throws here.
            if (str.Length > 10)
            {
                str = str.Substring(0, 10) + "......";
            }
            return str;
        }


        protected void rptReplyAndDel_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // The argument is parsed before the command name is checked, so any command from the
            // repeater needs a numeric CommandArgument.
            int id = Convert.ToInt32(e.CommandArgument);
            if (e.CommandName == "delete")
            {
                GuestBook guestBook = new GuestBook();
                if (guestBook.DeleteBook(id))
                {
                    string msg = "操作成功！";
                    string code = "<script language=javascript>alert('" + msg + "')</script>";
                    HttpContext.Current.Response.Write(code);
                }
                else
                {
                    string msg = "操作失败！";
                    string code = "<script language=javascript>alert('" + msg + "')</script>";
                    HttpContext.Current.Response.Write(code);
                }
                BindData();
            }
        }
    }
}

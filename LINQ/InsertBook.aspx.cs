/*
 * Builds a new guestbook entry from the form fields and saves it through GuestBook.InsertBook when
 * page validation passes. The post time comes from the server clock. The cancel button returns to
 * Default.aspx without saving.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LINQBLL;
using LINQDAL;

namespace LINQ
{
    public partial class InsertBook : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }


        protected void btn_submit_Click(object sender, EventArgs e)
        {
            // IsValid reflects the page's validators; if any fails, nothing is built or saved.
            if (this.Page.IsValid)
            {
                //数据访问层实例化
                GuestBook guestbook = new GuestBook();
                
                //实体类实例化
                TAXI_GUESTBOOK insertBook = new TAXI_GUESTBOOK();

                //实体类字段赋值
                insertBook.V_USERNAME = txt_userName.Text;
                insertBook.V_GENDER = rbl_gender.SelectedValue;
                insertBook.V_QQ = txt_qq.Text;
                insertBook.V_EMAIL = txt_e_mail.Text;
                insertBook.V_TELPHONE = txt_telphone.Text;
                insertBook.V_CONTENT = txt_content.Text;
                insertBook.D_POSTTIME = System.DateTime.Now;

                //添加
                bool success= guestbook.InsertBook(insertBook);
                // Only success shows an alert; a false result leaves the page with no message and
                // the fields still filled.
                if (success)
                {
                    string msg = "添加成功！";
                    string code = "<script language=javascript>alert('" + msg + "')</script>";
                    HttpContext.Current.Response.Write(code);
                }
            }
        }

        protected void btn_cancle_Click(object sender, EventArgs e)
        {
            // Leaves without validating or saving anything typed into the form.
            Response.Redirect("Default.aspx");
        }
    }
}

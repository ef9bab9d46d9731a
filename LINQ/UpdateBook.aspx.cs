/*
 * Shows one guestbook entry, chosen by the ID query-string value, and posts a reply to it. On
 * first load it fills read-only labels from GetSingleBook and prefills the reply box. The reply
 * button builds an entity holding only the ID, reply text, reply flag and reply time, and passes
 * it to UpdateBook. lbl_message reports a missing entry or the outcome of the update.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LINQBLL;
using LINQDAL;

namespace LINQ
{
    public partial class UpdateBook : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lbl_message.Visible = false;
                string id = Request.QueryString["ID"];
                GuestBook guestbook = new GuestBook();
                // Convert.ToInt32 gives 0 for a missing ID and throws on non-numeric text.
                TAXI_GUESTBOOK selectBook = guestbook.GetSingleBook(Convert.ToInt32(id));
                if (selectBook == null)
                {
                    lbl_message.Text = "该留言不存在！";
                    lbl_message.Visible = true;
                    return;
                }
                // User-entered fields are HTML-encoded before they are shown in the labels.
                lbl_userName.Text = HttpUtility.HtmlEncode(selectBook.V_USERNAME);
                lbl_gender.Text = HttpUtility.HtmlEncode(selectBook.V_GENDER);
                lbl_e_mail.Text = HttpUtility.HtmlEncode(selectBook.V_EMAIL);
                lbl_qq.Text = HttpUtility.HtmlEncode(selectBook.V_QQ);
                lbl_content.Text = HttpUtility.HtmlEncode(selectBook.V_CONTENT);
                lbl_postTime.Text = selectBook.D_POSTTIME.ToString();
                // With no reply yet, the box is prefilled with placeholder text, so submitting it
                // unchanged saves that text as the reply.
                txt_reply.Text = string.IsNullOrEmpty(selectBook.V_REPLY) ? "暂时还没有回复" : selectBook.V_REPLY;
            }
        }


        protected void btn_reply_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                // The ID is read again from the query string on each postback rather than kept
                // from the first load.
                string id = Request.QueryString["ID"];
                string reply = txt_reply.Text;

                //传入修改值
                TAXI_GUESTBOOK selectBook = new TAXI_GUESTBOOK();
                selectBook.I_BOOKID = Convert.ToInt32(id);
                selectBook.V_REPLY = reply;
                selectBook.I_HASREPLY = "1";
                selectBook.D_REPLYTIME = System.DateTime.Now;


                //修改
                GuestBook guestBook = new GuestBook();
                bool success = guestBook.UpdateBook(selectBook);
                // On failure the page stays in place with the reply text intact, so it can be
                // edited and sent again.
                if (success)
                {
                    lbl_message.Text = "发表回复成功！";
                    lbl_message.Visible = true;
                }
                else
                {
                    lbl_message.Text = "发表失败，请检查后再发表！";
                    lbl_message.Visible = true;
                }
            }
        }

      
        //返回按钮
        protected void btn_back_Click(object sender, EventArgs e)
        {
            Response.Redirect("Default.aspx");
        }
    }
}

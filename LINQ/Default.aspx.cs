/*
 * Lists every guestbook entry from GuestBook.GetBook in GridView1, rebinding on each request,
 * postbacks included, with no paging or filtering.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LINQBLL;
using LINQDAL;

namespace LINQ
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            GuestBook guestBook = new GuestBook();
            GridView1.DataSource= guestBook.GetBook();
            GridView1.DataBind();

            
        }
    }
}

namespace LINQ
{
    public partial class UpdateBook
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lbl_userName;
        protected global::System.Web.UI.WebControls.Label lbl_gender;
        protected global::System.Web.UI.WebControls.Label lbl_qq;
        protected global::System.Web.UI.WebControls.Label lbl_e_mail;
        protected global::System.Web.UI.WebControls.Label lbl_content;
        protected global::System.Web.UI.WebControls.Label lbl_postTime;
        protected global::System.Web.UI.WebControls.TextBox txt_reply;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator valreply_Validator;
        protected global::System.Web.UI.WebControls.Button btn_reply;
        protected global::System.Web.UI.WebControls.Button btn_back;
        protected global::System.Web.UI.WebControls.Label lbl_message;
    }
}

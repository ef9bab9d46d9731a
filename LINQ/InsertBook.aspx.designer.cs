namespace LINQ
{
    public partial class InsertBook
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txt_userName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator valuserName_Validator;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_gender;
        protected global::System.Web.UI.WebControls.TextBox txt_qq;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator valqq_Validator;
        protected global::System.Web.UI.WebControls.TextBox txt_e_mail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator valeEmail_Validator;
        protected global::System.Web.UI.WebControls.TextBox txt_telphone;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator valtel_Validator;
        protected global::System.Web.UI.WebControls.TextBox txt_content;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator valcontent_Validator;
        protected global::System.Web.UI.WebControls.Button btn_submit;
        protected global::System.Web.UI.WebControls.Button btn_cancle;
    }
}

namespace LINQ
{
    public partial class EditBook
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater rptReplyAndDel;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}

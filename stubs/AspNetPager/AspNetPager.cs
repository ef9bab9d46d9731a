// Stand-in for the AspNetPager control (Wuqi.Webdiyer), which no registry serves: the members EditBook uses,
// one postback link per page, the current page kept in view state.
using System;
using System.Web.UI;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : Control, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int RecordCount
        {
            get { return (int)(ViewState["RecordCount"] ?? 0); }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageSize
        {
            get { return (int)(ViewState["PageSize"] ?? 10); }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { return (int)(ViewState["CurrentPageIndex"] ?? 1); }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int StartRecordIndex
        {
            get { return (CurrentPageIndex - 1) * PageSize + 1; }
        }

        /// <summary>
        /// This stub raises only PageChanged; AspNetPager raises PageChanging first.
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            CurrentPageIndex = int.Parse(eventArgument);
            if (PageChanged != null)
            {
                PageChanged(this, EventArgs.Empty);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            for (int i = 1; i <= (RecordCount + PageSize - 1) / PageSize; i++)
            {
                string link = Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(), true);
                writer.Write(i == CurrentPageIndex ? "<span>{0}</span> " : "<a href=\"{1}\">{0}</a> ", i, link);
            }
        }
    }
}

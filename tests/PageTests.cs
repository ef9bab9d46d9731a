/*
 * Drives the running site over HTTP, seeding and checking rows through the GuestBookTests helpers.
 * Get fetches a page, and Post sends that page's form back the way a WebForms postback does. Post
 * copies the hidden fields scraped from earlier HTML and then adds or overrides name, value pairs
 * such as a button or __EVENTTARGET. Tests post the same fetched HTML more than once, so the
 * server sees repeated postbacks from one page state.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    // Goes through the started site as a browser would.
    public class PageTests
    {
        /// <summary>
        /// The site must already be listening here.
        /// </summary>
        const string Site = "http://127.0.0.1:8080/";

        static string Get(string page)
        {
            // UTF-8 so the Chinese page text compares correctly.
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(Site + page);
            }
        }

        // Posts the form of html back to page with its hidden fields and the given name, value pairs.
        static string Post(string page, string html, params string[] fields)
        {
            var form = new NameValueCollection();
            // Picks up only hidden inputs whose attributes come in the order type, name, id,
            // value.
            foreach (Match field in Regex.Matches(html, "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            {
                // Attribute values arrive HTML-encoded and must be posted decoded.
                form[field.Groups[1].Value] = WebUtility.HtmlDecode(field.Groups[2].Value);
            }
            // Arguments come in name, value pairs, and a pair overrides a scraped field of the
            // same name. An odd count throws on fields[i + 1].
            for (int i = 0; i < fields.Length; i += 2)
            {
                form[fields[i]] = fields[i + 1];
            }
            using (var client = new WebClient())
            {
                // UploadValues posts the form URL-encoded, and the reply bytes are decoded as
                // UTF-8.
                return Encoding.UTF8.GetString(client.UploadValues(Site + page, form));
            }
        }

        [Fact]
        public void Default_lists_entries()
        {
            string content = "列表" + Guid.NewGuid();
            GuestBookTests.Add(content);
            // The new entry is the newest, so it shows on the first page of the list.
            Assert.Contains(content, Get("Default.aspx"));
        }

        [Fact]
        public void InsertBook_stores_a_posted_entry_with_a_name_and_cancels_to_the_list()
        {
            string html = Get("InsertBook.aspx");
            string content = "你好" + Guid.NewGuid();
            // Sending the button's name and value is what marks btn_submit as clicked.
            Assert.Contains("添加成功！", Post("InsertBook.aspx", html, "txt_userName", "张三", "rbl_gender", "女", "txt_telphone", "13800138000", "txt_content", content, "btn_submit", "提交"));
            var book = GuestBookTests.Find(content);
            Assert.Equal(new[] { "张三", "女", "13800138000" }, new[] { book.V_USERNAME, book.V_GENDER, book.V_TELPHONE });
            // Reposts the same page state with an empty name, and the entry must not be stored.
            Post("InsertBook.aspx", html, "txt_userName", "", "txt_content", content + "无名", "btn_submit", "提交");
            Assert.Null(GuestBookTests.Find(content + "无名"));
            // Cancel answers with the list page.
            Assert.Contains("<title>留言列表</title>", Post("InsertBook.aspx", html, "btn_cancle", "取消"));
        }

        [Fact]
        public void EditBook_pages_older_entries_to_page_2()
        {
            // Eleven newest entries, ids[10] the newest. The assertions expect ids[10] through
            // ids[1] on page 1 and ids[0] pushed to page 2.
            var ids = Enumerable.Range(0, 11).Select(i => GuestBookTests.Add(Guid.NewGuid().ToString())).ToList();
            string page1 = Get("EditBook.aspx");
            // Targets the pager with argument 2, which sets its current page to 2 and raises
            // PageChanged.
            string page2 = Post("EditBook.aspx", page1, "__EVENTTARGET", "AspNetPager1", "__EVENTARGUMENT", "2");
            // The closing quote keeps, for example, ID=1 from matching inside ID=10.
            Assert.Contains("?ID=" + ids[10] + "'", page1);
            Assert.DoesNotContain("?ID=" + ids[0] + "'", page1);
            Assert.Contains("?ID=" + ids[0] + "'", page2);
            Assert.DoesNotContain("?ID=" + ids[10] + "'", page2);
        }

        [Fact]
        public void EditBook_deletes_an_entry_once()
        {
            string content = Guid.NewGuid().ToString();
            int id = GuestBookTests.Add(content);
            string html = Get("EditBook.aspx");
            // Takes the first __doPostBack target after this entry's ID link; &#39; is the encoded
            // quote before the control name.
            string target = Regex.Match(html, "\\?ID=" + id + "'.*?__doPostBack\\(&#39;([^&]+)", RegexOptions.Singleline).Groups[1].Value;
            Assert.Contains("操作成功！", Post("EditBook.aspx", html, "__EVENTTARGET", target));
            Assert.Null(GuestBookTests.Find(content));
            // Reposting the same page state deletes nothing, since the entry is already gone.
            Assert.Contains("操作失败！", Post("EditBook.aspx", html, "__EVENTTARGET", target));
        }

        [Fact]
        public void UpdateBook_stores_a_reply_and_keeps_the_entry()
        {
            string content = "留言" + Guid.NewGuid();
            string page = "UpdateBook.aspx?ID=" + GuestBookTests.Add(content);
            string html = Get(page);
            Assert.Contains("发表回复成功！", Post(page, html, "txt_reply", "谢谢", "btn_reply", "回复"));
            var book = GuestBookTests.Find(content);
            // The name is the one Add sets, and the reply flag is compared as the string "1".
            Assert.Equal(new[] { "测试", "谢谢", "1" }, new[] { book.V_USERNAME, book.V_REPLY, book.I_HASREPLY });
            // An empty reply must not report success.
            Assert.DoesNotContain("发表回复成功！", Post(page, html, "txt_reply", "", "btn_reply", "回复"));
        }
    }
}

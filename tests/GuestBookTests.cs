/*
 * Checks the guest book's data methods against the live store that the pages also use. Add gives
 * each entry a post time one minute later than the last, so test entries sort newest first in
 * creation order, and it reads the new id back by content. Find looks an entry up by content, so
 * contents must be unique; callers use GUIDs. The tests share the store and the static clock,
 * which is why parallel runs are turned off.
 */
using System;
using System.Linq;
using LINQBLL;
using LINQDAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class GuestBookTests
    {
        /// <summary>
        /// Starts far ahead of real entries so test rows always sort newest; each Add moves it on
        /// one minute.
        /// </summary>
        static DateTime postTime = new DateTime(3000, 1, 1);

        // Stores an entry newer than any before it and returns its id.
        internal static int Add(string content)
        {
            postTime = postTime.AddMinutes(1);
            new GuestBook().InsertBook(new TAXI_GUESTBOOK { V_USERNAME = "测试", V_GENDER = "男", V_CONTENT = content, D_POSTTIME = postTime });
            // SingleOrDefault throws if two entries share this content.
            return Find(content).I_BOOKID;
        }

        internal static TAXI_GUESTBOOK Find(string content)
        {
            return new GuestBook().GetBook().Cast<TAXI_GUESTBOOK>().SingleOrDefault(book => book.V_CONTENT == content);
        }

        [Fact]
        public void GetBookByPage_skips_startIndex_entries_newest_first()
        {
            var ids = Enumerable.Range(0, 4).Select(i => Add(Guid.NewGuid().ToString())).ToList();
            // Newest first the order is ids[3], ids[2], ids[1], ids[0]; skipping 1 and taking 2
            // leaves ids[2], ids[1].
            var page = new GuestBook().GetBookByPage(1, 2).Cast<TAXI_GUESTBOOK>().Select(book => book.I_BOOKID);
            Assert.Equal(new[] { ids[2], ids[1] }, page);
        }

        [Fact]
        public void UpdateBook_returns_false_for_a_missing_id()
        {
            // No entry has id -1, so nothing is updated.
            Assert.False(new GuestBook().UpdateBook(new TAXI_GUESTBOOK { I_BOOKID = -1 }));
        }
    }
}

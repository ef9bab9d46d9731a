/*
 * Reads, pages, inserts, updates the reply fields of, and deletes guest book rows through one LINQ
 * to SQL data context. Queries returned as IQueryable are deferred and run against that context
 * only when enumerated. Each write method calls SubmitChanges right away.
 */
using System;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using LINQDAL;

namespace LINQBLL
{
    public class GuestBook
    {
        /// <summary>
        /// Every method of one instance shares this context, so entities it loads stay tracked for
        /// later SubmitChanges calls.
        /// </summary>
        TaxiDataContext taxiContext= new TaxiDataContext();
        public GuestBook()
        {
        }
        public IQueryable GetBook()
        {
            Table<TAXI_GUESTBOOK> guestBook = taxiContext.TAXI_GUESTBOOK;
            var book = from b in guestBook select b;
            return book;
        }

        public TAXI_GUESTBOOK GetSingleBook(int id)
        {
            // SingleOrDefault returns null when no entry has this id.
            TAXI_GUESTBOOK entity = taxiContext.TAXI_GUESTBOOK.SingleOrDefault(book => book.I_BOOKID == id);
            return entity;
        }

        public IQueryable GetBookByPage(int startIndex, int pageSize)
        {
            var data = from book in taxiContext.TAXI_GUESTBOOK
                       orderby book.D_POSTTIME descending
                       select book;

            // startIndex is a row offset, not a page number: startIndex 20 with pageSize 10 yields
            // the 21st to 30th newest entries.
            return data.Skip(startIndex).Take(pageSize);
        }

        public bool InsertBook(TAXI_GUESTBOOK model)
        {
            // Only the listed fields are copied, so the model's I_BOOKID and reply fields are not
            // inserted.
            var entity = new TAXI_GUESTBOOK();
            entity.V_USERNAME = model.V_USERNAME;
            entity.V_GENDER = model.V_GENDER;
            entity.V_QQ = model.V_QQ;
            entity.V_EMAIL = model.V_EMAIL;
            entity.V_TELPHONE = model.V_TELPHONE;
            entity.V_CONTENT = model.V_CONTENT;
            entity.D_POSTTIME = model.D_POSTTIME;
            taxiContext.TAXI_GUESTBOOK.InsertOnSubmit(entity);
            // ContinueOnConflict tries every change before reporting conflicts; true is returned
            // only if this call does not throw.
            taxiContext.SubmitChanges(ConflictMode.ContinueOnConflict);
            return true;
        }

        public bool UpdateBook(TAXI_GUESTBOOK model)
        {
            // SingleOrDefault lets a missing id return false instead of throwing.
            var entity = taxiContext.TAXI_GUESTBOOK.SingleOrDefault(book => book.I_BOOKID == model.I_BOOKID);
            if (entity == null)
            {
                return false;
            }
            // Only the reply fields change; other columns keep their stored values.
            entity.V_REPLY = model.V_REPLY;
            entity.I_HASREPLY = model.I_HASREPLY;
            entity.D_REPLYTIME = model.D_REPLYTIME;
            taxiContext.SubmitChanges();
            return true;
        }

        public bool DeleteBook(int id)
        {
            var entity = taxiContext.TAXI_GUESTBOOK.SingleOrDefault(book => book.I_BOOKID == id);
            if (entity == null)
            {
                return false;
            }
            // The removal is queued here and sent by the next SubmitChanges.
            taxiContext.TAXI_GUESTBOOK.DeleteOnSubmit(entity);
            taxiContext.SubmitChanges();
            return true;
        }
    }
}

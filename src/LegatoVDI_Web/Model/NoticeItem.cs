/*
 * Holds one notice as an immutable value: the constructor stores ID, title, content, hit count and
 * creation time, and read-only properties return them.
 */
using System;
using System.Web;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// NoticeItem에 대한 요약 설명입니다.
    /// </summary>
    public class NoticeItem
    {
        #region 변수
        private int id;
        private string title;
        private string content;
        private int hits;
        private DateTime createdDate;
        #endregion

        public NoticeItem(int id, string title, string content, int hits, DateTime createdDate)
        {
            this.id = id;
            this.title = title;
            this.content = content;
            this.hits = hits;
            this.createdDate = createdDate;
        }

        #region 속성
        public int ID
        {
            get { return id; }
        }
        public string Title
        {
            get { return title; }
        }
        public string Content
        {
            get { return content; }
        }
        public int Hits
        {
            get { return hits; }
        }

        /// <summary>
        /// Private, so the creation time is stored but not exposed to callers or data binding; only
        /// code inside this class can read it.
        /// </summary>
        private DateTime CreateDate
        {
            get { return createdDate; }
        }
        #endregion
    }
}

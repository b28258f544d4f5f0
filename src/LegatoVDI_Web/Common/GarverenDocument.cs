/*
 * Parses an XML response string into typed fields in one pass inside the constructor; after that
 * the object is read-only. The root's direct children RecordCnt, PageSize, Item, Value, Array and
 * Result are each looked up once. Value becomes a DataTable through the nested ValueTable, Array
 * becomes a string list, and Result supplies the code, message, error text, stack trace and the
 * class and method attributes. Every lookup needs exactly one matching child, so a missing or
 * repeated element leaves its field at the default: null, 0, or for Code the Error value.
 * WSServicePlanController treats a non-null Message as failure.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace LegatoVDI_Web.Common
{
    public class GarverenDocument
    {
        /// <summary>
        /// Exception 
        /// </summary>
        public int Code
        {
            get { return nCode; }
        }

        public string Message
        {
            get { return strMessage; }
        }

        /// <summary>
        /// Turns each line feed into the two characters backslash and n, so "a", line feed, "b"
        /// becomes the four characters a, backslash, n, b; carriage returns are kept. Returns null
        /// when Message is null.
        /// </summary>
        public string ReplaceMessage
        {
            get { return strMessage == null ? null : strMessage.Replace("\n", "\\n"); }
        }

        public string StackTrace
        {
            get { return strStackTrace; }
        }


        public string ClassName
        {
            get { return strClassName; }
        }

        private string MethodName
        {
            get { return strMethodName; }
        }

        public string Error
        {
            get { return strError; }
        }

        public string Item
        {
            get { return strItem; }
        }

        public int RecordCnt
        {
            get { return nRecordCnt; }
        }

        public int PageSize
        {
            get { return nPageSize; }
        }
        public List<string> List
        {
            get { return stringList; }
        }

        public DataTable Value
        {
            get { return dataTable; }
        }

        private string strClassName;
        private string strMethodName;
        /// <summary>
        /// Starts as the Error code, so a document without a single Result/Code element reports
        /// failure. A Code element with non-digit text overwrites it with Int32.MinValue instead.
        /// </summary>
        private int nCode = (int)GarverenDocumentCode.Error;
        private int nRecordCnt;
        private int nPageSize;
        private string strError;
        private string strMessage;
        private string strStackTrace;
        private string strItem;
        private List<string> stringList;
        private DataTable dataTable;

        public GarverenDocument(string xmlString)
        {
            XmlDocument doc = new XmlDocument();
            // Malformed input makes LoadXml throw XmlException, and the constructor does not catch
            // it.
            doc.LoadXml(xmlString);
            XmlElement varXmlElement = doc.DocumentElement;

            XmlElement RecordCntElement = GetXmlElement(varXmlElement, "RecordCnt");
            XmlElement PageSizeElement = GetXmlElement(varXmlElement, "PageSize");
            XmlElement ItemElement = GetXmlElement(varXmlElement, "Item");
            XmlElement ValueElement = GetXmlElement(varXmlElement, "Value");                // DataTable
            XmlElement ArrayElement = GetXmlElement(varXmlElement, "Array");                // String List
            XmlElement ResultElement = GetXmlElement(varXmlElement, "Result");      // Exception

            XmlElement CodeElement = null;
            XmlElement MessageElement = null;
            XmlElement ErrorElement = null;
            XmlElement StackTraceElement = null;

            // Code, Message, Error and StackTrace are searched only under Result, so elements with
            // the same names at root level are ignored.
            if (ResultElement != null)
            {
                CodeElement = GetXmlElement(ResultElement, "Code");
                MessageElement = GetXmlElement(ResultElement, "Message");
                ErrorElement = GetXmlElement(ResultElement, "Error");
                StackTraceElement = GetXmlElement(ResultElement, "StackTrace");
                strClassName = GetAttribute(ResultElement, "Class");
                strMethodName = GetAttribute(ResultElement, "Method");
            }

            if (RecordCntElement != null)
            {
                nRecordCnt = GetIntValue(RecordCntElement);
            }

            if (PageSizeElement != null)
            {
                nPageSize = GetIntValue(PageSizeElement);
            }

            if (ItemElement != null)
            {
                strItem = GetItem(ItemElement);
            }

            if (ValueElement != null)
            {
                dataTable = new ValueTable(ValueElement);
            }

            if (ArrayElement != null)
            {
                stringList = GetList(ArrayElement);
            }

            if (CodeElement != null)
            {
                nCode = GetIntValue(CodeElement);
            }

            if (MessageElement != null)
            {
                strMessage = GetCDataStringValue(MessageElement);
            }

            if (StackTraceElement != null)
            {
                strStackTrace = GetCDataStringValue(StackTraceElement);
            }

            if (ErrorElement != null)
            {
                strError = GetCDataStringValue(ErrorElement);
            }
        }

        /// <summary>
        /// Returns text only when the element's sole child is a CDATA section; plain text, an empty
        /// element, or CDATA mixed with other nodes yields null.
        /// </summary>
        private string GetCDataStringValue(XmlElement element)
        {
            string strValue = null;
            XmlNodeList varXmlNodeList = element.ChildNodes;
            if (varXmlNodeList.Count == 1 && varXmlNodeList[0] is XmlCDataSection)
            {
                strValue = (varXmlNodeList[0] as XmlCDataSection).Value;
            }
            return strValue;
        }

        /// <summary>
        /// Accepts only unsigned decimal digits, so "-5", " 5" or an empty element give
        /// Int32.MinValue. A digit string past 2147483647 makes Int32.Parse throw
        /// OverflowException.
        /// </summary>
        private int GetIntValue(XmlElement element)
        {
            int nValue = Int32.MinValue;
            string strValue = element.InnerText;
            if (Regex.IsMatch(strValue, "^[0-9]+$"))
            {
                nValue = Int32.Parse(strValue);
            }
            return nValue;
        }

        /// <summary>
        /// Searches only direct children through the child:: axis and returns null unless exactly
        /// one matches; two Item children, for example, count as none.
        /// </summary>
        private XmlElement GetXmlElement(XmlElement root, string nodename)
        {
            XmlElement varXmlElement = null;
            XmlNodeList varXmlNodeList = root.SelectNodes("child::" + nodename);
            if (varXmlNodeList.Count == 1 && varXmlNodeList[0] is XmlElement)
            {
                varXmlElement = varXmlNodeList[0] as XmlElement;
            }
            return varXmlElement;
        }

        /// <summary>
        /// Returns null when the attribute is absent; otherwise returns its value, which may be
        /// empty.
        /// </summary>
        private string GetAttribute(XmlElement element, string attributename)
        {
            string value = null;
            if (element.Attributes[attributename] != null)
            {
                value = element.Attributes[attributename].Value;
            }
            return value;
        }

        /// <summary>
        /// Collects the inner text of each direct List child in document order, skipping empty
        /// ones. With no List children it returns null, but with only empty ones it returns an
        /// empty list.
        /// </summary>
        private List<string> GetList(XmlElement element)
        {
            List<string> varList = null;
            XmlNodeList varXmlNodeList = element.SelectNodes("child::List");
            if (varXmlNodeList.Count > 0)
            {
                varList = new List<string>();
                string value;
                foreach (XmlNode varXmlElement in varXmlNodeList)
                {
                    value = varXmlElement.InnerText;
                    if (value != "")
                    {
                        varList.Add(value);
                    }
                }
            }
            return varList;
        }

        /// <summary>
        /// Returns the joined text of the element and all its descendants, so any nested markup is
        /// flattened.
        /// </summary>
        private string GetItem(XmlElement element)
        {
            return element.InnerText;
        }

        /// <summary>
        /// A table named after the source element: Header children define the columns in order, and
        /// each Row child becomes one row.
        /// </summary>
        internal class ValueTable : DataTable
        {
            public ValueTable(XmlElement valuenode) : base(valuenode.Name)
            {
                XmlNodeList Headlist = valuenode.SelectNodes("child::Header");
                XmlNodeList Bodylist = valuenode.SelectNodes("child::Row");

                SetHead(Headlist);
                SetBody(Bodylist);
            }

            private void SetHead(XmlNodeList list)
            {
                if (list.Count == 0)
                    return;

                for (int i = 0; i < list.Count; i++)
                {
                    // Columns are typed object and named by the header text; a repeated header
                    // name makes Columns.Add throw DuplicateNameException.
                    this.Columns.Add(new DataColumn(list[i].InnerText, typeof(object)));
                }
            }

            private void SetBody(XmlNodeList list)
            {
                if (list.Count == 0)
                    return;

                for (int i = 0; i < list.Count; i++)
                {
                    // Only Col elements directly under each Row are read; other children are
                    // ignored.
                    SetRow(list[i].SelectNodes("child::Col"));
                }
            }

            private void SetRow(XmlNodeList list)
            {
                // A Row with no Col children adds no row, so Rows.Count can be lower than the
                // number of Row elements.
                if (list.Count == 0)
                    return;

                DataRow row = NewRow();

                // Col values beyond the header count are dropped, and missing ones leave the
                // remaining cells at DBNull.
                for (int i = 0; i < list.Count && i < this.Columns.Count; i++)
                {
                    row[i] = GetCData(list[i]);
                }
                this.Rows.Add(row);
            }

            /// <summary>
            /// Uses a sole CDATA child when there is one, falls back to InnerText for any other
            /// non-empty content, and returns null for an empty Col.
            /// </summary>
            private string GetCData(XmlNode node)
            {
                string strValue = null;
                XmlNodeList varXmlNodeList = node.ChildNodes;
                if(varXmlNodeList.Count == 1 && varXmlNodeList[0] is XmlCDataSection)
                {
                    strValue = (varXmlNodeList[0] as XmlCDataSection).Value;
                }
                else if(varXmlNodeList.Count != 0)
                {
                    strValue = node.InnerText;
                }
                return strValue;
            }
        }
    }
}

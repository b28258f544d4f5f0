// Stand-in for the remote management server: it is not that server and drives no directory,
// hypervisor, storage or desktop. One in-memory table store, shared by every WS_ service class of
// this folder, answers in the XML reply format that GarverenDocument reads.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace ManagementServerStandIn
{
    public static class Store
    {
        /// <summary>
        /// The appSettings key that may name an XML file (DataSet.ReadXml) whose tables are loaded at start.
        /// </summary>
        public const string DataFileKey = "ManagementServerDataFile";

        /// <summary>
        /// The reply to a write that succeeded: no Message.
        /// </summary>
        public const string Done = "<Document />";

        public static readonly DataSet Data = new DataSet("ManagementServer");

        internal static readonly string[] ErrorLogColumns = { "IID", "Category", "ActionClass", "MethodName", "MethodParameter", "ErrorMessage", "LogDate" };

        static Store()
        {
            string file = ConfigurationManager.AppSettings[DataFileKey];
            if (!string.IsNullOrEmpty(file))
            {
                Data.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));
            }
        }

        /// <summary>
        /// The table of that name, made when missing, with every named column (text) it lacks.
        /// </summary>
        public static DataTable Table(string name, params string[] columns)
        {
            DataTable table = Data.Tables[name] ?? Data.Tables.Add(name);
            foreach (string column in columns)
            {
                if (!table.Columns.Contains(column)) table.Columns.Add(column);
            }
            return table;
        }

        public static IEnumerable<DataRow> Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>();
        }

        /// <summary>
        /// The first row whose column holds that text, or null.
        /// </summary>
        public static DataRow Find(DataTable table, string column, string value)
        {
            return Rows(table).FirstOrDefault(row => row[column].ToString() == value);
        }

        /// <summary>
        /// A row's text in that column; empty for a missing row.
        /// </summary>
        public static string Value(DataRow row, string column)
        {
            return row == null ? "" : row[column].ToString();
        }

        /// <summary>
        /// The next integer ID of that column.
        /// </summary>
        public static string NewID(DataTable table, string column)
        {
            int id, last = 0;
            foreach (DataRow row in table.Rows)
            {
                if (int.TryParse(row[column].ToString(), out id) && id > last) last = id;
            }
            return (last + 1).ToString();
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// A table reply of those columns of the rows.
        /// </summary>
        public static string Reply(IEnumerable<DataRow> rows, params string[] columns)
        {
            return Reply(columns, rows.Select(row => columns.Select(column => row[column].ToString()).ToArray()));
        }

        public static string Reply(string[] columns, IEnumerable<string[]> rows)
        {
            StringBuilder xml = new StringBuilder("<Document><Value>");
            foreach (string column in columns)
            {
                xml.Append("<Header>").Append(column).Append("</Header>");
            }
            foreach (string[] row in rows)
            {
                xml.Append("<Row>");
                foreach (string value in row)
                {
                    xml.Append("<Col>").Append(CData(value)).Append("</Col>");
                }
                xml.Append("</Row>");
            }
            return xml.Append("</Value></Document>").ToString();
        }

        /// <summary>
        /// Sets the columns of the row of that ID to the values that follow each, and its ModifyDate where it
        /// has one; refuses an unknown ID.
        /// </summary>
        public static string Modify(object service, DataTable table, string key, string id, string[] columnsAndValues, [CallerMemberName] string method = "")
        {
            DataRow row = Find(table, key, id);
            if (row == null) return Refuse(service, "unknown " + table.TableName, id, method);
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                row[columnsAndValues[i]] = columnsAndValues[i + 1];
            }
            if (table.Columns.Contains("ModifyDate")) row["ModifyDate"] = Now();
            return Done;
        }

        /// <summary>
        /// Sets the Name of the row of that ID; refuses a name that another row has.
        /// </summary>
        public static string Rename(object service, DataTable table, string key, string id, string name, [CallerMemberName] string method = "")
        {
            DataRow same = Find(table, "Name", name);
            if (same != null && same[key].ToString() != id) return Refuse(service, "duplicate name", name, method);
            return Modify(service, table, key, id, new[] { "Name", name }, method);
        }

        /// <summary>
        /// Removes the row of that ID; refuses an unknown ID.
        /// </summary>
        public static string Remove(object service, DataTable table, string key, string id, [CallerMemberName] string method = "")
        {
            DataRow row = Find(table, key, id);
            if (row == null) return Refuse(service, "unknown " + table.TableName, id, method);
            table.Rows.Remove(row);
            return Done;
        }

        /// <summary>
        /// The row of that ID as a table reply of those columns; refuses an unknown ID.
        /// </summary>
        public static string Get(object service, DataTable table, string key, string id, string[] columns, [CallerMemberName] string method = "")
        {
            DataRow row = Find(table, key, id);
            return row == null ? Refuse(service, "unknown " + table.TableName, id, method) : Reply(new[] { row }, columns);
        }

        /// <summary>
        /// A group table (GHID, Group) with a row for every group name that its members use.
        /// </summary>
        public static DataTable Groups(string name, DataTable members)
        {
            DataTable groups = Table(name, "GHID", "Group");
            foreach (string group in Rows(members).Select(member => member["Group"].ToString()).Where(group => group != "").Distinct().ToList())
            {
                if (Find(groups, "Group", group) == null) groups.Rows.Add(NewID(groups, "GHID"), group);
            }
            return groups;
        }

        /// <summary>
        /// Renames a group and moves its members with it; refuses an unknown or a taken name.
        /// </summary>
        public static string RenameGroup(object service, DataTable groups, DataTable members, string group, string newGroup, [CallerMemberName] string method = "")
        {
            DataRow row = Find(groups, "Group", group);
            if (row == null) return Refuse(service, "unknown " + groups.TableName, group, method);
            if (Find(groups, "Group", newGroup) != null) return Refuse(service, "duplicate name", newGroup, method);
            row["Group"] = newGroup;
            foreach (DataRow member in Rows(members).Where(member => member["Group"].ToString() == group))
            {
                member["Group"] = newGroup;
            }
            return Done;
        }

        /// <summary>
        /// Appends the refusal to the error log and answers it as a Result with a Message: "why: parameter".
        /// </summary>
        public static string Refuse(object service, string why, string parameter, [CallerMemberName] string method = "")
        {
            string message = (why + ": " + parameter).Replace("]]>", "]] >");
            DataTable log = Table("ErrorLog", ErrorLogColumns);
            DataRow row = log.NewRow();
            row["IID"] = NewID(log, "IID");
            row["Category"] = service.GetType().Name;
            row["ActionClass"] = service.GetType().FullName;
            row["MethodName"] = method;
            row["MethodParameter"] = parameter;
            row["ErrorMessage"] = message;
            row["LogDate"] = Now();
            log.Rows.Add(row);
            return "<Document><Result Class=\"" + service.GetType().FullName + "\" Method=\"" + method + "\"><Code>9999</Code><Message>"
                + CData(message) + "</Message></Result></Document>";
        }

        static string CData(string value)
        {
            return "<![CDATA[" + value.Replace("]]>", "]]]]><![CDATA[>") + "]]>";
        }
    }
}

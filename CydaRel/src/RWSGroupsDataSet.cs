/*
 * Holds the shared rws data in memory as three typed tables: group settings, open sessions and
 * error texts. The constructor builds each table with its columns, and the typed properties fetch
 * them back by name. SessionsRow and ErrCodesRow expose only get-only properties, so their values
 * are written through the DataRow indexer or by filling the table, and ErrCodesRow leaves Code and
 * Lang to be read by column name or used in Select filters.
 */
namespace CydaRel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;

    /// <summary>
    /// Typed dataset over the rws database: Groups, Sessions and ErrCodes. Columns follow
    /// sql/rws.sql. Rows read their values by column name, so Clone and Copy of a table need no
    /// cached column fields.
    /// </summary>
    [DesignerCategory("code"), DebuggerStepThrough]
    public class RWSGroupsDataSet : DataSet
    {
        public RWSGroupsDataSet()
        {
            this.DataSetName = "RWSGroupsDataSet";
            base.Namespace = "http://www.datasets.example/RWSGroupsDataSet.xsd";
            base.Locale = new System.Globalization.CultureInfo("en-US");
            // As in RWSDataSet, the en-US locale and case-insensitive comparison apply to every
            // table here, so a Select on ErrCodes with Lang = 'EN' also matches rows whose Lang is
            // 'en'.
            base.CaseSensitive = false;
            base.Tables.Add(new GroupsDataTable());
            base.Tables.Add(new SessionsDataTable());
            base.Tables.Add(new ErrCodesDataTable());
        }

        public GroupsDataTable Groups
        {
            get { return (GroupsDataTable)base.Tables["Groups"]; }
        }

        public SessionsDataTable Sessions
        {
            get { return (SessionsDataTable)base.Tables["Sessions"]; }
        }

        public ErrCodesDataTable ErrCodes
        {
            get { return (ErrCodesDataTable)base.Tables["ErrCodes"]; }
        }

        /// <summary>
        /// NewRowFromBuilder makes every row a GroupsRow and GetRowType makes Select return a
        /// GroupsRow[]; CreateInstance makes Clone and Copy give a GroupsDataTable.
        /// </summary>
        [DebuggerStepThrough]
        public class GroupsDataTable : DataTable
        {
            /// <summary>
            /// No key is declared on ID or Name, so two groups with the same Name can coexist and a
            /// Select by Name may return more than one row.
            /// </summary>
            internal GroupsDataTable() : base("Groups")
            {
                Columns.Add("ID", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Info", typeof(string));
                Columns.Add("Active", typeof(int));
                // SessionExpirySec is a plain int count of seconds with no range check here, so
                // zero or negative values are stored as given.
                Columns.Add("SessionExpirySec", typeof(int));
                Columns.Add("EnableTriggers", typeof(int));
                Columns.Add("EnableLog", typeof(int));
                Columns.Add("OnlyEncrypt", typeof(int));
                Columns.Add("Anonymous", typeof(int));
                Columns.Add("Publish", typeof(int));
                Columns.Add("ExtError", typeof(int));
                // PublishInfo has no null check in GroupsRow, so a NULL value here makes its
                // getter throw InvalidCastException.
                Columns.Add("PublishInfo", typeof(string));
            }

            public int Count { get { return base.Rows.Count; } }

            public GroupsRow this[int index] { get { return (GroupsRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new GroupsDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new GroupsRow(builder); }

            protected override Type GetRowType() { return typeof(GroupsRow); }
        }

        [DebuggerStepThrough]
        public class GroupsRow : DataRow
        {
            internal GroupsRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } set { base["ID"] = value; } }
            public string Name { get { return (string)base["Name"]; } set { base["Name"] = value; } }
            /// <summary>Info may be NULL: check IsInfoNull first.</summary>
            public string Info { get { return (string)base["Info"]; } set { base["Info"] = value; } }
            public int Active { get { return (int)base["Active"]; } set { base["Active"] = value; } }
            public int SessionExpirySec { get { return (int)base["SessionExpirySec"]; } set { base["SessionExpirySec"] = value; } }
            public int EnableTriggers { get { return (int)base["EnableTriggers"]; } set { base["EnableTriggers"] = value; } }
            public int EnableLog { get { return (int)base["EnableLog"]; } set { base["EnableLog"] = value; } }
            public int OnlyEncrypt { get { return (int)base["OnlyEncrypt"]; } set { base["OnlyEncrypt"] = value; } }
            public int Anonymous { get { return (int)base["Anonymous"]; } set { base["Anonymous"] = value; } }
            public int Publish { get { return (int)base["Publish"]; } set { base["Publish"] = value; } }
            public int ExtError { get { return (int)base["ExtError"]; } set { base["ExtError"] = value; } }
            public string PublishInfo { get { return (string)base["PublishInfo"]; } set { base["PublishInfo"] = value; } }

            public bool IsInfoNull() { return base.IsNull("Info"); }
        }

        [DebuggerStepThrough]
        public class SessionsDataTable : DataTable
        {
            /// <summary>
            /// Nothing in this table removes rows once Expiry has passed; comparing Expiry with the
            /// current time is left to the code that reads it.
            /// </summary>
            internal SessionsDataTable() : base("Sessions")
            {
                Columns.Add("ID", typeof(string));
                Columns.Add("GroupName", typeof(string));
                Columns.Add("UserName", typeof(string));
                Columns.Add("Expiry", typeof(DateTime));
                // Password is stored as text here, unlike Users.PassHash in RWSDataSet, which
                // holds an int.
                Columns.Add("Password", typeof(string));
                Columns.Add("Encrypt", typeof(int));
                Columns.Add("Lang", typeof(string));
                Columns.Add("Anonymous", typeof(int));
            }

            public int Count { get { return base.Rows.Count; } }

            public SessionsRow this[int index] { get { return (SessionsRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new SessionsDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SessionsRow(builder); }

            protected override Type GetRowType() { return typeof(SessionsRow); }
        }

        /// <summary>
        /// All properties are get-only; to change a session value, write row["Expiry"] or another
        /// column through the DataRow indexer, which applies the same type checks.
        /// </summary>
        [DebuggerStepThrough]
        public class SessionsRow : DataRow
        {
            internal SessionsRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } }
            public string GroupName { get { return (string)base["GroupName"]; } }
            public string UserName { get { return (string)base["UserName"]; } }
            public DateTime Expiry { get { return (DateTime)base["Expiry"]; } }
            public string Password { get { return (string)base["Password"]; } }
            public int Encrypt { get { return (int)base["Encrypt"]; } }
            public string Lang { get { return (string)base["Lang"]; } }
            public int Anonymous { get { return (int)base["Anonymous"]; } }
        }

        [DebuggerStepThrough]
        public class ErrCodesDataTable : DataTable
        {
            /// <summary>
            /// Code and Lang together pick one text, but nothing makes that pair unique, so a
            /// lookup can return several rows or none.
            /// </summary>
            internal ErrCodesDataTable() : base("ErrCodes")
            {
                Columns.Add("Code", typeof(int));
                Columns.Add("Lang", typeof(string));
                Columns.Add("Content", typeof(string));
            }

            public int Count { get { return base.Rows.Count; } }

            public ErrCodesRow this[int index] { get { return (ErrCodesRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new ErrCodesDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ErrCodesRow(builder); }

            protected override Type GetRowType() { return typeof(ErrCodesRow); }
        }

        /// <summary>
        /// Only Content has a typed getter; Code and Lang are read as row["Code"] and row["Lang"],
        /// and a NULL Content makes this getter throw InvalidCastException.
        /// </summary>
        [DebuggerStepThrough]
        public class ErrCodesRow : DataRow
        {
            internal ErrCodesRow(DataRowBuilder rb) : base(rb) { }

            public string Content { get { return (string)base["Content"]; } }
        }
    }
}

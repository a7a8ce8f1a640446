/*
 * Holds one group's data in memory as ten typed tables, built entirely in code: six hold
 * definitions and settings, and four hold the rows of one item table or the log. The dataset
 * constructor creates every table with its columns, and each typed property fetches its table back
 * by name and casts it. Each table class is paired with a row class whose properties cast column
 * values to .NET types, so reading a DBNull column without an Is...Null check throws
 * InvalidCastException. No keys, unique constraints or relations are declared, so no table rejects
 * duplicate IDs or rows that point at a missing user or item.
 */
namespace CydaRel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;

    /// <summary>
    /// Typed dataset over one group's database (sql/group.sql). The tables Message, Command,
    /// Property and Log are filled from the per-item tables msg_&lt;name&gt;, cmd_&lt;name&gt;,
    /// prp_&lt;name&gt; and from Log. Rows read their values by column name, so Clone and Copy
    /// of a table need no cached column fields.
    /// </summary>
    [DesignerCategory("code"), DebuggerStepThrough]
    public class RWSDataSet : DataSet
    {
        /// <summary>
        /// The table names given in each table constructor must match the names the typed
        /// properties look up; DataTableCollection returns null for an unknown name, so a renamed
        /// table makes its property return null rather than throw.
        /// </summary>
        public RWSDataSet()
        {
            this.DataSetName = "RWSDataSet";
            base.Namespace = "http://www.datasets.example/RWSDataSet.xsd";
            // A fixed en-US locale keeps string sorting and comparison in Select and DataView the
            // same on every machine, whatever the process culture is.
            base.Locale = new System.Globalization.CultureInfo("en-US");
            // With CaseSensitive false, string comparisons in Select filters and sorts ignore
            // case, so a filter Name = 'abc' also matches a row whose Name is 'ABC'.
            base.CaseSensitive = false;
            base.Tables.Add(new UsersDataTable());
            base.Tables.Add(new MessagesDataTable());
            base.Tables.Add(new CommandsDataTable());
            base.Tables.Add(new PropertiesDataTable());
            base.Tables.Add(new TriggersDataTable());
            base.Tables.Add(new LogsDataTable());
            base.Tables.Add(new MessageDataTable());
            base.Tables.Add(new CommandDataTable());
            base.Tables.Add(new PropertyDataTable());
            base.Tables.Add(new LogDataTable());
        }

        public UsersDataTable Users
        {
            get { return (UsersDataTable)base.Tables["Users"]; }
        }

        /// <summary>
        /// Messages holds the definitions, while the Message property below holds the rows of one
        /// msg_ table; the names differ by one letter, and each property looks up its own exact
        /// table name.
        /// </summary>
        public MessagesDataTable Messages
        {
            get { return (MessagesDataTable)base.Tables["Messages"]; }
        }

        public CommandsDataTable Commands
        {
            get { return (CommandsDataTable)base.Tables["Commands"]; }
        }

        public PropertiesDataTable Properties
        {
            get { return (PropertiesDataTable)base.Tables["Properties"]; }
        }

        public TriggersDataTable Triggers
        {
            get { return (TriggersDataTable)base.Tables["Triggers"]; }
        }

        public LogsDataTable Logs
        {
            get { return (LogsDataTable)base.Tables["Logs"]; }
        }

        public MessageDataTable Message
        {
            get { return (MessageDataTable)base.Tables["Message"]; }
        }

        public CommandDataTable Command
        {
            get { return (CommandDataTable)base.Tables["Command"]; }
        }

        public PropertyDataTable Property
        {
            get { return (PropertyDataTable)base.Tables["Property"]; }
        }

        /// <summary>
        /// Log holds the written entries, while Logs above holds the settings for what gets logged.
        /// </summary>
        public LogDataTable Log
        {
            get { return (LogDataTable)base.Tables["Log"]; }
        }

        /// <summary>
        /// The group's users; PassHash is the password's GetHashCode. As in every table here,
        /// NewRowFromBuilder makes each row a typed row, GetRowType makes Select return an array
        /// of it, and CreateInstance makes Clone and Copy give the typed table.
        /// </summary>
        [DebuggerStepThrough]
        public class UsersDataTable : DataTable
        {
            /// <summary>
            /// Columns.Add leaves AllowDBNull true and DefaultValue DBNull, so a new row starts
            /// with DBNull in every column, and any column can hold DBNull even where the row class
            /// offers no Is...Null check.
            /// </summary>
            internal UsersDataTable() : base("Users")
            {
                // ID is a string and no PrimaryKey is set, so Rows.Find throws
                // MissingPrimaryKeyException; look-ups by ID or Name go through Select or a loop,
                // and duplicates are accepted.
                Columns.Add("ID", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("PassHash", typeof(int));
                Columns.Add("Enabled", typeof(int));
                Columns.Add("Info", typeof(string));
            }

            /// <summary>
            /// Counts rows in every state, including rows marked Deleted that stay in Rows until
            /// AcceptChanges; reading a typed property of such a row throws
            /// DeletedRowInaccessibleException.
            /// </summary>
            public int Count { get { return base.Rows.Count; } }

            /// <summary>
            /// Valid indexes run from 0 to Count - 1; any other index makes the row collection
            /// throw.
            /// </summary>
            public UsersRow this[int index] { get { return (UsersRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new UsersDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new UsersRow(builder); }

            protected override Type GetRowType() { return typeof(UsersRow); }
        }

        /// <summary>
        /// Every property reads and writes through its column name, so a column renamed in the
        /// table constructor must be renamed here too, or the access throws ArgumentException at
        /// run time.
        /// </summary>
        [DebuggerStepThrough]
        public class UsersRow : DataRow
        {
            internal UsersRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } set { base["ID"] = value; } }
            public string Name { get { return (string)base["Name"]; } set { base["Name"] = value; } }
            public int PassHash { get { return (int)base["PassHash"]; } set { base["PassHash"] = value; } }
            public int Enabled { get { return (int)base["Enabled"]; } set { base["Enabled"] = value; } }
            /// <summary>Info may be NULL: check IsInfoNull first.</summary>
            public string Info { get { return (string)base["Info"]; } set { base["Info"] = value; } }

            /// <summary>
            /// The Info getter casts DBNull to string and throws InvalidCastException, which this
            /// check avoids.
            /// </summary>
            public bool IsInfoNull() { return base.IsNull("Info"); }
        }

        /// <summary>Message definitions; each has its table msg_&lt;Name&gt;</summary>
        [DebuggerStepThrough]
        public class MessagesDataTable : DataTable
        {
            /// <summary>
            /// These columns match CommandsDataTable name for name, type for type and in the same
            /// order.
            /// </summary>
            internal MessagesDataTable() : base("Messages")
            {
                Columns.Add("ID", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Info", typeof(string));
                Columns.Add("Enabled", typeof(int));
                // DelayRemovalSeconds and MaxCountOfUser are plain ints with no range check here,
                // so zero or negative values are stored as given.
                Columns.Add("DelayRemovalSeconds", typeof(int));
                Columns.Add("MaxCountOfUser", typeof(int));
                Columns.Add("Publish", typeof(int));
            }

            public int Count { get { return base.Rows.Count; } }

            public MessagesRow this[int index] { get { return (MessagesRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new MessagesDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MessagesRow(builder); }

            protected override Type GetRowType() { return typeof(MessagesRow); }
        }

        [DebuggerStepThrough]
        public class MessagesRow : DataRow
        {
            internal MessagesRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } set { base["ID"] = value; } }
            /// <summary>
            /// Name is also the suffix of this message's msg_ table; changing it in the row does
            /// not rename that table.
            /// </summary>
            public string Name { get { return (string)base["Name"]; } set { base["Name"] = value; } }
            /// <summary>Info may be NULL: check IsInfoNull first.</summary>
            public string Info { get { return (string)base["Info"]; } set { base["Info"] = value; } }
            public int Enabled { get { return (int)base["Enabled"]; } set { base["Enabled"] = value; } }
            public int DelayRemovalSeconds { get { return (int)base["DelayRemovalSeconds"]; } set { base["DelayRemovalSeconds"] = value; } }
            public int MaxCountOfUser { get { return (int)base["MaxCountOfUser"]; } set { base["MaxCountOfUser"] = value; } }
            public int Publish { get { return (int)base["Publish"]; } set { base["Publish"] = value; } }

            public bool IsInfoNull() { return base.IsNull("Info"); }
        }

        /// <summary>Command definitions; each has its table cmd_&lt;Name&gt;</summary>
        [DebuggerStepThrough]
        public class CommandsDataTable : DataTable
        {
            internal CommandsDataTable() : base("Commands")
            {
                Columns.Add("ID", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Info", typeof(string));
                Columns.Add("Enabled", typeof(int));
                Columns.Add("DelayRemovalSeconds", typeof(int));
                Columns.Add("MaxCountOfUser", typeof(int));
                Columns.Add("Publish", typeof(int));
            }

            public int Count { get { return base.Rows.Count; } }

            public CommandsRow this[int index] { get { return (CommandsRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new CommandsDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CommandsRow(builder); }

            protected override Type GetRowType() { return typeof(CommandsRow); }
        }

        [DebuggerStepThrough]
        public class CommandsRow : DataRow
        {
            internal CommandsRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } set { base["ID"] = value; } }
            public string Name { get { return (string)base["Name"]; } set { base["Name"] = value; } }
            /// <summary>Info may be NULL: check IsInfoNull first.</summary>
            public string Info { get { return (string)base["Info"]; } set { base["Info"] = value; } }
            public int Enabled { get { return (int)base["Enabled"]; } set { base["Enabled"] = value; } }
            public int DelayRemovalSeconds { get { return (int)base["DelayRemovalSeconds"]; } set { base["DelayRemovalSeconds"] = value; } }
            public int MaxCountOfUser { get { return (int)base["MaxCountOfUser"]; } set { base["MaxCountOfUser"] = value; } }
            public int Publish { get { return (int)base["Publish"]; } set { base["Publish"] = value; } }

            public bool IsInfoNull() { return base.IsNull("Info"); }
        }

        /// <summary>Property definitions; each has its table prp_&lt;Name&gt;</summary>
        [DebuggerStepThrough]
        public class PropertiesDataTable : DataTable
        {
            internal PropertiesDataTable() : base("Properties")
            {
                Columns.Add("ID", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Info", typeof(string));
                Columns.Add("Enabled", typeof(int));
                // Access is free text; no format is checked in this table.
                Columns.Add("Access", typeof(string));
                Columns.Add("Anonymous", typeof(int));
                Columns.Add("DefaultForAll", typeof(int));
                // DefaultValue has the same byte[] type as Content in PropertyDataTable, so a
                // default can be copied into a user's value row without conversion.
                Columns.Add("DefaultValue", typeof(byte[]));
                Columns.Add("Publish", typeof(int));
            }

            public int Count { get { return base.Rows.Count; } }

            public PropertiesRow this[int index] { get { return (PropertiesRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new PropertiesDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PropertiesRow(builder); }

            protected override Type GetRowType() { return typeof(PropertiesRow); }
        }

        [DebuggerStepThrough]
        public class PropertiesRow : DataRow
        {
            internal PropertiesRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } set { base["ID"] = value; } }
            public string Name { get { return (string)base["Name"]; } set { base["Name"] = value; } }
            /// <summary>Info may be NULL: check IsInfoNull first.</summary>
            public string Info { get { return (string)base["Info"]; } set { base["Info"] = value; } }
            public int Enabled { get { return (int)base["Enabled"]; } set { base["Enabled"] = value; } }
            public string Access { get { return (string)base["Access"]; } set { base["Access"] = value; } }
            public int Anonymous { get { return (int)base["Anonymous"]; } set { base["Anonymous"] = value; } }
            public int DefaultForAll { get { return (int)base["DefaultForAll"]; } set { base["DefaultForAll"] = value; } }
            public byte[] DefaultValue { get { return (byte[])base["DefaultValue"]; } set { base["DefaultValue"] = value; } }
            public int Publish { get { return (int)base["Publish"]; } set { base["Publish"] = value; } }

            public bool IsInfoNull() { return base.IsNull("Info"); }
        }

        /// <summary>Scripts run before (Type 0), after (1) or instead of (2) a Method on the Objects matching Object</summary>
        [DebuggerStepThrough]
        public class TriggersDataTable : DataTable
        {
            /// <summary>
            /// Type is stored as a plain int with no check, so values other than 0, 1 and 2 are
            /// accepted here.
            /// </summary>
            internal TriggersDataTable() : base("Triggers")
            {
                Columns.Add("ID", typeof(string));
                Columns.Add("Method", typeof(string));
                Columns.Add("Type", typeof(int));
                Columns.Add("Object", typeof(string));
                // Lang and Code are stored as text only; nothing in this table runs or checks the
                // script.
                Columns.Add("Lang", typeof(string));
                Columns.Add("Code", typeof(string));
                Columns.Add("Enabled", typeof(int));
                Columns.Add("Info", typeof(string));
            }

            public int Count { get { return base.Rows.Count; } }

            public TriggersRow this[int index] { get { return (TriggersRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new TriggersDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TriggersRow(builder); }

            protected override Type GetRowType() { return typeof(TriggersRow); }
        }

        [DebuggerStepThrough]
        public class TriggersRow : DataRow
        {
            internal TriggersRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } set { base["ID"] = value; } }
            public string Method { get { return (string)base["Method"]; } set { base["Method"] = value; } }
            public int Type { get { return (int)base["Type"]; } set { base["Type"] = value; } }
            public string Object { get { return (string)base["Object"]; } set { base["Object"] = value; } }
            public string Lang { get { return (string)base["Lang"]; } set { base["Lang"] = value; } }
            public string Code { get { return (string)base["Code"]; } set { base["Code"] = value; } }
            public int Enabled { get { return (int)base["Enabled"]; } set { base["Enabled"] = value; } }
            /// <summary>Info may be NULL: check IsInfoNull first.</summary>
            public string Info { get { return (string)base["Info"]; } set { base["Info"] = value; } }

            public bool IsInfoNull() { return base.IsNull("Info"); }
        }

        /// <summary>What is logged: ObjectType and ObjectToLog, kept Expired seconds, OnError only on errors</summary>
        [DebuggerStepThrough]
        public class LogsDataTable : DataTable
        {
            /// <summary>
            /// Expired here is an int count of seconds, unlike Expired in CommandDataTable, which
            /// is a DateTime.
            /// </summary>
            internal LogsDataTable() : base("Logs")
            {
                Columns.Add("ID", typeof(string));
                Columns.Add("ObjectType", typeof(int));
                Columns.Add("ObjectToLog", typeof(string));
                Columns.Add("Expired", typeof(int));
                Columns.Add("OnError", typeof(int));
            }

            public int Count { get { return base.Rows.Count; } }

            public LogsRow this[int index] { get { return (LogsRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new LogsDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LogsRow(builder); }

            protected override Type GetRowType() { return typeof(LogsRow); }
        }

        /// <summary>
        /// There are no Is...Null methods here, so each getter expects its column to hold a value
        /// and throws InvalidCastException on DBNull.
        /// </summary>
        [DebuggerStepThrough]
        public class LogsRow : DataRow
        {
            internal LogsRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } set { base["ID"] = value; } }
            public int ObjectType { get { return (int)base["ObjectType"]; } set { base["ObjectType"] = value; } }
            public string ObjectToLog { get { return (string)base["ObjectToLog"]; } set { base["ObjectToLog"] = value; } }
            public int Expired { get { return (int)base["Expired"]; } set { base["Expired"] = value; } }
            public int OnError { get { return (int)base["OnError"]; } set { base["OnError"] = value; } }
        }

        /// <summary>Rows of one msg_&lt;name&gt; table</summary>
        [DebuggerStepThrough]
        public class MessageDataTable : DataTable
        {
            /// <summary>
            /// Received has no null check, while DtRead and Answer may be NULL and can be tested
            /// with IsDtReadNull and IsAnswerNull.
            /// </summary>
            internal MessageDataTable() : base("Message")
            {
                Columns.Add("ID", typeof(string));
                Columns.Add("UserName", typeof(string));
                Columns.Add("Received", typeof(System.DateTime));
                Columns.Add("Content", typeof(string));
                Columns.Add("DtRead", typeof(System.DateTime));
                Columns.Add("Answer", typeof(string));
            }

            public int Count { get { return base.Rows.Count; } }

            public MessageRow this[int index] { get { return (MessageRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new MessageDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MessageRow(builder); }

            protected override Type GetRowType() { return typeof(MessageRow); }
        }

        [DebuggerStepThrough]
        public class MessageRow : DataRow
        {
            internal MessageRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } set { base["ID"] = value; } }
            public string UserName { get { return (string)base["UserName"]; } set { base["UserName"] = value; } }
            public System.DateTime Received { get { return (System.DateTime)base["Received"]; } set { base["Received"] = value; } }
            public string Content { get { return (string)base["Content"]; } set { base["Content"] = value; } }
            /// <summary>DtRead may be NULL: check IsDtReadNull first.</summary>
            public System.DateTime DtRead { get { return (System.DateTime)base["DtRead"]; } set { base["DtRead"] = value; } }
            /// <summary>Answer may be NULL: check IsAnswerNull first.</summary>
            public string Answer { get { return (string)base["Answer"]; } set { base["Answer"] = value; } }

            /// <summary>
            /// True after SetDtReadNull or when the loaded value was NULL; reading DtRead in that
            /// state throws InvalidCastException.
            /// </summary>
            public bool IsDtReadNull() { return base.IsNull("DtRead"); }

            public bool IsAnswerNull() { return base.IsNull("Answer"); }

            /// <summary>
            /// Convert.DBNull is DBNull.Value, so after this call IsDtReadNull returns true; Answer
            /// has no matching method and is cleared by writing Convert.DBNull through the indexer.
            /// </summary>
            public void SetDtReadNull() { base["DtRead"] = Convert.DBNull; }
        }

        /// <summary>Rows of one cmd_&lt;name&gt; table</summary>
        [DebuggerStepThrough]
        public class CommandDataTable : DataTable
        {
            /// <summary>
            /// Written has no null check, while Content, Expired and Sent each have an Is...Null
            /// method in CommandRow.
            /// </summary>
            internal CommandDataTable() : base("Command")
            {
                Columns.Add("ID", typeof(string));
                Columns.Add("UserName", typeof(string));
                Columns.Add("Content", typeof(string));
                Columns.Add("Written", typeof(System.DateTime));
                Columns.Add("Expired", typeof(System.DateTime));
                Columns.Add("Sent", typeof(System.DateTime));
            }

            public int Count { get { return base.Rows.Count; } }

            public CommandRow this[int index] { get { return (CommandRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new CommandDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CommandRow(builder); }

            protected override Type GetRowType() { return typeof(CommandRow); }
        }

        /// <summary>
        /// There are no Set...Null methods here; writing Convert.DBNull through the indexer clears
        /// Content, Expired or Sent.
        /// </summary>
        [DebuggerStepThrough]
        public class CommandRow : DataRow
        {
            internal CommandRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } set { base["ID"] = value; } }
            public string UserName { get { return (string)base["UserName"]; } set { base["UserName"] = value; } }
            /// <summary>Content may be NULL: check IsContentNull first.</summary>
            public string Content { get { return (string)base["Content"]; } set { base["Content"] = value; } }
            public System.DateTime Written { get { return (System.DateTime)base["Written"]; } set { base["Written"] = value; } }
            /// <summary>Expired may be NULL: check IsExpiredNull first.</summary>
            public System.DateTime Expired { get { return (System.DateTime)base["Expired"]; } set { base["Expired"] = value; } }
            /// <summary>Sent may be NULL: check IsSentNull first.</summary>
            public System.DateTime Sent { get { return (System.DateTime)base["Sent"]; } set { base["Sent"] = value; } }

            public bool IsContentNull() { return base.IsNull("Content"); }

            public bool IsExpiredNull() { return base.IsNull("Expired"); }

            public bool IsSentNull() { return base.IsNull("Sent"); }
        }

        /// <summary>Rows of one prp_&lt;name&gt; table: each user's value</summary>
        [DebuggerStepThrough]
        public class PropertyDataTable : DataTable
        {
            internal PropertyDataTable() : base("Property")
            {
                Columns.Add("ID", typeof(string));
                // UserName links a value to a user by name only; with no relation to Users
                // declared, a row for an unknown user is accepted.
                Columns.Add("UserName", typeof(string));
                Columns.Add("LastRead", typeof(System.DateTime));
                Columns.Add("LastWrite", typeof(System.DateTime));
                Columns.Add("Content", typeof(byte[]));
            }

            public int Count { get { return base.Rows.Count; } }

            public PropertyRow this[int index] { get { return (PropertyRow)base.Rows[index]; } }

            /// <summary>Values follow column order.</summary>
            public PropertyRow AddPropertyRow(string ID, string UserName, System.DateTime LastRead, System.DateTime LastWrite, byte[] Content)
            {
                // NewRow goes through NewRowFromBuilder, so the cast to PropertyRow holds; the row
                // stays detached from the table until Rows.Add.
                PropertyRow row = (PropertyRow)this.NewRow();
                // ItemArray converts each value to its column type and throws ArgumentException on
                // a mismatch before Rows.Add runs, leaving the table unchanged; since LastRead and
                // LastWrite are DateTime parameters, this method cannot store NULL in them.
                row.ItemArray = new object[] { ID, UserName, LastRead, LastWrite, Content };
                // Example: with Count at 3, a call adds one row, Count becomes 4, and the new row
                // keeps RowState Added until AcceptChanges.
                base.Rows.Add(row);
                return row;
            }

            protected override DataTable CreateInstance() { return new PropertyDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PropertyRow(builder); }

            protected override Type GetRowType() { return typeof(PropertyRow); }
        }

        [DebuggerStepThrough]
        public class PropertyRow : DataRow
        {
            internal PropertyRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } set { base["ID"] = value; } }
            public string UserName { get { return (string)base["UserName"]; } set { base["UserName"] = value; } }
            /// <summary>LastRead may be NULL: check IsLastReadNull first.</summary>
            public System.DateTime LastRead { get { return (System.DateTime)base["LastRead"]; } set { base["LastRead"] = value; } }
            /// <summary>LastWrite may be NULL: check IsLastWriteNull first.</summary>
            public System.DateTime LastWrite { get { return (System.DateTime)base["LastWrite"]; } set { base["LastWrite"] = value; } }
            /// <summary>
            /// Content has no null check, so reading a row whose Content is NULL throws
            /// InvalidCastException.
            /// </summary>
            public byte[] Content { get { return (byte[])base["Content"]; } set { base["Content"] = value; } }

            public bool IsLastReadNull() { return base.IsNull("LastRead"); }

            public bool IsLastWriteNull() { return base.IsNull("LastWrite"); }
        }

        /// <summary>The log written by AddToLog</summary>
        [DebuggerStepThrough]
        public class LogDataTable : DataTable
        {
            internal LogDataTable() : base("Log")
            {
                Columns.Add("ID", typeof(string));
                // No column here has a default value, so every field of a new LogRow, DateTime
                // included, is DBNull until it is set, and its getter throws until then.
                Columns.Add("DateTime", typeof(System.DateTime));
                Columns.Add("UserName", typeof(string));
                Columns.Add("Code", typeof(int));
                Columns.Add("ObjectType", typeof(int));
                Columns.Add("Object", typeof(string));
                Columns.Add("Content", typeof(string));
            }

            public int Count { get { return base.Rows.Count; } }

            public LogRow this[int index] { get { return (LogRow)base.Rows[index]; } }

            protected override DataTable CreateInstance() { return new LogDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LogRow(builder); }

            protected override Type GetRowType() { return typeof(LogRow); }
        }

        [DebuggerStepThrough]
        public class LogRow : DataRow
        {
            internal LogRow(DataRowBuilder rb) : base(rb) { }

            public string ID { get { return (string)base["ID"]; } set { base["ID"] = value; } }
            public System.DateTime DateTime { get { return (System.DateTime)base["DateTime"]; } set { base["DateTime"] = value; } }
            public string UserName { get { return (string)base["UserName"]; } set { base["UserName"] = value; } }
            public int Code { get { return (int)base["Code"]; } set { base["Code"] = value; } }
            public int ObjectType { get { return (int)base["ObjectType"]; } set { base["ObjectType"] = value; } }
            public string Object { get { return (string)base["Object"]; } set { base["Object"] = value; } }
            public string Content { get { return (string)base["Content"]; } set { base["Content"] = value; } }
        }
    }
}

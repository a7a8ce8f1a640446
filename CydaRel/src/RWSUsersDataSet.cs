/*
 * A typed DataSet holding one "Users" table with the columns Name, ID, PassHash (long), Enabled
 * (bool) and Info. Typed rows expose each column as a property. After the base row events run, the
 * table raises its own typed events. The dataset keeps cached references to its table and columns,
 * and InitVars rebinds them whenever the table set is rebuilt: by deserialization, by reading XML,
 * by Clone, or by a table or relation being removed. Callers reach the data through Users, then
 * the indexer, AddUsersRow or NewUsersRow.
 */
namespace CydaRel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Schema;

    [Serializable, ToolboxItem(true), DesignerCategory("code"), DebuggerStepThrough]
    internal class RWSUsersDataSet : DataSet
    {
        /// <summary>
        /// Cached reference returned by Users. It must be refreshed by InitVars after any rebuild
        /// of Tables, or Users keeps pointing at a table that is gone.
        /// </summary>
        private RWSUsersDataSet.UsersDataTable tableUsers;

        public RWSUsersDataSet()
        {
            this.InitClass();
            // One handler serves both collections. Only a Remove action triggers a rebind.
            CollectionChangeEventHandler handler = new CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += handler;
            this.Relations.CollectionChanged += handler;
        }

        /// <summary>
        /// Rebuilds the dataset from serialized state. When an "XmlSchema" string is present, a
        /// typed Users table is created from the schema's Users table, dataset-level settings are
        /// copied over, the rest of the schema is merged in, and InitVars binds the fields. Without
        /// a schema it falls back to the built-in layout from InitClass.
        /// </summary>
        protected RWSUsersDataSet(SerializationInfo info, StreamingContext context)
        {
            string xmlSchema = (string)info.GetValue("XmlSchema", typeof(string));
            if (xmlSchema != null)
            {
                DataSet set = new DataSet();
                set.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(xmlSchema)));
                if (set.Tables["Users"] != null)
                {
                    // The typed table is added before Merge so that Merge finds an existing
                    // "Users" table by name and extends it instead of adding a plain DataTable.
                    base.Tables.Add(new RWSUsersDataSet.UsersDataTable(set.Tables["Users"]));
                }
                this.DataSetName = set.DataSetName;
                base.Prefix = set.Prefix;
                base.Namespace = set.Namespace;
                base.Locale = set.Locale;
                base.CaseSensitive = set.CaseSensitive;
                base.EnforceConstraints = set.EnforceConstraints;
                this.Merge(set, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.InitClass();
            }
            // Row data is loaded only after the schema above is in place.
            base.GetSerializationData(info, context);
            CollectionChangeEventHandler handler = new CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += handler;
            this.Relations.CollectionChanged += handler;
        }

        public override DataSet Clone()
        {
            // base.Clone builds the copy's tables itself, so the copy's cached table and column
            // references must be rebound.
            RWSUsersDataSet set = (RWSUsersDataSet)base.Clone();
            set.InitVars();
            return set;
        }

        protected override void ReadXmlSerializable(XmlReader reader)
        {
            // Reset drops the current tables before reading. The same rebuild steps as the
            // serialization constructor then run, with schema and data taken from the reader.
            this.Reset();
            DataSet set = new DataSet();
            set.ReadXml(reader);
            if (set.Tables["Users"] != null)
            {
                base.Tables.Add(new RWSUsersDataSet.UsersDataTable(set.Tables["Users"]));
            }
            this.DataSetName = set.DataSetName;
            base.Prefix = set.Prefix;
            base.Namespace = set.Namespace;
            base.Locale = set.Locale;
            base.CaseSensitive = set.CaseSensitive;
            base.EnforceConstraints = set.EnforceConstraints;
            this.Merge(set, false, MissingSchemaAction.Add);
            this.InitVars();
        }

        protected override XmlSchema GetSchemaSerializable()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            // The writer leaves the stream at its end. Rewinding to 0 lets XmlSchema.Read parse
            // from the start.
            stream.Position = 0L;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        internal void InitVars()
        {
            // The result is null when no "Users" table exists. The cast throws if that table is a
            // plain DataTable rather than a UsersDataTable.
            this.tableUsers = (RWSUsersDataSet.UsersDataTable)base.Tables["Users"];
            if (this.tableUsers != null)
            {
                this.tableUsers.InitVars();
            }
        }

        /// <summary>
        /// Default layout: en-US locale, case-insensitive comparisons, constraints enforced, and
        /// one fresh Users table.
        /// </summary>
        private void InitClass()
        {
            this.DataSetName = "RWSUsersDataSet";
            base.Prefix = "";
            base.Namespace = "http://www.datasets.example/RWSUsersDataSet.xsd";
            base.Locale = new System.Globalization.CultureInfo("en-US");
            base.CaseSensitive = false;
            base.EnforceConstraints = true;
            this.tableUsers = new RWSUsersDataSet.UsersDataTable();
            base.Tables.Add(this.tableUsers);
        }

        /// <summary>
        /// Returning false tells designer serialization to skip this member; the schema travels
        /// through GetSchemaSerializable instead.
        /// </summary>
        private bool ShouldSerializeUsers()
        {
            return false;
        }

        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        /// <summary>
        /// Add and Refresh actions are ignored. After a removal, InitVars leaves tableUsers null if
        /// "Users" itself was removed.
        /// </summary>
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Remove)
            {
                this.InitVars();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(false)]
        public RWSUsersDataSet.UsersDataTable Users
        {
            get
            {
                return this.tableUsers;
            }
        }

        [DebuggerStepThrough]
        public class UsersDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnName;
            private DataColumn columnID;
            private DataColumn columnPassHash;
            private DataColumn columnEnabled;
            private DataColumn columnInfo;

            public event RWSUsersDataSet.UsersRowChangeEventHandler UsersRowChanged;

            public event RWSUsersDataSet.UsersRowChangeEventHandler UsersRowChanging;

            public event RWSUsersDataSet.UsersRowChangeEventHandler UsersRowDeleted;

            public event RWSUsersDataSet.UsersRowChangeEventHandler UsersRowDeleting;

            /// <summary>
            /// Creates the "Users" table with its complete column set.
            /// </summary>
            internal UsersDataTable() : base("Users")
            {
                this.InitClass();
            }

            /// <summary>
            /// Builds a typed shell from an untyped table and creates no columns; those arrive
            /// through a later Merge, and InitVars then binds them. Settings are copied only where
            /// the table differs from its dataset. For example, a table whose CaseSensitive equals
            /// the dataset's keeps the default and so follows whichever dataset it joins. The table
            /// must belong to a DataSet, because table.DataSet is read directly.
            /// </summary>
            internal UsersDataTable(DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    base.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    base.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    base.Namespace = table.Namespace;
                }
                base.Prefix = table.Prefix;
                base.MinimumCapacity = table.MinimumCapacity;
                base.DisplayExpression = table.DisplayExpression;
            }

            public void AddUsersRow(RWSUsersDataSet.UsersRow row)
            {
                base.Rows.Add(row);
            }

            /// <summary>
            /// Values are placed by position, so their order must match the column order: Name, ID,
            /// PassHash, Enabled, Info.
            /// </summary>
            public RWSUsersDataSet.UsersRow AddUsersRow(string Name, string ID, long PassHash, bool Enabled, string Info)
            {
                RWSUsersDataSet.UsersRow row = (RWSUsersDataSet.UsersRow)this.NewRow();
                row.ItemArray = new object[] { Name, ID, PassHash, Enabled, Info };
                base.Rows.Add(row);
                return row;
            }

            public override DataTable Clone()
            {
                RWSUsersDataSet.UsersDataTable table = (RWSUsersDataSet.UsersDataTable)base.Clone();
                table.InitVars();
                return table;
            }

            /// <summary>
            /// Lets the base Clone and copy machinery create a UsersDataTable instead of a plain
            /// DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new RWSUsersDataSet.UsersDataTable();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return base.Rows.GetEnumerator();
            }

            /// <summary>
            /// Columns are looked up by name. A column that is absent leaves its field null, and
            /// the matching row property then fails.
            /// </summary>
            internal void InitVars()
            {
                this.columnName = base.Columns["Name"];
                this.columnID = base.Columns["ID"];
                this.columnPassHash = base.Columns["PassHash"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnInfo = base.Columns["Info"];
            }

            private void InitClass()
            {
                this.columnName = new DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnID = new DataColumn("ID", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnPassHash = new DataColumn("PassHash", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassHash);
                this.columnEnabled = new DataColumn("Enabled", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnInfo = new DataColumn("Info", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfo);
                // Only Info accepts DBNull. A row missing any of the other four values is rejected
                // when added.
                this.columnName.AllowDBNull = false;
                this.columnID.AllowDBNull = false;
                this.columnPassHash.AllowDBNull = false;
                this.columnEnabled.AllowDBNull = false;
            }

            public RWSUsersDataSet.UsersRow NewUsersRow()
            {
                return (RWSUsersDataSet.UsersRow)this.NewRow();
            }

            /// <summary>
            /// Makes NewRow produce UsersRow instances, which the casts in NewUsersRow, AddUsersRow
            /// and the indexer rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RWSUsersDataSet.UsersRow(builder);
            }

            /// <summary>
            /// The typed event fires after the base event, with the row cast to UsersRow. The same
            /// pattern is used for changing, deleted and deleting.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.UsersRowChanged != null)
                {
                    this.UsersRowChanged(this, new RWSUsersDataSet.UsersRowChangeEvent((RWSUsersDataSet.UsersRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.UsersRowChanging != null)
                {
                    this.UsersRowChanging(this, new RWSUsersDataSet.UsersRowChangeEvent((RWSUsersDataSet.UsersRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.UsersRowDeleted != null)
                {
                    this.UsersRowDeleted(this, new RWSUsersDataSet.UsersRowChangeEvent((RWSUsersDataSet.UsersRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.UsersRowDeleting != null)
                {
                    this.UsersRowDeleting(this, new RWSUsersDataSet.UsersRowChangeEvent((RWSUsersDataSet.UsersRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Tells DataTable which row type to use when it builds row arrays.
            /// </summary>
            protected override System.Type GetRowType()
            {
                return typeof(RWSUsersDataSet.UsersRow);
            }

            public void RemoveUsersRow(RWSUsersDataSet.UsersRow row)
            {
                base.Rows.Remove(row);
            }

            [Browsable(false)]
            public int Count
            {
                get
                {
                    return base.Rows.Count;
                }
            }

            internal DataColumn EnabledColumn
            {
                get
                {
                    return this.columnEnabled;
                }
            }

            internal DataColumn IDColumn
            {
                get
                {
                    return this.columnID;
                }
            }

            internal DataColumn InfoColumn
            {
                get
                {
                    return this.columnInfo;
                }
            }

            internal DataColumn NameColumn
            {
                get
                {
                    return this.columnName;
                }
            }

            internal DataColumn PassHashColumn
            {
                get
                {
                    return this.columnPassHash;
                }
            }

            public RWSUsersDataSet.UsersRow this[int index]
            {
                get
                {
                    // Throws for an index outside 0 to Count - 1.
                    return (RWSUsersDataSet.UsersRow)base.Rows[index];
                }
            }
        }

        [DebuggerStepThrough]
        public class UsersRow : DataRow
        {
            private RWSUsersDataSet.UsersDataTable tableUsers;

            internal UsersRow(DataRowBuilder rb) : base(rb)
            {
                // Caches the owning table so the property accessors can reach its column objects.
                this.tableUsers = (RWSUsersDataSet.UsersDataTable)base.Table;
            }

            public bool Enabled
            {
                get
                {
                    // The value is cast directly. Because this column disallows DBNull, no null
                    // wrapping is done here, unlike in Info.
                    return (bool)base[this.tableUsers.EnabledColumn];
                }
                set
                {
                    base[this.tableUsers.EnabledColumn] = value;
                }
            }

            public string ID
            {
                get
                {
                    return (string)base[this.tableUsers.IDColumn];
                }
                set
                {
                    base[this.tableUsers.IDColumn] = value;
                }
            }

            public string Info
            {
                get
                {
                    // Info is the one nullable column. Casting DBNull to string throws
                    // InvalidCastException, which is rethrown as StrongTypingException, so callers
                    // should check IsInfoNull first.
                    try
                    {
                        return (string)base[this.tableUsers.InfoColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", exception);
                    }
                }
                set
                {
                    base[this.tableUsers.InfoColumn] = value;
                }
            }

            public string Name
            {
                get
                {
                    return (string)base[this.tableUsers.NameColumn];
                }
                set
                {
                    base[this.tableUsers.NameColumn] = value;
                }
            }

            public long PassHash
            {
                get
                {
                    return (long)base[this.tableUsers.PassHashColumn];
                }
                set
                {
                    base[this.tableUsers.PassHashColumn] = value;
                }
            }

            public bool IsInfoNull()
            {
                return base.IsNull(this.tableUsers.InfoColumn);
            }

            public void SetInfoNull()
            {
                // Stores DBNull, so IsInfoNull returns true afterwards.
                base[this.tableUsers.InfoColumn] = Convert.DBNull;
            }
        }

        [DebuggerStepThrough]
        public class UsersRowChangeEvent : EventArgs
        {
            private DataRowAction eventAction;
            private RWSUsersDataSet.UsersRow eventRow;

            public UsersRowChangeEvent(RWSUsersDataSet.UsersRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }

            public RWSUsersDataSet.UsersRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }
        }

        public delegate void UsersRowChangeEventHandler(object sender, RWSUsersDataSet.UsersRowChangeEvent e);
    }
}

namespace CydaRel {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    internal partial class rws_env_v1 : global::System.Data.DataSet
    {
        /// <summary>
        ///Row event argument class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class sendmsgRowChangeEvent : global::System.EventArgs
        {
            private sendmsgRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public sendmsgRowChangeEvent(sendmsgRow row, global::System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public sendmsgRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getmsgstatusDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable
        {
            private global::System.Data.DataColumn columnname;
            private global::System.Data.DataColumn columnmid;
            private global::System.Data.DataColumn columnquery_Id;

            private getmsgstatusRowChangeEventHandler getmsgstatusRowChangedEvent;
            private getmsgstatusRowChangeEventHandler getmsgstatusRowChangingEvent;
            private getmsgstatusRowChangeEventHandler getmsgstatusRowDeletedEvent;
            private getmsgstatusRowChangeEventHandler getmsgstatusRowDeletingEvent;

            internal getmsgstatusDataTable()
            {
                this.TableName = "getmsgstatus";
                this.InitClass();
            }

            internal getmsgstatusDataTable(global::System.Data.DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn nameColumn {
                get {
                    return this.columnname;
                }
            }
            
            internal global::System.Data.DataColumn midColumn {
                get {
                    return this.columnmid;
                }
            }
            
            internal global::System.Data.DataColumn query_IdColumn {
                get {
                    return this.columnquery_Id;
                }
            }
            
            public getmsgstatusRow this[int index] {
                get {
                    return ((getmsgstatusRow)(this.Rows[index]));
                }
            }
            
            public event getmsgstatusRowChangeEventHandler getmsgstatusRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.getmsgstatusRowChangedEvent = ((getmsgstatusRowChangeEventHandler)(global::System.Delegate.Combine(this.getmsgstatusRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.getmsgstatusRowChangedEvent = ((getmsgstatusRowChangeEventHandler)(global::System.Delegate.Remove(this.getmsgstatusRowChangedEvent, value)));
                }
            }
            
            public event getmsgstatusRowChangeEventHandler getmsgstatusRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.getmsgstatusRowChangingEvent = ((getmsgstatusRowChangeEventHandler)(global::System.Delegate.Combine(this.getmsgstatusRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.getmsgstatusRowChangingEvent = ((getmsgstatusRowChangeEventHandler)(global::System.Delegate.Remove(this.getmsgstatusRowChangingEvent, value)));
                }
            }
            
            public event getmsgstatusRowChangeEventHandler getmsgstatusRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.getmsgstatusRowDeletedEvent = ((getmsgstatusRowChangeEventHandler)(global::System.Delegate.Combine(this.getmsgstatusRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.getmsgstatusRowDeletedEvent = ((getmsgstatusRowChangeEventHandler)(global::System.Delegate.Remove(this.getmsgstatusRowDeletedEvent, value)));
                }
            }
            
            public event getmsgstatusRowChangeEventHandler getmsgstatusRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.getmsgstatusRowDeletingEvent = ((getmsgstatusRowChangeEventHandler)(global::System.Delegate.Combine(this.getmsgstatusRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.getmsgstatusRowDeletingEvent = ((getmsgstatusRowChangeEventHandler)(global::System.Delegate.Remove(this.getmsgstatusRowDeletingEvent, value)));
                }
            }

            public void AddgetmsgstatusRow(getmsgstatusRow row)
            {
                this.Rows.Add(row);
            }

            public getmsgstatusRow AddgetmsgstatusRow(string name, string mid, queryRow parentqueryRowByquery_getmsgstatus)
            {
                getmsgstatusRow rowgetmsgstatusRow = ((getmsgstatusRow)(this.NewRow()));
                rowgetmsgstatusRow.ItemArray = new object[] {
                        name,
                        mid,
                        parentqueryRowByquery_getmsgstatus[0]};
                this.Rows.Add(rowgetmsgstatusRow);
                return rowgetmsgstatusRow;
            }
            
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone()
            {
                getmsgstatusDataTable cln = ((getmsgstatusDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance()
            {
                return new getmsgstatusDataTable();
            }

            internal void InitVars()
            {
                this.columnname = base.Columns["name"];
                this.columnmid = base.Columns["mid"];
                this.columnquery_Id = base.Columns["query_Id"];
            }
            
            private void InitClass()
            {
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
                this.columnmid = new global::System.Data.DataColumn("mid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmid);
                this.columnquery_Id = new global::System.Data.DataColumn("query_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnquery_Id);
                this.columnname.AllowDBNull = false;
                this.columnmid.AllowDBNull = false;
            }
            
            public getmsgstatusRow NewgetmsgstatusRow()
            {
                return ((getmsgstatusRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new getmsgstatusRow(builder);
            }
            
            protected override global::System.Type GetRowType()
            {
                return typeof(getmsgstatusRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.getmsgstatusRowChangedEvent != null))
                {
                    this.getmsgstatusRowChangedEvent(this, new getmsgstatusRowChangeEvent(((getmsgstatusRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.getmsgstatusRowChangingEvent != null))
                {
                    this.getmsgstatusRowChangingEvent(this, new getmsgstatusRowChangeEvent(((getmsgstatusRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.getmsgstatusRowDeletedEvent != null))
                {
                    this.getmsgstatusRowDeletedEvent(this, new getmsgstatusRowChangeEvent(((getmsgstatusRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.getmsgstatusRowDeletingEvent != null))
                {
                    this.getmsgstatusRowDeletingEvent(this, new getmsgstatusRowChangeEvent(((getmsgstatusRow)(e.Row)), e.Action));
                }
            }

            public void RemovegetmsgstatusRow(getmsgstatusRow row)
            {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getmsgstatusRow : global::System.Data.DataRow
        {
            private getmsgstatusDataTable tablegetmsgstatus;
            
            internal getmsgstatusRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablegetmsgstatus = ((getmsgstatusDataTable)(this.Table));
            }
            
            public string name {
                get {
                    return ((string)(this[this.tablegetmsgstatus.nameColumn]));
                }
                set {
                    this[this.tablegetmsgstatus.nameColumn] = value;
                }
            }
            
            public string mid {
                get {
                    return ((string)(this[this.tablegetmsgstatus.midColumn]));
                }
                set {
                    this[this.tablegetmsgstatus.midColumn] = value;
                }
            }

            public queryRow queryRow
            {
                get
                {
                    return ((queryRow)(this.GetParentRow(this.Table.ParentRelations["query_getmsgstatus"])));
                }
                set
                {
                    this.SetParentRow(value, this.Table.ParentRelations["query_getmsgstatus"]);
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getmsgstatusRowChangeEvent : global::System.EventArgs
        {
            private getmsgstatusRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public getmsgstatusRowChangeEvent(getmsgstatusRow row, global::System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public getmsgstatusRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getcmdDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable
        {
            private global::System.Data.DataColumn columnname;
            private global::System.Data.DataColumn columnquery_Id;

            private getcmdRowChangeEventHandler getcmdRowChangedEvent;
            private getcmdRowChangeEventHandler getcmdRowChangingEvent;
            private getcmdRowChangeEventHandler getcmdRowDeletedEvent;
            private getcmdRowChangeEventHandler getcmdRowDeletingEvent;
            
            internal getcmdDataTable()
            {
                this.TableName = "getcmd";
                this.InitClass();
            }
            
            internal getcmdDataTable(global::System.Data.DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn nameColumn {
                get {
                    return this.columnname;
                }
            }
            
            internal global::System.Data.DataColumn query_IdColumn {
                get {
                    return this.columnquery_Id;
                }
            }
            
            public getcmdRow this[int index] {
                get {
                    return ((getcmdRow)(this.Rows[index]));
                }
            }
            
            public event getcmdRowChangeEventHandler getcmdRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.getcmdRowChangedEvent = ((getcmdRowChangeEventHandler)(global::System.Delegate.Combine(this.getcmdRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.getcmdRowChangedEvent = ((getcmdRowChangeEventHandler)(global::System.Delegate.Remove(this.getcmdRowChangedEvent, value)));
                }
            }
            
            public event getcmdRowChangeEventHandler getcmdRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.getcmdRowChangingEvent = ((getcmdRowChangeEventHandler)(global::System.Delegate.Combine(this.getcmdRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.getcmdRowChangingEvent = ((getcmdRowChangeEventHandler)(global::System.Delegate.Remove(this.getcmdRowChangingEvent, value)));
                }
            }
            
            public event getcmdRowChangeEventHandler getcmdRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.getcmdRowDeletedEvent = ((getcmdRowChangeEventHandler)(global::System.Delegate.Combine(this.getcmdRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.getcmdRowDeletedEvent = ((getcmdRowChangeEventHandler)(global::System.Delegate.Remove(this.getcmdRowDeletedEvent, value)));
                }
            }
            
            public event getcmdRowChangeEventHandler getcmdRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.getcmdRowDeletingEvent = ((getcmdRowChangeEventHandler)(global::System.Delegate.Combine(this.getcmdRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.getcmdRowDeletingEvent = ((getcmdRowChangeEventHandler)(global::System.Delegate.Remove(this.getcmdRowDeletingEvent, value)));
                }
            }

            public void AddgetcmdRow(getcmdRow row)
            {
                this.Rows.Add(row);
            }

            public getcmdRow AddgetcmdRow(string name, queryRow parentqueryRowByquery_getcmd)
            {
                getcmdRow rowgetcmdRow = ((getcmdRow)(this.NewRow()));
                rowgetcmdRow.ItemArray = new object[] {
                        name,
                        parentqueryRowByquery_getcmd[0]};
                this.Rows.Add(rowgetcmdRow);
                return rowgetcmdRow;
            }
            
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone()
            {
                getcmdDataTable cln = ((getcmdDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance()
            {
                return new getcmdDataTable();
            }

            internal void InitVars()
            {
                this.columnname = base.Columns["name"];
                this.columnquery_Id = base.Columns["query_Id"];
            }

            private void InitClass()
            {
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
                this.columnquery_Id = new global::System.Data.DataColumn("query_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnquery_Id);
                this.columnname.AllowDBNull = false;
            }
            
            public getcmdRow NewgetcmdRow()
            {
                return ((getcmdRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new getcmdRow(builder);
            }
            
            protected override global::System.Type GetRowType()
            {
                return typeof(getcmdRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.getcmdRowChangedEvent != null))
                {
                    this.getcmdRowChangedEvent(this, new getcmdRowChangeEvent(((getcmdRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.getcmdRowChangingEvent != null))
                {
                    this.getcmdRowChangingEvent(this, new getcmdRowChangeEvent(((getcmdRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.getcmdRowDeletedEvent != null))
                {
                    this.getcmdRowDeletedEvent(this, new getcmdRowChangeEvent(((getcmdRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.getcmdRowDeletingEvent != null))
                {
                    this.getcmdRowDeletingEvent(this, new getcmdRowChangeEvent(((getcmdRow)(e.Row)), e.Action));
                }
            }

            public void RemovegetcmdRow(getcmdRow row)
            {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getcmdRow : global::System.Data.DataRow
        {
            private getcmdDataTable tablegetcmd;
            
            internal getcmdRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablegetcmd = ((getcmdDataTable)(this.Table));
            }
            
            public string name {
                get {
                    return ((string)(this[this.tablegetcmd.nameColumn]));
                }
                set {
                    this[this.tablegetcmd.nameColumn] = value;
                }
            }

            public queryRow queryRow
            {
                get
                {
                    return ((queryRow)(this.GetParentRow(this.Table.ParentRelations["query_getcmd"])));
                }
                set
                {
                    this.SetParentRow(value, this.Table.ParentRelations["query_getcmd"]);
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getcmdRowChangeEvent : global::System.EventArgs
        {
            private getcmdRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public getcmdRowChangeEvent(getcmdRow row, global::System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public getcmdRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class loginDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable
        {
            private global::System.Data.DataColumn columnenc;
            private global::System.Data.DataColumn columnlang;
            private global::System.Data.DataColumn columnanonymous;
            private global::System.Data.DataColumn columngname;
            private global::System.Data.DataColumn columnname;
            private global::System.Data.DataColumn columnpass;
            private global::System.Data.DataColumn columnspass;
            private global::System.Data.DataColumn columnnewpass;
            private global::System.Data.DataColumn columnquery_Id;

            private loginRowChangeEventHandler loginRowChangedEvent;
            private loginRowChangeEventHandler loginRowChangingEvent;
            private loginRowChangeEventHandler loginRowDeletedEvent;
            private loginRowChangeEventHandler loginRowDeletingEvent;

            internal loginDataTable()
            {
                this.TableName = "login";
                this.InitClass();
            }
            
            internal loginDataTable(global::System.Data.DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn encColumn {
                get {
                    return this.columnenc;
                }
            }
            
            internal global::System.Data.DataColumn langColumn {
                get {
                    return this.columnlang;
                }
            }
            
            internal global::System.Data.DataColumn anonymousColumn {
                get {
                    return this.columnanonymous;
                }
            }
            
            internal global::System.Data.DataColumn gnameColumn {
                get {
                    return this.columngname;
                }
            }
            
            internal global::System.Data.DataColumn nameColumn {
                get {
                    return this.columnname;
                }
            }
            
            internal global::System.Data.DataColumn passColumn {
                get {
                    return this.columnpass;
                }
            }
            
            internal global::System.Data.DataColumn spassColumn {
                get {
                    return this.columnspass;
                }
            }
            
            internal global::System.Data.DataColumn newpassColumn {
                get {
                    return this.columnnewpass;
                }
            }
            
            internal global::System.Data.DataColumn query_IdColumn {
                get {
                    return this.columnquery_Id;
                }
            }
            
            public loginRow this[int index] {
                get {
                    return ((loginRow)(this.Rows[index]));
                }
            }
            
            public event loginRowChangeEventHandler loginRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.loginRowChangedEvent = ((loginRowChangeEventHandler)(global::System.Delegate.Combine(this.loginRowChangedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.loginRowChangedEvent = ((loginRowChangeEventHandler)(global::System.Delegate.Remove(this.loginRowChangedEvent, value)));
                }
            }
            
            public event loginRowChangeEventHandler loginRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.loginRowChangingEvent = ((loginRowChangeEventHandler)(global::System.Delegate.Combine(this.loginRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.loginRowChangingEvent = ((loginRowChangeEventHandler)(global::System.Delegate.Remove(this.loginRowChangingEvent, value)));
                }
            }
            
            public event loginRowChangeEventHandler loginRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.loginRowDeletedEvent = ((loginRowChangeEventHandler)(global::System.Delegate.Combine(this.loginRowDeletedEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.loginRowDeletedEvent = ((loginRowChangeEventHandler)(global::System.Delegate.Remove(this.loginRowDeletedEvent, value)));
                }
            }
            
            public event loginRowChangeEventHandler loginRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.loginRowDeletingEvent = ((loginRowChangeEventHandler)(global::System.Delegate.Combine(this.loginRowDeletingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.loginRowDeletingEvent = ((loginRowChangeEventHandler)(global::System.Delegate.Remove(this.loginRowDeletingEvent, value)));
                }
            }

            public void AddloginRow(loginRow row)
            {
                this.Rows.Add(row);
            }

            public loginRow AddloginRow(bool enc, string lang, bool anonymous, string gname, string name, string pass, string spass, string newpass, queryRow parentqueryRowByquery_login)
            {
                loginRow rowloginRow = ((loginRow)(this.NewRow()));
                rowloginRow.ItemArray = new object[] {
                        enc,
                        lang,
                        anonymous,
                        gname,
                        name,
                        pass,
                        spass,
                        newpass,
                        parentqueryRowByquery_login[0]};
                this.Rows.Add(rowloginRow);
                return rowloginRow;
            }
            
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone()
            {
                loginDataTable cln = ((loginDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance()
            {
                return new loginDataTable();
            }

            internal void InitVars()
            {
                this.columnenc = base.Columns["enc"];
                this.columnlang = base.Columns["lang"];
                this.columnanonymous = base.Columns["anonymous"];
                this.columngname = base.Columns["gname"];
                this.columnname = base.Columns["name"];
                this.columnpass = base.Columns["pass"];
                this.columnspass = base.Columns["spass"];
                this.columnnewpass = base.Columns["newpass"];
                this.columnquery_Id = base.Columns["query_Id"];
            }
            
            private void InitClass()
            {
                this.columnenc = new global::System.Data.DataColumn("enc", typeof(bool), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnenc);
                this.columnlang = new global::System.Data.DataColumn("lang", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnlang);
                this.columnanonymous = new global::System.Data.DataColumn("anonymous", typeof(bool), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnanonymous);
                this.columngname = new global::System.Data.DataColumn("gname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngname);
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
                this.columnpass = new global::System.Data.DataColumn("pass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpass);
                this.columnspass = new global::System.Data.DataColumn("spass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnspass);
                this.columnnewpass = new global::System.Data.DataColumn("newpass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnewpass);
                this.columnquery_Id = new global::System.Data.DataColumn("query_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnquery_Id);
                this.columnenc.Namespace = "http://schemas.example/FuncDataSet.xsd";
                this.columnlang.Namespace = "http://schemas.example/FuncDataSet.xsd";
                this.columnanonymous.Namespace = "http://schemas.example/FuncDataSet.xsd";
                this.columngname.AllowDBNull = false;
                this.columnname.AllowDBNull = false;
                this.columnpass.AllowDBNull = false;
                this.columnspass.AllowDBNull = false;
            }
            
            public loginRow NewloginRow()
            {
                return ((loginRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new loginRow(builder);
            }
            
            protected override global::System.Type GetRowType()
            {
                return typeof(loginRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.loginRowChangedEvent != null))
                {
                    this.loginRowChangedEvent(this, new loginRowChangeEvent(((loginRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.loginRowChangingEvent != null))
                {
                    this.loginRowChangingEvent(this, new loginRowChangeEvent(((loginRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.loginRowDeletedEvent != null))
                {
                    this.loginRowDeletedEvent(this, new loginRowChangeEvent(((loginRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.loginRowDeletingEvent != null))
                {
                    this.loginRowDeletingEvent(this, new loginRowChangeEvent(((loginRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveloginRow(loginRow row)
            {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class loginRow : global::System.Data.DataRow
        {
            private loginDataTable tablelogin;
            
            internal loginRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablelogin = ((loginDataTable)(this.Table));
            }
            
            public bool enc {
                get {
                    try {
                        return ((bool)(this[this.tablelogin.encColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablelogin.encColumn] = value;
                }
            }
            
            public string lang {
                get {
                    try {
                        return ((string)(this[this.tablelogin.langColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablelogin.langColumn] = value;
                }
            }
            
            public bool anonymous {
                get {
                    try {
                        return ((bool)(this[this.tablelogin.anonymousColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablelogin.anonymousColumn] = value;
                }
            }
            
            public string gname {
                get {
                    return ((string)(this[this.tablelogin.gnameColumn]));
                }
                set {
                    this[this.tablelogin.gnameColumn] = value;
                }
            }
            
            public string name {
                get {
                    return ((string)(this[this.tablelogin.nameColumn]));
                }
                set {
                    this[this.tablelogin.nameColumn] = value;
                }
            }
            
            public string pass {
                get {
                    return ((string)(this[this.tablelogin.passColumn]));
                }
                set {
                    this[this.tablelogin.passColumn] = value;
                }
            }
            
            public string spass {
                get {
                    return ((string)(this[this.tablelogin.spassColumn]));
                }
                set {
                    this[this.tablelogin.spassColumn] = value;
                }
            }
            
            public string newpass {
                get {
                    try {
                        return ((string)(this[this.tablelogin.newpassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tablelogin.newpassColumn] = value;
                }
            }

            public queryRow queryRow
            {
                get
                {
                    return ((queryRow)(this.GetParentRow(this.Table.ParentRelations["query_login"])));
                }
                set
                {
                    this.SetParentRow(value, this.Table.ParentRelations["query_login"]);
                }
            }
            
            public bool IsencNull() {
                return this.IsNull(this.tablelogin.encColumn);
            }
            
            public void SetencNull() {
                this[this.tablelogin.encColumn] = global::System.Convert.DBNull;
            }
            
            public bool IslangNull() {
                return this.IsNull(this.tablelogin.langColumn);
            }
            
            public void SetlangNull() {
                this[this.tablelogin.langColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsanonymousNull() {
                return this.IsNull(this.tablelogin.anonymousColumn);
            }
            
            public void SetanonymousNull() {
                this[this.tablelogin.anonymousColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsnewpassNull() {
                return this.IsNull(this.tablelogin.newpassColumn);
            }
            
            public void SetnewpassNull() {
                this[this.tablelogin.newpassColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class loginRowChangeEvent : global::System.EventArgs
        {
            private loginRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;

            public loginRowChangeEvent(loginRow row, global::System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public loginRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591

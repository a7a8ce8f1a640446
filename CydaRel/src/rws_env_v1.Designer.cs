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

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class queryDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnquery_Id;

            internal queryDataTable()
            {
                this.TableName = "query";
                this.InitClass();
            }

            internal queryDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn query_IdColumn {
                get {
                    return this.columnquery_Id;
                }
            }

            internal void InitVars()
            {
                this.columnquery_Id = base.Columns["query_Id"];
            }

            private void InitClass()
            {
                this.columnquery_Id = new global::System.Data.DataColumn("query_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnquery_Id);
                this.columnquery_Id.AutoIncrement = true;
                this.columnquery_Id.AllowDBNull = false;
                this.columnquery_Id.Unique = true;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new queryRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(queryRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class queryRow : global::System.Data.DataRow
        {
            internal queryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getpropDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnname;
            private global::System.Data.DataColumn columnfrom;
            private global::System.Data.DataColumn columnto;
            private global::System.Data.DataColumn columnquery_Id;

            internal getpropDataTable()
            {
                this.TableName = "getprop";
                this.InitClass();
            }

            internal getpropDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn nameColumn {
                get {
                    return this.columnname;
                }
            }

            internal global::System.Data.DataColumn fromColumn {
                get {
                    return this.columnfrom;
                }
            }

            internal global::System.Data.DataColumn toColumn {
                get {
                    return this.columnto;
                }
            }

            internal global::System.Data.DataColumn query_IdColumn {
                get {
                    return this.columnquery_Id;
                }
            }

            public getpropRow this[int index] {
                get {
                    return ((getpropRow)(this.Rows[index]));
                }
            }

            internal void InitVars()
            {
                this.columnname = base.Columns["name"];
                this.columnfrom = base.Columns["from"];
                this.columnto = base.Columns["to"];
                this.columnquery_Id = base.Columns["query_Id"];
            }

            private void InitClass()
            {
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
                this.columnfrom = new global::System.Data.DataColumn("from", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfrom);
                this.columnto = new global::System.Data.DataColumn("to", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnto);
                this.columnquery_Id = new global::System.Data.DataColumn("query_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnquery_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new getpropRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(getpropRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getpropRow : global::System.Data.DataRow
        {
            private getpropDataTable tablegetprop;

            internal getpropRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablegetprop = ((getpropDataTable)(this.Table));
            }

            public string name {
                get {
                    return ((string)(this[this.tablegetprop.nameColumn]));
                }
            }

            public long from {
                get {
                    return ((long)(this[this.tablegetprop.fromColumn]));
                }
            }

            public long to {
                get {
                    return ((long)(this[this.tablegetprop.toColumn]));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class setpropDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnname;
            private global::System.Data.DataColumn columncontent;
            private global::System.Data.DataColumn columnquery_Id;

            internal setpropDataTable()
            {
                this.TableName = "setprop";
                this.InitClass();
            }

            internal setpropDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn nameColumn {
                get {
                    return this.columnname;
                }
            }

            internal global::System.Data.DataColumn contentColumn {
                get {
                    return this.columncontent;
                }
            }

            internal global::System.Data.DataColumn query_IdColumn {
                get {
                    return this.columnquery_Id;
                }
            }

            public setpropRow this[int index] {
                get {
                    return ((setpropRow)(this.Rows[index]));
                }
            }

            internal void InitVars()
            {
                this.columnname = base.Columns["name"];
                this.columncontent = base.Columns["content"];
                this.columnquery_Id = base.Columns["query_Id"];
            }

            private void InitClass()
            {
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
                this.columncontent = new global::System.Data.DataColumn("content", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontent);
                this.columnquery_Id = new global::System.Data.DataColumn("query_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnquery_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new setpropRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(setpropRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class setpropRow : global::System.Data.DataRow
        {
            private setpropDataTable tablesetprop;

            internal setpropRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablesetprop = ((setpropDataTable)(this.Table));
            }

            public string name {
                get {
                    return ((string)(this[this.tablesetprop.nameColumn]));
                }
            }

            public string content {
                get {
                    return ((string)(this[this.tablesetprop.contentColumn]));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class sendmsgDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnname;
            private global::System.Data.DataColumn columncontent;
            private global::System.Data.DataColumn columnquery_Id;

            internal sendmsgDataTable()
            {
                this.TableName = "sendmsg";
                this.InitClass();
            }

            internal sendmsgDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn nameColumn {
                get {
                    return this.columnname;
                }
            }

            internal global::System.Data.DataColumn contentColumn {
                get {
                    return this.columncontent;
                }
            }

            internal global::System.Data.DataColumn query_IdColumn {
                get {
                    return this.columnquery_Id;
                }
            }

            public sendmsgRow this[int index] {
                get {
                    return ((sendmsgRow)(this.Rows[index]));
                }
            }

            internal void InitVars()
            {
                this.columnname = base.Columns["name"];
                this.columncontent = base.Columns["content"];
                this.columnquery_Id = base.Columns["query_Id"];
            }

            private void InitClass()
            {
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
                this.columncontent = new global::System.Data.DataColumn("content", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontent);
                this.columnquery_Id = new global::System.Data.DataColumn("query_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnquery_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new sendmsgRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(sendmsgRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class sendmsgRow : global::System.Data.DataRow
        {
            private sendmsgDataTable tablesendmsg;

            internal sendmsgRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablesendmsg = ((sendmsgDataTable)(this.Table));
            }

            public string name {
                get {
                    return ((string)(this[this.tablesendmsg.nameColumn]));
                }
            }

            public string content {
                get {
                    return ((string)(this[this.tablesendmsg.contentColumn]));
                }
                set {
                    this[this.tablesendmsg.contentColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class logoutDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnquery_Id;

            internal logoutDataTable()
            {
                this.TableName = "logout";
                this.InitClass();
            }

            internal logoutDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn query_IdColumn {
                get {
                    return this.columnquery_Id;
                }
            }

            public logoutRow this[int index] {
                get {
                    return ((logoutRow)(this.Rows[index]));
                }
            }

            internal void InitVars()
            {
                this.columnquery_Id = base.Columns["query_Id"];
            }

            private void InitClass()
            {
                this.columnquery_Id = new global::System.Data.DataColumn("query_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnquery_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new logoutRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(logoutRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class logoutRow : global::System.Data.DataRow
        {
            internal logoutRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getpropsizeDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnname;
            private global::System.Data.DataColumn columnquery_Id;

            internal getpropsizeDataTable()
            {
                this.TableName = "getpropsize";
                this.InitClass();
            }

            internal getpropsizeDataTable(global::System.Data.DataTable table)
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

            public getpropsizeRow this[int index] {
                get {
                    return ((getpropsizeRow)(this.Rows[index]));
                }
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
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new getpropsizeRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(getpropsizeRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getpropsizeRow : global::System.Data.DataRow
        {
            private getpropsizeDataTable tablegetpropsize;

            internal getpropsizeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablegetpropsize = ((getpropsizeDataTable)(this.Table));
            }

            public string name {
                get {
                    return ((string)(this[this.tablegetpropsize.nameColumn]));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getkeyDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnlang;
            private global::System.Data.DataColumn columnquery_Id;

            internal getkeyDataTable()
            {
                this.TableName = "getkey";
                this.InitClass();
            }

            internal getkeyDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn langColumn {
                get {
                    return this.columnlang;
                }
            }

            internal global::System.Data.DataColumn query_IdColumn {
                get {
                    return this.columnquery_Id;
                }
            }

            public getkeyRow this[int index] {
                get {
                    return ((getkeyRow)(this.Rows[index]));
                }
            }

            internal void InitVars()
            {
                this.columnlang = base.Columns["lang"];
                this.columnquery_Id = base.Columns["query_Id"];
            }

            private void InitClass()
            {
                this.columnlang = new global::System.Data.DataColumn("lang", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnlang);
                this.columnquery_Id = new global::System.Data.DataColumn("query_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnquery_Id);
                this.columnlang.Namespace = "http://schemas.example/FuncDataSet.xsd";
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new getkeyRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(getkeyRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getkeyRow : global::System.Data.DataRow
        {
            private getkeyDataTable tablegetkey;

            internal getkeyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablegetkey = ((getkeyDataTable)(this.Table));
            }

            public string lang {
                get {
                    return ((string)(this[this.tablegetkey.langColumn]));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class publishDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columngname;
            private global::System.Data.DataColumn columnlang;
            private global::System.Data.DataColumn columnquery_Id;

            internal publishDataTable()
            {
                this.TableName = "publish";
                this.InitClass();
            }

            internal publishDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn gnameColumn {
                get {
                    return this.columngname;
                }
            }

            internal global::System.Data.DataColumn langColumn {
                get {
                    return this.columnlang;
                }
            }

            internal global::System.Data.DataColumn query_IdColumn {
                get {
                    return this.columnquery_Id;
                }
            }

            public publishRow this[int index] {
                get {
                    return ((publishRow)(this.Rows[index]));
                }
            }

            internal void InitVars()
            {
                this.columngname = base.Columns["gname"];
                this.columnlang = base.Columns["lang"];
                this.columnquery_Id = base.Columns["query_Id"];
            }

            private void InitClass()
            {
                this.columngname = new global::System.Data.DataColumn("gname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngname);
                this.columnlang = new global::System.Data.DataColumn("lang", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnlang);
                this.columnquery_Id = new global::System.Data.DataColumn("query_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnquery_Id);
                this.columnlang.Namespace = "http://schemas.example/FuncDataSet.xsd";
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new publishRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(publishRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class publishRow : global::System.Data.DataRow
        {
            private publishDataTable tablepublish;

            internal publishRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablepublish = ((publishDataTable)(this.Table));
            }

            public string gname {
                get {
                    return ((string)(this[this.tablepublish.gnameColumn]));
                }
            }

            public string lang {
                get {
                    return ((string)(this[this.tablepublish.langColumn]));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class resultDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columncode;
            private global::System.Data.DataColumn columninfo;
            private global::System.Data.DataColumn columninfoExt;
            private global::System.Data.DataColumn columnresult_Id;

            internal resultDataTable()
            {
                this.TableName = "result";
                this.InitClass();
            }

            internal resultDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn codeColumn {
                get {
                    return this.columncode;
                }
            }

            internal global::System.Data.DataColumn infoColumn {
                get {
                    return this.columninfo;
                }
            }

            internal global::System.Data.DataColumn infoExtColumn {
                get {
                    return this.columninfoExt;
                }
            }

            internal global::System.Data.DataColumn result_IdColumn {
                get {
                    return this.columnresult_Id;
                }
            }

            public resultRow this[int index] {
                get {
                    return ((resultRow)(this.Rows[index]));
                }
            }

            public resultRow AddresultRow(int code, string info, string infoExt)
            {
                resultRow rowresultRow = ((resultRow)(this.NewRow()));
                rowresultRow.ItemArray = new object[] {
                        code,
                        info,
                        infoExt,
                        null};
                this.Rows.Add(rowresultRow);
                return rowresultRow;
            }

            internal void InitVars()
            {
                this.columncode = base.Columns["code"];
                this.columninfo = base.Columns["info"];
                this.columninfoExt = base.Columns["infoExt"];
                this.columnresult_Id = base.Columns["result_Id"];
            }

            private void InitClass()
            {
                this.columncode = new global::System.Data.DataColumn("code", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncode);
                this.columninfo = new global::System.Data.DataColumn("info", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninfo);
                this.columninfoExt = new global::System.Data.DataColumn("infoExt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninfoExt);
                this.columnresult_Id = new global::System.Data.DataColumn("result_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnresult_Id);
                this.columnresult_Id.AutoIncrement = true;
                this.columnresult_Id.AllowDBNull = false;
                this.columnresult_Id.Unique = true;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new resultRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(resultRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class resultRow : global::System.Data.DataRow
        {
            private resultDataTable tableresult;

            internal resultRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableresult = ((resultDataTable)(this.Table));
            }

            public int code {
                set {
                    this[this.tableresult.codeColumn] = value;
                }
            }

            public string info {
                set {
                    this[this.tableresult.infoColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getpropaDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columncontent;
            private global::System.Data.DataColumn columnresult_Id;

            internal getpropaDataTable()
            {
                this.TableName = "getpropa";
                this.InitClass();
            }

            internal getpropaDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn contentColumn {
                get {
                    return this.columncontent;
                }
            }

            internal global::System.Data.DataColumn result_IdColumn {
                get {
                    return this.columnresult_Id;
                }
            }

            public getpropaRow this[int index] {
                get {
                    return ((getpropaRow)(this.Rows[index]));
                }
            }

            public getpropaRow AddgetpropaRow(string content, resultRow parentresultRowByresult_getpropa)
            {
                getpropaRow rowgetpropaRow = ((getpropaRow)(this.NewRow()));
                rowgetpropaRow.ItemArray = new object[] {
                        content,
                        parentresultRowByresult_getpropa[3]};
                this.Rows.Add(rowgetpropaRow);
                return rowgetpropaRow;
            }

            internal void InitVars()
            {
                this.columncontent = base.Columns["content"];
                this.columnresult_Id = base.Columns["result_Id"];
            }

            private void InitClass()
            {
                this.columncontent = new global::System.Data.DataColumn("content", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontent);
                this.columnresult_Id = new global::System.Data.DataColumn("result_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnresult_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new getpropaRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(getpropaRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getpropaRow : global::System.Data.DataRow
        {
            private getpropaDataTable tablegetpropa;

            internal getpropaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablegetpropa = ((getpropaDataTable)(this.Table));
            }

            public string content {
                set {
                    this[this.tablegetpropa.contentColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class setpropaDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnresult_Id;

            internal setpropaDataTable()
            {
                this.TableName = "setpropa";
                this.InitClass();
            }

            internal setpropaDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn result_IdColumn {
                get {
                    return this.columnresult_Id;
                }
            }

            public setpropaRow AddsetpropaRow(resultRow parentresultRowByresult_setpropa)
            {
                setpropaRow rowsetpropaRow = ((setpropaRow)(this.NewRow()));
                rowsetpropaRow.ItemArray = new object[] {
                        parentresultRowByresult_setpropa[3]};
                this.Rows.Add(rowsetpropaRow);
                return rowsetpropaRow;
            }

            internal void InitVars()
            {
                this.columnresult_Id = base.Columns["result_Id"];
            }

            private void InitClass()
            {
                this.columnresult_Id = new global::System.Data.DataColumn("result_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnresult_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new setpropaRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(setpropaRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class setpropaRow : global::System.Data.DataRow
        {
            internal setpropaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class sendmsgaDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnresult_Id;

            internal sendmsgaDataTable()
            {
                this.TableName = "sendmsga";
                this.InitClass();
            }

            internal sendmsgaDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            internal global::System.Data.DataColumn result_IdColumn {
                get {
                    return this.columnresult_Id;
                }
            }

            public sendmsgaRow this[int index] {
                get {
                    return ((sendmsgaRow)(this.Rows[index]));
                }
            }

            public sendmsgaRow AddsendmsgaRow(string id, resultRow parentresultRowByresult_sendmsga)
            {
                sendmsgaRow rowsendmsgaRow = ((sendmsgaRow)(this.NewRow()));
                rowsendmsgaRow.ItemArray = new object[] {
                        id,
                        parentresultRowByresult_sendmsga[3]};
                this.Rows.Add(rowsendmsgaRow);
                return rowsendmsgaRow;
            }

            internal void InitVars()
            {
                this.columnid = base.Columns["id"];
                this.columnresult_Id = base.Columns["result_Id"];
            }

            private void InitClass()
            {
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnresult_Id = new global::System.Data.DataColumn("result_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnresult_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new sendmsgaRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(sendmsgaRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class sendmsgaRow : global::System.Data.DataRow
        {
            private sendmsgaDataTable tablesendmsga;

            internal sendmsgaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablesendmsga = ((sendmsgaDataTable)(this.Table));
            }

            public string id {
                set {
                    this[this.tablesendmsga.idColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getmsgstatusaDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnisread;
            private global::System.Data.DataColumn columnanswer;
            private global::System.Data.DataColumn columnresult_Id;

            internal getmsgstatusaDataTable()
            {
                this.TableName = "getmsgstatusa";
                this.InitClass();
            }

            internal getmsgstatusaDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn isreadColumn {
                get {
                    return this.columnisread;
                }
            }

            internal global::System.Data.DataColumn answerColumn {
                get {
                    return this.columnanswer;
                }
            }

            internal global::System.Data.DataColumn result_IdColumn {
                get {
                    return this.columnresult_Id;
                }
            }

            public getmsgstatusaRow this[int index] {
                get {
                    return ((getmsgstatusaRow)(this.Rows[index]));
                }
            }

            public getmsgstatusaRow AddgetmsgstatusaRow(int isread, string answer, resultRow parentresultRowByresult_getmsgstatusa)
            {
                getmsgstatusaRow rowgetmsgstatusaRow = ((getmsgstatusaRow)(this.NewRow()));
                rowgetmsgstatusaRow.ItemArray = new object[] {
                        isread,
                        answer,
                        parentresultRowByresult_getmsgstatusa[3]};
                this.Rows.Add(rowgetmsgstatusaRow);
                return rowgetmsgstatusaRow;
            }

            internal void InitVars()
            {
                this.columnisread = base.Columns["isread"];
                this.columnanswer = base.Columns["answer"];
                this.columnresult_Id = base.Columns["result_Id"];
            }

            private void InitClass()
            {
                this.columnisread = new global::System.Data.DataColumn("isread", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisread);
                this.columnanswer = new global::System.Data.DataColumn("answer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnanswer);
                this.columnresult_Id = new global::System.Data.DataColumn("result_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnresult_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new getmsgstatusaRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(getmsgstatusaRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getmsgstatusaRow : global::System.Data.DataRow
        {
            private getmsgstatusaDataTable tablegetmsgstatusa;

            internal getmsgstatusaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablegetmsgstatusa = ((getmsgstatusaDataTable)(this.Table));
            }

            public int isread {
                set {
                    this[this.tablegetmsgstatusa.isreadColumn] = value;
                }
            }

            public string answer {
                set {
                    this[this.tablegetmsgstatusa.answerColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getcmdaDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columncontent;
            private global::System.Data.DataColumn columnresult_Id;

            internal getcmdaDataTable()
            {
                this.TableName = "getcmda";
                this.InitClass();
            }

            internal getcmdaDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            internal global::System.Data.DataColumn contentColumn {
                get {
                    return this.columncontent;
                }
            }

            internal global::System.Data.DataColumn result_IdColumn {
                get {
                    return this.columnresult_Id;
                }
            }

            public getcmdaRow this[int index] {
                get {
                    return ((getcmdaRow)(this.Rows[index]));
                }
            }

            public getcmdaRow AddgetcmdaRow(string id, string content, resultRow parentresultRowByresult_getcmda)
            {
                getcmdaRow rowgetcmdaRow = ((getcmdaRow)(this.NewRow()));
                rowgetcmdaRow.ItemArray = new object[] {
                        id,
                        content,
                        parentresultRowByresult_getcmda[3]};
                this.Rows.Add(rowgetcmdaRow);
                return rowgetcmdaRow;
            }

            internal void InitVars()
            {
                this.columnid = base.Columns["id"];
                this.columncontent = base.Columns["content"];
                this.columnresult_Id = base.Columns["result_Id"];
            }

            private void InitClass()
            {
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columncontent = new global::System.Data.DataColumn("content", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontent);
                this.columnresult_Id = new global::System.Data.DataColumn("result_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnresult_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new getcmdaRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(getcmdaRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getcmdaRow : global::System.Data.DataRow
        {
            private getcmdaDataTable tablegetcmda;

            internal getcmdaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablegetcmda = ((getcmdaDataTable)(this.Table));
            }

            public string id {
                set {
                    this[this.tablegetcmda.idColumn] = value;
                }
            }

            public string content {
                set {
                    this[this.tablegetcmda.contentColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class loginaDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnsid;
            private global::System.Data.DataColumn columnresult_Id;

            internal loginaDataTable()
            {
                this.TableName = "logina";
                this.InitClass();
            }

            internal loginaDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn sidColumn {
                get {
                    return this.columnsid;
                }
            }

            internal global::System.Data.DataColumn result_IdColumn {
                get {
                    return this.columnresult_Id;
                }
            }

            public loginaRow this[int index] {
                get {
                    return ((loginaRow)(this.Rows[index]));
                }
            }

            public loginaRow AddloginaRow(string sid, resultRow parentresultRowByresult_logina)
            {
                loginaRow rowloginaRow = ((loginaRow)(this.NewRow()));
                rowloginaRow.ItemArray = new object[] {
                        sid,
                        parentresultRowByresult_logina[3]};
                this.Rows.Add(rowloginaRow);
                return rowloginaRow;
            }

            internal void InitVars()
            {
                this.columnsid = base.Columns["sid"];
                this.columnresult_Id = base.Columns["result_Id"];
            }

            private void InitClass()
            {
                this.columnsid = new global::System.Data.DataColumn("sid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsid);
                this.columnresult_Id = new global::System.Data.DataColumn("result_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnresult_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new loginaRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(loginaRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class loginaRow : global::System.Data.DataRow
        {
            private loginaDataTable tablelogina;

            internal loginaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablelogina = ((loginaDataTable)(this.Table));
            }

            public string sid {
                set {
                    this[this.tablelogina.sidColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class logoutaDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnresult_Id;

            internal logoutaDataTable()
            {
                this.TableName = "logouta";
                this.InitClass();
            }

            internal logoutaDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn result_IdColumn {
                get {
                    return this.columnresult_Id;
                }
            }

            public logoutaRow AddlogoutaRow(resultRow parentresultRowByresult_logouta)
            {
                logoutaRow rowlogoutaRow = ((logoutaRow)(this.NewRow()));
                rowlogoutaRow.ItemArray = new object[] {
                        parentresultRowByresult_logouta[3]};
                this.Rows.Add(rowlogoutaRow);
                return rowlogoutaRow;
            }

            internal void InitVars()
            {
                this.columnresult_Id = base.Columns["result_Id"];
            }

            private void InitClass()
            {
                this.columnresult_Id = new global::System.Data.DataColumn("result_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnresult_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new logoutaRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(logoutaRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class logoutaRow : global::System.Data.DataRow
        {
            internal logoutaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getpropsizeaDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnsize;
            private global::System.Data.DataColumn columnresult_Id;

            internal getpropsizeaDataTable()
            {
                this.TableName = "getpropsizea";
                this.InitClass();
            }

            internal getpropsizeaDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn sizeColumn {
                get {
                    return this.columnsize;
                }
            }

            internal global::System.Data.DataColumn result_IdColumn {
                get {
                    return this.columnresult_Id;
                }
            }

            public getpropsizeaRow this[int index] {
                get {
                    return ((getpropsizeaRow)(this.Rows[index]));
                }
            }

            public getpropsizeaRow AddgetpropsizeaRow(long size, resultRow parentresultRowByresult_getpropsizea)
            {
                getpropsizeaRow rowgetpropsizeaRow = ((getpropsizeaRow)(this.NewRow()));
                rowgetpropsizeaRow.ItemArray = new object[] {
                        size,
                        parentresultRowByresult_getpropsizea[3]};
                this.Rows.Add(rowgetpropsizeaRow);
                return rowgetpropsizeaRow;
            }

            internal void InitVars()
            {
                this.columnsize = base.Columns["size"];
                this.columnresult_Id = base.Columns["result_Id"];
            }

            private void InitClass()
            {
                this.columnsize = new global::System.Data.DataColumn("size", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsize);
                this.columnresult_Id = new global::System.Data.DataColumn("result_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnresult_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new getpropsizeaRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(getpropsizeaRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getpropsizeaRow : global::System.Data.DataRow
        {
            private getpropsizeaDataTable tablegetpropsizea;

            internal getpropsizeaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablegetpropsizea = ((getpropsizeaDataTable)(this.Table));
            }

            public long size {
                set {
                    this[this.tablegetpropsizea.sizeColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getkeyaDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columncontent;
            private global::System.Data.DataColumn columnresult_Id;

            internal getkeyaDataTable()
            {
                this.TableName = "getkeya";
                this.InitClass();
            }

            internal getkeyaDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn contentColumn {
                get {
                    return this.columncontent;
                }
            }

            internal global::System.Data.DataColumn result_IdColumn {
                get {
                    return this.columnresult_Id;
                }
            }

            public getkeyaRow AddgetkeyaRow(string content, resultRow parentresultRowByresult_getkeya)
            {
                getkeyaRow rowgetkeyaRow = ((getkeyaRow)(this.NewRow()));
                rowgetkeyaRow.ItemArray = new object[] {
                        content,
                        parentresultRowByresult_getkeya[3]};
                this.Rows.Add(rowgetkeyaRow);
                return rowgetkeyaRow;
            }

            internal void InitVars()
            {
                this.columncontent = base.Columns["content"];
                this.columnresult_Id = base.Columns["result_Id"];
            }

            private void InitClass()
            {
                this.columncontent = new global::System.Data.DataColumn("content", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontent);
                this.columnresult_Id = new global::System.Data.DataColumn("result_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnresult_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new getkeyaRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(getkeyaRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class getkeyaRow : global::System.Data.DataRow
        {
            private getkeyaDataTable tablegetkeya;

            internal getkeyaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablegetkeya = ((getkeyaDataTable)(this.Table));
            }

            public string content {
                set {
                    this[this.tablegetkeya.contentColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class publishaDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columncontent;
            private global::System.Data.DataColumn columnresult_Id;

            internal publishaDataTable()
            {
                this.TableName = "publisha";
                this.InitClass();
            }

            internal publishaDataTable(global::System.Data.DataTable table)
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

            internal global::System.Data.DataColumn contentColumn {
                get {
                    return this.columncontent;
                }
            }

            internal global::System.Data.DataColumn result_IdColumn {
                get {
                    return this.columnresult_Id;
                }
            }

            public publishaRow AddpublishaRow(string content, resultRow parentresultRowByresult_publisha)
            {
                publishaRow rowpublishaRow = ((publishaRow)(this.NewRow()));
                rowpublishaRow.ItemArray = new object[] {
                        content,
                        parentresultRowByresult_publisha[3]};
                this.Rows.Add(rowpublishaRow);
                return rowpublishaRow;
            }

            internal void InitVars()
            {
                this.columncontent = base.Columns["content"];
                this.columnresult_Id = base.Columns["result_Id"];
            }

            private void InitClass()
            {
                this.columncontent = new global::System.Data.DataColumn("content", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncontent);
                this.columnresult_Id = new global::System.Data.DataColumn("result_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnresult_Id);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new publishaRow(builder);
            }

            protected override global::System.Type GetRowType()
            {
                return typeof(publishaRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class publishaRow : global::System.Data.DataRow
        {
            private publishaDataTable tablepublisha;

            internal publishaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablepublisha = ((publishaDataTable)(this.Table));
            }

            public string content {
                set {
                    this[this.tablepublisha.contentColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591

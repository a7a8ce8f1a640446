/*
 * Holds a typed DataSet of twenty-two tables: a query table with ten child tables, and a result
 * table with ten child tables whose names end in "a". In a fresh instance, InitClass builds this
 * schema and joins each child to its parent by a nested relation on an id column, creating no
 * constraints. The serialization constructor and ReadXmlSerializable instead read an incoming
 * schema into a plain DataSet, add a typed table for each matching name, copy the set-level
 * settings and merge. The typed table and relation fields mirror the base Tables and Relations
 * collections by name. InitVars refreshes them after each merge, in Clone, and whenever a table or
 * relation is removed. The properties only return those cached fields, so a name missing from the
 * loaded schema leaves its property null.
 */
#pragma warning disable 1591

namespace CydaRel {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal partial class rws_env_v1 : global::System.Data.DataSet {
        
        /// <summary>
        /// Request tables. Each operation table here is linked to the query table through a
        /// "query_" relation bound in InitVars.
        /// </summary>
        private queryDataTable tablequery;
        
        /// <summary>
        /// Like every table field in this class, this holds the instance found under the same name
        /// in base.Tables. InitClass assigns it directly and InitVars reassigns it by name lookup,
        /// so it reads null whenever no table named getprop is present.
        /// </summary>
        private getpropDataTable tablegetprop;
        
        private setpropDataTable tablesetprop;
        
        private sendmsgDataTable tablesendmsg;
        
        private getmsgstatusDataTable tablegetmsgstatus;

        private getcmdDataTable tablegetcmd;

        private loginDataTable tablelogin;

        private logoutDataTable tablelogout;

        private getpropsizeDataTable tablegetpropsize;

        private getkeyDataTable tablegetkey;
        
        private publishDataTable tablepublish;
        
        /// <summary>
        /// Reply tables. The result table is the parent of each answer table, and those tables are
        /// named with a trailing "a".
        /// </summary>
        private resultDataTable tableresult;
        
        /// <summary>
        /// The answer fields follow the same rule as the request fields. getpropa is cached from
        /// base.Tables and sits on the child side of the result_getpropa relation, joined through
        /// its result_Id column.
        /// </summary>
        private getpropaDataTable tablegetpropa;
        
        private setpropaDataTable tablesetpropa;
        
        private sendmsgaDataTable tablesendmsga;
        
        private getmsgstatusaDataTable tablegetmsgstatusa;

        private getcmdaDataTable tablegetcmda;

        private loginaDataTable tablelogina;

        private logoutaDataTable tablelogouta;

        private getpropsizeaDataTable tablegetpropsizea;

        private getkeyaDataTable tablegetkeya;

        private publishaDataTable tablepublisha;

        /// <summary>
        /// Relation fields are rebound by name in InitVars. They are null until then, or when the
        /// loaded schema lacks the relation.
        /// </summary>
        private global::System.Data.DataRelation relationquery_getprop;

        /// <summary>
        /// When InitClass builds a query_ relation field, it pairs query.query_IdColumn as parent
        /// with the child table's own query_IdColumn, sets Nested, and creates no constraints.
        /// </summary>
        private global::System.Data.DataRelation relationquery_setprop;

        private global::System.Data.DataRelation relationquery_sendmsg;
        
        private global::System.Data.DataRelation relationquery_getmsgstatus;
        
        private global::System.Data.DataRelation relationquery_getcmd;
        
        private global::System.Data.DataRelation relationquery_login;
        
        private global::System.Data.DataRelation relationquery_logout;

        private global::System.Data.DataRelation relationquery_getpropsize;

        private global::System.Data.DataRelation relationquery_getkey;
        
        private global::System.Data.DataRelation relationquery_publish;
        
        /// <summary>
        /// The result_ relation fields pair result.result_IdColumn with the result_IdColumn of each
        /// answer table, in the same way and with the same settings.
        /// </summary>
        private global::System.Data.DataRelation relationresult_getpropa;
        
        private global::System.Data.DataRelation relationresult_setpropa;
        
        private global::System.Data.DataRelation relationresult_sendmsga;
        
        private global::System.Data.DataRelation relationresult_getmsgstatusa;
        
        private global::System.Data.DataRelation relationresult_getcmda;
        
        private global::System.Data.DataRelation relationresult_logina;
        
        private global::System.Data.DataRelation relationresult_logouta;

        private global::System.Data.DataRelation relationresult_getpropsizea;

        private global::System.Data.DataRelation relationresult_getkeya;
        
        private global::System.Data.DataRelation relationresult_publisha;
        
        /// <summary>
        /// Builds a fresh set whose schema comes wholly from InitClass: twenty-two typed tables,
        /// twenty nested relations and fixed set-level names, with no rows.
        /// </summary>
        public rws_env_v1() {
            // InitClass builds the full schema before the handler is attached, so its own
            // additions do not raise SchemaChanged.
            this.InitClass();
            // One handler instance serves both collections. SchemaChanged reacts only to Remove,
            // so a table or relation added later leaves the typed fields as they were until
            // InitVars runs again.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
        }
        
        /// <summary>
        /// Rebuilds the typed set from a serialized payload. When the payload carries an
        /// "XmlSchema" entry, the schema is read into a plain DataSet first and each known table is
        /// wrapped in its typed class. When the entry is null, InitClass builds the schema from
        /// scratch instead.
        /// </summary>
        protected rws_env_v1(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            // GetValue throws SerializationException when the payload has no entry of this name,
            // so the else branch is reached only when the entry exists and holds null.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((strSchema != null)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // Only the schema is read here, so ds holds empty tables and relations at this
                // point. The rows arrive later, through GetSerializationData.
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // A table named in this class but absent from the incoming schema is skipped, not
                // created. Its field then stays null after InitVars, so callers of the matching
                // property must expect null.
                if ((ds.Tables["query"] != null)) {
                    // Adding the typed table first lets the later Merge find a table of the same
                    // name in this set and merge into it. Without it, Merge would add a plain
                    // DataTable under that name, which the cast in InitVars cannot accept.
                    base.Tables.Add(new queryDataTable(ds.Tables["query"]));
                }
                if ((ds.Tables["getprop"] != null)) {
                    base.Tables.Add(new getpropDataTable(ds.Tables["getprop"]));
                }
                if ((ds.Tables["setprop"] != null)) {
                    base.Tables.Add(new setpropDataTable(ds.Tables["setprop"]));
                }
                if ((ds.Tables["sendmsg"] != null)) {
                    base.Tables.Add(new sendmsgDataTable(ds.Tables["sendmsg"]));
                }
                if ((ds.Tables["getmsgstatus"] != null)) {
                    base.Tables.Add(new getmsgstatusDataTable(ds.Tables["getmsgstatus"]));
                }
                if ((ds.Tables["getcmd"] != null)) {
                    base.Tables.Add(new getcmdDataTable(ds.Tables["getcmd"]));
                }
                if ((ds.Tables["login"] != null)) {
                    base.Tables.Add(new loginDataTable(ds.Tables["login"]));
                }
                if ((ds.Tables["logout"] != null)) {
                    base.Tables.Add(new logoutDataTable(ds.Tables["logout"]));
                }
                if ((ds.Tables["getpropsize"] != null)) {
                    base.Tables.Add(new getpropsizeDataTable(ds.Tables["getpropsize"]));
                }
                if ((ds.Tables["getkey"] != null)) {
                    base.Tables.Add(new getkeyDataTable(ds.Tables["getkey"]));
                }
                if ((ds.Tables["publish"] != null)) {
                    base.Tables.Add(new publishDataTable(ds.Tables["publish"]));
                }
                // The answer tables are checked one by one like the request tables, whether or not
                // result was present. A schema can therefore yield answer tables here without
                // their parent table.
                if ((ds.Tables["result"] != null)) {
                    base.Tables.Add(new resultDataTable(ds.Tables["result"]));
                }
                if ((ds.Tables["getpropa"] != null)) {
                    base.Tables.Add(new getpropaDataTable(ds.Tables["getpropa"]));
                }
                if ((ds.Tables["setpropa"] != null)) {
                    base.Tables.Add(new setpropaDataTable(ds.Tables["setpropa"]));
                }
                if ((ds.Tables["sendmsga"] != null)) {
                    base.Tables.Add(new sendmsgaDataTable(ds.Tables["sendmsga"]));
                }
                if ((ds.Tables["getmsgstatusa"] != null)) {
                    base.Tables.Add(new getmsgstatusaDataTable(ds.Tables["getmsgstatusa"]));
                }
                if ((ds.Tables["getcmda"] != null)) {
                    base.Tables.Add(new getcmdaDataTable(ds.Tables["getcmda"]));
                }
                if ((ds.Tables["logina"] != null)) {
                    base.Tables.Add(new loginaDataTable(ds.Tables["logina"]));
                }
                if ((ds.Tables["logouta"] != null)) {
                    base.Tables.Add(new logoutaDataTable(ds.Tables["logouta"]));
                }
                if ((ds.Tables["getpropsizea"] != null)) {
                    base.Tables.Add(new getpropsizeaDataTable(ds.Tables["getpropsizea"]));
                }
                if ((ds.Tables["getkeya"] != null)) {
                    base.Tables.Add(new getkeyaDataTable(ds.Tables["getkeya"]));
                }
                if ((ds.Tables["publisha"] != null)) {
                    base.Tables.Add(new publishaDataTable(ds.Tables["publisha"]));
                }
                // Copy the set-level settings before the merge so that merged rows are compared
                // and constrained under the sender's locale, case rule and constraint setting
                // rather than the defaults.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge adds any table or relation from the schema that has no typed wrapper,
                // because of MissingSchemaAction.Add. Passing false means no existing rows are
                // preserved over incoming ones.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // InitVars must come after Merge. Relations only exist in the set once the merge
                // has added them, and the typed fields are bound by name lookup.
                this.InitVars();
            }
            else {
                // With a null schema entry, the fixed schema from InitClass is used as in the
                // default constructor. No InitVars call follows, because InitClass assigns every
                // table and relation field itself.
                this.InitClass();
            }
            // Row data is restored only after the schema and typed fields are in place, so
            // incoming rows land in the typed tables.
            this.GetSerializationData(info, context);
            // Hook the schema-change handler last so the tables and relations added during
            // construction above do not raise it.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
        }
        
        /// <summary>
        /// The table properties only return the cached field. After a schema change or a clone they
        /// are correct only once InitVars has run.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public queryDataTable query {
            // Returns the cached field without looking in base.Tables. After a table named query
            // is removed, this reads null only because SchemaChanged has rerun InitVars.
            get {
                return this.tablequery;
            }
        }
        
        /// <summary>
        /// getprop is the child of query through query_getprop. In nested XML, its rows appear
        /// inside the query element that has the same query_Id.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public getpropDataTable getprop {
            get {
                return this.tablegetprop;
            }
        }
        
        /// <summary>
        /// setprop is linked to query by query_setprop on the query_Id columns. That relation
        /// creates no foreign key, so it accepts a setprop row whose query_Id matches no query row.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public setpropDataTable setprop {
            get {
                return this.tablesetprop;
            }
        }
        
        /// <summary>
        /// sendmsg sits under query through query_sendmsg. It is null on a set whose incoming
        /// schema or XML had no table of that name.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sendmsgDataTable sendmsg {
            get {
                return this.tablesendmsg;
            }
        }
        
        /// <summary>
        /// getmsgstatus is the child of query through query_getmsgstatus. A row-change handler
        /// delegate for it is declared at the end of this class.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public getmsgstatusDataTable getmsgstatus {
            get {
                return this.tablegetmsgstatus;
            }
        }
        
        /// <summary>
        /// getcmd is the child of query through query_getcmd. Like getmsgstatus and login, it has a
        /// row-change handler delegate declared in this class.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public getcmdDataTable getcmd {
            get {
                return this.tablegetcmd;
            }
        }
        
        /// <summary>
        /// login is joined to query through query_login on query_Id. The cast in InitVars throws if
        /// a plain DataTable named login is in the set instead of this type.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public loginDataTable login {
            get {
                return this.tablelogin;
            }
        }
        
        /// <summary>
        /// logout is the child of query through query_logout. It is created, wrapped and rebound in
        /// the same position in every table list of this class.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public logoutDataTable logout {
            get {
                return this.tablelogout;
            }
        }

        /// <summary>
        /// getpropsize is the child of query through query_getpropsize. It and getkey come between
        /// logout and publish in every table list of this class.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public getpropsizeDataTable getpropsize
        {
            get
            {
                return this.tablegetpropsize;
            }
        }

        /// <summary>
        /// getkey is the child of query through query_getkey. Its field is rebound with all the
        /// others whenever a table or relation is removed from the set.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public getkeyDataTable getkey
        {
            get
            {
                return this.tablegetkey;
            }
        }

        /// <summary>
        /// publish is the last request table that InitClass creates, and query_publish is the last
        /// query_ relation it adds.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public publishDataTable publish {
            get {
                return this.tablepublish;
            }
        }
        
        /// <summary>
        /// Parent table for every answer table. It is null when an incoming schema or XML document
        /// lacks a "result" table.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public resultDataTable result {
            get {
                return this.tableresult;
            }
        }
        
        /// <summary>
        /// getpropa is the child of result through result_getpropa on the result_Id columns. In
        /// nested XML, its rows are written inside the matching result element.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public getpropaDataTable getpropa {
            get {
                return this.tablegetpropa;
            }
        }
        
        /// <summary>
        /// setpropa is the child of result through result_setpropa. No foreign key is created for
        /// that relation, so it does not reject rows that have no matching result row.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public setpropaDataTable setpropa {
            get {
                return this.tablesetpropa;
            }
        }
        
        /// <summary>
        /// sendmsga is the answer table paired by name with sendmsg. It hangs from result, not from
        /// query.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sendmsgaDataTable sendmsga {
            get {
                return this.tablesendmsga;
            }
        }
        
        /// <summary>
        /// getmsgstatusa is the child of result through result_getmsgstatusa. It is null whenever
        /// the loaded schema or XML has no getmsgstatusa table.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public getmsgstatusaDataTable getmsgstatusa {
            get {
                return this.tablegetmsgstatusa;
            }
        }

        /// <summary>
        /// getcmda is joined to result by result_getcmda on the result_Id columns.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public getcmdaDataTable getcmda {
            get {
                return this.tablegetcmda;
            }
        }

        /// <summary>
        /// logina is the child of result through result_logina. A plain DataTable under this name
        /// would make the cast in InitVars throw.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public loginaDataTable logina {
            get {
                return this.tablelogina;
            }
        }

        /// <summary>
        /// logouta is the child of result through result_logouta on the result_Id columns.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public logoutaDataTable logouta {
            get {
                return this.tablelogouta;
            }
        }
        
        /// <summary>
        /// getpropsizea is the child of result through result_getpropsizea on the result_Id
        /// columns.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public getpropsizeaDataTable getpropsizea {
            get {
                return this.tablegetpropsizea;
            }
        }

        /// <summary>
        /// getkeya is the child of result through result_getkeya on the result_Id columns.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public getkeyaDataTable getkeya {
            get {
                return this.tablegetkeya;
            }
        }

        /// <summary>
        /// publisha is the last table that InitClass adds. It is the child of result through
        /// result_publisha, the last relation added.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public publishaDataTable publisha {
            get {
                return this.tablepublisha;
            }
        }

        /// <summary>
        /// base.Clone copies the schema only, and the typed fields of the copy are not carried
        /// over. InitVars rebinds them to the copy's own tables and relations; without it every
        /// property of the clone would return null.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            // The cast assumes base.Clone returns an instance of this same class. If it did not,
            // InvalidCastException would be thrown here.
            rws_env_v1 cln = ((rws_env_v1)(base.Clone()));
            // InitVars runs on the clone, not on this set, so this set's own fields are left as
            // they were.
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps the designer from emitting the Tables collection. The typed
        /// properties marked DesignerSerializationVisibility.Content serialize their contents
        /// instead.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Relations are likewise left out of designer serialization because they come from the
        /// schema, not from code written out per instance.
        /// </summary>
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reset clears all tables and relations first. Without it, the typed tables added below
        /// would collide by name with those already present.
        /// </summary>
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            this.Reset();
            // ds is a local set used only to read the incoming XML and then serve as the source of
            // the Merge below.
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            // ReadXml with no schema argument infers or reads the schema from the reader into a
            // plain DataSet. Only tables whose names match are wrapped in typed classes below; any
            // others come across through the Merge call.
            ds.ReadXml(reader);
            // As in the serialization constructor, each matching name gets its typed table added
            // first. Merge then folds rows into the typed instance instead of adding a plain
            // table.
            if ((ds.Tables["query"] != null)) {
                base.Tables.Add(new queryDataTable(ds.Tables["query"]));
            }
            if ((ds.Tables["getprop"] != null)) {
                base.Tables.Add(new getpropDataTable(ds.Tables["getprop"]));
            }
            if ((ds.Tables["setprop"] != null)) {
                base.Tables.Add(new setpropDataTable(ds.Tables["setprop"]));
            }
            if ((ds.Tables["sendmsg"] != null)) {
                base.Tables.Add(new sendmsgDataTable(ds.Tables["sendmsg"]));
            }
            if ((ds.Tables["getmsgstatus"] != null)) {
                base.Tables.Add(new getmsgstatusDataTable(ds.Tables["getmsgstatus"]));
            }
            if ((ds.Tables["getcmd"] != null)) {
                base.Tables.Add(new getcmdDataTable(ds.Tables["getcmd"]));
            }
            if ((ds.Tables["login"] != null)) {
                base.Tables.Add(new loginDataTable(ds.Tables["login"]));
            }
            if ((ds.Tables["logout"] != null)) {
                base.Tables.Add(new logoutDataTable(ds.Tables["logout"]));
            }
            if ((ds.Tables["getpropsize"] != null)) {
                base.Tables.Add(new getpropsizeDataTable(ds.Tables["getpropsize"]));
            }
            if ((ds.Tables["getkey"] != null)) {
                base.Tables.Add(new getkeyDataTable(ds.Tables["getkey"]));
            }
            if ((ds.Tables["publish"] != null)) {
                base.Tables.Add(new publishDataTable(ds.Tables["publish"]));
            }
            // result is added here whether or not any answer table is present, and each answer
            // table is added whether or not result is.
            if ((ds.Tables["result"] != null)) {
                base.Tables.Add(new resultDataTable(ds.Tables["result"]));
            }
            if ((ds.Tables["getpropa"] != null)) {
                base.Tables.Add(new getpropaDataTable(ds.Tables["getpropa"]));
            }
            if ((ds.Tables["setpropa"] != null)) {
                base.Tables.Add(new setpropaDataTable(ds.Tables["setpropa"]));
            }
            if ((ds.Tables["sendmsga"] != null)) {
                base.Tables.Add(new sendmsgaDataTable(ds.Tables["sendmsga"]));
            }
            if ((ds.Tables["getmsgstatusa"] != null)) {
                base.Tables.Add(new getmsgstatusaDataTable(ds.Tables["getmsgstatusa"]));
            }
            if ((ds.Tables["getcmda"] != null)) {
                base.Tables.Add(new getcmdaDataTable(ds.Tables["getcmda"]));
            }
            if ((ds.Tables["logina"] != null)) {
                base.Tables.Add(new loginaDataTable(ds.Tables["logina"]));
            }
            if ((ds.Tables["logouta"] != null)) {
                base.Tables.Add(new logoutaDataTable(ds.Tables["logouta"]));
            }
            if ((ds.Tables["getpropsizea"] != null)) {
                base.Tables.Add(new getpropsizeaDataTable(ds.Tables["getpropsizea"]));
            }
            if ((ds.Tables["getkeya"] != null)) {
                base.Tables.Add(new getkeyaDataTable(ds.Tables["getkeya"]));
            }
            if ((ds.Tables["publisha"] != null)) {
                base.Tables.Add(new publishaDataTable(ds.Tables["publisha"]));
            }
            // As in the serialization constructor, set-level settings are taken from the read set
            // before Merge, so the merge runs under the incoming rules.
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            // Merge brings the rows in and adds any schema parts that have no typed wrapper.
            // InitVars has to follow it so the relation fields find the merged relations.
            this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
            this.InitVars();
        }
        
        /// <summary>
        /// Writes this set's schema to memory and reads it back as an XmlSchema object for XML
        /// serialization.
        /// </summary>
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            // The schema is written to an in-memory buffer and parsed back, so the returned
            // XmlSchema matches exactly what WriteXmlSchema emits for this set.
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // A null encoding makes XmlTextWriter write UTF-8 and omit the encoding attribute from
            // the XML declaration.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Rewinding is required; without it the reader would start at the end of the stream
            // and find nothing to parse.
            stream.Position = 0;
            // With null as the validation handler, a schema error throws XmlSchemaException rather
            // than being reported through a callback.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Rebinds every typed field to the table or relation of the same name in the base
        /// collections. A name that is missing leaves its field null, and the table-level InitVars
        /// call is skipped for it. The lookups are by name, so renaming a table or relation in the
        /// schema without changing the string here silently produces null fields.
        /// </summary>
        internal void InitVars() {
            // The cast throws InvalidCastException if a table named "query" exists but is a plain
            // DataTable rather than queryDataTable. The constructors above wrap the known names
            // for exactly this reason before InitVars runs.
            this.tablequery = ((queryDataTable)(base.Tables["query"]));
            // The null check is needed because InitVars also runs on sets loaded from schemas or
            // XML that have no query table.
            if ((this.tablequery != null)) {
                // Each table's own InitVars rebinds its column fields; this must run whenever the
                // table instance has changed, such as after Clone or Merge.
                this.tablequery.InitVars();
            }
            // Each further table repeats the lookup, cast and null check. A missing name sets the
            // field to null without error, while a present name of the wrong type throws.
            this.tablegetprop = ((getpropDataTable)(base.Tables["getprop"]));
            if ((this.tablegetprop != null)) {
                this.tablegetprop.InitVars();
            }
            this.tablesetprop = ((setpropDataTable)(base.Tables["setprop"]));
            if ((this.tablesetprop != null)) {
                this.tablesetprop.InitVars();
            }
            this.tablesendmsg = ((sendmsgDataTable)(base.Tables["sendmsg"]));
            if ((this.tablesendmsg != null)) {
                this.tablesendmsg.InitVars();
            }
            this.tablegetmsgstatus = ((getmsgstatusDataTable)(base.Tables["getmsgstatus"]));
            if ((this.tablegetmsgstatus != null)) {
                this.tablegetmsgstatus.InitVars();
            }
            this.tablegetcmd = ((getcmdDataTable)(base.Tables["getcmd"]));
            if ((this.tablegetcmd != null)) {
                this.tablegetcmd.InitVars();
            }
            this.tablelogin = ((loginDataTable)(base.Tables["login"]));
            if ((this.tablelogin != null)) {
                this.tablelogin.InitVars();
            }
            this.tablelogout = ((logoutDataTable)(base.Tables["logout"]));
            if ((this.tablelogout != null)) {
                this.tablelogout.InitVars();
            }
            this.tablegetpropsize = ((getpropsizeDataTable)(base.Tables["getpropsize"]));
            if ((this.tablegetpropsize != null))
            {
                this.tablegetpropsize.InitVars();
            }
            this.tablegetkey = ((getkeyDataTable)(base.Tables["getkey"]));
            if ((this.tablegetkey != null))
            {
                this.tablegetkey.InitVars();
            }
            this.tablepublish = ((publishDataTable)(base.Tables["publish"]));
            if ((this.tablepublish != null)) {
                this.tablepublish.InitVars();
            }
            // The result table is the parent for all answer tables. It is bound here before the
            // relation fields below so that the whole set is rebound in one pass.
            this.tableresult = ((resultDataTable)(base.Tables["result"]));
            if ((this.tableresult != null)) {
                this.tableresult.InitVars();
            }
            // The answer tables are bound in the same order that InitClass creates them. A missing
            // one leaves only its own field null and does not stop the others.
            this.tablegetpropa = ((getpropaDataTable)(base.Tables["getpropa"]));
            if ((this.tablegetpropa != null)) {
                this.tablegetpropa.InitVars();
            }
            this.tablesetpropa = ((setpropaDataTable)(base.Tables["setpropa"]));
            if ((this.tablesetpropa != null)) {
                this.tablesetpropa.InitVars();
            }
            this.tablesendmsga = ((sendmsgaDataTable)(base.Tables["sendmsga"]));
            if ((this.tablesendmsga != null)) {
                this.tablesendmsga.InitVars();
            }
            this.tablegetmsgstatusa = ((getmsgstatusaDataTable)(base.Tables["getmsgstatusa"]));
            if ((this.tablegetmsgstatusa != null)) {
                this.tablegetmsgstatusa.InitVars();
            }
            this.tablegetcmda = ((getcmdaDataTable)(base.Tables["getcmda"]));
            if ((this.tablegetcmda != null)) {
                this.tablegetcmda.InitVars();
            }
            this.tablelogina = ((loginaDataTable)(base.Tables["logina"]));
            if ((this.tablelogina != null)) {
                this.tablelogina.InitVars();
            }
            this.tablelogouta = ((logoutaDataTable)(base.Tables["logouta"]));
            if ((this.tablelogouta != null)) {
                this.tablelogouta.InitVars();
            }
            this.tablegetpropsizea = ((getpropsizeaDataTable)(base.Tables["getpropsizea"]));
            if ((this.tablegetpropsizea != null))
            {
                this.tablegetpropsizea.InitVars();
            }
            this.tablegetkeya = ((getkeyaDataTable)(base.Tables["getkeya"]));
            if ((this.tablegetkeya != null))
            {
                this.tablegetkeya.InitVars();
            }
            this.tablepublisha = ((publishaDataTable)(base.Tables["publisha"]));
            if ((this.tablepublisha != null)) {
                this.tablepublisha.InitVars();
            }
            // Relation lookups by name return null when absent and never throw, so a set read
            // without its relations leaves these fields null. The "query_" relations link the
            // request table to each operation table, and the "result_" relations link the reply
            // table to each answer table.
            this.relationquery_getprop = base.Relations["query_getprop"];
            // The relation fields are assigned whether or not the table fields above came back
            // null. Each lookup stands alone and depends on nothing bound earlier.
            this.relationquery_setprop = base.Relations["query_setprop"];
            this.relationquery_sendmsg = base.Relations["query_sendmsg"];
            this.relationquery_getmsgstatus = base.Relations["query_getmsgstatus"];
            this.relationquery_getcmd = base.Relations["query_getcmd"];
            this.relationquery_login = base.Relations["query_login"];
            this.relationquery_logout = base.Relations["query_logout"];
            this.relationquery_getpropsize = base.Relations["query_getpropsize"];
            this.relationquery_getkey = base.Relations["query_getkey"];
            this.relationquery_publish = base.Relations["query_publish"];
            // The result_ lookups use names only. A loaded relation that links the same columns
            // under another name leaves its field null.
            this.relationresult_getpropa = base.Relations["result_getpropa"];
            this.relationresult_setpropa = base.Relations["result_setpropa"];
            this.relationresult_sendmsga = base.Relations["result_sendmsga"];
            this.relationresult_getmsgstatusa = base.Relations["result_getmsgstatusa"];
            this.relationresult_getcmda = base.Relations["result_getcmda"];
            this.relationresult_logina = base.Relations["result_logina"];
            this.relationresult_logouta = base.Relations["result_logouta"];
            this.relationresult_getpropsizea = base.Relations["result_getpropsizea"];
            this.relationresult_getkeya = base.Relations["result_getkeya"];
            this.relationresult_publisha = base.Relations["result_publisha"];
        }

        /// <summary>
        /// Builds the fixed schema for a fresh set: set-level settings first, then all twenty-two
        /// typed tables, then the twenty relations. Every table is added before any relation,
        /// because adding a relation whose tables are not in this set throws ArgumentException.
        /// Each field is assigned directly here, so no InitVars call is needed afterwards.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "rws_env_v1";
            this.Prefix = "";
            // Sets the XML namespace that this set uses when it writes XML or its schema.
            this.Namespace = "http://schemas.example/FuncDataSet.xsd";
            // Constraints are enforced on the set, but the relations below are created without
            // constraints. They therefore add no uniqueness or foreign-key checks of their own.
            this.EnforceConstraints = true;
            // query is created first because every query_ relation below reads its query_IdColumn.
            this.tablequery = new queryDataTable();
            base.Tables.Add(this.tablequery);
            this.tablegetprop = new getpropDataTable();
            base.Tables.Add(this.tablegetprop);
            this.tablesetprop = new setpropDataTable();
            base.Tables.Add(this.tablesetprop);
            this.tablesendmsg = new sendmsgDataTable();
            base.Tables.Add(this.tablesendmsg);
            this.tablegetmsgstatus = new getmsgstatusDataTable();
            base.Tables.Add(this.tablegetmsgstatus);
            this.tablegetcmd = new getcmdDataTable();
            base.Tables.Add(this.tablegetcmd);
            this.tablelogin = new loginDataTable();
            base.Tables.Add(this.tablelogin);
            this.tablelogout = new logoutDataTable();
            base.Tables.Add(this.tablelogout);
            this.tablegetpropsize = new getpropsizeDataTable();
            base.Tables.Add(this.tablegetpropsize);
            this.tablegetkey = new getkeyDataTable();
            base.Tables.Add(this.tablegetkey);
            this.tablepublish = new publishDataTable();
            base.Tables.Add(this.tablepublish);
            // result is created before the answer tables, because every result_ relation below
            // reads its result_IdColumn.
            this.tableresult = new resultDataTable();
            base.Tables.Add(this.tableresult);
            this.tablegetpropa = new getpropaDataTable();
            base.Tables.Add(this.tablegetpropa);
            this.tablesetpropa = new setpropaDataTable();
            base.Tables.Add(this.tablesetpropa);
            this.tablesendmsga = new sendmsgaDataTable();
            base.Tables.Add(this.tablesendmsga);
            this.tablegetmsgstatusa = new getmsgstatusaDataTable();
            base.Tables.Add(this.tablegetmsgstatusa);
            this.tablegetcmda = new getcmdaDataTable();
            base.Tables.Add(this.tablegetcmda);
            this.tablelogina = new loginaDataTable();
            base.Tables.Add(this.tablelogina);
            this.tablelogouta = new logoutaDataTable();
            base.Tables.Add(this.tablelogouta);
            this.tablegetpropsizea = new getpropsizeaDataTable();
            base.Tables.Add(this.tablegetpropsizea);
            this.tablegetkeya = new getkeyaDataTable();
            base.Tables.Add(this.tablegetkeya);
            this.tablepublisha = new publishaDataTable();
            base.Tables.Add(this.tablepublisha);
            // The trailing false creates neither a UniqueConstraint on query.query_Id nor a
            // ForeignKeyConstraint on getprop.query_Id. The relation only links rows whose two
            // values are equal.
            this.relationquery_getprop = new global::System.Data.DataRelation("query_getprop", new global::System.Data.DataColumn[] {
                        this.tablequery.query_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegetprop.query_IdColumn}, false);
            // Nested makes WriteXml emit each getprop row inside the query element it matches, and
            // ReadXml reads that nesting back into the two tables.
            this.relationquery_getprop.Nested = true;
            this.Relations.Add(this.relationquery_getprop);
            // Every other query_ relation repeats this shape with the same parent column, changing
            // only the child table and the relation name.
            this.relationquery_setprop = new global::System.Data.DataRelation("query_setprop", new global::System.Data.DataColumn[] {
                        this.tablequery.query_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesetprop.query_IdColumn}, false);
            this.relationquery_setprop.Nested = true;
            this.Relations.Add(this.relationquery_setprop);
            this.relationquery_sendmsg = new global::System.Data.DataRelation("query_sendmsg", new global::System.Data.DataColumn[] {
                        this.tablequery.query_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesendmsg.query_IdColumn}, false);
            this.relationquery_sendmsg.Nested = true;
            this.Relations.Add(this.relationquery_sendmsg);
            this.relationquery_getmsgstatus = new global::System.Data.DataRelation("query_getmsgstatus", new global::System.Data.DataColumn[] {
                        this.tablequery.query_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegetmsgstatus.query_IdColumn}, false);
            this.relationquery_getmsgstatus.Nested = true;
            this.Relations.Add(this.relationquery_getmsgstatus);
            this.relationquery_getcmd = new global::System.Data.DataRelation("query_getcmd", new global::System.Data.DataColumn[] {
                        this.tablequery.query_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegetcmd.query_IdColumn}, false);
            this.relationquery_getcmd.Nested = true;
            this.Relations.Add(this.relationquery_getcmd);
            this.relationquery_login = new global::System.Data.DataRelation("query_login", new global::System.Data.DataColumn[] {
                        this.tablequery.query_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablelogin.query_IdColumn}, false);
            this.relationquery_login.Nested = true;
            this.Relations.Add(this.relationquery_login);
            this.relationquery_logout = new global::System.Data.DataRelation("query_logout", new global::System.Data.DataColumn[] {
                        this.tablequery.query_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablelogout.query_IdColumn}, false);
            this.relationquery_logout.Nested = true;
            this.Relations.Add(this.relationquery_logout);
            this.relationquery_getpropsize = new global::System.Data.DataRelation("query_getpropsize", new global::System.Data.DataColumn[] {
                        this.tablequery.query_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegetpropsize.query_IdColumn}, false);
            this.relationquery_getpropsize.Nested = true;
            this.Relations.Add(this.relationquery_getpropsize);
            this.relationquery_getkey = new global::System.Data.DataRelation("query_getkey", new global::System.Data.DataColumn[] {
                        this.tablequery.query_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegetkey.query_IdColumn}, false);
            this.relationquery_getkey.Nested = true;
            this.Relations.Add(this.relationquery_getkey);
            this.relationquery_publish = new global::System.Data.DataRelation("query_publish", new global::System.Data.DataColumn[] {
                        this.tablequery.query_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablepublish.query_IdColumn}, false);
            this.relationquery_publish.Nested = true;
            this.Relations.Add(this.relationquery_publish);
            // The result_ relations repeat the same shape on the reply side:
            // result.result_IdColumn as parent and each answer table's result_IdColumn as child,
            // nested and without constraints.
            this.relationresult_getpropa = new global::System.Data.DataRelation("result_getpropa", new global::System.Data.DataColumn[] {
                        this.tableresult.result_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegetpropa.result_IdColumn}, false);
            this.relationresult_getpropa.Nested = true;
            this.Relations.Add(this.relationresult_getpropa);
            this.relationresult_setpropa = new global::System.Data.DataRelation("result_setpropa", new global::System.Data.DataColumn[] {
                        this.tableresult.result_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesetpropa.result_IdColumn}, false);
            this.relationresult_setpropa.Nested = true;
            this.Relations.Add(this.relationresult_setpropa);
            this.relationresult_sendmsga = new global::System.Data.DataRelation("result_sendmsga", new global::System.Data.DataColumn[] {
                        this.tableresult.result_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesendmsga.result_IdColumn}, false);
            this.relationresult_sendmsga.Nested = true;
            this.Relations.Add(this.relationresult_sendmsga);
            this.relationresult_getmsgstatusa = new global::System.Data.DataRelation("result_getmsgstatusa", new global::System.Data.DataColumn[] {
                        this.tableresult.result_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegetmsgstatusa.result_IdColumn}, false);
            this.relationresult_getmsgstatusa.Nested = true;
            this.Relations.Add(this.relationresult_getmsgstatusa);
            this.relationresult_getcmda = new global::System.Data.DataRelation("result_getcmda", new global::System.Data.DataColumn[] {
                        this.tableresult.result_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegetcmda.result_IdColumn}, false);
            this.relationresult_getcmda.Nested = true;
            this.Relations.Add(this.relationresult_getcmda);
            this.relationresult_logina = new global::System.Data.DataRelation("result_logina", new global::System.Data.DataColumn[] {
                        this.tableresult.result_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablelogina.result_IdColumn}, false);
            this.relationresult_logina.Nested = true;
            this.Relations.Add(this.relationresult_logina);
            this.relationresult_logouta = new global::System.Data.DataRelation("result_logouta", new global::System.Data.DataColumn[] {
                        this.tableresult.result_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablelogouta.result_IdColumn}, false);
            this.relationresult_logouta.Nested = true;
            this.Relations.Add(this.relationresult_logouta);
            this.relationresult_getpropsizea = new global::System.Data.DataRelation("result_getpropsizea", new global::System.Data.DataColumn[] {
                        this.tableresult.result_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegetpropsizea.result_IdColumn}, false);
            this.relationresult_getpropsizea.Nested = true;
            this.Relations.Add(this.relationresult_getpropsizea);
            this.relationresult_getkeya = new global::System.Data.DataRelation("result_getkeya", new global::System.Data.DataColumn[] {
                        this.tableresult.result_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegetkeya.result_IdColumn}, false);
            this.relationresult_getkeya.Nested = true;
            this.Relations.Add(this.relationresult_getkeya);
            this.relationresult_publisha = new global::System.Data.DataRelation("result_publisha", new global::System.Data.DataColumn[] {
                        this.tableresult.result_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablepublisha.result_IdColumn}, false);
            this.relationresult_publisha.Nested = true;
            this.Relations.Add(this.relationresult_publisha);
        }

        /// <summary>
        /// A table or relation removed from the set leaves its typed field stale, so the fields are
        /// bound again.
        /// </summary>
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // Only removals trigger a rebind. For example, removing the relation query_getprop
            // runs InitVars, which sets relationquery_getprop to null. Adding a relation of that
            // name again raises Add, which is ignored, so the field stays null until InitVars runs
            // once more.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        /// <summary>
        /// Handler signature for row-change notifications on getmsgstatus, taking the sender and a
        /// getmsgstatusRowChangeEvent argument.
        /// </summary>
        public delegate void getmsgstatusRowChangeEventHandler(object sender, getmsgstatusRowChangeEvent e);

        /// <summary>
        /// Handler signature for row-change notifications on getcmd, taking the sender and a
        /// getcmdRowChangeEvent argument.
        /// </summary>
        public delegate void getcmdRowChangeEventHandler(object sender, getcmdRowChangeEvent e);

        /// <summary>
        /// Handler signature for row-change notifications on login, taking the sender and a
        /// loginRowChangeEvent argument.
        /// </summary>
        public delegate void loginRowChangeEventHandler(object sender, loginRowChangeEvent e);
    }
}

#pragma warning restore 1591

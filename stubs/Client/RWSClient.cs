// Stands in for RWSClient, the native ActiveX client component behind TaltaVia (no COM here):
// a managed class with the CLSID of AxRWSClient implementing IRWSClient. Every call goes to the
// CydaRel service by SOAP at Url, with the service's rws_env_v1 package XML; LogIn sends its
// package RSA-encrypted with the key from GetKey, an encrypted session (IsSafe) encrypts requests
// and decrypts replies with the session password, both with the RWSSECLib stand-in. Profiles are
// kept in the registry (HKCU\Software\RWS\Client). Begin* calls run in the background and fire
// the events to the sinks advised through its connection point.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using RWSSECLib;
using TaltaVia;

namespace RWSClientLib
{
    [Guid("a52337f8-8a11-4f3d-b4fa-4ab1adbdba2d"), ClassInterface(ClassInterfaceType.None)]
    public class RWSClient : IRWSClient, UCOMIConnectionPointContainer
    {
        const string EnvNs = "http://schemas.example/FuncDataSet.xsd";
        const string SoapNs = "http://www.soap-endpoint.example/";
        const string RegKey = @"Software\RWS\Client";
        static readonly string[] Stored = { "Url", "Proxy", "ProxyPort", "Timeout", "Group", "User", "Lang", "IsSafe", "IsAnonymous", "IsStorePass", "IsShowLoginWindow" };

        readonly RWSCryptClass crypt = new RWSCryptClass();
        readonly ConnectionPoint events;
        readonly Dictionary<string, AsyncQuery> queries = new Dictionary<string, AsyncQuery>();

        class AsyncQuery
        {
            public volatile bool Done;
            public RWSReturn Ret;
            public object[] Outs = new object[2];
        }

        public RWSClient() : this(typeof(_IRWSClientEvents))
        {
        }

        protected RWSClient(Type eventInterface)
        {
            events = new ConnectionPoint(this, eventInterface);
            Url = "http://127.0.0.1:8080/CydaRel.asmx";
            Proxy = Group = User = Pass = SessionID = SessionPass = ProfileName = "";
            Lang = "en";
            Timeout = 60;
            MaxAsyncCount = 10;
            IsShowLoginWindow = true;
            Err = new RWSReturn();
            string def = DefaultProfile();
            if (def != null)
                ProfileLoad(def);
        }

        public string Url { get; set; }
        public string Proxy { get; set; }
        public int ProxyPort { get; set; }
        /// <summary>Seconds a service call may take; 0 waits without limit.</summary>
        public int Timeout { get; set; }
        public string Group { get; set; }
        public string User { get; set; }
        public string Lang { get; set; }
        /// <summary>Encrypted session: requests and replies encrypted with the session password.</summary>
        public bool IsSafe { get; set; }
        public string Pass { get; set; }
        public bool IsLogin { get; set; }
        public bool IsUseExceptions { get; set; }
        public int ErrCode { get { return Err.Code; } }
        public string ErrInfo { get { return Err.Info; } }
        public string ErrInfoExt { get { return Err.InfoExt; } }
        public DALDAVELReturn Err { get; private set; }
        public string SessionID { get; set; }
        public string SessionPass { get; set; }
        public int MaxAsyncCount { get; set; }
        public bool IsAnonymous { get; set; }
        public bool IsStorePass { get; set; }
        public bool IsDefaultProfile { get; set; }
        public bool IsShowLoginWindow { get; set; }
        public string ProfileName { get; set; }

        #region profiles

        static string DefaultProfile()
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(RegKey))
                return k == null ? null : k.GetValue("DefaultProfile") as string;
        }

        public int ProfileLoad(string Name)
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(RegKey + @"\Profiles\" + Name))
            {
                if (k == null)
                    return Done(Ret(RWSReturn.ERR_OBJECT_UNKNOWN, "Unknown profile " + Name));
                foreach (string n in Stored)
                    Load(k, n);
                Pass = "";
                if (IsStorePass)
                    Load(k, "Pass");
            }
            ProfileName = Name;
            IsDefaultProfile = Name == DefaultProfile();
            return Done(new RWSReturn());
        }

        void Load(RegistryKey k, string n)
        {
            PropertyInfo p = typeof(RWSClient).GetProperty(n);
            object v = k.GetValue(n);
            if (v != null)
                p.SetValue(this, Convert.ChangeType(v, p.PropertyType), null);
        }

        public int ProfileSave()
        {
            if (ProfileName == "")
                return Done(Ret(RWSReturn.ERR_OBJECT_UNKNOWN, "No profile name"));
            using (RegistryKey root = Registry.CurrentUser.CreateSubKey(RegKey))
            using (RegistryKey k = root.CreateSubKey(@"Profiles\" + ProfileName))
            {
                foreach (string n in Stored)
                    k.SetValue(n, typeof(RWSClient).GetProperty(n).GetValue(this, null).ToString());
                if (IsStorePass)
                    k.SetValue("Pass", Pass);
                else
                    k.DeleteValue("Pass", false);
                if (IsDefaultProfile)
                    root.SetValue("DefaultProfile", ProfileName);
                else if (ProfileName == DefaultProfile())
                    root.DeleteValue("DefaultProfile", false);
            }
            return Done(new RWSReturn());
        }

        public int ProfileAdd(string Name)
        {
            ProfileName = Name;
            return ProfileSave();
        }

        public int ProfileRemove(string Name)
        {
            using (RegistryKey root = Registry.CurrentUser.CreateSubKey(RegKey))
            {
                if (Name == "" || root.OpenSubKey(@"Profiles\" + Name) == null)
                    return Done(Ret(RWSReturn.ERR_OBJECT_UNKNOWN, "Unknown profile " + Name));
                root.DeleteSubKeyTree(@"Profiles\" + Name);
                if (Name == DefaultProfile())
                    root.DeleteValue("DefaultProfile", false);
            }
            if (Name == ProfileName)
            {
                ProfileName = "";
                IsDefaultProfile = false;
            }
            return Done(new RWSReturn());
        }

        #endregion

        #region service calls

        static RWSReturn Ret(int code, string infoExt)
        {
            return new RWSReturn(code, RWSReturn.DefaultInfo(code), infoExt);
        }

        int Done(RWSReturn r)
        {
            Err = r;
            if (IsUseExceptions && r.Code != 0)
                throw new COMException(r.ToString(), r.Code);
            return r.Code;
        }

        /// <summary>Posts a SOAP request for a method of the service and answers its result string.</summary>
        string Soap(string method, params string[] args)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Url);
            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            req.Headers["SOAPAction"] = "\"" + SoapNs + method + "\"";
            req.Timeout = Timeout > 0 ? Timeout * 1000 : System.Threading.Timeout.Infinite;
            req.Proxy = Proxy == "" ? null : new WebProxy(Proxy, ProxyPort);
            XmlWriterSettings ws = new XmlWriterSettings();
            ws.Encoding = new UTF8Encoding(false);
            using (XmlWriter w = XmlWriter.Create(req.GetRequestStream(), ws))
            {
                w.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                w.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                w.WriteStartElement(method, SoapNs);
                for (int i = 0; i < args.Length; i += 2)
                    w.WriteElementString(args[i], SoapNs, args[i + 1]);
                w.WriteEndDocument();
            }
            XmlDocument doc = new XmlDocument();
            using (WebResponse resp = req.GetResponse())
                doc.Load(resp.GetResponseStream());
            return doc.GetElementsByTagName(method + "Result", SoapNs)[0].InnerText;
        }

        /// <summary>A request package: the operation's row under a query row of rws_env_v1.</summary>
        static string Package(string op, string[] attrs, params string[] elems)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter w = new XmlTextWriter(sw);
            w.WriteStartElement("rws_env_v1", EnvNs);
            w.WriteStartElement("query", EnvNs);
            w.WriteStartElement(op, EnvNs);
            for (int i = 0; attrs != null && i < attrs.Length; i += 2)
                w.WriteAttributeString("a", attrs[i], EnvNs, attrs[i + 1]);
            for (int i = 0; i < elems.Length; i += 2)
                w.WriteElementString(elems[i], EnvNs, elems[i + 1]);
            w.Close();
            return sw.ToString();
        }

        /// <summary>Reads a reply package (decrypted first when it is not plain XML) and its result row.</summary>
        RWSReturn Reply(string answer, string key, out XmlDocument doc)
        {
            if (!answer.TrimStart().StartsWith("<"))
                crypt.DecryptString(answer, key, out answer);
            doc = new XmlDocument();
            doc.LoadXml(answer);
            return new RWSReturn(int.Parse(Val(doc, "code")), Val(doc, "info"), Val(doc, "infoExt"));
        }

        static string Val(XmlDocument doc, string name)
        {
            XmlNodeList l = doc.GetElementsByTagName(name, EnvNs);
            return l.Count == 0 ? "" : l[0].InnerText;
        }

        /// <summary>A call within the session: SessionID and the package, encrypted for a safe session.</summary>
        RWSReturn Session(string method, string op, out XmlDocument doc, params string[] elems)
        {
            string pkg = Package(op, null, elems);
            if (IsSafe)
                crypt.EncryptString(pkg, SessionPass, out pkg);
            return Reply(Soap(method, "SessionID", SessionID, "Parameters", pkg), SessionPass, out doc);
        }

        /// <summary>Runs one operation; a failure of the network, the crypto or the reply becomes its code.</summary>
        static RWSReturn Run(Func<RWSReturn> op)
        {
            try
            {
                return op();
            }
            catch (CryptographicException e)
            {
                return Ret(RWSReturn.ERR_CRYPTERROR, e.Message);
            }
            catch (Exception e)
            {
                return Ret(RWSReturn.ERR_NETEXCEPTION, e.Message);
            }
        }

        string Text(string b64)
        {
            string s = "";
            if (b64 != "")
                crypt.Base64Decode(b64, out s);
            return s;
        }

        string B64(string text)
        {
            string s;
            crypt.Base64Encode(text ?? "", out s);
            return s;
        }

        RWSReturn DoLogIn()
        {
            return Run(delegate
            {
                XmlDocument d;
                RWSReturn r = Reply(Soap("GetKey", "Parameters", Package("getkey", new string[] { "lang", Lang })), "", out d);
                if (r.Code != 0)
                    return r;
                string spass = Guid.NewGuid().ToString("N");
                string pkg = Package("login", new string[] { "enc", XmlConvert.ToString(IsSafe), "lang", Lang, "anonymous", XmlConvert.ToString(IsAnonymous) },
                    "gname", Group, "name", User, "pass", Pass, "spass", spass, "newpass", "");
                try
                {
                    crypt.RSAEncryptString(Val(d, "content"), pkg, out pkg);
                }
                catch (Exception e)
                {
                    return Ret(RWSReturn.ERR_PUBKEY, e.Message);
                }
                r = Reply(Soap("LogIn", "EncParameters", pkg), spass, out d);
                if (r.Code == 0)
                {
                    SessionID = Val(d, "sid");
                    SessionPass = spass;
                    IsLogin = true;
                }
                return r;
            });
        }

        RWSReturn DoLogOut()
        {
            return Run(delegate
            {
                XmlDocument d;
                RWSReturn r = Session("LogOut", "logout", out d);
                if (r.Code == 0)
                {
                    IsLogin = false;
                    SessionID = SessionPass = "";
                }
                return r;
            });
        }

        /// <summary>The property's bytes as Base64; ToPosition -1 reads to the end.</summary>
        RWSReturn DoGetProperty(string name, int from, int to, object[] o)
        {
            return Run(delegate
            {
                XmlDocument d;
                RWSReturn r = Session("GetProperty", "getprop", out d, "name", name, "from", from.ToString(), "to", to.ToString());
                o[0] = Val(d, "content");
                return r;
            });
        }

        RWSReturn DoGetPropertySize(string name, object[] o)
        {
            return Run(delegate
            {
                XmlDocument d;
                RWSReturn r = Session("GetPropertySize", "getpropsize", out d, "name", name);
                string size = Val(d, "size");
                o[0] = size == "" ? 0 : int.Parse(size);
                return r;
            });
        }

        RWSReturn DoSetProperty(string name, string b64)
        {
            return Run(delegate
            {
                XmlDocument d;
                return Session("SetProperty", "setprop", out d, "name", name, "content", b64);
            });
        }

        RWSReturn DoSendMessage(string name, string content, object[] o)
        {
            return Run(delegate
            {
                XmlDocument d;
                RWSReturn r = Session("SendMessage", "sendmsg", out d, "name", name, "content", B64(content));
                o[0] = Val(d, "id");
                return r;
            });
        }

        RWSReturn DoGetMessageStatus(string name, string mid, object[] o)
        {
            return Run(delegate
            {
                XmlDocument d;
                RWSReturn r = Session("GetMessageStatus", "getmsgstatus", out d, "name", name, "mid", mid);
                o[0] = Val(d, "isread") == "1";
                o[1] = Text(Val(d, "answer"));
                return r;
            });
        }

        RWSReturn DoGetCommand(string name, object[] o)
        {
            return Run(delegate
            {
                XmlDocument d;
                RWSReturn r = Session("GetCommand", "getcmd", out d, "name", name);
                o[0] = Val(d, "id");
                o[1] = Text(Val(d, "content"));
                return r;
            });
        }

        #endregion

        #region synchronous calls

        public int LogIn()
        {
            return Done(DoLogIn());
        }

        /// <summary>
        /// Asks group, user and password in a dialog (unless IsShowLoginWindow is off), logs in and
        /// shows a refusal to the one who typed them.
        /// </summary>
        public int LogInDlg(int hWnd)
        {
            if (!AskLogIn(hWnd))
                return Done(Ret(RWSReturn.ERR_CALL_METHOD, "Log in cancelled"));
            RWSReturn r = DoLogIn();
            if (IsShowLoginWindow && r.Code != 0)
                MessageBox.Show(r.ToString(), "Log in");
            return Done(r);
        }

        bool AskLogIn(int hWnd)
        {
            if (!IsShowLoginWindow)
                return true;
            using (LogInForm f = new LogInForm(Group, User, Pass))
            {
                if (f.ShowDialog(Control.FromHandle(new IntPtr(hWnd))) != DialogResult.OK)
                    return false;
                Group = f.Group.Text;
                User = f.User.Text;
                Pass = f.Pass.Text;
                return true;
            }
        }

        public int LogOut()
        {
            return Done(DoLogOut());
        }

        public int SendMessage(string Name, string Content, out string MessageID)
        {
            object[] o = new object[1];
            int r = Done(DoSendMessage(Name, Content, o));
            MessageID = (string)o[0] ?? "";
            return r;
        }

        public int GetMessageStatus(string MessageName, string MessageID, out bool IsRead, out string Answer)
        {
            object[] o = new object[2];
            int r = Done(DoGetMessageStatus(MessageName, MessageID, o));
            IsRead = o[0] != null && (bool)o[0];
            Answer = (string)o[1] ?? "";
            return r;
        }

        public int GetCommand(string CommandName, out string CommandID, out string Content)
        {
            object[] o = new object[2];
            int r = Done(DoGetCommand(CommandName, o));
            CommandID = (string)o[0] ?? "";
            Content = (string)o[1] ?? "";
            return r;
        }

        public int GetProperty(string PropertyName, out string Content)
        {
            return GetPropertyPart(PropertyName, 0, -1, out Content);
        }

        public int GetPropertyPart(string PropertyName, int FromPosition, int ToPosition, out string Content)
        {
            object[] o = new object[1];
            int r = Done(DoGetProperty(PropertyName, FromPosition, ToPosition, o));
            Content = Text((string)o[0] ?? "");
            return r;
        }

        public int GetPropertySize(string PropertyName, out int Size)
        {
            object[] o = new object[1];
            int r = Done(DoGetPropertySize(PropertyName, o));
            Size = o[0] == null ? 0 : (int)o[0];
            return r;
        }

        public int SetProperty(string PropertyName, string Content)
        {
            return Done(DoSetProperty(PropertyName, B64(Content)));
        }

        public int GetPropertyArray(string PropertyName, out object Content)
        {
            return GetPropertyPartArray(PropertyName, 0, -1, out Content);
        }

        public int GetPropertyPartArray(string PropertyName, int FromPosition, int ToPosition, out object Content)
        {
            object[] o = new object[1];
            int r = Done(DoGetProperty(PropertyName, FromPosition, ToPosition, o));
            Content = Convert.FromBase64String((string)o[0] ?? "");
            return r;
        }

        public int SetPropertyArray(string PropertyName, object Content)
        {
            return Done(DoSetProperty(PropertyName, Convert.ToBase64String((byte[])Content ?? new byte[0])));
        }

        #endregion

        #region asynchronous calls

        /// <summary>
        /// Registers a query and runs the work in the background; when it ends, OnAsync and the
        /// operation's own event go to the sinks.
        /// </summary>
        int Begin(string op, Func<object[], RWSReturn> work, out string AsyncID)
        {
            AsyncQuery q = new AsyncQuery();
            lock (queries)
            {
                if (queries.Count >= MaxAsyncCount)
                {
                    AsyncID = "";
                    return Done(Ret(RWSReturn.ERR_OUTOFRANGE, "MaxAsyncCount queries are open"));
                }
                AsyncID = Guid.NewGuid().ToString();
                queries[AsyncID] = q;
            }
            string id = AsyncID;
            ThreadPool.QueueUserWorkItem(delegate
            {
                q.Ret = work(q.Outs);
                q.Done = true;
                _OnAsync(id);
                events.Fire("OnAsync" + op, id);
            });
            return Done(new RWSReturn());
        }

        /// <summary>The outputs and result of an ended query, which is then forgotten.</summary>
        RWSReturn End(string AsyncID, out object[] outs)
        {
            RWSReturn r = GetAsync(AsyncID, out outs);
            if (outs != null)
                lock (queries)
                    queries.Remove(AsyncID);
            return r;
        }

        RWSReturn GetAsync(string AsyncID, out object[] outs)
        {
            AsyncQuery q;
            outs = null;
            lock (queries)
                if (AsyncID == null || !queries.TryGetValue(AsyncID, out q))
                    return Ret(RWSReturn.ERR_OBJECT_UNKNOWN, "Unknown AsyncID " + AsyncID);
            if (!q.Done)
                return Ret(RWSReturn.ERR_CALL_METHOD, "The asynchronous call has not ended");
            outs = q.Outs;
            return q.Ret;
        }

        public DALDAVELReturn GetAsyncStatus(string AsyncID)
        {
            object[] o;
            return GetAsync(AsyncID, out o);
        }

        public int RemoveAsyncQuery(string AsyncID)
        {
            lock (queries)
                if (AsyncID == null || !queries.Remove(AsyncID))
                    return Done(Ret(RWSReturn.ERR_OBJECT_UNKNOWN, "Unknown AsyncID " + AsyncID));
            return Done(new RWSReturn());
        }

        public int RemoveAllAsyncQuery()
        {
            lock (queries)
                queries.Clear();
            return Done(new RWSReturn());
        }

        static T Out<T>(object[] o, int i, T none)
        {
            return o == null || o[i] == null ? none : (T)o[i];
        }

        public int BeginLogIn(out string AsyncID)
        {
            return Begin("LogIn", o => DoLogIn(), out AsyncID);
        }

        public int LogInAsyncDlg(int hWnd, out string AsyncID)
        {
            AsyncID = "";
            if (!AskLogIn(hWnd))
                return Done(Ret(RWSReturn.ERR_CALL_METHOD, "Log in cancelled"));
            return BeginLogIn(out AsyncID);
        }

        public DALDAVELReturn EndLogIn(string AsyncID)
        {
            object[] o;
            return End(AsyncID, out o);
        }

        public int BeginLogOut(out string AsyncID)
        {
            return Begin("LogOut", o => DoLogOut(), out AsyncID);
        }

        public DALDAVELReturn EndLogOut(string AsyncID)
        {
            object[] o;
            return End(AsyncID, out o);
        }

        public int BeginSendMessage(string Name, string Content, out string AsyncID)
        {
            return Begin("SendMessage", o => DoSendMessage(Name, Content, o), out AsyncID);
        }

        public DALDAVELReturn EndSendMessage(string AsyncID, out string MessageID)
        {
            object[] o;
            RWSReturn r = End(AsyncID, out o);
            MessageID = Out(o, 0, "");
            return r;
        }

        public int BeginGetMessageStatus(string MessageName, string MessageID, out string AsyncID)
        {
            return Begin("GetMessageStatus", o => DoGetMessageStatus(MessageName, MessageID, o), out AsyncID);
        }

        public DALDAVELReturn EndGetMessageStatus(string AsyncID, out bool IsRead, out string Answer)
        {
            object[] o;
            RWSReturn r = End(AsyncID, out o);
            IsRead = Out(o, 0, false);
            Answer = Out(o, 1, "");
            return r;
        }

        public int BeginGetCommand(string CommandName, out string AsyncID)
        {
            return Begin("GetCommand", o => DoGetCommand(CommandName, o), out AsyncID);
        }

        public DALDAVELReturn EndGetCommand(string AsyncID, out string CommandID, out string Content)
        {
            object[] o;
            RWSReturn r = End(AsyncID, out o);
            CommandID = Out(o, 0, "");
            Content = Out(o, 1, "");
            return r;
        }

        public int BeginGetProperty(string PropertyName, out string AsyncID)
        {
            return Begin("GetProperty", o => DoGetProperty(PropertyName, 0, -1, o), out AsyncID);
        }

        public DALDAVELReturn EndGetProperty(string AsyncID, out string Content)
        {
            object[] o;
            RWSReturn r = End(AsyncID, out o);
            Content = Text(Out(o, 0, ""));
            return r;
        }

        public int BeginGetPropertyPart(string PropertyName, int FromPosition, int ToPosition, out string AsyncID)
        {
            return Begin("GetPropertyPart", o => DoGetProperty(PropertyName, FromPosition, ToPosition, o), out AsyncID);
        }

        public DALDAVELReturn EndGetPropertyPart(string AsyncID, out string Content)
        {
            return EndGetProperty(AsyncID, out Content);
        }

        public int BeginGetPropertySize(string PropertyName, out string AsyncID)
        {
            return Begin("GetPropertySize", o => DoGetPropertySize(PropertyName, o), out AsyncID);
        }

        public DALDAVELReturn EndGetPropertySize(string AsyncID, out int Size)
        {
            object[] o;
            RWSReturn r = End(AsyncID, out o);
            Size = Out(o, 0, 0);
            return r;
        }

        /// <summary>PropertyID of the End call: the name of the property written.</summary>
        public int BeginSetProperty(string PropertyName, string Content, out string AsyncID)
        {
            string b64 = B64(Content);
            return Begin("SetProperty", o => { o[0] = PropertyName; return DoSetProperty(PropertyName, b64); }, out AsyncID);
        }

        public DALDAVELReturn EndSetProperty(string AsyncID, out string PropertyID)
        {
            object[] o;
            RWSReturn r = End(AsyncID, out o);
            PropertyID = Out(o, 0, "");
            return r;
        }

        public int BeginGetPropertyArray(string PropertyName, out string AsyncID)
        {
            return Begin("GetPropertyArray", o => DoGetProperty(PropertyName, 0, -1, o), out AsyncID);
        }

        public DALDAVELReturn EndGetPropertyArray(string AsyncID, out object Content)
        {
            object[] o;
            RWSReturn r = End(AsyncID, out o);
            Content = Convert.FromBase64String(Out(o, 0, ""));
            return r;
        }

        public int BeginGetPropertyPartArray(string PropertyName, int FromPosition, int ToPosition, out string AsyncID)
        {
            return Begin("GetPropertyPartArray", o => DoGetProperty(PropertyName, FromPosition, ToPosition, o), out AsyncID);
        }

        public DALDAVELReturn EndGetPropertyPartArray(string AsyncID, out object Content)
        {
            return EndGetPropertyArray(AsyncID, out Content);
        }

        public int BeginSetPropertyArray(string PropertyName, object Content, out string AsyncID)
        {
            string b64 = Convert.ToBase64String((byte[])Content ?? new byte[0]);
            return Begin("SetPropertyArray", o => { o[0] = PropertyName; return DoSetProperty(PropertyName, b64); }, out AsyncID);
        }

        public DALDAVELReturn EndSetPropertyArray(string AsyncID, out string PropertyID)
        {
            return EndSetProperty(AsyncID, out PropertyID);
        }

        #endregion

        #region events

        public void _OnAsync(string AsyncID) { events.Fire("OnAsync", AsyncID); }
        public void _OnAsyncLogIn(string AsyncID) { events.Fire("OnAsyncLogIn", AsyncID); }
        public void _OnAsyncLogOut(string AsyncID) { events.Fire("OnAsyncLogOut", AsyncID); }
        public void _OnAsyncSendMessage(string AsyncID) { events.Fire("OnAsyncSendMessage", AsyncID); }
        public void _OnAsyncGetMessageStatus(string AsyncID) { events.Fire("OnAsyncGetMessageStatus", AsyncID); }
        public void _OnAsyncGetCommand(string AsyncID) { events.Fire("OnAsyncGetCommand", AsyncID); }
        public void _OnAsyncGetProperty(string AsyncID) { events.Fire("OnAsyncGetProperty", AsyncID); }
        public void _OnAsyncGetPropertyPart(string AsyncID) { events.Fire("OnAsyncGetPropertyPart", AsyncID); }
        public void _OnAsyncGetPropertySize(string AsyncID) { events.Fire("OnAsyncGetPropertySize", AsyncID); }
        public void _OnAsyncSetProperty(string AsyncID) { events.Fire("OnAsyncSetProperty", AsyncID); }
        public void _OnAsyncGetPropertyArray(string AsyncID) { events.Fire("OnAsyncGetPropertyArray", AsyncID); }
        public void _OnAsyncGetPropertyPartArray(string AsyncID) { events.Fire("OnAsyncGetPropertyPartArray", AsyncID); }
        public void _OnAsyncSetPropertyArray(string AsyncID) { events.Fire("OnAsyncSetPropertyArray", AsyncID); }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != events.Type.GUID)
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            ppCP = events;
        }

        /// <summary>The sinks of the event interface; an event calls the sinks' method of its name.</summary>
        class ConnectionPoint : UCOMIConnectionPoint
        {
            readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
            readonly UCOMIConnectionPointContainer owner;
            public readonly Type Type;
            int last;

            public ConnectionPoint(UCOMIConnectionPointContainer owner, Type type)
            {
                this.owner = owner;
                Type = type;
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = Type.GUID;
            }

            public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
            {
                ppCPC = owner;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                lock (sinks)
                {
                    pdwCookie = ++last;
                    sinks[pdwCookie] = pUnkSink;
                }
            }

            public void Unadvise(int dwCookie)
            {
                lock (sinks)
                    sinks.Remove(dwCookie);
            }

            public void EnumConnections(out UCOMIEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }

            public void Fire(string name, string id)
            {
                object[] all;
                lock (sinks)
                {
                    all = new object[sinks.Count];
                    sinks.Values.CopyTo(all, 0);
                }
                MethodInfo m = Type.GetMethod(name);
                foreach (object s in all)
                {
                    try
                    {
                        m.Invoke(s, new object[] { id });
                    }
                    catch (TargetInvocationException)
                    {
                        // A failing sink, as with a failing IDispatch::Invoke, does not stop the others.
                    }
                }
            }
        }

        #endregion
    }
}

/*
 * Wraps an ActiveX control as a Windows Forms control, so .NET code can read and write its
 * settings, call its synchronous and Begin/End asynchronous operations, and subscribe to its
 * events. AxHost creates the COM object from the class id. AttachInterfaces then casts it to
 * TaltaVia.IRWSScriptClient and keeps it in ocx, and every property and method afterwards forwards
 * to that field. Each member first checks ocx and throws InvalidActiveXStateException while it is
 * null, so nothing works before the control exists or after the cast failed. CreateSink connects
 * the control's event interface to a multicaster object and keeps a cookie, which DetachSink later
 * disconnects; the internal Raise methods fire the public .NET events.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
namespace AxTaltaVia
{


    /// <summary>
    /// This class id is repeated verbatim in the constructor's base call, which is what AxHost uses
    /// to create the COM object, so the two strings must always change together.
    /// </summary>
    [ClsidAttribute("{15fd5235-0d5b-442a-bee0-120237981994}")]
    [DesignTimeVisible(true)]
    [DefaultEvent("OnAsync")]
    public class AxRWSScriptClient : AxHost
    {
        /// <summary>
        /// Typed interface of the live COM object. It is null until AttachInterfaces succeeds, and
        /// each getter, setter and method tests it before calling through.
        /// </summary>
        private TaltaVia.IRWSScriptClient ocx = null;
        /// <summary>
        /// Receives the callbacks of the control's _IRWSScriptClientEvents interface; CreateSink
        /// builds it with a reference back to this wrapper.
        /// </summary>
        private AxRWSScriptClientEventMulticaster eventMulticaster;
        /// <summary>
        /// Subscription handle from CreateSink, needed to undo the same subscription in DetachSink;
        /// it stays null if CreateSink threw before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Only passes the class id to AxHost; no interface is fetched here, so ocx remains null
        /// until AxHost calls AttachInterfaces.
        /// </summary>
        public AxRWSScriptClient() : base("15fd5235-0d5b-442a-bee0-120237981994") { }


        /// <summary>
        /// AxHost calls this to hook up events. It reads ocx, so it relies on AttachInterfaces
        /// having stored the interface first; with ocx still null the ConnectionPointCookie
        /// constructor throws instead of subscribing.
        /// </summary>
        protected override void CreateSink()
        {
            // An exception from building the multicaster or the cookie is caught and dropped, so
            // the control still loads, but the control's events are then not delivered and nothing
            // reports why.
            try
            {
                // Подключаемся к обработчику событий ActiveX
                // Это позволит элементу "видеть" и вызывать события
                eventMulticaster = new AxRWSScriptClientEventMulticaster(this);
                // Asks the COM object for its _IRWSScriptClientEvents connection point and advises
                // the multicaster on it; the returned cookie is the only way to remove this
                // subscription later.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(TaltaVia._IRWSScriptClientEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this during teardown to reverse CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            // When cookie was never assigned, calling Disconnect on null throws and the catch
            // absorbs it, so detaching without a prior subscription passes silently.
            try
            {
                // Отключаемся от обработчика событий ActiveX
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists; it is the only place in this class that
        /// assigns ocx.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the raw COM object and the cast queries it for IRWSScriptClient.
                // If that throws, the exception is dropped and ocx stays null, so the failure
                // surfaces later as InvalidActiveXStateException from whichever member is used
                // first.
                ocx = (TaltaVia.IRWSScriptClient)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// DispId ties this property to the member with the same id in the control's dispatch
        /// interface, so ids must not be renumbered. Hidden serialization stops the Forms designer
        /// from writing the value into generated code; it has to be set in code after the control
        /// has been created.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Url
        {
            get
            {
                // Guards against use before AttachInterfaces has run or after its cast failed. The
                // exception names the property and reports PropertyGet, so a caller can tell a
                // read from a write.
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Url", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    // Read from the COM object on every access; the wrapper stores nothing, so two
                    // reads can differ if the control changes the value in between.
                    return this.ocx.Url;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    // Same guard for writes, reported as PropertySet.
                    throw new AxHost.InvalidActiveXStateException("Url", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    // Passed to the control without checks; null and empty strings reach it as
                    // they are.
                    this.ocx.Url = value;
                }
            }
        }

        /// <summary>
        /// Proxy and ProxyPort are separate properties that the wrapper neither combines nor checks
        /// against each other.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Proxy
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Proxy", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.Proxy;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Proxy", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.Proxy = value;
                }
            }
        }

        /// <summary>
        /// An int forwarded as is; the wrapper enforces no port range, so 0 or a negative number
        /// reaches the control unchanged.
        /// </summary>
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ProxyPort
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProxyPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    // Returns whatever the control currently holds for the port.
                    return this.ocx.ProxyPort;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProxyPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.ProxyPort = value;
                }
            }
        }

        /// <summary>
        /// No unit or range is imposed here; for example, assigning 0 or -1 is forwarded to the
        /// control exactly like any positive value.
        /// </summary>
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Timeout
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Timeout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.Timeout;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Timeout", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    // Written straight through; any rejection of the value comes from the COM
                    // object, not from this wrapper.
                    this.ocx.Timeout = value;
                }
            }
        }

        /// <summary>
        /// Group, User and Lang follow the same pattern: a plain string round-tripped to the
        /// control.
        /// </summary>
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Group
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Group", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.Group;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Group", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.Group = value;
                }
            }
        }

        /// <summary>
        /// Forwarded string; this wrapper does not log in when it changes.
        /// </summary>
        [DispId(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string User
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("User", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.User;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("User", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.User = value;
                }
            }
        }

        /// <summary>
        /// Plain string forwarded to the control, with no validation here.
        /// </summary>
        [DispId(7)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Lang
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Lang", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.Lang;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Lang", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.Lang = value;
                }
            }
        }

        /// <summary>
        /// Boolean forwarded to the control; the wrapper attaches no meaning to it.
        /// </summary>
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsSafe
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsSafe", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.IsSafe;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsSafe", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.IsSafe = value;
                }
            }
        }

        /// <summary>
        /// Like every string property here, handed to and from the COM object with no processing in
        /// this wrapper.
        /// </summary>
        [DispId(9)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Pass
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Pass", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.Pass;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Pass", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.Pass = value;
                }
            }
        }

        /// <summary>
        /// Writable as well as readable; setting it only forwards the bool and does not call LogIn
        /// or LogOut here.
        /// </summary>
        [DispId(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsLogin
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsLogin", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    // Reflects the control's current value at the moment of the read.
                    return this.ocx.IsLogin;
                }

            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsLogin", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.IsLogin = value;
                }
            }
        }

        /// <summary>
        /// Forwarded like the other flags; the wrapper's own null-ocx exceptions are thrown
        /// regardless of this value.
        /// </summary>
        [DispId(11)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsUseExceptions
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsUseExceptions", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.IsUseExceptions;
                }

            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsUseExceptions", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.IsUseExceptions = value;
                }
            }
        }

        /// <summary>
        /// Read-only: there is no setter, so assigning it does not compile. ErrCode, ErrInfo,
        /// ErrInfoExt and Err each return the control's value at the time of the get.
        /// </summary>
        [DispId(12)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ErrCode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ErrCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    // Re-read on every access; copy the value if it must survive later calls.
                    return this.ocx.ErrCode;
                }
            }
        }

        /// <summary>
        /// Read-only string from the control, with no setter.
        /// </summary>
        [DispId(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ErrInfo
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ErrInfo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ErrInfo;
                }
            }
        }

        /// <summary>
        /// Read-only string from the control, forwarded like ErrInfo.
        /// </summary>
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ErrInfoExt
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ErrInfoExt", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ErrInfoExt;
                }
            }
        }

        /// <summary>
        /// Browsable(false) hides this one from the property grid, unlike the other properties; it
        /// stays usable from code and is read-only.
        /// </summary>
        [Browsable(false)]
        [DispId(15)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TaltaVia.RWSReturn Err
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Err", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    // Returns the control's RWSReturn object as is, the same type the End and
                    // GetAsyncStatus methods return.
                    return this.ocx.Err;
                }
            }
        }

        /// <summary>
        /// SessionID and SessionPass are ordinary read-write strings, forwarded without checks.
        /// </summary>
        [DispId(26)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SessionID
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SessionID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.SessionID;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SessionID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    // Written straight to the control; the wrapper does not relate it to IsLogin.
                    this.ocx.SessionID = value;
                }
            }
        }

        /// <summary>
        /// Forwarded string, same pattern as SessionID.
        /// </summary>
        [DispId(27)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SessionPass
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SessionPass", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.SessionPass;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SessionPass", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.SessionPass = value;
                }
            }
        }

        /// <summary>
        /// Forwarded as is; the wrapper itself neither counts nor limits Begin calls.
        /// </summary>
        [DispId(28)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MaxAsyncCount
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MaxAsyncCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.MaxAsyncCount;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MaxAsyncCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.MaxAsyncCount = value;
                }
            }
        }

        /// <summary>
        /// IsAnonymous, IsStorePass, IsDefaultProfile and IsShowLoginWindow are bools with the same
        /// guarded get and set.
        /// </summary>
        [DispId(49)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsAnonymous
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsAnonymous", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.IsAnonymous;
                }

            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsAnonymous", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.IsAnonymous = value;
                }
            }
        }

        /// <summary>
        /// Forwarded bool; nothing is stored in the wrapper.
        /// </summary>
        [DispId(50)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsStorePass
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsStorePass", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.IsStorePass;
                }

            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsStorePass", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.IsStorePass = value;
                }
            }
        }

        /// <summary>
        /// Forwarded bool; the profile methods below do not read it in this wrapper.
        /// </summary>
        [DispId(51)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsDefaultProfile
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsDefaultProfile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.IsDefaultProfile;
                }

            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsDefaultProfile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.IsDefaultProfile = value;
                }
            }
        }

        /// <summary>
        /// Forwarded bool; LogInDlg and LogInAsyncDlg below do not consult it here.
        /// </summary>
        [DispId(52)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsShowLoginWindow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsShowLoginWindow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.IsShowLoginWindow;
                }

            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsShowLoginWindow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.IsShowLoginWindow = value;
                }
            }
        }

        /// <summary>
        /// Plain forwarded string; ProfileLoad, ProfileAdd and ProfileRemove take their own name
        /// argument rather than reading this property here.
        /// </summary>
        [DispId(80)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ProfileName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProfileName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    return this.ocx.ProfileName;
                }
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProfileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                else
                {
                    this.ocx.ProfileName = value;
                }
            }
        }



        /// <summary>
        /// One public event per notification kind, each with a matching internal Raise method
        /// below; subscribers attach with += as with any .NET event.
        /// </summary>
        public event _IRWSScriptClientEvents_OnAsyncSetPropertyArrayEventHandler OnAsyncSetPropertyArray;
        public event _IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEventHandler OnAsyncGetPropertyPartArray;
        public event _IRWSScriptClientEvents_OnAsyncGetPropertyArrayEventHandler OnAsyncGetPropertyArray;
        public event _IRWSScriptClientEvents_OnAsyncSetPropertyEventHandler OnAsyncSetProperty;
        public event _IRWSScriptClientEvents_OnAsyncGetPropertySizeEventHandler OnAsyncGetPropertySize;
        public event _IRWSScriptClientEvents_OnAsyncGetPropertyPartEventHandler OnAsyncGetPropertyPart;
        public event _IRWSScriptClientEvents_OnAsyncGetPropertyEventHandler OnAsyncGetProperty;
        public event _IRWSScriptClientEvents_OnAsyncGetCommandEventHandler OnAsyncGetCommand;
        public event _IRWSScriptClientEvents_OnAsyncGetMessageStatusEventHandler OnAsyncGetMessageStatus;
        public event _IRWSScriptClientEvents_OnAsyncSendMessageEventHandler OnAsyncSendMessage;
        public event _IRWSScriptClientEvents_OnAsyncLogOutEventHandler OnAsyncLogOut;
        public event _IRWSScriptClientEvents_OnAsyncLogInEventHandler OnAsyncLogIn;
        /// <summary>
        /// Listed last but named by the class's DefaultEvent attribute.
        /// </summary>
        public event _IRWSScriptClientEvents_OnAsyncEventHandler OnAsync;
        /// <summary>
        /// Each Raise method checks for subscribers, then invokes. With none attached the call does
        /// nothing; otherwise the handlers run synchronously on the calling thread in subscription
        /// order, and an exception from one skips the rest and propagates to the caller. The sender
        /// is passed through as given, not replaced with this control.
        /// </summary>
        internal void RaiseOnOnAsyncSetPropertyArray(object sender, _IRWSScriptClientEvents_OnAsyncSetPropertyArrayEvent e)
        {
            // Testing for null first avoids a NullReferenceException when nobody has subscribed.
            if (OnAsyncSetPropertyArray != null)
            {
                OnAsyncSetPropertyArray(sender, e);
            }
        }
        /// <summary>
        /// Same check-then-invoke pattern, for the part-array read notification.
        /// </summary>
        internal void RaiseOnOnAsyncGetPropertyPartArray(object sender, _IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEvent e)
        {
            if (OnAsyncGetPropertyPartArray != null)
            {
                OnAsyncGetPropertyPartArray(sender, e);
            }
        }
        /// <summary>
        /// Same pattern, for the whole-array read notification.
        /// </summary>
        internal void RaiseOnOnAsyncGetPropertyArray(object sender, _IRWSScriptClientEvents_OnAsyncGetPropertyArrayEvent e)
        {
            if (OnAsyncGetPropertyArray != null)
            {
                OnAsyncGetPropertyArray(sender, e);
            }
        }
        /// <summary>
        /// Same pattern; e carries the data of the single-property write notification.
        /// </summary>
        internal void RaiseOnOnAsyncSetProperty(object sender, _IRWSScriptClientEvents_OnAsyncSetPropertyEvent e)
        {
            if (OnAsyncSetProperty != null)
            {
                OnAsyncSetProperty(sender, e);
            }
        }
        /// <summary>
        /// Same pattern, for the property-size notification.
        /// </summary>
        internal void RaiseOnOnAsyncGetPropertySize(object sender, _IRWSScriptClientEvents_OnAsyncGetPropertySizeEvent e)
        {
            if (OnAsyncGetPropertySize != null)
            {
                OnAsyncGetPropertySize(sender, e);
            }
        }
        /// <summary>
        /// Same pattern, for the partial property read notification.
        /// </summary>
        internal void RaiseOnOnAsyncGetPropertyPart(object sender, _IRWSScriptClientEvents_OnAsyncGetPropertyPartEvent e)
        {
            if (OnAsyncGetPropertyPart != null)
            {
                OnAsyncGetPropertyPart(sender, e);
            }
        }
        /// <summary>
        /// Same pattern, for the single-property read notification.
        /// </summary>
        internal void RaiseOnOnAsyncGetProperty(object sender, _IRWSScriptClientEvents_OnAsyncGetPropertyEvent e)
        {
            if (OnAsyncGetProperty != null)
            {
                OnAsyncGetProperty(sender, e);
            }
        }
        /// <summary>
        /// Same pattern, for the command notification.
        /// </summary>
        internal void RaiseOnOnAsyncGetCommand(object sender, _IRWSScriptClientEvents_OnAsyncGetCommandEvent e)
        {
            if (OnAsyncGetCommand != null)
            {
                OnAsyncGetCommand(sender, e);
            }
        }
        /// <summary>
        /// Same pattern, for the message-status notification.
        /// </summary>
        internal void RaiseOnOnAsyncGetMessageStatus(object sender, _IRWSScriptClientEvents_OnAsyncGetMessageStatusEvent e)
        {
            if (OnAsyncGetMessageStatus != null)
            {
                OnAsyncGetMessageStatus(sender, e);
            }
        }
        /// <summary>
        /// Same pattern, for the send-message notification.
        /// </summary>
        internal void RaiseOnOnAsyncSendMessage(object sender, _IRWSScriptClientEvents_OnAsyncSendMessageEvent e)
        {
            if (OnAsyncSendMessage != null)
            {
                OnAsyncSendMessage(sender, e);
            }
        }
        /// <summary>
        /// Same pattern, for the log-out notification.
        /// </summary>
        internal void RaiseOnOnAsyncLogOut(object sender, _IRWSScriptClientEvents_OnAsyncLogOutEvent e)
        {
            if (OnAsyncLogOut != null)
            {
                OnAsyncLogOut(sender, e);
            }
        }
        /// <summary>
        /// Same pattern, for the log-in notification.
        /// </summary>
        internal void RaiseOnOnAsyncLogIn(object sender, _IRWSScriptClientEvents_OnAsyncLogInEvent e)
        {
            if (OnAsyncLogIn != null)
            {
                OnAsyncLogIn(sender, e);
            }
        }
        /// <summary>
        /// Same pattern, feeding the OnAsync event.
        /// </summary>
        internal void RaiseOnOnAsync(object sender, _IRWSScriptClientEvents_OnAsyncEvent e)
        {
            if (OnAsync != null)
            {
                OnAsync(sender, e);
            }
        }
        /// <summary>
        /// Each method wrapper has one shape: throw InvalidActiveXStateException with MethodInvoke
        /// while ocx is null, otherwise return the control's result unchanged. hWnd is an int,
        /// while a Form's Handle is an IntPtr, so it has to be converted, for example with
        /// Handle.ToInt32().
        /// </summary>
        public virtual int LogInAsyncDlg(int hWnd, out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LogInAsyncDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // On the exception path asyncID is never assigned, which C# accepts because the method
            // throws; callers only see it after a normal return.
            return ocx.LogInAsyncDlg(hWnd, out asyncID);
        }

        /// <summary>
        /// Takes a Begin call's id as a string, while every Begin method hands the id out as
        /// object, so callers convert it first, for example with ToString().
        /// </summary>
        public virtual TaltaVia.RWSReturn GetAsyncStatus(string asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetAsyncStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The RWSReturn object comes straight from the control; the wrapper keeps no record of
            // pending ids.
            return ocx.GetAsyncStatus(asyncID);
        }

        /// <summary>
        /// Completes BeginSetPropertyArray for the given id and returns the result object, with
        /// propertyID as an extra out value.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndSetPropertyArray(string asyncID, out object propertyID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndSetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndSetPropertyArray(asyncID, out propertyID);
        }

        /// <summary>
        /// content is typed object and goes to COM unchanged; the wrapper does not check that it is
        /// an array or what its elements are.
        /// </summary>
        public virtual int BeginSetPropertyArray(string propertyName, object content, out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginSetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginSetPropertyArray(propertyName, content, out asyncID);
        }

        /// <summary>
        /// Synchronous counterpart of the Begin/End pair above, returning only the control's int
        /// result.
        /// </summary>
        public virtual int SetPropertyArray(string propertyName, object content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetPropertyArray(propertyName, content);
        }

        /// <summary>
        /// Completes BeginGetPropertyPartArray, with the data in content.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndGetPropertyPartArray(string asyncID, out object content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndGetPropertyPartArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndGetPropertyPartArray(asyncID, out content);
        }

        /// <summary>
        /// fromPosition and toPosition are forwarded unchecked: a call with 0 and 99 sends exactly
        /// those numbers, and whether the range is inclusive, or what a reversed pair does, is
        /// decided by the control.
        /// </summary>
        public virtual int BeginGetPropertyPartArray(string propertyName, int fromPosition, int toPosition, out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginGetPropertyPartArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginGetPropertyPartArray(propertyName, fromPosition, toPosition, out asyncID);
        }

        /// <summary>
        /// Synchronous form of the partial array read, with the same unchecked positions.
        /// </summary>
        public virtual int GetPropertyPartArray(string propertyName, int fromPosition, int toPosition, out object content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPropertyPartArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetPropertyPartArray(propertyName, fromPosition, toPosition, out content);
        }

        /// <summary>
        /// Completes BeginGetPropertyArray, with the data in content.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndGetPropertyArray(string asyncID, out object content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndGetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndGetPropertyArray(asyncID, out content);
        }

        /// <summary>
        /// Starts an asynchronous whole-array read; pass the returned id to EndGetPropertyArray.
        /// </summary>
        public virtual int BeginGetPropertyArray(string propertyName, out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginGetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginGetPropertyArray(propertyName, out asyncID);
        }

        /// <summary>
        /// Synchronous whole-array read, with the data returned through content.
        /// </summary>
        public virtual int GetPropertyArray(string propertyName, out object content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetPropertyArray(propertyName, out content);
        }

        /// <summary>
        /// Takes the id from BeginLogOut, as a string.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndLogOut(string asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndLogOut", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndLogOut(asyncID);
        }

        /// <summary>
        /// The only input is implicit: the control's current state.
        /// </summary>
        public virtual int BeginLogOut(out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginLogOut", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginLogOut(out asyncID);
        }

        /// <summary>
        /// Synchronous log-out; this wrapper does not change IsLogin itself.
        /// </summary>
        public virtual int LogOut()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LogOut", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.LogOut();
        }

        /// <summary>
        /// The name goes to the control unchanged; duplicates or empty names are handled there, if
        /// at all.
        /// </summary>
        public virtual int ProfileAdd(string name)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ProfileAdd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ProfileAdd(name);
        }

        /// <summary>
        /// Same int window handle as LogInAsyncDlg; convert an IntPtr before calling.
        /// </summary>
        public virtual int LogInDlg(int hWnd)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LogInDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.LogInDlg(hWnd);
        }

        /// <summary>
        /// Completes BeginSetProperty, with propertyID as an extra out value.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndSetProperty(string asyncID, out object propertyID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndSetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndSetProperty(asyncID, out propertyID);
        }

        /// <summary>
        /// String-valued write, unlike BeginSetPropertyArray which takes an object.
        /// </summary>
        public virtual int BeginSetProperty(string propertyName, string content, out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginSetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginSetProperty(propertyName, content, out asyncID);
        }

        /// <summary>
        /// Synchronous string write returning the control's int result.
        /// </summary>
        public virtual int SetProperty(string propertyName, string content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetProperty(propertyName, content);
        }

        /// <summary>
        /// Completes BeginGetPropertySize; size is returned as a boxed object, so callers cast or
        /// convert it.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndGetPropertySize(string asyncID, out object size)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndGetPropertySize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndGetPropertySize(asyncID, out size);
        }

        /// <summary>
        /// Starts an asynchronous size query; pass the returned id to EndGetPropertySize.
        /// </summary>
        public virtual int BeginGetPropertySize(string propertyName, out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginGetPropertySize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginGetPropertySize(propertyName, out asyncID);
        }

        /// <summary>
        /// Synchronous size query, with the value returned as object through size.
        /// </summary>
        public virtual int GetPropertySize(string propertyName, out object size)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPropertySize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetPropertySize(propertyName, out size);
        }

        /// <summary>
        /// Completes BeginGetPropertyPart, with the data in content.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndGetPropertyPart(string asyncID, out object content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndGetPropertyPart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndGetPropertyPart(asyncID, out content);
        }

        /// <summary>
        /// Positions forwarded unchecked, as in BeginGetPropertyPartArray.
        /// </summary>
        public virtual int BeginGetPropertyPart(string propertyName, int fromPosition, int toPosition, out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginGetPropertyPart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginGetPropertyPart(propertyName, fromPosition, toPosition, out asyncID);
        }

        /// <summary>
        /// Synchronous partial read with the same unchecked positions.
        /// </summary>
        public virtual int GetPropertyPart(string propertyName, int fromPosition, int toPosition, out object content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPropertyPart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetPropertyPart(propertyName, fromPosition, toPosition, out content);
        }

        /// <summary>
        /// Completes BeginGetProperty, with the value in content.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndGetProperty(string asyncID, out object content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndGetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndGetProperty(asyncID, out content);
        }

        /// <summary>
        /// Starts an asynchronous single-property read; pass the returned id to EndGetProperty.
        /// </summary>
        public virtual int BeginGetProperty(string propertyName, out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginGetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginGetProperty(propertyName, out asyncID);
        }

        /// <summary>
        /// Synchronous single-property read, with the value in content.
        /// </summary>
        public virtual int GetProperty(string propertyName, out object content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetProperty(propertyName, out content);
        }

        /// <summary>
        /// Has two out values, commandID and content, both typed object.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndGetCommand(string asyncID, out object commandID, out object content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndGetCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndGetCommand(asyncID, out commandID, out content);
        }

        /// <summary>
        /// Only the command name is sent; the id returned here is what EndGetCommand expects.
        /// </summary>
        public virtual int BeginGetCommand(string commandName, out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginGetCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginGetCommand(commandName, out asyncID);
        }

        /// <summary>
        /// Synchronous form, returning both commandID and content at once.
        /// </summary>
        public virtual int GetCommand(string commandName, out object commandID, out object content)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCommand(commandName, out commandID, out content);
        }

        /// <summary>
        /// Two out values, isRead and answer, both typed object.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndGetMessageStatus(string asyncID, out object isRead, out object answer)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndGetMessageStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndGetMessageStatus(asyncID, out isRead, out answer);
        }

        /// <summary>
        /// Both messageName and messageID are strings, whereas SendMessage returns its id as
        /// object, so convert that id before passing it here.
        /// </summary>
        public virtual int BeginGetMessageStatus(string messageName, string messageID, out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginGetMessageStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginGetMessageStatus(messageName, messageID, out asyncID);
        }

        /// <summary>
        /// Synchronous status query, returning isRead and answer directly.
        /// </summary>
        public virtual int GetMessageStatus(string messageName, string messageID, out object isRead, out object answer)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetMessageStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMessageStatus(messageName, messageID, out isRead, out answer);
        }

        /// <summary>
        /// Forwarded with no arguments; the wrapper has no list of its own to clear.
        /// </summary>
        public virtual int RemoveAllAsyncQuery()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RemoveAllAsyncQuery", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.RemoveAllAsyncQuery();
        }

        /// <summary>
        /// Takes the string form of an id returned by a Begin call.
        /// </summary>
        public virtual int RemoveAsyncQuery(string asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RemoveAsyncQuery", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.RemoveAsyncQuery(asyncID);
        }

        /// <summary>
        /// Completes BeginSendMessage, with messageID as an out value.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndSendMessage(string asyncID, out object messageID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndSendMessage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndSendMessage(asyncID, out messageID);
        }

        /// <summary>
        /// Completes BeginLogIn for the given id.
        /// </summary>
        public virtual TaltaVia.RWSReturn EndLogIn(string asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndLogIn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndLogIn(asyncID);
        }

        /// <summary>
        /// name and content are forwarded unchanged.
        /// </summary>
        public virtual int BeginSendMessage(string name, string content, out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginSendMessage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginSendMessage(name, content, out asyncID);
        }

        /// <summary>
        /// Starts an asynchronous log-in using the properties already set on the control; keep the
        /// id for EndLogIn.
        /// </summary>
        public virtual int BeginLogIn(out object asyncID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginLogIn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.BeginLogIn(out asyncID);
        }

        /// <summary>
        /// Synchronous send, with messageID returned as an object.
        /// </summary>
        public virtual int SendMessage(string name, string content, out object messageID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SendMessage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SendMessage(name, content, out messageID);
        }

        /// <summary>
        /// Synchronous log-in using the properties already assigned.
        /// </summary>
        public virtual int LogIn()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LogIn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.LogIn();
        }

        /// <summary>
        /// Forwards the profile name unchanged.
        /// </summary>
        public virtual int ProfileRemove(string name)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ProfileRemove", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ProfileRemove(name);
        }

        /// <summary>
        /// Takes no name; what gets saved is decided by the control's own state.
        /// </summary>
        public virtual int ProfileSave()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ProfileSave", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ProfileSave();
        }

        /// <summary>
        /// Forwards the profile name to the control.
        /// </summary>
        public virtual int ProfileLoad(string name)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ProfileLoad", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ProfileLoad(name);
        }

    }
}

/*
 * Wraps a registered ActiveX control as a Windows Forms control, so .NET code can use its
 * properties, methods and events. AxHost creates the COM object and then calls AttachInterfaces,
 * which casts it to TaltaVia.IRWSClient and stores it in ocx. Every property and method first
 * checks ocx for null, throwing InvalidActiveXStateException if it is missing, and otherwise
 * forwards the call unchanged. CreateSink connects an AxRWSClientEventMulticaster, built with this
 * instance, to the control's _IRWSClientEvents connection point, and DetachSink disconnects it.
 * The internal Raise methods invoke whatever handlers the event accessors have stored. Many
 * operations come as a synchronous call plus a Begin/End pair linked by an asyncID string.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxTaltaVia
{

	/// <summary>
	/// DefaultEvent makes OnAsync the event the Forms designer picks by default for this control.
	/// ClsidAttribute carries the same CLSID string that the constructor passes to AxHost.
	/// </summary>
	[DefaultEvent("OnAsync")]
	[DesignTimeVisible(true)]
	[AxHost.ClsidAttribute("{a52337f8-8a11-4f3d-b4fa-4ab1adbdba2d}")]
	public class AxRWSClient : AxHost
	{

		/// <summary>
		/// Typed reference to the COM object. It is null until AttachInterfaces succeeds, and it
		/// stays null if the cast there fails. While it is null, every property and method below
		/// throws InvalidActiveXStateException instead of reaching COM.
		/// </summary>
		private TaltaVia.IRWSClient ocx = null;

		/// <summary>
		/// Sink object created in CreateSink and given this control. It is the object registered
		/// with the COM connection point for _IRWSClientEvents.
		/// </summary>
		private AxRWSClientEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Connection handle returned when the sink is attached, and the handle DetachSink
		/// disconnects. It stays null if CreateSink's try block failed before assigning it.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie = null;
		/// <summary>
		/// Each of these delegate fields holds the combined handler list for one COM event. The
		/// matching event's add and remove accessors build the list, and it is null when nothing is
		/// subscribed. The Raise methods at the end of the class read these fields directly.
		/// </summary>
		private _IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler _OnOnAsyncSetPropertyArrayEvent = null;
		private _IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler _OnOnAsyncGetPropertyPartArrayEvent = null;
		private _IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler _OnOnAsyncGetPropertyArrayEvent = null;
		private _IRWSClientEvents_OnAsyncSetPropertyEventHandler _OnOnAsyncSetPropertyEvent = null;
		private _IRWSClientEvents_OnAsyncGetPropertySizeEventHandler _OnOnAsyncGetPropertySizeEvent = null;
		private _IRWSClientEvents_OnAsyncGetPropertyPartEventHandler _OnOnAsyncGetPropertyPartEvent = null;
		private _IRWSClientEvents_OnAsyncGetPropertyEventHandler _OnOnAsyncGetPropertyEvent = null;
		private _IRWSClientEvents_OnAsyncGetCommandEventHandler _OnOnAsyncGetCommandEvent = null;
		private _IRWSClientEvents_OnAsyncGetMessageStatusEventHandler _OnOnAsyncGetMessageStatusEvent = null;
		private _IRWSClientEvents_OnAsyncSendMessageEventHandler _OnOnAsyncSendMessageEvent = null;
		private _IRWSClientEvents_OnAsyncLogOutEventHandler _OnOnAsyncLogOutEvent = null;
		private _IRWSClientEvents_OnAsyncLogInEventHandler _OnOnAsyncLogInEvent = null;
		/// <summary>
		/// Handler list for OnAsync, the event the class names as its DefaultEvent.
		/// </summary>
		private _IRWSClientEvents_OnAsyncEventHandler _OnOnAsyncEvent = null;

		/// <summary>
		/// Only records the CLSID with AxHost. The COM object is created later by AxHost, so ocx is
		/// still null when this constructor returns.
		/// </summary>
		public AxRWSClient() : base("a52337f8-8a11-4f3d-b4fa-4ab1adbdba2d")
		{
		}

		/// <summary>
		/// Every property here has the same shape. DispId ties it to the COM dispatch member.
		/// Hidden keeps the Forms designer from writing its value into generated initialization
		/// code, so values have to be set in code once the control is live.
		/// </summary>
		[DispId(1)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string Url
		{
			get
			{
				// Reading before AttachInterfaces has stored ocx, or after the cast there failed,
				// throws. The exception carries the member name and PropertyGet, so the message
				// says which access was attempted.
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Url", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Url;
			}
			set
			 {
				// The value, including null, goes to the COM object as given; the wrapper does no
				// checking of its own.
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Url", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Url = value;
			}
		}

		/// <summary>
		/// Proxy and ProxyPort are forwarded as two separate values; nothing in this class combines
		/// or checks them together.
		/// </summary>
		[DispId(2)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string Proxy
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Proxy", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Proxy;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Proxy", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Proxy = value;
			}
		}

		[DispId(3)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ProxyPort
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ProxyPort", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ProxyPort;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ProxyPort", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ProxyPort = value;
			}
		}

		[DispId(4)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int Timeout
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Timeout", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Timeout;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Timeout", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Timeout = value;
			}
		}

		[DispId(5)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string Group
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Group", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Group;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Group", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Group = value;
			}
		}

		[DispId(6)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string User
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("User", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.User;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("User", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.User = value;
			}
		}

		[DispId(7)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string Lang
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Lang", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Lang;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Lang", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Lang = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(8)]
		public virtual bool IsSafe
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsSafe", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.IsSafe;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsSafe", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.IsSafe = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(9)]
		public virtual string Pass
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Pass", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Pass;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Pass", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Pass = value;
			}
		}

		[DispId(10)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsLogin
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsLogin", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.IsLogin;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsLogin", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.IsLogin = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(11)]
		public virtual bool IsUseExceptions
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsUseExceptions", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.IsUseExceptions;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsUseExceptions", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.IsUseExceptions = value;
			}
		}

		[DispId(12)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ErrCode
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ErrCode", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ErrCode;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(13)]
		public virtual string ErrInfo
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ErrInfo", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ErrInfo;
			}
		}

		[DispId(14)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string ErrInfoExt
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ErrInfoExt", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ErrInfoExt;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(15)]
		public virtual TaltaVia.RWSReturn Err
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Err", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Err;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(26)]
		public virtual string SessionID
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SessionID", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SessionID;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SessionID", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SessionID = value;
			}
		}

		[DispId(27)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string SessionPass
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SessionPass", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SessionPass;
			}
			set
			 {
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SessionPass", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SessionPass = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(28)]
		public virtual int MaxAsyncCount
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MaxAsyncCount", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.MaxAsyncCount;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MaxAsyncCount", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.MaxAsyncCount = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(49)]
		public virtual bool IsAnonymous
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsAnonymous", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.IsAnonymous;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsAnonymous", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.IsAnonymous = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(50)]
		public virtual bool IsStorePass
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsStorePass", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.IsStorePass;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsStorePass", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.IsStorePass = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(51)]
		public virtual bool IsDefaultProfile
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsDefaultProfile", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.IsDefaultProfile;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsDefaultProfile", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.IsDefaultProfile = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(52)]
		public virtual bool IsShowLoginWindow
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsShowLoginWindow", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.IsShowLoginWindow;
			}
			set
			 {
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsShowLoginWindow", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.IsShowLoginWindow = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(80)]
		public virtual string ProfileName
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ProfileName", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ProfileName;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ProfileName", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ProfileName = value;
			}
		}

		/// <summary>
		/// Custom add and remove accessors keep handlers in a named private field instead of a
		/// compiler-generated one, so the Raise methods can invoke that field directly.
		/// </summary>
		public event  _IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler OnAsyncSetPropertyArray
		{
			// Synchronized on an instance accessor locks this control instance. Concurrent
			// subscribe and unsubscribe calls on any of these events therefore run one at a time,
			// and no read-combine-write of a field can overwrite another.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine with a null field returns value itself, and the cast restores
				// the specific handler type. Adding the same handler twice puts it in the list
				// twice, so it runs twice per event.
				_OnOnAsyncSetPropertyArrayEvent = (_IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler) System.Delegate.Combine(_OnOnAsyncSetPropertyArrayEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Delegate.Remove drops the last occurrence of value. Removing the only handler
				// yields null, which the Raise method treats as no subscribers. Removing a handler
				// that was never added leaves the list unchanged.
				_OnOnAsyncSetPropertyArrayEvent = (_IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler) System.Delegate.Remove(_OnOnAsyncSetPropertyArrayEvent, value);
			}
		}

		/// <summary>
		/// Same accessor pattern, backed by _OnOnAsyncGetPropertyPartArrayEvent.
		/// </summary>
		public event  _IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler OnAsyncGetPropertyPartArray
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncGetPropertyPartArrayEvent = (_IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler) System.Delegate.Combine(_OnOnAsyncGetPropertyPartArrayEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncGetPropertyPartArrayEvent = (_IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler) System.Delegate.Remove(_OnOnAsyncGetPropertyPartArrayEvent, value);
			}
		}

		/// <summary>
		/// Same accessor pattern, backed by _OnOnAsyncGetPropertyArrayEvent.
		/// </summary>
		public event  _IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler OnAsyncGetPropertyArray
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncGetPropertyArrayEvent = (_IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler) System.Delegate.Combine(_OnOnAsyncGetPropertyArrayEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncGetPropertyArrayEvent = (_IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler) System.Delegate.Remove(_OnOnAsyncGetPropertyArrayEvent, value);
			}
		}

		/// <summary>
		/// Same accessor pattern, backed by _OnOnAsyncSetPropertyEvent.
		/// </summary>
		public event  _IRWSClientEvents_OnAsyncSetPropertyEventHandler OnAsyncSetProperty
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncSetPropertyEvent = (_IRWSClientEvents_OnAsyncSetPropertyEventHandler) System.Delegate.Combine(_OnOnAsyncSetPropertyEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncSetPropertyEvent = (_IRWSClientEvents_OnAsyncSetPropertyEventHandler) System.Delegate.Remove(_OnOnAsyncSetPropertyEvent, value);
			}
		}

		/// <summary>
		/// Same accessor pattern, backed by _OnOnAsyncGetPropertySizeEvent.
		/// </summary>
		public event  _IRWSClientEvents_OnAsyncGetPropertySizeEventHandler OnAsyncGetPropertySize
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncGetPropertySizeEvent = (_IRWSClientEvents_OnAsyncGetPropertySizeEventHandler) System.Delegate.Combine(_OnOnAsyncGetPropertySizeEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncGetPropertySizeEvent = (_IRWSClientEvents_OnAsyncGetPropertySizeEventHandler) System.Delegate.Remove(_OnOnAsyncGetPropertySizeEvent, value);
			}
		}

		public event  _IRWSClientEvents_OnAsyncGetPropertyPartEventHandler OnAsyncGetPropertyPart
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncGetPropertyPartEvent = (_IRWSClientEvents_OnAsyncGetPropertyPartEventHandler) System.Delegate.Combine(_OnOnAsyncGetPropertyPartEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncGetPropertyPartEvent = (_IRWSClientEvents_OnAsyncGetPropertyPartEventHandler) System.Delegate.Remove(_OnOnAsyncGetPropertyPartEvent, value);
			}
		}

		/// <summary>
		/// Same accessor pattern, backed by _OnOnAsyncGetPropertyEvent.
		/// </summary>
		public event  _IRWSClientEvents_OnAsyncGetPropertyEventHandler OnAsyncGetProperty
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncGetPropertyEvent = (_IRWSClientEvents_OnAsyncGetPropertyEventHandler) System.Delegate.Combine(_OnOnAsyncGetPropertyEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncGetPropertyEvent = (_IRWSClientEvents_OnAsyncGetPropertyEventHandler) System.Delegate.Remove(_OnOnAsyncGetPropertyEvent, value);
			}
		}

		public event  _IRWSClientEvents_OnAsyncGetCommandEventHandler OnAsyncGetCommand
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncGetCommandEvent = (_IRWSClientEvents_OnAsyncGetCommandEventHandler) System.Delegate.Combine(_OnOnAsyncGetCommandEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncGetCommandEvent = (_IRWSClientEvents_OnAsyncGetCommandEventHandler) System.Delegate.Remove(_OnOnAsyncGetCommandEvent, value);
			}
		}

		/// <summary>
		/// Same accessor pattern, backed by _OnOnAsyncGetMessageStatusEvent.
		/// </summary>
		public event  _IRWSClientEvents_OnAsyncGetMessageStatusEventHandler OnAsyncGetMessageStatus
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncGetMessageStatusEvent = (_IRWSClientEvents_OnAsyncGetMessageStatusEventHandler) System.Delegate.Combine(_OnOnAsyncGetMessageStatusEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncGetMessageStatusEvent = (_IRWSClientEvents_OnAsyncGetMessageStatusEventHandler) System.Delegate.Remove(_OnOnAsyncGetMessageStatusEvent, value);
			}
		}

		public event  _IRWSClientEvents_OnAsyncSendMessageEventHandler OnAsyncSendMessage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncSendMessageEvent = (_IRWSClientEvents_OnAsyncSendMessageEventHandler) System.Delegate.Combine(_OnOnAsyncSendMessageEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncSendMessageEvent = (_IRWSClientEvents_OnAsyncSendMessageEventHandler) System.Delegate.Remove(_OnOnAsyncSendMessageEvent, value);
			}
		}

		public event  _IRWSClientEvents_OnAsyncLogOutEventHandler OnAsyncLogOut
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncLogOutEvent = (_IRWSClientEvents_OnAsyncLogOutEventHandler) System.Delegate.Combine(_OnOnAsyncLogOutEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncLogOutEvent = (_IRWSClientEvents_OnAsyncLogOutEventHandler) System.Delegate.Remove(_OnOnAsyncLogOutEvent, value);
			}
		}

		/// <summary>
		/// Same accessor pattern, backed by _OnOnAsyncLogInEvent.
		/// </summary>
		public event  _IRWSClientEvents_OnAsyncLogInEventHandler OnAsyncLogIn
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncLogInEvent = (_IRWSClientEvents_OnAsyncLogInEventHandler) System.Delegate.Combine(_OnOnAsyncLogInEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncLogInEvent = (_IRWSClientEvents_OnAsyncLogInEventHandler) System.Delegate.Remove(_OnOnAsyncLogInEvent, value);
			}
		}

		/// <summary>
		/// OnAsync is the DefaultEvent named on the class, so it is the handler the designer
		/// generates when the control is double-clicked.
		/// </summary>
		public event  _IRWSClientEvents_OnAsyncEventHandler OnAsync
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_OnOnAsyncEvent = (_IRWSClientEvents_OnAsyncEventHandler) System.Delegate.Combine(_OnOnAsyncEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_OnOnAsyncEvent = (_IRWSClientEvents_OnAsyncEventHandler) System.Delegate.Remove(_OnOnAsyncEvent, value);
			}
		}

		/// <summary>
		/// hWnd is passed as a plain int. The COM call fills asyncID, which is the string the other
		/// asyncID-taking members accept. The wrapper stores no copy of it.
		/// </summary>
		public virtual int LogInAsyncDlg(int hWnd, out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("LogInAsyncDlg", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.LogInAsyncDlg(hWnd, out asyncID);
		}

		/// <summary>
		/// The wrapper keeps no table of pending operations. It forwards the ID as given, so an
		/// unknown or already removed ID is handled entirely by the COM object.
		/// </summary>
		public virtual TaltaVia.RWSReturn GetAsyncStatus(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetAsyncStatus", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetAsyncStatus(asyncID);
		}

		/// <summary>
		/// Each _On method forwards an asyncID to the COM member of the same name. Like everything
		/// else here they are public and virtual, and nothing in this class calls them.
		/// </summary>
		public virtual void _OnAsyncSetPropertyArray(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncSetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncSetPropertyArray(asyncID);
		}

		public virtual void _OnAsyncGetPropertyPartArray(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncGetPropertyPartArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncGetPropertyPartArray(asyncID);
		}

		public virtual void _OnAsyncGetPropertyArray(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncGetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncGetPropertyArray(asyncID);
		}

		public virtual void _OnAsyncSetProperty(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncSetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncSetProperty(asyncID);
		}

		public virtual void _OnAsyncGetPropertySize(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncGetPropertySize", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncGetPropertySize(asyncID);
		}

		public virtual void _OnAsyncGetPropertyPart(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncGetPropertyPart", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncGetPropertyPart(asyncID);
		}

		public virtual void _OnAsyncGetProperty(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncGetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncGetProperty(asyncID);
		}

		public virtual void _OnAsyncGetCommand(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncGetCommand", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncGetCommand(asyncID);
		}

		public virtual void _OnAsyncGetMessageStatus(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncGetMessageStatus", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncGetMessageStatus(asyncID);
		}

		public virtual void _OnAsyncSendMessage(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncSendMessage", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncSendMessage(asyncID);
		}

		public virtual void _OnAsyncLogOut(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncLogOut", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncLogOut(asyncID);
		}

		public virtual void _OnAsyncLogIn(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsyncLogIn", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsyncLogIn(asyncID);
		}

		/// <summary>
		/// End methods take the asyncID produced by the matching Begin method. The out values are
		/// filled by the COM call and returned with an RWSReturn.
		/// </summary>
		public virtual TaltaVia.RWSReturn EndSetPropertyArray(string asyncID, out string propertyID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndSetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndSetPropertyArray(asyncID, out propertyID);
		}

		/// <summary>
		/// content is typed object here, unlike the string content of BeginSetProperty, and goes to
		/// COM as given.
		/// </summary>
		public virtual int BeginSetPropertyArray(string propertyName, object content, out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginSetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginSetPropertyArray(propertyName, content, out asyncID);
		}

		/// <summary>
		/// Synchronous counterpart of the Begin/End pair above: no asyncID is involved and the
		/// result comes back as an int.
		/// </summary>
		public virtual int SetPropertyArray(string propertyName, object content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.SetPropertyArray(propertyName, content);
		}

		/// <summary>
		/// Returns the fetched part as an object through content, matching the object-typed content
		/// of the array setters.
		/// </summary>
		public virtual TaltaVia.RWSReturn EndGetPropertyPartArray(string asyncID, out object content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndGetPropertyPartArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndGetPropertyPartArray(asyncID, out content);
		}

		/// <summary>
		/// fromPosition and toPosition pass through unchecked. The wrapper does not test that from
		/// is at most to, nor compare either one with GetPropertySize.
		/// </summary>
		public virtual int BeginGetPropertyPartArray(string propertyName, int fromPosition, int toPosition, out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginGetPropertyPartArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginGetPropertyPartArray(propertyName, fromPosition, toPosition, out asyncID);
		}

		/// <summary>
		/// Same range parameters as the Begin form, but blocking; content is filled before the call
		/// returns.
		/// </summary>
		public virtual int GetPropertyPartArray(string propertyName, int fromPosition, int toPosition, out object content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetPropertyPartArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetPropertyPartArray(propertyName, fromPosition, toPosition, out content);
		}

		public virtual TaltaVia.RWSReturn EndGetPropertyArray(string asyncID, out object content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndGetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndGetPropertyArray(asyncID, out content);
		}

		/// <summary>
		/// Whole-property read started asynchronously; the value is collected later with
		/// EndGetPropertyArray and the same asyncID.
		/// </summary>
		public virtual int BeginGetPropertyArray(string propertyName, out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginGetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginGetPropertyArray(propertyName, out asyncID);
		}

		public virtual int GetPropertyArray(string propertyName, out object content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetPropertyArray", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetPropertyArray(propertyName, out content);
		}

		/// <summary>
		/// Completes a logout started by BeginLogOut. It has no out values; the result is only the
		/// RWSReturn.
		/// </summary>
		public virtual TaltaVia.RWSReturn EndLogOut(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndLogOut", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndLogOut(asyncID);
		}

		/// <summary>
		/// Takes no input; the only output besides the int is the asyncID to pass to EndLogOut.
		/// </summary>
		public virtual int BeginLogOut(out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginLogOut", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginLogOut(out asyncID);
		}

		public virtual int LogOut()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("LogOut", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.LogOut();
		}

		/// <summary>
		/// name is forwarded unchanged. ProfileAdd, ProfileRemove and ProfileLoad take a name,
		/// while ProfileSave takes none.
		/// </summary>
		public virtual int ProfileAdd(string name)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ProfileAdd", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.ProfileAdd(name);
		}

		/// <summary>
		/// Synchronous sibling of LogInAsyncDlg: the same int hWnd, but no asyncID is produced.
		/// </summary>
		public virtual int LogInDlg(int hWnd)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("LogInDlg", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.LogInDlg(hWnd);
		}

		public virtual TaltaVia.RWSReturn EndSetProperty(string asyncID, out string propertyID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndSetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndSetProperty(asyncID, out propertyID);
		}

		/// <summary>
		/// The string form of BeginSetPropertyArray; EndSetProperty later yields a propertyID for
		/// the same asyncID.
		/// </summary>
		public virtual int BeginSetProperty(string propertyName, string content, out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginSetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginSetProperty(propertyName, content, out asyncID);
		}

		public virtual int SetProperty(string propertyName, string content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.SetProperty(propertyName, content);
		}

		/// <summary>
		/// size is an out int filled by the COM call once the asyncID's operation has finished.
		/// </summary>
		public virtual TaltaVia.RWSReturn EndGetPropertySize(string asyncID, out int size)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndGetPropertySize", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndGetPropertySize(asyncID, out size);
		}

		public virtual int BeginGetPropertySize(string propertyName, out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginGetPropertySize", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginGetPropertySize(propertyName, out asyncID);
		}

		/// <summary>
		/// Blocking size query; a caller can use the size to choose the fromPosition and toPosition
		/// passed to the Part methods.
		/// </summary>
		public virtual int GetPropertySize(string propertyName, out int size)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetPropertySize", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetPropertySize(propertyName, out size);
		}

		/// <summary>
		/// The extra space in out  content is only whitespace and changes nothing.
		/// </summary>
		public virtual TaltaVia.RWSReturn EndGetPropertyPart(string asyncID, out string content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndGetPropertyPart", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndGetPropertyPart(asyncID, out  content);
		}

		public virtual int BeginGetPropertyPart(string propertyName, int fromPosition, int toPosition, out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginGetPropertyPart", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginGetPropertyPart(propertyName, fromPosition, toPosition, out asyncID);
		}

		/// <summary>
		/// String form of GetPropertyPartArray, with the same unchecked range parameters.
		/// </summary>
		public virtual int GetPropertyPart(string propertyName, int fromPosition, int toPosition, out string content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetPropertyPart", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetPropertyPart(propertyName, fromPosition, toPosition, out  content);
		}

		public virtual TaltaVia.RWSReturn EndGetProperty(string asyncID, out string content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndGetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndGetProperty(asyncID, out content);
		}

		/// <summary>
		/// Single-property string read started asynchronously; EndGetProperty returns its content.
		/// </summary>
		public virtual int BeginGetProperty(string propertyName, out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginGetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginGetProperty(propertyName, out asyncID);
		}

		public virtual int GetProperty(string propertyName, out string content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetProperty", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetProperty(propertyName, out content);
		}

		/// <summary>
		/// Returns two outs, commandID and content, both filled by the COM call for the given
		/// asyncID.
		/// </summary>
		public virtual TaltaVia.RWSReturn EndGetCommand(string asyncID, out string commandID, out string content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndGetCommand", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndGetCommand(asyncID, out commandID, out content);
		}

		public virtual int BeginGetCommand(string commandName, out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginGetCommand", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginGetCommand(commandName, out asyncID);
		}

		/// <summary>
		/// Blocking form that fills commandID and content directly from commandName.
		/// </summary>
		public virtual int GetCommand(string commandName, out string commandID, out string content)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetCommand", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetCommand(commandName, out commandID, out content);
		}

		/// <summary>
		/// isRead comes back as a bool and answer as a string; both are written by the COM call.
		/// </summary>
		public virtual TaltaVia.RWSReturn EndGetMessageStatus(string asyncID, out bool isRead, out string answer)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndGetMessageStatus", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndGetMessageStatus(asyncID, out isRead, out answer);
		}

		/// <summary>
		/// Takes both messageName and messageID, while SendMessage takes name and content and
		/// returns messageID.
		/// </summary>
		public virtual int BeginGetMessageStatus(string messageName, string messageID, out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginGetMessageStatus", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginGetMessageStatus(messageName, messageID, out asyncID);
		}

		public virtual int GetMessageStatus(string messageName, string messageID, out bool isRead, out string answer)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetMessageStatus", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.GetMessageStatus(messageName, messageID, out isRead, out answer);
		}

		/// <summary>
		/// Forwarded with no arguments; the wrapper has no local list of pending IDs to clear
		/// alongside it.
		/// </summary>
		public virtual int RemoveAllAsyncQuery()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("RemoveAllAsyncQuery", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.RemoveAllAsyncQuery();
		}

		/// <summary>
		/// Forwards a single asyncID; an ID unknown to the COM object is passed through like any
		/// other.
		/// </summary>
		public virtual int RemoveAsyncQuery(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("RemoveAsyncQuery", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.RemoveAsyncQuery(asyncID);
		}

		/// <summary>
		/// Same shape as the other _On methods, and it shares its asyncID parameter with the
		/// OnAsync event family.
		/// </summary>
		public virtual void _OnAsync(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("_OnAsync", AxHost.ActiveXInvokeKind.MethodInvoke);

			ocx._OnAsync(asyncID);
		}

		/// <summary>
		/// messageID is filled when the send started by BeginSendMessage has completed on the COM
		/// side.
		/// </summary>
		public virtual TaltaVia.RWSReturn EndSendMessage(string asyncID, out string messageID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndSendMessage", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndSendMessage(asyncID, out messageID);
		}

		public virtual TaltaVia.RWSReturn EndLogIn(string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("EndLogIn", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.EndLogIn(asyncID);
		}

		/// <summary>
		/// Asynchronous counterpart of SendMessage; the messageID is read later through
		/// EndSendMessage.
		/// </summary>
		public virtual int BeginSendMessage(string name, string content, out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginSendMessage", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginSendMessage(name, content, out asyncID);
		}

		/// <summary>
		/// Asynchronous login with no inputs; its asyncID is the one EndLogIn expects.
		/// </summary>
		public virtual int BeginLogIn(out string asyncID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("BeginLogIn", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.BeginLogIn(out asyncID);
		}

		public virtual int SendMessage(string name, string content, out string messageID)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SendMessage", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.SendMessage(name, content, out messageID);
		}

		/// <summary>
		/// Blocking login returning only an int; the wrapper performs no extra steps around the
		/// call.
		/// </summary>
		public virtual int LogIn()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("LogIn", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.LogIn();
		}

		public virtual int ProfileRemove(string name)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ProfileRemove", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.ProfileRemove(name);
		}

		/// <summary>
		/// Takes no name argument and forwards directly.
		/// </summary>
		public virtual int ProfileSave()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ProfileSave", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.ProfileSave();
		}

		public virtual int ProfileLoad(string name)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ProfileLoad", AxHost.ActiveXInvokeKind.MethodInvoke);

			return ocx.ProfileLoad(name);
		}

		/// <summary>
		/// AxHost calls this after the interfaces are attached so events can be hooked. Any
		/// exception is swallowed, which leaves no sink connected and raises no error to callers.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				// Create the Event Binder for this control, and bind it
				eventMulticaster = new AxRWSClientEventMulticaster(this);
				// ConnectionPointCookie looks up the _IRWSClientEvents connection point on ocx and
				// registers eventMulticaster there. This requires ocx to be set already, so
				// AttachInterfaces must have run. If the lookup fails, the catch below absorbs the
				// exception and cookie stays null.
				cookie = new AxHost.ConnectionPointCookie(ocx,eventMulticaster,typeof(TaltaVia._IRWSClientEvents));

			}
			catch(Exception)
			{
				// ignore 
			}
		}

		/// <summary>
		/// AxHost calls this when the event connection should be torn down; Disconnect detaches the
		/// sink from the COM object. If CreateSink never assigned cookie, the call throws, and the
		/// catch absorbs it the same way.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				// Detach from the control.
				cookie.Disconnect();
			}
			catch(Exception)
			{
				// Ignore;
			}
		}

		/// <summary>
		/// AxHost calls this once the COM object exists; GetOcx returns that object and the cast
		/// obtains the typed interface. If the object does not implement TaltaVia.IRWSClient, the
		/// cast exception is swallowed and ocx stays null, so later calls on this control throw
		/// InvalidActiveXStateException.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				// Query the control for a typed interface.
				ocx = (TaltaVia.IRWSClient) this.GetOcx();
			}
			catch(Exception)
			{
				// Ignore
			}
		}


		#region Delegates 

		/// <summary>
		/// Invokes the handler list synchronously on the calling thread, passing sender and the
		/// event object through unchanged. With no subscribers the field is null and nothing runs.
		/// Being internal, it can be called only from code in this assembly.
		/// </summary>
		internal void RaiseOnOnAsyncSetPropertyArray(object sender, _IRWSClientEvents_OnAsyncSetPropertyArrayEvent e)
		{
			if (_OnOnAsyncSetPropertyArrayEvent != null)
				_OnOnAsyncSetPropertyArrayEvent(sender,e);
		}

		/// <summary>
		/// Same pattern for the part-array read event.
		/// </summary>
		internal void RaiseOnOnAsyncGetPropertyPartArray(object sender, _IRWSClientEvents_OnAsyncGetPropertyPartArrayEvent e)
		{
			if (_OnOnAsyncGetPropertyPartArrayEvent != null)
				_OnOnAsyncGetPropertyPartArrayEvent(sender,e);
		}

		/// <summary>
		/// Same pattern for the array read event.
		/// </summary>
		internal void RaiseOnOnAsyncGetPropertyArray(object sender, _IRWSClientEvents_OnAsyncGetPropertyArrayEvent e)
		{
			if (_OnOnAsyncGetPropertyArrayEvent != null)
				_OnOnAsyncGetPropertyArrayEvent(sender,e);
		}

		/// <summary>
		/// Same pattern for the string property write event.
		/// </summary>
		internal void RaiseOnOnAsyncSetProperty(object sender, _IRWSClientEvents_OnAsyncSetPropertyEvent e)
		{
			if (_OnOnAsyncSetPropertyEvent != null)
				_OnOnAsyncSetPropertyEvent(sender,e);
		}

		/// <summary>
		/// Same pattern for the size query event.
		/// </summary>
		internal void RaiseOnOnAsyncGetPropertySize(object sender, _IRWSClientEvents_OnAsyncGetPropertySizeEvent e)
		{
			if (_OnOnAsyncGetPropertySizeEvent != null)
				_OnOnAsyncGetPropertySizeEvent(sender,e);
		}

		/// <summary>
		/// Same pattern for the string part read event.
		/// </summary>
		internal void RaiseOnOnAsyncGetPropertyPart(object sender, _IRWSClientEvents_OnAsyncGetPropertyPartEvent e)
		{
			if (_OnOnAsyncGetPropertyPartEvent != null)
				_OnOnAsyncGetPropertyPartEvent(sender,e);
		}

		/// <summary>
		/// Same pattern for the string property read event.
		/// </summary>
		internal void RaiseOnOnAsyncGetProperty(object sender, _IRWSClientEvents_OnAsyncGetPropertyEvent e)
		{
			if (_OnOnAsyncGetPropertyEvent != null)
				_OnOnAsyncGetPropertyEvent(sender,e);
		}

		/// <summary>
		/// Same pattern for the command event.
		/// </summary>
		internal void RaiseOnOnAsyncGetCommand(object sender, _IRWSClientEvents_OnAsyncGetCommandEvent e)
		{
			if (_OnOnAsyncGetCommandEvent != null)
				_OnOnAsyncGetCommandEvent(sender,e);
		}

		/// <summary>
		/// Same pattern for the message status event.
		/// </summary>
		internal void RaiseOnOnAsyncGetMessageStatus(object sender, _IRWSClientEvents_OnAsyncGetMessageStatusEvent e)
		{
			if (_OnOnAsyncGetMessageStatusEvent != null)
				_OnOnAsyncGetMessageStatusEvent(sender,e);
		}

		/// <summary>
		/// Same pattern for the send event.
		/// </summary>
		internal void RaiseOnOnAsyncSendMessage(object sender, _IRWSClientEvents_OnAsyncSendMessageEvent e)
		{
			if (_OnOnAsyncSendMessageEvent != null)
				_OnOnAsyncSendMessageEvent(sender,e);
		}

		/// <summary>
		/// Same pattern for the logout event.
		/// </summary>
		internal void RaiseOnOnAsyncLogOut(object sender, _IRWSClientEvents_OnAsyncLogOutEvent e)
		{
			if (_OnOnAsyncLogOutEvent != null)
				_OnOnAsyncLogOutEvent(sender,e);
		}

		/// <summary>
		/// Same pattern for the login event.
		/// </summary>
		internal void RaiseOnOnAsyncLogIn(object sender, _IRWSClientEvents_OnAsyncLogInEvent e)
		{
			if (_OnOnAsyncLogInEvent != null)
				_OnOnAsyncLogInEvent(sender,e);
		}

		/// <summary>
		/// Raises OnAsync, the class's DefaultEvent, in the same way as the other Raise methods.
		/// </summary>
		internal void RaiseOnOnAsync(object sender, _IRWSClientEvents_OnAsyncEvent e)
		{
			if (_OnOnAsyncEvent != null)
				_OnOnAsyncEvent(sender,e);
		}

		#endregion
	}
}

using System.Runtime.InteropServices;

namespace TaltaVia
{
	/// <summary>
	/// EventSink Helper for Interface <see cref="_IRWSClientEvents"/>.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IRWSClientEvents_SinkHelper : _IRWSClientEvents
	{
		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler m_OnAsyncSetPropertyArrayDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler m_OnAsyncGetPropertyPartArrayDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler m_OnAsyncGetPropertyArrayDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncSetPropertyEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncSetPropertyEventHandler m_OnAsyncSetPropertyDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncGetPropertySizeEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncGetPropertySizeEventHandler m_OnAsyncGetPropertySizeDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncGetPropertyPartEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncGetPropertyPartEventHandler m_OnAsyncGetPropertyPartDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncGetPropertyEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncGetPropertyEventHandler m_OnAsyncGetPropertyDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncGetCommandEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncGetCommandEventHandler m_OnAsyncGetCommandDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncGetMessageStatusEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncGetMessageStatusEventHandler m_OnAsyncGetMessageStatusDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncSendMessageEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncSendMessageEventHandler m_OnAsyncSendMessageDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncLogOutEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncLogOutEventHandler m_OnAsyncLogOutDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncLogInEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncLogInEventHandler m_OnAsyncLogInDelegate;

		/// <summary>
		/// SinkHelper instance (<see cref="_IRWSClientEvents_OnAsyncEventHandler"/>).
		/// </summary>
		public _IRWSClientEvents_OnAsyncEventHandler m_OnAsyncDelegate;

		/// <summary>
		/// Cookie managed for this SinkHelper.
		/// </summary>
		public int m_dwCookie;

		///<summary>
		/// OnAsyncSetPropertyArray Event Implementation.
		///</summary>
		public void OnAsyncSetPropertyArray(string asyncID)
		{
			// A null handler means no one listens for this event; the call returns without doing
			// anything, and the string is passed on unchanged, including when it is null or empty.
			if(m_OnAsyncSetPropertyArrayDelegate != null)m_OnAsyncSetPropertyArrayDelegate(asyncID);
		}


		///<summary>
		/// OnAsyncGetPropertyPartArray Event Implementation.
		///</summary>
		public void OnAsyncGetPropertyPartArray(string asyncID)
		{
			// Partial-array reads, like the other property events, report only through the string
			// argument, so any paging or size handling belongs to the registered handler.
			if(m_OnAsyncGetPropertyPartArrayDelegate != null)m_OnAsyncGetPropertyPartArrayDelegate(asyncID);
		}


		///<summary>
		/// OnAsyncGetPropertyArray Event Implementation.
		///</summary>
		public void OnAsyncGetPropertyArray(string asyncID)
		{
			if(m_OnAsyncGetPropertyArrayDelegate != null)m_OnAsyncGetPropertyArrayDelegate(asyncID);
		}


		///<summary>
		/// OnAsyncSetProperty Event Implementation.
		///</summary>
		public void OnAsyncSetProperty(string asyncID)
		{
			if(m_OnAsyncSetPropertyDelegate != null)m_OnAsyncSetPropertyDelegate(asyncID);
		}


		///<summary>
		/// OnAsyncGetPropertySize Event Implementation.
		///</summary>
		public void OnAsyncGetPropertySize(string asyncID)
		{
			if(m_OnAsyncGetPropertySizeDelegate != null)m_OnAsyncGetPropertySizeDelegate(asyncID);
		}


		///<summary>
		/// OnAsyncGetPropertyPart Event Implementation.
		///</summary>
		public void OnAsyncGetPropertyPart(string asyncID)
		{
			if(m_OnAsyncGetPropertyPartDelegate != null)m_OnAsyncGetPropertyPartDelegate(asyncID);
		}


		///<summary>
		/// OnAsyncGetProperty Event Implementation.
		///</summary>
		public void OnAsyncGetProperty(string asyncID)
		{
			if(m_OnAsyncGetPropertyDelegate != null)m_OnAsyncGetPropertyDelegate(asyncID);
		}


		///<summary>
		/// OnAsyncGetCommand Event Implementation.
		///</summary>
		public void OnAsyncGetCommand(string asyncID)
		{
			// Commands from the remote client are passed through as a single string; this helper
			// neither parses nor validates them.
			if(m_OnAsyncGetCommandDelegate != null)m_OnAsyncGetCommandDelegate(asyncID);
		}


		///<summary>
		/// OnAsyncGetMessageStatus Event Implementation.
		///</summary>
		public void OnAsyncGetMessageStatus(string asyncID)
		{
			if(m_OnAsyncGetMessageStatusDelegate != null)m_OnAsyncGetMessageStatusDelegate(asyncID);
		}


		///<summary>
		/// OnAsyncSendMessage Event Implementation.
		///</summary>
		public void OnAsyncSendMessage(string asyncID)
		{
			// Delivery of the send result depends only on this field; replacing the delegate swaps
			// the single receiver instead of adding another.
			if(m_OnAsyncSendMessageDelegate != null)m_OnAsyncSendMessageDelegate(asyncID);
		}


		///<summary>
		/// OnAsyncLogOut Event Implementation.
		///</summary>
		public void OnAsyncLogOut(string asyncID)
		{
			// Same rule as log-in: with no handler set, the sign-out notification is discarded.
			if(m_OnAsyncLogOutDelegate != null)m_OnAsyncLogOutDelegate(asyncID);
		}


		///<summary>
		/// OnAsyncLogIn Event Implementation.
		///</summary>
		public void OnAsyncLogIn(string asyncID)
		{
			// Log-in results come through here only when a log-in handler is set; a missing
			// handler means the notification is lost, with no retry or queue.
			if(m_OnAsyncLogInDelegate != null)m_OnAsyncLogInDelegate(asyncID);
		}


		///<summary>
		/// OnAsync Event Implementation.
		///</summary>
		public void OnAsync(string asyncID)
		{
			// The handler is read twice, once to test and once to call, so clearing it from
			// another thread between the two reads could still raise a null reference; copy it to
			// a local first if handlers can change while events arrive.
			if(m_OnAsyncDelegate != null)m_OnAsyncDelegate(asyncID);
		}


		/// <summary>
		/// Default constructor for private helper.
		/// </summary>
		internal _IRWSClientEvents_SinkHelper()
		{
			// The cookie starts at 0 and is held per helper so the code that connects this sink
			// can later disconnect that same connection; the constructor itself never connects
			// anything.
			m_dwCookie = 0;
			// Every handler starts unset, so an event that arrives before the host registers a
			// handler is dropped without error rather than raising a null reference.
			m_OnAsyncSetPropertyArrayDelegate = null;
			m_OnAsyncGetPropertyPartArrayDelegate = null;
			m_OnAsyncGetPropertyArrayDelegate = null;
			m_OnAsyncSetPropertyDelegate = null;
			m_OnAsyncGetPropertySizeDelegate = null;
			m_OnAsyncGetPropertyPartDelegate = null;
			m_OnAsyncGetPropertyDelegate = null;
			m_OnAsyncGetCommandDelegate = null;
			m_OnAsyncGetMessageStatusDelegate = null;
			m_OnAsyncSendMessageDelegate = null;
			m_OnAsyncLogOutDelegate = null;
			m_OnAsyncLogInDelegate = null;
			m_OnAsyncDelegate = null;
		}
	}
}

/*
 * Receives asynchronous completion callbacks through the _IRWSScriptClientEvents interface and
 * forwards each one to a matching public delegate field. Each interface method checks its own
 * field and, if a handler is attached, passes the asyncID string on unchanged. Any method whose
 * delegate is unset ignores the call. The fields start out null, and the shared cookie starts at
 * zero; the owning code attaches handlers by assigning the fields directly. No ordering is needed
 * between attaching handlers and receiving callbacks beyond the null checks.
 */
namespace TaltaVia
{
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach this object only through the interfaces it implements, here _IRWSScriptClientEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IRWSScriptClientEvents_SinkHelper : _IRWSScriptClientEvents
    {
        
        /// <summary>
        /// Each delegate field serves one callback method and may hold a combined multicast
        /// delegate. In that case every attached handler runs in turn with the same asyncID.
        /// Setting a field back to null detaches all of its handlers at once.
        /// </summary>
        public TaltaVia._IRWSScriptClientEvents_OnAsyncSetPropertyArrayEventHandler m_OnAsyncSetPropertyArrayDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEventHandler m_OnAsyncGetPropertyPartArrayDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncGetPropertyArrayEventHandler m_OnAsyncGetPropertyArrayDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncSetPropertyEventHandler m_OnAsyncSetPropertyDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncGetPropertySizeEventHandler m_OnAsyncGetPropertySizeDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncGetPropertyPartEventHandler m_OnAsyncGetPropertyPartDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncGetPropertyEventHandler m_OnAsyncGetPropertyDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncGetCommandEventHandler m_OnAsyncGetCommandDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncGetMessageStatusEventHandler m_OnAsyncGetMessageStatusDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncSendMessageEventHandler m_OnAsyncSendMessageDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncLogOutEventHandler m_OnAsyncLogOutDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncLogInEventHandler m_OnAsyncLogInDelegate;
        
        public TaltaVia._IRWSScriptClientEvents_OnAsyncEventHandler m_OnAsyncDelegate;
        
        /// <summary>
        /// This field starts at zero in the constructor and is public so owning code can store and
        /// read it. Nothing in this class reads it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// This null check sets the pattern that every callback method below repeats. Invoking a
        /// null delegate would throw a NullReferenceException back into the caller, so a callback
        /// with no handler attached returns quietly instead. For example,
        /// OnAsyncSetPropertyArray("12") does nothing when no handler is attached; otherwise the
        /// handler receives "12".
        /// </summary>
        public void OnAsyncSetPropertyArray(string asyncID)
        {
            if ((m_OnAsyncSetPropertyArrayDelegate != null))
            {
                m_OnAsyncSetPropertyArrayDelegate(asyncID);
            }
        }
        
        public void OnAsyncGetPropertyPartArray(string asyncID)
        {
            if ((m_OnAsyncGetPropertyPartArrayDelegate != null))
            {
                m_OnAsyncGetPropertyPartArrayDelegate(asyncID);
            }
        }
        
        public void OnAsyncGetPropertyArray(string asyncID)
        {
            if ((m_OnAsyncGetPropertyArrayDelegate != null))
            {
                m_OnAsyncGetPropertyArrayDelegate(asyncID);
            }
        }
        
        public void OnAsyncSetProperty(string asyncID)
        {
            if ((m_OnAsyncSetPropertyDelegate != null))
            {
                m_OnAsyncSetPropertyDelegate(asyncID);
            }
        }
        
        public void OnAsyncGetPropertySize(string asyncID)
        {
            if ((m_OnAsyncGetPropertySizeDelegate != null))
            {
                m_OnAsyncGetPropertySizeDelegate(asyncID);
            }
        }
        
        public void OnAsyncGetPropertyPart(string asyncID)
        {
            if ((m_OnAsyncGetPropertyPartDelegate != null))
            {
                m_OnAsyncGetPropertyPartDelegate(asyncID);
            }
        }
        
        public void OnAsyncGetProperty(string asyncID)
        {
            if ((m_OnAsyncGetPropertyDelegate != null))
            {
                m_OnAsyncGetPropertyDelegate(asyncID);
            }
        }
        
        public void OnAsyncGetCommand(string asyncID)
        {
            if ((m_OnAsyncGetCommandDelegate != null))
            {
                m_OnAsyncGetCommandDelegate(asyncID);
            }
        }
        
        public void OnAsyncGetMessageStatus(string asyncID)
        {
            if ((m_OnAsyncGetMessageStatusDelegate != null))
            {
                m_OnAsyncGetMessageStatusDelegate(asyncID);
            }
        }
        
        public void OnAsyncSendMessage(string asyncID)
        {
            if ((m_OnAsyncSendMessageDelegate != null))
            {
                m_OnAsyncSendMessageDelegate(asyncID);
            }
        }
        
        public void OnAsyncLogOut(string asyncID)
        {
            if ((m_OnAsyncLogOutDelegate != null))
            {
                m_OnAsyncLogOutDelegate(asyncID);
            }
        }
        
        /// <summary>
        /// The asyncID is passed through untouched, so a handler can match it against whatever
        /// identifier the start of the log-in operation reported.
        /// </summary>
        public void OnAsyncLogIn(string asyncID)
        {
            if ((m_OnAsyncLogInDelegate != null))
            {
                m_OnAsyncLogInDelegate(asyncID);
            }
        }
        
        /// <summary>
        /// Handlers attached here run only for calls to OnAsync itself; the more specific callbacks
        /// above never fall back to this delegate.
        /// </summary>
        public void OnAsync(string asyncID)
        {
            if ((m_OnAsyncDelegate != null))
            {
                m_OnAsyncDelegate(asyncID);
            }
        }

        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create the helper.
        /// Its field assignments restate C# defaults, so a fresh instance forwards nothing until a
        /// handler is attached.
        /// </summary>
        internal _IRWSScriptClientEvents_SinkHelper()
        {
            m_dwCookie = 0;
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

/*
 * Relays callbacks from the TaltaVia._IRWSScriptClientEvents interface to an AxRWSScriptClient.
 * Each callback receives only an asyncID string, wraps it in the matching event-argument object,
 * and hands that object to the parent's corresponding Raise method, with the parent as sender. The
 * parent reference is set once in the constructor and is the only state, so the object must be
 * built with its target before any callback arrives. No callback returns a value or inspects the
 * asyncID.
 */
namespace AxTaltaVia
{
    public class AxRWSScriptClientEventMulticaster : TaltaVia._IRWSScriptClientEvents
    {
        /// <summary>
        /// Target of every relayed event; assigned only in the constructor and used both to call
        /// the Raise methods and as the sender.
        /// </summary>
        private AxTaltaVia.AxRWSScriptClient parent;
        
        /// <summary>
        /// The parent is stored without a null check, so a null argument shows up as a
        /// NullReferenceException at the first callback, not here.
        /// </summary>
        public AxRWSScriptClientEventMulticaster(AxTaltaVia.AxRWSScriptClient parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// Each callback is virtual, so an override can act on the asyncID before raising it on the
        /// parent, or instead of raising it.
        /// </summary>
        public virtual void OnAsyncSetPropertyArray(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncSetPropertyArrayEvent e = new _IRWSScriptClientEvents_OnAsyncSetPropertyArrayEvent(asyncID);
            // Passing parent rather than this as sender lets subscribers treat the event as coming
            // from the client object itself.
            parent.RaiseOnOnAsyncSetPropertyArray(parent, e);
        }
        
        public virtual void OnAsyncGetPropertyPartArray(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEvent e = new _IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEvent(asyncID);
            parent.RaiseOnOnAsyncGetPropertyPartArray(parent, e);
        }
        
        public virtual void OnAsyncGetPropertyArray(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncGetPropertyArrayEvent e = new _IRWSScriptClientEvents_OnAsyncGetPropertyArrayEvent(asyncID);
            parent.RaiseOnOnAsyncGetPropertyArray(parent, e);
        }
        
        public virtual void OnAsyncSetProperty(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncSetPropertyEvent e = new _IRWSScriptClientEvents_OnAsyncSetPropertyEvent(asyncID);
            parent.RaiseOnOnAsyncSetProperty(parent, e);
        }
        
        public virtual void OnAsyncGetPropertySize(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncGetPropertySizeEvent e = new _IRWSScriptClientEvents_OnAsyncGetPropertySizeEvent(asyncID);
            parent.RaiseOnOnAsyncGetPropertySize(parent, e);
        }
        
        public virtual void OnAsyncGetPropertyPart(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncGetPropertyPartEvent e = new _IRWSScriptClientEvents_OnAsyncGetPropertyPartEvent(asyncID);
            parent.RaiseOnOnAsyncGetPropertyPart(parent, e);
        }
        
        public virtual void OnAsyncGetProperty(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncGetPropertyEvent e = new _IRWSScriptClientEvents_OnAsyncGetPropertyEvent(asyncID);
            parent.RaiseOnOnAsyncGetProperty(parent, e);
        }
        
        public virtual void OnAsyncGetCommand(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncGetCommandEvent e = new _IRWSScriptClientEvents_OnAsyncGetCommandEvent(asyncID);
            parent.RaiseOnOnAsyncGetCommand(parent, e);
        }
        
        public virtual void OnAsyncGetMessageStatus(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncGetMessageStatusEvent e = new _IRWSScriptClientEvents_OnAsyncGetMessageStatusEvent(asyncID);
            parent.RaiseOnOnAsyncGetMessageStatus(parent, e);
        }
        
        public virtual void OnAsyncSendMessage(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncSendMessageEvent e = new _IRWSScriptClientEvents_OnAsyncSendMessageEvent(asyncID);
            parent.RaiseOnOnAsyncSendMessage(parent, e);
        }
        
        public virtual void OnAsyncLogOut(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncLogOutEvent e = new _IRWSScriptClientEvents_OnAsyncLogOutEvent(asyncID);
            parent.RaiseOnOnAsyncLogOut(parent, e);
        }
        
        public virtual void OnAsyncLogIn(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncLogInEvent e = new _IRWSScriptClientEvents_OnAsyncLogInEvent(asyncID);
            parent.RaiseOnOnAsyncLogIn(parent, e);
        }
        
        public virtual void OnAsync(string asyncID)
        {
            _IRWSScriptClientEvents_OnAsyncEvent e = new _IRWSScriptClientEvents_OnAsyncEvent(asyncID);
            // Same wrap-and-raise pattern as the other callbacks: the asyncID passes through
            // unchanged, null or empty included, since nothing here validates it.
            parent.RaiseOnOnAsync(parent, e);
        }
    }
}

/*
 * Receives the callbacks of the TaltaVia._IRWSClientEvents interface and forwards each one to the
 * AxRWSClient it was built with. Every handler follows one pattern: it wraps the incoming asyncID
 * string in the matching event-argument object and passes that object to the parent's RaiseOnOn
 * method, with the parent itself as sender. The parent reference set in the constructor is the
 * only shared state. The handlers are virtual, so a subclass can override a single callback and
 * keep the rest.
 */
namespace AxTaltaVia
{
/// <summary>
/// A custom Multicaster class to broadcast control generated events to any C#-derived classes, without having to use the COM .ocx file internal dispatch
/// </summary>

    public class AxRWSClientEventMulticaster: TaltaVia._IRWSClientEvents
    {
        /// <summary>
        /// Set once in the constructor and never reassigned; a null value would only surface as a
        /// NullReferenceException on the first callback, not at construction.
        /// </summary>
        private AxRWSClient parent;

        //Initialise the constructor
        public AxRWSClientEventMulticaster(AxRWSClient parent)
        {
            // Storing the reference is the only setup; every callback uses it twice, as the target
            // of the raise call and as the sender argument.
            this.parent = parent;
        }//AxRWSClientEventMulticaster ...


        //call the exposed events within AxRWSClient

        public virtual void OnAsyncSetPropertyArray(string asyncID)
        {
            // The asyncID is passed through as given, with no check for null or empty, so
            // subscribers see exactly the value this callback received.
            AxTaltaVia._IRWSClientEvents_OnAsyncSetPropertyArrayEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncSetPropertyArrayEvent(asyncID);
            // Passing parent as sender makes subscribers see the AxRWSClient, not this
            // multicaster, as the source of the event.
            parent.RaiseOnOnAsyncSetPropertyArray(parent, e);
        }

        public virtual void OnAsyncGetPropertyPartArray(string asyncID)
        {
            // A new argument object is built on each call, so separate notifications never share
            // one instance.
            AxTaltaVia._IRWSClientEvents_OnAsyncGetPropertyPartArrayEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncGetPropertyPartArrayEvent(asyncID);
            parent.RaiseOnOnAsyncGetPropertyPartArray(parent, e);
        }

        public virtual void OnAsyncGetPropertyArray(string asyncID)
        {
            AxTaltaVia._IRWSClientEvents_OnAsyncGetPropertyArrayEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncGetPropertyArrayEvent(asyncID);
            parent.RaiseOnOnAsyncGetPropertyArray(parent, e);
        }

        public virtual void OnAsyncSetProperty(string asyncID)
        {
            AxTaltaVia._IRWSClientEvents_OnAsyncSetPropertyEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncSetPropertyEvent(asyncID);
            parent.RaiseOnOnAsyncSetProperty(parent, e);
        }

        public virtual void OnAsyncGetPropertySize(string asyncID)
        {
            AxTaltaVia._IRWSClientEvents_OnAsyncGetPropertySizeEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncGetPropertySizeEvent(asyncID);
            parent.RaiseOnOnAsyncGetPropertySize(parent, e);
        }

        public virtual void OnAsyncGetPropertyPart(string asyncID)
        {
            AxTaltaVia._IRWSClientEvents_OnAsyncGetPropertyPartEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncGetPropertyPartEvent(asyncID);
            parent.RaiseOnOnAsyncGetPropertyPart(parent, e);
        }

        public virtual void OnAsyncGetProperty(string asyncID)
        {
            AxTaltaVia._IRWSClientEvents_OnAsyncGetPropertyEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncGetPropertyEvent(asyncID);
            parent.RaiseOnOnAsyncGetProperty(parent, e);
        }

        public virtual void OnAsyncGetCommand(string asyncID)
        {
            AxTaltaVia._IRWSClientEvents_OnAsyncGetCommandEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncGetCommandEvent(asyncID);
            parent.RaiseOnOnAsyncGetCommand(parent, e);
        }

        public virtual void OnAsyncGetMessageStatus(string asyncID)
        {
            AxTaltaVia._IRWSClientEvents_OnAsyncGetMessageStatusEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncGetMessageStatusEvent(asyncID);
            parent.RaiseOnOnAsyncGetMessageStatus(parent, e);
        }

        public virtual void OnAsyncSendMessage(string asyncID)
        {
            AxTaltaVia._IRWSClientEvents_OnAsyncSendMessageEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncSendMessageEvent(asyncID);
            parent.RaiseOnOnAsyncSendMessage(parent, e);
        }

        public virtual void OnAsyncLogOut(string asyncID)
        {
            AxTaltaVia._IRWSClientEvents_OnAsyncLogOutEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncLogOutEvent(asyncID);
            parent.RaiseOnOnAsyncLogOut(parent, e);
        }

        public virtual void OnAsyncLogIn(string asyncID)
        {
            AxTaltaVia._IRWSClientEvents_OnAsyncLogInEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncLogInEvent(asyncID);
            // This handler, like the others, adds no locking or thread switching of its own; the
            // raise call runs on whatever thread invoked it.
            parent.RaiseOnOnAsyncLogIn(parent, e);
        }

        public virtual void OnAsync(string asyncID)
        {
            AxTaltaVia._IRWSClientEvents_OnAsyncEvent e = new AxTaltaVia._IRWSClientEvents_OnAsyncEvent(asyncID);
            // The general OnAsync callback takes the same path, routed to RaiseOnOnAsync with its
            // own argument type.
            parent.RaiseOnOnAsync(parent, e);
        }
    }
}

/*
 * Defines the argument objects and handler signatures for asynchronous callbacks. Each of the
 * thirteen argument classes holds one public string, asyncID, which its only constructor stores
 * unchanged, so that string is the only data a handler gets besides the sender. Twenty-six
 * delegates follow: thirteen for the _IRWSClientEvents family and thirteen for the
 * _IRWSScriptClientEvents family. Each delegate takes a sender object and one matching argument
 * object. Code that raises an event builds the argument object with the ID and passes it to a
 * handler with the matching delegate signature.
 */
namespace AxTaltaVia
{
    /// <summary>
    /// General OnAsync argument. The twelve classes below have exactly the same shape and differ
    /// only in type name, so the argument type in a handler's signature is what decides which
    /// callback that handler can be attached to.
    /// </summary>
    public class _IRWSScriptClientEvents_OnAsyncEvent
    {
        /// <summary>
        /// Public and writable. Several handlers attached to one multicast delegate run in turn
        /// against the same argument object, so a handler that reassigns this field changes the
        /// value every later handler reads.
        /// </summary>
        public string asyncID;

        /// <summary>
        /// No validation happens here. A null or empty string is stored as given, so handlers
        /// comparing IDs must allow for both.
        /// </summary>
        public _IRWSScriptClientEvents_OnAsyncEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    /// <summary>
    /// GetCommand argument. It has no base class shared with its siblings, so a handler cannot
    /// accept it through a common parent type.
    /// </summary>
    public class _IRWSScriptClientEvents_OnAsyncGetCommandEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncGetCommandEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    public class _IRWSScriptClientEvents_OnAsyncGetMessageStatusEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncGetMessageStatusEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    public class _IRWSScriptClientEvents_OnAsyncGetPropertyArrayEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncGetPropertyArrayEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    public class _IRWSScriptClientEvents_OnAsyncGetPropertyEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncGetPropertyEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    public class _IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    public class _IRWSScriptClientEvents_OnAsyncGetPropertyPartEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncGetPropertyPartEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    /// <summary>
    /// GetPropertySize argument. It carries only the ID, like the rest, and no size value.
    /// </summary>
    public class _IRWSScriptClientEvents_OnAsyncGetPropertySizeEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncGetPropertySizeEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    /// <summary>
    /// LogIn argument. It and the LogOut class below are separate types with identical contents, so
    /// a single handler method cannot serve both delegates.
    /// </summary>
    public class _IRWSScriptClientEvents_OnAsyncLogInEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncLogInEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    public class _IRWSScriptClientEvents_OnAsyncLogOutEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncLogOutEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    public class _IRWSScriptClientEvents_OnAsyncSendMessageEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncSendMessageEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    public class _IRWSScriptClientEvents_OnAsyncSetPropertyArrayEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncSetPropertyArrayEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    public class _IRWSScriptClientEvents_OnAsyncSetPropertyEvent
    {
        public string asyncID;

        public _IRWSScriptClientEvents_OnAsyncSetPropertyEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }

    /// <summary>
    /// Handlers for the _IRWSClientEvents family. Their argument types are distinct from the
    /// script-client classes above, so a method written for one family will not bind to the
    /// same-suffix delegate of the other.
    /// </summary>
    public delegate void _IRWSClientEvents_OnAsyncEventHandler(object sender, _IRWSClientEvents_OnAsyncEvent e);

    public delegate void _IRWSClientEvents_OnAsyncGetCommandEventHandler(object sender, _IRWSClientEvents_OnAsyncGetCommandEvent e);

    public delegate void _IRWSClientEvents_OnAsyncGetMessageStatusEventHandler(object sender, _IRWSClientEvents_OnAsyncGetMessageStatusEvent e);

    public delegate void _IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler(object sender, _IRWSClientEvents_OnAsyncGetPropertyArrayEvent e);

    public delegate void _IRWSClientEvents_OnAsyncGetPropertyEventHandler(object sender, _IRWSClientEvents_OnAsyncGetPropertyEvent e);

    public delegate void _IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler(object sender, _IRWSClientEvents_OnAsyncGetPropertyPartArrayEvent e);

    public delegate void _IRWSClientEvents_OnAsyncGetPropertyPartEventHandler(object sender, _IRWSClientEvents_OnAsyncGetPropertyPartEvent e);

    public delegate void _IRWSClientEvents_OnAsyncGetPropertySizeEventHandler(object sender, _IRWSClientEvents_OnAsyncGetPropertySizeEvent e);

    public delegate void _IRWSClientEvents_OnAsyncLogInEventHandler(object sender, _IRWSClientEvents_OnAsyncLogInEvent e);

    public delegate void _IRWSClientEvents_OnAsyncLogOutEventHandler(object sender, _IRWSClientEvents_OnAsyncLogOutEvent e);

    public delegate void _IRWSClientEvents_OnAsyncSendMessageEventHandler(object sender, _IRWSClientEvents_OnAsyncSendMessageEvent e);

    public delegate void _IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler(object sender, _IRWSClientEvents_OnAsyncSetPropertyArrayEvent e);

    public delegate void _IRWSClientEvents_OnAsyncSetPropertyEventHandler(object sender, _IRWSClientEvents_OnAsyncSetPropertyEvent e);

    /// <summary>
    /// Script-client delegates pair one-to-one with the thirteen classes at the top. A handler must
    /// take the exact argument class: a method taking _IRWSScriptClientEvents_OnAsyncEvent cannot
    /// be assigned to the LogIn delegate, even though both classes hold only asyncID, because the
    /// classes share no inheritance.
    /// </summary>
    public delegate void _IRWSScriptClientEvents_OnAsyncEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncEvent e);

    public delegate void _IRWSScriptClientEvents_OnAsyncGetCommandEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncGetCommandEvent e);

    public delegate void _IRWSScriptClientEvents_OnAsyncGetMessageStatusEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncGetMessageStatusEvent e);

    public delegate void _IRWSScriptClientEvents_OnAsyncGetPropertyArrayEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncGetPropertyArrayEvent e);

    public delegate void _IRWSScriptClientEvents_OnAsyncGetPropertyEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncGetPropertyEvent e);

    public delegate void _IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEvent e);

    public delegate void _IRWSScriptClientEvents_OnAsyncGetPropertyPartEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncGetPropertyPartEvent e);

    public delegate void _IRWSScriptClientEvents_OnAsyncGetPropertySizeEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncGetPropertySizeEvent e);

    public delegate void _IRWSScriptClientEvents_OnAsyncLogInEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncLogInEvent e);

    public delegate void _IRWSScriptClientEvents_OnAsyncLogOutEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncLogOutEvent e);

    public delegate void _IRWSScriptClientEvents_OnAsyncSendMessageEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncSendMessageEvent e);

    public delegate void _IRWSScriptClientEvents_OnAsyncSetPropertyArrayEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncSetPropertyArrayEvent e);

    /// <summary>
    /// Last pair. SetProperty handlers receive _IRWSScriptClientEvents_OnAsyncSetPropertyEvent,
    /// whose asyncID is its whole payload. Adding a new callback of this family therefore needs
    /// both a new argument class and a new delegate.
    /// </summary>
    public delegate void _IRWSScriptClientEvents_OnAsyncSetPropertyEventHandler(object sender, _IRWSScriptClientEvents_OnAsyncSetPropertyEvent e);
}

/*
 * Declares the managed side of two COM dispatch event interfaces, _IRWSScriptClientEvents and
 * _IRWSClientEvents, each with thirteen callbacks whose only argument is a BStr AsyncID string.
 * Every callback of each interface has its own ComVisible(false) delegate type. The two _Event
 * interfaces expose an add_ and a remove_ method per callback that take those delegates. Through
 * ComEventInterfaceAttribute each _Event interface names its source interface and an event
 * provider type. A managed caller passes a delegate to add_X, and when the COM object raises
 * callback X under its DispId, the AsyncID string reaches that delegate until remove_X is called
 * with an equal delegate. None of these types holds state.
 */
namespace TaltaVia
{
    /// <summary>
    /// ComVisible(false) keeps this delegate out of any exported type library. It exists only so
    /// managed code can subscribe to the event.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncLogInEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// The _IRWSClientEvents delegates follow the same pattern as the _IRWSScriptClientEvents ones.
    /// Only their interface prefix differs, so each must be bound to its own event source.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncLogOutEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Taken by add_OnAsyncSendMessage and remove_OnAsyncSendMessage on _IRWSClientEvents_Event.
    /// The _IRWSScriptClientEvents_OnAsyncSendMessageEventHandler declared further down has the
    /// same shape, but it is a different delegate type and will not convert to this one.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncSendMessageEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// The parameter must stay a BStr-marshalled string so the signature matches the COM event it
    /// wraps.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Pairs with OnAsyncSetProperty under DispId 10 on _IRWSClientEvents. The single-value write
    /// has its own delegate type, apart from the array-write handler just above, so each needs a
    /// separate subscription.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncSetPropertyEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// TypeLibTypeFlags.FDispatchable and ComInterfaceType.InterfaceIsIDispatch make calls on this
    /// interface go through IDispatch, matched by DispId, not by vtable slot or member order. The
    /// GUID must stay exactly as it is, or the runtime will not bind this interface to the COM
    /// event source.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("7E8D5D51-9842-406A-91C9-E6DA4F5D022B")]
    public interface _IRWSScriptClientEvents
    {
        /// <summary>
        /// Every DispId from 1 to 13 is the dispatch number the COM client raises for that
        /// callback. Changing or swapping a number routes the event to the wrong method, and a sink
        /// for one event then receives another. The numbers must stay unique.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsync([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// Log-in completion arrives under DispId 2, separate from the generic OnAsync callback
        /// under DispId 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncLogIn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// Log-out completion comes under DispId 3. AsyncID is the only argument, so a sink tells
        /// calls apart only by that string and by which event fired.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncLogOut([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// SendMessage uses DispId 4 and GetMessageStatus uses 5. They are separate numbers, so a
        /// sink can handle one without the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncSendMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// Nothing in this signature ties a GetMessageStatus callback to an earlier SendMessage
        /// callback. Any link between the two has to be made by the handler through the AsyncID
        /// strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetMessageStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// The BStr marshalling turns the incoming BSTR into a managed string before the sink sees
        /// it, and a null BSTR arrives as null. A handler should not assume AsyncID is non-null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetCommand([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// InternalCall marks these methods as having no managed body. Calls on them run through
        /// the runtime's COM interop path, not through code in this namespace.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// The part and size callbacks (DispIds 8, 9 and 12) are separate events from the
        /// whole-property ones. A sink that handles only OnAsyncGetProperty never sees these
        /// completions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetPropertyPart([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// DispId 9 carries no size value itself. Only the AsyncID string arrives, the same as for
        /// every other callback here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetPropertySize([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// DispId 10 covers the single-property write. Its array counterpart is 13, and
        /// _IRWSClientEvents below repeats the same pair of numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncSetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// Array reads use DispIds 11 and 12 and array writes use 13. These are distinct from the
        /// single-property numbers 7 and 10.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// DispId 12 is a part read over an array. It is listed under both the part callbacks and
        /// the array reads in the comments above, yet it is one event with one handler type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetPropertyPartArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// DispId 13 is the highest number declared. A callback raised under any higher number has
        /// no method here to land on, so nothing managed receives it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncSetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
    }

    /// <summary>
    /// This handler matches OnAsync (DispId 1). Its signature must stay identical to that interface
    /// method, or subscribing fails when the event is bound.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Each _IRWSScriptClientEvents delegate pairs by name with one method of the interface above.
    /// Renaming either side breaks that pairing.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncGetCommandEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Delegate for OnAsyncGetMessageStatus (DispId 5) of the script client interface.
    /// add_OnAsyncGetMessageStatus on _IRWSScriptClientEvents_Event accepts only this type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncGetMessageStatusEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetPropertyArray, DispId 11. Like every delegate here it returns void, so a
    /// handler has no return value through which to hand a result back to the COM side.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncGetPropertyArrayEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetProperty, DispId 7. The _IRWSClientEvents_OnAsyncGetPropertyEventHandler
    /// declared below has the same signature but is a separate type and cannot be passed here.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncGetPropertyEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetPropertyPartArray, DispId 12.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetPropertyPart, DispId 8.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncGetPropertyPartEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetPropertySize, DispId 9.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncGetPropertySizeEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Script-client log-in handler for DispId 2. The client-side log-in handler with the same
    /// signature is the first delegate in the namespace, and the two are not interchangeable.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncLogInEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncLogOut, DispId 3.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncLogOutEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncSendMessage, DispId 4.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncSendMessageEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncSetPropertyArray, DispId 13.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncSetPropertyArrayEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncSetProperty, DispId 10. This is the last of the thirteen script-client
    /// delegates, one per method of _IRWSScriptClientEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSScriptClientEvents_OnAsyncSetPropertyEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// The remaining _IRWSClientEvents delegates start here. These eight, with the five near the
    /// top of the namespace, give one delegate per callback of _IRWSClientEvents, thirteen in all.
    /// This one matches OnAsync, DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetMessageStatus, DispId 5, on the client interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncGetMessageStatusEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetCommand, DispId 6, on the client interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncGetCommandEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetProperty, DispId 7, on the client interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncGetPropertyEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetPropertyPart, DispId 8, on the client interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncGetPropertyPartEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetPropertySize, DispId 9, on the client interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncGetPropertySizeEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetPropertyArray, DispId 11, on the client interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// Matches OnAsyncGetPropertyPartArray, DispId 12, on the client interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

    /// <summary>
    /// The client's event interface: the same thirteen callbacks under the same DispIds as
    /// _IRWSScriptClientEvents, bound through its own interface ID.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("0398C123-8E76-4848-9C92-A2840AC18D69")]
    public interface _IRWSClientEvents
    {
        /// <summary>
        /// DispIds 1 to 13 repeat those of _IRWSScriptClientEvents. Each dispatch interface has its
        /// own number space and is identified by its GUID, so the same DispId on both is not a
        /// clash.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsync([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// Log-in completion under DispId 2, as on the script interface. A handler subscribed
        /// through _IRWSScriptClientEvents_Event does not receive this one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncLogIn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncLogOut([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncSendMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// DispId 5 here must stay equal to the number the COM source uses on this interface.
        /// Matching the script interface's number is not enough.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetMessageStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetCommand([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// DispIds 8, 9 and 12 are the part and size callbacks on this interface too. Each is a
        /// separate event from the whole-property read at 7.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetPropertyPart([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetPropertySize([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// DispId 10 is the single write and 13 the array write, mirroring the script interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncSetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncGetPropertyPartArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);

        /// <summary>
        /// DispId 13 closes this interface. Adding a callback means adding a method here, a
        /// delegate type, and an add_/remove_ pair on _IRWSClientEvents_Event, all under the same
        /// name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAsyncSetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
    }

    /// <summary>
    /// Managed subscription to the events of _IRWSClientEvents: an add and a remove method per
    /// event, as its event provider implements them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_IRWSClientEvents), typeof(_IRWSClientEvents_EventProvider))]
    public interface _IRWSClientEvents_Event
    {
        /// <summary>
        /// Subscribing means calling add_OnAsync with a handler. To stop, pass remove_OnAsync a
        /// delegate equal to the one added, meaning the same target and method, or the handler
        /// stays attached.
        /// </summary>
        void add_OnAsync(_IRWSClientEvents_OnAsyncEventHandler handler);
        void remove_OnAsync(_IRWSClientEvents_OnAsyncEventHandler handler);
        /// <summary>
        /// The log-in pair takes only _IRWSClientEvents_OnAsyncLogInEventHandler, so a handler
        /// written as a lambda or method group is typed to that delegate at the call site.
        /// </summary>
        void add_OnAsyncLogIn(_IRWSClientEvents_OnAsyncLogInEventHandler handler);
        void remove_OnAsyncLogIn(_IRWSClientEvents_OnAsyncLogInEventHandler handler);
        void add_OnAsyncLogOut(_IRWSClientEvents_OnAsyncLogOutEventHandler handler);
        void remove_OnAsyncLogOut(_IRWSClientEvents_OnAsyncLogOutEventHandler handler);
        /// <summary>
        /// Adding the same handler twice to one event is up to the event provider. Nothing in this
        /// interface prevents it or merges duplicates.
        /// </summary>
        void add_OnAsyncSendMessage(_IRWSClientEvents_OnAsyncSendMessageEventHandler handler);
        void remove_OnAsyncSendMessage(_IRWSClientEvents_OnAsyncSendMessageEventHandler handler);
        void add_OnAsyncGetMessageStatus(_IRWSClientEvents_OnAsyncGetMessageStatusEventHandler handler);
        void remove_OnAsyncGetMessageStatus(_IRWSClientEvents_OnAsyncGetMessageStatusEventHandler handler);
        void add_OnAsyncGetCommand(_IRWSClientEvents_OnAsyncGetCommandEventHandler handler);
        void remove_OnAsyncGetCommand(_IRWSClientEvents_OnAsyncGetCommandEventHandler handler);
        /// <summary>
        /// Subscribing to GetProperty does not cover the part, size or array reads below. Each has
        /// its own add_ method.
        /// </summary>
        void add_OnAsyncGetProperty(_IRWSClientEvents_OnAsyncGetPropertyEventHandler handler);
        void remove_OnAsyncGetProperty(_IRWSClientEvents_OnAsyncGetPropertyEventHandler handler);
        void add_OnAsyncGetPropertyPart(_IRWSClientEvents_OnAsyncGetPropertyPartEventHandler handler);
        void remove_OnAsyncGetPropertyPart(_IRWSClientEvents_OnAsyncGetPropertyPartEventHandler handler);
        /// <summary>
        /// Size completion (DispId 9) is subscribed here, separate from the part read at DispId 8
        /// just above.
        /// </summary>
        void add_OnAsyncGetPropertySize(_IRWSClientEvents_OnAsyncGetPropertySizeEventHandler handler);
        void remove_OnAsyncGetPropertySize(_IRWSClientEvents_OnAsyncGetPropertySizeEventHandler handler);
        void add_OnAsyncSetProperty(_IRWSClientEvents_OnAsyncSetPropertyEventHandler handler);
        void remove_OnAsyncSetProperty(_IRWSClientEvents_OnAsyncSetPropertyEventHandler handler);
        /// <summary>
        /// The array reads at DispIds 11 and 12 have two separate pairs here, so a caller that
        /// wants both must add two handlers.
        /// </summary>
        void add_OnAsyncGetPropertyArray(_IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler handler);
        void remove_OnAsyncGetPropertyArray(_IRWSClientEvents_OnAsyncGetPropertyArrayEventHandler handler);
        void add_OnAsyncGetPropertyPartArray(_IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler handler);
        void remove_OnAsyncGetPropertyPartArray(_IRWSClientEvents_OnAsyncGetPropertyPartArrayEventHandler handler);
        /// <summary>
        /// The last pair on the client side. The add_/remove_ names must match the event names of
        /// _IRWSClientEvents, because each add_X/remove_X pair stands for event X.
        /// </summary>
        void add_OnAsyncSetPropertyArray(_IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler handler);
        void remove_OnAsyncSetPropertyArray(_IRWSClientEvents_OnAsyncSetPropertyArrayEventHandler handler);
    }

    /// <summary>
    /// Managed subscription to the events of _IRWSScriptClientEvents: an add and a remove method per
    /// event, as its event provider implements them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_IRWSScriptClientEvents), typeof(_IRWSScriptClientEvents_EventProvider))]
    public interface _IRWSScriptClientEvents_Event
    {
        /// <summary>
        /// Same layout as _IRWSClientEvents_Event, but typed to the _IRWSScriptClientEvents
        /// delegates. Handlers of the client-side types cannot be passed here.
        /// </summary>
        void add_OnAsync(_IRWSScriptClientEvents_OnAsyncEventHandler handler);
        void remove_OnAsync(_IRWSScriptClientEvents_OnAsyncEventHandler handler);
        /// <summary>
        /// The script-side log-in pair. Remove with a delegate equal to the one added, or the
        /// handler keeps receiving log-in callbacks.
        /// </summary>
        void add_OnAsyncLogIn(_IRWSScriptClientEvents_OnAsyncLogInEventHandler handler);
        void remove_OnAsyncLogIn(_IRWSScriptClientEvents_OnAsyncLogInEventHandler handler);
        void add_OnAsyncLogOut(_IRWSScriptClientEvents_OnAsyncLogOutEventHandler handler);
        void remove_OnAsyncLogOut(_IRWSScriptClientEvents_OnAsyncLogOutEventHandler handler);
        void add_OnAsyncSendMessage(_IRWSScriptClientEvents_OnAsyncSendMessageEventHandler handler);
        void remove_OnAsyncSendMessage(_IRWSScriptClientEvents_OnAsyncSendMessageEventHandler handler);
        /// <summary>
        /// Message status on the script side is subscribed separately from SendMessage above,
        /// matching their separate DispIds 5 and 4.
        /// </summary>
        void add_OnAsyncGetMessageStatus(_IRWSScriptClientEvents_OnAsyncGetMessageStatusEventHandler handler);
        void remove_OnAsyncGetMessageStatus(_IRWSScriptClientEvents_OnAsyncGetMessageStatusEventHandler handler);
        void add_OnAsyncGetCommand(_IRWSScriptClientEvents_OnAsyncGetCommandEventHandler handler);
        void remove_OnAsyncGetCommand(_IRWSScriptClientEvents_OnAsyncGetCommandEventHandler handler);
        /// <summary>
        /// Whole-property read on the script side. The part, size and array variants follow as
        /// their own pairs.
        /// </summary>
        void add_OnAsyncGetProperty(_IRWSScriptClientEvents_OnAsyncGetPropertyEventHandler handler);
        void remove_OnAsyncGetProperty(_IRWSScriptClientEvents_OnAsyncGetPropertyEventHandler handler);
        void add_OnAsyncGetPropertyPart(_IRWSScriptClientEvents_OnAsyncGetPropertyPartEventHandler handler);
        void remove_OnAsyncGetPropertyPart(_IRWSScriptClientEvents_OnAsyncGetPropertyPartEventHandler handler);
        void add_OnAsyncGetPropertySize(_IRWSScriptClientEvents_OnAsyncGetPropertySizeEventHandler handler);
        void remove_OnAsyncGetPropertySize(_IRWSScriptClientEvents_OnAsyncGetPropertySizeEventHandler handler);
        /// <summary>
        /// The single-property write pair. The array write at DispId 13 is subscribed through the
        /// final pair of this interface.
        /// </summary>
        void add_OnAsyncSetProperty(_IRWSScriptClientEvents_OnAsyncSetPropertyEventHandler handler);
        void remove_OnAsyncSetProperty(_IRWSScriptClientEvents_OnAsyncSetPropertyEventHandler handler);
        void add_OnAsyncGetPropertyArray(_IRWSScriptClientEvents_OnAsyncGetPropertyArrayEventHandler handler);
        void remove_OnAsyncGetPropertyArray(_IRWSScriptClientEvents_OnAsyncGetPropertyArrayEventHandler handler);
        /// <summary>
        /// The part-array read (DispId 12) is neither the plain array read above nor the part read
        /// earlier, so it needs its own handler.
        /// </summary>
        void add_OnAsyncGetPropertyPartArray(_IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEventHandler handler);
        void remove_OnAsyncGetPropertyPartArray(_IRWSScriptClientEvents_OnAsyncGetPropertyPartArrayEventHandler handler);
        /// <summary>
        /// The final pair of the script interface. Together the pairs give one add_ and one remove_
        /// for each of the thirteen callbacks of _IRWSScriptClientEvents.
        /// </summary>
        void add_OnAsyncSetPropertyArray(_IRWSScriptClientEvents_OnAsyncSetPropertyArrayEventHandler handler);
        void remove_OnAsyncSetPropertyArray(_IRWSScriptClientEvents_OnAsyncSetPropertyArrayEventHandler handler);
    }
}

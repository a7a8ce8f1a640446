/*
 * Binds a COM client component for managed code: the interfaces are the types callers hold, and
 * the two classes carry the extern members that the runtime forwards to the COM object. The
 * classes have no fields, so no state is kept on the managed side. Most operations come in two
 * forms. The synchronous form returns an int. The asynchronous form is a Begin call that writes an
 * AsyncID, followed by an End call that takes that ID back and yields the outputs together with a
 * DALDAVELReturn. GetAsyncStatus, RemoveAsyncQuery and the _OnAsync members also take an AsyncID,
 * and RemoveAllAsyncQuery takes none.
 */
namespace TaltaVia {
    
    
    /// <summary>
    /// Code creates the client with "new DALDAVELClient()"; the CoClass attribute redirects that to
    /// DALDAVELClientClass. The interface joins IRWSClient with the event interface, so one
    /// reference gives both the calls and the event subscriptions.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A52337F8-8A11-4F3D-B4FA-4AB1ADBDBA2D")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(DALDAVELClientClass))]
    public interface DALDAVELClient : IRWSClient, _IRWSClientEvents_Event {
    }
    
    /// <summary>
    /// DALDAVELReturn is the status object that every End call and GetAsyncStatus hands back in
    /// place of an int code. It shares its GUID with DALDAVELReturnClass, which the CoClass
    /// attribute points to.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3F9B0D05-87D4-43B2-A39E-0B5EB93DCABD")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(DALDAVELReturnClass))]
    public interface DALDAVELReturn : RWSReturn {
    }
    
    /// <summary>
    /// RWSReturn, the name IRWSScriptClient and the wrappers give the result object, is
    /// DALDAVELReturn under another name: DALDAVELReturn implements it.
    /// </summary>
    public interface RWSReturn : IRWSReturn {
    }
    
    /// <summary>
    /// The class keeps the same GUID as the DALDAVELClient interface, so COM activation through
    /// that interface's CoClass attribute finds this class. The source-interface string lists event
    /// interface names, each ending in a null character, with a second null closing the list;
    /// editing the name here without matching the event interface breaks event hookup.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("TaltaVia._IRWSClientEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("A52337F8-8A11-4F3D-B4FA-4AB1ADBDBA2D")]
    public class DALDAVELClientClass {
        
        /// <summary>
        /// Name crosses to COM as a BSTR. PreserveSig is not set, so the int is the COM method's
        /// own result value rather than its HRESULT, and a failing HRESULT is raised as a
        /// COMException instead of being returned. The same holds for every int-returning member of
        /// this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern int ProfileLoad([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Takes no name, unlike ProfileLoad, ProfileRemove and ProfileAdd, so what it saves comes
        /// from the COM object's state and not from this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern int ProfileSave();
        
        /// <summary>
        /// The DispId values must match the dispatch identifiers of the COM type. Renumbering one
        /// sends a late-bound IDispatch call to a different member, even though managed callers
        /// still compile unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern int ProfileRemove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// The synchronous counterpart of BeginLogIn and EndLogIn. The calling thread waits until
        /// the COM call returns, and the result arrives as the int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern int LogIn();
        
        /// <summary>
        /// MessageID is an out BSTR: the COM side allocates the string, then the marshaler copies
        /// it into a managed string and frees the BSTR. Name and Content go in as BSTRs and are not
        /// changed by the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern int SendMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MessageID);
        
        /// <summary>
        /// The asynchronous pattern works in three steps. A Begin call hands back an AsyncID
        /// string, the matching _OnAsync member for that operation carries the same ID, and the End
        /// call given that ID returns the outputs along with a DALDAVELReturn. Each ID must go to
        /// the End method of the same operation it came from.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern int BeginLogIn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// Takes the same two inputs as SendMessage but writes no MessageID. That value is
        /// available only from EndSendMessage's out parameter, once this call's AsyncID is passed
        /// back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern int BeginSendMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// The outcome of EndLogIn comes back as a DALDAVELReturn interface, not as an int code as
        /// with the plain LogIn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndLogIn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// UnmanagedType.Interface on the return makes the runtime wrap the COM pointer in a
        /// runtime callable wrapper typed as DALDAVELReturn; a null pointer comes back as null.
        /// Example: BeginSendMessage(name, content, out id), then later EndSendMessage(id, out
        /// messageId).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndSendMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MessageID);
        
        /// <summary>
        /// Marked FNonBrowsable, so type-library browsers hide it. It carries no operation name in
        /// its own name, unlike _OnAsyncLogIn and the members with DispIds 67 to 78. It is void, so
        /// a caller cannot read an outcome from it; outcomes come from the End methods or
        /// GetAsyncStatus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsync([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes a single AsyncID. Every Begin method writes its ID as a plain string, so nothing
        /// on the managed side ties the ID to the operation that produced it; keeping the right ID
        /// is the caller's job.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern int RemoveAsyncQuery([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes no arguments and reports through the int result, like the synchronous calls,
        /// rather than through a DALDAVELReturn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern int RemoveAllAsyncQuery();
        
        /// <summary>
        /// Has two outputs. IsRead is a bool that COM interop marshals by default as a
        /// VARIANT_BOOL, so the COM side's -1 arrives as true and 0 as false. Answer is an out
        /// BSTR, freed by the marshaler after it is copied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern int GetMessageStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageID, out bool IsRead, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Answer);
        
        /// <summary>
        /// Both lookup keys, MessageName and MessageID, go in at the Begin step. IsRead and Answer
        /// are deferred until EndGetMessageStatus is called with this AsyncID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern int BeginGetMessageStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// The outputs follow the same order as in GetMessageStatus, IsRead then Answer, after the
        /// AsyncID. The marshaler maps arguments by position, so reordering them or changing the
        /// bool marshaling breaks the match with the COM signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndGetMessageStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, out bool IsRead, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Answer);
        
        /// <summary>
        /// Only CommandName goes in; CommandID and Content both come back as out BSTRs from a
        /// single call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern int GetCommand([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CommandName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string CommandID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// Defers both CommandID and Content to EndGetCommand; the only output at this step is the
        /// AsyncID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern int BeginGetCommand([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CommandName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// Returns the same two strings as GetCommand, in the same order, together with the
        /// DALDAVELReturn for the operation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndGetCommand([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string CommandID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// Returns the whole value as one string. GetPropertyPart takes the same PropertyName plus
        /// a position range, and GetPropertyArray returns a VARIANT instead of a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern int GetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// The value of PropertyName is not returned here; it comes back only through
        /// EndGetProperty's Content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern int BeginGetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// Content is an out BSTR, as in GetProperty, and is written only by this End call, not by
        /// the Begin call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndGetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// FromPosition and ToPosition cross as plain 32-bit ints with no managed check. Whether
        /// the range is inclusive, and how out-of-range or reversed positions are treated, is
        /// decided by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual extern int GetPropertyPart([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// Fixes the position range at the Begin step; EndGetPropertyPart takes only the AsyncID
        /// and has no way to change it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern int BeginGetPropertyPart([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// Delivers the string for the range given to BeginGetPropertyPart; the range itself is not
        /// passed again here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndGetPropertyPart([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// Size is an out int written by the COM side. It is the only property getter whose output
        /// is neither a string nor a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        public virtual extern int GetPropertySize([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, out int Size);
        
        /// <summary>
        /// Like the other Begin methods, its sole output is the AsyncID; Size waits for
        /// EndGetPropertySize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual extern int BeginGetPropertySize([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// Size follows the AsyncID as an out int, matching the GetPropertySize signature apart
        /// from the added DALDAVELReturn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndGetPropertySize([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, out int Size);
        
        /// <summary>
        /// Writes no PropertyID, yet EndSetProperty hands one back, so a caller that needs that
        /// value must use the Begin and End pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        public virtual extern int SetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content);
        
        /// <summary>
        /// Both the name and the content go in at this step; nothing but the AsyncID comes out
        /// until EndSetProperty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual extern int BeginSetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// PropertyID is an extra output that SetProperty does not offer; it arrives as an out
        /// BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndSetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string PropertyID);
        
        /// <summary>
        /// The window handle crosses by value as a 32-bit int marked In, so the COM side cannot
        /// write it back. The result is the int retval, as with LogIn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual extern int LogInDlg([System.Runtime.InteropServices.InAttribute()] int hWnd);
        
        /// <summary>
        /// Takes a Name like ProfileLoad and ProfileRemove, but its DispId, 54, is outside the 16
        /// to 18 run of those two.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        public virtual extern int ProfileAdd([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Synchronous counterpart of BeginLogOut and EndLogOut; it waits for the COM call and
        /// reports through the int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        public virtual extern int LogOut();
        
        /// <summary>
        /// Takes no input other than the out AsyncID, matching BeginLogIn's shape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        public virtual extern int BeginLogOut([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// Takes only the AsyncID and has no out parameters, so the DALDAVELReturn is its whole
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndLogOut([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT. A SAFEARRAY inside that
        /// VARIANT arrives as a managed System.Array, so callers cast Content to the array type
        /// they expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        public virtual extern int GetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// Content is not part of this call; it arrives as a VARIANT from EndGetPropertyArray.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        public virtual extern int BeginGetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// Content comes back as a VARIANT, just as in GetPropertyArray, and needs the same cast on
        /// the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndGetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// Combines GetPropertyPart's position range with GetPropertyArray's VARIANT output; the
        /// positions are passed through unchecked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        public virtual extern int GetPropertyPartArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// The range is fixed here at the Begin step, as in BeginGetPropertyPart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        public virtual extern int BeginGetPropertyPartArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// Takes only the AsyncID and yields the VARIANT content for the range given to
        /// BeginGetPropertyPartArray.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndGetPropertyPartArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// Content goes in as a VARIANT. A managed array passed here is marshaled as a SAFEARRAY,
        /// and null becomes an empty VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        public virtual extern int SetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Content);
        
        /// <summary>
        /// Content is marshaled into a VARIANT at the time of this call, so later changes to the
        /// managed object are not part of the operation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        public virtual extern int BeginSetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Content, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// Returns a PropertyID as an out BSTR, like EndSetProperty; SetPropertyArray offers no
        /// such output.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn EndSetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string PropertyID);
        
        /// <summary>
        /// Takes the AsyncID written by BeginLogIn. It is void and hidden from browsers; the login
        /// outcome is read with EndLogIn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncLogIn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes the ID from BeginLogOut, whose result is read with EndLogOut.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncLogOut([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes the ID from BeginSendMessage. The MessageID is not delivered here; it comes only
        /// from EndSendMessage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncSendMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes the ID from BeginGetMessageStatus; IsRead and Answer come from
        /// EndGetMessageStatus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncGetMessageStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes the ID from BeginGetCommand; the command data is read with EndGetCommand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncGetCommand([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes the ID from BeginGetProperty; Content is read with EndGetProperty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncGetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes the ID from BeginGetPropertyPart, whose range was fixed when the operation began.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncGetPropertyPart([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes the ID from BeginGetPropertySize; the int Size comes from EndGetPropertySize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncGetPropertySize([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes the ID from BeginSetProperty; the PropertyID comes from EndSetProperty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncSetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes the ID from BeginGetPropertyArray; the VARIANT content comes from
        /// EndGetPropertyArray.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncGetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes the ID from BeginGetPropertyPartArray; it ends the run of DispIds 67 to 78, one
        /// member for each of the twelve Begin methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncGetPropertyPartArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes the ID from BeginSetPropertyArray, the last of the twelve operation-specific
        /// members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void _OnAsyncSetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Takes an AsyncID and returns only a DALDAVELReturn, with no operation-specific outputs.
        /// Its signature therefore fits an ID from any Begin method, whereas each End method also
        /// delivers its own operation's data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DALDAVELReturn GetAsyncStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Combines LogInDlg's window-handle input with BeginLogIn's AsyncID output. In() is the
        /// same InAttribute written in short form. There is no End or _OnAsync member named for
        /// this call, so GetAsyncStatus is the member whose signature fits its ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        public virtual extern int LogInAsyncDlg([System.Runtime.InteropServices.In()] int hWnd, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
    }
    
    /// <summary>
    /// Shares its GUID with the DALDAVELReturn interface, so the CoClass attribute there resolves
    /// to this class. ClassInterfaceType.None means no class interface is generated for it, and
    /// callers work through the interface types. Unlike DALDAVELClientClass, it carries no
    /// FCanCreate flag.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3F9B0D05-87D4-43B2-A39E-0B5EB93DCABD")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DALDAVELReturnClass {
        
        /// <summary>
        /// This declaration is not marked override, so it hides object.ToString. A call through an
        /// object-typed reference reaches the managed object.ToString, not DispId 7; call it
        /// through DALDAVELReturnClass or the interface to get the COM text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToString();
    }
}

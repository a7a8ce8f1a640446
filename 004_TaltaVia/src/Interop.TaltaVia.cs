#pragma warning disable 1591

namespace TaltaVia
{
    /// <summary>
    /// The GUID is the interface ID the COM runtime uses in QueryInterface, so it must stay
    /// identical to the one in the type library or casts to this interface fail. TypeLibType 4288
    /// combines the dual, dispatchable and nonextensible flags.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("87B13E1F-1F48-4BDB-B0EE-0E9732D4A800")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)((short)4288))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRWSReturn
    {
        /// <summary>
        /// Calling ToString through this interface reaches the COM method with DispId 7, not
        /// object.ToString. The BSTR result arrives as a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToString();
    }
    
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this as a dual interface and
    /// binds early-bound calls by vtable slot. Members must therefore stay in exactly this order.
    /// Adding, removing or reordering one shifts every later slot and makes calls land on the wrong
    /// native method.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8B130D4C-027A-4E01-A3D5-E56E152EC5A6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)((short)4288))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRWSScriptClient
    {
        /// <summary>
        /// The DispIds must match the type library, because late-bound callers use them. Gaps in
        /// the numbering, such as 24 to 29 and 48 to 53, are allowed and must not be closed up. The
        /// int is the method's retval. A failing HRESULT never shows up here; it is thrown as a
        /// COMException instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileLoad([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileSave();
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileRemove([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// LogIn blocks until it returns. BeginLogIn with EndLogIn is the non-blocking form of the
        /// same operation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogIn();
        
        /// <summary>
        /// MessageID comes back as a VARIANT boxed into object. Its runtime type depends on the
        /// server, so convert it explicitly before passing it on. GetMessageStatus, for example,
        /// expects a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SendMessage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object MessageID);
        
        /// <summary>
        /// Each Begin method hands back its AsyncID as an object, but the matching End method,
        /// GetAsyncStatus and RemoveAsyncQuery take a string. The caller converts the ID between
        /// the two calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginLogIn([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginSendMessage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// The End methods take the string form of an ID that a Begin call produced. Their result
        /// type is declared as RWSReturn, which is not this file's IRWSReturn interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndLogIn([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// MessageID here carries the same value the synchronous SendMessage would have returned
        /// through its out parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndSendMessage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object MessageID);
        
        /// <summary>
        /// This removes a single pending query by its AsyncID. RemoveAllAsyncQuery, next, takes no
        /// ID and applies to every query at once.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveAsyncQuery([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveAllAsyncQuery();
        
        /// <summary>
        /// IsRead and Answer are both VARIANT outputs. Unbox them according to their runtime type
        /// rather than assuming bool or string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetMessageStatus([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object IsRead, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Answer);
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetMessageStatus([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetMessageStatus([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object IsRead, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Answer);
        
        /// <summary>
        /// CommandID and Content are filled in together from one call. Both are VARIANTs and need
        /// an explicit conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CommandName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object CommandID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CommandName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object CommandID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// GetProperty returns Content as a VARIANT. SetProperty, by contrast, takes Content as a
        /// BSTR, so the types on reading and writing are not symmetric.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// FromPosition and ToPosition are passed through as plain 32-bit ints. Their base and
        /// whether the end is inclusive are decided by the server, so take the size from
        /// GetPropertySize before choosing a range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertyPart([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertyPart([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetPropertyPart([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// Size is a VARIANT, not an int. Convert it before using it as a bound for
        /// GetPropertyPart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertySize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Size);
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertySize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetPropertySize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Size);
        
        /// <summary>
        /// Content is marshalled as a BSTR, so a null string reaches the server as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content);
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginSetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndSetProperty returns a PropertyID through its out parameter, unlike the synchronous
        /// SetProperty, which returns only the int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndSetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PropertyID);
        
        /// <summary>
        /// The window handle is declared as a 32-bit int. Pass the owner window handle converted to
        /// int, for example with IntPtr.ToInt32.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogInDlg([System.Runtime.InteropServices.In()] int hWnd);
        
        /// <summary>
        /// ProfileAdd sits at DispId 54, away from the other profile methods at 16 to 18. Its slot
        /// position still follows declaration order, so it must stay exactly here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileAdd([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogOut();
        
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginLogOut([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndLogOut([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// The Array variants exchange Content as a VARIANT, which may wrap a SAFEARRAY. Inspect
        /// the runtime type of the result before casting it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertyPartArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertyPartArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetPropertyPartArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// Content is passed as a VARIANT. A managed array is marshalled as a SAFEARRAY, and null
        /// becomes an empty VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Content);
        
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginSetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Content, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndSetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PropertyID);
        
        /// <summary>
        /// GetAsyncStatus queries a pending operation by its string AsyncID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn GetAsyncStatus([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// This combines the window-handle argument of LogInDlg with the AsyncID output of the
        /// Begin methods. Complete it with the same string conversion of the ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogInAsyncDlg([System.Runtime.InteropServices.In()] int hWnd, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
    }
}

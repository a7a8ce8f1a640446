#pragma warning disable 1591

namespace TaltaVia
{
    /// <summary>
    /// The GUID is the IID of IRWSReturn, and ComImport marks the interface as defined in COM
    /// rather than in .NET. Casting a COM object to IRWSReturn therefore issues QueryInterface for
    /// this IID, and the cast fails with InvalidCastException when the object does not answer it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("87B13E1F-1F48-4BDB-B0EE-0E9732D4A800")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRWSReturn
    {
        /// <summary>
        /// With no InterfaceType attribute the interface is dual, so early-bound calls go through
        /// vtable slots in declaration order while late-bound callers use the DispIds. Moving,
        /// adding or removing a member shifts every later slot and makes calls land on the wrong
        /// COM method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Code { get; }
        
        /// <summary>
        /// This is a set-only property, so it yields a single propput at DispId 2 with no getter.
        /// Reading the value goes through Code at DispId 1, and writing it goes through this
        /// separate name and DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int _Code { set; }
        
        /// <summary>
        /// Info arrives as a BSTR by default and is converted to a managed string, and a null BSTR
        /// comes back as null. The odd DispIds (1, 3, 5) read the values and the even ones (2, 4,
        /// 6) write them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string Info { get; }
        
        /// <summary>
        /// This is the write side of Info, paired the same way _Code pairs with Code. Code that
        /// assigns Info must use this name, since Info itself has no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string _Info { set; }
        
        /// <summary>
        /// InfoExt is read-only, like Info, and is the third value the result object carries next
        /// to Code and Info.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string InfoExt { get; }
        
        /// <summary>
        /// This is the write side of InfoExt at DispId 6, and it is the last setter before ToString
        /// at DispId 7.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string _InfoExt { set; }
        
        /// <summary>
        /// ToString is declared on the interface with a BSTR return, so a call through an
        /// IRWSReturn reference goes to the COM method at DispId 7. A call through a plain object
        /// reference uses the runtime's default ToString for the wrapper instead of this one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToString();
    }
    
    /// <summary>
    /// This IID is the one queried when a COM object is cast to IRWSScriptClient. For every shared
    /// member, the DispIds match IRWSClient, but every out parameter here is a VARIANT mapped to
    /// object (UnmanagedType.Struct), and the End* calls return RWSReturn.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8B130D4C-027A-4E01-A3D5-E56E152EC5A6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IRWSScriptClient
    {
        /// <summary>
        /// A property declared with both get and set takes two vtable slots, getter first, and
        /// shares one DispId for propget and propput. Dropping either accessor would shift the
        /// slots of every member that follows.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Url { get; set; }
        
        /// <summary>
        /// Proxy is a plain BSTR property. The interface itself does not tie it to ProxyPort; the
        /// two are set independently.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Proxy { get; set; }
        
        /// <summary>
        /// ProxyPort travels as a 32-bit signed int (VT_I4 for late-bound callers). Its range is
        /// that of Int32.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int ProxyPort { get; set; }
        
        /// <summary>
        /// Timeout is an int like ProxyPort. The declaration fixes only its type and DispId, not
        /// its unit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int Timeout { get; set; }
        
        /// <summary>
        /// Group, User and Lang are independent read/write BSTR properties at DispIds 5 to 7.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string Group { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string User { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string Lang { get; set; }
        
        /// <summary>
        /// On this dual interface a bool property marshals as VARIANT_BOOL by default, with true
        /// sent as -1 and false as 0. When a value is read, any nonzero VARIANT_BOOL becomes true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        bool IsSafe { get; set; }
        
        /// <summary>
        /// Pass sits at DispId 9, after IsSafe, so the credential-like properties User and Pass are
        /// not adjacent in the vtable. Their order must be kept as is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        string Pass { get; set; }
        
        /// <summary>
        /// IsLogin has a setter as well as a getter, so it is writable through this interface and
        /// not only reported.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        bool IsLogin { get; set; }
        
        /// <summary>
        /// IsUseExceptions is a read/write bool, declared just before the read-only error values at
        /// DispIds 12 to 15.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        bool IsUseExceptions { get; set; }
        
        /// <summary>
        /// ErrCode, ErrInfo and ErrInfoExt have getters only, so each takes a single vtable slot
        /// and cannot be assigned through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        int ErrCode { get; }
        
        /// <summary>
        /// ErrInfo is a read-only BSTR at DispId 13, between ErrCode and ErrInfoExt.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        string ErrInfo { get; }
        
        /// <summary>
        /// ErrInfoExt is the third read-only value, and it lines up with InfoExt on IRWSReturn by
        /// name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        string ErrInfoExt { get; }
        
        /// <summary>
        /// Err returns DALDAVELReturn in both client interfaces, while the End* calls and
        /// GetAsyncStatus of this interface return RWSReturn. Code holding one of these results
        /// should not assume it is the other type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        DALDAVELReturn Err { get; }
        
        /// <summary>
        /// The DispIds must match the type library, because late-bound callers use them. Gaps in
        /// the numbering, such as 25 and 67 to 78, are allowed and must not be closed up. The
        /// int is the method's retval. A failing HRESULT never shows up here; it is thrown as a
        /// COMException instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileLoad([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// ProfileSave takes no arguments, unlike ProfileLoad, ProfileRemove and ProfileAdd, which
        /// each take a profile name as a BSTR. Its result is only the int status.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileSave();
        
        /// <summary>
        /// ProfileRemove takes the same single BSTR name that ProfileLoad and ProfileAdd take.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileRemove([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// LogIn is the synchronous counterpart of BeginLogIn/EndLogIn. It returns a bare int
        /// rather than a result object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogIn();
        
        /// <summary>
        /// Here MessageID comes back as a VARIANT in an object, so the caller reads its value from
        /// the object. IRWSClient declares the same DispId 20 with an out string instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SendMessage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object MessageID);
        
        /// <summary>
        /// BeginLogIn hands back AsyncID as a VARIANT. EndLogIn, GetAsyncStatus and
        /// RemoveAsyncQuery take the id as a BSTR, so the value must be passed on in its string
        /// form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginLogIn([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// BeginSendMessage takes the same Name and Content as SendMessage but yields only an
        /// AsyncID. The MessageID becomes available through EndSendMessage.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginSendMessage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndLogIn takes the AsyncID from BeginLogIn and returns an RWSReturn marshaled as an
        /// interface pointer. A null pointer from COM arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndLogIn([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// EndSendMessage returns both a result object and, as a VARIANT out, the MessageID that
        /// the synchronous SendMessage would have given directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndSendMessage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object MessageID);
        
        /// <summary>
        /// SessionID and SessionPass are plain read/write BSTR properties at DispIds 26 and 27.
        /// Nothing in the declaration links them to User and Pass.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        string SessionID { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        string SessionPass { get; set; }
        
        /// <summary>
        /// MaxAsyncCount is a read/write int, placed right before the two methods that remove
        /// pending asynchronous queries.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        int MaxAsyncCount { get; set; }
        
        /// <summary>
        /// RemoveAsyncQuery takes one AsyncID as a BSTR, the same id form that the End* calls and
        /// GetAsyncStatus accept.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveAsyncQuery([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// RemoveAllAsyncQuery takes no id and returns only an int status.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveAllAsyncQuery();
        
        /// <summary>
        /// IsRead and Answer both come back as VARIANTs here, whereas IRWSClient types them as bool
        /// and string. The MessageName and MessageID inputs are BSTRs in both interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetMessageStatus([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object IsRead, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Answer);
        
        /// <summary>
        /// BeginGetMessageStatus takes the same two BSTR inputs as GetMessageStatus and defers
        /// IsRead and Answer to EndGetMessageStatus.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetMessageStatus([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndGetMessageStatus returns the result object plus the same two VARIANT outs that
        /// GetMessageStatus fills synchronously.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetMessageStatus([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object IsRead, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Answer);
        
        /// <summary>
        /// GetCommand takes one BSTR name and fills two VARIANT outs, CommandID and Content. The
        /// int return is separate from both.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CommandName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object CommandID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// BeginGetCommand needs only the command name. Both outs of the synchronous form move to
        /// EndGetCommand.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CommandName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndGetCommand mirrors GetCommand's two outs, with the status carried by the returned
        /// RWSReturn rather than an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetCommand([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object CommandID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// GetProperty reads a whole property's Content as a VARIANT. GetPropertyPart and
        /// GetPropertySize take the same PropertyName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// BeginGetProperty yields only the AsyncID. Content is fetched later by EndGetProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndGetProperty returns the result object and the property Content as a VARIANT out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// This is the same call as GetProperty plus two by-value int positions, FromPosition then
        /// ToPosition. The sibling GetPropertyPartArray at DispId 61 has the same inputs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertyPart([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// BeginGetPropertyPart carries both positions at the start, so EndGetPropertyPart takes
        /// only the AsyncID and the Content out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertyPart([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndGetPropertyPart returns the result object with the part's Content as a VARIANT out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetPropertyPart([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// Size comes back as a VARIANT here, while IRWSClient declares it as out int. The int
        /// return value is a separate status.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertySize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Size);
        
        /// <summary>
        /// BeginGetPropertySize takes only the property name and yields an AsyncID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertySize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndGetPropertySize returns the size through a VARIANT out alongside the result object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetPropertySize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Size);
        
        /// <summary>
        /// SetProperty takes PropertyName and Content as BSTR inputs and has no out parameter. Only
        /// the asynchronous EndSetProperty reports a PropertyID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content);
        
        /// <summary>
        /// BeginSetProperty sends both inputs at once and yields an AsyncID for EndSetProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginSetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndSetProperty returns the result object plus a PropertyID out as a VARIANT, a value the
        /// synchronous SetProperty does not return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndSetProperty([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PropertyID);
        
        /// <summary>
        /// IsAnonymous, IsStorePass, IsDefaultProfile and IsShowLoginWindow are four read/write
        /// bools at DispIds 49 to 52. Each uses VARIANT_BOOL marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        bool IsAnonymous { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        bool IsStorePass { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        bool IsDefaultProfile { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        bool IsShowLoginWindow { get; set; }
        
        /// <summary>
        /// hWnd travels by value as a 32-bit int. [In] only restates the default direction for a
        /// by-value argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogInDlg([System.Runtime.InteropServices.In()] int hWnd);
        
        /// <summary>
        /// ProfileAdd sits at DispId 54, apart from ProfileLoad, ProfileSave and ProfileRemove at
        /// 16 to 18, and takes the same BSTR name they do.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileAdd([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// LogOut is the synchronous form of the BeginLogOut/EndLogOut pair that follows it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogOut();
        
        /// <summary>
        /// BeginLogOut takes no inputs besides the out AsyncID, just like BeginLogIn.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginLogOut([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndLogOut takes the id from BeginLogOut and has no extra out, like EndLogIn.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndLogOut([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// The array family passes Content as a VARIANT in both client interfaces. A SAFEARRAY
        /// inside it reaches managed code as a managed array boxed in the object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// BeginGetPropertyArray yields an AsyncID, and the array content is returned later by
        /// EndGetPropertyArray.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndGetPropertyArray returns the result object with the array content as a VARIANT out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// This takes the same name and two by-value positions as GetPropertyPart, but Content
        /// holds the VARIANT array form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertyPartArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// BeginGetPropertyPartArray fixes the name and both positions at the start, so only the
        /// AsyncID is needed to finish.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertyPartArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndGetPropertyPartArray is the asynchronous end of GetPropertyPartArray, returning
        /// Content as a VARIANT out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndGetPropertyPartArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// Content is an input VARIANT here. A managed array passed in is wrapped as a SAFEARRAY
        /// inside the VARIANT on its way to COM.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Content);
        
        /// <summary>
        /// BeginSetPropertyArray takes the same VARIANT Content input as SetPropertyArray and
        /// yields an AsyncID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginSetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Content, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
        
        /// <summary>
        /// EndSetPropertyArray returns a PropertyID out as a VARIANT, the same way EndSetProperty
        /// does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn EndSetPropertyArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PropertyID);
        
        /// <summary>
        /// GetAsyncStatus takes any AsyncID as a BSTR, whichever Begin* call produced it. Unlike
        /// the End* calls, it has no out parameters and returns only the RWSReturn.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RWSReturn GetAsyncStatus([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// ProfileName is a read/write BSTR at DispId 80, next to the profile methods by name but
        /// far from them in the vtable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        string ProfileName { get; set; }
        
        /// <summary>
        /// LogInAsyncDlg combines LogInDlg's by-value int hWnd with BeginLogIn's VARIANT AsyncID
        /// out. The id it yields goes to the same End and status calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogInAsyncDlg([System.Runtime.InteropServices.In()] int hWnd, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AsyncID);
    }
    
    /// <summary>
    /// The client's own interface: the members of DALDAVELClientClass with the properties the
    /// wrapper forwards, in DispId order.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IRWSClient
    {
        /// <summary>
        /// Unlike IRWSReturn and IRWSScriptClient, IRWSClient has neither ComImport nor a Guid
        /// attribute. Its shared members keep the same DispIds as IRWSScriptClient, so a late-bound
        /// call by DispId reaches the matching member of either interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Url { get; set; }
        
        /// <summary>
        /// Proxy has the same BSTR type and DispId 2 as in IRWSScriptClient. The property block at
        /// DispIds 1 to 15 matches that interface member for member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Proxy { get; set; }
        
        /// <summary>
        /// ProxyPort is an Int32 at DispId 3, as in the script interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int ProxyPort { get; set; }
        
        /// <summary>
        /// Timeout is an int at DispId 4, with no unit fixed by the declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int Timeout { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string Group { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string User { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string Lang { get; set; }
        
        /// <summary>
        /// IsSafe marshals as VARIANT_BOOL by default, as do all bools in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        bool IsSafe { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        string Pass { get; set; }
        
        /// <summary>
        /// IsLogin is settable here as well, with the same get and set slots as in
        /// IRWSScriptClient.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        bool IsLogin { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        bool IsUseExceptions { get; set; }
        
        /// <summary>
        /// ErrCode is read-only, so it has one slot. The next two error values follow the same
        /// pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        int ErrCode { get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        string ErrInfo { get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        string ErrInfoExt { get; }
        
        /// <summary>
        /// Err returns DALDAVELReturn, the same type the End* methods of this interface return, so
        /// results of Err and of the End* calls can be handled as one type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        DALDAVELReturn Err { get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileLoad([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileSave();
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileRemove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogIn();
        
        /// <summary>
        /// MessageID is an out BSTR here rather than a VARIANT. A null BSTR from COM arrives as a
        /// null string, so callers should check it before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SendMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MessageID);
        
        /// <summary>
        /// BeginLogIn yields AsyncID directly as a string, so it can be passed unchanged to
        /// EndLogIn, GetAsyncStatus or RemoveAsyncQuery.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginLogIn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// BeginSendMessage takes the same inputs as SendMessage, and its string AsyncID is what
        /// EndSendMessage expects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginSendMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// EndLogIn returns DALDAVELReturn as an interface pointer, where the script interface
        /// returns RWSReturn at the same DispId 23.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndLogIn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// EndSendMessage gives MessageID as an out string, the same form SendMessage uses, so both
        /// paths feed GetMessageStatus's MessageID input alike.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndSendMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MessageID);
        
        /// <summary>
        /// FNonBrowsable hides _OnAsync from object browsers only; it stays reachable by DispId 25
        /// and by its vtable slot. Because a dual interface's vtable follows declaration order,
        /// removing this void member would move every later member to another slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsync([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// SessionID is a read/write BSTR at DispId 26, the first number after the hidden _OnAsync.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        string SessionID { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        string SessionPass { get; set; }
        
        /// <summary>
        /// MaxAsyncCount is a read/write Int32 at DispId 28, as in IRWSScriptClient.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        int MaxAsyncCount { get; set; }
        
        /// <summary>
        /// RemoveAsyncQuery takes the same string AsyncID that every Begin* method and
        /// LogInAsyncDlg hand out here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveAsyncQuery([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// RemoveAllAsyncQuery takes no arguments and returns only the int status.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveAllAsyncQuery();
        
        /// <summary>
        /// IsRead is a plain out bool with no MarshalAs, so it takes the default VARIANT_BOOL form.
        /// Answer is an out BSTR, where the script interface uses VARIANTs for both.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetMessageStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageID, out bool IsRead, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Answer);
        
        /// <summary>
        /// BeginGetMessageStatus takes two BSTR inputs, and its AsyncID is an out string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetMessageStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MessageID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// EndGetMessageStatus returns the same typed bool and string outs as GetMessageStatus,
        /// plus the DALDAVELReturn result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndGetMessageStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, out bool IsRead, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Answer);
        
        /// <summary>
        /// GetCommand returns CommandID and Content as out BSTRs, in that order, after the BSTR
        /// CommandName input.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCommand([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CommandName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string CommandID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// BeginGetCommand needs only the name. Both string outs are returned later by
        /// EndGetCommand.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetCommand([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CommandName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// EndGetCommand returns the same two string outs as GetCommand, in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndGetCommand([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string CommandID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// GetProperty's Content is a string here. The Array variants below keep Content as a
        /// VARIANT object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// BeginGetProperty yields a string AsyncID for EndGetProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// EndGetProperty returns Content as an out BSTR with the DALDAVELReturn result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndGetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// GetPropertyPart takes FromPosition and ToPosition as by-value Int32s, the same inputs
        /// that GetPropertyPartArray at DispId 61 takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertyPart([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// BeginGetPropertyPart fixes the name and both positions when it starts the query.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertyPart([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// EndGetPropertyPart gives the part as an out string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndGetPropertyPart([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Content);
        
        /// <summary>
        /// Size is an out Int32 here, so its range is limited to that of Int32, while the script
        /// interface returns it as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertySize([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, out int Size);
        
        /// <summary>
        /// BeginGetPropertySize yields a string AsyncID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertySize([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// EndGetPropertySize returns Size as an out Int32, matching GetPropertySize.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndGetPropertySize([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, out int Size);
        
        /// <summary>
        /// SetProperty has BSTR inputs only and no out. The PropertyID appears only on the
        /// asynchronous path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content);
        
        /// <summary>
        /// BeginSetProperty carries PropertyName and Content and yields a string AsyncID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginSetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// EndSetProperty returns PropertyID as an out string, where the script interface gives a
        /// VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndSetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string PropertyID);
        
        /// <summary>
        /// The four bools at DispIds 49 to 52 have the same get and set layout as in
        /// IRWSScriptClient.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        bool IsAnonymous { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        bool IsStorePass { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        bool IsDefaultProfile { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        bool IsShowLoginWindow { get; set; }
        
        /// <summary>
        /// hWnd is a by-value Int32, as in the script interface. The InAttribute spelling is the
        /// same attribute as In().
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogInDlg([System.Runtime.InteropServices.InAttribute()] int hWnd);
        
        /// <summary>
        /// ProfileAdd takes a BSTR name like the other profile methods but sits at DispId 54.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ProfileAdd([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// LogOut is synchronous and returns only the int status.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogOut();
        
        /// <summary>
        /// BeginLogOut yields a string AsyncID, just like BeginLogIn.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginLogOut([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// EndLogOut takes only the AsyncID and returns DALDAVELReturn.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndLogOut([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// Even in this typed interface, GetPropertyArray keeps Content as a VARIANT object,
        /// because a SAFEARRAY inside it has no fixed managed element type here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// BeginGetPropertyArray yields a string AsyncID, while its content later arrives as a
        /// VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// EndGetPropertyArray mixes a BSTR id input with a VARIANT Content out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndGetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// GetPropertyPartArray has the same position inputs as GetPropertyPart, with Content kept
        /// as a VARIANT object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPropertyPartArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// BeginGetPropertyPartArray starts the ranged array read and yields a string AsyncID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginGetPropertyPartArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, int FromPosition, int ToPosition, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// EndGetPropertyPartArray returns Content as a VARIANT out with the DALDAVELReturn result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndGetPropertyPartArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Content);
        
        /// <summary>
        /// SetPropertyArray takes Content as an input VARIANT. A managed array passed here is
        /// converted to a SAFEARRAY inside it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Content);
        
        /// <summary>
        /// BeginSetPropertyArray is the same as SetPropertyArray plus an out string AsyncID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginSetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Content, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
        
        /// <summary>
        /// EndSetPropertyArray returns PropertyID as an out string, like EndSetProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn EndSetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string PropertyID);
        
        /// <summary>
        /// Each of the twelve Begin* methods has a hidden void _OnAsync member with the same suffix
        /// at DispIds 67 to 78, and each takes the AsyncID as a BSTR. The twelve are declared in
        /// the order of their DispIds, which must stay contiguous.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncLogIn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// _OnAsyncLogOut pairs with BeginLogOut. Like the others it is void, so it returns no
        /// status int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncLogOut([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// _OnAsyncSendMessage pairs with BeginSendMessage and takes that call's AsyncID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncSendMessage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// _OnAsyncGetMessageStatus pairs with BeginGetMessageStatus at DispId 70.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncGetMessageStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// _OnAsyncGetCommand pairs with BeginGetCommand at DispId 71.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncGetCommand([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// _OnAsyncGetProperty pairs with BeginGetProperty at DispId 72.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncGetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// _OnAsyncGetPropertyPart pairs with BeginGetPropertyPart at DispId 73.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncGetPropertyPart([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// _OnAsyncGetPropertySize pairs with BeginGetPropertySize at DispId 74.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncGetPropertySize([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// _OnAsyncSetProperty pairs with BeginSetProperty at DispId 75.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncSetProperty([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// _OnAsyncGetPropertyArray pairs with BeginGetPropertyArray at DispId 76.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncGetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// _OnAsyncGetPropertyPartArray pairs with BeginGetPropertyPartArray at DispId 77.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncGetPropertyPartArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// _OnAsyncSetPropertyArray is the last hidden member, at DispId 78. The numbering then
        /// resumes at 79 with GetAsyncStatus, shared with the script interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnAsyncSetPropertyArray([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// GetAsyncStatus takes any string AsyncID and returns DALDAVELReturn, with no out
        /// parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DALDAVELReturn GetAsyncStatus([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AsyncID);
        
        /// <summary>
        /// ProfileName is a read/write BSTR at DispId 80, as in IRWSScriptClient.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        string ProfileName { get; set; }
        
        /// <summary>
        /// LogInAsyncDlg takes a by-value Int32 hWnd and returns a string AsyncID that fits
        /// EndLogIn and the other id-taking calls directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LogInAsyncDlg([System.Runtime.InteropServices.In()] int hWnd, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string AsyncID);
    }
    
    /// <summary>
    /// Shows the property pages of the object handed in, either the named page or all of them.
    /// </summary>
    public interface IDialogHelper
    {
        /// <summary>
        /// IDialogHelper has no ComImport, Guid or DispId attributes. The MarshalAs attributes set
        /// the BSTR and IUnknown forms used when calls cross into COM. pUnk goes across as a bare
        /// IUnknown pointer, so the receiving side must QueryInterface for any more specific
        /// interface it needs.
        /// </summary>
        void ShowPage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCaption, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnk);
        
        /// <summary>
        /// ShowSpecifiedPages has the same caption and IUnknown object parameters as ShowPage, in
        /// the same order, but without bstrID between them.
        /// </summary>
        void ShowSpecifiedPages([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCaption, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnk);
    }
}

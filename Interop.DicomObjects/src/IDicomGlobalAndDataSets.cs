#pragma warning disable CS1591

namespace DicomObjects
{
    /// <summary>
    /// Dispatch-only interface (InterfaceIsIDispatch) marked with TypeLibType FDispatchable, the
    /// dispatchable flag. Calls go through IDispatch by DispId, so each DispId must match the type
    /// library, while member order here carries no meaning. PreserveSig on the members means the
    /// runtime does not turn a failing HRESULT into an exception for them.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("3A4DC680-A3DA-4C10-8BA8-E563767EF8FD")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomGlobal
    {
        
        /// <summary>
        /// NewUID takes no arguments, and its BSTR result is converted into a managed string.
        /// Nothing here stores or caches the value, so every call goes to the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(202)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string NewUID();

        /// <summary>
        /// The path travels as a BSTR, and the result is marshaled as an interface pointer wrapped
        /// as DicomObjects.DicomImage. IDicomDataSets also has a ReadFile, under DispId 7 and
        /// returning DicomDataSet; the two are separate dispatch members that only share a name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(203)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        DicomObjects.DicomImage ReadFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// The getter and the setter below share DispId 206, which is how IDispatch pairs the get
        /// and put halves of one property under a single member id. Changing one DispId without the
        /// other would split them into two unrelated members.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(206)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_RegString([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Setter half of the pair: Name and p1 are passed in that order, both as BSTRs. Name
        /// matches the getter's single argument, and p1 is the value paired with it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispId(206)]
        void set_RegString([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string p1);

        /// <summary>
        /// Group and Element are declared as 32-bit ints, while DICOM tag group and element numbers
        /// are 16 bits each. For example, tag (0009,0010) is passed as Group 9 and Element 16. VR,
        /// VM and Description each travel as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(207)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AddDictionaryElement(int Group, int Element, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string VR, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string VM, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Description);

        /// <summary>
        /// Node, CallingAET and CalledAET are BSTRs, and Port is an int. The int result reaches the
        /// caller unchanged, and this declaration gives no meaning to its values.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(208)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int Echo([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Node, int Port, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CallingAET, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CalledAET);

        /// <summary>
        /// Level is a plain int with no range fixed here, and Text goes across as a BSTR. The call
        /// returns nothing to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispId(210)]
        void Log(int Level, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);

        /// <summary>
        /// Maps an int ID to a BSTR that is marshaled back as a managed string. DispIds need not be
        /// contiguous: 209 is skipped between Echo and Log.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(211)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ErrorString(int ID);

        /// <summary>
        /// Takes Echo's four leading parameters in the same order, plus Certificate. Certificate is
        /// marshaled as an IDispatch pointer, so the object passed must be one that COM can reach
        /// through IDispatch, not an arbitrary managed value. Its DispId 501 sits apart from the
        /// 2xx block.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispId(501)]
        int EchoSecure([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Node, int Port, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CallingAET, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CalledAET, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Certificate);
    }

    /// <summary>
    /// Uses the same dispatch-only setup as IDicomGlobal, under its own IID. DispIds are scoped per
    /// interface, so 206 here (ReadArray) does not collide with 206 on IDicomGlobal (RegString).
    /// Every member here that returns an object returns DicomDataSet, except ReadMemory, which
    /// returns DicomImage.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("6A3FC8D4-0072-11D1-A331-0040C711066C")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomDataSets
    {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, so late-bound callers that index the
        /// collection directly reach get__Item. Index is marshaled as a VARIANT
        /// (UnmanagedType.Struct), so any VARIANT-compatible value can be passed, and the COM side
        /// decides how to read it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        DicomObjects.DicomDataSet get__Item([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Index is a VARIANT, as in get__Item, while Destination is a 16-bit short. Destinations
        /// above 32767 therefore cannot be expressed through this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispId(3)]
        void Move([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index, short Destination);

        /// <summary>
        /// Takes the same VARIANT Index form as get__Item and Move, so a caller can pass one index
        /// value to all three.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Remove([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

        /// <summary>
        /// dataset is marshaled as an IDispatch pointer, so the argument must be an object that COM
        /// can reach through IDispatch.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispId(5)]
        void Add([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object dataset);

        /// <summary>
        /// Field also goes across as an IDispatch pointer, unlike the ReadFile, ReadURL and
        /// ReadDirectory members below, which take BSTR strings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispId(6)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        DicomObjects.DicomDataSet ReadField([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Field);

        /// <summary>
        /// The path is an In-marked BSTR, and the result is an interface pointer wrapped as
        /// DicomDataSet. This is distinct from IDicomGlobal.ReadFile, which returns DicomImage.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(7)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        DicomObjects.DicomDataSet ReadFile([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Unlike ReadFile, URL carries no In attribute. For a string passed by value this does not
        /// change the marshaling, since such strings are only ever passed in.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispId(8)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        DicomObjects.DicomDataSet ReadURL([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string URL);

        /// <summary>
        /// Has the same shape as ReadFile, a single BSTR named FileName and a DicomDataSet result,
        /// but its own DispId 9. DispId 10 is not used in this interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(9)]
        DicomObjects.DicomDataSet ReadDirectory([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Stream is marshaled as an IUnknown pointer, so whatever is passed must be an object that
        /// COM can reach. Which interface the component then expects from it is not fixed by this
        /// declaration.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(11)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        DicomObjects.DicomDataSet ReadStream([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Stream);

        /// <summary>
        /// Takes no arguments and returns nothing. DispId 200 opens the second numbering block of
        /// this interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(200)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Clear();

        /// <summary>
        /// Takes no arguments and returns the resulting DicomDataSet as an interface pointer
        /// wrapped for managed use.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispId(201)]
        DicomObjects.DicomDataSet AddNew();

        /// <summary>
        /// Handle is a 32-bit int tagged with the stdole OLE_HANDLE alias from the type library,
        /// and Length is a plain int. Unlike the other readers on this interface, this one returns
        /// DicomImage.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(204)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        DicomObjects.DicomImage ReadMemory([global::System.Runtime.InteropServices.ComAliasName("stdole.OLE_HANDLE")] int Handle, int Length);

        /// <summary>
        /// Object is typed as the DicomDataSet interface and is marshaled as an interface pointer.
        /// The int result is returned as is, and its values are defined by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispId(205)]
        int IndexOf([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] DicomObjects.DicomDataSet Object);

        /// <summary>
        /// Data is marshaled as a VARIANT, so a managed array passed here travels as a SAFEARRAY
        /// inside that VARIANT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(206)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        DicomObjects.DicomDataSet ReadArray([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Data);
    }
}

/*
 * Exposes two COM classes to managed code: a collection of DICOM data set objects, and a holder of
 * global helper operations. Neither class has a managed body. Every method is extern with
 * InternalCall, so the runtime hands each call to the COM object created from the class Guid.
 * Arguments and results are converted as each MarshalAs attribute states. The collection returns
 * DicomDataSet interfaces, while the global class returns strings, integers and DicomImage
 * interfaces. Nothing is stored on the managed side, so any ordering or lifetime rules belong
 * wholly to the COM component.
 */
namespace DicomObjects
{
    /// <summary>
    /// ComImport with FCanCreate means that new DicomDataSetsClass() makes the runtime create the
    /// COM object registered under this Guid. ClassInterfaceType.None means no extra class
    /// interface is generated, so callers reach the members through IDicomDataSets and
    /// DicomDataSets. Changing the Guid points this class at a different COM class.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.Guid("6A3FC8D5-0072-11D1-A331-0040C711066C")]
    public class DicomDataSetsClass : DicomObjects.IDicomDataSets, DicomObjects.DicomDataSets
    {
        /// <summary>
        /// DispId 0 makes this getter the default member, so late-bound callers can index the
        /// collection without naming Item. The index travels as a VARIANT (UnmanagedType.Struct),
        /// so a boxed integer, a string or any other variant-compatible value is passed on as
        /// given. Which kinds of index the COM side accepts is decided there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual DicomObjects.DicomDataSet get__Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Index goes across as a VARIANT, like the indexer's. Destination is a 16-bit short, so a
        /// caller holding an int position must cast it, and positions above 32767 cannot be
        /// expressed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)]
        public extern virtual void Move([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index, short Destination);
        
        /// <summary>
        /// Takes the same VARIANT index form as the indexer and Move.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)]
        public extern virtual void Remove([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// The data set argument is marshaled as an IDispatch pointer, which is a different form
        /// from the typed DicomDataSet interface that IndexOf takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)]
        public extern virtual void Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object dataset);
        
        /// <summary>
        /// Field is passed as IDispatch, and the result comes back as the DicomDataSet interface.
        /// That is the same result type as the indexer, AddNew and the ReadFile, ReadURL,
        /// ReadDirectory, ReadStream and ReadArray methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual DicomObjects.DicomDataSet ReadField([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Field);
        
        /// <summary>
        /// The file name crosses as a BSTR, and nothing on the managed side changes the text before
        /// it reaches the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual DicomObjects.DicomDataSet ReadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// The URL crosses as a BSTR, using the same string marshaling as ReadFile and
        /// ReadDirectory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual DicomObjects.DicomDataSet ReadURL([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string URL);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual DicomObjects.DicomDataSet ReadDirectory([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Stream is marshaled as a raw IUnknown pointer, so there is no managed type check. This
        /// declaration adds no conversion from System.IO.Stream to any COM stream interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual DicomObjects.DicomDataSet ReadStream([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Stream);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so the managed side learns nothing from the call
        /// itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(200)]
        public extern virtual void Clear();
        
        /// <summary>
        /// Returns the created element through the same DicomDataSet interface as the indexer and
        /// the Read methods. That lets it be passed straight to IndexOf.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(201)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual DicomObjects.DicomDataSet AddNew();
        
        /// <summary>
        /// Handle is a 32-bit int tagged with the stdole OLE_HANDLE alias, and Length is a separate
        /// int, so the caller supplies both values. Unlike the collection's other Read methods, the
        /// result is typed DicomImage rather than DicomDataSet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(204)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual DicomObjects.DicomImage ReadMemory([System.Runtime.InteropServices.ComAliasName("stdole.OLE_HANDLE")] int Handle, int Length);
        
        /// <summary>
        /// Takes the element as a typed DicomDataSet interface rather than a VARIANT. It returns a
        /// plain int position, and the COM side decides what value signals that the element is
        /// absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(205)]
        public extern virtual int IndexOf([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DicomObjects.DicomDataSet Object);
        
        /// <summary>
        /// Data travels as a VARIANT, so a managed array is wrapped as a SAFEARRAY inside it. For
        /// example, a byte[] becomes a VARIANT holding an array of unsigned bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(206)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual DicomObjects.DicomDataSet ReadArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data);
    }

    /// <summary>
    /// Follows the same creation rules as the collection class. new DicomGlobalClass() creates the
    /// COM object registered under this Guid, and its members are reached through IDicomGlobal and
    /// DicomGlobal. The class keeps no fields, so every call goes straight to the COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("59B72879-1F28-4C03-9A0C-515EF48D616B"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DicomGlobalClass : DicomObjects.IDicomGlobal, DicomObjects.DicomGlobal
    {
        
        // Methods:
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(202)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string NewUID();
        
        /// <summary>
        /// Has the same name as DicomDataSetsClass.ReadFile but returns a DicomImage interface
        /// instead of a DicomDataSet. Code moving between the two must therefore not assume the
        /// same return type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(203)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual DicomObjects.DicomImage ReadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        // Properties:
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(206)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_RegString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Shares DispId 206 with get_RegString, which makes the pair one indexed property keyed by
        /// Name. Late-bound callers read it with Name alone and write it with Name plus the new
        /// value p1. Both strings cross as BSTRs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(206)]
        public extern virtual void set_RegString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string p1);
        
        // Methods:
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(207)]
        public extern virtual void AddDictionaryElement(int Group, int Element, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VR, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VM, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Description);
        
        /// <summary>
        /// Node, CallingAET and CalledAET cross as BSTRs and Port as a plain int. The int result is
        /// handed back untouched. EchoSecure takes these same four arguments in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(208)]
        public extern virtual int Echo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Node, int Port, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CallingAET, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CalledAET);
        
        /// <summary>
        /// Level is a plain int with no range check on the managed side, and Text crosses as a
        /// BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(210)]
        public extern virtual void Log(int Level, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// ID is passed through unchanged, and the returned BSTR arrives as a .NET string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(211)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string ErrorString(int ID);
        
        /// <summary>
        /// Takes Echo's four arguments in the same order, then Certificate marshaled as an
        /// IDispatch pointer. The int result is returned untouched, as with Echo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(501)]
        public extern virtual int EchoSecure([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Node, int Port, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CallingAET, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CalledAET, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Certificate);
    }
}

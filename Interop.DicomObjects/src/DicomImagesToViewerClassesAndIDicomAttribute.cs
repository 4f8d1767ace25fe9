/*
 * Declares managed wrappers for a COM server's classes and one dispatch-only interface, so .NET
 * code can create these objects with new and call them as ordinary methods. Each class is marked
 * ComImport with a class GUID, so constructing one asks COM to create the registered server
 * object. Every extern method here has no managed body, and the runtime forwards each call through
 * the COM interop layer to that object. Arguments and results are converted as the MarshalAs
 * attributes direct: strings become BSTRs, object parameters become VARIANTs or IDispatch or
 * IUnknown pointers, and returned items come back as interface pointers. Classes that name an
 * event source interface also expose that source's events to managed subscribers.
 */
namespace DicomObjects
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the class ID COM uses to create the server object, and FCanCreate marks the
    /// class as creatable, which is what allows new DicomImagesClass(). ClassInterfaceType.None
    /// means no class interface is generated, so the members are reached through the implemented
    /// interfaces. Move, Remove and get__Item take their index as a VARIANT, so the wrapper does no
    /// checking and the server decides which index values it accepts; Move's Destination, by
    /// contrast, is a 16-bit short.
    /// </summary>
    [ComImport, Guid("4659FC30-0533-11D1-A338-0040C711066C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class DicomImagesClass : IDicomImages, DicomImages
    {
        // Methods
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Move([MarshalAs(UnmanagedType.Struct)] object Index, [In] short Destination);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(202)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomImage AddNew();
        /// <summary>
        /// URL crosses as a BSTR; a null .NET string is marshalled as a null BSTR, and what that
        /// means is up to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomImage ReadURL([MarshalAs(UnmanagedType.BStr), In] string URL);
        /// <summary>
        /// Unlike the other Read methods, which return a DicomImage, ReadArray returns a
        /// DicomDataSet; Data is a VARIANT, so a managed array passed here is wrapped as a
        /// SAFEARRAY inside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(206)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomDataSet ReadArray([MarshalAs(UnmanagedType.Struct), In] object Data);
        /// <summary>
        /// Stream crosses as a raw IUnknown pointer, so the argument must be a COM object or a
        /// managed object the runtime can expose through a COM-callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomImage ReadStream([MarshalAs(UnmanagedType.IUnknown), In] object Stream);
        /// <summary>
        /// Field is marshalled as an IDispatch pointer, so a managed object passed here is exposed
        /// to the server through its dispatch interface.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomImage ReadField([In, MarshalAs(UnmanagedType.IDispatch)] object Field);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In] object Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)][DispId(7)]
        public virtual extern DicomImage ReadFile([MarshalAs(UnmanagedType.BStr), In] string FileName);
        /// <summary>
        /// Add takes its image as IDispatch, whereas IndexOf takes a typed DicomImage interface, so
        /// the two accept differently marshalled arguments.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Add([MarshalAs(UnmanagedType.IDispatch), In] object Image);
        /// <summary>
        /// DispId 0 is the dispatch default member, so late-bound callers that index the collection
        /// directly reach get__Item; the get__ prefix marks it as a parameterized property getter,
        /// which C# cannot declare by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomImage get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// The parameter named Remove is only a Boolean flag passed to MakeMultiFrame and has no
        /// link to the Remove method at DispId 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)][DispId(200)]
        public virtual extern DicomImage MakeMultiFrame([In] bool Remove);
        [DispId(201), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        /// <summary>
        /// ComAliasName records that this int corresponds to the type library's OLE_HANDLE type;
        /// Length is passed beside it as a separate 32-bit count.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)][DispId(204)]
        public virtual extern DicomImage ReadMemory([ComAliasName("stdole.OLE_HANDLE"), In] int Handle, [In] int Length);
        /// <summary>
        /// IndexOf returns a plain int; the base of that position and the value reported for an
        /// image not in the collection both come from the server.
        /// </summary>
        [DispId(205), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int IndexOf([In, MarshalAs(UnmanagedType.Interface)] DicomImage Object);
    }

    /// <summary>
    /// BoundingPolygon and Threshold return a DicomLabel interface, so their results can be passed
    /// directly to DicomLabelsClass.Add or DicomViewerClass.DrawLabel.
    /// </summary>
    [Guid("FC53E7F4-A314-11D2-A46E-0040C711066C"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class DicomLabelClass : IDicomLabel, DicomLabel
    {
        // Methods
        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AddPoint([In] int x, [In] int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)][DispId(210)]
        public virtual extern DicomLabel BoundingPolygon();
        /// <summary>
        /// Rescale takes a typed DicomImage interface, so the argument must implement that
        /// interface, as the images returned by DicomImagesClass do.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Rescale([In, MarshalAs(UnmanagedType.Interface)] DicomImage Image);
        /// <summary>
        /// Min and Max cross as 32-bit floats, so double values must be narrowed before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(207)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomLabel Threshold([In] float Min, [In] float Max);
    }

    /// <summary>
    /// Unlike DicomImagesClass, this collection uses plain int indexes for get__Item, Move and
    /// Remove, so those calls involve no VARIANT conversion.
    /// </summary>
    [Guid("FC53E7F7-A314-11D2-A46E-0040C711066C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class DicomLabelsClass : IDicomLabels, DicomLabels
    {
        // Methods
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] DicomLabel Label);
        [DispId(200), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)][DispId(203)]
        public virtual extern DicomLabel AddNew();
        /// <summary>
        /// DispId 0 makes get__Item the default member for late-bound indexing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)][DispId(0)]
        public virtual extern DicomLabel get__Item([In] int Index);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Move([In] int Index, [In] int Destination);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(205)]
        public virtual extern int IndexOf([In, MarshalAs(UnmanagedType.Interface)] DicomLabel Object);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] int Index);
    }

    /// <summary>
    /// FControl marks the class as a control in the type library. ComSourceInterfaces names the
    /// event interface in the attribute's null-separated format, ended by a double null, and
    /// implementing IDicomLogEvents_Event lets managed code attach handlers to those events.
    /// </summary>
    [Guid("BE3650DF-E240-4FB1-B4CF-A694587B97F8"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ComSourceInterfaces("DicomObjects.IDicomLogEvents\0\0"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class DicomLogClass : IDicomLog, DicomLog, IDicomLogEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Clear();
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void FileClose();
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void FileOpen([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    [Guid("E65869D1-4CFF-41A6-A164-4D39D0D3CDEF"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class DicomPrintClass : IDicomPrint, DicomPrint
    {
        /// <summary>
        /// Raw and UseLabels are separate Boolean flags passed to the server together with the
        /// image, so their order in the call matters.
        /// </summary>
        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void PrintImage([In, MarshalAs(UnmanagedType.Interface)] DicomImage Image, [In] bool Raw, [In] bool UseLabels);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void PrintFilm();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void Open();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void Close();
        /// <summary>
        /// AnnotationID is a 16-bit short, so larger int values must be narrowed before the call.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AddAnnotation([In] short AnnotationID, [In, MarshalAs(UnmanagedType.BStr)] string AnnotationString);
    }

    [Guid("704E4312-EA12-11D0-A30D-0040C711066C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class DicomQueryClass : IDicomQuery, DicomQuery
    {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void MoveImages();
        [return: MarshalAs(UnmanagedType.Interface)][DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern DicomImages GetImages();
        /// <summary>
        /// DoRawQuery receives the request as a caller-built DicomDataSet, while DoQuery takes no
        /// arguments and so relies on whatever the server object already holds.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomDataSets DoRawQuery([In, MarshalAs(UnmanagedType.Interface)] DicomDataSet QueryDataSet);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(206)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomDataSet QueryDataSet();
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
        public virtual extern DicomDataSets DoQuery();
        [DispId(201)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern DicomImages GetUsingMove();
        /// <summary>
        /// MoveSync returns an int result, whereas MoveImages returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(205)]
        public virtual extern int MoveSync();
    }

    /// <summary>
    /// Creation works as for the other classes, and IDicomServerEvents is exposed as managed events
    /// through IDicomServerEvents_Event.
    /// </summary>
    [Guid("EA4AAAE5-3ABE-11D1-A395-0040C711066C"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("DicomObjects.IDicomServerEvents\0\0")]
    public class DicomServerClass : IDicomServer, DicomServer, IDicomServerEvents_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)][DispId(4)]
        public virtual extern object New([MarshalAs(UnmanagedType.BStr), In] string Type);
        /// <summary>
        /// Unlisten takes the same port number that was passed to Listen; the bool result of Listen
        /// comes from the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(108)]
        public virtual extern void Unlisten([In] int Port);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(107)]
        public virtual extern bool Listen([In] int Port);
        /// <summary>
        /// The Specific variants add an address BSTR, so ListenSpecific and UnlistenSpecific are
        /// paired by both Port and Address.
        /// </summary>
        [DispId(202), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool ListenSpecific([In] int Port, [MarshalAs(UnmanagedType.BStr), In] string Address);
        [DispId(203), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void UnlistenSpecific([In] int Port, [MarshalAs(UnmanagedType.BStr), In] string Address);
        /// <summary>
        /// Certificate is passed as IDispatch, so it must be an object the runtime can expose
        /// through a dispatch interface; NeedClientCertificate is a separate flag.
        /// </summary>
        [DispId(500)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool ListenSecure([In] int Port, [In, MarshalAs(UnmanagedType.IDispatch)] object Certificate, [In] bool NeedClientCertificate);
    }

    /// <summary>
    /// FLicensed marks the class as licensed, and FControl marks it as a control. Listen and
    /// Unlisten share DispIds 107 and 108 with DicomServerClass, but here the Specific variants use
    /// 210 and 211 instead of 202 and 203, so late-bound callers must use each class's own ids.
    /// </summary>
    [ComImport, Guid("853AAF97-E49C-11D0-A303-0040C711066C"), ComSourceInterfaces("DicomObjects.IDicomViewerEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class DicomViewerClass : IDicomViewer, DicomViewer, IDicomViewerEvents_Event
    {
        // Methods
        [DispId(10)][return: MarshalAs(UnmanagedType.IDispatch)][MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern object New([MarshalAs(UnmanagedType.BStr), In] string ObjectType);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(108)]
        public virtual extern void Unlisten([In] int Port);
        [DispId(107), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Listen([In] int Port);
        /// <summary>
        /// DrawLabel takes a typed DicomLabel interface, such as one returned by
        /// DicomLabelsClass.AddNew.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(111)]
        public virtual extern void DrawLabel([In, MarshalAs(UnmanagedType.Interface)] DicomLabel Label);
        /// <summary>
        /// ImageXPosition and ImageYPosition take the same x, y pair and each return one
        /// coordinate, so converting a point needs both calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(201)]
        public virtual extern int ImageXPosition([In] int x, [In] int y);
        [DispId(202), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int ImageYPosition([In] int x, [In] int y);
        /// <summary>
        /// The three Boolean flags go in the order ViewerLabels, ImageCellLabels, ImageTiedLabels;
        /// because all three are bool, swapping two still compiles and silently changes the
        /// request. The hits come back as a DicomLabels collection.
        /// </summary>
        [DispId(208)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern DicomLabels LabelHits([In] int x, [In] int y, [In] bool ViewerLabels, [In] bool ImageCellLabels, [In] bool ImageTiedLabels);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(210)]
        public virtual extern bool ListenSpecific([In] int Port, [MarshalAs(UnmanagedType.BStr), In] string Address);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(211)]
        public virtual extern void UnlistenSpecific([In] int Port, [MarshalAs(UnmanagedType.BStr), In] string Address);
        [DispId(500), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool ListenSecure([In] int Port, [In, MarshalAs(UnmanagedType.IDispatch)] object Certificate, [In] bool NeedClientCertificate);
        /// <summary>
        /// DispIds -550 and -552 are the standard OLE dispatch ids for Refresh and AboutBox, which
        /// lets containers invoke them without knowing this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-550)]
        public virtual extern void Refresh();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// InterfaceIsIDispatch makes every call late-bound through IDispatch::Invoke using the DispId,
    /// so member order here does not matter, but each DispId must match the server's.
    /// </summary>
    [ComImport, Guid("4FEE6A8C-E571-11D0-A305-0040C711066C"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IDicomAttribute
    {
        /// <summary>
        /// The root data set crosses as a typed interface pointer, and the result comes back as a
        /// VARIANT.
        /// </summary>
        [DispId(208), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UnicodeValue2([In, MarshalAs(UnmanagedType.Interface)] DicomDataSet RootDataSet);
        /// <summary>
        /// DateTime arguments and results are marshalled as OLE Automation DATE values; the bound
        /// that is returned is chosen by the server.
        /// </summary>
        [DispId(205), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        DateTime get_DateTimeFrom(DateTime MinDateTime);
        [DispId(206), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        DateTime get_DateTimeTo(DateTime MaxDateTime);
        /// <summary>
        /// Base is a 16-bit short, and the raw data comes back as a VARIANT.
        /// </summary>
        [DispId(500), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_RawData(short Base);
        /// <summary>
        /// VariantValue is declared as a method rather than a property because it takes the
        /// Simplify flag.
        /// </summary>
        [DispId(101), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object VariantValue(bool Simplify);
        /// <summary>
        /// DispId 0 makes Value the default member, so late-bound callers that read the attribute
        /// itself get this VARIANT.
        /// </summary>
        [DispId(0)]
        object Value { [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// Exists has only a getter; its DispId 102 is repeated on the accessor to match the
        /// property's.
        /// </summary>
        [DispId(102)]
        bool Exists { [DispId(102), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }
    }
}

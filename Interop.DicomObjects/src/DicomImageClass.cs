/*
 * Binds a creatable COM class into .NET: every member is an extern declaration with no managed
 * body, so the runtime forwards each call to the COM object built from the class identifier in the
 * Guid attribute. Arguments cross the boundary as the MarshalAs attributes say: strings as BSTRs,
 * object parameters as VARIANTs, and image, label and attribute types as interface pointers. The
 * class declares no fields, so all state lives in the one COM object behind each instance. DispId
 * values give late-bound IDispatch callers the same members, and a getter and setter sharing a
 * DispId form one indexed property.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DicomObjects
{
    /// <summary>
    /// ComImport makes new DicomImageClass() create the COM object rather than a managed one,
    /// FCanCreate marks the type as creatable, and ClassInterfaceType.None means no class interface
    /// is generated, so COM clients see it through the interfaces it implements.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("ACC4CE00-0528-11D1-A338-0040C711066C"), ClassInterface(ClassInterfaceType.None)]
    public class DicomImageClass : IDicomImage, DicomImage
    {
        // Methods
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xc9)]
        public virtual extern DicomImage PrinterImage(short Bits, short Planes, bool ShowAnnotations, float Zoom, short Left, short Right, short Top, short Bottom);
        /// <summary>
        /// Has neither arguments nor a result, so its only effect can be on the COM object's own
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1fb)]
        public virtual extern void PresentationStateToCurrent();
        /// <summary>
        /// FileName goes as a BSTR; TransferSyntax and Quality are optional VARIANTs that callers
        /// may leave out.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1a)]
        public virtual extern void WriteFile([MarshalAs(UnmanagedType.BStr)] string FileName, bool isPart10, [Optional, MarshalAs(UnmanagedType.Struct), In] object TransferSyntax, [Optional, MarshalAs(UnmanagedType.Struct), In] object Quality);
        /// <summary>
        /// Type is a second BSTR beside FileName; Information is an optional VARIANT, so what it
        /// may hold is settled on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(107)]
        public virtual extern void FileExport([MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string Type, [Optional, MarshalAs(UnmanagedType.Struct), In] object Information);
        /// <summary>
        /// Returns a stdole.IPicture interface pointer, wrapped for .NET use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0xca), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern stdole.IPicture Picture();
        /// <summary>
        /// Array is passed as a VARIANT and is required, unlike the optional Information.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x72)]
        public virtual extern void ArrayImport([MarshalAs(UnmanagedType.Struct)] object Array, [MarshalAs(UnmanagedType.BStr)] string Type, [Optional, MarshalAs(UnmanagedType.Struct), In] object Information);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xe3)]
        public virtual extern void DrawLabel([MarshalAs(UnmanagedType.Interface)] DicomLabel Label);
        /// <summary>
        /// The result comes back as a VARIANT in object, so the caller must cast it; the declared
        /// type gives no element type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x2bc), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern object WriteArray(bool isPart10, [Optional, MarshalAs(UnmanagedType.Struct), In] object TransferSyntax, [MarshalAs(UnmanagedType.Struct), Optional, In] object Quality);
        /// <summary>
        /// Same marshalling as FileExport: two BSTRs and an optional VARIANT.
        /// </summary>
        [DispId(0x6a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void FileImport([MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string Type, [MarshalAs(UnmanagedType.Struct), Optional, In] object Information);
        /// <summary>
        /// Unlike ArrayImport, the data travels out as the VARIANT result rather than in as an
        /// argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x70)]
        public virtual extern object ArrayExport([MarshalAs(UnmanagedType.BStr)] string Type, [MarshalAs(UnmanagedType.Struct), In, Optional] object Information);
        /// <summary>
        /// Returns a new interface pointer wrapped as DicomImage; the four int sizes and offsets
        /// and the frame index go by value, Magnification as a 32-bit float.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(203), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern DicomImage SubImage(int XOffset, int YOffset, int XSize, int YSize, float Magnification, int Frame);
        [DispId(230), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void BurnInLabels();
        /// <summary>
        /// The result is an OLE_HANDLE carried in a 32-bit int, and Length is passed by reference
        /// so the COM side can write a value back into the caller's variable; Information here is
        /// required, not optional.
        /// </summary>
        [return: ComAliasName("stdole.OLE_HANDLE")]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x6f)]
        public virtual extern int MemoryExport([MarshalAs(UnmanagedType.BStr)] string Type, [In, MarshalAs(UnmanagedType.Struct)] object Information, ref int Length);
        [DispId(0x1fa), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void CurrentToPresentationState(bool usePrivate);
        /// <summary>
        /// Source arrives as an interface pointer, so any object implementing DicomImage can be
        /// passed, not only another DicomImageClass; both frame indices and the Window flag go by
        /// value.
        /// </summary>
        [DispId(0xde), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Blt([MarshalAs(UnmanagedType.Interface)] DicomImage Source, int SourceX, int SourceY, int DestinationX, int DestinationY, int SizeX, int SizeY, int SourceFrame, int DestinationFrame, float Zoom, bool Window);
        /// <summary>
        /// Returns another DicomImage interface pointer; WholeImage is its only input.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x75), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern DicomImage Capture(bool WholeImage);
        /// <summary>
        /// SpecialName with the get_ prefix marks this as the getter of a parameterised LookupTable
        /// property; the table comes back as a VARIANT whose shape the COM side decides.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        public virtual extern object get_LookupTable(int Min, int Max, bool Modality, bool VOI, bool presentation, bool Calibration);
        /// <summary>
        /// Takes a second image as an interface pointer and returns a DicomLabel, the same type
        /// DrawLabel accepts.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1fc), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern DicomLabel ReferenceLine([MarshalAs(UnmanagedType.Interface)] DicomImage Image, bool Intersection);
        /// <summary>
        /// Handle is an OLE_HANDLE held in a 32-bit int, the same type MemoryExport returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x71)]
        public virtual extern void MemoryImport([ComAliasName("stdole.OLE_HANDLE")] int Handle, [MarshalAs(UnmanagedType.BStr)] string Type, [Optional, MarshalAs(UnmanagedType.Struct), In] object Information);
        /// <summary>
        /// hDC travels as an OLE_HANDLE in a 32-bit int, followed by four plain ints.
        /// </summary>
        [DispId(0x244), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void RenderToDC([ComAliasName("stdole.OLE_HANDLE")] int hDC, int x, int y, int cx, int cy);
        [DispId(0x6c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Paste();
        /// <summary>
        /// MinValue, MaxValue and BinWidth go in as ints; the result comes back as a VARIANT in
        /// object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x229)]
        public virtual extern object Histogram(int MinValue, int MaxValue, int BinWidth);
        [DispId(0x1d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Copy();
        /// <summary>
        /// Same first five parameters as RenderToDC plus LUT, a VARIANT, the same type
        /// get_LookupTable returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x245)]
        public virtual extern void RenderToDCWithLUT([ComAliasName("stdole.OLE_HANDLE")] int hDC, int x, int y, int cx, int cy, [MarshalAs(UnmanagedType.Struct)] object LUT);
        /// <summary>
        /// Like Picture but with a LUT VARIANT in, still returning a stdole.IPicture.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0xdf), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern stdole.IPicture PictureWithLUT([MarshalAs(UnmanagedType.Struct)] object LUT);
        /// <summary>
        /// InitialOffset here is an int; SetPixelFileExt declares it as a double, which can
        /// represent values above int.MaxValue (2,147,483,647).
        /// </summary>
        [DispId(0x67), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetPixelFile([MarshalAs(UnmanagedType.BStr)] string FileName, int InitialOffset, int FrameOffset);
        /// <summary>
        /// Filenames is a single VARIANT argument, followed by one int Offset.
        /// </summary>
        [DispId(0x23c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetPixelFiles([MarshalAs(UnmanagedType.Struct)] object Filenames, int Offset);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xe4)]
        public virtual extern void Refresh(bool PixelsChanged);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x68)]
        public virtual extern void DecompressAll();
        /// <summary>
        /// Node, CallingAE and CalledAE go as BSTRs and Port as an int; the int result is returned
        /// directly, not through an out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1b)]
        public virtual extern int Send([MarshalAs(UnmanagedType.BStr)] string Node, int Port, [MarshalAs(UnmanagedType.BStr)] string CallingAE, [MarshalAs(UnmanagedType.BStr)] string CalledAE);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1e)]
        public virtual extern void AllocatePixelSpace(int Length);
        [DispId(220), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetPixelFileExt([MarshalAs(UnmanagedType.BStr)] string FileName, double InitialOffset, int FrameOffset);
        /// <summary>
        /// Field is marshalled as an IDispatch pointer, so the object passed must expose IDispatch;
        /// the optional VARIANTs match WriteFile.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void WriteField([MarshalAs(UnmanagedType.IDispatch)] object Field, bool isPart10, [Optional, In, MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [MarshalAs(UnmanagedType.Struct), Optional, In] object Quality);
        /// <summary>
        /// Handle goes as an OLE_HANDLE in a 32-bit int; unlike MemoryExport, Length is passed by
        /// value, so the int result is the only value coming back.
        /// </summary>
        [DispId(0xdd), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int WriteMemory([ComAliasName("stdole.OLE_HANDLE")] int Handle, int Length, bool isPart10, [Optional, MarshalAs(UnmanagedType.Struct), In] object TransferSyntax, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Quality);
        /// <summary>
        /// Stream is marshalled as a plain IUnknown pointer, so any COM-visible object can be
        /// passed without a specific interface type.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void WriteStream([MarshalAs(UnmanagedType.IUnknown)] object Stream, bool isPart10, [Optional, MarshalAs(UnmanagedType.Struct), In] object TransferSyntax, [MarshalAs(UnmanagedType.Struct), Optional, In] object Quality);
        /// <summary>
        /// Quality here is an int, unlike the VARIANT Quality of the Write methods; all seven
        /// arguments are required.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xd0)]
        public virtual extern void WriteAVI([MarshalAs(UnmanagedType.BStr)] string FileName, int FirstFrame, int LastFrame, int Increment, [MarshalAs(UnmanagedType.BStr)] string CompressorCode, int Quality, bool ShowDialog);
        /// <summary>
        /// Address is a 32-bit int and Frame a short, so frame numbers above 32,767 cannot be
        /// passed here, while DecompressFrame takes an int frame.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void CopyPixelBuffer(int Address, short Frame, int RowStep, int ColumnStep);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1f)]
        public virtual extern void PixelsModified();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xd7)]
        public virtual extern void DecompressFrame(int Frame);
        /// <summary>
        /// InitialOffset is a double as in SetPixelFileExt, and TransferSyntax here is a required
        /// BSTR rather than an optional VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x246)]
        public virtual extern void SetPixelFileCompressed([MarshalAs(UnmanagedType.BStr)] string FileName, double InitialOffset, [MarshalAs(UnmanagedType.BStr)] string TransferSyntax);
        [DispId(0x20b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetDefaultWindows();

        // Properties
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(550), SpecialName]
        public virtual extern int get_MaximumPixelValue(bool ScaleOrLUT);
        /// <summary>
        /// This and get_MaximumPixelValue above are getters of properties indexed by a bool, each
        /// returning an int.
        /// </summary>
        [SpecialName, DispId(0x227), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int get_MinimumPixelValue(bool ScaleOrLUT);
        /// <summary>
        /// The colour comes back as an OLE_COLOR in a uint, keyed by the short Overlay index; the
        /// setter below shares DispId 0x214, so the pair forms one read-write indexed property.
        /// </summary>
        [return: ComAliasName("stdole.OLE_COLOR")]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x214), SpecialName]
        public virtual extern uint get_OverlayColour(short Overlay);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x214), SpecialName]
        public virtual extern void set_OverlayColour(short Overlay, [ComAliasName("stdole.OLE_COLOR")] uint p1);
        /// <summary>
        /// Getter and setter share DispId 0x213; in the setter Overlay is the index and p1 the new
        /// value.
        /// </summary>
        [DispId(0x213), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_OverlayVisible(short Overlay);
        [DispId(0x213), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_OverlayVisible(short Overlay, bool p1);
        /// <summary>
        /// Read-only: only a getter is declared, returning an interface pointer wrapped as
        /// DicomAttributes, with DispId 1 on both the property and its getter.
        /// </summary>
        [DispId(1)]
        public virtual extern DicomAttributes Attributes { [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}

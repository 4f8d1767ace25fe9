/*
 * Declares the managed view of a COM image component so .NET code can call it through late
 * binding. Each member only declares a call. The runtime sends it to the component by the DispId
 * in its attribute, and the component does the work. Strings cross as BSTR, optional and loosely
 * typed arguments cross as VARIANTs, and OLE handles cross as 32-bit ints. Several members return
 * or accept the related DicomImage, DicomLabel, DicomAttributes and stdole.IPicture interfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.CSharp;


namespace DicomObjects
{
	/// <summary>
	/// Dispatch-only COM interface: every call goes through IDispatch by DispId, so each DispId
	/// must match the component's type library exactly; renumbering or reusing one silently routes
	/// calls to a different member.
	/// </summary>
	[ComImport(), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("4FEE6A83-E571-11D0-A305-0040C711066C"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDicomImage
	{
		/// <summary>
		/// PreserveSig with InternalCall leaves marshalling to the runtime's COM binder; the
		/// optional VARIANT parameters arrive as missing when omitted by the caller.
		/// </summary>
		[DispId(0x1a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void WriteFile([MarshalAs(UnmanagedType.BStr)] string FileName, bool isPart10, [In, MarshalAs(UnmanagedType.Struct), Optional] object TransferSyntax, [In, MarshalAs(UnmanagedType.Struct), Optional] object Quality);
		/// <summary>
		/// Port and the int result are plain 32-bit values. The three names are separate BSTR
		/// arguments, so each must be given in this order.
		/// </summary>
		[DispId(0x1b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int Send([MarshalAs(UnmanagedType.BStr)] string Node, int Port, [MarshalAs(UnmanagedType.BStr)] string CallingAE, [MarshalAs(UnmanagedType.BStr)] string CalledAE);
		/// <summary>
		/// Shares the trailing isPart10, TransferSyntax and Quality arguments with WriteFile,
		/// WriteStream, WriteMemory and WriteArray. Field is marshalled as IDispatch, so any
		/// dispatch object passes the managed boundary unchecked.
		/// </summary>
		[DispId(0x1c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void WriteField([MarshalAs(UnmanagedType.IDispatch)] object Field, bool isPart10, [In, MarshalAs(UnmanagedType.Struct), Optional] object TransferSyntax, [In, MarshalAs(UnmanagedType.Struct), Optional] object Quality);
		/// <summary>
		/// Takes no arguments and returns nothing, so any result stays inside the component.
		/// </summary>
		[DispId(0x1d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Copy();
		/// <summary>
		/// DispId 30 is decimal, equal to 0x1e, which fills the gap between 0x1d and 0x1f around
		/// it.
		/// </summary>
		[DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AllocatePixelSpace(int Length);
		/// <summary>
		/// No arguments; the interface carries no pixel state of its own.
		/// </summary>
		[DispId(0x1f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void PixelsModified();
		/// <summary>
		/// Address is a 32-bit int, so it can hold only a 32-bit value. Frame is a 16-bit short (at
		/// most 32767), while DecompressFrame and SubImage take an int frame.
		/// </summary>
		[DispId(0x20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void CopyPixelBuffer(int Address, [In] short Frame, [In] int RowStep, [In] int ColumnStep);
		/// <summary>
		/// Stream is marshalled as IUnknown, so no particular stream interface is checked on the
		/// managed side.
		/// </summary>
		[DispId(0x22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void WriteStream([MarshalAs(UnmanagedType.IUnknown)] object Stream, bool isPart10, [In, MarshalAs(UnmanagedType.Struct), Optional] object TransferSyntax, [In, MarshalAs(UnmanagedType.Struct), Optional] object Quality);
		/// <summary>
		/// InitialOffset and FrameOffset are 32-bit ints, limiting the byte positions they can
		/// express to about 2 GB.
		/// </summary>
		[DispId(0x67), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetPixelFile([MarshalAs(UnmanagedType.BStr)] string FileName, int InitialOffset, int FrameOffset);
		/// <summary>
		/// Takes no frame argument, unlike DecompressFrame at DispId 0xd7.
		/// </summary>
		[DispId(0x68), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DecompressAll();
		/// <summary>
		/// Information is an optional VARIANT and may be omitted; FileExport uses the same
		/// parameter shape.
		/// </summary>
		[DispId(0x6a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void FileImport([MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string Type, [In, MarshalAs(UnmanagedType.Struct), Optional] object Information);
		/// <summary>
		/// Mirrors FileImport: a file name and a type string as BSTRs, then an optional VARIANT.
		/// </summary>
		[DispId(0x6b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void FileExport([MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string Type, [In, MarshalAs(UnmanagedType.Struct), Optional] object Information);
		/// <summary>
		/// Takes no arguments.
		/// </summary>
		[DispId(0x6c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Paste();
		/// <summary>
		/// Information has no Optional attribute here, unlike its siblings, so C# callers must
		/// supply it. Length is passed by ref, so the component can write a value back, and the
		/// result is a 32-bit OLE_HANDLE.
		/// </summary>
		[DispId(0x6f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: ComAliasName("stdole.OLE_HANDLE")]
		int MemoryExport([MarshalAs(UnmanagedType.BStr)] string Type, [In, MarshalAs(UnmanagedType.Struct)] object Information, ref int Length);
		/// <summary>
		/// The result arrives as a VARIANT unwrapped into object, so callers must cast it
		/// themselves.
		/// </summary>
		[DispId(0x70), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ArrayExport([MarshalAs(UnmanagedType.BStr)] string Type, [In, MarshalAs(UnmanagedType.Struct), Optional] object Information);
		/// <summary>
		/// Takes a 32-bit OLE_HANDLE, the same kind of value MemoryExport returns.
		/// </summary>
		[DispId(0x71), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MemoryImport([ComAliasName("stdole.OLE_HANDLE")] int Handle, [MarshalAs(UnmanagedType.BStr)] string Type, [In, MarshalAs(UnmanagedType.Struct), Optional] object Information);
		/// <summary>
		/// Array is a required VARIANT, while Information stays optional.
		/// </summary>
		[DispId(0x72), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ArrayImport([MarshalAs(UnmanagedType.Struct)] object Array, [MarshalAs(UnmanagedType.BStr)] string Type, [In, MarshalAs(UnmanagedType.Struct), Optional] object Information);
		/// <summary>
		/// Returns the component's image interface, marshalled as a COM interface pointer.
		/// </summary>
		[DispId(0x75), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomImage Capture(bool WholeImage);
		/// <summary>
		/// Bits, Planes and the four edge values are 16-bit shorts, and Zoom is a single-precision
		/// float.
		/// </summary>
		[DispId(0xc9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomImage PrinterImage([In] short Bits, [In] short Planes, bool ShowAnnotations, [In] float Zoom, [In] short Left, [In] short Right, [In] short Top, [In] short Bottom);
		/// <summary>
		/// Returns an OLE picture interface from the stdole library.
		/// </summary>
		[DispId(0xca), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		stdole.IPicture Picture();
		/// <summary>
		/// Offsets, sizes and Frame are 32-bit ints, and Magnification is a float.
		/// </summary>
		[DispId(0xcb), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomImage SubImage([In] int XOffset, [In] int YOffset, [In] int XSize, [In] int YSize, [In] float Magnification, [In] int Frame);
		/// <summary>
		/// Quality is a plain int here, unlike the optional VARIANT Quality of the Write methods.
		/// CompressorCode is passed as a BSTR.
		/// </summary>
		[DispId(0xd0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void WriteAVI([MarshalAs(UnmanagedType.BStr)] string FileName, [In] int FirstFrame, [In] int LastFrame, [In] int Increment, [MarshalAs(UnmanagedType.BStr)] string CompressorCode, [In] int Quality, bool ShowDialog);
		/// <summary>
		/// Frame is a 32-bit int, unlike the short Frame of CopyPixelBuffer.
		/// </summary>
		[DispId(0xd7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DecompressFrame([In] int Frame);
		/// <summary>
		/// Same call shape as SetPixelFile, but InitialOffset is a double, so offsets beyond the
		/// 32-bit int range can be given.
		/// </summary>
		[DispId(220), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetPixelFileExt([MarshalAs(UnmanagedType.BStr)] string FileName, [In] double InitialOffset, [In] int FrameOffset);
		/// <summary>
		/// The returned int and the Length argument both refer to the memory block named by Handle;
		/// Handle is a 32-bit OLE_HANDLE.
		/// </summary>
		[DispId(0xdd), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int WriteMemory([ComAliasName("stdole.OLE_HANDLE")] int Handle, [In] int Length, bool isPart10, [In, MarshalAs(UnmanagedType.Struct), Optional] object TransferSyntax, [In, MarshalAs(UnmanagedType.Struct), Optional] object Quality);
		/// <summary>
		/// Source and destination frames are chosen independently, so pixels can be copied between
		/// frames of one image or across images.
		/// </summary>
		[DispId(0xde), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Blt([MarshalAs(UnmanagedType.Interface)] DicomImage Source, [In] int SourceX, [In] int SourceY, [In] int DestinationX, [In] int DestinationY, [In] int SizeX, [In] int SizeY, [In] int SourceFrame, [In] int DestinationFrame, [In] float Zoom, [In] bool Window);
		/// <summary>
		/// LUT is a required VARIANT, the same kind RenderToDCWithLUT takes as its last argument.
		/// </summary>
		[DispId(0xdf), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		stdole.IPicture PictureWithLUT([MarshalAs(UnmanagedType.Struct)] object LUT);
		/// <summary>
		/// Takes the label interface that ReferenceLine returns.
		/// </summary>
		[DispId(0xe3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DrawLabel([MarshalAs(UnmanagedType.Interface)] DicomLabel Label);
		/// <summary>
		/// Takes a single bool flag and no other arguments.
		/// </summary>
		[DispId(0xe4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Refresh([In] bool PixelsChanged);
		/// <summary>
		/// DispId 700 is decimal (0x2bc) and sits out of order among its neighbours, which is
		/// harmless because dispatch matches by value, not position.
		/// </summary>
		[DispId(700), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object WriteArray(bool isPart10, [In, MarshalAs(UnmanagedType.Struct), Optional] object TransferSyntax, [In, MarshalAs(UnmanagedType.Struct), Optional] object Quality);
		/// <summary>
		/// Its counterpart PresentationStateToCurrent at 0x1fb takes no arguments.
		/// </summary>
		[DispId(0x1fa), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void CurrentToPresentationState(bool usePrivate);
		/// <summary>
		/// Takes no arguments; usePrivate exists only on CurrentToPresentationState.
		/// </summary>
		[DispId(0x1fb), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void PresentationStateToCurrent();
		/// <summary>
		/// Takes a second image interface plus a bool and returns a label interface.
		/// </summary>
		[DispId(0x1fc), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomLabel ReferenceLine([MarshalAs(UnmanagedType.Interface)] DicomImage Image, bool Intersection);
		/// <summary>
		/// No arguments or result.
		/// </summary>
		[DispId(0x20b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetDefaultWindows();
		/// <summary>
		/// Indexed property split into getter and setter that share DispId 0x213; both must keep
		/// the same DispId so the IDispatch property get and put pair up.
		/// </summary>
		[SpecialName, DispId(0x213), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool get_OverlayVisible([In] short Overlay);
		/// <summary>
		/// The new value p1 comes after the Overlay index, matching IDispatch property put, which
		/// passes the assigned value last.
		/// </summary>
		[SpecialName, DispId(0x213), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void set_OverlayVisible([In] short Overlay, bool p1);
		/// <summary>
		/// OLE_COLOR is carried as an unsigned 32-bit value, so every bit pattern is representable
		/// without sign issues.
		/// </summary>
		[DispId(0x214), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: ComAliasName("stdole.OLE_COLOR")]
		uint get_OverlayColour([In] short Overlay);
		/// <summary>
		/// Shares DispId 0x214 with the getter, with the index first and the colour last, as in the
		/// OverlayVisible pair.
		/// </summary>
		[SpecialName, DispId(0x214), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void set_OverlayColour([In] short Overlay, [ComAliasName("stdole.OLE_COLOR"), In] uint p1);
		/// <summary>
		/// ScaleOrLUT selects whether the extreme is reported before or after value transformation;
		/// the minimum getter takes the same flag.
		/// </summary>
		[DispId(550), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int get_MaximumPixelValue(bool ScaleOrLUT);
		/// <summary>
		/// 0x227 is 551, directly after the decimal 550 of the maximum getter.
		/// </summary>
		[SpecialName, DispId(0x227), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int get_MinimumPixelValue(bool ScaleOrLUT);
		/// <summary>
		/// Only a getter is declared, so this indexed property is read-only through this interface.
		/// Min and Max are ints, followed by four independent bool flags.
		/// </summary>
		[DispId(0x228), SpecialName, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_LookupTable([In] int Min, [In] int Max, bool Modality, bool VOI, bool presentation, bool Calibration);
		/// <summary>
		/// All three arguments are 32-bit ints, and the result is returned as a VARIANT.
		/// </summary>
		[DispId(0x229), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Histogram([In] int MinValue, [In] int MaxValue, [In] int BinWidth);
		/// <summary>
		/// Filenames is a VARIANT, and a single int Offset is given, rather than the initial and
		/// per-frame pair of SetPixelFile.
		/// </summary>
		[DispId(0x23c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetPixelFiles([MarshalAs(UnmanagedType.Struct)] object Filenames, [In] int Offset);
		/// <summary>
		/// hDC is a 32-bit OLE_HANDLE, and x, y, cx, cy give the destination rectangle as origin
		/// and size.
		/// </summary>
		[DispId(0x244), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RenderToDC([ComAliasName("stdole.OLE_HANDLE")] int hDC, [In] int x, [In] int y, [In] int cx, [In] int cy);
		/// <summary>
		/// Takes the same handle and rectangle arguments as RenderToDC, followed by a required
		/// VARIANT LUT.
		/// </summary>
		[DispId(0x245), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RenderToDCWithLUT([ComAliasName("stdole.OLE_HANDLE")] int hDC, [In] int x, [In] int y, [In] int cx, [In] int cy, [MarshalAs(UnmanagedType.Struct)] object LUT);
		/// <summary>
		/// InitialOffset is a double as in SetPixelFileExt. TransferSyntax is a BSTR here but an
		/// optional VARIANT in the Write methods.
		/// </summary>
		[DispId(0x246), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetPixelFileCompressed([MarshalAs(UnmanagedType.BStr)] string FileName, [In] double InitialOffset, [MarshalAs(UnmanagedType.BStr)] string TransferSyntax);
		/// <summary>
		/// DispId 230 is decimal, equal to 0xe6.
		/// </summary>
		[DispId(230), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void BurnInLabels();
		/// <summary>
		/// A read-only property: both the property and its getter carry DispId 1, so the dispatch
		/// call resolves to the get.
		/// </summary>
		[DispId(1)]
		DicomAttributes Attributes { [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}

/*
 * Declares the managed view of a COM collection of DicomImage objects, bound by GUID to an
 * existing COM implementation rather than implemented in C#. The interface is dispatch-only, so
 * each call is routed late through IDispatch by its DispId. The DispId values, not the order of
 * the members, decide which COM member runs. Members add, remove, move, index and clear images,
 * and the Read members load content from a field, file, URL, stream, memory handle or array.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.CSharp;


namespace DicomObjects
{
	/// <summary>
	/// The GUID must match the COM interface identity, or casting the COM object to this interface
	/// fails.
	/// </summary>
	[ComImport(), Guid("4FEE6A86-E571-11D0-A305-0040C711066C"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDicomImages
	{
		/// <summary>
		/// DispId 0 makes this getter the collection's default member; Index crosses as a VARIANT,
		/// so its type is left for the COM side to interpret.
		/// </summary>
		[DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomImage get__Item([MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Remove([MarshalAs(UnmanagedType.Struct)] object Index);
		/// <summary>
		/// Destination is marshalled as a 16-bit integer, while Index goes as a VARIANT.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Move([MarshalAs(UnmanagedType.Struct)] object Index, short Destination);
		[DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Add([MarshalAs(UnmanagedType.IDispatch)] object Image);
		[DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomImage ReadField([MarshalAs(UnmanagedType.IDispatch)] object Field);
		[DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomImage ReadFile([MarshalAs(UnmanagedType.BStr)] string FileName);
		[DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomImage ReadURL([MarshalAs(UnmanagedType.BStr)] string URL);
		[DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomImage ReadStream([MarshalAs(UnmanagedType.IUnknown)] object Stream);
		[DispId(200), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomImage MakeMultiFrame(bool Remove);
		[DispId(0xc9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Clear();
		[DispId(0xca), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomImage AddNew();
		/// <summary>
		/// The handle crosses as a plain 32-bit int typed as OLE_HANDLE, and Length is passed in
		/// only.
		/// </summary>
		[DispId(0xcc), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomImage ReadMemory([ComAliasName("stdole.OLE_HANDLE")] int Handle, [In] int Length);
		[DispId(0xcd), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int IndexOf([MarshalAs(UnmanagedType.Interface)] DicomImage Object);
		/// <summary>
		/// Unlike the other Read members, this one returns a DicomDataSet, not a DicomImage.
		/// </summary>
		[DispId(0xce), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DicomDataSet ReadArray([MarshalAs(UnmanagedType.Struct)] object Data);
	}
}

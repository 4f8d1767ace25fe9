/*
 * Declares the late-bound IDispatch view of a COM collection of DicomLabel objects, so each call
 * is routed by the DispId numbers below rather than by member order. Items are read with
 * get__Item, found with IndexOf, and changed with Add, AddNew, Remove, Move and Clear, all of
 * which are calls sent to the COM object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DicomObjects
{

    [ComImport,
    Guid("FC53E7F6-A314-11D2-A46E-0040C711066C"),
    TypeLibType(TypeLibTypeFlags.FDispatchable),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomLabels
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Add([MarshalAs(UnmanagedType.Interface)] DicomLabel Label);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Remove(int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Move(int Index, int Destination);
        /// <summary>
        /// DispId 0 is the COM default member (DISPID_VALUE), so late-bound clients that index the
        /// collection directly reach this getter. SpecialName marks it as a property accessor
        /// rather than an ordinary method.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DicomLabel get__Item(int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(200)]
        void Clear();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xcb)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DicomLabel AddNew();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xcd)]
        int IndexOf([MarshalAs(UnmanagedType.Interface)] DicomLabel Object);
    }
}

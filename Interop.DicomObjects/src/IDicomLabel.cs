using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DicomObjects
{

    /// <summary>
    /// Dispatch-only COM interface: InterfaceIsIDispatch means calls go through IDispatch by DispId,
    /// so the DispId values must match the component's type library, not the member order.
    /// </summary>
    [ComImport,
    Guid("FC53E7F3-A314-11D2-A46E-0040C711066C"),
    TypeLibType(TypeLibTypeFlags.FDispatchable),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomLabel
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x12)]
        void AddPoint(int x, int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x13)]
        void Rescale([MarshalAs(UnmanagedType.Interface)] DicomImage Image);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xcf)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DicomLabel Threshold(float Min, float Max);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(210)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DicomLabel BoundingPolygon();
    }
}

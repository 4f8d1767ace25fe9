using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DicomObjects
{

    /// <summary>
    /// TypeLibType adds FHidden to the FDispatchable used by the other interfaces here, so flags
    /// must be copied per interface rather than assumed shared.
    /// </summary>
    [ComImport,
    Guid("10834995-085E-481C-A787-8256D48016BA"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomLog
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Clear();
        /// <summary>
        /// The file name is marshalled as a BSTR; FileClose is the matching call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void FileOpen([MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void FileClose();
    }
}

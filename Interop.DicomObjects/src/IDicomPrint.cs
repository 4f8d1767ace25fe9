/*
 * Declares the late-bound IDispatch interface of a COM print object. Each method is sent by its
 * DispId, so the numbers must match the component's type library.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DicomObjects
{

    [ComImport,
    Guid("0B42B6BA-8F6C-4C77-96ED-8078E004E423"),
    TypeLibType(TypeLibTypeFlags.FDispatchable),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomPrint
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x10)]
        void Open();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x11)]
        void Close();
        /// <summary>
        /// The DicomImage is marshalled as a COM interface pointer, and Raw and UseLabels are plain
        /// bools passed by value in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x12)]
        void PrintImage([MarshalAs(UnmanagedType.Interface)] DicomImage Image, bool Raw, bool UseLabels);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x16)]
        void PrintFilm();
        /// <summary>
        /// AnnotationID is a short, so only values from -32768 to 32767 can be passed; the text is
        /// marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x17)]
        void AddAnnotation(short AnnotationID, [MarshalAs(UnmanagedType.BStr)] string AnnotationString);
    }
}

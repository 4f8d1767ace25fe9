/*
 * Declares the late-bound IDispatch interface of a COM query object, whose results come back as
 * COM collection interfaces. DoQuery and DoRawQuery return DicomDataSets, and GetImages and
 * GetUsingMove return DicomImages. DoRawQuery takes a caller-built DicomDataSet, while
 * QueryDataSet hands one out.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DicomObjects
{
    [ComImport,
    Guid("704E4311-EA12-11D0-A30D-0040C711066C"),
    TypeLibType(TypeLibTypeFlags.FDispatchable),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomQuery
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DicomDataSets DoQuery();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x11)]
        void MoveImages();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DicomImages GetImages();
        /// <summary>
        /// Unlike DoQuery, this call takes the query data set from the caller, marshalled as an
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DicomDataSets DoRawQuery([MarshalAs(UnmanagedType.Interface)] DicomDataSet QueryDataSet);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xc9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DicomImages GetUsingMove();
        /// <summary>
        /// MoveSync returns a plain int from the dispatch call; 0xcd is 205.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xcd)]
        int MoveSync();
        /// <summary>
        /// QueryDataSet is declared as a method with its own DispId (0xce, 206), so it is invoked
        /// as a call rather than read as a property.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xce)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DicomDataSet QueryDataSet();
    }
}

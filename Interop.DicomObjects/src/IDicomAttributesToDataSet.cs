#pragma warning disable 1591

namespace DicomObjects
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// Provides low level access to a DICOM dataset
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("4FEE6A8F-E571-11D0-A305-0040C711066C")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomAttributes
    {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, so late-bound clients can index the object
        /// directly. IndexerName makes the generated property _Item instead of Item. The two ints
        /// are a DICOM tag's group and element: Patient's Name (0010,0010) is Group 0x0010, Element
        /// 0x0010.
        /// </summary>
        [DispId(0)]
        [IndexerName("_Item")]
        DicomAttribute this[int Group, int Element] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Calls go through IDispatch::Invoke, so the DispId selects the native method, not the
        /// member's position in the interface. Changing a DispId here would send the call to a
        /// different member or make it fail.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Remove(int Group, int Element);

        /// <summary>
        /// The value travels as a VARIANT (UnmanagedType.Struct), so any boxed .NET value the
        /// marshaller can turn into a VARIANT may be passed. Unlike AddExplicit, no value
        /// representation goes with it.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Add(int Group, int Element, [MarshalAs(UnmanagedType.Struct)] object Value);

        /// <summary>
        /// VR is marshalled as a BSTR and gives the DICOM value representation for the attribute,
        /// such as "PN" or "US". Value is a VARIANT, as in Add.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void AddExplicit(int Group, int Element, [MarshalAs(UnmanagedType.BStr)] string VR, [MarshalAs(UnmanagedType.Struct)] object Value);

        /// <summary>
        /// Index is a short, so positions above 32767 cannot be requested through this member. It
        /// fetches an attribute by position rather than by tag, so a caller can walk the collection
        /// without knowing its tags.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        DicomAttribute get_ItemByIndex(short Index);
    }

    /// <summary>
    /// Object representing a DICOM network connection to another computer system.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("21C7DB41-43ED-11D1-A39D-0040C711066C")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomConnection
    {
        /// <summary>
        /// Data is passed as an IDispatch pointer, so it must be a COM-visible object. Status goes
        /// with it as a 32-bit int.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SendData([MarshalAs(UnmanagedType.IDispatch)] object Data, int Status);

        /// <summary>
        /// Only Status is sent here, with no data object, unlike SendData.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SendStatus(int Status);

        /// <summary>
        /// Node and both AE titles are BSTRs, and Port is a 32-bit int. The calling AE title names
        /// the local side of the association and the called AE title names the remote side.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SetDestination([MarshalAs(UnmanagedType.BStr)] string Node, int Port, [MarshalAs(UnmanagedType.BStr)] string CallingAE, [MarshalAs(UnmanagedType.BStr)] string CalledAE);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Wait();

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Close();

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SendVerify();

        /// <summary>
        /// The N-operations below name their target by a class UID and an instance UID, both BSTRs.
        /// Those that take a dataset pass it as a DicomDataSet interface pointer.
        /// </summary>
        [DispId(104)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void NGet([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        [DispId(105)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void NCreate([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        [DispId(106)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void NSet([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        /// <summary>
        /// Of these N-operations, NDelete is the only one with no dataset argument.
        /// </summary>
        [DispId(107)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void NDelete([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID);

        /// <summary>
        /// Action is a 16-bit code passed with the two UIDs. NEventReport below takes an EventID of
        /// the same width.
        /// </summary>
        [DispId(108)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void NAction([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID, short Action, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        /// <summary>
        /// Find, Get and Move share the same pattern of a Root string plus a DicomDataSet. Move
        /// also takes a Destination BSTR.
        /// </summary>
        [DispId(109)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Find([MarshalAs(UnmanagedType.BStr)] string Root, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        /// <summary>
        /// Images is a VARIANT, so this signature does not fix its type.
        /// </summary>
        [DispId(112)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SendImages([MarshalAs(UnmanagedType.Struct)] object Images);

        /// <summary>
        /// Destination is a VARIANT rather than a string, so its type is decided at run time.
        /// TransferSyntax and Quality are [Optional] object parameters on a COM import interface,
        /// so C# callers may leave them out and Type.Missing is passed instead. The same holds for
        /// the Write methods of IDicomDataSet.
        /// </summary>
        [DispId(113)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SaveImage([MarshalAs(UnmanagedType.Interface)] DicomImage Image, [MarshalAs(UnmanagedType.Struct)] object Destination, bool isPart10, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Quality);

        [DispId(119)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Get([MarshalAs(UnmanagedType.BStr)] string Root, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        [DispId(120)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Move([MarshalAs(UnmanagedType.BStr)] string Root, [MarshalAs(UnmanagedType.BStr)] string Destination, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        [DispId(121)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Cancel();

        /// <summary>
        /// TransferSyntax is a BSTR here, while Quality stays a VARIANT, as in SaveImage.
        /// </summary>
        [DispId(122)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SetQuality([MarshalAs(UnmanagedType.BStr)] string TransferSyntax, [MarshalAs(UnmanagedType.Struct)] object Quality);

        /// <summary>
        /// Reason and Source are each 16-bit values. SetRejectionCode below adds a Result of the
        /// same width.
        /// </summary>
        [DispId(123)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Abort(short Reason, short Source);

        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void CheckForEvents();

        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void NEventReport([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID, short EventID, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        /// <summary>
        /// URL is a VARIANT rather than a BSTR, so its type is not fixed here.
        /// </summary>
        [DispId(508)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ReadURL([MarshalAs(UnmanagedType.Struct)] object URL);

        /// <summary>
        /// Images is the same kind of VARIANT as in SendImages, and Modifier is a dataset passed as
        /// an interface pointer.
        /// </summary>
        [DispId(509)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SendModifiedImages([MarshalAs(UnmanagedType.Struct)] object Images, [MarshalAs(UnmanagedType.Interface)] DicomDataSet Modifier);

        [DispId(510)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SetRejectionCode(short Result, short Source, short Reason);
    }

    /// <summary>
    /// A collection of DicomConnection objects.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("45A20EBE-5518-4727-9A8C-0255E4FADA07")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomConnections
    {
        /// <summary>
        /// Add takes a DicomConnection the caller already holds, whereas AddNew takes no argument
        /// and returns one.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Add([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Remove(int Index);

        /// <summary>
        /// Both arguments are 32-bit positions within the collection.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Move(int Index, int Destination);

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound clients can index the collection
        /// directly. The name is get_ followed by the _Item property name, which gives the double
        /// underscore.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        DicomConnection get__Item(int Index);

        [DispId(200)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Clear();

        [DispId(203)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        DicomConnection AddNew();

        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int IndexOf([MarshalAs(UnmanagedType.Interface)] DicomConnection Object);
    }

    /// <summary>
    /// An object representing a presentation context
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("73FDB1E3-4821-11D2-A44B-0040C711066C")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomContext
    {
        /// <summary>
        /// Reason is passed as a 16-bit code.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Reject(short Reason);
    }

    /// <summary>
    /// A collection of contexts.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("73FDB1E6-4821-11D2-A44B-0040C711066C")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomContexts
    {
        /// <summary>
        /// Contexts are fetched by a 16-bit ContextID rather than by position. DispId 0 makes this
        /// the default member.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        DicomContext get__Item(short ContextID);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Remove(short ContextID);

        /// <summary>
        /// The bool result lets a caller test a ContextID before using it with get__Item or Remove.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        bool get_Exists(short ContextID);

        /// <summary>
        /// This member comes after DispId 5 in source order. IDispatch binds by DispId, so
        /// declaration order within the interface has no effect. The new DicomContext is returned
        /// for the AbstractSyntax given as a BSTR.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        DicomContext Add([MarshalAs(UnmanagedType.BStr)] string AbstractSyntax);
    }

    /// <summary>
    /// A collection of attributes
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("6A3FC8D1-0072-11D1-A331-0040C711066C")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomDataSet
    {
        /// <summary>
        /// Node, Port and the two AE titles match the arguments of IDicomConnection.SetDestination.
        /// The result comes back as a 32-bit int.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int Send([MarshalAs(UnmanagedType.BStr)] string Node, int Port, [MarshalAs(UnmanagedType.BStr)] string CallingAE, [MarshalAs(UnmanagedType.BStr)] string CalledAE);

        /// <summary>
        /// isPart10 is passed as a VARIANT boolean. TransferSyntax and Quality are optional, as in
        /// SaveImage.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void WriteFile([MarshalAs(UnmanagedType.BStr)] string FileName, bool isPart10, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Quality);

        /// <summary>
        /// Field is an IDispatch pointer rather than a file name. It takes the same isPart10,
        /// TransferSyntax and Quality arguments as WriteFile.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void WriteField([MarshalAs(UnmanagedType.IDispatch)] object Field, bool isPart10, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Quality);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void WriteDirectory([MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Stream is passed as a raw IUnknown pointer, so the declaration accepts any COM object.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void WriteStream([MarshalAs(UnmanagedType.IUnknown)] object Stream, bool isPart10, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Quality);

        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void MakeDictionary();

        /// <summary>
        /// Takes a DicomImage, a Path and a TransferSyntax as BSTRs, and an IconSize as a 16-bit
        /// value. It returns a DicomDataSets collection.
        /// </summary>
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        DicomDataSets AddToDirectory([MarshalAs(UnmanagedType.Interface)] DicomImage Image, [MarshalAs(UnmanagedType.BStr)] string Path, [MarshalAs(UnmanagedType.BStr)] string TransferSyntax, short IconSize);

        /// <summary>
        /// ComAliasName marks Handle as stdole.OLE_HANDLE, which is 32 bits wide and is therefore
        /// declared as an int. Length and the returned value are 32-bit ints as well.
        /// </summary>
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        int WriteMemory([ComAliasName("stdole.OLE_HANDLE")] int Handle, int Length, bool isPart10, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Quality);

        /// <summary>
        /// The result comes back as a VARIANT and is unmarshalled to object, so callers must cast
        /// it to the type they expect.
        /// </summary>
        [DispId(700)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        object WriteArray(bool isPart10, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Quality);
    }
}

/*
 * Declares seven runtime-callable wrapper classes for COM objects, each identified by the GUID in
 * its attributes: an attribute, an attribute collection, a connection, a connection list, a
 * context, a context list and a data set. Every class is ComImport with no class interface, so
 * `new` makes the runtime create the COM object from that GUID. Every member is extern with no
 * managed body, and the runtime forwards each call to the COM object. The classes are tied
 * together through their signatures: collections return attribute, connection and context objects,
 * while connection and data-set methods take data sets, images and VARIANT values that the
 * marshaling attributes convert at the boundary.
 */
namespace DicomObjects
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the members
    /// through IDicomAttribute or DicomAttribute. FCanCreate marks the coclass as creatable.
    /// </summary>
    [Guid("4FEE6A8E-E571-11D0-A305-0040C711066C"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class DicomAttributeClass : IDicomAttribute, DicomAttribute
    {
        /// <summary>
        /// Returns a VARIANT unpacked into an object. The Simplify flag is only passed through; its
        /// effect is decided by the COM object.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object VariantValue(bool Simplify);

        /// <summary>
        /// C# cannot declare a named property that takes an argument, so this parameterized COM
        /// property getter appears as a get_ method marked SpecialName.
        /// </summary>
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), SpecialName]
        public virtual extern DateTime get_DateTimeFrom(DateTime MinDateTime);

        /// <summary>
        /// The paired getter to get_DateTimeFrom, taking a maximum DateTime instead of a minimum.
        /// Both are reached the same way, as get_ methods because they take an argument.
        /// </summary>
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), SpecialName]
        public virtual extern DateTime get_DateTimeTo(DateTime MaxDateTime);

        /// <summary>
        /// DispId(500) is decimal, so it is 0x1F4. The other DispIds in this class are written in
        /// hex and must match the type library exactly, however they are written.
        /// </summary>
        [DispId(500), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_RawData(short Base);

        /// <summary>
        /// The RootDataSet argument is marshaled as a COM interface pointer to the data set object,
        /// not as a copy.
        /// </summary>
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UnicodeValue2([MarshalAs(UnmanagedType.Interface)] DicomDataSet RootDataSet);

        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member. A late-bound caller that reads the object
        /// itself without naming a member gets this Value.
        /// </summary>
        [DispId(0)]
        public virtual extern object Value { [DispId(0), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][return: MarshalAs(UnmanagedType.Struct)] get; }

        /// <summary>
        /// A read-only property whose getter carries the same DispId as the property, so
        /// early-bound and late-bound reads reach the same COM member.
        /// </summary>
        [DispId(102)]
        public virtual extern bool Exists { [DispId(102), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)] get; }
    }

    /// <summary>
    /// Creatable wrapper for the attribute collection coclass. Its members are reached through
    /// IDicomAttributes or DicomAttributes.
    /// </summary>
    [Guid("4FEE6A91-E571-11D0-A305-0040C711066C"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DicomAttributesClass : IDicomAttributes, DicomAttributes
    {
        /// <summary>
        /// The indexer uses DispId 0 and is therefore the default member. IndexerName emits it as
        /// _Item instead of Item, so it is keyed by the Group and Element pair, and each lookup
        /// returns a DicomAttribute interface pointer.
        /// </summary>
        [DispId(0), IndexerName("_Item")]
        public virtual extern DicomAttribute this[int Group, int Element] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Value is marshaled as a VARIANT, so any value that can be placed in a VARIANT can be
        /// passed.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void Add(int Group, int Element, [MarshalAs(UnmanagedType.Struct)] object Value);

        /// <summary>
        /// Like Add, but also passes VR to the COM object as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(5)]
        public virtual extern void AddExplicit(int Group, int Element, [MarshalAs(UnmanagedType.BStr)] string VR, [MarshalAs(UnmanagedType.Struct)] object Value);

        /// <summary>
        /// Remove is keyed by the same Group and Element pair that the indexer uses for lookup.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void Remove(int Group, int Element);

        /// <summary>
        /// get_ItemByIndex takes a 16-bit index and is marked SpecialName like the other get_
        /// methods, so the COM object treats it as a property getter with an argument.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomAttribute get_ItemByIndex(short Index);
    }

    /// <summary>
    /// Creatable wrapper for the connection coclass. Each method forwards to the COM object through
    /// IDicomConnection or DicomConnection.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("21C7DB43-43ED-11D1-A39D-0040C711066C")]
    public class DicomConnectionClass : IDicomConnection, DicomConnection
    {
        /// <summary>
        /// Both arguments are 16-bit codes that are passed through unchanged.
        /// </summary>
        [DispId(0x7b), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void Abort(short Reason, short Source);

        [DispId(0x79), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void Cancel();

        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void Close();

        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void CheckForEvents();

        /// <summary>
        /// Find, Get and Move take a Root string marshaled as a BSTR and a data set passed as an
        /// interface pointer. Move also passes a Destination string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x6d)]
        public virtual extern void Find([MarshalAs(UnmanagedType.BStr)] string Root, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        [DispId(0x77), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void Get([MarshalAs(UnmanagedType.BStr)] string Root, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        [DispId(0x78), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void Move([MarshalAs(UnmanagedType.BStr)] string Root, [MarshalAs(UnmanagedType.BStr)] string Destination, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void NAction([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID, short Action, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void NCreate([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x6b)]
        public virtual extern void NDelete([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID);

        [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void NEventReport([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID, short EventID, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x68)]
        public virtual extern void NGet([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x6a)]
        public virtual extern void NSet([MarshalAs(UnmanagedType.BStr)] string classUID, [MarshalAs(UnmanagedType.BStr)] string InstanceUID, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset);

        /// <summary>
        /// URL is marshaled as a VARIANT, so it is not restricted to a string on the managed side.
        /// </summary>
        [DispId(0x1fc), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void ReadURL([MarshalAs(UnmanagedType.Struct)] object URL);

        /// <summary>
        /// TransferSyntax and Quality are optional VARIANT parameters with [In] direction, so
        /// nothing is written back to the caller through them. Destination is also a VARIANT.
        /// </summary>
        [DispId(0x71), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SaveImage([MarshalAs(UnmanagedType.Interface)] DicomImage Image, [MarshalAs(UnmanagedType.Struct)] object Destination, bool isPart10, [Optional, In, MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Quality);

        /// <summary>
        /// Data is marshaled as an IDispatch pointer, so the object passed must expose IDispatch.
        /// Status travels as a 32-bit int.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SendData([MarshalAs(UnmanagedType.IDispatch)] object Data, int Status);

        /// <summary>
        /// Images is a VARIANT, and Modifier is a data set passed as an interface pointer alongside
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1fd)]
        public virtual extern void SendModifiedImages([MarshalAs(UnmanagedType.Struct)] object Images, [MarshalAs(UnmanagedType.Interface)] DicomDataSet Modifier);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x70)]
        public virtual extern void SendImages([MarshalAs(UnmanagedType.Struct)] object Images);

        [DispId(20), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SendStatus(int Status);

        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SendVerify();

        /// <summary>
        /// Node, CallingAE and CalledAE are marshaled as BSTRs, and Port as a 32-bit int.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SetDestination([MarshalAs(UnmanagedType.BStr)] string Node, int Port, [MarshalAs(UnmanagedType.BStr)] string CallingAE, [MarshalAs(UnmanagedType.BStr)] string CalledAE);

        /// <summary>
        /// Passes three 16-bit codes unchanged; their meaning is defined by the COM object.
        /// </summary>
        [DispId(0x1fe), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SetRejectionCode(short Result, short Source, short Reason);

        /// <summary>
        /// Here TransferSyntax is a required BSTR, while the write methods take it as an optional
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x7a)]
        public virtual extern void SetQuality([MarshalAs(UnmanagedType.BStr)] string TransferSyntax, [MarshalAs(UnmanagedType.Struct)] object Quality);

        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void Wait();
    }

    /// <summary>
    /// Creatable wrapper for the connection list coclass. DispIds are scoped to each dispatch
    /// interface, so 0xcb appearing here and on NEventReport do not collide.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("EB9DDD94-38C5-406F-A661-712DBE56866F")]
    public class DicomConnectionsClass : IDicomConnections, DicomConnections
    {
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(3)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);

        /// <summary>
        /// Returns a DicomConnection interface pointer, whereas Add takes a connection that the
        /// caller already has.
        /// </summary>
        [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomConnection AddNew();

        [DispId(0xc8), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void Clear();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(4)]
        public virtual extern void Remove(int Index);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(6)]
        public virtual extern void Move(int Index, int Destination);

        /// <summary>
        /// Looks up a connection passed as an interface pointer and returns a 32-bit int from the
        /// COM object.
        /// </summary>
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int IndexOf([MarshalAs(UnmanagedType.Interface)] DicomConnection Object);

        /// <summary>
        /// Because of the double underscore, this is the getter of a COM property named _Item, at
        /// DispId 0, the default member. It is a method because the property takes an Index
        /// argument.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomConnection get__Item(int Index);
    }

    /// <summary>
    /// DicomContextClass exposes only Reject, which passes a 16-bit code through IDicomContext.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("73FDB1E4-4821-11D2-A44B-0040C711066C"), ClassInterface(ClassInterfaceType.None)]
    public class DicomContextClass : IDicomContext, DicomContext
    {
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void Reject(short Reason);
    }

    /// <summary>
    /// Creatable wrapper for the context list coclass, keyed by 16-bit ContextID values.
    /// </summary>
    [Guid("73FDB1E7-4821-11D2-A44B-0040C711066C"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DicomContextsClass : IDicomContexts, DicomContexts
    {
        /// <summary>
        /// Takes AbstractSyntax as a BSTR and returns the DicomContext interface pointer that the
        /// COM object produces.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomContext Add([MarshalAs(UnmanagedType.BStr)] string AbstractSyntax);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(2)]
        public virtual extern void Remove(short ContextID);

        /// <summary>
        /// A parameterized getter returning bool for the given ContextID. It appears as a get_
        /// method for the same reason as get_DateTimeFrom.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), SpecialName]
        public virtual extern bool get_Exists(short ContextID);

        /// <summary>
        /// The default member (DispId 0) with a ContextID argument, surfaced as get__Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomContext get__Item(short ContextID);
    }

    /// <summary>
    /// Creatable wrapper for the data set coclass. Its write methods share a pattern: an isPart10
    /// flag plus optional TransferSyntax and Quality VARIANTs.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6A3FC8D2-0072-11D1-A331-0040C711066C"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class DicomDataSetClass : IDicomDataSet, DicomDataSet
    {
        /// <summary>
        /// Takes an image interface pointer, a Path and a TransferSyntax as BSTRs, and a 16-bit
        /// IconSize, and returns a DicomDataSets interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0xca)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DicomDataSets AddToDirectory([MarshalAs(UnmanagedType.Interface)] DicomImage Image, [MarshalAs(UnmanagedType.BStr)] string Path, [MarshalAs(UnmanagedType.BStr)] string TransferSyntax, short IconSize);

        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void MakeDictionary();

        /// <summary>
        /// The destination arguments match those of DicomConnectionClass.SetDestination. This
        /// method returns a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(15)]
        public virtual extern int Send([MarshalAs(UnmanagedType.BStr)] string Node, int Port, [MarshalAs(UnmanagedType.BStr)] string CallingAE, [MarshalAs(UnmanagedType.BStr)] string CalledAE);

        /// <summary>
        /// ComAliasName records that Handle's type-library type is stdole.OLE_HANDLE. It still
        /// crosses the boundary as a 32-bit int beside Length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0xcc)]
        public virtual extern int WriteMemory([ComAliasName("stdole.OLE_HANDLE")] int Handle, int Length, bool isPart10, [Optional, In, MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Quality);

        /// <summary>
        /// DispId 0x2bc is 700. The result comes back as a VARIANT unpacked into an object.
        /// </summary>
        [DispId(0x2bc), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object WriteArray(bool isPart10, [Optional, In, MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Quality);

        /// <summary>
        /// FileName is a BSTR. The optional TransferSyntax and Quality VARIANTs can be left out,
        /// like those of the other write methods.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void WriteFile([MarshalAs(UnmanagedType.BStr)] string FileName, bool isPart10, [Optional, In, MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Quality);

        /// <summary>
        /// Field crosses as an IDispatch pointer, so the target object must support late binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x11)]
        public virtual extern void WriteField([MarshalAs(UnmanagedType.IDispatch)] object Field, bool isPart10, [Optional, In, MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Quality);

        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void WriteDirectory([MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Stream is passed as a raw IUnknown pointer, not as an IDispatch pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x13)]
        public virtual extern void WriteStream([MarshalAs(UnmanagedType.IUnknown)] object Stream, bool isPart10, [Optional, In, MarshalAs(UnmanagedType.Struct)] object TransferSyntax, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Quality);
    }
}

namespace DicomObjects
{
    using System.Runtime.InteropServices;

    // The event interfaces of the three event sources. ComEventInterface hands each one's
    // provider to the runtime, which attaches handlers through the provider's add_ and remove_
    // methods.
    [ComEventInterface(typeof(IDicomViewerEvents), typeof(IDicomViewerEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface IDicomViewerEvents_Event { }

    [ComEventInterface(typeof(IDicomServerEvents), typeof(IDicomServerEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface IDicomServerEvents_Event { }

    [ComEventInterface(typeof(IDicomLogEvents), typeof(IDicomLogEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface IDicomLogEvents_Event { }

    /// <summary>
    /// The log's sink dispinterface; its Guid is the one IDicomLogEvents_EventProvider.Init looks up.
    /// </summary>
    [ComImport, Guid("E1BE5C7A-AECE-49D4-B8D0-BF98BAF23B9E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IDicomLogEvents { }
}

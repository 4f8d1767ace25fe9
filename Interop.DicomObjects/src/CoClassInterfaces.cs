/*
 * Lets programs construct objects through interface types: for a ComImport interface marked
 * CoClass, the C# compiler turns `new DicomImage()` into creating the named class and casting it
 * to the interface. Each interface body is empty, so its members are exactly the ones it inherits.
 */
namespace DicomObjects
{
    using System.Runtime.InteropServices;

    // The coclass interfaces: each is the interface a program names for its class, IX under
    // the class's own name, with IX's Guid and the class that `new X()` creates.
    [ComImport, Guid("4FEE6A8C-E571-11D0-A305-0040C711066C"), CoClass(typeof(DicomAttributeClass))]
    public interface DicomAttribute : IDicomAttribute { }

    /// <summary>
    /// Because the body adds nothing, this line decides only two things: the Guid is the interface
    /// id that a cast asks the object for, and the CoClass type is what `new` instantiates.
    /// </summary>
    [ComImport, Guid("4FEE6A8F-E571-11D0-A305-0040C711066C"), CoClass(typeof(DicomAttributesClass))]
    public interface DicomAttributes : IDicomAttributes { }

    [ComImport, Guid("21C7DB41-43ED-11D1-A39D-0040C711066C"), CoClass(typeof(DicomConnectionClass))]
    public interface DicomConnection : IDicomConnection { }

    [ComImport, Guid("45A20EBE-5518-4727-9A8C-0255E4FADA07"), CoClass(typeof(DicomConnectionsClass))]
    public interface DicomConnections : IDicomConnections { }

    [ComImport, Guid("73FDB1E3-4821-11D2-A44B-0040C711066C"), CoClass(typeof(DicomContextClass))]
    public interface DicomContext : IDicomContext { }

    [ComImport, Guid("73FDB1E6-4821-11D2-A44B-0040C711066C"), CoClass(typeof(DicomContextsClass))]
    public interface DicomContexts : IDicomContexts { }

    [ComImport, Guid("6A3FC8D1-0072-11D1-A331-0040C711066C"), CoClass(typeof(DicomDataSetClass))]
    public interface DicomDataSet : IDicomDataSet { }

    [ComImport, Guid("6A3FC8D4-0072-11D1-A331-0040C711066C"), CoClass(typeof(DicomDataSetsClass))]
    public interface DicomDataSets : IDicomDataSets { }

    /// <summary>
    /// Renaming or removing one of these interfaces breaks every `new` written against it, because
    /// the CoClass attribute is what lets an interface appear in a `new` expression at all.
    /// </summary>
    [ComImport, Guid("3A4DC680-A3DA-4C10-8BA8-E563767EF8FD"), CoClass(typeof(DicomGlobalClass))]
    public interface DicomGlobal : IDicomGlobal { }

    [ComImport, Guid("4FEE6A83-E571-11D0-A305-0040C711066C"), CoClass(typeof(DicomImageClass))]
    public interface DicomImage : IDicomImage { }

    [ComImport, Guid("4FEE6A86-E571-11D0-A305-0040C711066C"), CoClass(typeof(DicomImagesClass))]
    public interface DicomImages : IDicomImages { }

    [ComImport, Guid("FC53E7F3-A314-11D2-A46E-0040C711066C"), CoClass(typeof(DicomLabelClass))]
    public interface DicomLabel : IDicomLabel { }

    [ComImport, Guid("FC53E7F6-A314-11D2-A46E-0040C711066C"), CoClass(typeof(DicomLabelsClass))]
    public interface DicomLabels : IDicomLabels { }

    [ComImport, Guid("10834995-085E-481C-A787-8256D48016BA"), CoClass(typeof(DicomLogClass))]
    public interface DicomLog : IDicomLog { }

    [ComImport, Guid("0B42B6BA-8F6C-4C77-96ED-8078E004E423"), CoClass(typeof(DicomPrintClass))]
    public interface DicomPrint : IDicomPrint { }

    [ComImport, Guid("704E4311-EA12-11D0-A30D-0040C711066C"), CoClass(typeof(DicomQueryClass))]
    public interface DicomQuery : IDicomQuery { }

    [ComImport, Guid("EA4AAAE4-3ABE-11D1-A395-0040C711066C"), CoClass(typeof(DicomServerClass))]
    public interface DicomServer : IDicomServer { }

    /// <summary>
    /// Casting a created object to this interface queries it for this Guid, so the Guid must be one
    /// that the object answers to.
    /// </summary>
    [ComImport, Guid("853AAF95-E49C-11D0-A303-0040C711066C"), CoClass(typeof(DicomViewerClass))]
    public interface DicomViewer : IDicomViewer { }
}

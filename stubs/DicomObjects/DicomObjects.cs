// Stand-in for the DicomObjects COM component (a native DICOM toolkit) on a machine without it:
// the members OfflineDVD.NET calls, with the signatures the Interop.DicomObjects project gives
// them. The DICOM work is handed to Debian's dcmtk: dcmdump reads a file's elements, dcmmkdir
// writes the DICOMDIR.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace DicomObjects
{
    public interface IDicomAttribute
    {
        object Value { get; }
        bool Exists { get; }
    }

    public interface DicomAttribute : IDicomAttribute { }

    public interface IDicomAttributes
    {
        DicomAttribute this[int Group, int Element] { get; }
        void Remove(int Group, int Element);
        void Add(int Group, int Element, object Value);
    }

    public interface DicomAttributes : IDicomAttributes { }

    public interface IDicomImage
    {
        DicomAttributes Attributes { get; }
    }

    public interface DicomImage : IDicomImage { }

    public interface IDicomImages
    {
        DicomImage ReadFile(string FileName);
    }

    public interface DicomImages : IDicomImages { }

    /// <summary>The component's records of a directory; nothing here reads them.</summary>
    public interface DicomDataSets { }

    public interface IDicomDataSet
    {
        DicomDataSets AddToDirectory(DicomImage Image, string Path, string TransferSyntax, short IconSize);
        void WriteDirectory(string FileName);
    }

    public interface DicomDataSet : IDicomDataSet { }

    public class DicomAttributeClass : DicomAttribute
    {
        internal DicomAttributeClass(bool exists, object value)
        {
            Exists = exists;
            Value = value;
        }

        public object Value { get; private set; }
        public bool Exists { get; private set; }
    }

    /// <summary>The elements in memory, by group and element; Add and Remove change them.</summary>
    public class DicomAttributesClass : DicomAttributes
    {
        readonly Dictionary<int, object> elements = new Dictionary<int, object>();

        static int Tag(int Group, int Element)
        {
            return (Group << 16) | (Element & 0xFFFF);
        }

        public DicomAttribute this[int Group, int Element]
        {
            get
            {
                object value;
                bool exists = elements.TryGetValue(Tag(Group, Element), out value);
                return new DicomAttributeClass(exists, value);
            }
        }

        public void Remove(int Group, int Element)
        {
            elements.Remove(Tag(Group, Element));
        }

        public void Add(int Group, int Element, object Value)
        {
            elements[Tag(Group, Element)] = Value;
        }
    }

    public class DicomImageClass : DicomImage
    {
        internal string FileName;
        readonly DicomAttributesClass attributes = new DicomAttributesClass();

        public DicomAttributes Attributes
        {
            get { return attributes; }
        }
    }

    public class DicomImagesClass : DicomImages
    {
        // A top-level element as dcmdump prints it: tag, VR, then [text], a bare value, or none.
        static readonly Regex Element = new Regex(@"^\(([0-9a-f]{4}),([0-9a-f]{4})\) (\S\S) (?:\[(.*)\]|\(no value available\)|(.*?))\s+#", RegexOptions.IgnoreCase);

        /// <summary>
        /// Reads a DICOM file (Part 10, with its meta header); values come back as the component
        /// gives them: DA as DateTime, other values as text, no value as null.
        /// </summary>
        public DicomImage ReadFile(string FileName)
        {
            string output;
            if (Dcmtk.Run("dcmdump", out output, "-q", "+fo", "+L", "-M", "-Un", FileName) != 0)
                throw new COMException("Could not read " + FileName + " as DICOM");
            var image = new DicomImageClass { FileName = FileName };
            foreach (var line in output.Split('\n'))
            {
                var m = Element.Match(line);
                if (!m.Success)
                    continue;
                object value = null;
                var text = m.Groups[4].Success ? m.Groups[4].Value : m.Groups[5].Success ? m.Groups[5].Value : null;
                DateTime date;
                if (text != null && m.Groups[3].Value == "DA" && DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    value = date;
                else
                    value = text;
                image.Attributes.Add(Convert.ToInt32(m.Groups[1].Value, 16), Convert.ToInt32(m.Groups[2].Value, 16), value);
            }
            return image;
        }
    }

    /// <summary>A DICOMDIR: the images added, each under the path it is to have on the media.</summary>
    public class DicomDataSetClass : DicomDataSet
    {
        readonly List<string> paths = new List<string>();

        public DicomDataSets AddToDirectory(DicomImage Image, string Path, string TransferSyntax, short IconSize)
        {
            paths.Add(Path.Replace('\\', '/'));
            return null;
        }

        /// <summary>
        /// Writes the DICOMDIR to FileName; the paths added are relative to its folder, where the
        /// files must stand.
        /// </summary>
        public void WriteDirectory(string FileName)
        {
            var root = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(FileName));
            var args = new List<string> { "-q", "+I", "-Nxc", "+id", root, "+D", FileName };
            args.AddRange(paths);
            string output;
            if (Dcmtk.Run("dcmmkdir", out output, args.ToArray()) != 0)
                throw new COMException("Could not write the DICOMDIR " + FileName);
        }
    }

    static class Dcmtk
    {
        /// <summary>Runs one of dcmtk's tools; its exit code, and what it printed.</summary>
        internal static int Run(string tool, out string output, params string[] args)
        {
            var info = new ProcessStartInfo(tool, string.Join(" ", args.Select(a => "\"" + a.Replace("\"", "\\\"") + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var process = Process.Start(info))
            {
                process.ErrorDataReceived += (s, e) => { };
                process.BeginErrorReadLine();
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}

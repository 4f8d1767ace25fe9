// Stand-in for IMAPI2, Windows' disc burning, and for the drive itself, on a machine that has
// neither. IMAPI2's own names and values, only what OfflineDVD.NET calls.
// The environment variable IMAPI2_DRIVES names a folder; each folder in it is one recorder, its
// name the recorder's unique id. In it, `recorder` holds "Vendor;Product"; `media` holds the
// loaded disc's IMAPI_PROFILE_TYPE name (no file, no disc); `disc.iso` is what was written (while it
// is there the disc is not blank). EjectMedia moves disc.iso into `ejected/` and empties the tray.
// The disc image is built for real with DiscUtils.Iso9660.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DiscUtils.Iso9660;

namespace IMAPI2.Interop
{
    public enum IMAPI_PROFILE_TYPE
    {
        IMAPI_PROFILE_TYPE_CD_RECORDABLE = 0x9,
        IMAPI_PROFILE_TYPE_CD_REWRITABLE = 0xa,
        IMAPI_PROFILE_TYPE_DVDROM = 0x10,
        IMAPI_PROFILE_TYPE_DVD_DASH_RECORDABLE = 0x11,
        IMAPI_PROFILE_TYPE_DVD_RAM = 0x12,
        IMAPI_PROFILE_TYPE_DVD_DASH_REWRITABLE = 0x13,
        IMAPI_PROFILE_TYPE_DVD_DASH_RW_SEQUENTIAL = 0x14,
        IMAPI_PROFILE_TYPE_DVD_DASH_R_DUAL_SEQUENTIAL = 0x15,
        IMAPI_PROFILE_TYPE_DVD_DASH_R_DUAL_LAYER_JUMP = 0x16,
        IMAPI_PROFILE_TYPE_DVD_PLUS_RW = 0x1a,
        IMAPI_PROFILE_TYPE_DVD_PLUS_R = 0x1b,
        IMAPI_PROFILE_TYPE_DVD_PLUS_RW_DUAL = 0x2a,
        IMAPI_PROFILE_TYPE_DVD_PLUS_R_DUAL = 0x2b,
        IMAPI_PROFILE_TYPE_BD_ROM = 0x40,
        IMAPI_PROFILE_TYPE_BD_R_SEQUENTIAL = 0x41,
        IMAPI_PROFILE_TYPE_BD_R_RANDOM_RECORDING = 0x42,
        IMAPI_PROFILE_TYPE_BD_REWRITABLE = 0x43,
        IMAPI_PROFILE_TYPE_HD_DVD_ROM = 0x50,
        IMAPI_PROFILE_TYPE_HD_DVD_RECORDABLE = 0x51,
        IMAPI_PROFILE_TYPE_HD_DVD_RAM = 0x52,
    }

    public enum IMAPI_FORMAT2_DATA_WRITE_ACTION
    {
        IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA = 0,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_FORMATTING_MEDIA = 0x1,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE = 0x2,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER = 0x3,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA = 0x4,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_FINALIZATION = 0x5,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED = 0x6,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_VERIFYING = 0x7,
    }

    /// <summary>The unique ids of the recorders: the folders under IMAPI2_DRIVES.</summary>
    public class MsftDiscMaster2Class : IEnumerable
    {
        internal static string Drives
        {
            get { return Environment.GetEnvironmentVariable("IMAPI2_DRIVES") ?? ""; }
        }

        public IEnumerator GetEnumerator()
        {
            if (!Directory.Exists(Drives))
                return new string[0].GetEnumerator();
            return Directory.GetDirectories(Drives).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).GetEnumerator();
        }
    }

    public interface IDiscRecorder2
    {
        void InitializeDiscRecorder(string recorderUniqueId);
        string VendorId { get; }
        string ProductId { get; }
        object[] VolumePathNames { get; }
        object[] CurrentProfiles { get; }
        void EjectMedia();
    }

    public class MsftDiscRecorder2Class : IDiscRecorder2
    {
        internal string Folder;

        public void InitializeDiscRecorder(string recorderUniqueId)
        {
            var folder = Path.Combine(MsftDiscMaster2Class.Drives, recorderUniqueId);
            if (!File.Exists(Path.Combine(folder, "recorder")))
                throw new ArgumentException("No recorder " + recorderUniqueId, "recorderUniqueId");
            Folder = folder;
        }

        string[] Ident()
        {
            var parts = File.ReadAllText(Path.Combine(Folder, "recorder")).Trim().Split(';');
            return new[] { parts[0], parts.Length > 1 ? parts[1] : "" };
        }

        public string VendorId
        {
            get { return Ident()[0]; }
        }

        public string ProductId
        {
            get { return Ident()[1]; }
        }

        public object[] VolumePathNames
        {
            get { return new object[] { Folder + Path.DirectorySeparatorChar }; }
        }

        internal string MediaFile
        {
            get { return Path.Combine(Folder, "media"); }
        }

        /// <summary>The loaded disc's profile; none when the tray is empty.</summary>
        public object[] CurrentProfiles
        {
            get
            {
                if (!File.Exists(MediaFile))
                    return new object[0];
                var name = File.ReadAllText(MediaFile).Trim();
                return new object[] { (int)(IMAPI_PROFILE_TYPE)Enum.Parse(typeof(IMAPI_PROFILE_TYPE), name) };
            }
        }

        internal string DiscFile
        {
            get { return Path.Combine(Folder, "disc.iso"); }
        }

        /// <summary>Takes the disc out: disc.iso goes to ejected/, numbered, and the tray is empty.</summary>
        public void EjectMedia()
        {
            if (File.Exists(DiscFile))
            {
                var ejected = Directory.CreateDirectory(Path.Combine(Folder, "ejected"));
                File.Move(DiscFile, Path.Combine(ejected.FullName, (ejected.GetFiles().Length + 1) + ".iso"));
            }
            File.Delete(MediaFile);
        }
    }

    public interface IWriteSpeedDescriptor
    {
        int WriteSpeed { get; }
    }

    public interface IDiscFormat2DataEventArgs
    {
        IMAPI_FORMAT2_DATA_WRITE_ACTION CurrentAction { get; }
        int StartLba { get; }
        int SectorCount { get; }
        int LastWrittenLba { get; }
        int RemainingTime { get; }
    }

    public delegate void DiscFormat2Data_EventHandler(object sender, object progress);

    public interface MsftDiscFormat2Data
    {
        IDiscRecorder2 Recorder { get; set; }
        string ClientName { get; set; }
        object SupportedWriteSpeedDescriptors { get; }
        bool IsCurrentMediaSupported(IDiscRecorder2 Recorder);
        bool MediaHeuristicallyBlank { get; }
        void Write(Stream data);
        void CancelWrite();
        event DiscFormat2Data_EventHandler Update;
    }

    public class MsftDiscFormat2DataClass : MsftDiscFormat2Data
    {
        const int SectorSize = 2048;
        volatile bool cancelled;

        public IDiscRecorder2 Recorder { get; set; }
        public string ClientName { get; set; }
        public event DiscFormat2Data_EventHandler Update;

        /// <summary>A drive folder names no speeds, so there are none.</summary>
        public object SupportedWriteSpeedDescriptors
        {
            get { return new object[0]; }
        }

        /// <summary>A disc that data can be written to: any loaded profile but the read-only ones.</summary>
        public bool IsCurrentMediaSupported(IDiscRecorder2 Recorder)
        {
            var profiles = Recorder.CurrentProfiles;
            return profiles.Length > 0 && !((IMAPI_PROFILE_TYPE)profiles[0]).ToString().EndsWith("ROM");
        }

        public bool MediaHeuristicallyBlank
        {
            get { return !File.Exists(((MsftDiscRecorder2Class)Recorder).DiscFile); }
        }

        class Progress : IDiscFormat2DataEventArgs
        {
            public IMAPI_FORMAT2_DATA_WRITE_ACTION CurrentAction { get; set; }
            public int StartLba { get; set; }
            public int SectorCount { get; set; }
            public int LastWrittenLba { get; set; }
            public int RemainingTime { get; set; }
        }

        void Raise(Progress progress, IMAPI_FORMAT2_DATA_WRITE_ACTION action)
        {
            progress.CurrentAction = action;
            if (Update != null)
                Update(this, progress);
        }

        /// <summary>
        /// Writes the image to the disc (disc.iso), raising Update with each action in its turn and
        /// the sectors really written; CancelWrite stops it with IMAPI2's cancel error.
        /// </summary>
        public void Write(Stream data)
        {
            cancelled = false;
            var progress = new Progress { SectorCount = (int)((data.Length + SectorSize - 1) / SectorSize) };
            Raise(progress, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA);
            if (!IsCurrentMediaSupported(Recorder) || !MediaHeuristicallyBlank)
                throw new COMException("The media is not blank or not supported.", unchecked((int)0x80004005));
            Raise(progress, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FORMATTING_MEDIA);
            Raise(progress, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE);
            Raise(progress, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER);
            var started = DateTime.Now;
            var buffer = new byte[256 * SectorSize];
            long written = 0;
            using (var disc = File.Create(((MsftDiscRecorder2Class)Recorder).DiscFile))
            {
                int read;
                while ((read = data.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (cancelled)
                        throw new COMException("The request was cancelled.", unchecked((int)0xC0AA0002));
                    disc.Write(buffer, 0, read);
                    written += read;
                    progress.LastWrittenLba = (int)(written / SectorSize);
                    var elapsed = (DateTime.Now - started).TotalSeconds;
                    progress.RemainingTime = (int)(elapsed * (data.Length - written) / written);
                    Raise(progress, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA);
                }
            }
            Raise(progress, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FINALIZATION);
            Raise(progress, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED);
            Raise(progress, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VERIFYING);
        }

        public void CancelWrite()
        {
            cancelled = true;
        }
    }

    public interface IFsiDirectoryItem
    {
        void AddTree(string sourceDirectory, bool includeBaseDirectory);
    }

    public interface IFileSystemImageResult
    {
        Stream ImageStream { get; }
    }

    public interface MsftFileSystemImage
    {
        void ChooseImageDefaults(IDiscRecorder2 discRecorder);
        string VolumeName { get; set; }
        string WorkingDirectory { get; set; }
        IFsiDirectoryItem Root { get; }
        IFileSystemImageResult CreateResultImage();
    }

    /// <summary>An ISO 9660 image with Joliet names of the trees added to its root.</summary>
    public class MsftFileSystemImageClass : MsftFileSystemImage
    {
        readonly Tree root = new Tree();
        bool joliet;

        class Tree : IFsiDirectoryItem
        {
            internal readonly List<KeyValuePair<string, string>> Sources = new List<KeyValuePair<string, string>>();

            public void AddTree(string sourceDirectory, bool includeBaseDirectory)
            {
                // Only the folder and its name in the image are noted here; its contents are
                // listed when CreateResultImage runs. IMAPI2, by contrast, adds the tree's files
                // and folders to the image at this call.
                Sources.Add(new KeyValuePair<string, string>(sourceDirectory, includeBaseDirectory ? Path.GetFileName(sourceDirectory.TrimEnd('/', '\\')) : ""));
            }
        }

        class Result : IFileSystemImageResult
        {
            public Stream ImageStream { get; set; }
        }

        /// <summary>The file systems a recorder's disc takes by default: ISO 9660 with Joliet.</summary>
        public void ChooseImageDefaults(IDiscRecorder2 discRecorder)
        {
            // The recorder passed in is ignored, and only Joliet is switched on. IMAPI2 itself
            // picks the file systems and image size from the disc loaded in that recorder.
            joliet = true;
        }

        public string VolumeName { get; set; }
        public string WorkingDirectory { get; set; }

        public IFsiDirectoryItem Root
        {
            get { return root; }
        }

        /// <summary>Builds the image in WorkingDirectory and opens it; it is deleted once closed.</summary>
        public IFileSystemImageResult CreateResultImage()
        {
            var builder = new CDBuilder { UseJoliet = joliet, VolumeIdentifier = VolumeName ?? "" };
            foreach (var source in root.Sources)
            {
                var top = new DirectoryInfo(source.Key);
                foreach (var item in top.GetFileSystemInfos("*", SearchOption.AllDirectories))
                {
                    var name = Path.Combine(source.Value, item.FullName.Substring(top.FullName.TrimEnd(Path.DirectorySeparatorChar).Length + 1)).Replace(Path.DirectorySeparatorChar, '\\');
                    if (item is DirectoryInfo)
                        builder.AddDirectory(name);
                    else
                        builder.AddFile(name, item.FullName);
                }
            }
            var image = Path.Combine(WorkingDirectory ?? Path.GetTempPath(), Path.GetRandomFileName() + ".iso");
            builder.Build(image);
            return new Result { ImageStream = new FileStream(image, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete, 4096, FileOptions.DeleteOnClose) };
        }
    }
}

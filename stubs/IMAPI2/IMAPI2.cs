// Stand-in for IMAPI2, Windows' disc burning, and for the drive itself, on a machine that has
// neither. IMAPI2's own names and values, only what OfflineDVD.NET calls.
// The environment variable IMAPI2_DRIVES names a folder; each folder in it is one recorder, its
// name the recorder's unique id. In it, `recorder` holds "Vendor;Product"; `media` holds the
// loaded disc's IMAPI_PROFILE_TYPE name (no file, no disc).
using System;
using System.Collections;
using System.IO;
using System.Linq;

namespace IMAPI2.Interop
{
    public enum IMAPI_PROFILE_TYPE
    {
        IMAPI_PROFILE_TYPE_INVALID = 0x0,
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

    /// <summary>The unique ids of the recorders: the folders under IMAPI2_DRIVES.</summary>
    public class MsftDiscMaster2Class : IEnumerable
    {
        internal static string Drives
        {
            get { return Environment.GetEnvironmentVariable("IMAPI2_DRIVES") ?? ""; }
        }

        public int Count
        {
            get { return Ids().Length; }
        }

        public string this[int index]
        {
            get { return Ids()[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return Ids().GetEnumerator();
        }

        static string[] Ids()
        {
            if (!Directory.Exists(Drives))
                return new string[0];
            return Directory.GetDirectories(Drives).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }
    }

    public interface IDiscRecorder2
    {
        void InitializeDiscRecorder(string recorderUniqueId);
        string VendorId { get; }
        string ProductId { get; }
        object[] VolumePathNames { get; }
        object[] CurrentProfiles { get; }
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
    }

    public interface IWriteSpeedDescriptor
    {
        int WriteSpeed { get; }
    }

    public interface MsftDiscFormat2Data
    {
        IDiscRecorder2 Recorder { get; set; }
        object SupportedWriteSpeedDescriptors { get; }
    }

    public class MsftDiscFormat2DataClass : MsftDiscFormat2Data
    {
        public IDiscRecorder2 Recorder { get; set; }

        /// <summary>A drive folder names no speeds, so there are none.</summary>
        public object SupportedWriteSpeedDescriptors
        {
            get { return new object[0]; }
        }
    }
}

/*
 * Holds application settings as static fields, read from and written to the CONFIG section of an
 * INI file through INIMain. Setting INIFilePath first points INIMain at the file both methods use.
 * LoadINIValues fills the settings with defaults for missing keys and builds ConString from
 * Server. SaveINIValues writes most of those settings back under the same keys.
 */
namespace OfflineDVD.NET.Classes {
	using OfflineDVD.NET;
    using System;
    using INILibrary.NET;
    public static class clsINI {
        public static string Server;
        public static string ServerType;
        public static string TempPath;
        public static string MSGDVDInsert;
        public static string MSGDVDName;
        public static string DVDSize;
        public static Boolean Archive;
        public static Boolean AuthBurn;
        public static Boolean Compress;
        public static string ConString;
        public static string ApplicationTitle;
        private static string _INIFilePath;
        public static string RejectThreshold;
        public static string BurnerID;
        public static string INIFilePath {
            set {
                _INIFilePath = value;
                // Sets the path on INIMain too, since every read and write below goes through
                // INIMain's own path, not _INIFilePath.
                INILibrary.NET.INIMain.INIFilePath = value;
            }
        }

        public static void LoadINIValues() {
            Server = INIMain.GetIniString("CONFIG", "Server", "(local)");
            ServerType = INIMain.GetIniString("CONFIG", "ServerType", "SQL Server");
            TempPath = INIMain.GetIniString("CONFIG", "TempPath", @"C:\Temp");
			// A "$" in the stored text becomes a line break, so "Insert DVD$Label it" loads as two
			// lines.
			MSGDVDInsert = INIMain.GetIniString("CONFIG", "MSGDVDInsert", "").Replace("$", Environment.NewLine);
			MSGDVDName = INIMain.GetIniString("CONFIG", "MSGDVDName", "").Replace("$", Environment.NewLine);
            // These numeric settings stay strings and are not parsed or range-checked here.
            DVDSize = INIMain.GetIniString("CONFIG", "DVDSize", "4700");
			BurnerID = INIMain.GetIniString("CONFIG", "Burner", "0");
            RejectThreshold = INIMain.GetIniString("CONFIG", "RejectPercent", "50");
            // Any stored value other than exactly "0", such as "1" or "2", loads as true.
            Archive = INIMain.GetIniString("CONFIG", "Archive", "0") != "0";
            AuthBurn = INIMain.GetIniString("CONFIG", "AuthBurn", "0") != "0";
            Compress = INIMain.GetIniString("CONFIG", "Compress", "0") != "0";
            // SaveINIValues does not store ConString, so a later change to Server only reaches
            // ConString on the next LoadINIValues.
            ConString = "Server=" + Server + ";uid=<DB_USER>;pwd=<DB_PASSWORD>;Database=SSTDB2";
        }

        public static void SaveINIValues() {
            INIMain.WriteIniString("CONFIG", "Server", Server);
            INIMain.WriteIniString("CONFIG", "ServerType", ServerType);
            INIMain.WriteIniString("CONFIG", "TempPath", TempPath);
			// This reverses the load mapping. A null message, such as one never loaded or
			// assigned, makes Replace throw.
			INIMain.WriteIniString("CONFIG", "MSGDVDInsert", MSGDVDInsert.Replace(Environment.NewLine, "$"));
			INIMain.WriteIniString("CONFIG", "MSGDVDName", MSGDVDName.Replace(Environment.NewLine, "$"));
            INIMain.WriteIniString("CONFIG", "DVDSize", DVDSize);
            INIMain.WriteIniString("CONFIG", "Archive", (Archive ? "1" : "0"));
            INIMain.WriteIniString("CONFIG", "AuthBurn", (AuthBurn ? "1" : "0"));
            INIMain.WriteIniString("CONFIG", "Compress", (Compress ? "1" : "0"));
            // The field names differ from the keys here: RejectThreshold goes under
            // "RejectPercent" and BurnerID under "Burner", the same keys LoadINIValues reads.
            INIMain.WriteIniString("CONFIG", "RejectPercent", RejectThreshold);
            INIMain.WriteIniString("CONFIG", "Burner", BurnerID);
        }
    }
}

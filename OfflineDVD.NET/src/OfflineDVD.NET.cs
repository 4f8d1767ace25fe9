/*
 * Holds the entry point and two plain data holders, Recorder for a disc drive and Study for a
 * study's folders. Main runs setup, then opens the configuration form for a CONFIG argument and
 * the main form otherwise.
 */
using System;
using IMAPI2.Interop;

namespace OfflineDVD.NET
{
    class Recorder
    {
        public string Product;
        public string Vendor;
        public string DriveLetter;
        public string UniqueRecorderID;
        public IDiscRecorder2 DiscRecorder;

        /// <summary>
        /// Shows the vendor followed by the product in parentheses, e.g. "X (Y)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", Vendor, Product);
        }
    }

    class Study
    {
        public string StudyID;
        public string StudyDirectory;
        public string ArchivePath;
    }

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Setup runs first so that the INI values and folders exist before either form starts.
            OfflineDVD.NET.Classes.clsMain.ApplicationInit();

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length > 0)
            {
                // The match is exact and case-sensitive, and any later arguments are ignored.
                if (args[0] == @"CONFIG")
                {
                    System.Windows.Forms.Application.Run(new OfflineDVD.NET.Forms.fConfig());
                    return;
                }
            }

            System.Windows.Forms.Application.Run(new frmOfflineDVD());
        }
    }
}

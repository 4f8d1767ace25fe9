/*
 * Prepares the application before any window opens. It points clsINI at offlinedvd.ini in the
 * application folder, loads its values, and then makes sure the temp folder, its Unzip, DVD and
 * DVDTemp subfolders, and the Logs folder under the application path all exist.
 */
using System.IO;
using OfflineDVD.NET.Classes;

namespace OfflineDVD.NET.Classes
{
    public class clsMain
    {
        public static void ApplicationInit()
        {
            // The INI is loaded first because the folder checks below read clsINI.TempPath.
            clsINI.INIFilePath = Tools.GetApplicationPath() + "offlinedvd.ini";
            clsINI.LoadINIValues();

            //Create directories if they do not exist
            if (!Directory.Exists(clsINI.TempPath))
                Directory.CreateDirectory(clsINI.TempPath);

            if (!Directory.Exists(clsINI.TempPath + "\\Unzip"))
                Directory.CreateDirectory(clsINI.TempPath + "\\Unzip");

            if (!Directory.Exists(clsINI.TempPath + "\\DVD"))
                Directory.CreateDirectory(clsINI.TempPath + "\\DVD");

            if (!Directory.Exists(Tools.GetApplicationPath() + "\\Logs"))
                Directory.CreateDirectory(Tools.GetApplicationPath() + "\\Logs");

            if (!Directory.Exists(clsINI.TempPath + "\\DVDTemp"))
                Directory.CreateDirectory(clsINI.TempPath + "\\DVDTemp");
        }
    }
}

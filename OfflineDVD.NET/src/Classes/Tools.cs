/*
 * Static helpers used across the program: listing a disc recorder's write speeds through IMAPI2
 * and naming media profiles, copying and deleting directory trees, reading and writing DICOM
 * attributes addressed by hex group and element strings, launching helper processes, and appending
 * timestamped lines to log files. The DICOM helpers share the same hex parsing of the tag and work
 * on the image's attribute collection. GetStudyDate and IsPresentationFile build on GetAttribute,
 * and ClearShutter builds on SetAttribute. No state is kept between calls. Log and marker paths
 * are rebuilt from GetApplicationPath on every call, and the log writers need a Logs folder
 * beneath it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using DicomObjects;
using IMAPI2.Interop;

namespace OfflineDVD.NET.Classes
{
    /// <summary>
    /// Provides various static functions used throughout the program.
    /// </summary>
    public class Tools
    {
        /// <summary>
        /// Gets speed descriptors for writing media.
        /// </summary>
        /// <param name="rec">
        /// The IMAPI2 interface of the device for which to get the speed descriptors.
        /// </param>
        /// <returns>
        /// A list of KeyValuePairs, where Key is the <see cref="IWriteSpeedDescriptor"/>, and Value
        /// is the value of <see cref="IWriteSpeedDescriptor.WriteSpeed"/> in string format.
        /// </returns>
        public static IList<KeyValuePair<IWriteSpeedDescriptor, string>> GetSpeedDescriptors(IDiscRecorder2 rec)
        {
            // Stays null until the descriptor array is read; every failure before that returns
            // from the catch, so the Count check below never sees null.
            List<KeyValuePair<IWriteSpeedDescriptor, string>> ret = null;
            // This COM format object is only used to ask the recorder for its speeds, and the
            // finally block releases it on every path.
            MsftDiscFormat2Data data = new MsftDiscFormat2DataClass();

            try
            {
                // Attaching the recorder ties the speed query below to this particular drive.
                data.Recorder = rec;

                // The property comes back as an object array; a failed cast or a COM error lands
                // in the catch and gives null.
                var o = (object[])data.SupportedWriteSpeedDescriptors;
                var enu = o.GetEnumerator();
                // The capacity matches the raw array length, but entries that are not speed
                // descriptors are skipped, so the list can end up shorter.
                ret = new List<KeyValuePair<IWriteSpeedDescriptor, string>>(o.GetLength(0));

                while (enu.MoveNext())
                {
                    IWriteSpeedDescriptor des = enu.Current as IWriteSpeedDescriptor;
                    // Each kept pair holds the descriptor and its WriteSpeed as text, e.g. a speed
                    // of 4234 becomes "4234".
                    if (des != null)
                        ret.Add(new KeyValuePair<IWriteSpeedDescriptor, string>(des,des.WriteSpeed.ToString()));
                }
            }
            catch
            {
                // Any exception becomes a null result, and the finally block still runs to release
                // the COM object.
                return null;
            }
            finally
            {
                // Runs on every path, including the early return from the catch.
                Marshal.FinalReleaseComObject(data);
            }
            // An empty list is also reported as null, so callers only need to test for null.
            if (ret.Count > 0)
                return ret;
            return null;
        }

        /// <summary>
        /// Mirrors the subdirectory tree of SourcePath under DestinationPath, then copies the files
        /// that match fileFilter into it, overwriting existing copies. Each destination path comes
        /// from replacing SourcePath in the found path, e.g. with source C:\A and destination D:\B,
        /// C:\A\x\f.dcm becomes D:\B\x\f.dcm. Every subdirectory is created whatever the filter.
        /// The destination root itself is not created here, so top-level files are only copied if
        /// it already exists. Only the enumeration calls can throw out of this method.
        /// </summary>
        public static void CopyFiles(string SourcePath, string fileFilter, string DestinationPath)
        {
            //Create all of the directories
            foreach (string dirPath in Directory.GetDirectories(SourcePath, "*",
                SearchOption.AllDirectories))
            {
                // If a directory cannot be created, the error is ignored; files under it then fail
                // in the second loop and are ignored too.
                try
                {
                    Directory.CreateDirectory(dirPath.Replace(SourcePath, DestinationPath));
                }
                catch {}
            }

            //Copy all files to the copy
            foreach (string newPath in Directory.GetFiles(SourcePath, fileFilter,
                SearchOption.AllDirectories))
            {
                try
                {
                    // The third argument lets File.Copy overwrite a file that already exists at
                    // the destination.
                    File.Copy(newPath, newPath.Replace(SourcePath, DestinationPath), true);
                }
                catch {}
            }
        }

        /// <summary>
        /// Maps an IMAPI2 media profile to a short display label; any profile without a case here
        /// gives an empty string.
        /// </summary>
        public static string GetProfileTypeString(IMAPI_PROFILE_TYPE profileType)
        {
            switch (profileType)
            {
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_CD_RECORDABLE:
                    return "CD-R";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_CD_REWRITABLE:
                    return "CD-RW";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVDROM:
                    return "DVD ROM";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_DASH_RECORDABLE:
                    return "DVD-R";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_RAM:
                    return "DVD-RAM";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_PLUS_R:
                    return "DVD+R";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_PLUS_RW:
                    return "DVD+RW";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_PLUS_R_DUAL:
                    return "DVD+R Dual Layer";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_DASH_REWRITABLE:
                    return "DVD-RW";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_DASH_RW_SEQUENTIAL:
                    return "DVD-RW Sequential";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_DASH_R_DUAL_SEQUENTIAL:
                    return "DVD-R DL Sequential";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_DASH_R_DUAL_LAYER_JUMP:
                    return "DVD-R Dual Layer";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_PLUS_RW_DUAL:
                    return "DVD+RW DL";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_HD_DVD_ROM:
                    return "HD DVD-ROM";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_HD_DVD_RAM:
                    return "HD DVD-RAM";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_HD_DVD_RECORDABLE:
                    return "HD DVD-R";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_BD_ROM:
                    return "Blu-ray DVD (BD-ROM)";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_BD_R_SEQUENTIAL:
                    return "Blu-ray media Sequential";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_BD_R_RANDOM_RECORDING:
                    return "Blu-ray media";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_BD_REWRITABLE:
                    return "Blu-ray Rewritable media";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the full path of the application.
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationPath()
        {
            return AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        }

        /// <summary>
        /// Deletes a file, or a directory and everything in it, depth first. A directory's children
        /// are removed through recursive calls before the directory itself, because the
        /// parameterless Delete only removes empty directories. Exceptions, such as one from a
        /// locked file, propagate and leave the tree partly deleted.
        /// </summary>
        public static void DeleteFileSystemInfo(FileSystemInfo fileSystemInfo)
        {
            //Check if this is a directory
            DirectoryInfo dir = fileSystemInfo as DirectoryInfo;
            if (dir != null)
            {
                //Delete files first
                foreach (FileSystemInfo file in dir.GetFileSystemInfos())
                    DeleteFileSystemInfo(file);
            }

            //Remove any read-only attributes
            fileSystemInfo.Attributes = FileAttributes.Normal;

            //Delete directory or file
            fileSystemInfo.Delete();
        }

        /// <summary>
        /// Creates MedicalDisc.ini in the application folder with a single comment line holding the
        /// creation time; an existing file is left untouched.
        /// </summary>
        public static void InitIniFile()
        {
            /*Does MedicalDisc.ini exist?*/
            if (File.Exists(Tools.GetApplicationPath() + @"\MedicalDisc.ini"))
                return;
            else
            {
                /*If not, create the file with a default comment*/
                File.WriteAllText(GetApplicationPath() + @"\MedicalDisc.ini",
                ";MedicalDisc initialisation file. Date created: " + DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Rewrites eight attributes in group 0x18 through SetAttribute, re-adding each one with an
        /// empty string rather than leaving it removed.
        /// </summary>
        public static void ClearShutter(DicomImage dcmimg)
        {
            SetAttribute(dcmimg, "18", "1600", "");
            SetAttribute(dcmimg, "18", "1602", "");
            SetAttribute(dcmimg, "18", "1604", "");
            SetAttribute(dcmimg, "18", "1606", "");
            SetAttribute(dcmimg, "18", "1608", "");
            SetAttribute(dcmimg, "18", "1610", "");
            SetAttribute(dcmimg, "18", "1612", "");
            SetAttribute(dcmimg, "18", "1620", "");
        }

        /// <summary>
        /// Group and element arrive as hex text, e.g. "18" and "1600" parse to 0x18 (24) and 0x1600
        /// (5632); text that is not hex throws FormatException before the image is touched. The
        /// result is the Exists flag of the attribute that the indexer returns.
        /// </summary>
        public static bool AttributeExists(DicomImage image, string group, string element)
        {
            int dcmgroup = int.Parse(group, System.Globalization.NumberStyles.HexNumber);
            int dcmelement = int.Parse(element, System.Globalization.NumberStyles.HexNumber);
            IDicomAttribute attribute = image.Attributes[dcmgroup, dcmelement];

            return attribute.Exists;
        }

        /// <summary>
        /// The existing entry is removed before the add, so the tag ends up holding the value
        /// passed here.
        /// </summary>
        public static void SetAttribute(DicomImage image, string group, string element, string value)
        {
            int dcmgroup = int.Parse(group, System.Globalization.NumberStyles.HexNumber);
            int dcmelement = int.Parse(element, System.Globalization.NumberStyles.HexNumber);
            IDicomAttributes attributes = image.Attributes;

            attributes.Remove(dcmgroup, dcmelement);
            attributes.Add(dcmgroup, dcmelement, value);
        }

        /// <summary>
        /// Returns the attribute's value as a string boxed in object. A null Value makes the
        /// ToString call throw; GetStudyDate catches this, but IsPresentationFile does not.
        /// </summary>
        public static object GetAttribute(DicomImage image, string group, string element)
        {
            int dcmgroup = int.Parse(group, System.Globalization.NumberStyles.HexNumber);
            int dcmelement = int.Parse(element, System.Globalization.NumberStyles.HexNumber);
            IDicomAttributes attributes = image.Attributes;
            IDicomAttribute attribute = attributes[dcmgroup, dcmelement];
            return attribute.Value.ToString();
        }

        /// <summary>
        /// Reads tag (8,20) through GetAttribute, parses it with DateTime.Parse under the current
        /// culture, and formats it by splicing dateFormat into a composite format, e.g.
        /// "dd/MM/yyyy" builds "{0:dd/MM/yyyy}". Any failure while reading or parsing gives
        /// "Unknown".
        /// </summary>
        public static string GetStudyDate(DicomImage dcmimg, string dateFormat)
        {
            DateTime dt;

            //Try to read the date in from the image
            try
            {
                object sDate = Tools.GetAttribute(dcmimg, "8", "20");
                dt = DateTime.Parse(sDate.ToString());
            }
            catch
            {
                //If the Study Date element contains something weird return "Unknown"
                return "Unknown";
            }
            return String.Format("{0:" + dateFormat + "}", dt);
        }

        /// <summary>
        /// True only when tag (8,60) holds exactly "PR". The comparison is case-sensitive, and
        /// exceptions from GetAttribute reach the caller.
        /// </summary>
        public static bool IsPresentationFile(DicomImage dcmimg)
        {
            return (Tools.GetAttribute(dcmimg, "8", "60").ToString() == "PR");
        }

        /// <summary>
        /// Runs the executable with no window and its output redirected, blocks until it exits, and
        /// reports success as exit code 0. A failed start or any other exception counts as failure.
        /// </summary>
        public static bool StartProcessWithSTDOut(string executable, string arguments)
        {
            var exitCode = 0;
            var process = new System.Diagnostics.Process();

            process.StartInfo.RedirectStandardInput = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.FileName = executable;
            process.StartInfo.Arguments = arguments;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.Verb = "runas";


            try
            {
                process.Start();
                // Output is read to the end before waiting so the child cannot stall on a full
                // output pipe; the text itself is discarded. There is no timeout, so a child that
                // never exits blocks this call.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                exitCode = process.ExitCode;
                process.Close();
            }
            catch { exitCode = 1; }
            return (exitCode == 0);
        }

        /// <summary>
        /// Appends one line to Logs\Debug.log under the application folder: a 24-hour yyyy-MM-dd
        /// HH:mm:ss timestamp, a space, the message and a newline. AppendAllText creates the file
        /// but not the Logs folder, which ApplicationInit creates; write errors propagate to the
        /// caller.
        /// </summary>
        public static void DebugLog(string message)
        {
            var path = Tools.GetApplicationPath()+"\\Logs\\Debug.log";
            message = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine;
            File.AppendAllText(path, message);
        }

        /// <summary>
        /// Same line format as DebugLog, written to Error.log.
        /// </summary>
        public static void ErrorLog(string message)
        {
            var path = Tools.GetApplicationPath() + "\\Logs\\Error.log";
            message = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +" " +message + Environment.NewLine; 
            File.AppendAllText(path, message);
        }
        /// <summary>
        /// Same line format as DebugLog, written to FileNotFound.log.
        /// </summary>
        public static void NoFoundLog(string message)
        {
            var path = Tools.GetApplicationPath() + "\\Logs\\FileNotFound.log";
            message = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +" "+ message + Environment.NewLine;
            File.AppendAllText(path, message);
        }

        /// <summary>
        /// Same line format as DebugLog, written to FileNotWriteable.log.
        /// </summary>
        public static void NotWritableLog(string message)
        {
            var path = Tools.GetApplicationPath() + "\\Logs\\FileNotWriteable.log";
            message = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine;
            File.AppendAllText(path, message);
        }

        /// <summary>
        /// Writes a marker file at the root of drive C, named after clsINI.ApplicationTitle with a
        /// .ready extension and holding the current timestamp. An existing marker is overwritten,
        /// and any failure is ignored.
        /// </summary>
        public static void WriteReady()
        {
            try
            {
                var path = @"C:\" + clsINI.ApplicationTitle + ".ready";
                File.WriteAllText(path, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            catch { }
        }

        /// <summary>
        /// Timed variant that also runs the child in the application folder and waits at most
        /// waitTimeout milliseconds. A child still running at the deadline is killed and reported
        /// as failure; otherwise success means exit code 0.
        /// </summary>
        public static bool StartProcessWithSTDOut(string executable, string arguments, int waitTimeout)
        {
            var exitCode = 0;
            var process = new System.Diagnostics.Process();
            process.StartInfo.WorkingDirectory = GetApplicationPath();
            process.StartInfo.RedirectStandardInput = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.FileName = executable;
            process.StartInfo.Arguments = arguments;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.Verb = "runas";

            try
            {
                process.Start();
                // Standard output is drained in the background, so the wait below can time out.
                process.BeginOutputReadLine();
                // WaitForExit returns false when the timeout runs out first, e.g. a waitTimeout of
                // 5000 gives the child five seconds.
                if (!process.WaitForExit(waitTimeout))
                {
                    // If Kill throws, for example because the child has just exited, the catch
                    // also reports failure.
                    process.Kill();
                    exitCode = 1;
                }
                else
                {
                    exitCode = process.ExitCode;
                }
                process.Close();
            }
            catch { exitCode = 1; }

            return (exitCode == 0);
        }
    }
}

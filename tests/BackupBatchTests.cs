/*
 * Runs the backup batch behind Start from end to end against the Studies table. Each test calls
 * Prepare first, builds study folders and rows with AddStudy, clicks Start, then calls Pump until
 * an expected status line appears. Results are read from three places: the DVDName column over
 * ODBC, the status list box, and the images in the recorder's "ejected" folder, which ReadDisc
 * opens with DiscUtils and whose DICOMDIR it lists with dcmdump. The static archive path is shared
 * by Prepare and AddStudy, so Prepare must come first.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DiscUtils.Iso9660;
using OfflineDVD.NET.Classes;
using Xunit;

namespace OfflineDVD.NET.Tests
{
    /// <summary>
    /// The backup batch behind Start, on SSTDB2 in MariaDB and a stand-in drive.
    /// </summary>
    public class BackupBatchTests
    {
        /// <summary>
        /// Set by Prepare to a new random temp path that is not created there; AddStudy creates it
        /// along with the first study folder and stores it as each row's ArchivePath.
        /// </summary>
        static string archive;

        // Fresh settings for one batch, an empty Studies table and one recorder with a blank DVD+R.
        static string Prepare()
        {
            // The overrides below come after this call, so the settings it loads do not replace
            // them.
            clsMain.ApplicationInit();
            // A disc size of 1 keeps batches tiny: in the first test the 1 MiB BIG.TXT is what
            // keeps study 3 off the disc.
            clsINI.DVDSize = "1";
            // Zero lets any fill pass; the last test raises it to 50 to reach the minimum-fill
            // stop.
            clsINI.RejectThreshold = "0";
            // Selects R0, the only recorder Drives creates here.
            clsINI.BurnerID = "0";
            // Rows and DVDName marks left by earlier tests would otherwise enter this batch.
            Sql("DELETE FROM Studies");
            archive = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var drives = MainWindowTests.Drives(new[] { "R0", "Acme;Writer", "IMAPI_PROFILE_TYPE_DVD_PLUS_R" });
            // The recorder's folder, where the tests look for ejected images and write a new
            // "media" file.
            return Path.Combine(drives, "R0");
        }

        /// <summary>
        /// Opens a new connection per call, with the same Driver={ServerType} plus ConString that
        /// the window uses, so a changed ConString affects both.
        /// </summary>
        static void Sql(string sql, params object[] values)
        {
            using (var connection = new OdbcConnection("Driver={" + clsINI.ServerType + "};" + clsINI.ConString))
            using (var command = new OdbcCommand(sql, connection))
            {
                // ODBC binds "?" markers by position, so values must come in marker order; the
                // empty names are not used.
                foreach (var value in values)
                    command.Parameters.AddWithValue("", value);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        static string DVDName(int studyID)
        {
            using (var connection = new OdbcConnection("Driver={" + clsINI.ServerType + "};" + clsINI.ConString))
            using (var command = new OdbcCommand("SELECT DVDName FROM Studies WHERE StudyID = ?", connection))
            {
                command.Parameters.AddWithValue("", studyID);
                connection.Open();
                var name = command.ExecuteScalar();
                // A missing row makes ExecuteScalar return null and an unset column returns
                // DBNull; either way the caller gets null.
                return name is DBNull ? null : (string)name;
            }
        }

        // A study folder in the archive, its row in SSTDB2, and its files: DICOM made with dcmtk's
        // dump2dcm, or a named text file where the name ends in .TXT.
        static void AddStudy(int studyID, params string[] files)
        {
            // The folder name matches the StudyDirectory written into the row on the last line.
            var folder = Path.Combine(archive, "STUDY" + studyID);
            Directory.CreateDirectory(folder);
            foreach (var file in files)
            {
                var path = Path.Combine(folder, file);
                // Plain text under a DICOM study lets a test check how the batch handles a file
                // that is not DICOM.
                if (file.EndsWith(".TXT"))
                {
                    File.WriteAllText(path, "not DICOM");
                    continue;
                }
                // UIDs come from the study id, the name's length and its last character's code:
                // for study 1, IMG2 gives a SOP instance UID ending .1.4.50 and instance number
                // 50, so two files in one study never share a UID.
                File.WriteAllText(path + ".dump", string.Join("\n",
                    "(0008,0016) UI =SecondaryCaptureImageStorage",
                    "(0008,0018) UI [1.2.826.0.1.3680043.2.1143." + studyID + "." + file.Length + "." + (int)file.Last() + "]",
                    "(0008,0020) DA [20240115]",
                    "(0008,0060) CS [OT]",
                    "(0010,0010) PN [Test^Patient" + studyID + "]",
                    "(0010,0020) LO [P" + studyID + "]",
                    "(0020,000d) UI [1.2.826.0.1.3680043.2.1143." + studyID + "]",
                    "(0020,000e) UI [1.2.826.0.1.3680043.2.1143." + studyID + ".1]",
                    "(0020,0010) SH [" + studyID + "]",
                    "(0020,0011) IS [1]",
                    "(0020,0013) IS [" + (int)file.Last() + "]"));
                // A non-zero exit from dump2dcm fails the test here instead of later on the disc.
                Assert.Equal(0, Run("dump2dcm", "-g \"" + path + ".dump\" \"" + path + "\""));
                // Removed so the study folder holds only the files the test named.
                File.Delete(path + ".dump");
            }
            // DVDName is left unset; the tests read it back to see whether the batch marked the
            // study.
            Sql("INSERT INTO Studies (StudyID, StudyDirectory, ArchivePath) VALUES (?, ?, ?)", studyID, "STUDY" + studyID, archive);
        }

        static int Run(string tool, string arguments, Action<string> output = null)
        {
            // Only standard output is redirected; standard error goes to the test runner's
            // console.
            var info = new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                // Output is read to the end before waiting, so a full pipe cannot block the child
                // while this thread waits for it to exit.
                var text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (output != null)
                    output(text);
                return process.ExitCode;
            }
        }

        // The main window, with its recorder selected, and Start clicked.
        static frmOfflineDVD Start()
        {
            var form = new frmOfflineDVD();
            form.Show();
            // Runs pending messages so the window's load work finishes before Start is clicked.
            Application.DoEvents();
            // The batch then goes on as the tests call Pump.
            MainWindowTests.Find<Button>(form, "btnStart").PerformClick();
            return form;
        }

        static List<string> Status(Form form)
        {
            // A new snapshot on each call, with every item turned into its string.
            return MainWindowTests.Find<ListBox>(form, "lstStatus").Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        // Lets the window run until the condition holds.
        static void Pump(Func<bool> until)
        {
            // A 90-second limit; once it passes with the condition still false, the assert fails
            // with "timed out".
            var end = DateTime.Now.AddSeconds(90);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "timed out");
                // Runs the window's queued messages on this thread between checks; the 20 ms sleep
                // keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static string[] Ejected(string recorder)
        {
            var folder = Path.Combine(recorder, "ejected");
            // Sorted by path; empty before any disc is ejected, so Length counts the discs written
            // so far.
            return Directory.Exists(folder) ? Directory.GetFiles(folder).OrderBy(f => f).ToArray() : new string[0];
        }

        // The files on a written disc, and the files its DICOMDIR lists.
        static void ReadDisc(string iso, out string[] files, out string[] listed)
        {
            // dcmdump reads a path, so the DICOMDIR is copied out of the image into this temp
            // file.
            var dicomdir = Path.GetTempFileName();
            using (var stream = File.OpenRead(iso))
            {
                // Opened with Joliet names enabled.
                var disc = new CDReader(stream, true);
                // As a reader shows ISO 9660 names: no version, no empty extension.
                files = disc.GetFiles("", "*.*", SearchOption.AllDirectories).Select(f => Regex.Replace(f.TrimStart('\\'), @"\.?;1$", "")).OrderBy(f => f).ToArray();
                using (var source = disc.OpenFile("DICOMDIR", FileMode.Open))
                using (var target = File.Create(dicomdir))
                    source.CopyTo(target);
            }
            string dump = null;
            // +P 0004,1500 prints only Referenced File ID elements, one per file the DICOMDIR
            // lists.
            Assert.Equal(0, Run("dcmdump", "-q +P 0004,1500 \"" + dicomdir + "\"", text => dump = text));
            // Keeps the text between the brackets of each line, so a value shown as [STUDY1\IMG1]
            // becomes STUDY1\IMG1.
            listed = dump.Split('\n').Where(l => l.Contains("[")).Select(l => l.Substring(l.IndexOf('[') + 1, l.IndexOf(']') - l.IndexOf('[') - 1)).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void BacksUpTheStudiesThatFitOnTwoDiscsAndMarksThem()
        {
            App.Run(() =>
            {
                var recorder = Prepare();
                AddStudy(1, "IMG1", "IMG2");
                AddStudy(2, "IMG1");
                AddStudy(3, "IMG1");
                // This 1 MiB file is larger than the 1-unit disc, so study 3 cannot join the
                // batch.
                File.WriteAllBytes(Path.Combine(archive, "STUDY3", "BIG.TXT"), new byte[1024 * 1024]);
                var form = Start();

                // The first disc is written and ejected; the window waits for a second blank one.
                Pump(() => Ejected(recorder).Length == 1 && Status(form).Contains(Strings.WrongTypeOfMediaOrMissingMediaInDrive));
                // After the first eject the tray reports no usable media; writing the profile back
                // loads a blank disc for the second copy.
                File.WriteAllText(Path.Combine(recorder, "media"), "IMAPI_PROFILE_TYPE_DVD_PLUS_R");
                Pump(() => Status(form).Contains(Strings.DoneWithBackupPressStartForNextBatchOrExitApplication));

                var label = DVDName(1);
                // Twelve digits, and both copies carry the same label on studies 1 and 2.
                Assert.Matches("^[0-9]{12}$", label);
                Assert.Equal(label, DVDName(2));
                Assert.Null(DVDName(3));
                var status = Status(form);
                // The copied DICOM files are so small that the two-decimal total is 0.00.
                Assert.Contains(string.Format(Strings.TotalDataCopied0MB, "0.00"), status);
                Assert.Contains(string.Format(Strings.BurnerNotReadyInsertBlankDVDAndLabelIt0AfterBurningOrCancelTheProcess, label), status);
                Assert.Contains(Strings.TwoBackupCopiesCreated, status);
                Assert.Equal(2, Ejected(recorder).Length);
                // Both copies must hold the same files: study 3 is absent and the DICOMDIR lists
                // all three images.
                foreach (var iso in Ejected(recorder))
                {
                    string[] files, listed;
                    ReadDisc(iso, out files, out listed);
                    Assert.Equal(new[] { "DICOMDIR", "STUDY1\\IMG1", "STUDY1\\IMG2", "STUDY2\\IMG1" }, files);
                    Assert.Equal(new[] { "STUDY1\\IMG1", "STUDY1\\IMG2", "STUDY2\\IMG1" }, listed);
                }
                form.Close();
            });
        }

        [Fact]
        public void AFileThatIsNotDicomIsLeftOutOfTheDicomdirAndCancelWhileWaitingMarksNothing()
        {
            App.Run(() =>
            {
                var recorder = Prepare();
                AddStudy(1, "IMG1", "NOTES.TXT");
                var form = Start();

                // Cancelling while the window waits for the second blank disc must leave study 1
                // unmarked even though one disc was written.
                Pump(() => Ejected(recorder).Length == 1 && Status(form).Contains(Strings.WrongTypeOfMediaOrMissingMediaInDrive));
                MainWindowTests.Find<Button>(form, "btnCancel").PerformClick();
                Pump(() => Status(form).Contains(Strings.ProcessCancelledByUser));

                Assert.Null(DVDName(1));
                // The path shows files are staged under TempPath/DVD before writing.
                Assert.Contains(Strings.CouldNotReadFile + " " + Path.Combine(clsINI.TempPath, "DVD", "STUDY1", "NOTES.TXT"), Status(form));
                string[] files, listed;
                ReadDisc(Ejected(recorder)[0], out files, out listed);
                // The text file is still written to the disc; it is only absent from the DICOMDIR.
                Assert.Equal(new[] { "DICOMDIR", "STUDY1\\IMG1", "STUDY1\\NOTES.TXT" }, files);
                Assert.Equal(new[] { "STUDY1\\IMG1" }, listed);
                form.Close();
            });
        }

        [Fact]
        public void StopsWhenTheDatabaseCannotBeReached()
        {
            App.Run(() =>
            {
                Prepare();
                AddStudy(1, "IMG1");
                // Changed after AddStudy, which needed the real database, so only the window's
                // connection fails.
                clsINI.ConString = clsINI.ConString.Replace("Database=SSTDB2", "Database=NoSuchDatabase");
                var form = Start();

                Pump(() => Status(form).Contains(string.Format(Strings.ConnectionTo0CouldNotBeEstablished, clsINI.Server)));
                // The connection error is the only status line: nothing else is tried.
                Assert.Single(Status(form));
                form.Close();
            });
        }

        [Fact]
        public void StopsWhenNoStudyIsLeftOrItsFolderIsMissing()
        {
            App.Run(() =>
            {
                Prepare();
                AddStudy(1, "IMG1");
                // There is no WHERE clause, but study 1 is the only row at this point, so it alone
                // is marked.
                Sql("UPDATE Studies SET DVDName = ?", "201901010000");
                Sql("INSERT INTO Studies (StudyID, StudyDirectory, ArchivePath) VALUES (2, 'GONE', ?)", archive);
                var form = Start();

                Pump(() => Status(form).Contains(Strings.NoMoreStudiesAvailableForTheCurrentSettings));
                // The missing folder is written to the FileNotFound log.
                Assert.Contains(Path.Combine(archive, "GONE"), File.ReadAllText(Tools.GetApplicationPath() + "Logs/FileNotFound.log"));
                Assert.Null(DVDName(2));
                form.Close();
            });
        }

        [Fact]
        public void StopsWhenTheMinimumFillIsNotReached()
        {
            App.Run(() =>
            {
                var recorder = Prepare();
                AddStudy(1, "IMG1");
                // Set after Prepare, which reset it to 0.
                clsINI.RejectThreshold = "50";
                var form = Start();

                Pump(() => Status(form).Contains(string.Format(Strings.TheMinimumDiskFillThreshold0IsNotReachedQuitting, "50")));
                // The batch stops before staging any files, so no disc is written.
                Assert.DoesNotContain(Strings.PreparingFilesToBurn, Status(form));
                Assert.Empty(Ejected(recorder));
                form.Close();
            });
        }
    }
}

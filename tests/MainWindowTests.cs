/*
 * Holds helpers shared with the batch tests and tests of the main window's recorder list and Start
 * check. Drives builds a folder with one subfolder per recorder and points IMAPI2_DRIVES at it, so
 * it must run before the window is created; Find reaches controls by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfflineDVD.NET.Classes;
using Xunit;

namespace OfflineDVD.NET.Tests
{
    public class MainWindowTests
    {
        // A stand-in drive folder (stubs/IMAPI2) with the given recorders: id, "Vendor;Product",
        // and the loaded media's profile name or null for an empty tray.
        internal static string Drives(params string[][] recorders)
        {
            var drives = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            foreach (var r in recorders)
            {
                var folder = Path.Combine(drives, r[0]);
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "recorder"), r[1]);
                // A null profile writes no "media" file, which reads as an empty tray.
                if (r[2] != null)
                    File.WriteAllText(Path.Combine(folder, "media"), r[2]);
            }
            // The variable is set for the whole process, so it stays in effect until the next call
            // to Drives.
            Environment.SetEnvironmentVariable("IMAPI2_DRIVES", drives);
            return drives;
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; indexing [0] throws if no control has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ListsTheRecordersSelectsTheConfiguredOneAndShowsItsMedia()
        {
            App.Run(() =>
            {
                // R0 has an empty tray and R1 has a DVD+R loaded.
                Drives(new[] { "R0", "Acme;Writer 1", null }, new[] { "R1", "Plex;DVDR PX", "IMAPI_PROFILE_TYPE_DVD_PLUS_R" });
                clsMain.ApplicationInit();
                clsINI.BurnerID = "1";
                var form = new frmOfflineDVD();
                form.Show();
                Application.DoEvents();
                var recorders = Find<ComboBox>(form, "cboRecorders");
                var media = Find<Label>(form, "lblMedia");

                // Each "Vendor;Product" text is shown as "Vendor (Product)".
                Assert.Equal(new[] { "Acme (Writer 1)", "Plex (DVDR PX)" }, recorders.Items.Cast<object>().Select(o => o.ToString()));
                // BurnerID "1" selects the second entry.
                Assert.Equal(1, recorders.SelectedIndex);
                Assert.Equal("DVD+R", media.Text);
                Assert.Equal("OfflineDVD.NET", clsINI.ApplicationTitle);

                recorders.SelectedIndex = 0;
                // Changing the selection refreshes the media label, and R0's empty tray shows the
                // wrong-media message.
                Assert.Equal(Strings.WrongTypeOfMediaOrMissingMediaInDrive, media.Text);
                form.Close();
            });
        }

        [Fact]
        public void StartWithoutARecorderAsksForOne()
        {
            App.Run(() =>
            {
                // No recorders: the list stays empty, so Start has none to use.
                Drives();
                clsMain.ApplicationInit();
                var form = new frmOfflineDVD();
                form.Show();
                Application.DoEvents();

                Find<Button>(form, "btnStart").PerformClick();

                Assert.Equal(new object[] { Strings.PleaseSelectARecorder }, Find<ListBox>(form, "lstStatus").Items.Cast<object>());
                form.Close();
            });
        }
    }
}

/*
 * Checks that settings are loaded from and saved to the INI file, and checks the settings window's
 * Save and Cancel buttons. CopyOfIni points clsINI at a private copy of the shipped
 * offlinedvd.ini, so a test's changes stay in that copy; ShowConfig loads the settings before
 * opening the window, since the window shows the values as loaded.
 */
using System;
using System.IO;
using System.Windows.Forms;
using INILibrary.NET;
using OfflineDVD.NET.Classes;
using OfflineDVD.NET.Forms;
using Xunit;

namespace OfflineDVD.NET.Tests
{
    public class SettingsTests
    {
        // A copy of the shipped offlinedvd.ini that a test may change.
        static string CopyOfIni()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            File.Copy(Tools.GetApplicationPath() + "offlinedvd.ini", path);
            clsINI.INIFilePath = path;
            return path;
        }

        // The settings window, opened on the settings as loaded.
        static fConfig ShowConfig()
        {
            clsINI.LoadINIValues();
            var form = new fConfig();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ApplicationInitReadsTheIniAndMakesTheWorkingFolders()
        {
            App.Run(() =>
            {
                var temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                // ApplicationInit reads the file beside the application, so the temp path is
                // written into that file.
                INIMain.INIFilePath = Tools.GetApplicationPath() + "offlinedvd.ini";
                INIMain.WriteIniString("CONFIG", "TempPath", temp);

                clsMain.ApplicationInit();

                Assert.Equal(temp, clsINI.TempPath);
                Assert.Equal("MariaDB Unicode", clsINI.ServerType);
                // All three working folders must exist under the new TempPath.
                foreach (var folder in new[] { "Unzip", "DVD", "DVDTemp" })
                    Assert.True(Directory.Exists(Path.Combine(temp, folder)), folder);
                Assert.True(Directory.Exists(Tools.GetApplicationPath() + "Logs"));
            });
        }

        [Fact]
        public void SavedValuesLoadBackWithTheirLineBreaksAndOnlyZeroIsFalse()
        {
            App.Run(() =>
            {
                CopyOfIni();
                clsINI.LoadINIValues();
                clsINI.Server = "db1";
                clsINI.MSGDVDInsert = "Insert a disc" + Environment.NewLine + "then wait";
                clsINI.DVDSize = "700";
                clsINI.Archive = true;
                clsINI.AuthBurn = false;
                clsINI.SaveINIValues();

                clsINI.LoadINIValues();
                Assert.Equal("db1", clsINI.Server);
                // The line break survives the round trip; the Save test shows it is stored as "$"
                // in the file.
                Assert.Equal("Insert a disc" + Environment.NewLine + "then wait", clsINI.MSGDVDInsert);
                Assert.Equal("700", clsINI.DVDSize);
                Assert.True(clsINI.Archive);
                Assert.False(clsINI.AuthBurn);
                // ConString is rebuilt from the loaded Server value.
                Assert.Contains("Server=db1", clsINI.ConString);

                // Written directly to the file, then read by LoadINIValues: "yes" and an empty
                // value both load as true, as the test name says only "0" is false.
                INIMain.WriteIniString("CONFIG", "Compress", "yes");
                INIMain.WriteIniString("CONFIG", "AuthBurn", "");
                clsINI.LoadINIValues();
                Assert.True(clsINI.Compress);
                Assert.True(clsINI.AuthBurn);
            });
        }

        [Fact]
        public void ConfigWindowShowsTheSettingsAndSaveWritesWhatWasEntered()
        {
            App.Run(() =>
            {
                var ini = CopyOfIni();
                var form = ShowConfig();
                var server = (TextBox)form.Controls.Find("txtServer", true)[0];
                // The shipped file has Server=localhost.
                Assert.Equal("localhost", server.Text);

                server.Text = "backup-db";
                ((TextBox)form.Controls.Find("txtMSGDVDName", true)[0]).Text = "Label it" + Environment.NewLine + "now";
                ((CheckBox)form.Controls.Find("chkCompress", true)[0]).Checked = true;
                ((Button)form.Controls.Find("btnSave", true)[0]).PerformClick();
                Application.DoEvents();

                // Save closes and disposes the window.
                Assert.True(form.IsDisposed);
                Assert.Equal("backup-db", INIMain.GetIniString(ini, "CONFIG", "Server", ""));
                Assert.Equal("Label it$now", INIMain.GetIniString(ini, "CONFIG", "MSGDVDName", ""));
                // A checked box is stored as "1".
                Assert.Equal("1", INIMain.GetIniString(ini, "CONFIG", "Compress", ""));
                // A field left alone keeps the shipped 4700.
                Assert.Equal("4700", INIMain.GetIniString(ini, "CONFIG", "DVDSize", ""));
            });
        }

        [Fact]
        public void ConfigWindowCancelSavesNothing()
        {
            App.Run(() =>
            {
                var ini = CopyOfIni();
                var form = ShowConfig();
                ((TextBox)form.Controls.Find("txtServer", true)[0]).Text = "other";
                ((Button)form.Controls.Find("btnCancel", true)[0]).PerformClick();
                Application.DoEvents();

                // Cancel leaves the file as it was copied.
                Assert.Equal("localhost", INIMain.GetIniString(ini, "CONFIG", "Server", ""));
            });
        }
    }
}

/*
 * Backs up studies that are not yet archived onto two identical DVDs. The window lists the IMAPI2
 * recorders, and Start hands the chosen one to a BackgroundWorker. Its DoWork picks studies from
 * the Studies table over ODBC until the disc size is reached, copies them to a staging folder,
 * writes a DICOMDIR, burns two copies, and then stamps each study with the discs' label. DoWork
 * never touches controls: its messages and write progress go through ReportProgress, and
 * ProgressChanged and RunWorkerCompleted show them on the window's thread through Status. Cancel
 * only sets the worker's flag, which DoWork checks between stages, while waiting for a disc and
 * during writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using DicomObjects;
using IMAPI2.Interop;
using OfflineDVD.NET.Classes;

namespace OfflineDVD.NET
{
    /// <summary>
    /// The main window: the recorders and the loaded media, Start and Cancel for a backup batch,
    /// its progress and a status list of every message.
    /// </summary>
    public class frmOfflineDVD : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboRecorders;
        private System.Windows.Forms.Label lblMedia;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ListBox lstStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        // The last percent written that the status list shows.
        private int lastPercent;

        public frmOfflineDVD()
        {
            InitializeComponent();
            // Tools.WriteReady names its marker file after the title.
            clsINI.ApplicationTitle = this.Text;
        }

        /// <summary>
        /// Adds one Recorder per drive that IMAPI2 reports, in IMAPI2's order, and a drive with no
        /// mounted volume gets an empty drive letter. BurnerID is an index into that order: "1"
        /// selects the second drive, which raises SelectedIndexChanged and fills the media label. A
        /// non-number or out-of-range value leaves nothing selected.
        /// </summary>
        private void frmOfflineDVD_Load(object sender, EventArgs e)
        {
            foreach (string id in new MsftDiscMaster2Class())
            {
                IDiscRecorder2 discRecorder = new MsftDiscRecorder2Class();
                discRecorder.InitializeDiscRecorder(id);
                object[] volumes = discRecorder.VolumePathNames;
                cboRecorders.Items.Add(new Recorder
                {
                    Vendor = discRecorder.VendorId,
                    Product = discRecorder.ProductId,
                    DriveLetter = volumes.Length > 0 ? (string)volumes[0] : "",
                    UniqueRecorderID = id,
                    DiscRecorder = discRecorder
                });
            }
            int burner;
            if (int.TryParse(clsINI.BurnerID, out burner) && burner >= 0 && burner < cboRecorders.Items.Count)
                cboRecorders.SelectedIndex = burner;
        }

        private void cboRecorders_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblMedia.Text = MediaDescription((Recorder)cboRecorders.SelectedItem);
        }

        // The loaded media's name, or WrongTypeOfMediaOrMissingMediaInDrive.
        private static string MediaDescription(Recorder recorder)
        {
            object[] profiles = recorder.DiscRecorder.CurrentProfiles;
            // Only the first current profile is described. With no profiles, or a profile that
            // GetProfileTypeString turns into an empty string, the missing-media text is shown.
            string media = profiles.Length > 0 ? Tools.GetProfileTypeString((IMAPI_PROFILE_TYPE)profiles[0]) : string.Empty;
            return media.Length > 0 ? media : Strings.WrongTypeOfMediaOrMissingMediaInDrive;
        }

        // Every message goes to the status list and to the debug log.
        private void Status(string message)
        {
            // Splitting on Environment.NewLine gives each line of a multi-line message its own
            // list row, such as the insert-DVD text joined in the settings window. The debug log
            // gets the message whole.
            foreach (string line in message.Split(new[] { Environment.NewLine }, StringSplitOptions.None))
                lstStatus.Items.Add(line);
            lstStatus.TopIndex = lstStatus.Items.Count - 1;
            Tools.DebugLog(message);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Nothing starts without a selected recorder. A second Start while a batch runs is
            // ignored, since RunWorkerAsync throws on a busy worker.
            if (cboRecorders.SelectedItem == null)
            {
                Status(Strings.PleaseSelectARecorder);
                return;
            }
            if (backgroundWorker.IsBusy)
                return;
            progressBar.Value = 0;
            backgroundWorker.RunWorkerAsync(cboRecorders.SelectedItem);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only requests cancellation. The batch stops at its next check, and a running IMAPI2
            // write is stopped from discFormat_Update.
            if (backgroundWorker.IsBusy)
                backgroundWorker.CancelAsync();
        }

        // A message from the batch, shown by the window's thread.
        private void Report(string message)
        {
            // A percentage of -1 marks a plain message, so ProgressChanged leaves the bar as it
            // is.
            backgroundWorker.ReportProgress(-1, message);
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 0)
                progressBar.Value = e.ProgressPercentage;
            Status((string)e.UserState);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception not caught in DoWork, such as an unparsable DVD size or a failed final
            // update, arrives here as e.Error. A DoWork return without e.Cancel counts as success
            // and adds nothing. The media label is refreshed because the batch ejects and swaps
            // discs.
            if (e.Error != null)
            {
                Status(e.Error.Message);
                Tools.ErrorLog(e.Error.ToString());
            }
            else if (e.Cancelled)
                Status(Strings.ProcessCancelledByUser);
            if (cboRecorders.SelectedItem != null)
                lblMedia.Text = MediaDescription((Recorder)cboRecorders.SelectedItem);
        }

        private static OdbcConnection OpenSSTDB2()
        {
            // The driver name is ServerType in braces, followed by clsINI.ConString. Open throws
            // on failure, which DoWork turns into the connection message.
            var connection = new OdbcConnection("Driver={" + clsINI.ServerType + "};" + clsINI.ConString);
            connection.Open();
            return connection;
        }

        private static long FolderSize(string folder)
        {
            long size = 0;
            // Sums the byte length of every file under the folder, subfolders included.
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                size += new FileInfo(file).Length;
            return size;
        }

        private static string MB(long bytes)
        {
            // Converts bytes to mebibytes with two decimals in the current culture: 1,572,864
            // bytes gives "1.50".
            return (bytes / (1024.0 * 1024.0)).ToString("0.00");
        }

        // The backup batch, on the background worker: the studies not yet on a disc that fit on
        // one, staged with a DICOMDIR, burned twice, then marked with the discs' label.
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var recorder = (Recorder)e.Argument;
            // The label is the batch start time as twelve digits of year, month, day, hour and
            // minute. It is used both as the volume name and as DVDName.
            string label = DateTime.Now.ToString("yyyyMMddHHmm");
            // DVDSize is in megabytes: 4400 gives 4,613,734,400 bytes.
            long dvdSize = long.Parse(clsINI.DVDSize) * 1024 * 1024;

            OdbcConnection connection;
            try
            {
                connection = OpenSSTDB2();
            }
            catch (Exception ex)
            {
                Report(string.Format(Strings.ConnectionTo0CouldNotBeEstablished, clsINI.Server));
                Tools.ErrorLog(ex.Message);
                return;
            }
            var studies = new List<Study>();
            long total = 0;
            using (connection)
            using (var command = new OdbcCommand("SELECT StudyID, StudyDirectory, ArchivePath FROM Studies WHERE DVDName IS NULL ORDER BY StudyID", connection))
            using (OdbcDataReader reader = command.ExecuteReader())
            {
                // Studies are taken in StudyID order. The first one that would exceed the disc
                // size ends the selection, so a smaller study after it is not tried. A folder
                // missing on disk is logged and skipped without being counted. With 4400 MB,
                // studies of 3000, 1000 and 500 MB select the first two and stop.
                while (reader.Read())
                {
                    var study = new Study { StudyID = reader[0].ToString(), StudyDirectory = reader[1].ToString(), ArchivePath = reader[2].ToString() };
                    string folder = Path.Combine(study.ArchivePath, study.StudyDirectory);
                    if (!Directory.Exists(folder))
                    {
                        Tools.NoFoundLog(folder);
                        continue;
                    }
                    long size = FolderSize(folder);
                    if (total + size > dvdSize)
                        break;
                    total += size;
                    studies.Add(study);
                }
            }
            if (studies.Count == 0)
            {
                Report(Strings.NoMoreStudiesAvailableForTheCurrentSettings);
                return;
            }
            Report(string.Format(Strings.TotalDataToCopy0MB, MB(total)));
            // RejectThreshold is a percent of the disc size, parsed in the invariant culture. With
            // 4400 MB and 80, a batch under 3520 MB is refused, and nothing is burned or marked.
            if (total < dvdSize * double.Parse(clsINI.RejectThreshold, CultureInfo.InvariantCulture) / 100)
            {
                Report(string.Format(Strings.TheMinimumDiskFillThreshold0IsNotReachedQuitting, clsINI.RejectThreshold));
                return;
            }
            // Cancelled also sets e.Cancel, so RunWorkerCompleted reports the cancel.
            if (Cancelled(e))
                return;

            Report(Strings.PreparingFilesToBurn);
            string dvd = Path.Combine(clsINI.TempPath, "DVD");
            try
            {
                // The DVD folder is emptied but kept, so it must already exist. A missing folder
                // or a failed copy ends the batch with the preparing-data message and nothing
                // burned. Each study keeps its StudyDirectory as its folder on the disc.
                foreach (FileSystemInfo item in new DirectoryInfo(dvd).GetFileSystemInfos())
                    Tools.DeleteFileSystemInfo(item);
                foreach (Study study in studies)
                {
                    string target = Path.Combine(dvd, study.StudyDirectory);
                    Directory.CreateDirectory(target);
                    Tools.CopyFiles(Path.Combine(study.ArchivePath, study.StudyDirectory), "*", target);
                }
            }
            catch (Exception ex)
            {
                Report(Strings.ThereWasAnErrorPreparingDataCheckYourConfiguration);
                Tools.ErrorLog(ex.Message);
                return;
            }
            Report(string.Format(Strings.TotalDataCopied0MB, MB(FolderSize(dvd))));
            if (Cancelled(e))
                return;

            Report(Strings.CreatingDICOMDIR);
            DicomImages images = new DicomImagesClass();
            DicomDataSet dicomdir = new DicomDataSetClass();
            foreach (string file in Directory.GetFiles(dvd, "*", SearchOption.AllDirectories))
            {
                try
                {
                    // DICOMDIR paths are relative to the staging folder and use backslashes:
                    // C:\Temp\DVD\S1\img.dcm becomes S1\img.dcm. A file that cannot be read as
                    // DICOM is reported and left out of the DICOMDIR, but it is still burned.
                    DicomImage image = images.ReadFile(file);
                    string path = file.Substring(dvd.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '\\');
                    dicomdir.AddToDirectory(image, path, Tools.GetAttribute(image, "2", "10").ToString(), 0);
                }
                catch (Exception)
                {
                    Report(Strings.CouldNotReadFile + " " + file);
                }
            }
            // Written into the staging root, so the DICOMDIR is burned along with the studies.
            dicomdir.WriteDirectory(Path.Combine(dvd, "DICOMDIR"));

            // Both copies carry the same label and content. Each waits for its own blank disc and
            // gets a fresh image built from the staging folder for that disc's media. A cancel
            // while waiting or writing leaves every study unmarked.
            for (int copy = 0; copy < 2; copy++)
            {
                if (!WaitForBlankMedia(recorder, label))
                {
                    e.Cancel = true;
                    return;
                }
                Report(Strings.CreatingDiscImageFilesystem);
                MsftFileSystemImage fileSystem = new MsftFileSystemImageClass();
                fileSystem.ChooseImageDefaults(recorder.DiscRecorder);
                fileSystem.VolumeName = label;
                fileSystem.WorkingDirectory = Path.Combine(clsINI.TempPath, "DVDTemp");
                fileSystem.Root.AddTree(dvd, false);
                IFileSystemImageResult result = fileSystem.CreateResultImage();

                Report(Strings.BurningDiskLabelled + " " + label);
                MsftDiscFormat2Data discFormat = new MsftDiscFormat2DataClass();
                discFormat.Recorder = recorder.DiscRecorder;
                discFormat.ClientName = clsINI.ApplicationTitle;
                discFormat.Update += discFormat_Update;
                // Reset so that the first percent of this copy is reported, even 0.
                lastPercent = -1;
                try
                {
                    // A write that fails after a cancel request ends as a cancelled batch. Any
                    // other failure propagates to RunWorkerCompleted as e.Error. The Update
                    // handler is removed in every case.
                    discFormat.Write(result.ImageStream);
                }
                catch (Exception) when (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                finally
                {
                    discFormat.Update -= discFormat_Update;
                }
                // Ejecting lets the user take out the finished disc and insert the next one.
                recorder.DiscRecorder.EjectMedia();
                Report(clsINI.MSGDVDName + " " + label);
            }

            // Studies are marked only after both copies are burned, on a new connection because
            // the first one was closed after reading. One command is reused: its StudyID value is
            // replaced for each study, and ODBC binds the ? markers by position, not by name.
            using (connection = OpenSSTDB2())
            using (var command = new OdbcCommand("UPDATE Studies SET DVDName = ? WHERE StudyID = ?", connection))
            {
                command.Parameters.AddWithValue("DVDName", label);
                command.Parameters.AddWithValue("StudyID", "");
                foreach (Study study in studies)
                {
                    command.Parameters[1].Value = study.StudyID;
                    command.ExecuteNonQuery();
                }
            }
            Report(Strings.TwoBackupCopiesCreated);
            Report(Strings.DoneWithBackupPressStartForNextBatchOrExitApplication);
            Tools.WriteReady();
        }

        private bool Cancelled(DoWorkEventArgs e)
        {
            e.Cancel = backgroundWorker.CancellationPending;
            return e.Cancel;
        }

        // Waits until the recorder holds a blank disc that it can write; false when cancelled.
        private bool WaitForBlankMedia(Recorder recorder, string label)
        {
            MsftDiscFormat2Data discFormat = new MsftDiscFormat2DataClass();
            discFormat.Recorder = recorder.DiscRecorder;
            // Holds the last problem reported. The insert text and label request go out once per
            // wait, and a problem only when it changes, so the 500 ms poll does not flood the
            // list. An empty drive reports both texts and the missing-media line; a used disc
            // inserted next adds only the not-blank line.
            string shown = null;
            while (!backgroundWorker.CancellationPending)
            {
                string problem = !discFormat.IsCurrentMediaSupported(recorder.DiscRecorder) ? Strings.WrongTypeOfMediaOrMissingMediaInDrive
                    : !discFormat.MediaHeuristicallyBlank ? Strings.CurrentMediaIsNotBlankPleaseInsertABlankDVDDisc : null;
                if (problem == null)
                    return true;
                if (shown == null)
                {
                    Report(clsINI.MSGDVDInsert);
                    Report(string.Format(Strings.BurnerNotReadyInsertBlankDVDAndLabelIt0AfterBurningOrCancelTheProcess, label));
                }
                if (problem != shown)
                    Report(problem);
                shown = problem;
                System.Threading.Thread.Sleep(500);
            }
            return false;
        }

        // IMAPI2's progress while a disc is written; a cancelled batch stops the write here.
        private void discFormat_Update(object sender, object progress)
        {
            // CancelWrite ends the Write call in DoWork, whose filtered catch treats the failure
            // as a cancel.
            if (backgroundWorker.CancellationPending)
                ((MsftDiscFormat2Data)sender).CancelWrite();
            var args = (IDiscFormat2DataEventArgs)progress;
            switch (args.CurrentAction)
            {
                case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA:
                    Report(Strings.ValidatingCurrentMedia);
                    break;
                case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FORMATTING_MEDIA:
                    Report(Strings.FormattingMedia);
                    break;
                case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE:
                    Report(Strings.InitializingHardware);
                    break;
                case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER:
                    Report(Strings.OptimizingLaserIntensity);
                    break;
                case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA:
                    // The percent of image sectors written: StartLba 0, LastWrittenLba 1000 and
                    // 4000 sectors give 25, and a zero sector count gives 0. The 100L keeps the
                    // product in long range.
                    int percent = args.SectorCount > 0 ? (int)(100L * (args.LastWrittenLba - args.StartLba) / args.SectorCount) : 0;
                    // Only changes are reported, so many updates at the same percent add a single
                    // status row.
                    if (percent == lastPercent)
                        break;
                    lastPercent = percent;
                    // RemainingTime is in seconds and is shown as a TimeSpan, for example 90 as
                    // 00:01:30. At zero, only the percent is shown.
                    backgroundWorker.ReportProgress(percent, args.RemainingTime > 0
                        ? string.Format(Strings.Progress01, percent, TimeSpan.FromSeconds(args.RemainingTime))
                        : string.Format(Strings.Progress0, percent));
                    break;
                case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FINALIZATION:
                    Report(Strings.FinalizingWriting);
                    break;
                case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED:
                    Report(Strings.Completed);
                    break;
                case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VERIFYING:
                    Report(Strings.Verifying);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboRecorders = new System.Windows.Forms.ComboBox();
            this.lblMedia = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lstStatus = new System.Windows.Forms.ListBox();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            this.cboRecorders.Name = "cboRecorders";
            this.cboRecorders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRecorders.Location = new System.Drawing.Point(12, 12);
            this.cboRecorders.Size = new System.Drawing.Size(300, 21);
            this.cboRecorders.SelectedIndexChanged += new System.EventHandler(this.cboRecorders_SelectedIndexChanged);
            this.lblMedia.Name = "lblMedia";
            this.lblMedia.Location = new System.Drawing.Point(320, 15);
            this.lblMedia.Size = new System.Drawing.Size(300, 20);
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "Start";
            this.btnStart.Location = new System.Drawing.Point(12, 44);
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new System.Drawing.Point(93, 44);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.progressBar.Name = "progressBar";
            this.progressBar.Location = new System.Drawing.Point(180, 46);
            this.progressBar.Size = new System.Drawing.Size(440, 20);
            this.lstStatus.Name = "lstStatus";
            this.lstStatus.HorizontalScrollbar = true;
            this.lstStatus.Location = new System.Drawing.Point(12, 76);
            this.lstStatus.Size = new System.Drawing.Size(608, 290);
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.Controls.Add(this.cboRecorders);
            this.Controls.Add(this.lblMedia);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lstStatus);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 380);
            this.Text = "OfflineDVD.NET";
            this.Load += new System.EventHandler(this.frmOfflineDVD_Load);
            this.ResumeLayout(false);
        }
    }
}

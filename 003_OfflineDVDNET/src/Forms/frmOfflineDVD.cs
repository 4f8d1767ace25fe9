using System;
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

        public frmOfflineDVD()
        {
            InitializeComponent();
            // Tools.WriteReady names its marker file after the title.
            clsINI.ApplicationTitle = this.Text;
        }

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
            string media = profiles.Length > 0 ? Tools.GetProfileTypeString((IMAPI_PROFILE_TYPE)profiles[0]) : string.Empty;
            return media.Length > 0 ? media : Strings.WrongTypeOfMediaOrMissingMediaInDrive;
        }

        // Every message goes to the status list and to the debug log.
        private void Status(string message)
        {
            lstStatus.Items.Add(message);
            lstStatus.TopIndex = lstStatus.Items.Count - 1;
            Tools.DebugLog(message);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (cboRecorders.SelectedItem == null)
            {
                Status(Strings.PleaseSelectARecorder);
                return;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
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

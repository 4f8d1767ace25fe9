/*
 * Lets the user edit the clsINI settings and writes them back. Load copies every clsINI value into
 * the text boxes and check boxes. Save copies them all back, calls clsINI.SaveINIValues and
 * closes. Cancel, the Esc key or closing the window leaves clsINI and the INI file unchanged. The
 * layout is built in code by AddField, which stacks each label and its field in rows.
 */
using OfflineDVD.NET.Classes;

namespace OfflineDVD.NET.Forms
{
    /// <summary>
    /// The settings window: every clsINI setting, filled when it opens; Save writes them to the INI
    /// file, Cancel closes without saving.
    /// </summary>
    public class fConfig : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.TextBox txtServerType;
        private System.Windows.Forms.TextBox txtTempPath;
        private System.Windows.Forms.TextBox txtDVDSize;
        private System.Windows.Forms.TextBox txtRejectThreshold;
        private System.Windows.Forms.TextBox txtBurnerID;
        private System.Windows.Forms.TextBox txtMSGDVDInsert;
        private System.Windows.Forms.TextBox txtMSGDVDName;
        private System.Windows.Forms.CheckBox chkArchive;
        private System.Windows.Forms.CheckBox chkAuthBurn;
        private System.Windows.Forms.CheckBox chkCompress;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

        public fConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs each time the window opens, so it shows the values clsINI holds at that moment,
        /// including any saved earlier while the program is running.
        /// </summary>
        private void fConfig_Load(object sender, System.EventArgs e)
        {
            txtServer.Text = clsINI.Server;
            txtServerType.Text = clsINI.ServerType;
            txtTempPath.Text = clsINI.TempPath;
            txtDVDSize.Text = clsINI.DVDSize;
            txtRejectThreshold.Text = clsINI.RejectThreshold;
            txtBurnerID.Text = clsINI.BurnerID;
            txtMSGDVDInsert.Text = clsINI.MSGDVDInsert;
            txtMSGDVDName.Text = clsINI.MSGDVDName;
            chkArchive.Checked = clsINI.Archive;
            chkAuthBurn.Checked = clsINI.AuthBurn;
            chkCompress.Checked = clsINI.Compress;
        }

        /// <summary>
        /// Every field is copied back before SaveINIValues, since that call writes what clsINI
        /// holds. DVD size and reject percent stay text and are parsed only when the main window
        /// runs a batch.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            clsINI.Server = txtServer.Text;
            clsINI.ServerType = txtServerType.Text;
            clsINI.TempPath = txtTempPath.Text;
            clsINI.DVDSize = txtDVDSize.Text;
            clsINI.RejectThreshold = txtRejectThreshold.Text;
            clsINI.BurnerID = txtBurnerID.Text;
            // A text box may break its lines with "\r\n" on any system; SaveINIValues looks for
            // Environment.NewLine.
            clsINI.MSGDVDInsert = string.Join(System.Environment.NewLine, txtMSGDVDInsert.Lines);
            clsINI.MSGDVDName = string.Join(System.Environment.NewLine, txtMSGDVDName.Lines);
            clsINI.Archive = chkArchive.Checked;
            clsINI.AuthBurn = chkAuthBurn.Checked;
            clsINI.Compress = chkCompress.Checked;
            clsINI.SaveINIValues();
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Places a label and its field on the next row.
        private void AddField(string label, System.Windows.Forms.Control field, ref int top, int height)
        {
            var caption = new System.Windows.Forms.Label();
            caption.Text = label;
            caption.Location = new System.Drawing.Point(12, top + 3);
            caption.Size = new System.Drawing.Size(130, 20);
            field.Location = new System.Drawing.Point(150, top);
            field.Size = new System.Drawing.Size(320, height);
            this.Controls.Add(caption);
            this.Controls.Add(field);
            // Rows are spaced by the field's height plus an 8-pixel gap. A 20-high box at top 12
            // moves top to 40, and a 60-high box adds 68.
            top += height + 8;
        }

        /// <summary>
        /// The two multiline boxes take Enter as a new line rather than pressing Save, which
        /// AcceptButton does elsewhere, and Esc triggers Cancel. The eleven AddField rows leave top
        /// at 400, so the buttons sit at y 404 and the client area is 440 high. An added row pushes
        /// both down by itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.txtServerType = new System.Windows.Forms.TextBox();
            this.txtTempPath = new System.Windows.Forms.TextBox();
            this.txtDVDSize = new System.Windows.Forms.TextBox();
            this.txtRejectThreshold = new System.Windows.Forms.TextBox();
            this.txtBurnerID = new System.Windows.Forms.TextBox();
            this.txtMSGDVDInsert = new System.Windows.Forms.TextBox();
            this.txtMSGDVDName = new System.Windows.Forms.TextBox();
            this.chkArchive = new System.Windows.Forms.CheckBox();
            this.chkAuthBurn = new System.Windows.Forms.CheckBox();
            this.chkCompress = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.txtServer.Name = "txtServer";
            this.txtServerType.Name = "txtServerType";
            this.txtTempPath.Name = "txtTempPath";
            this.txtDVDSize.Name = "txtDVDSize";
            this.txtRejectThreshold.Name = "txtRejectThreshold";
            this.txtBurnerID.Name = "txtBurnerID";
            this.txtMSGDVDInsert.Name = "txtMSGDVDInsert";
            this.txtMSGDVDInsert.Multiline = true;
            this.txtMSGDVDInsert.AcceptsReturn = true;
            this.txtMSGDVDName.Name = "txtMSGDVDName";
            this.txtMSGDVDName.Multiline = true;
            this.txtMSGDVDName.AcceptsReturn = true;
            this.chkArchive.Name = "chkArchive";
            this.chkArchive.Text = "Archive";
            this.chkAuthBurn.Name = "chkAuthBurn";
            this.chkAuthBurn.Text = "AuthBurn";
            this.chkCompress.Name = "chkCompress";
            this.chkCompress.Text = "Compress";
            int top = 12;
            AddField("Server", this.txtServer, ref top, 20);
            AddField("Server type", this.txtServerType, ref top, 20);
            AddField("Temp path", this.txtTempPath, ref top, 20);
            AddField("DVD size (MB)", this.txtDVDSize, ref top, 20);
            AddField("Reject percent", this.txtRejectThreshold, ref top, 20);
            AddField("Burner", this.txtBurnerID, ref top, 20);
            AddField("Insert DVD message", this.txtMSGDVDInsert, ref top, 60);
            AddField("DVD name message", this.txtMSGDVDName, ref top, 60);
            AddField("", this.chkArchive, ref top, 20);
            AddField("", this.chkAuthBurn, ref top, 20);
            AddField("", this.chkCompress, ref top, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Location = new System.Drawing.Point(314, top + 4);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new System.Drawing.Point(395, top + 4);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, top + 40);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Text = "OfflineDVD.NET settings";
            this.Load += new System.EventHandler(this.fConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

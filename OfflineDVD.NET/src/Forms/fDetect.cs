/*
 * Defines a blank Windows Forms window captioned "fDetect" with no controls; its component
 * container is created in InitializeComponent and disposed when Dispose runs with disposing true.
 */
namespace OfflineDVD.NET.Forms
{
    public class fDetect : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public fDetect()
        {
            InitializeComponent();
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "fDetect";
        }
    }
}

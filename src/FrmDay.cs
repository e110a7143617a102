/*
 * Defines an empty "Journée" window with a 770 × 445 client area, no maximize or minimize box,
 * hidden from the taskbar, and no controls or handlers of its own.
 */
namespace PelraLio {
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Description résumée de FrmDay.
    /// </summary>
    public class FrmDay : System.Windows.Forms.Form {
        private IContainer components;

        public FrmDay() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // FrmDay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(770, 445);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDay";
            this.ShowInTaskbar = false;
            this.Text = "Journée";
            this.ResumeLayout(false);
        }
    }
}

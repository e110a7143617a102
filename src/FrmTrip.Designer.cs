namespace PelraLio
{
    partial class FrmTrip
    {
        private System.ComponentModel.IContainer components = null;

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
            this.BTClose = new System.Windows.Forms.Button();
            this.BTOK = new System.Windows.Forms.Button();
            this.FLPGen = new System.Windows.Forms.FlowLayoutPanel();
            this.BTDel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BTClose
            // 
            this.BTClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTClose.Location = new System.Drawing.Point(722, 74);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(50, 25);
            this.BTClose.TabIndex = 5;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTOK
            // 
            this.BTOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTOK.Location = new System.Drawing.Point(722, 12);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(50, 25);
            this.BTOK.TabIndex = 4;
            this.BTOK.Text = "OK";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // FLPGen
            // 
            this.FLPGen.Location = new System.Drawing.Point(12, 12);
            this.FLPGen.Name = "FLPGen";
            this.FLPGen.Size = new System.Drawing.Size(704, 340);
            this.FLPGen.TabIndex = 3;
            // 
            // BTDel
            // 
            this.BTDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTDel.Location = new System.Drawing.Point(722, 43);
            this.BTDel.Name = "BTDel";
            this.BTDel.Size = new System.Drawing.Size(50, 25);
            this.BTDel.TabIndex = 4;
            this.BTDel.Text = "X";
            this.BTDel.UseVisualStyleBackColor = true;
            this.BTDel.Click += new System.EventHandler(this.BTDel_Click);
            // 
            // FrmTrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 364);
            this.ControlBox = false;
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTDel);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.FLPGen);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = "FrmTrip";
            this.ShowInTaskbar = false;
            this.Text = "Détail de trajet";
            this.Load += new System.EventHandler(this.FrmTrip_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.FlowLayoutPanel FLPGen;
        private System.Windows.Forms.Button BTDel;
    }
}

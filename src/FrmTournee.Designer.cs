namespace PelraLio
{
    partial class FrmTournee
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BTClose = new System.Windows.Forms.Button();
            this.BTOK = new System.Windows.Forms.Button();
            this.FLPGen = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // BTClose
            // 
            this.BTClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTClose.Location = new System.Drawing.Point(387, 53);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(50, 35);
            this.BTClose.TabIndex = 5;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTOK
            // 
            this.BTOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTOK.Location = new System.Drawing.Point(387, 12);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(50, 35);
            this.BTOK.TabIndex = 4;
            this.BTOK.Text = "OK";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // FLPGen
            // 
            this.FLPGen.Location = new System.Drawing.Point(12, 12);
            this.FLPGen.Name = "FLPGen";
            this.FLPGen.Size = new System.Drawing.Size(340, 257);
            this.FLPGen.TabIndex = 3;
            // 
            // FrmTournee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 294);
            this.ControlBox = false;
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.FLPGen);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(465, 330);
            this.MinimumSize = new System.Drawing.Size(465, 330);
            this.Name = "FrmTournee";
            this.ShowInTaskbar = false;
            this.Text = "Gestion des tournées";
            this.Load += new System.EventHandler(this.FrmTournee_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.FlowLayoutPanel FLPGen;
    }
}

namespace PelraLio
{
    partial class FrmSummaryWeek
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
            this.FLPLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.BTClose = new System.Windows.Forms.Button();
            this.CBSum = new System.Windows.Forms.ComboBox();
            this.BTGen = new System.Windows.Forms.Button();
            this.FLPLayoutBT = new System.Windows.Forms.FlowLayoutPanel();
            this.TBFull = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // FLPLayout
            // 
            this.FLPLayout.AutoScroll = true;
            this.FLPLayout.Location = new System.Drawing.Point(12, 41);
            this.FLPLayout.Name = "FLPLayout";
            this.FLPLayout.Size = new System.Drawing.Size(960, 554);
            this.FLPLayout.TabIndex = 0;
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(897, 12);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(75, 23);
            this.BTClose.TabIndex = 3;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // CBSum
            // 
            this.CBSum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBSum.FormattingEnabled = true;
            this.CBSum.Location = new System.Drawing.Point(14, 14);
            this.CBSum.Name = "CBSum";
            this.CBSum.Size = new System.Drawing.Size(156, 21);
            this.CBSum.TabIndex = 5;
            // 
            // BTGen
            // 
            this.BTGen.Location = new System.Drawing.Point(176, 12);
            this.BTGen.Name = "BTGen";
            this.BTGen.Size = new System.Drawing.Size(75, 23);
            this.BTGen.TabIndex = 6;
            this.BTGen.Text = "Générer";
            this.BTGen.UseVisualStyleBackColor = true;
            this.BTGen.Click += new System.EventHandler(this.BTGen_Click);
            // 
            // FLPLayoutBT
            // 
            this.FLPLayoutBT.Location = new System.Drawing.Point(12, 601);
            this.FLPLayoutBT.Name = "FLPLayoutBT";
            this.FLPLayoutBT.Size = new System.Drawing.Size(960, 51);
            this.FLPLayoutBT.TabIndex = 7;
            // 
            // TBFull
            // 
            this.TBFull.Location = new System.Drawing.Point(299, 14);
            this.TBFull.Multiline = true;
            this.TBFull.Name = "TBFull";
            this.TBFull.ReadOnly = true;
            this.TBFull.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TBFull.Size = new System.Drawing.Size(100, 20);
            this.TBFull.TabIndex = 8;
            // 
            // FrmSummaryWeek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 664);
            this.ControlBox = false;
            this.Controls.Add(this.TBFull);
            this.Controls.Add(this.FLPLayoutBT);
            this.Controls.Add(this.BTGen);
            this.Controls.Add(this.CBSum);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.FLPLayout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSummaryWeek";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Résumé de l'activité de la semaine";
            this.Load += new System.EventHandler(this.FrmSummaryWeek_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel FLPLayout;
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.ComboBox CBSum;
        private System.Windows.Forms.Button BTGen;
        private System.Windows.Forms.FlowLayoutPanel FLPLayoutBT;
        private System.Windows.Forms.TextBox TBFull;
    }
}

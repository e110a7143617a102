using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExcelInterop = Microsoft.Office.Interop.Excel;

namespace PelraLio
{
    public partial class FrmPPL
    {
        private DateTimePicker[,] DTP = new DateTimePicker[2, 15];
        private NumericUpDown[,] NumUD = new NumericUpDown[2, 15];
        private Label[,] LblDetail = new Label[2, 15];
        private TextBox[,] TBDetail = new TextBox[2, 15];
        private FlowLayoutPanel[] FLPDetail = new FlowLayoutPanel[2];
 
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
            this.FLPGen = new System.Windows.Forms.FlowLayoutPanel();
            this.BTOK = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            this.BTAbs = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // FLPGen
            // 
            this.FLPGen.Location = new System.Drawing.Point(12, 14);
            this.FLPGen.Name = "FLPGen";
            this.FLPGen.Size = new System.Drawing.Size(795, 500);
            this.FLPGen.TabIndex = 0;
            // 
            // BTOK
            // 
            this.BTOK.Location = new System.Drawing.Point(827, 17);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(75, 30);
            this.BTOK.TabIndex = 1;
            this.BTOK.Text = "OK";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(827, 53);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(75, 30);
            this.BTClose.TabIndex = 2;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTAbs
            // 
            this.BTAbs.Location = new System.Drawing.Point(827, 89);
            this.BTAbs.Name = "BTAbs";
            this.BTAbs.Size = new System.Drawing.Size(75, 30);
            this.BTAbs.TabIndex = 3;
            this.BTAbs.Text = "Absences";
            this.BTAbs.UseVisualStyleBackColor = true;
            this.BTAbs.Click += new System.EventHandler(this.BTAbs_Click);
            // 
            // FrmPPL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 564);
            this.ControlBox = false;
            this.Controls.Add(this.BTAbs);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.FLPGen);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(928, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(928, 600);
            this.Name = "FrmPPL";
            this.ShowInTaskbar = false;
            this.Text = "Gestion du personnel";
            this.Load += new System.EventHandler(this.FrmPPL_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private FlowLayoutPanel FLPGen;
        private Button BTOK;
        private Button BTClose;
        private Button BTAbs;
        private ComboBox CBType;
        private ComboBox CBSex;
        private int Option;
        private int PPLNR;
        private Form1 frmParent;
        private FrmListObjects frmParentListObj;
    }
}

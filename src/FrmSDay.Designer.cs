using System;
using System.Windows.Forms;
namespace PelraLio {
    public partial class FrmSDay : Form {
        private System.ComponentModel.IContainer components = null;
        MonthCalendar CalSta;
        MonthCalendar CalSto;
        ComboBox CBTypeSDay;
        TextBox TBDetail;
        Button BTMod;
        Button BTGenerate;
        ComboBox CBMonth;
        NumericUpDown NumYear;
        Button BTClose;

        
        protected override void Dispose(bool disposing) { if (disposing && (this.components != null)) 
            { this.components.Dispose(); }
            base.Dispose(disposing); }
        
        private void InitializeComponent() {
            this.CalSta = new System.Windows.Forms.MonthCalendar();
            this.CalSto = new System.Windows.Forms.MonthCalendar();
            this.CBTypeSDay = new System.Windows.Forms.ComboBox();
            this.TBDetail = new System.Windows.Forms.TextBox();
            this.BTMod = new System.Windows.Forms.Button();
            this.BTGenerate = new System.Windows.Forms.Button();
            this.CBMonth = new System.Windows.Forms.ComboBox();
            this.NumYear = new System.Windows.Forms.NumericUpDown();
            this.BTClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NumYear)).BeginInit();
            this.SuspendLayout();
            // 
            // CalSta
            // 
            this.CalSta.Location = new System.Drawing.Point(18, 18);
            this.CalSta.MaxSelectionCount = 1;
            this.CalSta.Name = "CalSta";
            this.CalSta.TabIndex = 1;
            this.CalSta.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.CalSta_DateChanged);
            // 
            // CalSto
            // 
            this.CalSto.Location = new System.Drawing.Point(18, 198);
            this.CalSto.MaxSelectionCount = 1;
            this.CalSto.Name = "CalSto";
            this.CalSto.TabIndex = 1;
            // 
            // CBTypeSDay
            // 
            this.CBTypeSDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTypeSDay.FormattingEnabled = true;
            this.CBTypeSDay.Location = new System.Drawing.Point(18, 381);
            this.CBTypeSDay.Name = "CBTypeSDay";
            this.CBTypeSDay.Size = new System.Drawing.Size(227, 21);
            this.CBTypeSDay.TabIndex = 2;
            // 
            // TBDetail
            // 
            this.TBDetail.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBDetail.Location = new System.Drawing.Point(314, 51);
            this.TBDetail.Multiline = true;
            this.TBDetail.Name = "TBDetail";
            this.TBDetail.ReadOnly = true;
            this.TBDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBDetail.Size = new System.Drawing.Size(478, 383);
            this.TBDetail.TabIndex = 3;
            // 
            // BTMod
            // 
            this.BTMod.Location = new System.Drawing.Point(186, 413);
            this.BTMod.Name = "BTMod";
            this.BTMod.Size = new System.Drawing.Size(59, 21);
            this.BTMod.TabIndex = 4;
            this.BTMod.Text = "Modifier";
            this.BTMod.UseVisualStyleBackColor = true;
            this.BTMod.Click += new System.EventHandler(this.BTMod_Click);
            // 
            // BTGenerate
            // 
            this.BTGenerate.Location = new System.Drawing.Point(551, 12);
            this.BTGenerate.Name = "BTGenerate";
            this.BTGenerate.Size = new System.Drawing.Size(80, 20);
            this.BTGenerate.TabIndex = 7;
            this.BTGenerate.Text = "Lister";
            this.BTGenerate.UseVisualStyleBackColor = true;
            this.BTGenerate.Click += new System.EventHandler(this.BTGenerate_Click);
            // 
            // CBMonth
            // 
            this.CBMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBMonth.FormattingEnabled = true;
            this.CBMonth.Location = new System.Drawing.Point(314, 12);
            this.CBMonth.Name = "CBMonth";
            this.CBMonth.Size = new System.Drawing.Size(163, 21);
            this.CBMonth.TabIndex = 6;
            // 
            // NumYear
            // 
            this.NumYear.Location = new System.Drawing.Point(483, 12);
            this.NumYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.NumYear.Minimum = new decimal(new int[] {
            2010,
            0,
            0,
            0});
            this.NumYear.Name = "NumYear";
            this.NumYear.Size = new System.Drawing.Size(62, 20);
            this.NumYear.TabIndex = 5;
            this.NumYear.Value = new decimal(new int[] {
            2010,
            0,
            0,
            0});
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(712, 13);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(80, 20);
            this.BTClose.TabIndex = 8;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // FrmSDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(821, 446);
            this.ControlBox = false;
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTGenerate);
            this.Controls.Add(this.CBMonth);
            this.Controls.Add(this.NumYear);
            this.Controls.Add(this.BTMod);
            this.Controls.Add(this.TBDetail);
            this.Controls.Add(this.CBTypeSDay);
            this.Controls.Add(this.CalSto);
            this.Controls.Add(this.CalSta);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(837, 482);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(837, 482);
            this.Name = "FrmSDay";
            this.ShowInTaskbar = false;
            this.Text = "Gestion des absences";
            this.Load += new System.EventHandler(this.FrmSDay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    static class Program {
        /// <summary> The main entry point for the application. </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}

namespace PelraLio {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Description résumée de FrmTypePresence.
    /// </summary>
    public class FrmTypePresence : System.Windows.Forms.Form {
        private IContainer components;
        private Button BTClose;
        private Button BTOK;
        private FlowLayoutPanel FLPGen;
        /// <summary>
        /// 0 adds presence types and keeps the dialog open, 1 edits the type at TPRESNR and closes
        /// on OK.
        /// </summary>
        private int Option;
        private int TPRESNR;
        private Form1 frmParent;
        /// <summary>
        /// Stays null when the three-argument constructor is used, and then FnUpdateData refreshes
        /// no list button.
        /// </summary>
        private FrmListObjects frmParentListObj;

        private Label[,] LblDetail = new Label[2, 10];
        private TextBox[,] TBDetail = new TextBox[2, 10];
        /// <summary>
        /// This instance is replaced in FnInitLayout. Row 4 holds this box, so TBDetail[0,4] stays
        /// null.
        /// </summary>
        private CheckBox CKBPresence = new CheckBox();
        private FlowLayoutPanel[] FLPDetail = new FlowLayoutPanel[2];

        private static int NbrColumns = 1;

        public FrmTypePresence(Form1 frmParent, int Option, int TPRESNR, FrmListObjects frmParentListObj) {
            InitializeComponent();
            this.Option = Option;
            this.TPRESNR = TPRESNR;
            this.frmParent = frmParent;
            this.frmParentListObj = frmParentListObj;
        }

        public FrmTypePresence(Form1 frmParent, int Option, int TPRESNR) {
            InitializeComponent();
            this.Option = Option;
            this.TPRESNR = TPRESNR;
            this.frmParent = frmParent;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.BTClose = new Button();
            this.BTOK = new Button();
            this.FLPGen = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // BTClose
            // 
            this.BTClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BTClose.Location = new Point(422, 53);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new Size(50, 35);
            this.BTClose.TabIndex = 8;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new EventHandler(this.BTClose_Click);
            // 
            // BTOK
            // 
            this.BTOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BTOK.Location = new Point(422, 12);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new Size(50, 35);
            this.BTOK.TabIndex = 7;
            this.BTOK.Text = "OK";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new EventHandler(this.BTOK_Click);
            // 
            // FLPGen
            // 
            this.FLPGen.Location = new Point(12, 12);
            this.FLPGen.Name = "FLPGen";
            this.FLPGen.Size = new Size(404, 257);
            this.FLPGen.TabIndex = 6;
            // 
            // FrmTypePresence
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 284);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.FLPGen);
            this.Name = "FrmTypePresence";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Gestion du type de présence";
            this.Load += new EventHandler(this.FrmTypePresence_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The layout must come first, because FnFillData writes into the text boxes and the
        /// checkbox that FnInitLayout creates.
        /// </summary>
        private void FrmTypePresence_Load(object sender, EventArgs e) {
            FnInitLayout();
            if (Option == 1) {
                FnFillData(TPRESNR);
            }
        }

        private void BTClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void FnClearLayout() {
            for (int col = 0; col < 2; col++) {
                for (int row = 0; row < 10; row++) {
                    // Cells that are never built stay null: all of column 1, column 0 rows 5 to 9,
                    // and row 4, which holds the checkbox.
                    if (TBDetail[col, row] != null) {
                        TBDetail[col, row].Text = "";
                    }
                }
            }
        }

        private void FnInitLayout() {
            for (int col = 0; col < NbrColumns; col++) {
                FLPDetail[col] = new FlowLayoutPanel();
                // With FLPGen at 404 by 257 and one column, this panel is 394 by 247, and each
                // label or box is 394 / 2 - 10 = 187 wide.
                FLPDetail[col].Size = new Size(FLPGen.Width / NbrColumns - 10, FLPGen.Height - 10);
                FLPGen.Controls.Add(FLPDetail[col]);
                for (int row = 0; row < 10; row++) {
                    // Column 0 uses rows 0 to 4 only.
                    if (col == 0 && row > 4) {
                        continue;
                    }
                    LblDetail[col, row] = new Label();
                    LblDetail[col, row].TextAlign = ContentAlignment.MiddleRight;
                    LblDetail[col, row].Size = new Size(FLPDetail[col].Width / 2 - 10, 20);
                    FLPDetail[col].Controls.Add(LblDetail[col, row]);
                    if (col == 0 && row == 4) {
                        CKBPresence = new CheckBox();
                        FLPDetail[col].Controls.Add(CKBPresence);
                    } else {
                        TBDetail[col, row] = new TextBox();
                        // Names read as "column|row", for example "0|3" for the abbreviation box.
                        TBDetail[col, row].Name = col + "|" + row;
                        TBDetail[col, row].Size = new Size(FLPDetail[col].Width / 2 - 10, 20);
                        FLPDetail[col].Controls.Add(TBDetail[col, row]);
                    }
                }
            }
            LblDetail[0, 0].Text = "ID";
            // The ID row is hidden, so the ID comes only from FnReturnNewID or FnFillData.
            LblDetail[0, 0].Visible = false;
            TBDetail[0, 0].Visible = false;
            LblDetail[0, 1].Text = "Nom";
            LblDetail[0, 2].Text = "Description";
            LblDetail[0, 3].Text = "Abréviation";
            LblDetail[0, 4].Text = "Présence - compte comme présent";
            // In add mode the hidden ID is prefilled from FnReturnNewID(3). In edit mode
            // FnFillData overwrites it after this.
            if (Option == 0) {
                TBDetail[0, 0].Text = frmParent.FnReturnNewID(3).ToString();
            }
        }

        /// <summary>
        /// Called only in edit mode. TPRESNR must index an existing entry of frmParent.myTPres.
        /// </summary>
        private void FnFillData(int TPRESNR) {
            TBDetail[0, 0].Text = frmParent.myTPres[TPRESNR].ID;
            TBDetail[0, 1].Text = frmParent.myTPres[TPRESNR].Nom;
            TBDetail[0, 2].Text = frmParent.myTPres[TPRESNR].Desc;
            TBDetail[0, 3].Text = frmParent.myTPres[TPRESNR].Abbrev;
            CKBPresence.Checked = frmParent.myTPres[TPRESNR].presence;
        }

        private void FnUpdateData(int TPRESNR) {
            frmParent.myTPres[TPRESNR].ID = TBDetail[0, 0].Text;
            frmParent.myTPres[TPRESNR].Nom = TBDetail[0, 1].Text;
            frmParent.myTPres[TPRESNR].Desc = TBDetail[0, 2].Text;
            frmParent.myTPres[TPRESNR].Abbrev = TBDetail[0, 3].Text;
            frmParent.myTPres[TPRESNR].presence = CKBPresence.Checked;
            if (frmParentListObj != null) {
                // The list button reads as "Nom : Desc".
                frmParentListObj.BTList[TPRESNR].Text = frmParent.myTPres[TPRESNR].Nom + " : " + frmParent.myTPres[TPRESNR].Desc;
            }
        }

        private void BTOK_Click(object sender, EventArgs e) {
            // Spaces are removed before the empty check. An ID of only spaces is refused, and one
            // typed as "A 1" is stored as "A1".
            TBDetail[0, 0].Text = TBDetail[0, 0].Text.Replace(" ", "");
            // With an empty ID nothing is saved and the dialog stays open.
            if (TBDetail[0, 0].Text.Length > 0) {
                // Any Option other than 0 or 1 does nothing here.
                if (Option == 0) {
                    frmParent.FnCreateTPres(TBDetail[0, 0].Text, TBDetail[0, 1].Text, TBDetail[0, 2].Text, TBDetail[0, 3].Text, CKBPresence.Checked);
                    MessageBox.Show("Type de présence " + TBDetail[0, 1].Text + " ajouté.", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The dialog stays open for the next type. TPRESNR moves on to the parent's
                    // presence-type count.
                    TPRESNR = frmParent.NbrTPres;
                    // Only text boxes are cleared, so the checkbox keeps its last state.
                    FnClearLayout();
                    // This must follow the clear, which also empties the hidden ID.
                    TBDetail[0, 0].Text = frmParent.FnReturnNewID(3).ToString();
                } else if (Option == 1) {
                    FnUpdateData(TPRESNR);
                    Close();
                }
            } else {
                MessageBox.Show("Attention: l'identifiant est vide", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}

/*
 * Shows a dialog that creates or edits one activity in the parent form's myAct list. On Load it
 * builds the field grid in code. In edit mode (Option 1) it then copies record ACTNR into the
 * grid; in create mode (Option 0) it asks the parent for a new ID instead. OK checks the hidden
 * ID. In create mode it hands the fields to the parent's FnCreateACT and resets the grid for
 * another entry. In edit mode it writes the fields back into the record, relabels the optional
 * list button and closes.
 */
namespace PelraLio {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Description résumée de FrmActivity.
    /// </summary>
    public class FrmActivity : System.Windows.Forms.Form {
        private IContainer components;
        private Button BTClose;
        private Button BTOK;
        private FlowLayoutPanel FLPGen;
        /// <summary>
        /// Selects the mode: 0 creates and 1 edits record ACTNR. Any other value leaves the hidden
        /// ID empty, so OK only shows the empty-ID warning.
        /// </summary>
        private int Option;
        private int ACTNR;
        private Form1 frmParent;
        private FrmListObjects frmParentListObj;

        /// <summary>
        /// Indexed [column, row]. With NbrColumns at 1 only column 0 is built, and within it only
        /// rows 0 to 3, so every other slot stays null.
        /// </summary>
        private Label[,] LblDetail = new Label[2, 10];
        private TextBox[,] TBDetail = new TextBox[2, 10];
        private CheckBox CKBNeedTournee = new CheckBox();
        private FlowLayoutPanel[] FLPDetail = new FlowLayoutPanel[2];

        private static int NbrColumns = 1;

        /// <summary>
        /// Passing the list window lets FnUpdateData relabel its button ACTNR. The three-argument
        /// overload leaves frmParentListObj null, so that step is skipped.
        /// </summary>
        public FrmActivity(Form1 frmParent, int Option, int ACTNR, FrmListObjects frmParentListObj) {
            InitializeComponent();
            this.Option = Option;
            this.ACTNR = ACTNR;
            this.frmParent = frmParent;
            this.frmParentListObj = frmParentListObj;
        }

        public FrmActivity(Form1 frmParent, int Option, int ACTNR) {
            InitializeComponent();
            this.Option = Option;
            this.ACTNR = ACTNR;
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
            // FrmActivity
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 284);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.FLPGen);
            this.Name = "FrmActivity";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Gestion du type d'activité";
            this.Load += new EventHandler(this.FrmActivity_Load);
            this.ResumeLayout(false);
        }

        private void FrmActivity_Load(object sender, EventArgs e) {
            FnInitLayout();
            if (Option == 1) {
                FnFillData(ACTNR);
            }
        }

        private void BTClose_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Row 3 holds the checkbox rather than a text box, so TBDetail[0, 3] is null and the null
        /// check is required. The checkbox keeps its state.
        /// </summary>
        private void FnClearLayout() {
            for (int col = 0; col < 2; col++) {
                for (int row = 0; row < 10; row++) {
                    if (TBDetail[col, row] != null) {
                        TBDetail[col, row].Text = "";
                    }
                }
            }
        }

        private void FnInitLayout() {
            for (int col = 0; col < NbrColumns; col++) {
                FLPDetail[col] = new FlowLayoutPanel();
                // With one column the panel is 404 / 1 - 10 = 394 wide and 257 - 10 = 247 high.
                // Each label and box is then 394 / 2 - 10 = 187 wide, so one label and one box fit
                // per line.
                FLPDetail[col].Size = new Size(FLPGen.Width / NbrColumns - 10, FLPGen.Height - 10);
                FLPGen.Controls.Add(FLPDetail[col]);
                for (int row = 0; row < 10; row++) {
                    // Rows 4 to 9 of column 0 are never created. Code that reads them must expect
                    // null.
                    if (col == 0 && row > 3) {
                        continue;
                    }
                    LblDetail[col, row] = new Label();
                    LblDetail[col, row].TextAlign = ContentAlignment.MiddleRight;
                    LblDetail[col, row].Size = new Size(FLPDetail[col].Width / 2 - 10, 20);
                    FLPDetail[col].Controls.Add(LblDetail[col, row]);
                    if (col == 0 && row == 3) {
                        CKBNeedTournee = new CheckBox();
                        FLPDetail[col].Controls.Add(CKBNeedTournee);
                    } else {
                        TBDetail[col, row] = new TextBox();
                        // Names the box by its grid position, for example "0|2" for the
                        // description.
                        TBDetail[col, row].Name = col + "|" + row;
                        TBDetail[col, row].Size = new Size(FLPDetail[col].Width / 2 - 10, 20);
                        FLPDetail[col].Controls.Add(TBDetail[col, row]);
                    }
                }
            }
            LblDetail[0, 0].Text = "ID";
            // The ID box is hidden, so the user never types it. It is filled only by FnReturnNewID
            // in create mode or by FnFillData in edit mode.
            LblDetail[0, 0].Visible = false;
            TBDetail[0, 0].Visible = false;
            LblDetail[0, 1].Text = "Nom";
            LblDetail[0, 2].Text = "Description";
            LblDetail[0, 3].Text = "Route - sera lié à une tournée";
            if (Option == 0) {
                TBDetail[0, 0].Text = frmParent.FnReturnNewID(2).ToString();
            }
        }

        private void FnFillData(int ACTNR) {
            // ACTNR must be a valid index into myAct. Nothing here checks it.
            TBDetail[0, 0].Text = frmParent.myAct[ACTNR].ID;
            TBDetail[0, 1].Text = frmParent.myAct[ACTNR].Nom;
            TBDetail[0, 2].Text = frmParent.myAct[ACTNR].Desc;
            CKBNeedTournee.Checked = frmParent.myAct[ACTNR].NeedTournee;
        }

        private void FnUpdateData(int ACTNR) {
            frmParent.myAct[ACTNR].ID = TBDetail[0, 0].Text;
            frmParent.myAct[ACTNR].Nom = TBDetail[0, 1].Text;
            frmParent.myAct[ACTNR].Desc = TBDetail[0, 2].Text;
            frmParent.myAct[ACTNR].NeedTournee = CKBNeedTournee.Checked;
            if (frmParentListObj != null) {
                frmParentListObj.BTList[ACTNR].Text = frmParent.myAct[ACTNR].Nom + " : " + frmParent.myAct[ACTNR].Desc;
            }
        }

        private void BTOK_Click(object sender, EventArgs e) {
            // Spaces are removed before the empty test, so an ID made only of spaces counts as
            // empty.
            TBDetail[0, 0].Text = TBDetail[0, 0].Text.Replace(" ", "");
            if (TBDetail[0, 0].Text.Length > 0) {
                if (Option == 0) {
                    frmParent.FnCreateACT(TBDetail[0, 0].Text, TBDetail[0, 1].Text, TBDetail[0, 2].Text, CKBNeedTournee.Checked);
                    MessageBox.Show("Activité " + TBDetail[0, 1].Text + " ajoutée.", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // ACTNR takes the parent's NbrAct value and the grid is cleared, so the dialog
                    // stays open for another entry. FnClearLayout also empties the hidden ID,
                    // which is why a fresh ID is requested after it.
                    ACTNR = frmParent.NbrAct;
                    FnClearLayout();
                    TBDetail[0, 0].Text = frmParent.FnReturnNewID(2).ToString();
                } else if (Option == 1) {
                    FnUpdateData(ACTNR);
                    Close();
                }
            } else {
                MessageBox.Show("Attention: l'identifiant est vide", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}

/*
 * Shows a fixed-size dialog that creates or edits one vehicle in the parent form's myVehicule
 * list. Load builds the field grid in code, and in edit mode (Option 1) loads record VEHNR into
 * it; a hidden ID box mirrors the visible number box. OK strips spaces from that ID and rejects it
 * when empty or already used by another vehicle. It then either creates the record and clears the
 * grid, or writes the edit back. An edit also carries an ID change into trips and DA entries,
 * recolours calendar days outside a shortened date range, and closes.
 */
namespace PelraLio {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Description résumée de FrmVehicule.
    /// </summary>
    public class FrmVehicule : Form {
        private IContainer components;
        private Button BTClose;
        private Button BTOK;
        private FlowLayoutPanel FLPGen;
        /// <summary>
        /// 0 creates a vehicle at slot VEHNR and 1 edits record VEHNR. Other values build the grid
        /// but OK saves nothing.
        /// </summary>
        private int Option;
        private int VEHNR;
        private Form1 frmParent;
        private FrmListObjects frmParentListObj;

        /// <summary>
        /// Indexed [column, row] and built only for rows 0 to 6 of column 0. Rows 4 and 6 hold date
        /// pickers, so TBDetail is null there and DTP is set only there.
        /// </summary>
        private Label[,] LblDetail = new Label[2, 10];
        private TextBox[,] TBDetail = new TextBox[2, 10];
        private DateTimePicker[,] DTP = new DateTimePicker[2, 10];
        private FlowLayoutPanel[] FLPDetail = new FlowLayoutPanel[2];

        private static int NbrColumns = 1;

        /// <summary>
        /// The list window, when given, lets FnUpdateData relabel its button VEHNR. The shorter
        /// overload leaves it null.
        /// </summary>
        public FrmVehicule(Form1 frmParent, int Option, int VEHNR, FrmListObjects frmParentListObj) {
            InitializeComponent();
            this.Option = Option;
            this.VEHNR = VEHNR;
            this.frmParent = frmParent;
            this.frmParentListObj = frmParentListObj;
        }

        public FrmVehicule(Form1 frmParent, int Option, int VEHNR) {
            InitializeComponent();
            this.Option = Option;
            this.VEHNR = VEHNR;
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
            this.BTClose.Location = new Point(422, 54);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new Size(50, 35);
            this.BTClose.TabIndex = 5;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new EventHandler(this.BTClose_Click);
            // 
            // BTOK
            // 
            this.BTOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BTOK.Location = new Point(422, 13);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new Size(50, 35);
            this.BTOK.TabIndex = 4;
            this.BTOK.Text = "OK";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new EventHandler(this.BTOK_Click);
            // 
            // FLPGen
            // 
            this.FLPGen.Location = new Point(12, 12);
            this.FLPGen.Name = "FLPGen";
            this.FLPGen.Size = new Size(404, 257);
            this.FLPGen.TabIndex = 3;
            // 
            // FrmVehicule
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 294);
            this.ControlBox = false;
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.FLPGen);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(500, 330);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(500, 330);
            this.Name = "FrmVehicule";
            this.Text = "Gestion des véhicules";
            this.Load += new EventHandler(this.FrmVehicule_Load);
            this.ResumeLayout(false);
        }

        private void FrmVehicule_Load(object sender, EventArgs e) {
            FnInitLayout();
            if (Option == 1) {
                FnFillData(VEHNR);
            }
        }

        private void BTClose_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// The date rows have no text box, hence the null check. The pickers keep their current
        /// dates.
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
                // With one column the panel is 394 × 247, and each label, box or picker is 394 / 2
                // - 10 = 187 wide.
                FLPDetail[col].Size = new Size(FLPGen.Width / NbrColumns - 10, FLPGen.Height - 10);
                FLPGen.Controls.Add(FLPDetail[col]);
                for (int row = 0; row < 10; row++) {
                    // Rows 7 to 9 are never created.
                    if (col == 0 && row > 6) {
                        continue;
                    }
                    LblDetail[col, row] = new Label();
                    LblDetail[col, row].TextAlign = ContentAlignment.MiddleRight;
                    LblDetail[col, row].Size = new Size(FLPDetail[col].Width / 2 - 10, 20);
                    FLPDetail[col].Controls.Add(LblDetail[col, row]);
                    if (col == 0 && (row == 4 || row == 6)) {
                        DTP[col, row] = new DateTimePicker();
                        if (row == 4) {
                            // These are only starting values for a new vehicle. In edit mode
                            // FnFillData replaces them with the stored dates.
                            DTP[col, row].Value = new DateTime(1950, 1, 1);
                        }
                        if (row == 6) {
                            DTP[col, row].Value = new DateTime(2950, 1, 1);
                        }
                        // This only changes what is shown. Dates are always stored as "yyyyMMdd"
                        // strings.
                        DTP[col, row].CustomFormat = "dd MMMM yyyy";
                        DTP[col, row].Format = DateTimePickerFormat.Custom;
                        DTP[col, row].Size = new Size(FLPDetail[col].Width / 2 - 10, 20);
                        FLPDetail[col].Controls.Add(DTP[col, row]);
                        // Skips the text box, so a date row gets a label and a picker only.
                        continue;
                    }
                    TBDetail[col, row] = new TextBox();
                    TBDetail[col, row].Name = col + "|" + row;
                    TBDetail[col, row].Size = new Size(FLPDetail[col].Width / 2 - 10, 20);
                    FLPDetail[col].Controls.Add(TBDetail[col, row]);
                }
            }
            LblDetail[0, 0].Text = "Identifiant";
            LblDetail[0, 0].Visible = false;
            LblDetail[0, 1].Text = "Identifiant";
            LblDetail[0, 2].Text = "Marque";
            LblDetail[0, 3].Text = "Plaque";
            LblDetail[0, 4].Text = "Date d'achat";
            LblDetail[0, 5].Text = "Numéro de chassis";
            LblDetail[0, 6].Text = "Date de sortie";
            // The ID cannot be typed. It only ever holds a copy of the number box, set by
            // FrmVehicule_TextChanged.
            TBDetail[0, 0].ReadOnly = true;
            TBDetail[0, 0].Visible = false;
            // Every edit of the number box runs FrmVehicule_TextChanged, which keeps the hidden ID
            // in step.
            TBDetail[0, 1].TextChanged += new EventHandler(this.FrmVehicule_TextChanged);
        }

        private void FrmVehicule_TextChanged(object sender, EventArgs e) {
            // For example, typing "A 12" copies "A 12" here. OK then strips it to "A12" before
            // saving it as the ID.
            TBDetail[0, 0].Text = TBDetail[0, 1].Text;
        }

        private void BTOK_Click(object sender, EventArgs e) {
            TBDetail[0, 0].Text = TBDetail[0, 0].Text.Replace(" ", "");
            if (TBDetail[0, 0].Text.Length > 0) {
                // On a duplicate, nothing is saved and the dialog stays open, with focus on the
                // number box.
                if (FnCheckDoubleVEH()) {
                    return;
                }
                if (Option == 0) {
                    // The next lines write the remaining fields straight into myVehicule[VEHNR],
                    // so that slot must exist once FnCreateVEH returns.
                    frmParent.FnCreateVEH(VEHNR, TBDetail[0, 0].Text, TBDetail[0, 1].Text, TBDetail[0, 3].Text);
                    frmParent.myVehicule[VEHNR].Marque = TBDetail[0, 2].Text;
                    // Stored as eight digits; 15 March 2024 becomes "20240315".
                    frmParent.myVehicule[VEHNR].DateIn = DTP[0, 4].Value.ToString("yyyyMMdd");
                    frmParent.myVehicule[VEHNR].NoChassis = TBDetail[0, 5].Text;
                    frmParent.myVehicule[VEHNR].DateOut = DTP[0, 6].Value.ToString("yyyyMMdd");
                    MessageBox.Show("Véhicule numéro: " + frmParent.myVehicule[VEHNR].Numéro + " (" + frmParent.myVehicule[VEHNR].Plaque + ") ajouté", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The next creation targets the parent's NbrVehicule slot. The clear also
                    // empties the hidden ID, and the pickers keep the last dates entered.
                    VEHNR = frmParent.NbrVehicule;
                    FnClearLayout();
                    frmParent.FnReorgVEH();
                    frmParent.FnReorgVEHTAB();
                } else if (Option == 1) {
                    bool idChanged = false;
                    string oldID = string.Empty;
                    string newID = string.Empty;
                    string oldDateIn = string.Empty;
                    string oldDateOut = string.Empty;
                    // These comparisons must run before FnUpdateData overwrites the record,
                    // because they need the old ID and dates.
                    if (frmParent.myVehicule[VEHNR].ID != TBDetail[0, 0].Text) {
                        idChanged = true;
                        oldID = frmParent.myVehicule[VEHNR].ID;
                        newID = TBDetail[0, 0].Text;
                    }
                    bool dateInLater = false;
                    bool dateOutEarlier = false;
                    // Comparing the eight-digit strings as integers matches date order, for
                    // example 20240315 > 20240301. Both stored dates must parse as integers,
                    // otherwise int.Parse throws.
                    if (int.Parse(DTP[0, 4].Value.ToString("yyyyMMdd")) > int.Parse(frmParent.myVehicule[VEHNR].DateIn)) {
                        oldDateIn = frmParent.myVehicule[VEHNR].DateIn;
                        dateInLater = true;
                    }
                    if (int.Parse(DTP[0, 6].Value.ToString("yyyyMMdd")) < int.Parse(frmParent.myVehicule[VEHNR].DateOut)) {
                        oldDateOut = frmParent.myVehicule[VEHNR].DateOut;
                        dateOutEarlier = true;
                    }
                    FnUpdateData(VEHNR);
                    if (idChanged) {
                        // Runs after FnUpdateData, so the vehicle already carries the new ID and
                        // only its trip and DA references remain to change.
                        FnUpdateID(VEHNR, oldID, newID);
                    }
                    // Both calls receive the dates and ID as they stand after the update.
                    frmParent.FnCleanDAVEHDateIn(frmParent.myVehicule[VEHNR].DateIn, frmParent.myVehicule[VEHNR].ID);
                    frmParent.FnCleanDAVEHDateOut(frmParent.myVehicule[VEHNR].DateOut, frmParent.myVehicule[VEHNR].ID);
                    if (dateInLater) {
                        string newDateIn = frmParent.myVehicule[VEHNR].DateIn;
                        DateTime end = new DateTime(int.Parse(newDateIn.Substring(0, 4)), int.Parse(newDateIn.Substring(4, 2)), int.Parse(newDateIn.Substring(6, 2)));
                        // Covers old DateIn up to, but not including, the new one. Old 20240101
                        // and new 20240104 visits 1, 2 and 3 January.
                        for (DateTime day = new DateTime(int.Parse(oldDateIn.Substring(0, 4)), int.Parse(oldDateIn.Substring(4, 2)), int.Parse(oldDateIn.Substring(6, 2))); day < end; day = day.AddDays(1)) {
                            string dayKey = day.ToString("yyyyMMdd");
                            // Each day is coloured green when FnCheckFullActivity is true for its
                            // key, otherwise blue.
                            Color dayColor = frmParent.FnCheckFullActivity(dayKey) ? Color.Green : Color.Blue;
                            for (int week = 0; week < frmParent.NbrWeeksPerMonthUse; week++) {
                                for (int weekDay = 0; weekDay < frmParent.NbrDaysPerWeekUse; weekDay++) {
                                    // Blank or missing calendar buttons are skipped. A checked
                                    // button's Name must contain "|" with the day key after it, or
                                    // Split(...)[1] throws.
                                    if (frmParent.BTDayMonth[week, weekDay] != null && frmParent.BTDayMonth[week, weekDay].Text != string.Empty) {
                                        if (dayKey == frmParent.BTDayMonth[week, weekDay].Name.Split('|')[1]) {
                                            frmParent.BTDayMonth[week, weekDay].ForeColor = dayColor;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (dateOutEarlier) {
                        string newDateOut = frmParent.myVehicule[VEHNR].DateOut;
                        DateTime end = new DateTime(int.Parse(oldDateOut.Substring(0, 4)), int.Parse(oldDateOut.Substring(4, 2)), int.Parse(oldDateOut.Substring(6, 2)));
                        // Covers the new DateOut itself up to the old one, excluded. Old 20241231
                        // and new 20241228 visits 28, 29 and 30 December.
                        for (DateTime day = new DateTime(int.Parse(newDateOut.Substring(0, 4)), int.Parse(newDateOut.Substring(4, 2)), int.Parse(newDateOut.Substring(6, 2))); day < end; day = day.AddDays(1)) {
                            string dayKey = day.ToString("yyyyMMdd");
                            Color dayColor = frmParent.FnCheckFullActivity(dayKey) ? Color.Green : Color.Blue;
                            for (int week = 0; week < frmParent.NbrWeeksPerMonthUse; week++) {
                                for (int weekDay = 0; weekDay < frmParent.NbrDaysPerWeekUse; weekDay++) {
                                    if (frmParent.BTDayMonth[week, weekDay] != null && frmParent.BTDayMonth[week, weekDay].Text != string.Empty) {
                                        if (dayKey == frmParent.BTDayMonth[week, weekDay].Name.Split('|')[1]) {
                                            frmParent.BTDayMonth[week, weekDay].ForeColor = dayColor;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    frmParent.FnRefreshTripTitle();
                    // The reorganisation runs only when the ID changed, after all references
                    // already use the new ID.
                    if (idChanged) {
                        frmParent.FnReorgVEH();
                        frmParent.FnReorgVEHTAB();
                    }
                    Close();
                }
            } else {
                MessageBox.Show("Attention: l'identifiant est vide", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void FnFillData(int VEHNR) {
            TBDetail[0, 0].Text = frmParent.myVehicule[VEHNR].ID;
            TBDetail[0, 1].Text = frmParent.myVehicule[VEHNR].Numéro;
            TBDetail[0, 2].Text = frmParent.myVehicule[VEHNR].Marque;
            TBDetail[0, 3].Text = frmParent.myVehicule[VEHNR].Plaque;
            string dateIn = frmParent.myVehicule[VEHNR].DateIn;
            // Splits "yyyyMMdd" by position: "20240315" gives 2024, 03 and 15. A stored string
            // shorter than eight characters makes Substring throw.
            DTP[0, 4].Value = new DateTime(int.Parse(dateIn.Substring(0, 4)), int.Parse(dateIn.Substring(4, 2)), int.Parse(dateIn.Substring(6, 2)));
            TBDetail[0, 5].Text = frmParent.myVehicule[VEHNR].NoChassis;
            string dateOut = frmParent.myVehicule[VEHNR].DateOut;
            DTP[0, 6].Value = new DateTime(int.Parse(dateOut.Substring(0, 4)), int.Parse(dateOut.Substring(4, 2)), int.Parse(dateOut.Substring(6, 2)));
        }

        private void FnUpdateData(int VEHNR) {
            // The ID comes from the stripped hidden copy, as on creation; Numéro keeps the visible
            // number field.
            frmParent.myVehicule[VEHNR].ID = TBDetail[0, 0].Text;
            frmParent.myVehicule[VEHNR].Numéro = TBDetail[0, 1].Text;
            frmParent.myVehicule[VEHNR].Marque = TBDetail[0, 2].Text;
            frmParent.myVehicule[VEHNR].Plaque = TBDetail[0, 3].Text;
            frmParent.myVehicule[VEHNR].DateIn = DTP[0, 4].Value.ToString("yyyyMMdd");
            frmParent.myVehicule[VEHNR].NoChassis = TBDetail[0, 5].Text;
            frmParent.myVehicule[VEHNR].DateOut = DTP[0, 6].Value.ToString("yyyyMMdd");
            // Relabels the parent's vehicle button as "[number] plate", for example "[12] AB-123".
            frmParent.BTVEH[VEHNR].Text = "[" + frmParent.myVehicule[VEHNR].Numéro + "] " + frmParent.myVehicule[VEHNR].Plaque;
            if (frmParentListObj != null) {
                // Uses the form "number : plate", for example "12 : AB-123".
                frmParentListObj.BTList[VEHNR].Text = frmParent.myVehicule[VEHNR].Numéro + " : " + frmParent.myVehicule[VEHNR].Plaque;
            }
        }

        /// <summary>
        /// Scans all NbrTrip trips and all NbrDA entries. Only exact matches of the old ID are
        /// replaced; other references are left as they are.
        /// </summary>
        private void FnUpdateID(int VEHNR, string OldID, string NewID) {
            for (int trip = 0; trip < frmParent.NbrTrip; trip++) {
                if (frmParent.myTrip[trip].IDVEH == OldID) {
                    frmParent.myTrip[trip].IDVEH = NewID;
                }
            }
            for (int da = 0; da < frmParent.NbrDA; da++) {
                if (frmParent.myDA[da].IDVeh == OldID) {
                    frmParent.myDA[da].IDVeh = NewID;
                }
            }
        }

        private bool FnCheckDoubleVEH() {
            bool found = false;
            // Stops at the first match. Index VEHNR is skipped so an edited vehicle never matches
            // itself. The stripped ID is compared, but the message shows the number as typed.
            for (int veh = 0; veh < frmParent.NbrVehicule && !found; veh++) {
                if (veh != VEHNR && frmParent.myVehicule[veh].ID == TBDetail[0, 0].Text) {
                    MessageBox.Show("Le véhicule identifié par : " + TBDetail[0, 1].Text + " existe déjà.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    TBDetail[0, 1].Focus();
                    found = true;
                }
            }
            return found;
        }
    }
}

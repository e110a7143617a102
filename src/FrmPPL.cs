/*
 * Edits one person record held in the parent Form1's myPPL array, either creating a new entry
 * (Option 0) or changing the existing one at index PPLNR (Option 1). On load, FnInitLayout builds
 * a two-column grid of label and editor pairs inside FLPGen, and in edit mode FnFillData copies
 * the record into those editors. The OK handler checks the dates and identifier, then writes the
 * editors back through FnCreatePPL or FnUpdateData plus FnSaveDetail. In edit mode it also passes
 * an ID change on to trips, SDay and DA entries and recolours the parent's day buttons over any
 * shifted entry or exit range. The editor arrays are indexed [column, row] and each slot holds one
 * control type, so the other arrays stay null at that position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ExcelInterop = Microsoft.Office.Interop.Excel;

namespace PelraLio
{
    public partial class FrmPPL : Form
    {
        /// <summary>
        /// Constructor for opening from FrmListObjects: that form's BTList buttons are relabelled
        /// by FnUpdateData after an edit. InitializeComponent only builds FLPGen and the buttons;
        /// the editors are created later, on Load.
        /// </summary>
        public FrmPPL(Form1 frmParent, int Option, int PPLNR, FrmListObjects frmParentListObj)
        {
            this.InitializeComponent();

            this.Option = Option;
            this.PPLNR = PPLNR;
            this.frmParent = frmParent;
            this.frmParentListObj = frmParentListObj;
        }

        /// <summary>
        /// Constructor without a list form; frmParentListObj stays null, which FnUpdateData checks
        /// before touching BTList.
        /// </summary>
        public FrmPPL(Form1 frmParent, int Option, int PPLNR)
        {
            this.InitializeComponent();

            this.Option = Option;
            this.PPLNR = PPLNR;
            this.frmParent = frmParent;
        }

        private void FrmPPL_Load(object sender, EventArgs e)
        {
            // The editors must exist before FnFillData writes into them, so the layout is built
            // first.
            this.FnInitLayout();

            if (Option == 1)
            {
                FnFillData(PPLNR);
            }
            else
            {
                // Absences stays visible only for Option 1; for any other value it is hidden, so
                // BTAbs_Click is reached only with the index of an existing record.
                BTAbs.Visible = false;
            }
        }

        /// <summary>
        /// Resets the form between successive creations: every TextBox is blanked and Type returns
        /// to its first item. The null check skips slots that hold a ComboBox, DateTimePicker or
        /// NumericUpDown. Dates, distance and Sex are not reset, so they carry over to the next
        /// entry.
        /// </summary>
        private void FnClearLayout()
        {
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 15; j++)
                {
                    if (TBDetail[i, j] != null)
                    {
                        TBDetail[i, j].Text = "";
                    }
                }
            }
            this.CBType.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds two FlowLayoutPanels of 15 rows; each row is a Label followed by one editor of
        /// the same width, so the pair fills one line. With FLPGen 795 wide, integer division gives
        /// a column of 795/2-10 = 387 pixels and each label or editor 387/2-10 = 183.
        /// </summary>
        private void FnInitLayout()
        {
            for (int i = 0; i < 2; i++)
            {
                FLPDetail[i] = new FlowLayoutPanel();
                FLPDetail[i].Size = new Size((FLPGen.Width / 2) - 10, FLPGen.Height - 10);
                FLPGen.Controls.Add(FLPDetail[i]);
                for (int j = 0; j < 15; j++)
                {
                    LblDetail[i, j] = new Label();
                    LblDetail[i, j].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    LblDetail[i, j].Size = new Size((FLPDetail[i].Width / 2) - 10, 20);
                    FLPDetail[i].Controls.Add(LblDetail[i, j]);
                    // Slot choice by [column,row]: (0,3) is Type, (1,3) is Sex, (0,4), (1,0) and
                    // (1,1) are the birth, entry and exit dates, (0,13) is the distance; every
                    // other slot gets a TextBox.
                    if (i == 0 && j == 3)
                    {
                        CBType = new ComboBox();
                        CBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        // The control name encodes its slot as column|row, for example 0|3.
                        CBType.Name = Convert.ToString(i) + "|" + Convert.ToString(j);
                        CBType.Size = new Size((FLPDetail[i].Width / 2) - 10, 20);
                        FLPDetail[i].Controls.Add(CBType);
                    }
                    else if(i == 1 && j == 3)
                    {
                        CBSex = new ComboBox();
                        CBSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        CBSex.Name = Convert.ToString(i) + "|" + Convert.ToString(j);
                        CBSex.Size = new Size((FLPDetail[i].Width / 2) - 10, 20);
                        FLPDetail[i].Controls.Add(CBSex);
                    }
                    else if (i == 0 && j == 4 || i == 1 && j == 0 || i == 1 && j == 1)
                    {
                        DTP[i, j] = new DateTimePicker();
                        if (i == 0 && j == 4)
                        {
                            DTP[i, j].Value = new DateTime(1950,1,1);
                        }
                        if (i == 1 && j == 1)
                        {
                            // The exit date defaults to 1 January 2950, so a new person passes the
                            // entry-before-exit check in BTOK_Click with an open-ended exit; the
                            // entry picker (1,0) keeps the DateTimePicker default, the current
                            // date.
                            DTP[i , j].Value = new DateTime(2950, 1, 1);
                        }
                        // The display shows day, full month name and four-digit year; values are
                        // always read back with ToString("yyyyMMdd"), independent of this format.
                        DTP[i, j].CustomFormat = "dd MMMM yyyy";
                        DTP[i, j].Format = DateTimePickerFormat.Custom;
                        DTP[i, j].Size = new Size((FLPDetail[i].Width / 2) - 10, 20);
                        FLPDetail[i].Controls.Add(DTP[i, j]);
                    }
                    else if (i == 0 && j == 13)
                    {
                        NumUD[i, j] = new NumericUpDown();
                        NumUD[i, j].DecimalPlaces = 1;
                        // The decimal constructor takes low, middle, high words and a flags word
                        // whose scale here is 1, giving 5 × 10^-1, so each arrow click changes the
                        // distance by 0.5, in step with the single decimal place.
                        NumUD[i, j].Increment = new decimal(new int[] { 5, 0, 0, 65536 });
                        NumUD[i, j].Size = new Size((FLPDetail[i].Width / 2) - 10, 20);
                        FLPDetail[i].Controls.Add(NumUD[i, j]);
                    }
                    else 
                    { 
                        TBDetail[i, j] = new TextBox();
                        TBDetail[i, j].Name = Convert.ToString(i) + "|" + Convert.ToString(j);
                        TBDetail[i, j].Size = new Size((FLPDetail[i].Width / 2) - 10, 20);
                        FLPDetail[i].Controls.Add(TBDetail[i, j]);
                    
                        // Slots (0,14) and (1,9) to (1,14) get no caption and no field in
                        // FnSaveDetail, so their TextBoxes are created hidden; they are still
                        // cleared and passed through FnRemoveDoublePoint.
                        if (i == 0 && j > 13 || i == 1 && j > 8)
                        { 
                            TBDetail[i, j].Visible = false;
                        }
                    }
                }
            }
            // Captions are set after the loop, once every label exists; rows not named here keep
            // an empty label.
            LblDetail[0, 0].Text = "Identifiant";
            LblDetail[0, 1].Text = "Nom";
            LblDetail[0, 2].Text = "Prénom";
            LblDetail[0, 3].Text = "Type";
            LblDetail[0, 4].Text = "Date de Naissance";
            LblDetail[0, 5].Text = "Lieu de Naissance";
            LblDetail[0, 6].Text = "GSM";
            LblDetail[0, 7].Text = "Téléphone";
            LblDetail[0, 8].Text = "Email";
            LblDetail[0, 9].Text = "Adresse";
            LblDetail[0, 10].Text = "Numéro";
            LblDetail[0, 11].Text = "Localité";
            LblDetail[0, 12].Text = "Code Postal";
            LblDetail[0, 13].Text = "Distance(KM)";
            LblDetail[1, 0].Text = "Date d'entrée";
            LblDetail[1, 1].Text = "Date de sortie";
            LblDetail[1, 2].Text = "Nationalité";
            LblDetail[1, 3].Text = "Sexe";
            LblDetail[1, 4].Text = "Numéro National";
            LblDetail[1, 5].Text = "Numéro Carte identité";
            LblDetail[1, 6].Text = "Numéro Carte SIS";
            LblDetail[1, 7].Text = "Numéro de compte";
            LblDetail[1, 8].Text = "Remarque";
            // Item order defines the stored value, because TypePPL and Sex are saved as
            // SelectedIndex: Ouvrier=0, Employé=1, Etudiant=2 and Masculin=0, Féminin=1.
            // Reordering items changes the meaning of existing records.
            CBType.Items.Add("Ouvrier");
            CBType.Items.Add("Employé");
            CBType.Items.Add("Etudiant");
            CBType.SelectedIndex = 0;
            CBSex.Items.Add("Masculin");
            CBSex.Items.Add("Féminin");
            CBSex.SelectedIndex = 0;

            // In edit mode the record is loaded once the combos have their items, which the
            // SelectedIndex assignments in FnFillData need.
            if (Option == 1)
            {
                FnFillData(PPLNR);
            }
        }

        /// <summary>
        /// Checks run in this order: entry strictly before exit, non-empty ID after removing
        /// spaces, ID not used by another person. Each failure shows a message and leaves the form
        /// open without writing anything to the record.
        /// </summary>
        private void BTOK_Click(object sender, EventArgs e)
        {
            
            // Dates compare as yyyyMMdd integers, which order the same way as the dates: entry
            // 20240115 and exit 20240301 pass, while equal entry and exit dates fail.
            if (Int32.Parse(DTP[1, 0].Value.ToString("yyyyMMdd")) < Int32.Parse(DTP[1, 1].Value.ToString("yyyyMMdd")))
            {
                // Spaces are stripped and written back to the box, so " E 7 " is checked and saved
                // as "E7".
                TBDetail[0, 0].Text = TBDetail[0, 0].Text.Replace(" ", "");
                if (TBDetail[0, 0].Text.Length > 0)
                {
                    // FnCheckDoublePPL shows its own warning, so nothing more happens here when it
                    // returns true.
                    if (!FnCheckDoublePPL())
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            for (int j = 0; j < 15; j++)
                            {
                                if (TBDetail[i, j] != null)
                                {
                                    // Each TextBox, hidden ones included, is passed through
                                    // FnRemoveDoublePoint and written back before saving, so the
                                    // record and the editors hold the same text.
                                    TBDetail[i, j].Text = frmParent.FnRemoveDoublePoint(TBDetail[i, j].Text);
                                }
                            }
                        }
                        // Option 0 creates and keeps the form open for the next person. Any Option
                        // other than 0 or 1 passes the checks but saves nothing.
                        if (Option == 0)
                        {
                            // FnCreatePPL receives only ID, names and type; FnSaveDetail must
                            // follow to fill the remaining fields at the same index.
                            frmParent.FnCreatePPL(PPLNR, TBDetail[0, 0].Text, TBDetail[0, 1].Text, TBDetail[0, 2].Text, CBType.SelectedIndex);
                            FnSaveDetail(PPLNR);

                            MessageBox.Show(frmParent.myPPL[PPLNR].Nom + " " + frmParent.myPPL[PPLNR].PNom + " ajouté", "Confirmation",
                                                          MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // PPLNR moves to the parent's current NbrPPL, so the next OK on this
                            // still-open form targets that index instead of the record just added.
                            PPLNR = frmParent.NbrPPL; 
                            FnClearLayout();
                            
                            // After a creation both reorganisations always run; in edit mode they
                            // run only when the ID or type changed.
                            frmParent.FnReorgPPL();
                            frmParent.FnReorgPPLTAB();
                        }
                        else if (Option == 1)
                        {
                            // Old ID, type and dates are captured before FnUpdateData and
                            // FnSaveDetail overwrite the record; after those calls the old values
                            // are gone, so this order must be kept.
                            bool Change = false;
                            string OldID = string.Empty;
                            string NewID = string.Empty;
                            if (frmParent.myPPL[PPLNR].ID != TBDetail[0, 0].Text)
                            {
                                Change = true;
                                OldID = frmParent.myPPL[PPLNR].ID;
                                NewID = TBDetail[0, 0].Text;
                            }

                            bool DateInChange = false, DateOutChange = false;
                            string OldDateIN = string.Empty, NewDateIN = string.Empty;
                            string OldDateOut = string.Empty, NewDateOut = string.Empty;
                            bool TypeChange = false;

                            if (frmParent.myPPL[PPLNR].TypePPL != CBType.SelectedIndex)
                            {
                                TypeChange = true;
                            }

                            // The stored DateIN must parse as an integer for this comparison, so
                            // it is expected in the same yyyyMMdd form FnSaveDetail writes.
                            if (Int32.Parse(DTP[1, 0].Value.ToString("yyyyMMdd")) != Int32.Parse(frmParent.myPPL[PPLNR].DateIN))
                            {
                                DateInChange = true;
                                OldDateIN = frmParent.myPPL[PPLNR].DateIN;
                                NewDateIN = DTP[1, 0].Value.ToString("yyyyMMdd");

                            }

                            if (Int32.Parse(DTP[1, 1].Value.ToString("yyyyMMdd")) != Int32.Parse(frmParent.myPPL[PPLNR].DateOUT))
                            {
                                DateOutChange = true;
                                OldDateOut = frmParent.myPPL[PPLNR].DateOUT;
                                NewDateOut = DTP[1, 1].Value.ToString("yyyyMMdd");

                            }


                            // FnUpdateData writes ID, names and type and relabels the buttons;
                            // FnSaveDetail writes the rest, including the new dates read below.
                            FnUpdateData(PPLNR);
                            FnSaveDetail(PPLNR);
                            if (Change)
                            {
                                // Other collections are renamed only after the record itself
                                // carries the new ID.
                                FnUpdateID(PPLNR, OldID, NewID);
                            }
                            if (DateInChange)
                            {
                                // Called with the record's values after saving, that is the new
                                // entry date and the possibly new ID.
                                frmParent.FnCleanDADateIn(frmParent.myPPL[PPLNR].DateIN, frmParent.myPPL[PPLNR].ID);
                                // Entry moved later: the days from the old date up to, but not
                                // including, the new one are recoloured. For old 20240110 and new
                                // 20240113 the loop walks 10, 11 and 12 January.
                                if (Int32.Parse(NewDateIN) > Int32.Parse(OldDateIN))
                                {
                                    DateTime CurrDate = new DateTime(Int32.Parse(OldDateIN.Substring(0, 4)),
                                                                     Int32.Parse(OldDateIN.Substring(4, 2)),
                                                                     Int32.Parse(OldDateIN.Substring(6, 2)));

                                    DateTime BoundDate = new DateTime(Int32.Parse(NewDateIN.Substring(0, 4)),
                                                                     Int32.Parse(NewDateIN.Substring(4, 2)),
                                                                     Int32.Parse(NewDateIN.Substring(6, 2)));

                                    while (CurrDate < BoundDate)
                                    {
                                        // A day's button turns green when FnCheckFullActivity is
                                        // true for that date and blue otherwise.
                                        if (frmParent.FnCheckFullActivity(CurrDate.ToString("yyyyMMdd")))
                                        {
                                            // Only the NbrWeeksPerMonthUse × NbrDaysPerWeekUse
                                            // part of BTDayMonth is scanned; a button matches when
                                            // the second '|'-separated part of its Name equals the
                                            // date, and buttons with empty Text are skipped.
                                            for (int i = 0; i < frmParent.NbrWeeksPerMonthUse; i++)
                                            { 
                                                for (int j = 0; j < frmParent.NbrDaysPerWeekUse; j++)
                                                { 
                                                    if (frmParent.BTDayMonth[i, j] != null && frmParent.BTDayMonth[i, j].Text != string.Empty)
                                                    {
                                                        if (CurrDate.ToString("yyyyMMdd") == frmParent.BTDayMonth[i, j].Name.Split('|')[1])
                                                            frmParent.BTDayMonth[i, j].ForeColor = Color.Green;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            for (int i = 0; i < frmParent.NbrWeeksPerMonthUse; i++)
                                            {
                                                for (int j = 0; j < frmParent.NbrDaysPerWeekUse; j++)
                                                {
                                                    if (frmParent.BTDayMonth[i, j] != null && frmParent.BTDayMonth[i, j].Text != string.Empty)
                                                    {
                                                        if (CurrDate.ToString("yyyyMMdd") == frmParent.BTDayMonth[i, j].Name.Split('|')[1])
                                                            frmParent.BTDayMonth[i, j].ForeColor = Color.Blue;
                                                    }
                                                }
                                            }
                                        }
                                        // AddDays crosses month and year boundaries, so a range
                                        // spanning several months is walked day by day.
                                        CurrDate = CurrDate.AddDays(1);
                                    }
                                    

                                }

                                // Entry moved earlier: the same recolouring runs from the new date
                                // up to the day before the old one. Equal dates cannot reach
                                // either branch, since DateInChange requires them to differ.
                                if (Int32.Parse(NewDateIN) < Int32.Parse(OldDateIN))
                                {
                                    DateTime CurrDate = new DateTime(Int32.Parse(NewDateIN.Substring(0, 4)),
                                                                     Int32.Parse(NewDateIN.Substring(4, 2)),
                                                                     Int32.Parse(NewDateIN.Substring(6, 2)));

                                    DateTime BoundDate = new DateTime(Int32.Parse(OldDateIN.Substring(0, 4)),
                                                                     Int32.Parse(OldDateIN.Substring(4, 2)),
                                                                     Int32.Parse(OldDateIN.Substring(6, 2)));
                                    while (CurrDate < BoundDate)
                                    {
                                        if (frmParent.FnCheckFullActivity(CurrDate.ToString("yyyyMMdd")))
                                        {
                                            for (int i = 0; i < frmParent.NbrWeeksPerMonthUse; i++)
                                            {
                                                for (int j = 0; j < frmParent.NbrDaysPerWeekUse; j++)
                                                {
                                                    if (frmParent.BTDayMonth[i, j] != null && frmParent.BTDayMonth[i, j].Text != string.Empty)
                                                    {
                                                        if (CurrDate.ToString("yyyyMMdd") == frmParent.BTDayMonth[i, j].Name.Split('|')[1])
                                                            frmParent.BTDayMonth[i, j].ForeColor = Color.Green;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            for (int i = 0; i < frmParent.NbrWeeksPerMonthUse; i++)
                                            {
                                                for (int j = 0; j < frmParent.NbrDaysPerWeekUse; j++)
                                                {
                                                    if (frmParent.BTDayMonth[i, j] != null && frmParent.BTDayMonth[i, j].Text != string.Empty)
                                                    {
                                                        if (CurrDate.ToString("yyyyMMdd") == frmParent.BTDayMonth[i, j].Name.Split('|')[1])
                                                            frmParent.BTDayMonth[i, j].ForeColor = Color.Blue;
                                                    }
                                                }
                                            }
                                        }
                                        CurrDate = CurrDate.AddDays(1);
                                    }
                                }
                            }
                            if (DateOutChange)
                            {
                                // Called with the record's new exit date and current ID, as for
                                // the entry date above.
                                frmParent.FnCleanDADateOut(frmParent.myPPL[PPLNR].DateOUT, frmParent.myPPL[PPLNR].ID);

                                // Recolouring covers the days between the two exit dates, from the
                                // earlier up to the later: an exit moved earlier swaps them first.
                                if (Int32.Parse(NewDateOut) < Int32.Parse(OldDateOut))
                                {
                                    // For an exit moved from 20241231 to 20241215, after the swap
                                    // the walk covers 15 to 30 December.
                                    string LaterDateOut = OldDateOut;
                                    OldDateOut = NewDateOut;
                                    NewDateOut = LaterDateOut;
                                }
                                // After the swap this holds whenever the two exit dates differ, so
                                // one loop serves both directions.
                                if (Int32.Parse(OldDateOut) < Int32.Parse(NewDateOut))
                                {
                                    DateTime CurrDate = new DateTime(Int32.Parse(OldDateOut.Substring(0, 4)),
                                                                     Int32.Parse(OldDateOut.Substring(4, 2)),
                                                                     Int32.Parse(OldDateOut.Substring(6, 2)));

                                    DateTime BoundDate = new DateTime(Int32.Parse(NewDateOut.Substring(0, 4)),
                                                                     Int32.Parse(NewDateOut.Substring(4, 2)),
                                                                     Int32.Parse(NewDateOut.Substring(6, 2)));

                                    while (CurrDate < BoundDate)
                                    {
                                        if (frmParent.FnCheckFullActivity(CurrDate.ToString("yyyyMMdd")))
                                        {
                                            for (int i = 0; i < frmParent.NbrWeeksPerMonthUse; i++)
                                            {
                                                for (int j = 0; j < frmParent.NbrDaysPerWeekUse; j++)
                                                {
                                                    if (frmParent.BTDayMonth[i, j] != null && frmParent.BTDayMonth[i, j].Text != string.Empty)
                                                    {
                                                        if (CurrDate.ToString("yyyyMMdd") == frmParent.BTDayMonth[i, j].Name.Split('|')[1])
                                                            frmParent.BTDayMonth[i, j].ForeColor = Color.Green;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            for (int i = 0; i < frmParent.NbrWeeksPerMonthUse; i++)
                                            {
                                                for (int j = 0; j < frmParent.NbrDaysPerWeekUse; j++)
                                                {
                                                    if (frmParent.BTDayMonth[i, j] != null && frmParent.BTDayMonth[i, j].Text != string.Empty)
                                                    {
                                                        if (CurrDate.ToString("yyyyMMdd") == frmParent.BTDayMonth[i, j].Name.Split('|')[1])
                                                            frmParent.BTDayMonth[i, j].ForeColor = Color.Blue;
                                                    }
                                                }
                                            }
                                        }
                                        CurrDate = CurrDate.AddDays(1);
                                    }
                                }
                            }

                            // Trip titles are refreshed after every edit, whatever changed.
                            frmParent.FnRefreshTripTitle();
                            if (Change || TypeChange)
                            {
                                frmParent.FnReorgPPL();
                                frmParent.FnReorgPPLTAB();
                            }

                            // Edit mode closes the form after saving, unlike creation, which stays
                            // open.
                            Close();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Attention: l'identifiant est vide", "Attention",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
            else
            {
                MessageBox.Show("Attention: les dates d'entrée-sortie sont incohérentes.", "Attention",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Copies every editor except ID, names and Type into the record at the given index;
        /// FnCreatePPL or FnUpdateData handles those four. Dates are stored as yyyyMMdd strings,
        /// which FnFillData and BTOK_Click parse back, and the decimal distance is narrowed to
        /// float.
        /// </summary>
        private void FnSaveDetail(int PPLNR)
        {
            frmParent.myPPL[PPLNR].BirthDay = DTP[0, 4].Value.ToString("yyyyMMdd");
            frmParent.myPPL[PPLNR].BirthPlace = TBDetail[0, 5].Text;
            frmParent.myPPL[PPLNR].GSM = TBDetail[0, 6].Text;
            frmParent.myPPL[PPLNR].Phone = TBDetail[0, 7].Text;
            frmParent.myPPL[PPLNR].Email = TBDetail[0, 8].Text;
            frmParent.myPPL[PPLNR].Address = TBDetail[0, 9].Text;
            frmParent.myPPL[PPLNR].AddressNR = TBDetail[0, 10].Text;
            frmParent.myPPL[PPLNR].City = TBDetail[0, 11].Text;
            frmParent.myPPL[PPLNR].PostCode = TBDetail[0, 12].Text;
            frmParent.myPPL[PPLNR].KM = ((float)NumUD[0, 13].Value);
            frmParent.myPPL[PPLNR].DateIN = DTP[1, 0].Value.ToString("yyyyMMdd");
            frmParent.myPPL[PPLNR].DateOUT = DTP[1, 1].Value.ToString("yyyyMMdd");
            frmParent.myPPL[PPLNR].Nationality = TBDetail[1, 2].Text;
            frmParent.myPPL[PPLNR].Sex = CBSex.SelectedIndex;
            frmParent.myPPL[PPLNR].NNat = TBDetail[1, 4].Text;
            frmParent.myPPL[PPLNR].NID = TBDetail[1, 5].Text;
            frmParent.myPPL[PPLNR].NSIS = TBDetail[1, 6].Text;
            frmParent.myPPL[PPLNR].NCpt = TBDetail[1, 7].Text;
            frmParent.myPPL[PPLNR].Remark = TBDetail[1, 8].Text;

        }

        /// <summary>
        /// Renames OldID to NewID wherever an exact string match is found: each trip's ten IDEmp
        /// slots, each SDay entry and each DA entry, scanning only the first NbrTrip, NbrSDay and
        /// NbrDA elements. The person's own ID has already been changed by FnUpdateData.
        /// </summary>
        private void FnUpdateID(int PPLNR, string OldID, string NewID)
        {
            for (int i = 0; i < frmParent.NbrTrip; i++)
            {
                // Each trip is read with a fixed ten employee slots, all checked, so one ID
                // appearing twice in a trip is renamed in both places.
                for (int j = 0; j < 10; j++)
                {
                    if (frmParent.myTrip[i].IDEmp[j] == OldID)
                    {
                        frmParent.myTrip[i].IDEmp[j] = NewID;
                    }
                }
            }

            for (int i = 0; i < frmParent.NbrSDay; i++)
            {
                if (frmParent.mySDay[i].IDEmp == OldID)
                {
                    frmParent.mySDay[i].IDEmp = NewID;
                }
            }

            for (int i = 0; i < frmParent.NbrDA; i++)
            {
                if (frmParent.myDA[i].IDEmp == OldID)
                {
                    frmParent.myDA[i].IDEmp = NewID;
                }
            }

        }
        /// <summary>
        /// Loads the record at PPLNR into the editors. BirthDay, DateIN and DateOUT must be
        /// yyyyMMdd strings of at least eight digits, e.g. "19850423" becomes 23 April 1985; a
        /// shorter string makes Substring throw and an impossible date makes the DateTime
        /// constructor throw.
        /// </summary>
        private void FnFillData(int PPLNR)
        {
            TBDetail[0, 0].Text = frmParent.myPPL[PPLNR].ID;
            TBDetail[0, 1].Text = frmParent.myPPL[PPLNR].Nom;
            TBDetail[0, 2].Text = frmParent.myPPL[PPLNR].PNom;
            // SelectedIndex must lie within the item list, 0 to 2 here and 0 to 1 for Sex below,
            // or the assignment throws ArgumentOutOfRangeException.
            CBType.SelectedIndex = frmParent.myPPL[PPLNR].TypePPL;
            DTP[0, 4].Value = new DateTime(Int32.Parse(frmParent.myPPL[PPLNR].BirthDay.Substring(0,4)),
                                           Int32.Parse(frmParent.myPPL[PPLNR].BirthDay.Substring(4, 2)),
                                           Int32.Parse(frmParent.myPPL[PPLNR].BirthDay.Substring(6, 2)));
            TBDetail[0, 5].Text = frmParent.myPPL[PPLNR].BirthPlace;
            TBDetail[0, 6].Text = frmParent.myPPL[PPLNR].GSM;
            TBDetail[0, 7].Text = frmParent.myPPL[PPLNR].Phone;
            TBDetail[0, 8].Text = frmParent.myPPL[PPLNR].Email;
            TBDetail[0, 9].Text = frmParent.myPPL[PPLNR].Address;
            TBDetail[0, 10].Text = frmParent.myPPL[PPLNR].AddressNR;
            TBDetail[0, 11].Text = frmParent.myPPL[PPLNR].City;
            TBDetail[0, 12].Text = frmParent.myPPL[PPLNR].PostCode;
            // Value must lie between the control's Minimum and Maximum, left at their defaults of
            // 0 and 100, or the assignment throws.
            NumUD[0, 13].Value = ((decimal)frmParent.myPPL[PPLNR].KM);
            DTP[1, 0].Value = new DateTime(Int32.Parse(frmParent.myPPL[PPLNR].DateIN.Substring(0, 4)),
                                           Int32.Parse(frmParent.myPPL[PPLNR].DateIN.Substring(4, 2)),
                                           Int32.Parse(frmParent.myPPL[PPLNR].DateIN.Substring(6, 2)));

            DTP[1, 1].Value = new DateTime(Int32.Parse(frmParent.myPPL[PPLNR].DateOUT.Substring(0, 4)),
                                           Int32.Parse(frmParent.myPPL[PPLNR].DateOUT.Substring(4, 2)),
                                           Int32.Parse(frmParent.myPPL[PPLNR].DateOUT.Substring(6, 2)));
            TBDetail[1, 2].Text = frmParent.myPPL[PPLNR].Nationality;
            CBSex.SelectedIndex = frmParent.myPPL[PPLNR].Sex;
            TBDetail[1, 4].Text = frmParent.myPPL[PPLNR].NNat;
            TBDetail[1, 5].Text = frmParent.myPPL[PPLNR].NID;
            TBDetail[1, 6].Text = frmParent.myPPL[PPLNR].NSIS;
            TBDetail[1, 7].Text = frmParent.myPPL[PPLNR].NCpt;
            TBDetail[1, 8].Text = frmParent.myPPL[PPLNR].Remark;
        }

        /// <summary>
        /// Writes ID, names and type into the record and refreshes the labels that show them, on
        /// the parent's BTPPL button and, when present, the list form's BTList button at the same
        /// index.
        /// </summary>
        private void FnUpdateData(int PPLNR)
        {
            frmParent.myPPL[PPLNR].ID = TBDetail[0, 0].Text;
            frmParent.myPPL[PPLNR].Nom = TBDetail[0, 1].Text;
            frmParent.myPPL[PPLNR].PNom = TBDetail[0, 2].Text;
            frmParent.myPPL[PPLNR].TypePPL = CBType.SelectedIndex;

            // The parent button reads "[ID] Prénom Nom", e.g. "[E7] Prénom Nom", built from the
            // values just stored.
            frmParent.BTPPL[PPLNR].Text = "[" + frmParent.myPPL[PPLNR].ID + "] " + frmParent.myPPL[PPLNR].PNom + " " + frmParent.myPPL[PPLNR].Nom;
            // Only set when the form was opened through the four-argument constructor; the list
            // form shows "ID : Prénom Nom" instead.
            if (frmParentListObj != null)
            {
                frmParentListObj.BTList[PPLNR].Text = frmParent.myPPL[PPLNR].ID + " : " + frmParent.myPPL[PPLNR].PNom + " " + frmParent.myPPL[PPLNR].Nom;
            }
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            // Closes without saving; people already added by earlier OK clicks in create mode
            // remain in the parent.
            Close();
        }

        /// <summary>
        /// Returns true when another person already uses the entered ID. The person's own index is
        /// skipped, so keeping the same ID on edit is allowed. The comparison is an exact,
        /// case-sensitive string match. found limits the warning to one message even when several
        /// records match.
        /// </summary>
        private bool FnCheckDoublePPL()
        {
            bool found = false;

            for(int j = 0; j < frmParent.NbrPPL; j++)
            {
                if (j != PPLNR && frmParent.myPPL[j].ID == TBDetail[0, 0].Text && found == false)
                {
                    MessageBox.Show("La personne identifiée par : " + TBDetail[0, 0].Text + " existe déjà.", "Attention",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Focus returns to the ID box so the entered value can be corrected directly.
                    TBDetail[0, 0].Focus();

                    found = true;
                }
            }
            return found;
        }

        private void BTAbs_Click(object sender, EventArgs e)
        {
            // Opens the absence form for this person's index; ShowDialog blocks this form until
            // FrmSDay is closed.
            FrmSDay myFrmSDay = new FrmSDay(frmParent, PPLNR);
            myFrmSDay.ShowDialog();
        }
    }
}

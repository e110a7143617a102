/*
 * Runs a dialog that creates, edits or deletes one trip held in the parent form's myTrip array. At
 * Load it builds its controls in code: two side-by-side panels, the left for the trip's ID, date,
 * tournée and vehicle, the right for ten person drop-downs. Every drop-down ends with an empty
 * item, and having that last index selected means "none". The change handlers reset a choice to
 * that item when the same tournée, vehicle or person is already booked on the same date in another
 * trip, or when the person has a special-day entry for it. OK writes the selections back through
 * the parent, creating when Option is 0 and updating when it is 1, and Delete removes the trip;
 * all three buttons then close the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelraLio
{
    public partial class FrmTrip : Form
    {
        /// <summary>
        /// Mode chosen by the caller: 0 creates a new trip, 1 edits the existing one at TRIPNR.
        /// </summary>
        int Option;
        /// <summary>
        /// Index of the trip in frmParent.myTrip, also used as the column of frmParent.BTTrip when
        /// the button caption is refreshed.
        /// </summary>
        int TRIPNR;
        /// <summary>
        /// First index is the panel (0 = trip fields, 1 = people), second is the row 0 to 9; the
        /// same [i, j] pair addresses a label and the control beside it.
        /// </summary>
        Label[,] LblDetail = new Label[2,10];
        /// <summary>
        /// Only [0,0] and [0,1] are ever created, so every other slot stays null; FnClearLayout
        /// checks for null for that reason.
        /// </summary>
        TextBox[,] TBDetail = new TextBox[2,10];
        /// <summary>
        /// Created for every row of column 1 and for [0,2] and [0,3]; all other slots stay null.
        /// </summary>
        ComboBox[,] CBDetail = new ComboBox[2, 10];
        FlowLayoutPanel[] FLPDetail = new FlowLayoutPanel[2];

        /// <summary>
        /// Owner of all trip, tournée, vehicle, person and special-day data; this form reads and
        /// writes its public arrays directly.
        /// </summary>
        Form1 frmParent;

        /// <summary>
        /// Trip date as digits in year-month-day order, so int.Parse gives numbers that compare in
        /// date order.
        /// </summary>
        string YYYYMMDD;
        /// <summary>
        /// Row of frmParent.BTTrip whose button caption is updated after an edit.
        /// </summary>
        int DayOfWeek;

        /// <summary>
        /// InitializeComponent runs first so the designer controls exist; the arguments are only
        /// stored here and used once Load fires.
        /// </summary>
        public FrmTrip(Form1 frmParent,int Option, int TRIPNR,string YYYYMMDD,int DayOfWeek)
        {
            InitializeComponent();   
            this.Option = Option;
            this.TRIPNR = TRIPNR;
            this.frmParent = frmParent;
            this.YYYYMMDD = YYYYMMDD;
            this.DayOfWeek = DayOfWeek;
        }

        private void BTClose_Click(object sender, EventArgs e)
        {

            Close();

        }
        /// <summary>
        /// Empties the two text boxes and puts every created drop-down back on its last item, the
        /// empty "none" entry; drop-downs with no items are left untouched.
        /// </summary>
        private void FnClearLayout()
        {
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    if (TBDetail[i, j] != null)
                    {
                        TBDetail[i, j].Text = "";
                    }
                    if (CBDetail[i,j] !=null && CBDetail[i,j].Items.Count>0)
                    {
                        CBDetail[i,j].SelectedIndex = CBDetail[i,j].Items.Count-1;
                    }
                }
            }

        }
       
        /// <summary>
        /// Any Option other than 1 is handled as a new trip here: it gets a fresh ID from the
        /// parent and no Delete button, since there is nothing saved to delete yet.
        /// </summary>
        private void FrmTrip_Load(object sender, EventArgs e)
        {
            FnInitLayout();
            if (Option==1)
            {
                this.FnFillData(TRIPNR);                
            }
            else
            {
                TBDetail[0, 0].Text = frmParent.FnReturnNewID(0).ToString();
                BTDel.Visible = false;
            }
        }
        /// <summary>
        /// Each inner panel is 704 / 2 - 10 = 342 pixels wide, and labels and fields are 342 / 2 -
        /// 10 = 161 wide; with the default 3-pixel margins a pair takes 334, so each flow row holds
        /// exactly one label and its field.
        /// </summary>
        private void FnInitLayout()
        {
            for (int i = 0; i < 2; i++)
            {
                FLPDetail[i] = new FlowLayoutPanel();
                FLPDetail[i].Size = new System.Drawing.Size(FLPGen.Width / 2 - 10, FLPGen.Height - 10);
                FLPGen.Controls.Add(FLPDetail[i]);
                

                for (int j = 0; j < 10; j++)
                {
                    LblDetail[i, j] = new System.Windows.Forms.Label();
                    LblDetail[i, j].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    LblDetail[i, j].Size = new System.Drawing.Size(FLPDetail[i].Width / 2 - 10, 20);
                    FLPDetail[i].Controls.Add(LblDetail[i, j]);
                    
                    if (i==1)//Personnel
                    {
                        CBDetail[i, j] = new System.Windows.Forms.ComboBox();
                        CBDetail[i, j].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        // The name "i|j" is how the shared change handlers find which slot raised
                        // the event.
                        CBDetail[i, j].Name = i+"|"+j;
                        CBDetail[i, j].Size = new System.Drawing.Size(FLPDetail[i].Width / 2 - 10, 20);
                        CBDetail[i, j].SelectedIndexChanged += new EventHandler(FrmTrip_SelectedIndexPPLChanged);
                        FLPDetail[i].Controls.Add(CBDetail[i, j]);
                    }
                    
                    else if ((i==0) && (j==2 || j== 3))//Tournée et Véhicule
                    {
                        
                        CBDetail[i, j] = new System.Windows.Forms.ComboBox();
                        CBDetail[i, j].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        CBDetail[i, j].Name = i + "|" + j;
                        CBDetail[i, j].Size = new System.Drawing.Size(FLPDetail[i].Width / 2 - 10, 20);
                        if (j == 2)
                        {
                            CBDetail[i, j].SelectedIndexChanged += new EventHandler(FrmTrip_SelectedIndexTourneeChanged);
                        }
                        if (j==3)
                        {
                            CBDetail[i, j].SelectedIndexChanged += new EventHandler(FrmTrip_SelectedIndexVEHChanged);
                        }
                        FLPDetail[i].Controls.Add(CBDetail[i, j]);
                        
                    }
                    else if (i == 0 && j<4)
                    {
                        TBDetail[i, j] = new System.Windows.Forms.TextBox();
                        TBDetail[i, j].Name = i+"|"+j;
                        TBDetail[i, j].Size = new System.Drawing.Size(FLPDetail[i].Width / 2 - 10, 20);
                        if (i==0)
                        {
                            // ID and date are read-only: the ID comes from the parent and the date
                            // from the caller or the saved trip.
                            if (j==0 || j==1)
                            {
                                TBDetail[i, j].ReadOnly = true;                            
                            }                        
                        }
                        FLPDetail[i].Controls.Add(TBDetail[i, j]);
                    }
                }
            }

            LblDetail[0, 0].Text = "Identifiant";
            LblDetail[0, 1].Text = "Date";
            LblDetail[0, 2].Text = "Tournée";
            LblDetail[0, 3].Text = "Véhicule";

            LblDetail[1, 0].Text = "Personnes concernées";
                        
            
            // Tournées and vehicles are listed before people; each fill selects the empty last
            // item, which makes the change handlers run but do nothing, since every check needs a
            // real choice.
            FnFillCBox(1);
            FnFillCBox(2);
            FnFillCBox(0);

            // A new trip takes its date from the caller; an edited trip gets it from FnFillData.
            if (Option==0)
            {
                TBDetail[0, 1].Text = YYYYMMDD;
            }
            if (Option==1)
            {
                FnFillData(TRIPNR);
            }
        }

        /// <summary>
        /// Scans the parent's trips for another trip on the same date with the same tournée,
        /// skipping the one with this form's ID; tournées whose Type is 1 may be repeated. On a
        /// clash it warns and resets to the empty item, which raises this handler again with
        /// nothing selected.
        /// </summary>
        private void FrmTrip_SelectedIndexTourneeChanged(object sender, EventArgs e)
        {
            int i = int.Parse(((ComboBox)sender).Name.Split('|')[0]);
            int j = int.Parse(((ComboBox)sender).Name.Split('|')[1]);
            bool bfound = false;
            for (int k = 0; k < frmParent.NbrTrip && !bfound; k++ )
            {
                if (frmParent.myTrip[k].ID != TBDetail[0, 0].Text && CBDetail[i, j].SelectedIndex != CBDetail[i, j].Items.Count-1 && frmParent.myTrip[k].YYYYMMDD==TBDetail[0,1].Text && frmParent.myTrip[k].IDTournee == CBDetail[i, j].Text.Split(':')[0] && frmParent.myTournee[frmParent.FnReturnIndice(1, CBDetail[i, j].Text.Split(':')[0])].Type != 1)
                {
                    MessageBox.Show("La tournée sélectionné : " + CBDetail[i, j].Text + " est déjà prévue aujourd'hui.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CBDetail[i, j].SelectedIndex = CBDetail[i, j].Items.Count - 1;
                    bfound = true;
                }
            }
            // The selected index is used directly on myTournee, which holds because FnFillCBox(1)
            // lists every tournée in array order. Types 3, 4 and 5 take no vehicle, so the vehicle
            // is cleared and locked; any other type unlocks it.
            if (CBDetail[i, j].SelectedIndex != CBDetail[i, j].Items.Count - 1)
            {
                if (frmParent.myTournee[CBDetail[i, j].SelectedIndex].Type == 3 || frmParent.myTournee[CBDetail[i, j].SelectedIndex].Type == 4 || frmParent.myTournee[CBDetail[i, j].SelectedIndex].Type == 5)
                {
                    CBDetail[0, 3].SelectedIndex = CBDetail[0, 3].Items.Count-1;
                    CBDetail[0, 3].Enabled = false;
                }
                else
                {
                    CBDetail[0, 3].Enabled = true;
                }
            }
        }
        /// <summary>
        /// Same clash check as for the tournée, on the vehicle ID instead, with no type exception:
        /// one vehicle per date across all other trips.
        /// </summary>
        private void FrmTrip_SelectedIndexVEHChanged(object sender, EventArgs e)
        {
            int i = int.Parse(((ComboBox)sender).Name.Split('|')[0]);
            int j = int.Parse(((ComboBox)sender).Name.Split('|')[1]);
            bool bfound = false;
            for (int k = 0; k < frmParent.NbrTrip && !bfound; k++)
            {
                if (frmParent.myTrip[k].ID != TBDetail[0, 0].Text && CBDetail[i, j].SelectedIndex != CBDetail[i, j].Items.Count - 1 && frmParent.myTrip[k].YYYYMMDD == TBDetail[0, 1].Text && frmParent.myTrip[k].IDVEH == CBDetail[i, j].Text.Split(':')[0])
                {
                    MessageBox.Show("Le véhicule sélectionné : " + CBDetail[i, j].Text + " est déjà utilisé aujourd'hui.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CBDetail[i, j].SelectedIndex = CBDetail[i, j].Items.Count - 1;
                    bfound = true;
                }
            }
        }
        /// <summary>
        /// Runs three checks in turn and stops at the first hit: another slot of this form with the
        /// same item, any other trip on the same date listing this person's ID, and a special-day
        /// entry for this person on this date. Comparing indexes between slots works because all
        /// ten lists are built with the same filter in the same order; for example slots 0 and 3
        /// both on index 2 means the same person, so slot j is reset.
        /// </summary>
        private void FrmTrip_SelectedIndexPPLChanged(object sender, EventArgs e)
        {
            int i = int.Parse(((ComboBox)sender).Name.Split('|')[0]);
            int j = int.Parse(((ComboBox)sender).Name.Split('|')[1]);
            bool bfound = false;
            if (CBDetail[i, j].SelectedIndex != CBDetail[i, j].Items.Count - 1)
            {
                for (int k = 0; k < 10 && !bfound; k++)
                {
                    if (k!=j&&CBDetail[1, k].SelectedIndex == CBDetail[i, j].SelectedIndex)
                    {
                        MessageBox.Show("La personne sélectionnée : " + CBDetail[i, j].Text + " travaille déjà aujourd'hui.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CBDetail[i, j].SelectedIndex = CBDetail[i, j].Items.Count - 1;
                        bfound = true;
                    }
                    for (int l = 0; l < frmParent.NbrTrip && !bfound; l++)
                    {
                        if (frmParent.myTrip[l].ID != TBDetail[0, 0].Text && frmParent.myTrip[l].YYYYMMDD == TBDetail[0, 1].Text)
                        {
                            for (int m = 0; m<10 && !bfound; m++)
                            {
                                // The ID is the text before ':'; items are "ID: first last", so
                                // the space after the colon falls into the second part and the
                                // comparison is on the bare ID.
                                if (CBDetail[i, j].SelectedIndex != CBDetail[i, j].Items.Count - 1 && frmParent.myTrip[l].IDEmp[m] == CBDetail[i, j].Text.Split(':')[0])
                                {
                                    MessageBox.Show("La personne sélectionnée : " + CBDetail[i, j].Text + " travaille déjà aujourd'hui.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    CBDetail[i, j].SelectedIndex = CBDetail[i, j].Items.Count - 1;
                                    bfound = true;
                                }
                            }
                        }
                    }
                    for (int l = 0; l < frmParent.NbrSDay && !bfound; l++)
                    {
                        if (frmParent.mySDay[l].YYYYMMDD==TBDetail[0,1].Text)
                        {
                            if (frmParent.mySDay[l].IDEmp == CBDetail[i, j].Text.Split(':')[0])
                            {
                                // The message adds the text that FnReturnDayType gives for the
                                // entry's day type.
                                MessageBox.Show("La personne sélectionnée : " + CBDetail[i, j].Text + " ne travaille pas aujourd'hui:\r\n" + frmParent.FnReturnDayType(frmParent.mySDay[l].TypeDay,0), "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                CBDetail[i, j].SelectedIndex = CBDetail[i, j].Items.Count - 1;
                                bfound = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Option 0 fills the ten person lists, 1 the tournée list and 2 the vehicle list; each
        /// list ends with an empty item which is then selected. Only the person lists are cleared
        /// first.
        /// </summary>
        private void FnFillCBox(int option)
        {
            if (option == 0)
            {
                for (int j = 0; j < 10; j++)
                {
                    CBDetail[1, j].Items.Clear();
                    for (int i = 0; i < frmParent.NbrPPL; i++)
                    {
                        // Keeps only people whose DateOUT is strictly after the trip date, so
                        // someone whose DateOUT equals the trip date is not offered. A value that
                        // is not all digits makes int.Parse throw.
                        if (int.Parse(frmParent.myPPL[i].DateOUT) > int.Parse(YYYYMMDD))
                        {
                            CBDetail[1, j].Items.Add(frmParent.myPPL[i].ID + ": " + frmParent.myPPL[i].PNom + " " + frmParent.myPPL[i].Nom);
                        }
                    }
                    
                    CBDetail[1, j].Items.Add(""); //Pour avoir le selectedIndex initialisé dans la liste déroulante
                    CBDetail[1, j].SelectedIndex = CBDetail[1, j].Items.Count - 1;
                }
            }
            if (option == 1)
            {
                for (int i = 0; i < frmParent.NbrTournee; i++)
                {
                    CBDetail[0, 2].Items.Add(frmParent.myTournee[i].ID + ": " + frmParent.myTournee[i].Nom);

                } CBDetail[0, 2].Items.Add(""); //Pour avoir le selectedIndex initialisé dans la liste déroulante
                CBDetail[0, 2].SelectedIndex = CBDetail[0, 2].Items.Count - 1;
            }
            if (option == 2)
            {
                for (int i = 0; i < frmParent.NbrVehicule; i++)
                {
                    CBDetail[0, 3].Items.Add(frmParent.myVehicule[i].ID + ": " + frmParent.myVehicule[i].Plaque);
                } CBDetail[0, 3].Items.Add(""); //Pour avoir le selectedIndex initialisé dans la liste déroulante
                CBDetail[0, 3].SelectedIndex = CBDetail[0, 3].Items.Count - 1;
            }
        }
        /// <summary>
        /// Loads a saved trip into the controls. Tournée and vehicle indexes come from the parent's
        /// FnReturnIndice, which matches the list order because those lists hold every entry;
        /// setting them fires the conflict handlers as if the user had chosen them.
        /// </summary>
        private void FnFillData(int TRIPNR)
        {
                                   
                    TBDetail[0, 0].Text = frmParent.myTrip[TRIPNR].ID;
                    TBDetail[0, 1].Text = frmParent.myTrip[TRIPNR].YYYYMMDD;
                    if (frmParent.myTrip[TRIPNR].IDTournee != string.Empty)
                    {
                        CBDetail[0, 2].SelectedIndex = frmParent.FnReturnIndice(1, frmParent.myTrip[TRIPNR].IDTournee);
                    }
                    if (frmParent.myTrip[TRIPNR].IDVEH != string.Empty)
                    {
                        CBDetail[0, 3].SelectedIndex = frmParent.FnReturnIndice(2, frmParent.myTrip[TRIPNR].IDVEH);
                    }
                    for (int i = 0; i < 10; i++)
                    {                                               
                        if (frmParent.myTrip[TRIPNR].IDEmp[i] != string.Empty)
                        {
                            bool bfound = false;
                            // People lists are filtered by date, so the index cannot be taken from
                            // the parent's array; the items are searched by ID instead, skipping
                            // the empty last item. A person not found stays on "none".
                            for (int j = 0; j < CBDetail[1, i].Items.Count - 1 && !bfound; j++)
                            {

                                if (CBDetail[1, i].Items[j].ToString().Split(':')[0] == frmParent.myTrip[TRIPNR].IDEmp[i])
                                {
                                    CBDetail[1, i].SelectedIndex = j;
                                    bfound = true;
                                }
                            }                            
                        }
                    }
        }
        /// <summary>
        /// Copies the current choices into the existing trip, storing string.Empty for any slot
        /// left on the empty item, then shows the trip ID on its button in the parent's grid.
        /// </summary>
        private void FnUpdateData(int TRIPNR)
        {
            if (CBDetail[0, 2].SelectedIndex != CBDetail[0, 2].Items.Count - 1)
            {
                frmParent.myTrip[TRIPNR].IDTournee = CBDetail[0, 2].Text.Split(':')[0];
            }
            else
            {
                frmParent.myTrip[TRIPNR].IDTournee = string.Empty;
            }
            if (CBDetail[0, 3].SelectedIndex != CBDetail[0, 3].Items.Count - 1)
            {
                frmParent.myTrip[TRIPNR].IDVEH = CBDetail[0, 3].Text.Split(':')[0];
            }
            else
            {
                frmParent.myTrip[TRIPNR].IDVEH = string.Empty;
            }
            
                       
            for (int j = 0; j < 10; j++)
            {
                if (CBDetail[1, j].SelectedIndex != CBDetail[1, j].Items.Count - 1)
                {
                    frmParent.myTrip[TRIPNR].IDEmp[j] = CBDetail[1, j].Text.Split(':')[0];
                }
                else
                {
                    frmParent.myTrip[TRIPNR].IDEmp[j] = string.Empty;
                }
            }
            frmParent.BTTrip[DayOfWeek, TRIPNR].Text = frmParent.myTrip[TRIPNR].ID;
         
        }

        /// <summary>
        /// For a new trip, FnCreateTrip must run before the people are written, since the IDEmp
        /// loop writes into myTrip[TRIPNR] that the parent sets up.
        /// </summary>
        private void BTOK_Click(object sender, EventArgs e)
        {
            if (Option==0)
            {
                string IDTournee = string.Empty;
                string IDVEH = string.Empty;

                if (CBDetail[0, 2].SelectedIndex != CBDetail[0, 2].Items.Count - 1)
                {
                    IDTournee = CBDetail[0, 2].Text.Split(':')[0];
                }
                if (CBDetail[0, 3].SelectedIndex != CBDetail[0, 3].Items.Count - 1)
                {
                    IDVEH = CBDetail[0, 3].Text.Split(':')[0];
                }
                frmParent.FnCreateTrip(TRIPNR, TBDetail[0,0].Text,YYYYMMDD,DayOfWeek, IDTournee, IDVEH);
                
                for (int i = 0; i < 10; i++)
                {
                    if (CBDetail[1, i].SelectedIndex != CBDetail[1, i].Items.Count - 1)
                    {
                        frmParent.myTrip[TRIPNR].IDEmp[i] = CBDetail[1, i].Text.Split(':')[0];
                    }
                    else
                    {
                        frmParent.myTrip[TRIPNR].IDEmp[i] = string.Empty;
                    }
                }
                frmParent.FnSetTripTitle(TRIPNR);
                MessageBox.Show("Trajet ajouté", "Confirmation", MessageBoxButtons.OK,MessageBoxIcon.Information);
                // Resets the form for another entry at the next free index before closing.
                TRIPNR = frmParent.NbrTrip;
                FnClearLayout();
                TBDetail[0, 0].Text = frmParent.FnReturnNewID(0).ToString();
                TBDetail[0, 1].Text = YYYYMMDD;
                Close();
            }
            else if (Option == 1)
            {
                FnUpdateData(TRIPNR);
                frmParent.FnSetTripTitle(TRIPNR);
                Close();
            }
        }

        /// <summary>
        /// DayOfWeek is read from the trip before FnDeleteTrip runs, so the right row of buttons
        /// can be refreshed afterwards; this local hides the field of the same name.
        /// </summary>
        private void BTDel_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Voulez vous supprimer ce trajet ?","Confirmation",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
            {
                int DayOfWeek = frmParent.myTrip[TRIPNR].DayOfWeek;

                 
                 frmParent.FnDeleteTrip(TRIPNR);
                 frmParent.FnRefreshButtonTrip(DayOfWeek);
                 MessageBox.Show("Trajet supprimé", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                 Close();
            }
        }
    }
}

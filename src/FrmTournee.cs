/*
 * Creates or edits one tour held in the parent Form1's myTournee array. On load it builds a label
 * and field grid inside FLPGen: ID, name and description text boxes and a type combo box. In
 * Option 1 it pre-fills that grid from myTournee[TourneeNR]. OK strips spaces from the ID and
 * rejects an empty or duplicate ID, then either asks the parent to create the tour and clears the
 * form for another entry (Option 0), or writes the fields back, renames the ID in the parent's
 * trips and DA entries if it changed, and closes (Option 1).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelraLio
{
    public partial class FrmTournee : Form
    {

        /*
         *  Option = 0 - Création d'une nouvelle route (par défaut) Quand il n'y a pas de route
         *  Option = 1 - Modification d'une route existant déjà
         *  
         */

        private int Option;
        /// <summary>
        /// Index into frmParent.myTournee: the tour being edited in Option 1, or the slot the next
        /// new tour is written to in Option 0.
        /// </summary>
        private int TourneeNR;

        private Form1 frmParent;
        /// <summary>
        /// Set only by the four-argument constructor; it stays null otherwise and FnUpdateData
        /// checks for that before touching BTList.
        /// </summary>
        private FrmListObjects frmParentListObj;

        /// <summary>
        /// Sized [2,10], but FnInitLayout fills only row 0: TBDetail[0,0..2] and CBDetail[0,3]
        /// exist, and every other cell stays null.
        /// </summary>
        private Label[,] LblDetail = new Label[2, 10];
        private TextBox[,] TBDetail = new TextBox[2, 10];
        private ComboBox[,] CBDetail = new ComboBox[2, 10];

        FlowLayoutPanel[] FLPDetail = new FlowLayoutPanel[2];




        public FrmTournee(Form1 frmParent, int Option, int TourneeNR, FrmListObjects frmParentListObj)
        {
            InitializeComponent();
            this.Option = Option;
            this.TourneeNR = TourneeNR;
            this.frmParent = frmParent;
            this.frmParentListObj = frmParentListObj;
        }

        /// <summary>
        /// Leaves frmParentListObj null, so edits made from this constructor update only the
        /// parent's button text.
        /// </summary>
        public FrmTournee(Form1 frmParent, int Option, int TourneeNR)
        {
            InitializeComponent();
            this.Option = Option;
            this.TourneeNR = TourneeNR;
            this.frmParent = frmParent;
        }

        private void FrmTournee_Load(object sender, EventArgs e)
        {
            FnInitLayout();
            if (Option == 1)
            {
                // Si on est en option 1 = Update, alors il faut pré-remplir les textBox 
                FnFillData(TourneeNR);
            }
        }


        private void FnClearLayout() // Reset all element on mask
        {
            // The null checks are needed because most cells are never created; each existing combo
            // box goes back to index 0, "Tournée normale".
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    if(TBDetail[i,j] != null)
                    {
                        TBDetail[i, j].Text = "";
                    }
                    if (CBDetail[i, j] != null) 
                    {
                        CBDetail[i, j].SelectedIndex = 0;
                    }
                }
            }
        }

        private void FnInitLayout()
        {

            // The bound of 1 means only row 0 and FLPDetail[0] are ever built.
            for (int i = 0; i < 1; i++)
            {

                FLPDetail[i] = new FlowLayoutPanel();
                // Each label and field is half the inner panel's width minus 10, so exactly one
                // pair fits per row: FLPGen width 340 gives a panel of 330 and controls 155 wide
                // each.
                FLPDetail[i].Size = new Size(FLPGen.Width - 10, FLPGen.Height - 10);

                FLPGen.Controls.Add(FLPDetail[i]);

                for (int j = 0; j < 10; j++)
                {
                    // Column 3 is the tour type, so it gets a combo box instead of a text box;
                    // columns 4 to 9 create nothing.
                    if (i == 0 && j == 3)
                    {
                        LblDetail[i,j] = new Label();
                        LblDetail[i,j].TextAlign = ContentAlignment.MiddleRight;

                        CBDetail[i, j] = new ComboBox();
                        // Names follow "row|column", for example "0|3".
                        CBDetail[i, j].Name = i + "|" + j;
                        // DropDownList stops free typing, so SelectedIndex is always the position
                        // of one of the six items, and that position is what gets stored as Type.
                        CBDetail[i,j].DropDownStyle = ComboBoxStyle.DropDownList;

                        LblDetail[i, j].Size = new Size((FLPDetail[i].Width / 2) - 10, 20);
                        CBDetail[i, j].Size = new Size((FLPDetail[i].Width / 2) - 10, 20);


                        CBDetail[i, j].Items.Add("Tournée normale");
                        CBDetail[i, j].Items.Add("Fete");
                        CBDetail[i, j].Items.Add("Negociant");
                        CBDetail[i, j].Items.Add("Depot");
                        CBDetail[i, j].Items.Add("Drink");
                        CBDetail[i, j].Items.Add("Bureau");
                        CBDetail[i, j].SelectedIndex = 0;
                        FLPDetail[i].Controls.Add(LblDetail[i, j]);
                        FLPDetail[i].Controls.Add(CBDetail[i, j]);
                    }
                    else
                    {
                        if(i == 0 && j > 3) // On fait rien
                        {

                        }
                        else
                        {
                            LblDetail[i, j] = new Label();
                            LblDetail[i, j].TextAlign = ContentAlignment.MiddleRight;

                            TBDetail[i, j] = new TextBox();
                            TBDetail[i, j].Name = i + "|" + j;


                            LblDetail[i, j].Size = new Size((FLPDetail[i].Width / 2) - 10, 20);
                            TBDetail[i, j].Size = new Size((FLPDetail[i].Width / 2) - 10, 20);

                            FLPDetail[i].Controls.Add(LblDetail[i, j]);
                            FLPDetail[i].Controls.Add(TBDetail[i, j]);
                        }
                    }
                }
            }

            LblDetail[0, 0].Text = "Identifiant";
            LblDetail[0, 1].Text = "Nom";
            LblDetail[0, 2].Text = "Description";
            LblDetail[0, 3].Text = "Type de tournée";


            if (Option == 1)
            {
                FnFillData(TourneeNR);
            }

        }

        private void FnFillData(int TourneeNR)
        {
            // TourneeNR must be a valid index into myTournee; Type must be between 0 and 5, since
            // setting SelectedIndex beyond the item count throws ArgumentOutOfRangeException.
            TBDetail[0, 0].Text = frmParent.myTournee[TourneeNR].ID;
            TBDetail[0, 1].Text = frmParent.myTournee[TourneeNR].Nom;
            TBDetail[0, 2].Text = frmParent.myTournee[TourneeNR].Desc;
            CBDetail[0, 3].SelectedIndex = frmParent.myTournee[TourneeNR].Type;
        }

        private void FnUpdateData(int TourneeNR)
        {

            // On met à jour la liste des tournées
            frmParent.myTournee[TourneeNR].ID = TBDetail[0, 0].Text;
            // Copies the fields back into the same myTournee entry in place; the caller reads the
            // old ID before this runs.
            frmParent.myTournee[TourneeNR].Nom = TBDetail[0, 1].Text;
            frmParent.myTournee[TourneeNR].Desc = TBDetail[0, 2].Text;
            frmParent.myTournee[TourneeNR].Type = CBDetail[0, 3].SelectedIndex;

            // On met à jour le titre du boutton 
            frmParent.BTTournee[TourneeNR].Text = "[" + frmParent.myTournee[TourneeNR].ID + "] " + frmParent.myTournee[TourneeNR].Nom;

            // On met à jour le titre dans la fenêtre parente si elle existe (apés cliquer sur le bouton de droite)
            if(frmParentListObj != null)
            {
                // The list window uses a different format from the parent's "[ID] Nom" button: ID
                // "T1" and name "Nord" give "T1 : Nord" here but "[T1] Nord" on the parent button.
                frmParentListObj.BTList[TourneeNR].Text = frmParent.myTournee[TourneeNR].ID + " : " + frmParent.myTournee[TourneeNR].Nom;
            }

        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTOK_Click(object sender, EventArgs e)
        {
            // Only space characters are removed; tabs and other whitespace stay. The stripped text
            // is written back so the duplicate check and the stored ID both see it.
            TBDetail[0, 0].Text = TBDetail[0, 0].Text.Replace(" ", "");
            if (TBDetail[0, 0].Text.Length > 0)
            {
                // When a duplicate is found, FnCheckDoubleTournee has already shown its warning
                // and focused the box, so nothing else happens here.
                if (!FnCheckDoubleTournee())
                {
                    if (Option == 0)
                    {
                        // On ajoute une nouvelle tournée
                        frmParent.FnCreateTournee(TourneeNR, TBDetail[0, 0].Text, TBDetail[0, 1].Text, TBDetail[0, 2].Text, CBDetail[0, 3].SelectedIndex);
                        // The name is read back from myTournee[TourneeNR], so this expects
                        // FnCreateTournee to have stored the new tour at that index.
                        MessageBox.Show("Tournée " + frmParent.myTournee[TourneeNR].Nom + " ajoutée", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The next OK targets index NbrTournee, and the form stays open with
                        // cleared fields so another tour can be entered.
                        TourneeNR = frmParent.NbrTournee;
                        FnClearLayout();
                        frmParent.FnReorgTourn();
                        frmParent.FnReorgTOURTAB();

                    }
                    else if (Option == 1)
                    {
                        // Vérifier si on a changé l'ID, si oui, il faut tout mettre à jour ...
                        bool UpdateID = false;
                        string OldID = "";
                        string NewID = "";
                        // The old ID must be captured before FnUpdateData overwrites it, or trips
                        // and DA entries pointing to it could no longer be matched.
                        if(frmParent.myTournee[TourneeNR].ID != TBDetail[0,0].Text)
                        {
                            UpdateID = true; 
                            OldID = frmParent.myTournee[TourneeNR].ID;
                            NewID = TBDetail[0, 0].Text;
                        }
                        FnUpdateData(TourneeNR);
                        if(UpdateID)
                        {
                            // Reorganisation in the parent runs only when the ID changed; edits to
                            // the name, description or type alone skip it.
                            FnUpdateID(TourneeNR, OldID, NewID);
                            frmParent.FnReorgTourn();
                            frmParent.FnReorgTOURTAB();
                        }
                        frmParent.FnRefreshTripTitle();
                        Close();
                    }
                }
            }
            else
            {
                MessageBox.Show("Attention: l'identifiant est vide", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /***********************************************
         * 
         * Contrôle de la case Tournée
         * 
         ***********************************************/

        private bool FnCheckDoubleTournee()
        {
            int a = 0;
            bool Return = false;

            // Stops at the first match. Skipping index TourneeNR means a tour saved with its own
            // unchanged ID is not reported as a duplicate. The == comparison is case-sensitive, so
            // "t1" and "T1" count as different IDs.
            while ((a < frmParent.NbrTournee) && (!Return))
            {
                if (a != TourneeNR)
                {
                    if (frmParent.myTournee[a].ID == TBDetail[0, 0].Text)
                    {
                        MessageBox.Show("La tournée identifiée par : " + TBDetail[0, 0].Text + " existe déjà.", "Attention",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Puts the cursor back in the ID box so the user can correct the value
                        // straight away.
                        TBDetail[0, 0].Focus();
                        Return = true;
                    }
                }
                a++;
            }
            return Return;
        }

        private void FnUpdateID(int TourneeNR, string OldID, string NewID)
        {
            int a;

            a = 0;
            // Scans the first NbrTrip trips and then the first NbrDA DA entries, replacing
            // IDTournee only where it equals OldID exactly, so the links follow the renamed tour.
            while (a < frmParent.NbrTrip)
            {
                if(frmParent.myTrip[a].IDTournee == OldID)
                {
                    frmParent.myTrip[a].IDTournee = NewID;
                }
                a++;
            }
            a = 0;
            while (a < frmParent.NbrDA)
            {
                if (frmParent.myDA[a].IDTournee == OldID)
                {
                    frmParent.myDA[a].IDTournee = NewID;
                }
                a++;
            }



        }


    }
}

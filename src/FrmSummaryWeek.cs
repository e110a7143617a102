/*
 * Shows one week of daily records taken from the parent form in five read-only day columns,
 * grouped on demand by person, presence type, activity or route. BTGen_Click maps the combo choice
 * to a grouping code from 0 to 3 and calls FnFillBy, which rebuilds each column's short text and a
 * wider full text for the same day. Each "Agrandir" button swaps the columns for the single TBFull
 * box showing its day's full text. The field option records which view is on, and any of these
 * buttons or a new generation switches back to the columns. The Load handler must run first,
 * because it creates the day boxes and buttons that the fill code and click handlers index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelraLio
{
    public partial class FrmSummaryWeek : Form
    {
        /// <summary>
        /// Sizes the three per-day arrays and the column widths; day a is Start plus a days, so
        /// five columns cover Start through Start plus four.
        /// </summary>
        private static int NbrDaysPerWeek = 5;

        /// <summary>
        /// Elements stay null until FnInitLayout and FnInitLayoutButtons fill them during Load.
        /// </summary>
        private TextBox[] TBDay = new TextBox[NbrDaysPerWeek];
        private Button[] BTShowBigDay = new Button[NbrDaysPerWeek];

        /// <summary>
        /// Filled only by FnFillBy, so expanding a day before any generation shows an empty box.
        /// </summary>
        private string[] StringDayFull = new string[NbrDaysPerWeek];
        /// <summary>
        /// The short separator suits the narrow columns; lineFull spans the wide TBFull box.
        /// </summary>
        private string line = "\r\n------------------------";
        private string lineFull = "\r\n------------------------------------------------------------------------";


        private Form1 frmParent;
        private string YYYYMMDDStart; //YYYYMMDD
        private string YYYYMMDDStop; //YYYYMMDD
        /// <summary>
        /// Starts at 0, so the columns are shown first.
        /// </summary>
        private int option; //0 Day is reduce 1 Day is full showwin

        public FrmSummaryWeek(Form1 frmParent, string YYYYMMDDStart, string YYYYMMDDStop)
        {
            InitializeComponent();

            this.YYYYMMDDStart = YYYYMMDDStart;
            this.YYYYMMDDStop = YYYYMMDDStop;
            this.frmParent = frmParent;
        }

        private void FrmSummaryWeek_Load(object sender, EventArgs e)
        {
            // TBFull is hidden and placed before the layouts are built, so it never shows over the
            // empty columns.
            FnInitTBFull();

            FnFillCBSum();

            FnInitLayout();

            FnInitLayoutButtons();
        }

        private void FnInitTBFull()
        {
            TBFull.Visible = false;
            // Same location and size as FLPLayout, so the full box covers exactly the area of the
            // columns it replaces.
            TBFull.Location = new Point(12, 41);
            TBFull.Size = new Size(960, 554);
            TBFull.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }

        private void FnInitLayout()
        {
            for (int a = 0; a < NbrDaysPerWeek; a++) 
            {
                TBDay[a] = new TextBox();
                TBDay[a].Multiline = true;
                // Example: 960 / 5 - 15 = 177 pixels wide and 554 - 10 = 544 high; the 15 pixels
                // leave room for the panel's spacing so all five fit on one row.
                TBDay[a].Size = new Size(FLPLayout.Width / NbrDaysPerWeek - 15, FLPLayout.Height - 10);
                TBDay[a].ReadOnly = true;
                TBDay[a].Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                FLPLayout.Controls.Add(TBDay[a]);
            }
        }

        private void FnInitLayoutButtons()
        {
            for (int a = 0; a < NbrDaysPerWeek; a++)
            {
                BTShowBigDay[a] = new Button();
                // The index is stored as text in Name so the shared click handler can tell which
                // day was pressed.
                BTShowBigDay[a].Name = a.ToString();
                // 960 / 5 - 15 = 177 wide, matching the day columns above, and 51 - 10 = 41 high.
                BTShowBigDay[a].Size = new Size(FLPLayoutBT.Width / NbrDaysPerWeek - 15, FLPLayoutBT.Height - 10);
                BTShowBigDay[a].Text = "Agrandir";

                BTShowBigDay[a].Click += BTShowBigDay_Click;

                FLPLayoutBT.Controls.Add(BTShowBigDay[a]);
            }
        }

        private void BTShowBigDay_Click(object sender, EventArgs e)
        {
            if (option == 0) //show full
            {
                Button btSent = ((Button)sender);
                // Turns the button's Name back into the day index set in FnInitLayoutButtons.
                int indexDay = int.Parse(btSent.Name);

                TBFull.Text = StringDayFull[indexDay];

                TBFull.Visible = true;
                FLPLayout.Visible = false;

                // Every button is relabelled because, in full view, pressing any of them restores
                // the columns.
                option = 1;

                ///////////////////// Buttons
                for (int a = 0; a < NbrDaysPerWeek; a++)
                {
                    BTShowBigDay[a].Text = "Réduire";
                }

            }
            else //show normal view
            {
                FnRestoreNormalView();
            }
   
        }

        private void FnRestoreNormalView()
        {
            TBFull.Text = string.Empty;
            TBFull.Visible = false;
            FLPLayout.Visible = true;

            option = 0;

            ///////////////////// Buttons
            for (int a = 0; a < NbrDaysPerWeek; a++)
            {
                BTShowBigDay[a].Text = "Agrandir";
            }
        }

        private void FnFillCBSum()
        {
            // The blank entry keeps indexes 1 to 4 for the groupings; index 0, or -1 when nothing
            // is picked, falls to default and leaves the columns as they are.
            CBSum.Items.Add(string.Empty);
            CBSum.Items.Add("Personnes");
            CBSum.Items.Add("Présences");
            CBSum.Items.Add("Activités");
            CBSum.Items.Add("Tournées");
        }

        private void BTGen_Click(object sender, EventArgs e)
        {
            if(option == 1) //show fullview
            {
                // Returns to the columns first; otherwise TBFull would keep showing the old text
                // while the columns are refilled out of sight.
                FnRestoreNormalView();
            }

            // Combo index minus one gives the grouping code passed to FnFillBy.
            switch (CBSum.SelectedIndex)
            {
                case 0:
                default:
                    break;
                case 1:
                    FnFillByPPL();
                    break;
                case 2:
                    FnFillByTPres();
                    break;
                case 3:
                    FnFillByActivity();
                    break;
                case 4:
                    FnFillByTournee();
                    break;
            }

        }

        private void FnFillByPPL()
        {
            FnFillBy(0);
        }

        private void FnFillByTPres()
        {
            FnFillBy(1);
        }

        private void FnFillByActivity()
        {
            FnFillBy(2);
        }

        private void FnFillByTournee()
        {
            FnFillBy(3);
        }

        /// <summary>
        /// Groups each day's main records (myDA) by person (option 0), presence type (1), activity
        /// (2) or route (3). TBDay[a] gets the short text of its narrow column, StringDayFull[a]
        /// the full text that "Agrandir" shows. Records whose presence was cleared are left out.
        /// </summary>
        private void FnFillBy(int option)
        {
            DateTime Start = DateTime.ParseExact(YYYYMMDDStart, "yyyyMMdd", null);
            // Indexed by the grouping code, giving how many groups to loop over for that choice.
            int[] NbrGroups = { frmParent.NbrPPL, frmParent.NbrTPres, frmParent.NbrAct, frmParent.NbrTournee };

            for (int a = 0; a < NbrDaysPerWeek; a++)
            {
                string YYYYMMDD = Start.AddDays(a).ToString("yyyyMMdd");
                // Assigning the header replaces the previous generation's text instead of
                // appending to it.
                TBDay[a].Text = frmParent.FnReturnDay(a) + "\r\n" + Start.AddDays(a).ToString("dd/MM/yyyy");
                StringDayFull[a] = TBDay[a].Text;

                // Here option is the parameter, which shadows the view field. Groups come in the
                // parent's list order, and every record is scanned once per group.
                for (int g = 0; g < NbrGroups[option]; g++)
                {
                    string GroupID = FnGroupID(option, g);
                    string Short = string.Empty;
                    string Full = string.Empty;
                    for (int i = 0; i < frmParent.NbrDA; i++)
                    {
                        dailyActivity da = frmParent.myDA[i];
                        // Ordered like the grouping codes, so Key[option] is the record's id for
                        // the chosen grouping.
                        string[] Key = { da.IDEmp, da.IDTPres, da.IDActivity, da.IDTournee };
                        // Skips records of another day, records with an empty presence type and
                        // records outside this group.
                        if (da.YYYYMMDD != YYYYMMDD || da.IDTPres == string.Empty || Key[option] != GroupID)
                        {
                            continue;
                        }
                        // Grouping by person lists what the person did; the other groupings list
                        // the people in the group.
                        if (option == 0)
                        {
                            TypePresence tpres = frmParent.myTPres[frmParent.FnReturnIndice(6, da.IDTPres)];
                            // When the record has no activity, the name is left empty instead of
                            // being looked up.
                            string act = da.IDActivity == string.Empty ? string.Empty : frmParent.myAct[frmParent.FnReturnIndice(5, da.IDActivity)].Nom;
                            Short += "\r\n " + tpres.Abbrev + " " + act + "\r\n " + da.IDTournee + " " + da.IDVeh;
                            // Full entries start with " | " and no line break, so they follow the
                            // person's name on the same header line.
                            Full += " | " + tpres.Nom + " | " + act + " | " + da.IDTournee + " | " + da.IDVeh;
                        }
                        else
                        {
                            People ppl = frmParent.myPPL[frmParent.FnReturnIndice(0, da.IDEmp)];
                            // Only the route grouping adds the vehicle id.
                            Short += "\r\n " + ppl.ID + " " + ppl.Nom + (option == 3 ? " " + da.IDVeh : string.Empty);
                            Full += "\r\n [" + ppl.ID + "] " + ppl.PNom + " " + ppl.Nom + (option == 3 ? " | " + da.IDVeh : string.Empty);
                        }
                    }
                    // Short and Full always grow together, so testing Short is enough to leave out
                    // groups with no matching record.
                    if (Short != string.Empty)
                    {
                        TBDay[a].Text += line + "\r\n" + FnGroupName(option, g, false) + Short;
                        StringDayFull[a] += lineFull + "\r\n" + FnGroupName(option, g, true) + Full;
                    }
                }
            }
        }

        /// <summary>
        /// Any code other than 0 to 2 falls through to routes.
        /// </summary>
        private string FnGroupID(int option, int g)
        {
            switch (option)
            {
                case 0:
                    return frmParent.myPPL[g].ID;
                case 1:
                    return frmParent.myTPres[g].ID;
                case 2:
                    return frmParent.myAct[g].ID;
                default:
                    return frmParent.myTournee[g].ID;
            }
        }

        private string FnGroupName(int option, int g, bool full)
        {
            switch (option)
            {
                case 0:
                    // The full form adds brackets around the ID and the first name before the last
                    // name.
                    return full ? "[" + frmParent.myPPL[g].ID + "] " + frmParent.myPPL[g].PNom + " " + frmParent.myPPL[g].Nom : frmParent.myPPL[g].ID + " " + frmParent.myPPL[g].Nom;
                case 1:
                    return frmParent.myTPres[g].Nom;
                case 2:
                    return frmParent.myAct[g].Nom;
                default:
                    return frmParent.myTournee[g].ID + " " + frmParent.myTournee[g].Nom;
            }
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BTSortPPL_Click(object sender, EventArgs e)
        {
            FnFillByPPL();
        }

        private void BTSortTournee_Click(object sender, EventArgs e)
        {
            FnFillByTournee();
        }


        private void BTActivity_Click(object sender, EventArgs e)
        {
            FnFillByActivity();
        }
    }
}

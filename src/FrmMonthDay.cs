/*
 * Edits one day's planning for each person active on that date, in two parallel grids. Tab 0 reads
 * and writes the parent form's myDA records, and tab 1 its mySecondDA records. On load,
 * FnInitScreen builds each grid from the parent's people list, then FnFillData selects the stored
 * presence, activity, tournee and vehicle in those rows. A shared change handler enables the later
 * combos of a row as the earlier choices allow, and it rewrites the alert labels. Nothing goes
 * back to the parent until the save button, which creates or updates records, recolours the
 * parent's day button, saves and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelraLio
{
    /// <summary>
    /// Each control array below is indexed [tab, row]: tab 0 is the main activity and tab 1 the
    /// secondary one, and the rows in use per tab are counted by NbrLines.
    /// </summary>
    public class FrmMonthDay : Form
    {
        /// <summary>
        /// Parent form that owns every list read here (people, presence types, activities,
        /// tournees, vehicles) and the day records written by BTOK_Click.
        /// </summary>
        Form1 frmParent;
        /// <summary>
        /// When 0, FnFillCBox preselects each combo's trailing blank item. Any other value leaves
        /// SelectedIndex at -1 until FnFillData or the user sets it.
        /// </summary>
        int Option;

        /// <summary>
        /// Day key as an eight-digit yyyymmdd string. It is matched against record dates as text,
        /// and parsed to int for the in/out range checks.
        /// </summary>
        internal string YYYYMMDD;
        /// <summary>
        /// Passed to the parent's FnReturnDay and FnCreateDA. Together with WeekNr it selects the
        /// button in the parent's BTDayMonth grid that BTOK_Click recolours.
        /// </summary>
        internal int DayOfWeek;
        internal int WeekNr;

        //Controls
        internal static int NbrTitle = 7;

        /// <summary>
        /// Holds up to 99 rows per tab. A row's position in these arrays is also written into each
        /// control's Name, so the shared handler can find its row again.
        /// </summary>
        internal Label[,] LBLAlert = new Label[2,99];
        internal Label[,] LBLIDPPL = new Label[2, 99];
        internal Label[,] LBLTypePPL = new Label[2, 99];

        internal ComboBox[,] CBPresence = new ComboBox[2, 99];
        internal ComboBox[,] CBActivity = new ComboBox[2, 99];
        internal ComboBox[,] CBTournee = new ComboBox[2, 99];
        internal ComboBox[,] CBVEH = new ComboBox[2, 99];

        /// <summary>
        /// Header labels, one per table column; both tables are built with seven columns to match
        /// NbrTitle.
        /// </summary>
        internal Label[,] LBLTitle = new Label[2,NbrTitle];

        /// <summary>
        /// Only FnSetupScreen uses it, to read the primary screen's working area.
        /// </summary>
        private Rectangle rect = new Rectangle();
                      
        /// <summary>
        /// Rows built so far per tab. FnInitScreen resets and fills it, and every loop over a grid
        /// stops at it.
        /// </summary>
        int [] NbrLines = new int[2];

        /// <summary>
        /// Only stores the arguments. The grids are built later in the Load handler from these day
        /// fields and the parent's lists.
        /// </summary>
        public FrmMonthDay(Form1 frmParent, int Option, string YYYYMMDD, int DayOfWeek,int WeekNr)
        {
            InitializeComponent();

            this.frmParent = frmParent;
            this.Option = Option;

            this.YYYYMMDD = YYYYMMDD;
            this.DayOfWeek = DayOfWeek;
            this.WeekNr = WeekNr;
        }

        /// <summary>
        /// Builds and fills tab 0, then tab 1. FnFillData must follow FnInitScreen for the same
        /// tab, because it looks rows up in LBLIDPPL and NbrLines that FnInitScreen sets.
        /// </summary>
        private void FrmMonthDay_Load(object sender, EventArgs e)
        {
            FnInitScreen(0);
            FnFillData(0);
            FnInitScreen(1);
            FnFillData(1);
        }

        /// <summary>
        /// Turns on scrolling, moves the form to (10,10) and sizes it 1000 wide by the working-area
        /// height minus 35. AutoScrollMinSize takes the size the form had before this resize.
        /// </summary>
        private void FnSetupScreen()
        {
            this.VScroll = true;
            this.AutoScroll = true;
            this.AutoScrollMinSize = this.Size;

            rect = Screen.PrimaryScreen.WorkingArea;



            this.Left = 10;
            this.Top = 10;

            this.Size = new Size(1000, rect.Height - 35);
        }

        /// <summary>
        /// Copies stored choices for this day into one tab's grid: tab 0 reads myDA and tab 1 reads
        /// mySecondDA. Records with another date or an empty employee ID are skipped.
        /// </summary>
        private void FnFillData(int tab)
        {
            int i, j, k,l;

            if(tab == 0)
            {
                for (i = 0; i < frmParent.NbrDA; i++)
                {
                    if (frmParent.myDA[i].YYYYMMDD == YYYYMMDD)
                    {
                        if (frmParent.myDA[i].IDEmp != "")
                        {
                            // Linear search for the row whose label Name starts with this employee
                            // ID; k ends at NbrLines when no row matches.
                            for (k = 0; k < NbrLines[tab] && frmParent.myDA[i].IDEmp != LBLIDPPL[tab, k].Name.Split('|')[0]; k++)
                            {
                                ;
                            }
                            // A record for a person with no row on this day is ignored. When two
                            // records share an employee and this date, the later one overwrites
                            // the earlier.
                            if (k == NbrLines[tab]) continue;

                            // Each SelectedIndex assignment fires the change handler. Presence,
                            // then activity, then tournee and vehicle are set in that order, so
                            // the row's enable states follow as if the user had picked them in
                            // turn. An empty ID leaves that combo at its default.
                            if (frmParent.myDA[i].IDTPres != "") 
                                CBPresence[tab, k].SelectedIndex = frmParent.FnReturnIndice(6, frmParent.myDA[i].IDTPres);

                            if (frmParent.myDA[i].IDActivity != "")
                                CBActivity[tab, k].SelectedIndex = frmParent.FnReturnIndice(5, frmParent.myDA[i].IDActivity);

                            if (frmParent.myDA[i].IDTournee != "")
                                CBTournee[tab, k].SelectedIndex = frmParent.FnReturnIndice(1, frmParent.myDA[i].IDTournee);

                            // Vehicle combos list only vehicles in service on this day, so their
                            // item positions differ from myVehicule. The value is picked by its ID
                            // text instead of by index.
                            if (frmParent.myDA[i].IDVeh != "")
                                CBVEH[tab, k].Text = frmParent.myVehicule[frmParent.FnReturnIndice(2, frmParent.myDA[i].IDVeh)].ID;

                        }
                    }

                    


                }
            }

            // Same matching as for tab 0, against the secondary records and the tab 1 rows.
            if (tab == 1)
            {
                for (j = 0; j < frmParent.NbrDA2; j++)
                {
                    if (frmParent.mySecondDA[j].YYYYMMDD == YYYYMMDD)
                    {
                        if (frmParent.mySecondDA[j].IDEmp != "")
                        {
                            for (l = 0; l < NbrLines[tab] && frmParent.mySecondDA[j].IDEmp != LBLIDPPL[tab, l].Name.Split('|')[0]; l++)
                            {
                                ;
                            }
                            if (l == NbrLines[tab]) continue;

                            if (frmParent.mySecondDA[j].IDTPres != "")
                                CBPresence[tab, l].SelectedIndex = frmParent.FnReturnIndice(6, frmParent.mySecondDA[j].IDTPres);

                            if (frmParent.mySecondDA[j].IDActivity != "")
                                CBActivity[tab, l].SelectedIndex = frmParent.FnReturnIndice(5, frmParent.mySecondDA[j].IDActivity);

                            if (frmParent.mySecondDA[j].IDTournee != "")
                                CBTournee[tab, l].SelectedIndex = frmParent.FnReturnIndice(1, frmParent.mySecondDA[j].IDTournee);

                            if (frmParent.mySecondDA[j].IDVeh != "")
                                CBVEH[tab, l].Text = frmParent.myVehicule[frmParent.FnReturnIndice(2, frmParent.mySecondDA[j].IDVeh)].ID;

                        }
                    }
                }
            }


        }

        /// <summary>
        /// Builds the header row, then one row per person whose DateIN &lt;= day &lt; DateOUT.
        /// Controls are added to the seven-column table in column order, so each Add fills the next
        /// cell and a row's seven controls line up under the seven titles.
        /// </summary>
        internal void FnInitScreen(int tab)
        {
            int i, j;

            NbrLines[tab] = 0;

            // Shows the weekday name, then characters 6-7, 4-5 and 0-3 of the key, giving
            // DD/MM/YYYY.
            LBLDay.Text = frmParent.FnReturnDay(DayOfWeek) + " " + YYYYMMDD.Substring(6, 2) + "/" + YYYYMMDD.Substring(4, 2) + "/" + YYYYMMDD.Substring(0, 4);

            //Create the Title Label
            for (i = 0; i < NbrTitle; i++)
            {
                LBLTitle[tab, i] = new Label();
                LBLTitle[tab, i].BorderStyle = BorderStyle.FixedSingle;
                LBLTitle[tab, i].TextAlign = ContentAlignment.MiddleCenter;

                // Sets the title text for each column; only the Type header gets a fixed 40x20
                // size.
                switch (i)
                {
                    case 0:
                        LBLTitle[tab, i].Text = "Personnes";
                        break;

                    case 1:
                        LBLTitle[tab, i].Text = "Type";
                        LBLTitle[tab, i].Size = new Size(40, 20);
                        break;

                    case 2:
                        LBLTitle[tab, i].Text = "Présence";
                        break;

                    case 3:
                        LBLTitle[tab, i].Text = "Activité";
                        break;

                    case 4:
                        LBLTitle[tab, i].Text = "Tournée";
                        break;

                    case 5:
                        LBLTitle[tab, i].Text = "Véhicule";
                        break;

                    case 6:
                        LBLTitle[tab, i].Text = "Alerte";
                        break;
                }
                // Tab 0 controls go to TLPMain on the first tab page, and tab 1 controls to TLPSec
                // on the second.
                switch (tab)
                {
                    case 0:

                        TLPMain.Controls.Add(LBLTitle[tab, i]);
                        break;

                    case 1:

                        TLPSec.Controls.Add(LBLTitle[tab, i]);
                        break;
                }

            }

            for (j = 0; j < frmParent.NbrPPL; j++)
            {
                // int.Parse needs numeric date strings. The fixed-width yyyymmdd form makes
                // integer order match day order, and DateOUT is exclusive, so a person leaving on
                // this day gets no row.
                if (int.Parse(frmParent.myPPL[j].DateOUT) > int.Parse(YYYYMMDD) && int.Parse(frmParent.myPPL[j].DateIN) <= int.Parse(YYYYMMDD))
                {
                    LBLIDPPL[tab, NbrLines[tab]] = new Label();
                    LBLIDPPL[tab, NbrLines[tab]].Text = frmParent.myPPL[j].ID + " " + frmParent.myPPL[j].Nom;
                    // The Name carries "ID|row|tab". FnFillData, the change handler and BTOK_Click
                    // all read the person ID back from field 0.
                    LBLIDPPL[tab, NbrLines[tab]].Name = frmParent.myPPL[j].ID + "|" + NbrLines[tab] + "|"+tab.ToString();

                    LBLTypePPL[tab, NbrLines[tab]] = new Label();
                    // Short type code; the change handler compares the same call's result with EMP
                    // and OUV to choose alerts.
                    LBLTypePPL[tab, NbrLines[tab]].Text = frmParent.myPPL[j].FnReturnPPLSmallType();
                    LBLTypePPL[tab, NbrLines[tab]].Name = frmParent.myPPL[j].ID + "|" + frmParent.myPPL[j].FnReturnPPLSmallType()+"|" + NbrLines[tab]+"|"+tab;
                    LBLTypePPL[tab, NbrLines[tab]].AutoSize = true;

                    // Presence starts enabled. Activity, tournee and vehicle start disabled, and
                    // only the change handler turns them on.
                    CBPresence[tab, NbrLines[tab]] = new ComboBox();
                    CBPresence[tab, NbrLines[tab]].Name = "P|" + NbrLines[tab] + "|"+tab;
                    FnFillCBox(CBPresence[tab, NbrLines[tab]], 0);

                    CBActivity[tab, NbrLines[tab]] = new ComboBox();
                    CBActivity[tab, NbrLines[tab]].Name = "A|" + NbrLines[tab] + "|" + tab;
                    CBActivity[tab, NbrLines[tab]].Enabled = false;
                    FnFillCBox(CBActivity[tab, NbrLines[tab]], 1);

                    CBTournee[tab, NbrLines[tab]] = new ComboBox();
                    CBTournee[tab, NbrLines[tab]].Name = "T|" + NbrLines[tab] + "|" + tab;
                    CBTournee[tab, NbrLines[tab]].Enabled = false;
                    FnFillCBox(CBTournee[tab, NbrLines[tab]], 2);
                    // Every handler is attached after FnFillCBox, so its preselection of the blank
                    // item fires no handler.
                    CBTournee[tab, NbrLines[tab]].SelectedIndexChanged += new EventHandler(FrmMonthDay_SelectedIndexChanged);

                    CBVEH[tab, NbrLines[tab]] = new ComboBox();
                    CBVEH[tab, NbrLines[tab]].Name = "V|" + NbrLines[tab] + "|" + tab;
                    CBVEH[tab, NbrLines[tab]].Enabled = false;
                    FnFillCBox(CBVEH[tab, NbrLines[tab]], 3);
                    CBVEH[tab, NbrLines[tab]].SelectedIndexChanged += new EventHandler(FrmMonthDay_SelectedIndexChanged);
                    // EnabledChanged also runs the handler, so turning a vehicle combo on or off
                    // reruns the vehicle/tournee conflict scan for the whole tab.
                    CBVEH[tab, NbrLines[tab]].EnabledChanged += new EventHandler(FrmMonthDay_SelectedIndexChanged);

                    LBLAlert[tab, NbrLines[tab]] = new Label();
                    LBLAlert[tab, NbrLines[tab]].Text = "-";
                    LBLAlert[tab, NbrLines[tab]].Name = "Alert|" + NbrLines[tab] + "|" + tab;
                    LBLAlert[tab, NbrLines[tab]].AutoSize = true;

                    CBPresence[tab, NbrLines[tab]].SelectedIndexChanged += new EventHandler(FrmMonthDay_SelectedIndexChanged);
                    CBActivity[tab, NbrLines[tab]].SelectedIndexChanged += new EventHandler(FrmMonthDay_SelectedIndexChanged);

                    // Each person row gets an auto-sized row style, while the header row keeps the
                    // designer's fixed 20-pixel style.
                    RowStyle TLPStyle = new RowStyle(SizeType.AutoSize);

                    switch (tab)
                    {
                        case 0:
                            TLPMain.RowStyles.Add(TLPStyle);
                            TLPMain.Controls.Add(LBLIDPPL[tab, NbrLines[tab]]);
                            TLPMain.Controls.Add(LBLTypePPL[tab, NbrLines[tab]]);
                            TLPMain.Controls.Add(CBPresence[tab, NbrLines[tab]]);
                            TLPMain.Controls.Add(CBActivity[tab, NbrLines[tab]]);
                            TLPMain.Controls.Add(CBTournee[tab, NbrLines[tab]]);
                            TLPMain.Controls.Add(CBVEH[tab, NbrLines[tab]]);
                            TLPMain.Controls.Add(LBLAlert[tab, NbrLines[tab]]);
                            break;

                        case 1:
                            TLPSec.RowStyles.Add(TLPStyle);
                            TLPSec.Controls.Add(LBLIDPPL[tab, NbrLines[tab]]);
                            TLPSec.Controls.Add(LBLTypePPL[tab, NbrLines[tab]]);
                            TLPSec.Controls.Add(CBPresence[tab, NbrLines[tab]]);
                            TLPSec.Controls.Add(CBActivity[tab, NbrLines[tab]]);
                            TLPSec.Controls.Add(CBTournee[tab, NbrLines[tab]]);
                            TLPSec.Controls.Add(CBVEH[tab, NbrLines[tab]]);
                            TLPSec.Controls.Add(LBLAlert[tab, NbrLines[tab]]);
                            break;

                        default:
                            break;
                    }
                    // Advanced only after all seven controls are added, so the row index written
                    // into every Name matches its array slot.
                    NbrLines[tab]++;
                }
            }
        }

        /// <summary>
        /// Shared handler for every generated combo, and for the vehicle combos' EnabledChanged. It
        /// reads kind, row and tab from the sender's Name. It then cascades enable states from
        /// presence to activity to tournee and vehicle, and rewrites alert labels.
        /// </summary>
        private void FrmMonthDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name,kind;
            int i,line,tab;
            bool alert;

            string alertTxt;
            int j;

            name = ((ComboBox)sender).Name;
            kind = name.Split('|')[0];
            // Every generated combo is named "kind|row|tab": the kind letter is P, A, T or V, and
            // row and tab index straight into the [tab, row] arrays.
            line = int.Parse(((ComboBox)sender).Name.Split('|')[1]);
            tab = int.Parse(((ComboBox)sender).Name.Split('|')[2]);
            
            // Presence items map to myTPres by position, because FnFillCBox added them in list
            // order and appended the blank item last.
            if (kind == "P") 
            {
                //Manage "Dispense"
                if (((ComboBox)sender).SelectedIndex == ((ComboBox)sender).Items.Count - 1)
                {
                    // A blank presence disables the rest of the row and returns before the alert
                    // logic, so that row's alert keeps its previous text. Disabled combos keep
                    // their selections; BTOK_Click ignores them through the presence and activity
                    // flags, not through Enabled.
                    CBActivity[tab, line].Enabled = false;
                    CBTournee[tab, line].Enabled = false;
                    CBVEH[tab, line].Enabled = false;
                    return;
                }
                else
                {
                    // A presence flagged true enables only the activity combo. Tournee and vehicle
                    // stay as they were until an activity change decides them.
                    if (frmParent.myTPres[((ComboBox)sender).SelectedIndex].presence == true)
                    {
                        CBActivity[tab, line].Enabled = true;
                    }
                    else
                    {
                        CBActivity[tab, line].Enabled = false;
                        CBTournee[tab, line].Enabled = false;
                        CBVEH[tab, line].Enabled = false;
                    }
                    
                }
                //Check if the employee has been set at Chomage technique "3" if he/she is supposed to be...."ERROR"
                if ((frmParent.myPPL[frmParent.FnReturnIndice(0, LBLIDPPL[tab, line].Name.Split('|')[0])].FnReturnPPLSmallType() == "EMP") && (CBPresence[tab, line].SelectedIndex == 3))
                {
                    // Presence position 3 is a fixed position in the parent's presence list. The
                    // person is found in myPPL through FnReturnIndice(0, ID) taken from the row's
                    // label Name.
                    if(CBPresence[tab, line].SelectedIndex == 3)
                        LBLAlert[tab, line].Text = "Employé au Chomage Technique";
                    else
                        LBLAlert[tab, line].Text = "-";
                }
                else
                {
                    LBLAlert[tab, line].Text = "-";
                }
            }
            else
            {  
                // Activity items map to myAct by position, and the chosen activity's NeedTournee
                // flag decides whether tournee and vehicle are needed.
                if(kind == "A")
                {
                    //Manage "Dispense"
                    if (((ComboBox)sender).SelectedIndex == ((ComboBox)sender).Items.Count - 1)
                    {
                        // A blank activity disables tournee and vehicle and returns with the alert
                        // unchanged. If the vehicle combo was enabled, disabling it still runs the
                        // conflict scan through EnabledChanged.
                        CBTournee[tab, line].Enabled = false;
                        CBVEH[tab, line].Enabled = false;
                        return;
                    }
                    else
                    {
                        if (frmParent.myAct[((ComboBox)sender).SelectedIndex].NeedTournee == true)
                        {
                            CBTournee[tab, line].Enabled = true;
                            CBVEH[tab, line].Enabled = true;
                        }
                        else
                        {
                            CBTournee[tab, line].Enabled = false;
                            CBVEH[tab, line].Enabled = false;
                        }

                    }

                    //Manage user role dependent on his main function
                    if ((frmParent.myPPL[frmParent.FnReturnIndice(0, LBLIDPPL[tab, line].Name.Split('|')[0])].FnReturnPPLSmallType() == "EMP") && ((CBActivity[tab, line].SelectedIndex == 1) || (CBActivity[tab, line].SelectedIndex == 3)))
                    {
                        // Activity positions 1 and 3 raise alerts for an EMP, and position 0 for
                        // an OUV; any other combination resets the alert to "-".
                        if (CBActivity[tab, line].SelectedIndex == 1)
                            LBLAlert[tab, line].Text = "Employé au Dépot";
                        else if (CBActivity[tab, line].SelectedIndex == 3)
                            LBLAlert[tab, line].Text = "Employé en Route";
                        else
                            LBLAlert[tab, line].Text = "-";
                    }
                    else if ((frmParent.myPPL[frmParent.FnReturnIndice(0, LBLIDPPL[tab, line].Name.Split('|')[0])].FnReturnPPLSmallType() == "OUV") && (CBActivity[tab, line].SelectedIndex == 0))
                    {
                        if (CBActivity[tab, line].SelectedIndex == 0) 
                            LBLAlert[tab, line].Text = "Ouvrier au Bureau";
                        else
                            LBLAlert[tab, line].Text = "-";
                    }
                    else
                        LBLAlert[tab, line].Text = "-";
                }
                else if ((kind == "V")||(kind == "T"))
                {
                    // Recomputes the alert of every row in the tab, not just the sender's row, and
                    // replaces any presence or activity alert shown there. Example: rows 0 and 2
                    // pick vehicle item 1 with tournee items 0 and 4; row 0 then shows the
                    // conflict text plus row 2's tournee text, and row 2 the same text plus row
                    // 0's.
                    for (i = 0; i < NbrLines[tab]; i++)
                    {
                        alert = false;
                        alertTxt = string.Empty;
                        // A row is checked only when its vehicle combo is enabled and not on the
                        // blank item.
                        if (CBVEH[tab, i].Enabled == true && (CBVEH[tab, i].SelectedIndex != CBVEH[tab, i].Items.Count - 1))
                        {
                            for (j = 0; j < NbrLines[tab]; j++)
                            {
                                // Comparing SelectedIndex across rows works because every vehicle
                                // combo in a tab holds the same filtered list. A truck alerts when
                                // another enabled row uses it on a different route, and each such
                                // route's text is appended.
                                if (j != i && CBVEH[tab, j].Enabled && CBVEH[tab, i].SelectedIndex == CBVEH[tab, j].SelectedIndex && CBTournee[tab, i].SelectedIndex != CBTournee[tab, j].SelectedIndex)
                                {
                                    alert = true;
                                    alertTxt = alertTxt + " " + CBTournee[tab, j].Text;
                                }
                            }
                        }

                        // The alert is reset to "-" for rows without a conflict, so a resolved
                        // clash clears on every row it touched.
                        if (alert == true)
                            LBLAlert[tab, i].Text = "Conflit tournée/camion"+alertTxt;
                        else
                            LBLAlert[tab, i].Text = "-";
                    }
                }
            }
            
        }

        /// <summary>
        /// Fills a combo by type: 0 gives presence names, 1 activity names, 2 "ID Nom" for each
        /// tournee, and 3 the IDs of vehicles in service on this day. Each combo ends with a blank
        /// item, and the rest of the form treats its index, Items.Count - 1, as nothing chosen.
        /// </summary>
        internal void FnFillCBox(ComboBox cb, int type)
        {
            int i;
            switch (type)
            {
                case 0:
                    for (i = 0; i < frmParent.NbrTPres; i++)
                    {
                        cb.Items.Add(frmParent.myTPres[i].Nom);
                    }
                    break;
                case 1:
                    for (i = 0; i < frmParent.NbrAct; i++)
                    {
                        cb.Items.Add(frmParent.myAct[i].Nom);
                    }
                    break;
                case 2:
                    for (i = 0; i < frmParent.NbrTournee; i++)
                    {
                        cb.Items.Add(frmParent.myTournee[i].ID + " " + frmParent.myTournee[i].Nom);
                    }
                    break;
                case 3: 
                    for (i = 0; i < frmParent.NbrVehicule; i++)
                    {
                        // Uses the same DateIn <= day < DateOut rule as for people; this filter is
                        // why vehicle indexes don't line up with myVehicule.
                        if (int.Parse(frmParent.myVehicule[i].DateOut) > int.Parse(YYYYMMDD) && int.Parse(frmParent.myVehicule[i].DateIn) <= int.Parse(YYYYMMDD))
                            cb.Items.Add(frmParent.myVehicule[i].ID);
                    }
                    break;
            }
            cb.Items.Add("");

            if(Option == 0)
            cb.SelectedIndex = cb.Items.Count -  1;

            // DropDownList limits input to the listed items, so a vehicle combo's Text is a listed
            // vehicle ID or the blank.
            cb.DropDownStyle = ComboBoxStyle.DropDownList;

        }
        
        /// <summary>
        /// Writes both grids back into the parent. For each row it derives presence, activity,
        /// tournee and vehicle IDs, keeping a later field empty unless every earlier level allows
        /// it. Example: a presence with a false flag gives pres set and act, tournee and veh empty,
        /// even if the disabled combos still show old choices.
        /// </summary>
        private void BTOK_Click(object sender, EventArgs e)
        {
            int j;
            int res;
            string EmpID,pres, act,tournee, veh;

            for (int l = 0; l < 2; l++)
            {
                for (j = 0; j < NbrLines[l]; j++)
                {
                    EmpID = LBLIDPPL[l, j].Name.Split('|')[0];
                    pres = "";
                    act = "";
                    tournee = "";
                    veh = "";

                    // SelectedIndex -1 (possible when Option is not 0) and the blank item both
                    // mean no presence, and both take the clearing branch below.
                    if (CBPresence[l, j].SelectedIndex >= 0 && CBPresence[l, j].SelectedIndex != CBPresence[l, j].Items.Count - 1)
                    {
                        pres = frmParent.myTPres[CBPresence[l, j].SelectedIndex].ID;

                        if (frmParent.myTPres[CBPresence[l, j].SelectedIndex].presence == true)
                        {
                            if (CBActivity[l, j].SelectedIndex >= 0 && CBActivity[l, j].SelectedIndex != CBActivity[l, j].Items.Count - 1)
                            {
                                act = frmParent.myAct[CBActivity[l, j].SelectedIndex].ID;

                                if (frmParent.myAct[CBActivity[l, j].SelectedIndex].NeedTournee == true)
                                {
                                    if (CBTournee[l, j].SelectedIndex >= 0 && CBTournee[l, j].SelectedIndex != CBTournee[l, j].Items.Count - 1)
                                        tournee = frmParent.myTournee[CBTournee[l, j].SelectedIndex].ID;

                                    // The vehicle is stored by its text, and the blank item gives
                                    // an empty string. When the activity doesn't need a tournee,
                                    // both tournee and veh stay empty.
                                    veh = CBVEH[l, j].Text;

                                }
                            }
                            else
                            {
                                act = "";
                            }
                        }

                        //Main Act
                        if (l == 0)
                        {
                            // FnCheckDA returns 999999 when no record matches. In that case a new
                            // record is created with an ID from FnReturnNewID(1); otherwise the
                            // found record is overwritten field by field.
                            res = frmParent.FnCheckDA(EmpID, YYYYMMDD);

                            if (res == 999999)
                                frmParent.FnCreateDA(frmParent.FnReturnNewID(1).ToString(), LBLIDPPL[l, j].Name.Split('|')[0], YYYYMMDD, DayOfWeek, pres, act, tournee, veh);
                            else
                            {
                                frmParent.myDA[res].IDTPres = pres;
                                frmParent.myDA[res].IDActivity = act;
                                frmParent.myDA[res].IDTournee = tournee;
                                frmParent.myDA[res].IDVeh = veh;
                            }
                        }

                        //Secondary Act
                        else if (l == 1)
                        {
                            // Secondary records use the overloads that take the tab number, and
                            // the ID kind 11 for new records.
                            res = frmParent.FnCheckDA(EmpID, YYYYMMDD, l);

                            if (res == 999999)
                                frmParent.FnCreateDA(frmParent.FnReturnNewID(11).ToString(), LBLIDPPL[l, j].Name.Split('|')[0], YYYYMMDD, DayOfWeek, pres, act, tournee, veh, l);
                            else
                            {
                                frmParent.mySecondDA[res].IDTPres = pres;
                                frmParent.mySecondDA[res].IDActivity = act;
                                frmParent.mySecondDA[res].IDTournee = tournee;
                                frmParent.mySecondDA[res].IDVeh = veh;
                            }
                        }
                    }
                    else //Data NOT available, clear an existing record
                    {
                        //Main Act
                        if (l == 0)
                        {
                            // Without a presence, an existing record is kept but its four fields
                            // are emptied; no record is created.
                            res = frmParent.FnCheckDA(EmpID, YYYYMMDD);

                            if (res != 999999)
                            {
                                frmParent.myDA[res].IDTPres = pres;
                                frmParent.myDA[res].IDActivity = act;
                                frmParent.myDA[res].IDTournee = tournee;
                                frmParent.myDA[res].IDVeh = veh;
                            }
                        }

                        //Secondary Act
                        else if (l == 1)
                        {
                            res = frmParent.FnCheckDA(EmpID, YYYYMMDD, l);

                            if (res != 999999)
                            {
                                frmParent.mySecondDA[res].IDTPres = pres;
                                frmParent.mySecondDA[res].IDActivity = act;
                                frmParent.mySecondDA[res].IDTournee = tournee;
                                frmParent.mySecondDA[res].IDVeh = veh;
                            }
                        }
                    }
                }

                // Runs after each tab, so the button is coloured twice and the last colour
                // reflects both tabs written: green when FnCheckFullActivity accepts the day, blue
                // otherwise.
                if (frmParent.FnCheckFullActivity(YYYYMMDD))
                {
                    frmParent.BTDayMonth[WeekNr, DayOfWeek].ForeColor = Color.Green;
                }
                else
                {
                    frmParent.BTDayMonth[WeekNr, DayOfWeek].ForeColor = Color.Blue;
                }

            }

			// Saving happens once, after both tabs have been written into the parent's lists.
			frmParent.FnSaveData();
            Close();
        }

        /// <summary>
        /// Closes without writing anything. Combo changes live only in this form's controls, so
        /// they are dropped.
        /// </summary>
        private void BTClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private IContainer components = null;

        private TableLayoutPanel TLPMain;
        private Label LBLDay;
        private Button BTOK;
        private Button BTClose;
        private TabControl TabActivity;
        private TabPage TabAct1;
        private TabPage TabAct2;
        private TableLayoutPanel TLPSec;

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both tables have six auto-width columns and a 150-pixel alert column, with a fixed
        /// 20-pixel first row for the titles. They grow with their rows inside auto-scrolling tab
        /// pages. The form is fixed at 1000x700 with no control box, so it closes through its two
        /// buttons, and Load runs FrmMonthDay_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.TLPMain = new TableLayoutPanel();
            this.LBLDay = new Label();
            this.BTOK = new Button();
            this.BTClose = new Button();
            this.TabActivity = new TabControl();
            this.TabAct1 = new TabPage();
            this.TabAct2 = new TabPage();
            this.TLPSec = new TableLayoutPanel();
            this.TabActivity.SuspendLayout();
            this.TabAct1.SuspendLayout();
            this.TabAct2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TLPMain
            // 
            this.TLPMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TLPMain.AutoSize = true;
            this.TLPMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.TLPMain.ColumnCount = 7;
            this.TLPMain.ColumnStyles.Add(new ColumnStyle());
            this.TLPMain.ColumnStyles.Add(new ColumnStyle());
            this.TLPMain.ColumnStyles.Add(new ColumnStyle());
            this.TLPMain.ColumnStyles.Add(new ColumnStyle());
            this.TLPMain.ColumnStyles.Add(new ColumnStyle());
            this.TLPMain.ColumnStyles.Add(new ColumnStyle());
            this.TLPMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.TLPMain.Location = new Point(6, 6);
            this.TLPMain.Name = "TLPMain";
            this.TLPMain.RowCount = 1;
            this.TLPMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.TLPMain.Size = new Size(150, 20);
            this.TLPMain.TabIndex = 0;
            // 
            // LBLDay
            // 
            this.LBLDay.AutoSize = true;
            this.LBLDay.BorderStyle = BorderStyle.FixedSingle;
            this.LBLDay.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LBLDay.Location = new Point(12, 9);
            this.LBLDay.Name = "LBLDay";
            this.LBLDay.Size = new Size(47, 18);
            this.LBLDay.TabIndex = 1;
            this.LBLDay.Text = "label1";
            // 
            // BTOK
            // 
            this.BTOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BTOK.Location = new Point(897, 12);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new Size(75, 23);
            this.BTOK.TabIndex = 2;
            this.BTOK.Text = "Enregistrer";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new EventHandler(this.BTOK_Click);
            // 
            // BTClose
            // 
            this.BTClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BTClose.Location = new Point(816, 12);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new Size(75, 23);
            this.BTClose.TabIndex = 3;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new EventHandler(this.BTClose_Click);
            // 
            // TabActivity
            // 
            this.TabActivity.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TabActivity.Controls.Add(this.TabAct1);
            this.TabActivity.Controls.Add(this.TabAct2);
            this.TabActivity.Location = new Point(12, 41);
            this.TabActivity.Name = "TabActivity";
            this.TabActivity.SelectedIndex = 0;
            this.TabActivity.Size = new Size(960, 491);
            this.TabActivity.TabIndex = 4;
            // 
            // TabAct1
            // 
            this.TabAct1.AutoScroll = true;
            this.TabAct1.Controls.Add(this.TLPMain);
            this.TabAct1.Location = new Point(4, 22);
            this.TabAct1.Name = "TabAct1";
            this.TabAct1.Padding = new Padding(3);
            this.TabAct1.Size = new Size(952, 465);
            this.TabAct1.TabIndex = 0;
            this.TabAct1.Text = "Activité principale";
            this.TabAct1.UseVisualStyleBackColor = true;
            // 
            // TabAct2
            // 
            this.TabAct2.AutoScroll = true;
            this.TabAct2.Controls.Add(this.TLPSec);
            this.TabAct2.Location = new Point(4, 22);
            this.TabAct2.Name = "TabAct2";
            this.TabAct2.Padding = new Padding(3);
            this.TabAct2.Size = new Size(952, 485);
            this.TabAct2.TabIndex = 1;
            this.TabAct2.Text = "Activité secondaire";
            this.TabAct2.UseVisualStyleBackColor = true;
            // 
            // TLPSec
            // 
            this.TLPSec.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TLPSec.AutoSize = true;
            this.TLPSec.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.TLPSec.ColumnCount = 7;
            this.TLPSec.ColumnStyles.Add(new ColumnStyle());
            this.TLPSec.ColumnStyles.Add(new ColumnStyle());
            this.TLPSec.ColumnStyles.Add(new ColumnStyle());
            this.TLPSec.ColumnStyles.Add(new ColumnStyle());
            this.TLPSec.ColumnStyles.Add(new ColumnStyle());
            this.TLPSec.ColumnStyles.Add(new ColumnStyle());
            this.TLPSec.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.TLPSec.Location = new Point(6, 6);
            this.TLPSec.Name = "TLPSec";
            this.TLPSec.RowCount = 1;
            this.TLPSec.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.TLPSec.Size = new Size(150, 20);
            this.TLPSec.TabIndex = 1;
            // 
            // FrmMonthDay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 664);
            this.ControlBox = false;
            this.Controls.Add(this.TabActivity);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.LBLDay);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(1000, 700);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(1000, 700);
            this.Name = "FrmMonthDay";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Activités de la journée";
            this.Load += new EventHandler(this.FrmMonthDay_Load);
            this.TabActivity.ResumeLayout(false);
            this.TabAct1.ResumeLayout(false);
            this.TabAct1.PerformLayout();
            this.TabAct2.ResumeLayout(false);
            this.TabAct2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

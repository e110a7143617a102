/*
 * Builds fixed-width text statistics reports in a read-only text box from the data arrays held by
 * the parent Form1, and lets the user save them as text, print them, or pass them to
 * TransformToExcel. On load the form sizes itself to the screen, measures the widest ID and name
 * strings, and fills the person, report-type and tournée lists; the person and tournée lists each
 * end with an empty item meaning all. A Generate click first recomputes the underscore rule in
 * line for the chosen type, then FnGenerateAction stacks the header, column titles, body rows from
 * FnGenerateReportAllPPL, an optional legend and a closing rule. The header step also rebuilds
 * FileName, which the save and Excel buttons reuse as their suggested name. CBType's
 * SelectedIndex, 0 to 6, selects the report everywhere, so the order of items added in
 * FnFillCBType must stay in step with every index test.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace PelraLio
{
    /// <summary>
    /// The form reads frmParent's arrays and counters directly when Generate is clicked, but the
    /// column widths are measured only once, at load, so rows are padded with the widths found
    /// then.
    /// </summary>
    public class FrmStats : Form
    {
        /// <summary>
        /// Parent form whose arrays (myPPL, myTournee, myVehicule, myAct, myTPres, myDA) and counts
        /// (NbrPPL and the like) feed every report; it is set by the constructor after
        /// InitializeComponent.
        /// </summary>
        Form1 frmParent;
        /// <summary>
        /// Suggested file name for text saves and Excel exports, rebuilt by FnInitHeader each time
        /// a header is built.
        /// </summary>
        string FileName = string.Empty;
        private System.ComponentModel.IContainer components = null;
        private Button BTClose;
        private Button BTPrint;
        private Button BTSaveAS;
        private Button BTGenerate;
        private ComboBox CBPPL;
        private TextBox TBDetail;
        private SaveFileDialog SFD;
        private DateTimePicker DTPStart;
        private DateTimePicker DTPStop;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox CBType;
        private Label label4;

        /// <summary>
        /// Underscore rule printed around the header, before the legend and at the end of a report;
        /// FnInitLine replaces this starting value with one sized to the selected report.
        /// </summary>
        string line = "\r\n___________________________________________________________________________________________";
        /// <summary>
        /// Widest person ID, Nom and PNom in myPPL, used to pad the name block so the ' | ' columns
        /// line up; set by FnInitLenght.
        /// </summary>
        private int LengthID;
        private int LengthNom;
        private int LengthPNom;
        /// <summary>
        /// Widest tournée Nom and ID, used only by the type 6 layout.
        /// </summary>
        int LenghtTournee = 0;
        int LenghtTourneeID = 0;
        private ComboBox CBTournee;
        private Label label5;
        private GroupBox groupBox1;
        private Button BTPrintXLS;
        private Button BTSaveXLS;
        private Button BTShowXLS;

        /// <summary>
        /// Per-column totals across all listed people: tournées for type 3 and vehicles for type 4;
        /// a nonzero entry means that column is printed. With 99 slots, every index used here, and
        /// NbrTournee or NbrVehicule, must stay below 99.
        /// </summary>
        int[] tabCounterTOURN = new int[99];
        int[] tabCounterVEH = new int[99];
        /// <summary>
        /// Per-person counters for types 1 to 4, cleared at the start of each person's pass; only
        /// types 1 and 2 print them.
        /// </summary>
        int[] tabCounterDays = new int[99];

        /// <summary>
        /// Working area of the primary screen, captured by FnSetupScreen to size the form.
        /// </summary>
        Rectangle rect=new Rectangle();

        /// <summary>
        /// InitializeComponent runs first so the controls exist; the lists are filled later in the
        /// Load event, which uses frmParent set here.
        /// </summary>
        public FrmStats(Form1 frmParent)
        {
            this.InitializeComponent();
            this.frmParent = frmParent;
        }

        /// <summary>
        /// Order matters: FnInitLenght must run before anything pads columns, and FnFillCBType runs
        /// after FnInitLine and FnInitTitle, so during those calls CBType has no selection
        /// (SelectedIndex -1), no branch matches and line keeps its starting value until Generate
        /// recomputes it.
        /// </summary>
        private void FrmStats_Load(object sender, EventArgs e)
        {
            FnSetupScreen();

            
            // Month-and-year display; only the month and year of each picker are read later, since
            // the reports always cover whole months.
            this.DTPStart.CustomFormat = "MMMM yyyy";
            this.DTPStart.Format = DateTimePickerFormat.Custom;
            this.DTPStart.Size = new Size(200, 20);

            this.DTPStop.CustomFormat = "MMMM yyyy";
            this.DTPStop.Format = DateTimePickerFormat.Custom;
            this.DTPStop.Size = new Size(200, 20);

            // FnInitHeader called here also sets FileName from the pickers' current values, before
            // any report is generated.
            this.FnInitLenght();
            this.FnInitLine();
            this.FnInittabCounterTOURN();
            this.FnInittabCounterVEH();
            this.FnInitTitle();
            this.FnInitHeader();
            this.FnFillCBPPL();
            this.FnFillCBType();
            this.FnFillCBTournee();
        }

        

        /// <summary>
        /// Zeroes the 99 tournée totals; called again for each type 3 report so counts from an
        /// earlier Generate do not carry over.
        /// </summary>
        private void FnInittabCounterTOURN()
        {
            for (int i = 0; i < 99; i++)
            {
                tabCounterTOURN[i] = 0;
            }
        }

        /// <summary>
        /// Zeroes the 99 vehicle totals; called again for each type 4 report for the same reason.
        /// </summary>
        private void FnInittabCounterVEH()
        {
            for (int i = 0; i < 99; i++)
            {
                tabCounterVEH[i] = 0;
            }
        }

        /// <summary>
        /// The position of each entry is the report type number tested everywhere as
        /// CBType.SelectedIndex: 0 full daily list, 1 presence counts, 2 activity counts, 3 tournée
        /// counts, 4 vehicle counts, 5 daily list with tournée and vehicle, 6 per-tournée daily
        /// list of people.
        /// </summary>
        private void FnFillCBType()
        {
            CBType.Items.Add("Complet");
            CBType.Items.Add("Détail: Présence");
            CBType.Items.Add("Détail: Activités");
            CBType.Items.Add("Détail: Tournées");
            CBType.Items.Add("Détail: Camions");
            CBType.Items.Add("Complet: Tournée et Véhicules");
            CBType.Items.Add("Spécifique: Personne et Tournée");
            // Selecting index 0 raises SelectedIndexChanged, which leaves CBTournee disabled.
            CBType.SelectedIndex = 0;
        }

        /// <summary>
        /// Items are added in myPPL order, so a selected index other than the last is used directly
        /// as a myPPL index in FnInitHeader and FnGenerateReportAllPPL.
        /// </summary>
        private void FnFillCBPPL()
        {
            for (int i = 0; i < frmParent.NbrPPL; i++)
            {
                CBPPL.Items.Add(frmParent.myPPL[i].ID + " " + frmParent.myPPL[i].Nom + " " + frmParent.myPPL[i].PNom);
            }
            // The trailing empty item stands for all people and is selected by default; code tests
            // for it as SelectedIndex == Items.Count - 1.
            CBPPL.Items.Add("");
            CBPPL.SelectedIndex = CBPPL.Items.Count - 1;
        }

        /// <summary>
        /// Same layout as the person list: items in myTournee order, then an empty item meaning all
        /// tournées, which only type 6 reads.
        /// </summary>
        private void FnFillCBTournee()
        {
            for (int i = 0; i < frmParent.NbrTournee; i++)
            {
                CBTournee.Items.Add(frmParent.myTournee[i].ID + " " + frmParent.myTournee[i].Nom);
            }
            CBTournee.Items.Add("");
            CBTournee.SelectedIndex = CBTournee.Items.Count - 1;
        }

        /// <summary>
        /// Finds the longest string of each column so rows can be padded to a common width.
        /// Example: person IDs '7', '42' and '105' give LengthID 3, and '7' is then padded to '7
        /// '. With no people or tournées the widths stay 0.
        /// </summary>
        private void FnInitLenght()
        {
            LengthID = 0;
            LengthNom = 0;
            LengthPNom = 0;
            LenghtTournee = 0;
            LenghtTourneeID = 0;
            for (int i = 0; i < frmParent.NbrPPL; i++)
            {
                if (frmParent.myPPL[i].ID.Length > LengthID)
                {
                    LengthID = frmParent.myPPL[i].ID.Length;
                }
                if (frmParent.myPPL[i].Nom.Length > LengthNom)
                {
                    LengthNom = frmParent.myPPL[i].Nom.Length;
                }
                if (frmParent.myPPL[i].PNom.Length > LengthPNom)
                {
                    LengthPNom = frmParent.myPPL[i].PNom.Length;
                }
            }
            for (int i = 0; i < frmParent.NbrTournee; i++)
            {
                if (frmParent.myTournee[i].Nom.Length > LenghtTournee)
                {
                    LenghtTournee = frmParent.myTournee[i].Nom.Length;
                }
                if (frmParent.myTournee[i].ID.Length > LenghtTourneeID)
                {
                    LenghtTourneeID = frmParent.myTournee[i].ID.Length;
                }
            }
        }

        /// <summary>
        /// Sets line to as many underscores as a row of the selected report: the name block (ID,
        /// space, Nom, space, PNom) plus 11 characters per counter column (' | ' and 8 padded
        /// characters) or 7 per tournée or vehicle column (' | ' and 4). Example for type 1 with
        /// LengthID 3, LengthNom 6, LengthPNom 5 and four presence types: 3+1+6+1+5 + 12 + 32 = 60
        /// underscores.
        /// </summary>
        private void FnInitLine()
        {
            if (CBType.SelectedIndex == 0)
            {
                // The extra 11 covers the ' | ' plus 8-character DATE column of type 0 rows.
                line = "".PadRight(LengthID + 1 + LengthNom + 1 + LengthPNom + (3 * frmParent.NbrAct) + (8 * frmParent.NbrAct) + 11, '_');
            }
            else if (CBType.SelectedIndex == 1)
            {
                line = "".PadRight(LengthID + 1 + LengthNom + 1 + LengthPNom + (3 * frmParent.NbrTPres) + (8 * frmParent.NbrTPres), '_');
            }
            else if (CBType.SelectedIndex == 2)
            {
                line = "".PadRight(LengthID + 1 + LengthNom + 1 + LengthPNom + (3 * frmParent.NbrAct) + (8 * frmParent.NbrAct), '_');
            }
            else if (CBType.SelectedIndex == 3)
            {
                line = "".PadRight(LengthID + 1 + LengthNom + 1 + LengthPNom + (3 * frmParent.NbrTournee) + (4 * frmParent.NbrTournee), '_');
            }
            else if (CBType.SelectedIndex == 4)
            {
                line = "".PadRight(LengthID + 1 + LengthNom + 1 + LengthPNom + (3 * frmParent.NbrVehicule) + (4 * frmParent.NbrVehicule), '_');
            }
            else if (CBType.SelectedIndex == 5)
            {
                // Type 5 reuses the type 0 width.
                line = "".PadRight(LengthID + 1 + LengthNom + 1 + LengthPNom + (3 * frmParent.NbrAct) + (8 * frmParent.NbrAct) + 11, '_');
            }
            else if(CBType.SelectedIndex==6)
            {
                // Type 6: the tournée block plus 1 + 10, which equals ' | ' and the 8-character
                // date, then (name block + 1) characters reserved three times for person cells.
                line = "".PadRight(this.LenghtTourneeID + 1 + this.LenghtTournee + 1 + 10, '_') +
                    "".PadRight((this.LengthID + 1 + this.LengthNom + 1 + this.LengthPNom + 1)* 3, '_');
            }
        }

        /// <summary>
        /// Builds the column-title row for types 3 and 4 after counting, listing only the IDs whose
        /// total in tabCounter is nonzero; the body rows skip the same columns, so titles and cells
        /// stay aligned. The blank prefix matches the name block width.
        /// </summary>
        private string FnInitTitleBis(int[] tabCounter)
        {
            string WorkingLine = string.Empty;
            WorkingLine += "\r\n";
            WorkingLine += "".PadLeft(LengthID + 1 + LengthNom + 1 + LengthPNom,' ');
            if (CBType.SelectedIndex == 3)
            {

                for (int i = 0; i < frmParent.NbrTournee; i++)
                {
                    if (tabCounter[i] != 0)
                    {
                        WorkingLine += " | " + frmParent.myTournee[i].ID.PadRight(4, ' ');
                    }
                }
            }
            if (CBType.SelectedIndex == 4)
            {

                for (int i = 0; i < frmParent.NbrVehicule; i++)
                {
                    if (tabCounter[i] != 0)
                    {
                        WorkingLine += " | " + frmParent.myVehicule[i].ID.PadRight(4, ' ');
                    }
                }
            }
            return WorkingLine;
        }

        /// <summary>
        /// Builds the column-title row for every type except 3 and 4, whose titles need the counts
        /// first. It starts with blanks the width of the name block, or for type 6 with ID and
        /// Tournée headings over the tournée block, then adds one ' | '-separated heading per
        /// column of the chosen type.
        /// </summary>
        private string FnInitTitle()
        {
            string WorkingLine = string.Empty;
            WorkingLine += "\r\n";
            if (CBType.SelectedIndex != 6)
            {
                WorkingLine += "".PadLeft(LengthID + 1 + LengthNom + 1 + LengthPNom, ' ');
            }
            else if (CBType.SelectedIndex == 6)
            {
                // PadRight without a character pads with spaces, matching the tournée ID and Nom
                // widths used in type 6 rows.
                WorkingLine +="ID".PadRight(LenghtTourneeID) + " " + "Tournée".PadRight(LenghtTournee);
            }

            if (CBType.SelectedIndex == 0 || CBType.SelectedIndex == 5 || CBType.SelectedIndex == 6)
            {
                WorkingLine += " | " + "DATE".PadRight(8, ' ');
            }

            if (CBType.SelectedIndex == 6)
            {
                WorkingLine += " | PERSONNES";
            }

            if (CBType.SelectedIndex == 5)
            {
                // Three 10-wide headings over the activity name, tournée ID and vehicle ID cells
                // of type 5 rows.
                WorkingLine += " | " + "TYPE".PadRight(10, ' ');
                WorkingLine += " | " + "Tournée".PadRight(10, ' ');
                WorkingLine += " | " + "Véhicule".PadRight(10, ' ');
            }

            if (CBType.SelectedIndex == 0 || CBType.SelectedIndex == 2)
            {

                for (int i = 0; i < frmParent.NbrAct; i++)
                {
                    WorkingLine += " | " + frmParent.myAct[i].Nom.PadRight(8, ' ');
                }
            }

            if (CBType.SelectedIndex == 1)
            {
                for (int i = 0; i < frmParent.NbrTPres; i++)
                {
                    WorkingLine += " | " + frmParent.myTPres[i].Abbrev.PadRight(8, ' ');
                }
            }

            if (CBType.SelectedIndex == 3)
            {
                for (int i = 0; i < frmParent.NbrTournee; i++)
                {
                    WorkingLine += " | " + frmParent.myTournee[i].ID.PadRight(4, ' ');
                }
            }

            if (CBType.SelectedIndex == 4)
            {
                for (int i = 0; i < frmParent.NbrVehicule; i++)
                {
                    WorkingLine += " | " + frmParent.myVehicule[i].ID.PadRight(4, ' ');
                }
            }
            return WorkingLine;
        }

        /// <summary>
        /// Returns the framed header (rule, period, optional person, rule) and, as a side effect,
        /// rebuilds FileName: the start as yyyyMM, then '_' and the stop as yyyyMM when the months
        /// differ, then '_ID_Nom_PNom_' for a single person, then a suffix naming the type. For all
        /// people, one month and type 1 that gives yyyyMM followed by '_Présence'.
        /// </summary>
        private string FnInitHeader()
        {
            string WorkingLine = string.Empty;

            WorkingLine += line;
            WorkingLine += "\r\n";
            WorkingLine += "Statistiques pour la période: " + DTPStart.Value.ToString("MM / yyyy");
            WorkingLine += " > ";
            WorkingLine += DTPStop.Value.ToString("MM / yyyy");
            // Comparing yyyyMM strings tests for the same month and year whatever day the pickers
            // hold.
            if (DTPStart.Value.ToString("yyyyMM") == DTPStop.Value.ToString("yyyyMM"))
            {
                FileName = DTPStart.Value.ToString("yyyyMM");
            }
            else
            {
                FileName = DTPStart.Value.ToString("yyyyMM") + "_" + DTPStop.Value.ToString("yyyyMM");
            }
            
            // Only a real person adds a line and name parts; the trailing empty item adds nothing.
            if (CBPPL.SelectedIndex != CBPPL.Items.Count - 1)
            {
                WorkingLine += "\r\n" + this.frmParent.myPPL[this.CBPPL.SelectedIndex].ID + " " + this.frmParent.myPPL[this.CBPPL.SelectedIndex].Nom + " " + this.frmParent.myPPL[this.CBPPL.SelectedIndex].PNom + " ";
                FileName += "_" + this.frmParent.myPPL[this.CBPPL.SelectedIndex].ID + "_" + this.frmParent.myPPL[this.CBPPL.SelectedIndex].Nom + "_" + this.frmParent.myPPL[this.CBPPL.SelectedIndex].PNom + "_";
            }

            if (CBType.SelectedIndex == 0)
            {
                FileName += "_Complet";
            }
            else if (CBType.SelectedIndex == 1)
            {
                FileName += "_Présence";
            }
            else if (CBType.SelectedIndex == 2)
            {
                FileName += "_Activités";
            }
            else if (CBType.SelectedIndex == 3)
            {
                FileName += "_Tournées";
            }
            else if (CBType.SelectedIndex == 4)
            {
                FileName += "_Camions";
            }
            else if (CBType.SelectedIndex == 5)
            {
                FileName += "_Tournée_et_Véhicules";
            }
            else if (CBType.SelectedIndex == 6)
            {
                FileName += "_Personne_et_Tournée";
            }

            WorkingLine += "\r\n" + line;

            return WorkingLine;
        }

        /// <summary>
        /// The reader over the current text is created before the dialog so the PrintPage handler
        /// can pull lines from it; printing runs only if the user confirms the dialog.
        /// </summary>
        private void FnPrint()
        {
            PrintDocument printDoc = new PrintDocument();
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = printDoc;
            printDoc.PrintPage += new PrintPageEventHandler(this.myPrintDocument_PrintPage);
            myReader = new StringReader(TBDetail.Text);
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printDoc.Print();
            }
        }

        /// <summary>
        /// Line source shared between FnPrint, which creates it, and the PrintPage handler, which
        /// consumes it.
        /// </summary>
        StringReader myReader;
        int NbrLines;
        private void myPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            NbrLines = TBDetail.Lines.Length;

            Font myfont;

            if (NbrLines < 70)
            {
                myfont = new Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
            else if (NbrLines < 80)
            {
                myfont = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
            else if (NbrLines < 90)
            {
                myfont = new Font("Courier New", 7.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
            else 
            {
                myfont = new Font("Courier New", 6F, FontStyle.Regular, GraphicsUnit.Point, 0);
            }

            float linesPerPage = 0;
            Graphics g = e.Graphics;
            string line = myReader.ReadLine();

            float y = 0;
            linesPerPage = e.MarginBounds.Height / myfont.GetHeight(e.Graphics);
            float left = e.MarginBounds.Left;
            float top = e.MarginBounds.Top;

            // Reports over 60 lines start at 10,10 instead of the margin corner, which leaves more
            // of the page for rows.
            if (NbrLines > 60)
            {
                top = (10);
                left = (10);
            }
            StringFormat format = new StringFormat();
            for (int j = 0; j < NbrLines; j++)
            {
                y = top + myfont.GetHeight(e.Graphics) * j;
                g.DrawString(line, myfont, Brushes.Black, left, y, format);
                line = myReader.ReadLine();
            }
            // The format and font are created for each page and disposed here.
            format.Dispose();
            myfont.Dispose();
            e.HasMorePages = false;
        }

        /// <summary>
        /// Writes the text box contents as they are with Encoding.Default, replacing any existing
        /// file because append is false; the suggested name is FileName from the last built header,
        /// and any exception is shown in a message box instead of being thrown.
        /// </summary>
        private void BTSaveAS_Click(object sender, EventArgs e)
        {

            SFD.Filter = @"txt|*.txt";
            SFD.InitialDirectory = @"c:\PelraLio\data\statistics\";
            SFD.FileName = FileName;
            if (SFD.ShowDialog() == DialogResult.OK)
            {
                string f = this.SFD.FileName;
                try
                {
                    StreamWriter sw = new StreamWriter(f, false, System.Text.Encoding.Default);
                    sw.Write(TBDetail.Text);
                    sw.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erreur lors de l'écriture du fichier: " + f + "\r\n" + ex);
                }
            }
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BTPrint_Click(object sender, EventArgs e)
        {
            FnPrint();
        }

        /// <summary>
        /// FnInitLine must come first: the header, legend and closing rule all embed line, so
        /// skipping it would keep the width of the previous report type.
        /// </summary>
        private void BTGenerate_Click(object sender, EventArgs e)
        {
            FnInitLine();
			
            FnGenerateAction();
        }

        /// <summary>
        /// Assembles the report in TBDetail in order: header, title row (types 3 and 4 add theirs
        /// inside FnGenerateReportAllPPL after counting), body, the presence legend for type 1, and
        /// a final rule. Each += reads and rewrites the full text box contents.
        /// </summary>
        private void FnGenerateAction()
        {
            this.FileName = "";

            this.TBDetail.Text = "";
            this.TBDetail.Text += FnInitHeader();
            if (CBType.SelectedIndex != 3 && CBType.SelectedIndex != 4)
            {
                this.TBDetail.Text += FnInitTitle();
            }
            FnGenerateReportAllPPL();
            if (CBType.SelectedIndex == 1)
            {
                this.TBDetail.Text += FnInitLegend();
            }
            this.TBDetail.Text += "\r\n" + line;
        }

        /// <summary>
        /// Lists each presence type as '(Abbrev)Nom', starting a new 'Légende:' line before entries
        /// 4, 8, 12 and 16, so at most four sit on a line up to the twentieth. Example: six
        /// presence types give a line of four and a line of two.
        /// </summary>
        private string FnInitLegend()
        {
            string WorkingLine = String.Empty;
            WorkingLine += "\r\n" + line;
            WorkingLine += "\r\n";
            WorkingLine += "Légende:";
            for (int i = 0; i < frmParent.NbrTPres; i++)
            {
                if (i == 4 || i == 8 || i == 12 || i == 16)
                {
                    WorkingLine += "\r\nLégende:";
                }
                WorkingLine += " (" + frmParent.myTPres[i].Abbrev + ")" + frmParent.myTPres[i].Nom;
            }
            WorkingLine += "\r\n" + line;
            return WorkingLine;
        }

        /// <summary>
        /// Produces the body rows of the chosen report. It loops a up to aStop over the selected
        /// person, or all of myPPL, for types 0 to 5, or over the selected tournée, or all of
        /// myTournee, for type 6. A day record in myDA counts when its YYYYMMDD falls in the
        /// period, it belongs to the person and it has a presence type; most types also require
        /// that type's presence flag. Types 3 and 4 count in a first pass and print in a second,
        /// because their columns depend on totals across everybody.
        /// </summary>
        private void FnGenerateReportAllPPL()
        {
            string WorkingLine = String.Empty;
            string monthStart, monthStop, yearStart, yearStop;
            // Only month and year come from the pickers; the day bounds are supplied below as 01
            // and 31.
            monthStart = DTPStart.Value.ToString("MM");
            monthStop = DTPStop.Value.ToString("MM");
            yearStart = DTPStart.Value.ToString("yyyy");
            yearStop = DTPStop.Value.ToString("yyyy");
            int a = 0;
            int aStart = 0;
            int aStop = 0;

            // A selected item gives a one-step range [index, index + 1); the trailing empty item
            // gives the whole array.
            if (CBType.SelectedIndex != 6)
            {
                if (this.CBPPL.SelectedIndex != this.CBPPL.Items.Count - 1)
                {
                    a = this.CBPPL.SelectedIndex;
                    aStart = this.CBPPL.SelectedIndex;
                    aStop = this.CBPPL.SelectedIndex + 1;
                }
                else
                {
                    a = 0;
                    aStart = 0;
                    aStop = this.frmParent.NbrPPL;
                }
            }
            else if (CBType.SelectedIndex == 6)
            {
                if(this.CBTournee.SelectedIndex!=this.CBTournee.Items.Count-1)
                {
                    a = CBTournee.SelectedIndex;
                    aStart = CBTournee.SelectedIndex;
                    aStop = CBTournee.SelectedIndex + 1;
                }
                else
                {
                    a=0;
                    aStop = frmParent.NbrTournee;
                }
            }

            if(CBType.SelectedIndex==3)
            {
                this.FnInittabCounterTOURN();
            }

            if (CBType.SelectedIndex == 4)
            {
                this.FnInittabCounterVEH();
            }

            // Per-person count per tournée (type 3) or per vehicle (type 4), indexed [person,
            // column]; both dimensions are 99, so person and column indexes must stay below 99.
            int[,] tabCounterUsedTOURN;
            tabCounterUsedTOURN = new int[99, 99];
            if (CBType.SelectedIndex != 6)
            {
              
            while (a < aStop)
            {
                // Clears this person's row before counting.
                for (int j = 0; j < 99; j++)
                {
                    tabCounterUsedTOURN[a, j] = 0;
                }

                if (CBType.SelectedIndex == 0)
                {
                    for (int i = 0; i < frmParent.NbrDA; i++)
                    {
                        // Dates compare as integers: a start in month 03 gives yyyy0301 and a stop
                        // in month 05 gives yyyy0531; using 31 for every month still includes the
                        // stop month's last day since no day number exceeds 31. FnReturnIndice(6,
                        // …) is used as the myTPres index of the record's presence type.
                        if (
                            (int.Parse(frmParent.myDA[i].YYYYMMDD) >= int.Parse(yearStart + monthStart + "01"))
                            && (int.Parse(frmParent.myDA[i].YYYYMMDD) <= int.Parse(yearStop + monthStop + "31"))
                            && (frmParent.myDA[i].IDTPres != string.Empty)
                            && (frmParent.myDA[i].IDEmp == frmParent.myPPL[a].ID)
                            && frmParent.myTPres[frmParent.FnReturnIndice(6, frmParent.myDA[i].IDTPres)].presence
                            )
                        {
                            // Type 0 writes one row per matching day, with X under the column
                            // whose activity ID equals the record's IDActivity and blanks under
                            // the others.
                            WorkingLine += "\r\n" + frmParent.myPPL[a].ID.PadRight(LengthID, ' ') + " " + frmParent.myPPL[a].Nom.PadRight(LengthNom, ' ') + " " + frmParent.myPPL[a].PNom.PadRight(LengthPNom, ' ');
                            WorkingLine += " | " + frmParent.myDA[i].YYYYMMDD.PadRight(8, ' ');
                            for (int j = 0; j < frmParent.NbrAct; j++)
                            {
                                if (frmParent.myAct[j].ID == frmParent.myDA[i].IDActivity)
                                {
                                    WorkingLine += " | " + ("    X ").PadRight(8, ' ');
                                }
                                else
                                {
                                    WorkingLine += " | " + ("  ").PadRight(8, ' ');
                                }
                            }
                        }
                    }
                }
                else if (CBType.SelectedIndex == 1)
                {
                    // Type 1 counts every in-period record with a presence type, present or not,
                    // by presence type index, then writes one row per person with a count for each
                    // presence type, even when all are zero.
                    for (int j = 0; j < 99; j++)
                    {
                        tabCounterDays[j] = 0;
                    }
                    for (int i = 0; i < frmParent.NbrDA; i++)
                    {
                        if (
                            (int.Parse(frmParent.myDA[i].YYYYMMDD) >= int.Parse(yearStart + monthStart + "01"))
                            && (int.Parse(frmParent.myDA[i].YYYYMMDD) <= int.Parse(yearStop + monthStop + "31"))
                            && (frmParent.myDA[i].IDEmp == frmParent.myPPL[a].ID)
                            && (frmParent.myDA[i].IDTPres != string.Empty)
                            )
                        {
                            tabCounterDays[frmParent.FnReturnIndice(6, frmParent.myDA[i].IDTPres)]++;

                        }
                    }
                    WorkingLine += "\r\n" + frmParent.myPPL[a].ID.PadRight(LengthID, ' ') + " " + frmParent.myPPL[a].Nom.PadRight(LengthNom, ' ') + " " + frmParent.myPPL[a].PNom.PadRight(LengthPNom, ' ');
                    for (int j = 0; j < frmParent.NbrTPres; j++)
                    {
                        WorkingLine += " | " + tabCounterDays[j].ToString().PadRight(8, ' ');
                    }
                }
                else if (CBType.SelectedIndex == 2)
                {
                    for (int j = 0; j < 99; j++)
                    {
                        tabCounterDays[j] = 0;
                    }
                    for (int i = 0; i < frmParent.NbrDA; i++)
                    {

                        // Type 2 counts only days whose presence type is flagged presence, each
                        // under the index FnReturnIndice(5, …) gives for its activity.
                        if (
                            (int.Parse(frmParent.myDA[i].YYYYMMDD) >= int.Parse(yearStart + monthStart + "01"))
                            && (int.Parse(frmParent.myDA[i].YYYYMMDD) <= int.Parse(yearStop + monthStop + "31"))
                            && (frmParent.myDA[i].IDEmp == frmParent.myPPL[a].ID)
                            && (frmParent.myDA[i].IDTPres != string.Empty)
                            && frmParent.myTPres[frmParent.FnReturnIndice(6, frmParent.myDA[i].IDTPres)].presence
                            )
                        {
                            tabCounterDays[frmParent.FnReturnIndice(5, frmParent.myDA[i].IDActivity)]++;
                        }
                    }
                    WorkingLine += "\r\n" + frmParent.myPPL[a].ID.PadRight(LengthID, ' ') + " " + frmParent.myPPL[a].Nom.PadRight(LengthNom, ' ') + " " + frmParent.myPPL[a].PNom.PadRight(LengthPNom, ' ');
                    for (int j = 0; j < frmParent.NbrAct; j++)
                    {
                        WorkingLine += " | " + tabCounterDays[j].ToString().PadRight(8, ' ');
                    }
                }
                else if (CBType.SelectedIndex == 3)
                {
                    for (int j = 0; j < 99; j++)
                    {
                        tabCounterDays[j] = 0;
                    }
                    for (int i = 0; i < frmParent.NbrDA; i++)
                    {

                        // A day counts toward a tournée when the person was present, the
                        // activity's NeedTournee is set and IDTournee is filled; it increments the
                        // per-person cell and the overall total. No text is written in this pass.
                        if (
                            (int.Parse(frmParent.myDA[i].YYYYMMDD) >= int.Parse(yearStart + monthStart + "01"))
                            && (int.Parse(frmParent.myDA[i].YYYYMMDD) <= int.Parse(yearStop + monthStop + "31"))
                            && (frmParent.myDA[i].IDEmp == frmParent.myPPL[a].ID)
                            && (frmParent.myDA[i].IDTPres != string.Empty)
                             && (frmParent.myTPres[frmParent.FnReturnIndice(6, frmParent.myDA[i].IDTPres)].presence)
                            && frmParent.myAct[frmParent.FnReturnIndice(5, frmParent.myDA[i].IDActivity)].NeedTournee
                            && frmParent.myDA[i].IDTournee != string.Empty
                            )
                        {
                            tabCounterDays[frmParent.FnReturnIndice(1, frmParent.myDA[i].IDTournee)]++;
                            this.tabCounterTOURN[frmParent.FnReturnIndice(1, frmParent.myDA[i].IDTournee)]++;
                            tabCounterUsedTOURN[a, frmParent.FnReturnIndice(1, frmParent.myDA[i].IDTournee)]++;
                        }
                    }
                }
                else if (CBType.SelectedIndex == 4)
                {
                    for (int j = 0; j < 99; j++)
                    {
                        tabCounterDays[j] = 0;
                    }
                    for (int i = 0; i < frmParent.NbrDA; i++)
                    {

                        // Same rule with IDVeh; the per-person table is reused with vehicle
                        // indexes as columns.
                        if (
                            (int.Parse(frmParent.myDA[i].YYYYMMDD) >= int.Parse(yearStart + monthStart + "01"))
                            && (int.Parse(frmParent.myDA[i].YYYYMMDD) <= int.Parse(yearStop + monthStop + "31"))
                            && (frmParent.myDA[i].IDEmp == frmParent.myPPL[a].ID)
                            && (frmParent.myDA[i].IDTPres != string.Empty)
                            && (frmParent.myTPres[frmParent.FnReturnIndice(6, frmParent.myDA[i].IDTPres)].presence)
                            && frmParent.myAct[frmParent.FnReturnIndice(5, frmParent.myDA[i].IDActivity)].NeedTournee
                            && frmParent.myDA[i].IDVeh != string.Empty
                            )
                        {
                            tabCounterDays[frmParent.FnReturnIndice(2, frmParent.myDA[i].IDVeh)]++;
                            this.tabCounterVEH[frmParent.FnReturnIndice(2, frmParent.myDA[i].IDVeh)]++;
                            tabCounterUsedTOURN[a, frmParent.FnReturnIndice(2, frmParent.myDA[i].IDVeh)]++;
                        }
                    }
                }
               
                // One row per present day with the activity name, followed by the tournée and
                // vehicle IDs when that activity needs a tournée, or two blank 10-wide cells
                // otherwise.
                if (CBType.SelectedIndex == 5)//Report FULL
                {

                    for (int i = 0; i < frmParent.NbrDA; i++)
                    {

                        if (
                            (int.Parse(frmParent.myDA[i].YYYYMMDD) >= int.Parse(yearStart + monthStart + "01"))
                            && (int.Parse(frmParent.myDA[i].YYYYMMDD) <= int.Parse(yearStop + monthStop + "31"))
                            && (frmParent.myDA[i].IDTPres != string.Empty)
                            && (frmParent.myDA[i].IDEmp == frmParent.myPPL[a].ID)
                            && frmParent.myTPres[frmParent.FnReturnIndice(6, frmParent.myDA[i].IDTPres)].presence
                            )
                        {
                            WorkingLine += "\r\n" + frmParent.myPPL[a].ID.PadRight(LengthID, ' ') + " " + frmParent.myPPL[a].Nom.PadRight(LengthNom, ' ') + " " + frmParent.myPPL[a].PNom.PadRight(LengthPNom, ' ');
                            WorkingLine += " | " + frmParent.myDA[i].YYYYMMDD.PadRight(8, ' ');
                            for (int j = 0; j < frmParent.NbrAct; j++)
                            {
                                if (frmParent.myAct[j].ID == frmParent.myDA[i].IDActivity)
                                {
                                    WorkingLine += " | " + frmParent.myAct[j].Nom.PadRight(10);
                                    if (frmParent.myAct[j].NeedTournee)
                                    {
                                        WorkingLine += " | " + frmParent.myDA[i].IDTournee.PadRight(10) + " | " + frmParent.myDA[i].IDVeh.PadRight(10);
                                    }
                                    else
                                    {
                                        WorkingLine += " | " +" ".PadRight(10) + " | " + " ".PadRight(10);
                                    }
                                }
                            }
                        }
                    }
                }
              
                a++;
            }
            }
            
            
            // The title row goes straight into TBDetail here, ahead of the rows in WorkingLine,
            // which are appended at the end. For each tournée a person gets their count, a blank
            // 4-wide cell if only others used it, or no cell if nobody did. Example: totals 5, 0
            // and 2 for three tournées and a person with 3 on the first give ' | 3   ' then a
            // blank cell, with the second tournée skipped.
            if (CBType.SelectedIndex == 3 )
            {
                this.TBDetail.Text += this.FnInitTitleBis(this.tabCounterTOURN);
                // The person range is recomputed the same way as in the first pass.
                if (this.CBPPL.SelectedIndex != this.CBPPL.Items.Count - 1)
                {
                    a = this.CBPPL.SelectedIndex;
                    aStart = this.CBPPL.SelectedIndex;
                    aStop = this.CBPPL.SelectedIndex + 1;
                }
                else
                {
                    a = 0;
                    aStart = 0;
                    aStop = this.frmParent.NbrPPL;
                }
                while (a < aStop)
                {
                    WorkingLine += "\r\n" + frmParent.myPPL[a].ID.PadRight(LengthID, ' ') + " " + frmParent.myPPL[a].Nom.PadRight(LengthNom, ' ') + " " + frmParent.myPPL[a].PNom.PadRight(LengthPNom, ' ');
                    for (int j = 0; j < frmParent.NbrTournee; j++)
                    {
                        if (tabCounterUsedTOURN[a, j] != 0)
                        {
                            WorkingLine += " | " + tabCounterUsedTOURN[a, j].ToString().PadRight(4, ' ');
                        }
                        else if (this.tabCounterTOURN[j] != 0)
                        {
                            WorkingLine += " | " + "".PadRight(4, ' ');
                        }
                    }
                    a++;
                }
            }

            // Same two-step layout as type 3, using the vehicle totals and the same per-person
            // table.
            if (CBType.SelectedIndex == 4 )
            {
                this.TBDetail.Text += this.FnInitTitleBis(this.tabCounterVEH);
                if (this.CBPPL.SelectedIndex != this.CBPPL.Items.Count - 1)
                {
                    a = this.CBPPL.SelectedIndex;
                    aStart = this.CBPPL.SelectedIndex;
                    aStop = this.CBPPL.SelectedIndex + 1;
                }
                else
                {
                    a = 0;
                    aStart = 0;
                    aStop = this.frmParent.NbrPPL;
                }
                while (a < aStop)
                {
                    WorkingLine += "\r\n" + frmParent.myPPL[a].ID.PadRight(LengthID, ' ') + " " + frmParent.myPPL[a].Nom.PadRight(LengthNom, ' ') + " " + frmParent.myPPL[a].PNom.PadRight(LengthPNom, ' ');
                    for (int j = 0; j < frmParent.NbrVehicule; j++)
                    {
                        if(tabCounterUsedTOURN[a,j]!=0)
                        {
                            WorkingLine += " | " + tabCounterUsedTOURN[a, j].ToString().PadRight(4, ' ');
                        }
                        else if (this.tabCounterVEH[j] != 0)
                        {
                            WorkingLine += " | " + "".PadRight(4, ' ');
                        }
                    }
                    a++;
                }
            }

            // For each tournée in range, walks every day from the first of the start month to the
            // last day of the stop month and writes at most one line per day: tournée ID and Nom,
            // the date, then each present person whose record that day names this tournée, limited
            // to the selected person if there is one. Days with nobody produce no line.
            if (CBType.SelectedIndex == 6)
            {
                DateTime DTworkingStart, DTworkingStop;
                while (a < aStop)
                {
                    DTworkingStart = new DateTime(int.Parse(yearStart), int.Parse(monthStart), 1);
                    DTworkingStop = new DateTime(int.Parse(yearStop), int.Parse(monthStop), 1);
                    // The first of the month after the stop month minus one day is the stop
                    // month's last day; for a February stop that is the 28th or the 29th.
                    DTworkingStop = DTworkingStop.AddMonths(+1);
                    DTworkingStop = DTworkingStop.AddDays(-1);

                    while (DTworkingStart.Date.CompareTo(DTworkingStop.Date)<=0)
                    {
                        string tmpLine = string.Empty;
                        for (int i = 0; i < frmParent.NbrDA; i++)
                        {
                            if (frmParent.myDA[i].YYYYMMDD == DTworkingStart.Date.ToString("yyyyMMdd")
                                   && (frmParent.myDA[i].IDTPres != string.Empty))
                            {
                                if (CBPPL.SelectedIndex == CBPPL.Items.Count - 1 ||
                                    (CBPPL.SelectedIndex != CBPPL.Items.Count - 1 && frmParent.myDA[i].IDEmp == frmParent.myPPL[this.CBPPL.SelectedIndex].ID))
                                {
                                    if (frmParent.myDA[i].IDTournee == frmParent.myTournee[a].ID && frmParent.myTPres[frmParent.FnReturnIndice(6, frmParent.myDA[i].IDTPres)].presence)//sur la tourneé
                                    {
                                        // FnReturnIndice(0, IDEmp) gives the myPPL index used to
                                        // print the person.
                                        int j = frmParent.FnReturnIndice(0, frmParent.myDA[i].IDEmp);
                                        // The tournée and date prefix is written only before the
                                        // first person of the day.
                                        if (tmpLine == string.Empty)
                                        {
                                            tmpLine += "\r\n" + frmParent.myTournee[a].ID.PadRight(LenghtTourneeID, ' ') + " " + frmParent.myTournee[a].Nom.PadRight(LenghtTournee, ' ');
                                            tmpLine += " | " + frmParent.myDA[i].YYYYMMDD.PadRight(8, ' ');
                                        }
                                        tmpLine += " | " + frmParent.myPPL[j].ID.PadRight(LengthID, ' ') + " " + frmParent.myPPL[j].Nom.PadRight(LengthNom, ' ') + " " + frmParent.myPPL[j].PNom.PadRight(LengthPNom, ' ');
                                    }
                                }
                            }
                        }
                            WorkingLine += tmpLine;

                            DTworkingStart = DTworkingStart.AddDays(1);
                        }
                    a++;
                    }
            }

            // Everything gathered in WorkingLine is appended in one step, after any title row that
            // types 3 and 4 added.
            this.TBDetail.Text += WorkingLine;
        }

        /// <summary>
        /// AutoScrollMinSize is set to the designer size before the form is resized, so on a
        /// smaller working area the form scrolls instead of cutting off controls. The form then
        /// sits 10 pixels from the top-left corner and fills the working area less 35 pixels each
        /// way.
        /// </summary>
        private void FnSetupScreen()
        {
            this.VScroll = true;
            this.AutoScroll = true;
            this.AutoScrollMinSize = this.Size;
            rect = Screen.PrimaryScreen.WorkingArea;
            this.Left = 10;
            this.Top = 10;
            this.Size = new Size(rect.Width - 35, rect.Height - 35);

        }

        /// <summary>
        /// CBTournee is enabled only for type 6, the only report that reads it.
        /// </summary>
        private void CBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CBType.SelectedIndex == 6)
            {
                this.CBTournee.Enabled = true;
            }
            else
            {
                this.CBTournee.Enabled = false;
            }
        }

        /// <summary>
        /// Passes the report text to TransformToExcel with false for the two flags the show and
        /// print buttons set and the chosen path as the last argument; an exception raised by the
        /// call is shown in a message box.
        /// </summary>
        private void BTSaveXLS_Click(object sender, EventArgs e)
        {
            this.SFD.Filter = @"xls|*.xls";
            this.SFD.InitialDirectory = Application.StartupPath + @"\data\statistics\";
            this.SFD.FileName = FileName;
            if (this.SFD.ShowDialog() == DialogResult.OK)
            {
                string f = this.SFD.FileName;
                try
                {
                    new TransformToExcel(Application.StartupPath, FileName, this.TBDetail.Text, false, false, 0, true, SFD.FileName);
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erreur lors de l'écriture du fichier: " + f + "\r\n" + ex);
                }
            }

        }

        /// <summary>
        /// Same call with Show true, Print false and an empty path.
        /// </summary>
        private void BTShowXLS_Click(object sender, EventArgs e)
        {
            bool Print = false;
            bool Show = true;
            new TransformToExcel(Application.StartupPath, FileName, this.TBDetail.Text, Print, Show, 0, true,"");
        }

        /// <summary>
        /// Same call with Print true, Show false and an empty path.
        /// </summary>
        private void BTPrintXLS_Click(object sender, EventArgs e)
        {
            bool Print = true;
            bool Show = false;
            new TransformToExcel(Application.StartupPath, FileName, this.TBDetail.Text, Print, Show, 0, true,"");
        }

        #region Begin code generated by Visual Studio
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose disposes the child controls added to Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BTClose = new System.Windows.Forms.Button();
            this.BTPrint = new System.Windows.Forms.Button();
            this.BTSaveAS = new System.Windows.Forms.Button();
            this.BTGenerate = new System.Windows.Forms.Button();
            this.CBPPL = new System.Windows.Forms.ComboBox();
            this.TBDetail = new System.Windows.Forms.TextBox();
            this.SFD = new System.Windows.Forms.SaveFileDialog();
            this.DTPStart = new System.Windows.Forms.DateTimePicker();
            this.DTPStop = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CBType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CBTournee = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BTSaveXLS = new System.Windows.Forms.Button();
            this.BTPrintXLS = new System.Windows.Forms.Button();
            this.BTShowXLS = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BTClose
            // 
            this.BTClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTClose.Location = new System.Drawing.Point(852, 72);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(120, 24);
            this.BTClose.TabIndex = 21;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTPrint
            // 
            this.BTPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTPrint.Location = new System.Drawing.Point(852, 42);
            this.BTPrint.Name = "BTPrint";
            this.BTPrint.Size = new System.Drawing.Size(120, 24);
            this.BTPrint.TabIndex = 19;
            this.BTPrint.Text = "Imprimer";
            this.BTPrint.UseVisualStyleBackColor = true;
            this.BTPrint.Click += new System.EventHandler(this.BTPrint_Click);
            // 
            // BTSaveAS
            // 
            this.BTSaveAS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTSaveAS.Location = new System.Drawing.Point(852, 12);
            this.BTSaveAS.Name = "BTSaveAS";
            this.BTSaveAS.Size = new System.Drawing.Size(120, 24);
            this.BTSaveAS.TabIndex = 20;
            this.BTSaveAS.Text = "Enregistrer sous...";
            this.BTSaveAS.UseVisualStyleBackColor = true;
            this.BTSaveAS.Click += new System.EventHandler(this.BTSaveAS_Click);
            // 
            // BTGenerate
            // 
            this.BTGenerate.Location = new System.Drawing.Point(433, 69);
            this.BTGenerate.Name = "BTGenerate";
            this.BTGenerate.Size = new System.Drawing.Size(120, 24);
            this.BTGenerate.TabIndex = 18;
            this.BTGenerate.Text = "Générer";
            this.BTGenerate.UseVisualStyleBackColor = true;
            this.BTGenerate.Click += new System.EventHandler(this.BTGenerate_Click);
            // 
            // CBPPL
            // 
            this.CBPPL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPPL.FormattingEnabled = true;
            this.CBPPL.Location = new System.Drawing.Point(79, 12);
            this.CBPPL.Name = "CBPPL";
            this.CBPPL.Size = new System.Drawing.Size(200, 21);
            this.CBPPL.TabIndex = 16;
            // 
            // TBDetail
            // 
            this.TBDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBDetail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TBDetail.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBDetail.Location = new System.Drawing.Point(12, 116);
            this.TBDetail.Multiline = true;
            this.TBDetail.Name = "TBDetail";
            this.TBDetail.ReadOnly = true;
            this.TBDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBDetail.Size = new System.Drawing.Size(960, 536);
            this.TBDetail.TabIndex = 14;
            // 
            // SFD
            // 
            this.SFD.InitialDirectory = "c:\\PelraLio\\data\\Statistics";
            // 
            // DTPStart
            // 
            this.DTPStart.Location = new System.Drawing.Point(79, 42);
            this.DTPStart.Name = "DTPStart";
            this.DTPStart.Size = new System.Drawing.Size(200, 20);
            this.DTPStart.TabIndex = 22;
            // 
            // DTPStop
            // 
            this.DTPStop.Location = new System.Drawing.Point(79, 68);
            this.DTPStop.Name = "DTPStop";
            this.DTPStop.Size = new System.Drawing.Size(200, 20);
            this.DTPStop.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(32, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 15);
            this.label1.TabIndex = 23;
            this.label1.Text = "Début:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(47, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 15);
            this.label2.TabIndex = 23;
            this.label2.Text = "Fin:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(19, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 15);
            this.label3.TabIndex = 23;
            this.label3.Text = "Personne:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CBType
            // 
            this.CBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBType.FormattingEnabled = true;
            this.CBType.Location = new System.Drawing.Point(353, 12);
            this.CBType.Name = "CBType";
            this.CBType.Size = new System.Drawing.Size(200, 21);
            this.CBType.TabIndex = 24;
            this.CBType.SelectedIndexChanged += new System.EventHandler(this.CBType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(311, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 15);
            this.label4.TabIndex = 23;
            this.label4.Text = "Type:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CBTournee
            // 
            this.CBTournee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTournee.Enabled = false;
            this.CBTournee.FormattingEnabled = true;
            this.CBTournee.Location = new System.Drawing.Point(353, 37);
            this.CBTournee.Name = "CBTournee";
            this.CBTournee.Size = new System.Drawing.Size(200, 21);
            this.CBTournee.TabIndex = 25;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(295, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 15);
            this.label5.TabIndex = 23;
            this.label5.Text = "Tournée:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BTShowXLS);
            this.groupBox1.Controls.Add(this.BTPrintXLS);
            this.groupBox1.Controls.Add(this.BTSaveXLS);
            this.groupBox1.Location = new System.Drawing.Point(662, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(145, 103);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Excel";
            // 
            // BTSaveXLS
            // 
            this.BTSaveXLS.Location = new System.Drawing.Point(6, 45);
            this.BTSaveXLS.Name = "BTSaveXLS";
            this.BTSaveXLS.Size = new System.Drawing.Size(125, 23);
            this.BTSaveXLS.TabIndex = 0;
            this.BTSaveXLS.Text = "Enregistrer sous...";
            this.BTSaveXLS.UseVisualStyleBackColor = true;
            this.BTSaveXLS.Click += new System.EventHandler(this.BTSaveXLS_Click);
            // 
            // BTPrintXLS
            // 
            this.BTPrintXLS.Location = new System.Drawing.Point(6, 74);
            this.BTPrintXLS.Name = "BTPrintXLS";
            this.BTPrintXLS.Size = new System.Drawing.Size(125, 23);
            this.BTPrintXLS.TabIndex = 1;
            this.BTPrintXLS.Text = "Imprimer";
            this.BTPrintXLS.UseVisualStyleBackColor = true;
            this.BTPrintXLS.Click += new System.EventHandler(this.BTPrintXLS_Click);
            // 
            // BTShowXLS
            // 
            this.BTShowXLS.Location = new System.Drawing.Point(6, 16);
            this.BTShowXLS.Name = "BTShowXLS";
            this.BTShowXLS.Size = new System.Drawing.Size(125, 23);
            this.BTShowXLS.TabIndex = 27;
            this.BTShowXLS.Text = "Afficher";
            this.BTShowXLS.UseVisualStyleBackColor = true;
            this.BTShowXLS.Click += new System.EventHandler(this.BTShowXLS_Click);
            // 
            // FrmStats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 664);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CBTournee);
            this.Controls.Add(this.CBType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DTPStop);
            this.Controls.Add(this.DTPStart);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTPrint);
            this.Controls.Add(this.BTSaveAS);
            this.Controls.Add(this.BTGenerate);
            this.Controls.Add(this.CBPPL);
            this.Controls.Add(this.TBDetail);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStats";
            this.ShowInTaskbar = false;
            this.Text = "Statistiques";
            this.Load += new System.EventHandler(this.FrmStats_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

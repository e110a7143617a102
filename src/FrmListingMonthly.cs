/*
 * Builds a fixed-width text report counting, for one chosen person or for all people, the records
 * of each presence type within one month or a whole year. The report is shown in TBDetail, and the
 * user can print it or save it as a text file. All data comes from the parent form's arrays and
 * counts. On load, column widths are measured and the combo boxes are filled, then
 * FnGenerateAction assembles the header, the title row, one row per person and the legend.
 * FnInitHeader also sets FileName, which Save As offers as the default name, and FnPrint creates
 * the reader that the page handler consumes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;


namespace PelraLio
{
    public class FrmListingMonthly : Form
    {

        private Form1 frmParent;
        private string FileName = string.Empty;
        /// <summary>
        /// Separator placed around the header and the legend blocks. Inside the page handler, a
        /// local variable named line hides this field.
        /// </summary>
        private string line = "\r\n___________________________________________________________________________________________";
        /// <summary>
        /// Per-person counts indexed by the presence-type index from frmParent.FnReturnIndice. The
        /// counts are cleared before each person, and only the first NbrTPres slots are printed.
        /// </summary>
        private int[] tabCounterDays = new int[99];
        /// <summary>
        /// Widest ID, Nom and PNom over all people, set by FnInitLenght so that every row and the
        /// title row pad to the same column widths.
        /// </summary>
        private int LengthID;
        private int LengthNom;
        private int LengthPNom;

        private Rectangle rect = new Rectangle();

        /// <summary>
        /// Created in FnPrint over the report text and read line by line by the page handler, so it
        /// must exist before printing starts.
        /// </summary>
        private StringReader myReader;

        private int NbrLines;

        private System.ComponentModel.IContainer components = null;
        private Button BTClose;
        private Button BTPrint;
        private Button BTSaveAS;
        private Button BTGenerate;
        private ComboBox CBPPL;
        private ComboBox CBMonth;
        private NumericUpDown NumYear;
        private TextBox TBDetail;
        private SaveFileDialog SFD;

        public FrmListingMonthly(Form1 frmParent)
        {
            this.InitializeComponent();
            this.frmParent = frmParent;
        }

        /// <summary>
        /// Widths must be measured before any title is padded, and both combo boxes must hold their
        /// items before FnGenerateAction reads their indexes. The strings returned by the two
        /// earlier title and header calls are discarded.
        /// </summary>
        private void FrmListingMonthly_Load(object sender, EventArgs e)
        {
            FnSetupScreen();
            FnInitLenght();
            FnInitTitle();
            FnInitHeader();
            FnFillCBPPL();
            FnFillCBMonth();

            FnGenerateAction();
        }

        /// <summary>
        /// Item i matches myPPL[i], so other methods can index myPPL with SelectedIndex. The blank
        /// last entry, selected by default, means all people; other methods detect it by comparing
        /// the selection with Items.Count - 1.
        /// </summary>
        private void FnFillCBPPL()
        {
            for (int inPPL = 0; inPPL < frmParent.NbrPPL; inPPL++)
            {
                CBPPL.Items.Add(frmParent.myPPL[inPPL].ID + " " + frmParent.myPPL[inPPL].Nom + " " + frmParent.myPPL[inPPL].PNom);
            }
            CBPPL.Items.Add("");
            CBPPL.SelectedIndex = CBPPL.Items.Count - 1;
        }

        /// <summary>
        /// Index 0 (blank) means the whole year. Indexes 1 to 12 equal the month numbers and are
        /// used directly as the two-digit month in the date range.
        /// </summary>
        private void FnFillCBMonth()
        {
            CBMonth.Items.Add("");
            CBMonth.Items.Add("Janvier");
            CBMonth.Items.Add("Février");
            CBMonth.Items.Add("Mars");
            CBMonth.Items.Add("Avril");
            CBMonth.Items.Add("Mai");
            CBMonth.Items.Add("Juin");
            CBMonth.Items.Add("Juillet");
            CBMonth.Items.Add("Août");
            CBMonth.Items.Add("Septembre");
            CBMonth.Items.Add("Octobre");
            CBMonth.Items.Add("Novembre");
            CBMonth.Items.Add("Décembre");
            CBMonth.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the report from scratch. The header comes first and sets FileName. The row
        /// method appends straight to TBDetail, so the legend added afterwards ends the text.
        /// </summary>
        private void FnGenerateAction()
        {
            FileName = "";
            TBDetail.Text = "";

            TBDetail.Text += FnInitHeader();
            TBDetail.Text += FnInitTitle();

            FnGenerateReportAllPPL();
            TBDetail.Text += FnInitLegend();
        }

        private void BTGenerate_Click(object sender, EventArgs e)
        {
            FnGenerateAction();
        }

        private void FnInitLenght()
        {
            LengthID = 0;
            LengthNom = 0;
            LengthPNom = 0;
            for (int inPPL = 0; inPPL < frmParent.NbrPPL; inPPL++)
            {
                if (frmParent.myPPL[inPPL].ID.Length > LengthID)
                    LengthID = frmParent.myPPL[inPPL].ID.Length;

                if (frmParent.myPPL[inPPL].Nom.Length > LengthNom)
                    LengthNom = frmParent.myPPL[inPPL].Nom.Length;

                if (frmParent.myPPL[inPPL].PNom.Length > LengthPNom)
                    LengthPNom = frmParent.myPPL[inPPL].PNom.Length;
            }
        }

        /// <summary>
        /// The leading blanks equal the three name-column widths plus two spaces, so each " | "
        /// column lines up with the counts in the rows. For example, widths 4, 6 and 5 give 17
        /// blanks.
        /// </summary>
        private string FnInitTitle()
        {
            string strTitle = string.Empty;
            strTitle += "\r\n";
            strTitle += "".PadLeft((LengthID + 1 + LengthNom + 1 + LengthPNom), ' ');
            for (int inTPres = 0; inTPres < frmParent.NbrTPres; inTPres++)
            {
                strTitle += " | " + frmParent.myTPres[inTPres].Abbrev.PadRight(4, ' ');
            }


            return strTitle;
        }

        /// <summary>
        /// Besides returning the text, sets FileName. For example, March 2015 with a person
        /// selected gives "2015_Mars_" followed by ID, Nom and PNom, each ending in an underscore.
        /// The whole year with all people gives "2015".
        /// </summary>
        private string FnInitHeader()
        {
            string strHeader = string.Empty;
            strHeader += line;
            strHeader += "\r\n";
            if (CBMonth.SelectedIndex != 0)
            {
                strHeader += CBMonth.Text + " " + NumYear.Value.ToString();
                FileName = NumYear.Value.ToString() + "_" + CBMonth.Text;
            }
            else
            {
                strHeader += "Année " + NumYear.Value.ToString();
                FileName = NumYear.Value.ToString();
            }

            if (CBPPL.SelectedIndex != CBPPL.Items.Count - 1)
            {
                strHeader += "\r\n" + frmParent.myPPL[CBPPL.SelectedIndex].ID + " "
                                    + frmParent.myPPL[CBPPL.SelectedIndex].Nom + " "
                                    + frmParent.myPPL[CBPPL.SelectedIndex].PNom + " ";
                FileName += "_" + frmParent.myPPL[CBPPL.SelectedIndex].ID + "_"
                                + frmParent.myPPL[CBPPL.SelectedIndex].Nom + "_"
                                + frmParent.myPPL[CBPPL.SelectedIndex].PNom + "_";
            }

            strHeader += line;

            return strHeader;
        }

        /// <summary>
        /// Entries run four per line: a new "Légende:" line starts before indexes 4, 8, 12 and 16.
        /// From index 17 on, entries stay on that last line.
        /// </summary>
        private string FnInitLegend()
        {
            string strLegend = string.Empty;
            strLegend += line;
            strLegend += "\r\n";
            strLegend += "Légende:";
            for (int inTPres = 0; inTPres < frmParent.NbrTPres; inTPres++)
            {
                if (inTPres == 4 || inTPres == 8 || inTPres == 12 || inTPres == 16)
                    strLegend += "\r\nLégende:";

                strLegend += " (" + frmParent.myTPres[inTPres].Abbrev + ")" + frmParent.myTPres[inTPres].Nom;
            }
            strLegend += line;

            return strLegend;
        }

        private void FnGenerateReportAllPPL()
        {
            string strData = string.Empty;
            string strMonth1, strMonth2, strYear;
            int inStart, inEnd;

            // The month index becomes two digits: 3 gives "03" and 11 gives "11". Index 0 gives
            // "00", which is replaced by the range "01" to "12".
            if (CBMonth.SelectedIndex.ToString().Length == 1)
            {
                strMonth1 = "0" + CBMonth.SelectedIndex.ToString();
                strMonth2 = "0" + CBMonth.SelectedIndex.ToString();
            }
            else
            {
                strMonth1 = CBMonth.SelectedIndex.ToString();
                strMonth2 = CBMonth.SelectedIndex.ToString();
            }

            if (strMonth1 == "00" && strMonth2 == "00")
            {
                strMonth1 = "01";
                strMonth2 = "12";
            }

            strYear = NumYear.Value.ToString();


            // A real person restricts the loop to that single index; the blank last entry runs the
            // loop over every person.
            if (CBPPL.SelectedIndex != CBPPL.Items.Count - 1)
            {
                inStart = CBPPL.SelectedIndex;
                inEnd = CBPPL.SelectedIndex + 1;
            }
            else
            {
                inStart = 0;
                inEnd = frmParent.NbrPPL;
            }


            for (; inStart < inEnd; inStart++)
            {
                for (int inCounter = 0; inCounter < 99; inCounter++)
                    tabCounterDays[inCounter] = 0;

              
                // Dates are compared as YYYYMMDD integers. March 2015 spans 20150301 to 20150331,
                // and the day bound of 31 covers every month. Records with an empty type are
                // skipped, and int.Parse throws if a date is not numeric.
                for (int inDA = 0; inDA < frmParent.NbrDA; inDA++)
                {
                    if (int.Parse(frmParent.myDA[inDA].YYYYMMDD) >= int.Parse(strYear + strMonth1 + "01") && int.Parse(frmParent.myDA[inDA].YYYYMMDD) <= int.Parse(strYear + strMonth2 + "31") && frmParent.myDA[inDA].IDEmp == frmParent.myPPL[inStart].ID && frmParent.myDA[inDA].IDTPres != string.Empty)
                    {
                        tabCounterDays[frmParent.FnReturnIndice(6, frmParent.myDA[inDA].IDTPres)]++;
                    }
                }


                // The names are padded to the measured widths, followed by one count per presence
                // type in the same order and width as the title row.
                strData += "\r\n" + frmParent.myPPL[inStart].ID.PadRight(LengthID, ' ') + " "
                +frmParent.myPPL[inStart].Nom.PadRight(LengthNom, ' ') + " "
                +frmParent.myPPL[inStart].PNom.PadRight(LengthPNom , ' ');

                for (int inTPres = 0; inTPres < frmParent.NbrTPres; inTPres++)
                {
                    strData += " | " + tabCounterDays[inTPres].ToString().PadRight(4, ' ');
                }

            }



             TBDetail.Text += strData;
        }

        /// <summary>
        /// For every trip in the same date range, adds the selected person's PNom once for each of
        /// the trip's ten IDEmp slots that matches. The result is appended to TBDetail, and a real
        /// person must be selected.
        /// </summary>
        private void FnGenerateReport()
        {
            string strRet = string.Empty;
            string strMonth1, strMonth2, strYear;

            if (CBMonth.SelectedIndex.ToString().Length == 1)
            {
                strMonth1 = "0" + CBMonth.SelectedIndex.ToString();
                strMonth2 = "0" + CBMonth.SelectedIndex.ToString();
            }
            else
            {
                strMonth1 = CBMonth.SelectedIndex.ToString();
                strMonth2 = CBMonth.SelectedIndex.ToString();
            }

            if (strMonth1 == "00" && strMonth2 == "00")
            {
                strMonth1 = "01";
                strMonth2 = "12";
            }

            strYear = NumYear.Value.ToString();


            for (int inTrip = 0; inTrip < frmParent.NbrTrip; inTrip++)
            {
                if (int.Parse(frmParent.myTrip[inTrip].YYYYMMDD) >= int.Parse(strYear + strMonth1 + "01") && int.Parse(frmParent.myTrip[inTrip].YYYYMMDD) <= int.Parse(strYear + strMonth2 + "31"))
                    for (int inEmp = 0; inEmp < 10; inEmp++)
                    {
                        if (frmParent.myTrip[inTrip].IDEmp[inEmp] == frmParent.myPPL[CBPPL.SelectedIndex].ID)
                        {
                            strRet += "\r\n" + frmParent.myPPL[CBPPL.SelectedIndex].PNom;
                        }
                    }
            }

            TBDetail.Text += strRet;
        }

        private void BTPrint_Click(object sender, EventArgs e)
        {
            FnPrint();
        }

        /// <summary>
        /// The reader is built over the current text before the dialog opens. Print then raises
        /// PrintPage, which consumes that reader.
        /// </summary>
        private void FnPrint()
        {
            PrintDocument p = new PrintDocument();
            PrintDialog pd = new PrintDialog();
            pd.Document = p;
            p.PrintPage += new PrintPageEventHandler(this.myPrintDocument_PrintPage);
            myReader = new StringReader(TBDetail.Text);

            if (pd.ShowDialog() == DialogResult.OK)
            {
                p.Print();
            }
        }

        private void myPrintDocument_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linePos;
            float yPos;
            float leftMargin;
            NbrLines = TBDetail.Lines.Length;

            Font F;

            if (NbrLines < 70)
                F = new Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
            else if (NbrLines < 80)
                F = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            else if (NbrLines < 90)
                F = new Font("Courier New", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            else
                F = new Font("Courier New", 6, FontStyle.Regular, GraphicsUnit.Point, 0);

            Graphics g = ev.Graphics;
            string line = myReader.ReadLine();



            leftMargin = ev.MarginBounds.Left;
            yPos = ev.MarginBounds.Top;

            // Above 60 lines, the margins are ignored and drawing starts at 10, 10 to gain room.
            if (NbrLines > 60)
            {
                yPos = 10;
                leftMargin = 10;
            }

            StringFormat format = new StringFormat();
            // Line n is drawn at yPos plus n font heights. Each line is read after the previous
            // one is drawn, and all lines go on this single page.
            for (int count = 0; count < NbrLines; count++)
            {
                linePos = yPos + (F.GetHeight(ev.Graphics) * count);
                g.DrawString(line, F, Brushes.Black, leftMargin, linePos, format);
                line = myReader.ReadLine();
            }
            format.Dispose();
            F.Dispose();




            ev.HasMorePages = false;
        }

        /// <summary>
        /// The default name is the FileName set by the last header. The file is overwritten in the
        /// system default encoding, and a write error is shown in a message box.
        /// </summary>
        private void BTSaveAS_Click(object sender, EventArgs e)
        {
            SFD.Filter = "txt|*.txt";
            SFD.InitialDirectory = "c:\\PelraLio\\data\\listings\\";
            SFD.FileName = FileName;

            if (SFD.ShowDialog() == DialogResult.OK)
            {
                string strFileName = SFD.FileName;

                try
                {
                    StreamWriter sw = new StreamWriter(strFileName, false, Encoding.Default);
                    sw.Write(TBDetail.Text);
                    sw.Close();
                }
                catch (Exception excecp)
                {
                    MessageBox.Show("Erreur lors de l'écriture du fichier: " + strFileName + "\r\n" + excecp);

                }

            }
        }

        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CBPPL_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void CBMonth_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void NumYear_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// AutoScrollMinSize takes the size before the form is resized, so the form scrolls if its
        /// new size is smaller than the design size. The form is then sized to the working area
        /// less 35 pixels in each direction.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The year is limited to 2010 through 2100 and starts at 2010. The report box is
        /// read-only, multiline and monospaced, which keeps the padded columns aligned.
        /// </summary>
        private void InitializeComponent()
        {
            this.BTClose = new System.Windows.Forms.Button();
            this.BTPrint = new System.Windows.Forms.Button();
            this.BTSaveAS = new System.Windows.Forms.Button();
            this.BTGenerate = new System.Windows.Forms.Button();
            this.CBPPL = new System.Windows.Forms.ComboBox();
            this.CBMonth = new System.Windows.Forms.ComboBox();
            this.NumYear = new System.Windows.Forms.NumericUpDown();
            this.TBDetail = new System.Windows.Forms.TextBox();
            this.SFD = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.NumYear)).BeginInit();
            this.SuspendLayout();
            // 
            // BTClose
            // 
            this.BTClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTClose.Location = new System.Drawing.Point(626, 40);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(120, 24);
            this.BTClose.TabIndex = 13;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // BTPrint
            // 
            this.BTPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTPrint.Location = new System.Drawing.Point(500, 41);
            this.BTPrint.Name = "BTPrint";
            this.BTPrint.Size = new System.Drawing.Size(120, 24);
            this.BTPrint.TabIndex = 11;
            this.BTPrint.Text = "Imprimer";
            this.BTPrint.UseVisualStyleBackColor = true;
            this.BTPrint.Click += new System.EventHandler(this.BTPrint_Click);
            // 
            // BTSaveAS
            // 
            this.BTSaveAS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTSaveAS.Location = new System.Drawing.Point(626, 10);
            this.BTSaveAS.Name = "BTSaveAS";
            this.BTSaveAS.Size = new System.Drawing.Size(120, 24);
            this.BTSaveAS.TabIndex = 12;
            this.BTSaveAS.Text = "Enregistrer sous...";
            this.BTSaveAS.UseVisualStyleBackColor = true;
            this.BTSaveAS.Click += new System.EventHandler(this.BTSaveAS_Click);
            // 
            // BTGenerate
            // 
            this.BTGenerate.Location = new System.Drawing.Point(257, 41);
            this.BTGenerate.Name = "BTGenerate";
            this.BTGenerate.Size = new System.Drawing.Size(120, 24);
            this.BTGenerate.TabIndex = 10;
            this.BTGenerate.Text = "Générer";
            this.BTGenerate.UseVisualStyleBackColor = true;
            this.BTGenerate.Click += new System.EventHandler(this.BTGenerate_Click);
            // 
            // CBPPL
            // 
            this.CBPPL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPPL.FormattingEnabled = true;
            this.CBPPL.Location = new System.Drawing.Point(20, 14);
            this.CBPPL.Name = "CBPPL";
            this.CBPPL.Size = new System.Drawing.Size(163, 21);
            this.CBPPL.TabIndex = 8;
            this.CBPPL.SelectedIndexChanged += new System.EventHandler(this.CBPPL_SelectedIndexChanged);
            // 
            // CBMonth
            // 
            this.CBMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBMonth.FormattingEnabled = true;
            this.CBMonth.Location = new System.Drawing.Point(20, 41);
            this.CBMonth.Name = "CBMonth";
            this.CBMonth.Size = new System.Drawing.Size(163, 21);
            this.CBMonth.TabIndex = 9;
            this.CBMonth.SelectedIndexChanged += new System.EventHandler(this.CBMonth_SelectedIndexChanged);
            // 
            // NumYear
            // 
            this.NumYear.Location = new System.Drawing.Point(189, 41);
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
            this.NumYear.TabIndex = 7;
            this.NumYear.Value = new decimal(new int[] {
            2010,
            0,
            0,
            0});
            this.NumYear.ValueChanged += new System.EventHandler(this.NumYear_ValueChanged);
            // 
            // TBDetail
            // 
            this.TBDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBDetail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TBDetail.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBDetail.Location = new System.Drawing.Point(20, 83);
            this.TBDetail.Multiline = true;
            this.TBDetail.Name = "TBDetail";
            this.TBDetail.ReadOnly = true;
            this.TBDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBDetail.Size = new System.Drawing.Size(726, 435);
            this.TBDetail.TabIndex = 6;
            // 
            // SFD
            // 
            this.SFD.InitialDirectory = "c:\\PelraLio\\data\\Listings";
            // 
            // FrmListingMonthly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 528);
            this.ControlBox = false;
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.BTPrint);
            this.Controls.Add(this.BTSaveAS);
            this.Controls.Add(this.BTGenerate);
            this.Controls.Add(this.CBPPL);
            this.Controls.Add(this.CBMonth);
            this.Controls.Add(this.NumYear);
            this.Controls.Add(this.TBDetail);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListingMonthly";
            this.ShowInTaskbar = false;
            this.Text = "Listing récapitulatif";
            this.Load += new System.EventHandler(this.FrmListingMonthly_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

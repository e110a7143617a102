/*
 * Shows and edits the day entries of one employee held in the parent Form1 (its myPPL, mySDay and
 * NbrSDay). Load fills both combo boxes and then the listing. The modify button walks every day
 * from the start calendar to the stop calendar and creates, retypes or deletes that employee's
 * entry for each day, then rebuilds the listing and has the parent refresh.
 */
using System;

using System.Windows.Forms;

namespace PelraLio
{
    public partial class FrmSDay : Form {
        private Form1 frmParent;
        /// <summary>
        /// Index into frmParent.myPPL of the employee; entries are matched on that employee's ID.
        /// </summary>
        int PPLNR;
        public FrmSDay(Form1 frmParent, int PPLNR) {
            InitializeComponent();
            this.PPLNR=PPLNR;
            this.frmParent = frmParent;
        }

        /// <summary>
        /// The month combo must be filled before the listing, because FNFillTBDetail reads its
        /// SelectedIndex, which is 0 only after FnFillCBMonth.
        /// </summary>
        private void FrmSDay_Load(object sender, EventArgs e) {
            FnFillCBTypeSDay();
            FnFillCBMonth();
            FNFillTBDetail();
        }
        /// <summary>
        /// Rebuilds the listing from scratch, one line per entry. Month index 0 lists every entry
        /// of any year. Otherwise the month index equals the month number, so "20150312" is listed
        /// for index 3 (Mars) with year 2015.
        /// </summary>
        private void FNFillTBDetail() {
            TBDetail.Text = "";            
            for (int i = 0; i < frmParent.NbrSDay; i++) {
                if (frmParent.myPPL[this.PPLNR].ID == frmParent.mySDay[i].IDEmp) {
                    if (this.CBMonth.SelectedIndex == 0) {
                        TBDetail.Text = TBDetail.Text
                            + "\r\n" + frmParent.mySDay[i].YYYYMMDD
                            + " : " + frmParent.FnReturnDayType(frmParent.mySDay[i].TypeDay, 0);
                    } else {
                        if (int.Parse(frmParent.mySDay[i].YYYYMMDD.Substring(4, 2)) == this.CBMonth.SelectedIndex
                            && int.Parse(frmParent.mySDay[i].YYYYMMDD.Substring(0, 4)) == this.NumYear.Value) {
                            TBDetail.Text = TBDetail.Text
                                + "\r\n" + frmParent.mySDay[i].YYYYMMDD
                                + " : " + frmParent.FnReturnDayType(frmParent.mySDay[i].TypeDay, 0);
                        }
                    }
                }
            }
        }
        private void FnFillCBMonth() {
            this.CBMonth.Items.Add("");
            this.CBMonth.Items.Add("Janvier");
            this.CBMonth.Items.Add("Février");
            this.CBMonth.Items.Add("Mars");
            this.CBMonth.Items.Add("Avril");
            this.CBMonth.Items.Add("Mai");
            this.CBMonth.Items.Add("Juin");
            this.CBMonth.Items.Add("Juillet");
            this.CBMonth.Items.Add("Août");
            this.CBMonth.Items.Add("Septembre");
            this.CBMonth.Items.Add("Octobre");
            this.CBMonth.Items.Add("Novembre");
            this.CBMonth.Items.Add("Décembre");
            this.CBMonth.SelectedIndex = 0;
        }
        private void FnFillCBTypeSDay() {
            for (int i = 0; i < 5; i++) {
                this.CBTypeSDay.Items.Add(frmParent.FnReturnDayType(i, 0));
            }
            // The empty last item (index 5) stands for no type; other indexes are stored directly
            // as TypeDay.
            this.CBTypeSDay.Items.Add("");
            this.CBTypeSDay.SelectedIndex = this.CBTypeSDay.Items.Count - 1;
        }
        private void BTMod_Click(object sender, EventArgs e) {
            DateTime DTCal;
            // Dates are compared as yyyyMMdd integers, so the range includes the stop day, and a
            // stop date before the start date runs no iteration.
            for (DTCal = new DateTime(CalSta.SelectionStart.Year, CalSta.SelectionStart.Month, CalSta.SelectionStart.Day); 
                int.Parse(DTCal.ToString("yyyyMMdd")) <= int.Parse((new DateTime(CalSto.SelectionStart.Year
                    , CalSto.SelectionStart.Month, CalSto.SelectionStart.Day)).ToString("yyyyMMdd"))
                ; DTCal = DTCal.AddDays(1)) {
                    int iCPT = frmParent.FnReturnIndice(4,DTCal.ToString("yyyyMMdd") + "|" + frmParent.myPPL[this.PPLNR].ID);
                // 999999 is taken as no existing entry for this day and employee; with the empty
                // type selected nothing is created.
                if (iCPT==999999) {
                    if (this.CBTypeSDay.SelectedIndex != this.CBTypeSDay.Items.Count - 1) {
                        frmParent.FnCreateSDay(frmParent.myPPL[this.PPLNR].ID, DTCal.ToString("yyyyMMdd"), (int)DTCal.DayOfWeek, this.CBTypeSDay.SelectedIndex);
                    }
                } else {
                    if (this.CBTypeSDay.SelectedIndex != this.CBTypeSDay.Items.Count - 1) {
                        frmParent.mySDay[iCPT].TypeDay = this.CBTypeSDay.SelectedIndex;
                    } else {
                        frmParent.FnDeleteSDay(iCPT);
                    }
                }
            }
            this.FNFillTBDetail();
            frmParent.FnRefreshFLPSDay(99);
        }
        private void CalSta_DateChanged(object sender, DateRangeEventArgs e) {
            // Makes the range a single day until the stop date is changed.
            CalSto.SelectionStart = CalSta.SelectionStart;
        }
        private void BTGenerate_Click(object sender, EventArgs e) {
            FNFillTBDetail();
        }
        private void BTClose_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}

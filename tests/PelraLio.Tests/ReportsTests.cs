using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PelraLio.Tests
{
    /// <summary>
    /// The week summary, the statistics and the monthly listing, printed on the printer stand-in.
    /// </summary>
    public class ReportsTests : Ui
    {
        /// <summary>
        /// March 2025: person 1 present on the 3rd (Livraison, T1, V1) and the 4th (Route, T2,
        /// V1), person 2 ill on the 3rd, person 3 present at the office on the 3rd; and person 1
        /// present on 28 February (Livraison, T1, V1).
        /// </summary>
        private static Form1 StartWithMarch()
        {
            Form1 main = Start(true);
            // The day-of-week argument uses Monday = 0: the 3rd is a Monday, the 4th a Tuesday and
            // 28 February a Friday.
            main.FnCreateDA("1", "1", "20250303", 0, "1", "3", "T1", "V1");
            main.FnCreateDA("2", "1", "20250304", 1, "1", "4", "T2", "V1");
            main.FnCreateDA("3", "2", "20250303", 0, "3", "", "", "");
            main.FnCreateDA("4", "3", "20250303", 0, "1", "1", "", "");
            main.FnCreateDA("5", "1", "20250228", 4, "1", "3", "T1", "V1");
            return main;
        }

        [Fact]
        public void TheWeekSummaryGroupsEachDayByPersonPresenceActivityAndRoute()
        {
            Form1 main = StartWithMarch();
            main.ACTUALDATEREFERENCE = new DateTime(2025, 3, 5);
            // Going forward and back redraws the month around the new reference date.
            Click(main, "BTMonthNext");
            Click(main, "BTMonthPrev");
            Tab(main, 1);
            string[] days = new string[5];
            string full = null, big = null;
            bool back = false;
            OnModal<FrmSummaryWeek>(() => Click(main, "BTSummary"), sum =>
            {
                TextBox[] tb = Get<TextBox[]>(sum, "TBDay");
                for (int k = 1; k <= 4; k++)
                {
                    // Indexes 1 to 4 group by person, presence, activity and route. Each choice
                    // needs BTGen before the day boxes change.
                    Get<ComboBox>(sum, "CBSum").SelectedIndex = k;
                    Click(sum, "BTGen");
                    days[k] = tb[0].Text + "#" + tb[1].Text;
                }
                Button[] buttons = Get<Button[]>(sum, "BTShowBigDay");
                // The first click shows the Monday in TBFull and the second one restores the day
                // boxes.
                buttons[0].PerformClick();
                full = Get<TextBox>(sum, "TBFull").Text;
                big = buttons[3].Text;
                buttons[0].PerformClick();
                back = tb[0].Visible && !Get<TextBox>(sum, "TBFull").Visible;
                Click(sum, "BTClose");
            });
            string line = "\r\n------------------------";
            string monday = "Lundi\r\n03/03/2025", tuesday = "Mardi\r\n04/03/2025";
            Assert.Equal(monday + line + "\r\n1 Dupont\r\n P Livraison\r\n T1 V1" + line + "\r\n2 Martin\r\n M \r\n  " + line + "\r\n3 Durand\r\n P Bureau\r\n  "
                + "#" + tuesday + line + "\r\n1 Dupont\r\n P Route\r\n T2 V1", days[1]);
            Assert.Equal(monday + line + "\r\nPrésent\r\n 1 Dupont\r\n 3 Durand" + line + "\r\nMaladie\r\n 2 Martin"
                + "#" + tuesday + line + "\r\nPrésent\r\n 1 Dupont", days[2]);
            Assert.Equal(monday + line + "\r\nBureau\r\n 3 Durand" + line + "\r\nLivraison\r\n 1 Dupont"
                + "#" + tuesday + line + "\r\nRoute\r\n 1 Dupont", days[3]);
            // Only records with a route appear when grouped by route, so Durand's office day and
            // Martin's sick day are left out.
            Assert.Equal(monday + line + "\r\nT1 Nord\r\n 1 Dupont V1" + "#" + tuesday + line + "\r\nT2 Sud\r\n 1 Dupont V1", days[4]);
            Assert.Equal(monday + "\r\n------------------------------------------------------------------------\r\nT1 Nord\r\n [1] Jean Dupont | V1", full);
            Assert.Equal("Réduire", big);
            Assert.True(back);
        }

        [Fact]
        public void StatisticsAreGeneratedSavedAsTextAndExportedThroughExcel()
        {
            Form1 main = StartWithMarch();
            string text = Path.GetFullPath("stats.txt"), xls = Path.GetFullPath("stats.xls");
            string report = null, printed = null, shownFile = null;
            int jobs = PrintJobs();
            StringWriter console = new StringWriter();
            TextWriter stdout = Console.Out;
            OnModal<FrmStats>(() => Menu(main, 3, 0), stats =>
            {
                // Start and stop are the same day, yet the 3rd and 4th are counted and 28 February
                // is not: the period is taken by whole months.
                Get<DateTimePicker>(stats, "DTPStart").Value = new DateTime(2025, 3, 1);
                Get<DateTimePicker>(stats, "DTPStop").Value = new DateTime(2025, 3, 1);
                Click(stats, "BTGenerate");
                report = Get<TextBox>(stats, "TBDetail").Text;
                SaveFileDialog sfd = Get<SaveFileDialog>(stats, "SFD");
                OnModal<Form>(() => Click(stats, "BTSaveAS"), d => SaveAs(sfd, text));
                OnModal<Form>(() => Click(stats, "BTSaveXLS"), d => SaveAs(sfd, xls));
                // BTShowXLS writes this file under the start-up folder. It is deleted in the
                // finally block so runs do not leave it behind.
                shownFile = Path.Combine(Application.StartupPath, "data\\xls\\" + Get<string>(stats, "FileName") + ".xls");
                // BTPrintXLS output is read from the console, so Console.Out is swapped here and
                // put back in the finally block.
                Console.SetOut(console);
                try
                {
                    Click(stats, "BTPrintXLS");
                    printed = console.ToString();
                    Click(stats, "BTShowXLS");
                    Assert.True(File.Exists(shownFile));
                }
                finally
                {
                    Console.SetOut(stdout);
                    File.Delete(shownFile);
                }
                Print(stats, "BTPrint");
                Click(stats, "BTClose");
            });
            // Only BTPrint adds a print job, so BTPrintXLS adds none.
            Assert.Equal(jobs + 1, PrintJobs());
            Assert.Contains("\r\n1 DUPONT JEAN  | 20250303 |          |          |     X    |         ", report.ToUpper());
            Assert.Contains("\r\n3 DURAND MARIE | 20250303 |     X    |          |          |         ", report.ToUpper());
            Assert.DoesNotContain("20250228", report);
            // Martin's only March record is a sick day, and it gives no row in this report.
            Assert.DoesNotContain("2 MARTIN", report.ToUpper());
            Assert.Equal(report, File.ReadAllText(text));
            // The XLS file keeps the text columns but separates them with tabs instead of " | ".
            string row = "1 Dupont Jean  \t 20250303 \t          \t          \t     X    \t         ";
            Assert.Contains(row, File.ReadAllText(xls), StringComparison.OrdinalIgnoreCase);
            Assert.Contains(row, printed, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void EachStatisticsTypeCountsItsRecordsWithinTheFilters()
        {
            Form1 main = StartWithMarch();
            string[] reports = new string[10];
            OnModal<FrmStats>(() => Menu(main, 3, 0), stats =>
            {
                ComboBox type = Get<ComboBox>(stats, "CBType"), person = Get<ComboBox>(stats, "CBPPL"), route = Get<ComboBox>(stats, "CBTournee");
                Get<DateTimePicker>(stats, "DTPStart").Value = new DateTime(2025, 3, 1);
                Get<DateTimePicker>(stats, "DTPStop").Value = new DateTime(2025, 3, 1);
                for (int k = 0; k < 7; k++)
                {
                    type.SelectedIndex = k;
                    Click(stats, "BTGenerate");
                    reports[k] = Get<TextBox>(stats, "TBDetail").Text.ToUpper();
                }
                route.SelectedIndex = 1;
                Click(stats, "BTGenerate");
                reports[7] = Get<TextBox>(stats, "TBDetail").Text.ToUpper();
                type.SelectedIndex = 0;
                person.SelectedIndex = 2;
                Click(stats, "BTGenerate");
                reports[8] = Get<TextBox>(stats, "TBDetail").Text.ToUpper();
                person.SelectedIndex = 0;
                Get<DateTimePicker>(stats, "DTPStart").Value = new DateTime(2025, 2, 1);
                Click(stats, "BTGenerate");
                reports[9] = Get<TextBox>(stats, "TBDetail").Text.ToUpper();
                Click(stats, "BTClose");
            });
            // Type 1 counts presence types per person: 2 present days for Dupont and 1 sick day
            // for Martin. The February day falls outside the period.
            Assert.Contains("\r\n1 DUPONT JEAN  | 2        | 0        | 0        | 0       ", reports[1]);
            Assert.Contains("\r\n2 MARTIN PAUL  | 0        | 0        | 1        | 0       ", reports[1]);
            Assert.Contains("LÉGENDE: (P)PRÉSENT (C)CONGÉ (M)MALADIE (CT)CHÔMAGE", reports[1]);
            // Type 2 counts activities, one Livraison and one Route for Dupont.
            Assert.Contains("\r\n1 DUPONT JEAN  | 0        | 0        | 1        | 1       ", reports[2]);
            // Route and vehicle types have one column for each value used in the period: T1 and
            // T2, and only V1.
            Assert.Contains("\r\n               | T1   | T2  \r\n", reports[3]);
            Assert.Contains("\r\n1 DUPONT JEAN  | 1    | 1   ", reports[3]);
            Assert.Contains("\r\n3 DURAND MARIE |      |     ", reports[3]);
            Assert.Contains("\r\n               | V1  \r\n", reports[4]);
            Assert.Contains("\r\n1 DUPONT JEAN  | 2   ", reports[4]);
            Assert.Contains("\r\n1 DUPONT JEAN  | 20250304 | ROUTE      | T2         | V1        ", reports[5]);
            Assert.Contains("\r\n3 DURAND MARIE | 20250303 | BUREAU     |            |           ", reports[5]);
            Assert.Contains("\r\nT1 NORD  | 20250303 | 1 DUPONT JEAN ", reports[6]);
            Assert.Contains("\r\nT2 SUD   | 20250304 | 1 DUPONT JEAN ", reports[6]);
            // Route index 1 keeps only T2 trips.
            Assert.DoesNotContain("T1 NORD  |", reports[7]);
            Assert.Contains("\r\nT2 SUD   | 20250304 | 1 DUPONT JEAN ", reports[7]);
            // Person index 2 keeps only Durand. Index 0 lifts the person filter again.
            Assert.Contains("\r\n3 DURAND MARIE | 20250303", reports[8]);
            Assert.DoesNotContain("1 DUPONT JEAN  |", reports[8]);
            Assert.Contains("\r\n1 DUPONT JEAN  | 20250228", reports[9]);
            // Starting in February takes in the 28th and widens the title to two months.
            Assert.Contains("STATISTIQUES POUR LA PÉRIODE: 02 / 2025 > 03 / 2025", reports[9]);
        }

        [Fact]
        public void TheMonthlyListingCountsPresenceTypesForAMonthOrAYearAndIsSaved()
        {
            Form1 main = StartWithMarch();
            string text = Path.GetFullPath("listing.txt");
            string[] reports = new string[3];
            string fileName = null;
            int jobs = PrintJobs();
            OnModal<FrmListingMonthly>(() => Menu(main, 3, 1), listing =>
            {
                Get<NumericUpDown>(listing, "NumYear").Value = 2025;
                ComboBox month = Get<ComboBox>(listing, "CBMonth");
                // Month index 3 is March. Index 0 covers the whole year.
                month.SelectedIndex = 3;
                Click(listing, "BTGenerate");
                reports[0] = Get<TextBox>(listing, "TBDetail").Text.ToUpper();
                fileName = Get<string>(listing, "FileName");
                SaveFileDialog sfd = Get<SaveFileDialog>(listing, "SFD");
                OnModal<Form>(() => Click(listing, "BTSaveAS"), d => SaveAs(sfd, text));
                month.SelectedIndex = 0;
                Click(listing, "BTGenerate");
                reports[1] = Get<TextBox>(listing, "TBDetail").Text.ToUpper();
                Get<ComboBox>(listing, "CBPPL").SelectedIndex = 1;
                Click(listing, "BTGenerate");
                reports[2] = Get<TextBox>(listing, "TBDetail").Text.ToUpper();
                Print(listing, "BTPrint");
                Click(listing, "BTClose");
            });
            Assert.Equal(jobs + 1, PrintJobs());
            Assert.Equal("2025_Mars", fileName);
            Assert.Contains("\r\nMARS 2025", reports[0]);
            Assert.Contains("\r\n               | P    | C    | M    | CT  ", reports[0]);
            Assert.Contains("\r\n1 DUPONT JEAN  | 2    | 0    | 0    | 0   ", reports[0]);
            Assert.Contains("\r\n2 MARTIN PAUL  | 0    | 0    | 1    | 0   ", reports[0]);
            Assert.Equal(reports[0], File.ReadAllText(text).ToUpper());
            Assert.Contains("\r\nANNÉE 2025", reports[1]);
            // Over the year Dupont has 3 present days, 2 in March plus 28 February.
            Assert.Contains("\r\n1 DUPONT JEAN  | 3    | 0    | 0    | 0   ", reports[1]);
            // Person index 1 keeps only Martin.
            Assert.Contains("\r\n2 MARTIN PAUL  | 0    | 0    | 1    | 0   ", reports[2]);
            Assert.DoesNotContain("1 DUPONT JEAN  |", reports[2]);
        }
    }
}

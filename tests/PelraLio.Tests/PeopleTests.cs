using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PelraLio.Tests
{
    /// <summary>People (FrmPPL) and their absences (FrmSDay).</summary>
    public class PeopleTests : Ui
    {
        [Fact]
        public void PeopleAddedSortedAndAChangedIdFollows()
        {
            Form1 main = Start();
            OnModal<FrmPPL>(() => Menu(main, 1, 0), ppl =>
            {
                TextBox[,] tb = Get<TextBox[,]>(ppl, "TBDetail");
                tb[0, 0].Text = "7"; tb[0, 1].Text = "Dupont"; tb[0, 2].Text = "Jean"; tb[0, 11].Text = "Namur";
                Get<ComboBox>(ppl, "CBType").SelectedIndex = 1;
                Click(ppl, "BTOK");
                tb[0, 0].Text = "9"; tb[0, 1].Text = "Martin"; tb[0, 2].Text = "Paul";
                Click(ppl, "BTOK");
                Click(ppl, "BTClose");
            });
            Assert.Equal(new[] { "Confirmation: Dupont Jean ajouté", "Confirmation: Martin Paul ajouté" }, Messages);
            // Sorted by type, then ID: the worker (type 0) before the employee.
            Assert.Equal("[9] Paul Martin", main.BTPPL[0].Text);
            Assert.Equal("[7] Jean Dupont", main.BTPPL[1].Text);
            // Martin, entered without a city, is now index 0 and has an empty city.
            Assert.Equal(new[] { "", "Namur" }, new[] { main.myPPL[0].City, main.myPPL[1].City });

            string today = main.ACTUALDATEREFERENCE.ToString("yyyyMMdd");
            int column = ((int)main.ACTUALDATEREFERENCE.DayOfWeek + 6) % 7;
            main.FnCreateTrip(0, "1", today, column, "", "");
            main.myTrip[0].IDEmp[3] = "7";
            main.FnCreateDA("1", "7", today, column, "", "", "", "");
            main.FnCreateSDay("7", today, column, 0);
            Tab(main, 2);
            // BTPPL[1] is Dupont. Changing his ID from 7 to 8 must update the trip slot, the daily
            // activity, the absence and the buttons.
            OnModal<FrmPPL>(() => main.BTPPL[1].PerformClick(), ppl =>
            {
                Get<TextBox[,]>(ppl, "TBDetail")[0, 0].Text = "8";
                Click(ppl, "BTOK");
            });
            Assert.Equal("8", main.myTrip[0].IDEmp[3]);
            Assert.Equal("8", main.myDA[0].IDEmp);
            Assert.Equal("8", main.mySDay[0].IDEmp);
            Assert.Equal("[8] Jean Dupont", main.BTPPL[1].Text);
            Assert.Contains("8 Dupont", main.BTTrip[column, 0].Text);
        }

        [Fact]
        public void APersonIsRefusedWithoutIdWithAUsedIdOrWithExitNotAfterEntry()
        {
            Form1 main = Start(true);
            OnModal<FrmPPL>(() => Menu(main, 1, 0), ppl =>
            {
                TextBox[,] tb = Get<TextBox[,]>(ppl, "TBDetail");
                tb[0, 0].Text = " ";
                Click(ppl, "BTOK");
                tb[0, 0].Text = "1";
                Click(ppl, "BTOK");
                tb[0, 0].Text = "5";
                DateTimePicker[,] dtp = Get<DateTimePicker[,]>(ppl, "DTP");
                dtp[1, 0].Value = new DateTime(2020, 5, 1);
                // An exit equal to the entry is refused, because the exit must fall after the
                // entry.
                dtp[1, 1].Value = new DateTime(2020, 5, 1);
                Click(ppl, "BTOK");
                Click(ppl, "BTClose");
            });
            Assert.Equal(new[] {
                "Attention: Attention: l'identifiant est vide",
                "Attention: La personne identifiée par : 1 existe déjà.",
                "Attention: Attention: les dates d'entrée-sortie sont incohérentes." }, Messages);
            // The three existing people remain, because none of the three attempts added one.
            Assert.Equal(3, main.NbrPPL);
        }

        [Fact]
        public void MovedEntryAndExitDatesCleanTheDayRecordsAndRecolourTheMonth()
        {
            Form1 main = Start(true);
            main.myPPL[2].DateOUT = "19600101";
            foreach (int d in new[] { 3, 5, 12 })
            {
                main.FnCreateDA("1", "2", Day(main, d), 0, "2", "", "", "");
            }
            foreach (int d in new[] { 3, 9, 10, 21, 22 })
            {
                main.FnCreateDA("1", "1", Day(main, d), 0, "2", "", "", "");
                // The trailing 1 puts the record in mySecondDA, which NbrDA2 counts.
                main.FnCreateDA("1", "1", Day(main, d), 0, "2", "", "", "", 1);
            }
            // Moving a month forward and back redraws the days, so their colours reflect the
            // records made above.
            Click(main, "BTMonthNext");
            Click(main, "BTMonthPrev");
            Assert.Equal(Color.Blue, DayButton(main, Day(main, 5)).ForeColor);

            Tab(main, 2);
            OnModal<FrmPPL>(() => main.BTPPL[0].PerformClick(), ppl =>
            {
                DateTimePicker[,] dtp = Get<DateTimePicker[,]>(ppl, "DTP");
                dtp[1, 0].Value = DateTime.ParseExact(Day(main, 10), "yyyyMMdd", null);
                dtp[1, 1].Value = DateTime.ParseExact(Day(main, 22), "yyyyMMdd", null);
                Click(ppl, "BTOK");
            });
            foreach (dailyActivity[] tab in new[] { main.myDA, main.mySecondDA })
            {
                Assert.DoesNotContain(tab, da => da != null && da.IDEmp == "1" && (da.YYYYMMDD == Day(main, 3) || da.YYYYMMDD == Day(main, 9) || da.YYYYMMDD == Day(main, 22)));
                Assert.Equal(2, Array.FindAll(tab, da => da != null && da.IDEmp == "1").Length);
            }
            // Entry on day 10 and exit on day 22 drop person 1's records on days 3, 9 and 22 in
            // both tables and keep days 10 and 21. That leaves 3 records of person 2 plus 2, so 5.
            Assert.Equal(5, main.NbrDA);
            Assert.Equal(2, main.NbrDA2);
            // Before the new entry only person 2 is in service, and complete.
            Assert.Equal(Color.Green, DayButton(main, Day(main, 5)).ForeColor);
            Assert.Equal(Color.Blue, DayButton(main, Day(main, 12)).ForeColor);
        }

        [Fact]
        public void AbsencesAreSetChangedClearedListedAndShownInTheWeek()
        {
            Form1 main = Start(true);
            // Goes back to the week's Monday: a Wednesday (3) goes back (3 + 6) % 7 = 2 days.
            DateTime monday = main.ACTUALDATEREFERENCE.AddDays(-(((int)main.ACTUALDATEREFERENCE.DayOfWeek + 6) % 7));
            main.FnCreateSDay("1", monday.AddYears(-1).ToString("yyyyMMdd"), 0, 0);
            string listed = null, otherMonth = null;
            Tab(main, 2);
            OnModal<FrmPPL>(() => main.BTPPL[0].PerformClick(), ppl =>
            {
                OnModal<FrmSDay>(() => Click(ppl, "BTAbs"), sday =>
                {
                    MonthCalendar start = Get<MonthCalendar>(sday, "CalSta"), stop = Get<MonthCalendar>(sday, "CalSto");
                    ComboBox type = Get<ComboBox>(sday, "CBTypeSDay");
                    start.SelectionStart = monday;
                    stop.SelectionStart = monday.AddDays(2);
                    type.SelectedIndex = 1;
                    Click(sday, "BTMod");
                    start.SelectionStart = monday;
                    stop.SelectionStart = monday;
                    type.SelectedIndex = 2;
                    Click(sday, "BTMod");
                    start.SelectionStart = monday.AddDays(1);
                    // The last type entry clears the day, so Monday+1 ends with no absence, as the
                    // empty panel for day 1 shows.
                    type.SelectedIndex = type.Items.Count - 1;
                    Click(sday, "BTMod");
                    ComboBox month = Get<ComboBox>(sday, "CBMonth");
                    // The month index equals the month number, for example May is 5. The year-old
                    // absence in the same month is not listed because its year differs.
                    month.SelectedIndex = monday.Month;
                    Get<NumericUpDown>(sday, "NumYear").Value = monday.Year;
                    Click(sday, "BTGenerate");
                    listed = Get<TextBox>(sday, "TBDetail").Text;
                    // Selects the next month, wrapping December (12) to 1 with the year unchanged.
                    month.SelectedIndex = monday.Month % 12 + 1;
                    Click(sday, "BTGenerate");
                    otherMonth = Get<TextBox>(sday, "TBDetail").Text;
                    Click(sday, "BTClose");
                });
                Click(ppl, "BTClose");
            });
            // Each listed line starts with a CRLF, hence the leading "\r\n".
            Assert.Equal("\r\n" + monday.ToString("yyyyMMdd") + " : Accident de travail\r\n" + monday.AddDays(2).ToString("yyyyMMdd") + " : Maladie", listed);
            Assert.Equal("", otherMonth);
            // One year-old absence plus Monday and Monday+2.
            Assert.Equal(3, main.NbrSDay);
            FlowLayoutPanel[] panels = Get<FlowLayoutPanel[]>(main, "FLPSDay");
            Assert.Equal("1 : Accident de travail", panels[0].Controls[0].Text);
            Assert.Equal(0, panels[1].Controls.Count);
            Assert.Equal("1 : Maladie", panels[2].Controls[0].Text);
        }
    }
}

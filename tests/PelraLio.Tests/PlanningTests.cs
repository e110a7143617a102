using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PelraLio.Tests
{
    /// <summary>The month grid and FrmMonthDay, and the week of trips and FrmTrip.</summary>
    public class PlanningTests : Ui
    {
        [Fact]
        public void ADayPlannedInFullIsSavedAndTurnsGreen()
        {
            Form1 main = Start(true);
            // Persons 2 and 3 left long ago, so only person 1 is in service and one full record
            // for them is enough to turn the day green.
            main.myPPL[1].DateOUT = "19600101";
            main.myPPL[2].DateOUT = "19600101";
            string day = Day(main, 15);
            // Monday-first column: (DayOfWeek + 6) % 7 turns Sunday (0) into 6 and Wednesday (3)
            // into 2.
            int column = ((int)DateTime.ParseExact(day, "yyyyMMdd", null).DayOfWeek + 6) % 7;
            Button button = DayButton(main, day);
            Assert.Equal(Color.Blue, button.ForeColor);
            // With presence chosen but no activity yet, the vehicle box stays disabled.
            OnModal<FrmMonthDay>(() => button.PerformClick(), md =>
            {
                md.CBPresence[0, 0].SelectedIndex = 0;
                Assert.True(md.CBActivity[0, 0].Enabled);
                Assert.False(md.CBVEH[0, 0].Enabled);
                // Each index maps to the id one higher: activity index 2 is stored as "3", route
                // and vehicle index 0 as "T1" and "V1".
                md.CBActivity[0, 0].SelectedIndex = 2;
                md.CBTournee[0, 0].SelectedIndex = 0;
                md.CBVEH[0, 0].SelectedIndex = 0;
                // The first grid index picks the record: index 1 writes into mySecondDA, not myDA.
                md.CBPresence[1, 0].SelectedIndex = 1;
                Click(md, "BTOK");
            });
            dailyActivity da = main.myDA[0];
            Assert.Equal(new object[] { 1, "1", day, column, "1", "3", "T1", "V1" },
                new object[] { main.NbrDA, da.IDEmp, da.YYYYMMDD, da.DayOfWeek, da.IDTPres, da.IDActivity, da.IDTournee, da.IDVeh });
            Assert.Equal(new object[] { 1, "2", "" }, new object[] { main.NbrDA2, main.mySecondDA[0].IDTPres, main.mySecondDA[0].IDActivity });
            Assert.Equal(Color.Green, button.ForeColor);
            Assert.True(File.Exists("data\\data.dat"));

            // Picking the last presence item empties all four fields of the same record and the
            // day goes back to blue.
            OnModal<FrmMonthDay>(() => button.PerformClick(), md =>
            {
                Assert.Equal("V1", md.CBVEH[0, 0].Text);
                md.CBPresence[0, 0].SelectedIndex = md.CBPresence[0, 0].Items.Count - 1;
                Click(md, "BTOK");
            });
            Assert.Equal(new[] { "", "", "", "" }, new[] { da.IDTPres, da.IDActivity, da.IDTournee, da.IDVeh });
            Assert.Equal(Color.Blue, button.ForeColor);

            // Opened with another option, the rows start with nothing selected.
            OnModal<FrmMonthDay>(() => new FrmMonthDay(main, 1, day, column, int.Parse(button.Name.Split('|')[0])).ShowDialog(), md =>
            {
                md.CBPresence[0, 0].SelectedIndex = 0;
                Click(md, "BTOK");
            });
            // The record emptied above is filled again in place, and NbrDA2 stays 1.
            Assert.Equal(new object[] { 1, "1", "" }, new object[] { main.NbrDA2, da.IDTPres, da.IDActivity });
            int month = main.ACTUALDATEREFERENCE.Month;
            Click(main, "BTMonthNext");
            // December (12) wraps to 1.
            Assert.Equal(month % 12 + 1, DateTime.ParseExact(DayButton(main, Day(main, 15)).Name.Split('|')[1], "yyyyMMdd", null).Month);
        }

        [Fact]
        public void TheDayRaisesItsAlerts()
        {
            Form1 main = Start(true);
            string[] alerts = new string[5];
            OnModal<FrmMonthDay>(() => DayButton(main, Day(main, 15)).PerformClick(), md =>
            {
                // Rows 0 and 2 share vehicle V1 but take T1 and T2 (row / 2), so each row names
                // the other row's route in its alert.
                foreach (int row in new[] { 0, 2 })
                {
                    md.CBPresence[0, row].SelectedIndex = 0;
                    md.CBActivity[0, row].SelectedIndex = 2;
                    md.CBTournee[0, row].SelectedIndex = row / 2;
                    md.CBVEH[0, row].SelectedIndex = 0;
                }
                alerts[0] = md.LBLAlert[0, 0].Text + "/" + md.LBLAlert[0, 2].Text;
                // Each alert is read right after the choice that raises it, because the next
                // choice replaces the label text.
                md.CBPresence[0, 1].SelectedIndex = 3;
                alerts[1] = md.LBLAlert[0, 1].Text;
                md.CBPresence[0, 1].SelectedIndex = 0;
                md.CBActivity[0, 1].SelectedIndex = 1;
                alerts[2] = md.LBLAlert[0, 1].Text;
                md.CBActivity[0, 1].SelectedIndex = 3;
                alerts[3] = md.LBLAlert[0, 1].Text;
                // Activity index 0 on row 0 gives a different kind of alert from the route and
                // presence ones.
                md.CBActivity[0, 0].SelectedIndex = 0;
                alerts[4] = md.LBLAlert[0, 0].Text;
                md.Close();
            });
            Assert.Equal(new[] {
                "Conflit tournée/camion T2 Sud/Conflit tournée/camion T1 Nord",
                "Employé au Chomage Technique",
                "Employé au Dépot",
                "Employé en Route",
                "Ouvrier au Bureau" }, alerts);
        }

        [Fact]
        public void ADayIsCompleteOnlyWhenEveryoneInServiceHasAFullRecord()
        {
            Form1 main = Start(true);
            // On the 5th nobody is in service yet, and a day with nobody counts as not complete.
            main.myPPL[0].DateIN = Day(main, 10);
            main.myPPL[1].DateOUT = "19600101";
            main.myPPL[2].DateOUT = "19600101";
            string day = Day(main, 15);
            Assert.False(main.FnCheckFullActivity(Day(main, 5)));
            Assert.False(main.FnCheckFullActivity(day));
            // Presence "2" needs no activity. Presence "1" needs one, and activity "3" also needs
            // a route and a vehicle.
            main.FnCreateDA("1", "1", day, 0, "2", "", "", "");
            Assert.True(main.FnCheckFullActivity(day));
            main.myDA[0].IDTPres = "1";
            Assert.False(main.FnCheckFullActivity(day));
            main.myDA[0].IDActivity = "1";
            Assert.True(main.FnCheckFullActivity(day));
            main.myDA[0].IDActivity = "3";
            main.myDA[0].IDTournee = "T1";
            Assert.False(main.FnCheckFullActivity(day));
            main.myDA[0].IDVeh = "V1";
            Assert.True(main.FnCheckFullActivity(day));
        }

        [Fact]
        public void TripsAreAddedEditedAndDeletedAndEveryButtonKeepsItsTrip()
        {
            Form1 main = Start(true);
            // Buttons and the stored IDVEH show "V2", so the space is not kept.
            main.myVehicule[1].Numéro = "V 2";
            Tab(main, 1);
            Button[] newTrip = Get<Button[]>(main, "BTNewTrip");
            // Each row gives the day column of the new-trip button, then the route, vehicle and
            // person indexes.
            int[,] made = { { 0, 0, 0, 0 }, { 0, 1, 1, 1 }, { 1, 0, 0, 2 } };
            for (int k = 0; k < 3; k++)
            {
                OnModal<FrmTrip>(() => newTrip[made[k, 0]].PerformClick(), trip =>
                {
                    ComboBox[,] cb = Get<ComboBox[,]>(trip, "CBDetail");
                    cb[0, 2].SelectedIndex = made[k, 1];
                    cb[0, 3].SelectedIndex = made[k, 2];
                    cb[1, 0].SelectedIndex = made[k, 3];
                    Assert.True(Get<Button>(trip, "BTOK").Height > 0);
                    Click(trip, "BTOK");
                });
            }
            Assert.Equal(new[] { "Confirmation: Trajet ajouté", "Confirmation: Trajet ajouté", "Confirmation: Trajet ajouté" }, Messages);
            // BTTrip is indexed by day, then by the trip's position in myTrip.
            Assert.Equal("[1] T1 Nord\r\nV1 1-AAA-111\r\n1 Dupont", main.BTTrip[0, 0].Text);
            Assert.Equal("[2] T2 Sud\r\nV2 2-BBB-222\r\n2 Martin", main.BTTrip[0, 1].Text);
            Assert.Equal("[3] T1 Nord\r\nV1 1-AAA-111\r\n3 Durand", main.BTTrip[1, 2].Text);

            int vehicle = -1;
            OnModal<FrmTrip>(() => main.BTTrip[0, 1].PerformClick(), trip =>
            {
                vehicle = Get<ComboBox[,]>(trip, "CBDetail")[0, 3].SelectedIndex;
                Get<ComboBox[,]>(trip, "CBDetail")[1, 1].SelectedIndex = 2;
                Click(trip, "BTOK");
            });
            Assert.Equal(1, vehicle);
            Assert.Equal("V2", main.myTrip[1].IDVEH);
            Assert.Equal("3", main.myTrip[1].IDEmp[1]);
            Assert.EndsWith("2 Martin\r\n3 Durand", main.BTTrip[0, 1].Text);

            // Deleting trip 1 moves the later trips down one slot: their old buttons become null
            // and their ids stay "2" and "3".
            OnModal<FrmTrip>(() => main.BTTrip[0, 0].PerformClick(), trip => Click(trip, "BTDel"));
            Assert.Equal("Confirmation: Trajet supprimé", Messages[4]);
            Assert.Equal(2, main.NbrTrip);
            Assert.Null(main.BTTrip[0, 1]);
            Assert.Null(main.BTTrip[1, 2]);
            string[] shown = new string[2];
            OnModal<FrmTrip>(() => main.BTTrip[0, 0].PerformClick(), trip => { shown[0] = Get<TextBox[,]>(trip, "TBDetail")[0, 0].Text; trip.Close(); });
            OnModal<FrmTrip>(() => main.BTTrip[1, 1].PerformClick(), trip => { shown[1] = Get<TextBox[,]>(trip, "TBDetail")[0, 0].Text; trip.Close(); });
            Assert.Equal(new[] { "2", "3" }, shown);
        }

        [Fact]
        public void ATripRefusesAPlannedRouteAUsedVehicleAPersonTwiceAndAnAbsentPerson()
        {
            Form1 main = Start(true);
            // Monday of the reference week, by the same Monday-first formula as the day columns.
            DateTime monday = main.ACTUALDATEREFERENCE.AddDays(-(((int)main.ACTUALDATEREFERENCE.DayOfWeek + 6) % 7));
            main.FnCreateTrip(0, "1", monday.ToString("yyyyMMdd"), 0, "T1", "V1");
            main.myTrip[0].IDEmp[0] = "1";
            main.FnCreateTrip(1, "2", monday.ToString("yyyyMMdd"), 0, "T3", "");
            main.FnCreateSDay("2", monday.ToString("yyyyMMdd"), 1, 1);
            Tab(main, 1);
            // A refused choice leaves index 4, 2 or 3 selected, which matches the 4 routes, 2
            // vehicles and 3 people that StartTests reads back.
            int[] kept = new int[6];
            bool vehicleLocked = false;
            OnModal<FrmTrip>(() => Get<Button[]>(main, "BTNewTrip")[0].PerformClick(), trip =>
            {
                ComboBox[,] cb = Get<ComboBox[,]>(trip, "CBDetail");
                cb[0, 2].SelectedIndex = 0;
                kept[0] = cb[0, 2].SelectedIndex;
                cb[0, 2].SelectedIndex = 2;
                kept[1] = cb[0, 2].SelectedIndex;
                cb[0, 2].SelectedIndex = 3;
                vehicleLocked = !cb[0, 3].Enabled;
                // Route index 3 disables the vehicle box, so the route is changed back before a
                // vehicle is chosen.
                cb[0, 2].SelectedIndex = 1;
                cb[0, 3].SelectedIndex = 0;
                kept[2] = cb[0, 3].SelectedIndex;
                cb[1, 0].SelectedIndex = 0;
                kept[3] = cb[1, 0].SelectedIndex;
                // Person 3 is accepted in the first slot, so the same index in the second slot is
                // refused as a double booking.
                cb[1, 0].SelectedIndex = 2;
                cb[1, 1].SelectedIndex = 2;
                kept[4] = cb[1, 1].SelectedIndex;
                cb[1, 2].SelectedIndex = 1;
                kept[5] = cb[1, 2].SelectedIndex;
                Click(trip, "BTClose");
            });
            Assert.Equal(new[] { 4, 2, 2, 3, 3, 3 }, kept);
            Assert.True(vehicleLocked);
            // One message per refusal, in the order the choices were made.
            Assert.Equal(new[] {
                "Attention: La tournée sélectionné : T1: Nord est déjà prévue aujourd'hui.",
                "Attention: Le véhicule sélectionné : V1: 1-AAA-111 est déjà utilisé aujourd'hui.",
                "Attention: La personne sélectionnée : 1: Jean Dupont travaille déjà aujourd'hui.",
                "Attention: La personne sélectionnée : 3: Marie Durand travaille déjà aujourd'hui.",
                "Attention: La personne sélectionnée : 2: Paul Martin ne travaille pas aujourd'hui:\r\nMaladie" }, Messages);
            // Closing with BTClose adds no trip.
            Assert.Equal(2, main.NbrTrip);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace PelraLio.Tests
{
    /// <summary>Routes, vehicles, activities, presence types and the five lists.</summary>
    public class ListsTests : Ui
    {
        [Fact]
        public void RoutesAreAddedCheckedAndAChangedIdFollows()
        {
            Form1 main = Start(true);
            OnModal<FrmTournee>(() => Menu(main, 1, 1), tour =>
            {
                TextBox[,] tb = Get<TextBox[,]>(tour, "TBDetail");
                tb[0, 0].Text = "T1";
                Click(tour, "BTOK");
                tb[0, 0].Text = "T 5"; tb[0, 1].Text = "Est";
                Get<ComboBox[,]>(tour, "CBDetail")[0, 3].SelectedIndex = 4;
                Click(tour, "BTOK");
                // The previous add cleared the ID, so a second OK without typing gives the
                // empty-ID warning.
                Click(tour, "BTOK");
                Click(tour, "BTClose");
            });
            Assert.Equal(new[] {
                "Attention: La tournée identifiée par : T1 existe déjà.",
                "Confirmation: Tournée Est ajoutée",
                "Attention: Attention: l'identifiant est vide" }, Messages);
            // Four routes exist beforehand, so the new one is index 4. "T 5" is stored as "T5",
            // and the button shows "[ID] name".
            Assert.Equal(new object[] { "T5", 4, "[T5] Est" }, new object[] { main.myTournee[4].ID, main.myTournee[4].Type, main.BTTournee[4].Text });

            string today = main.ACTUALDATEREFERENCE.ToString("yyyyMMdd");
            // Maps DayOfWeek to a Monday-first column: Monday (1) gives 0 and Sunday (0) gives 6.
            int column = ((int)main.ACTUALDATEREFERENCE.DayOfWeek + 6) % 7;
            main.FnCreateTrip(0, "1", today, column, "T1", "");
            main.FnCreateDA("1", "1", today, column, "1", "3", "T1", "V1");
            Tab(main, 3);
            // Renaming route T1 to T9 must carry the new ID into the trip and the daily activity
            // made above.
            OnModal<FrmTournee>(() => main.BTTournee[0].PerformClick(), tour =>
            {
                Get<TextBox[,]>(tour, "TBDetail")[0, 0].Text = "T9";
                Click(tour, "BTOK");
            });
            Assert.Equal("T9", main.myTrip[0].IDTournee);
            Assert.Equal("T9", main.myDA[0].IDTournee);
            // The renamed route's button is now the fifth, after T5.
            Assert.Equal("[T9] Nord", main.BTTournee[4].Text);
            Assert.Equal("[1] T9 Nord", main.BTTrip[column, 0].Text);
        }

        [Fact]
        public void VehiclesAreAddedCheckedAChangedIdFollowsAndServiceDatesBlankThem()
        {
            Form1 main = Start(true);
            OnModal<FrmVehicule>(() => Menu(main, 1, 2), veh =>
            {
                TextBox[,] tb = Get<TextBox[,]>(veh, "TBDetail");
                tb[0, 1].Text = "V 1";
                Click(veh, "BTOK");
                tb[0, 1].Text = "V3"; tb[0, 2].Text = "Volvo"; tb[0, 3].Text = "3-CCC-333";
                Click(veh, "BTOK");
                Click(veh, "BTClose");
            });
            // "V 1" is refused as a duplicate, and the message quotes it with its space.
            Assert.Equal(new[] {
                "Attention: Le véhicule identifié par : V 1 existe déjà.",
                "Confirmation: Véhicule numéro: V3 (3-CCC-333) ajouté" }, Messages);
            // With no service dates chosen, the vehicle gets 19500101 to 29500101.
            Assert.Equal(new object[] { "V3", "Volvo", "19500101", "29500101" },
                new object[] { main.myVehicule[2].ID, main.myVehicule[2].Marque, main.myVehicule[2].DateIn, main.myVehicule[2].DateOut });

            foreach (int d in new[] { 4, 5, 19, 20 })
            {
                main.FnCreateDA("1", "1", Day(main, d), 0, "1", "3", "T1", "V1");
            }
            main.FnCreateTrip(0, "1", Day(main, 4), 0, "T1", "V1");
            Tab(main, 4);
            OnModal<FrmVehicule>(() => main.BTVEH[0].PerformClick(), veh =>
            {
                Get<TextBox[,]>(veh, "TBDetail")[0, 1].Text = "V 7";
                DateTimePicker[,] dtp = Get<DateTimePicker[,]>(veh, "DTP");
                dtp[0, 4].Value = DateTime.ParseExact(Day(main, 5), "yyyyMMdd", null);
                dtp[0, 6].Value = DateTime.ParseExact(Day(main, 20), "yyyyMMdd", null);
                Click(veh, "BTOK");
            });
            // Service from day 5 to day 20 keeps the vehicle on days 5 and 19 only. The records on
            // day 4 and on exit day 20 lose it, while the trip on day 4 still takes the new ID.
            Assert.Equal(new[] { "", "V7", "V7", "" }, new[] { main.myDA[0].IDVeh, main.myDA[1].IDVeh, main.myDA[2].IDVeh, main.myDA[3].IDVeh });
            Assert.Equal("V7", main.myTrip[0].IDVEH);
            // The edited vehicle is now index 2. Its stored ID drops the space, but its button
            // shows "V 7" as typed.
            Assert.Equal(new[] { "V7", "[V 7] 1-AAA-111" }, new[] { main.myVehicule[2].ID, main.BTVEH[2].Text });
        }

        [Fact]
        public void ActivitiesAreAddedWithNewIdsAndEditedFromTheirList()
        {
            // No activity exists beforehand, so the first one added gets ID "1".
            Form1 main = Start();
            OnModal<FrmActivity>(() => Menu(main, 1, 3), act =>
            {
                TextBox[,] tb = Get<TextBox[,]>(act, "TBDetail");
                tb[0, 1].Text = "Livraison"; tb[0, 2].Text = "avec camion";
                Get<CheckBox>(act, "CKBNeedTournee").Checked = true;
                Click(act, "BTOK");
                tb[0, 1].Text = "Bureau";
                Get<CheckBox>(act, "CKBNeedTournee").Checked = false;
                Click(act, "BTOK");
                Click(act, "BTClose");
            });
            Assert.Equal(new[] { "Confirmation: Activité Livraison ajoutée.", "Confirmation: Activité Bureau ajoutée." }, Messages);
            Assert.Equal(new object[] { "1", true, "2", false }, new object[] { main.myAct[0].ID, main.myAct[0].NeedTournee, main.myAct[1].ID, main.myAct[1].NeedTournee });

            string button = null;
            OnModal<FrmListObjects>(() => Menu(main, 2, 3), list =>
            {
                OnModal<FrmActivity>(() => list.BTList[0].PerformClick(), act =>
                {
                    Get<TextBox[,]>(act, "TBDetail")[0, 1].Text = "Tournée";
                    Click(act, "BTOK");
                });
                button = list.BTList[0].Text;
                list.Close();
            });
            Assert.Equal("Tournée", main.myAct[0].Nom);
            Assert.Equal("Tournée : avec camion", button);
        }

        [Fact]
        public void PresenceTypesAreAddedListedOfferedForTheDayAndEdited()
        {
            Form1 main = Start(true);
            OnModal<FrmTypePresence>(() => Menu(main, 1, 4), tp =>
            {
                TextBox[,] tb = Get<TextBox[,]>(tp, "TBDetail");
                tb[0, 1].Text = "Formation"; tb[0, 2].Text = "cours"; tb[0, 3].Text = "F";
                Get<CheckBox>(tp, "CKBPresence").Checked = true;
                Click(tp, "BTOK");
                // A lone space is stripped to an empty ID and refused, so only one type is added
                // and the count is 5.
                tb[0, 0].Text = " ";
                Click(tp, "BTOK");
                Click(tp, "BTClose");
            });
            Assert.Equal(new[] { "Confirmation: Type de présence Formation ajouté.", "Attention: Attention: l'identifiant est vide" }, Messages);
            Assert.Equal(5, main.NbrTPres);
            TypePresence added = main.myTPres[4];
            Assert.Equal(new object[] { "5", "Formation", "F", true }, new object[] { added.ID, added.Nom, added.Abbrev, added.presence });

            string listed = null, edited = null, abbrev = null;
            OnModal<FrmListObjects>(() => Menu(main, 2, 4), list =>
            {
                listed = list.BTList[4].Text;
                OnModal<FrmTypePresence>(() => list.BTList[4].PerformClick(), tp =>
                {
                    abbrev = Get<TextBox[,]>(tp, "TBDetail")[0, 3].Text;
                    Get<TextBox[,]>(tp, "TBDetail")[0, 1].Text = "Stage";
                    Click(tp, "BTOK");
                });
                edited = list.BTList[4].Text;
                list.Close();
            });
            // Edit mode shows the stored abbreviation, and saving rewrites the list button as "Nom
            // : Desc".
            Assert.Equal(new[] { "Formation : cours", "F", "Stage : cours" }, new[] { listed, abbrev, edited });

            List<string> offered = new List<string>();
            OnModal<FrmMonthDay>(() => DayButton(main, Day(main, 1)).PerformClick(), md =>
            {
                foreach (object o in md.CBPresence[0, 0].Items) offered.Add((string)o);
                md.Close();
            });
            // The day's presence choices follow the type order, include the renamed type and end
            // with an empty entry.
            Assert.Equal(new[] { "Présent", "Congé", "Maladie", "Chômage", "Stage", "" }, offered);
        }

        [Fact]
        public void EachListButtonOpensItsRecordForEditing()
        {
            Form1 main = Start(true);
            List<string> opened = new List<string>();
            for (int option = 0; option < 5; option++)
            {
                OnModal<FrmListObjects>(() => Menu(main, 2, option), list =>
                {
                    OnModal<Form>(() => list.BTList[1].PerformClick(), f =>
                    {
                        // Each option opens its own form, and the second record's ID is read from
                        // TBDetail[0,0].
                        opened.Add(f.GetType().Name + " " + Get<TextBox[,]>(f, "TBDetail")[0, 0].Text);
                        f.Close();
                    });
                    list.Close();
                });
            }
            Assert.Equal(new[] { "FrmPPL 2", "FrmTournee T2", "FrmVehicule V2", "FrmActivity 2", "FrmTypePresence 2" }, opened);
        }
    }
}

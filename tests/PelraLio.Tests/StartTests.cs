using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PelraLio.Tests
{
    /// <summary>The start behind the licence, and the data file.</summary>
    public class StartTests : Ui
    {
        [Fact]
        public void WithoutLicenceTheProgramStaysLockedAndEnds()
        {
            Directory.CreateDirectory("data");
            // Three known bytes that must come through the locked start unchanged and be copied
            // once into the backup folder.
            File.WriteAllBytes("data\\data.dat", new byte[] { 1, 2, 3 });
            string shipped = Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(Form1).Assembly.CodeBase).LocalPath), "PelraLio.pdf");
            // The offer document is taken from beside the test assembly into the working folder.
            File.Copy(shipped, "PelraLio.pdf");
            Form1 main = new Form1();
            bool tabsBuilt = true;
            OnModal<FrmLicence>(() => main.Show(), licence =>
            {
                // The licence dialog opens during Show, before the day buttons exist.
                tabsBuilt = main.BTDayMonth[0, 0] != null;
                Get<TextBox>(licence, "TXTBLicence").Text = "12345678";
                // A wrong key, demo, buy and cancel give the three messages below in that order,
                // and cancel ends the program.
                Click(licence, "BTOK");
                Click(licence, "BTDemo");
                Click(licence, "BTBuy");
                Click(licence, "BTCancel");
            });

            Assert.Equal("Erreur: License incorrecte", Messages[0]);
            Assert.Equal("Attention: Veuillez vérifier votre connexion internet", Messages[1]);
            // No PDF viewer here: the offer document is found and handed on, and the failure said.
            Assert.StartsWith("Erreur: Impossible d'ouvrir le document PelraLio.pdf", Messages[2]);
            Assert.StartsWith("%PDF", File.ReadAllText(shipped));
            Assert.False(main.registered || main.demo);
            Assert.True(main.IsDisposed);
            Assert.False(tabsBuilt);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes("data\\data.dat"));
            // The data folders exist even though the licence was refused.
            foreach (string dir in new[] { "data\\xls", "data\\listings", "data\\document", "data\\control", "data\\Statistics" })
            {
                Assert.True(Directory.Exists(dir), dir);
            }
            // The backslash paths are plain file names here, in the working folder.
            string[] copies = Directory.GetFiles(".", "data\\save\\*.data.dat");
            Assert.Single(copies);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(copies[0]));
        }

        [Fact]
        public void EveryListIsSavedOnCloseAndReadBackAtTheNextStart()
        {
            Form1 main = Start(true);
            People p = main.myPPL[0];
            // Fills every field that is saved, so each one can be checked after the next start.
            p.GSM = "0470"; p.City = "Liège"; p.DateIN = "20200102"; p.DateOUT = "20300101"; p.KM = 12.5f; p.Sex = 1; p.Remark = "r";
            main.myVehicule[0].Marque = "Volvo"; main.myVehicule[0].DateIn = "20210101";
            main.FnCreateDA("1", "1", "20261201", 1, "1", "3", "T1", "V1");
            // The extra last argument puts the record in mySecondDA.
            main.FnCreateDA("1", "2", "20261201", 1, "2", "", "", "", 1);
            main.FnCreateTrip(main.NbrTrip, "5", "20261202", 2, "T2", "V2");
            // The last of the ten person slots, read back as "3" while the unused slot 0 stays "".
            main.myTrip[0].IDEmp[9] = "3";
            main.FnCreateSDay("3", "20261203", 3, 4);
            // Closing writes every list, and the next Start() reads them back from that file.
            main.Close();

            Form1 again = Start();
            Assert.Equal(3, again.NbrPPL);
            People q = again.myPPL[0];
            Assert.Equal(new object[] { "1", "Dupont", "Jean", 0, "0470", "Liège", "20200102", "20300101", 12.5f, 1, "r" },
                new object[] { q.ID, q.Nom, q.PNom, q.TypePPL, q.GSM, q.City, q.DateIN, q.DateOUT, q.KM, q.Sex, q.Remark });
            Assert.Equal(new object[] { 4, "T4", 3 }, new object[] { again.NbrTournee, again.myTournee[3].ID, again.myTournee[3].Type });
            // The vehicle's DateOut keeps its default "29500101".
            Assert.Equal(new object[] { 2, "V1", "1-AAA-111", "Volvo", "20210101", "29500101" },
                new object[] { again.NbrVehicule, again.myVehicule[0].Numéro, again.myVehicule[0].Plaque, again.myVehicule[0].Marque, again.myVehicule[0].DateIn, again.myVehicule[0].DateOut });
            Assert.Equal(new object[] { 4, "Livraison", true }, new object[] { again.NbrAct, again.myAct[2].Nom, again.myAct[2].NeedTournee });
            Assert.Equal(new object[] { 4, "CT", false }, new object[] { again.NbrTPres, again.myTPres[3].Abbrev, again.myTPres[3].presence });
            dailyActivity da = again.myDA[0];
            Assert.Equal(new object[] { 1, "1", "20261201", 1, "1", "3", "T1", "V1" },
                new object[] { again.NbrDA, da.IDEmp, da.YYYYMMDD, da.DayOfWeek, da.IDTPres, da.IDActivity, da.IDTournee, da.IDVeh });
            Assert.Equal(new object[] { 1, "2", "2" }, new object[] { again.NbrDA2, again.mySecondDA[0].IDEmp, again.mySecondDA[0].IDTPres });
            Trip t = again.myTrip[0];
            Assert.Equal(new object[] { 1, "5", "20261202", 2, "T2", "V2", "3", "" },
                new object[] { again.NbrTrip, t.ID, t.YYYYMMDD, t.DayOfWeek, t.IDTournee, t.IDVEH, t.IDEmp[9], t.IDEmp[0] });
            Assert.Equal(new object[] { 1, "3", "20261203", 4 }, new object[] { again.NbrSDay, again.mySDay[0].IDEmp, again.mySDay[0].YYYYMMDD, again.mySDay[0].TypeDay });
            Assert.Equal("[1] Jean Dupont", again.BTPPL[0].Text);
        }
    }
}

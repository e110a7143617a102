using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace PelraLio
{
    /// <summary>
    /// The main window. It holds every list the other forms read and change, each a fixed array
    /// with its count, and shows the month grid, the week of trips and the people, routes and
    /// vehicles.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Today at start. The month grid and the week of trips show the month and the week that
        /// hold it, and their buttons move it.
        /// </summary>
        internal DateTime ACTUALDATEREFERENCE = DateTime.Today;
        internal bool registered = false;
        internal bool demo = false;

        internal People[] myPPL = new People[99];
        internal int NbrPPL = 0;
        internal Tournee[] myTournee = new Tournee[99];
        internal int NbrTournee = 0;
        internal Vehicule[] myVehicule = new Vehicule[99];
        internal int NbrVehicule = 0;
        internal Activity[] myAct = new Activity[99];
        internal int NbrAct = 0;
        internal TypePresence[] myTPres = new TypePresence[99];
        internal int NbrTPres = 0;
        internal dailyActivity[] myDA = new dailyActivity[99999];
        internal int NbrDA = 0;
        internal dailyActivity[] mySecondDA = new dailyActivity[99999];
        internal int NbrDA2 = 0;
        internal Trip[] myTrip = new Trip[99999];
        internal int NbrTrip = 0;
        internal SDay[] mySDay = new SDay[99999];
        internal int NbrSDay = 0;

        internal Button[] BTPPL = new Button[99];
        internal Button[] BTTournee = new Button[99];
        internal Button[] BTVEH = new Button[99];
        /// <summary>
        /// [week, day] of the shown month, Monday first. Name "week|yyyyMMdd"; days outside the
        /// month have no text.
        /// </summary>
        internal Button[,] BTDayMonth = new Button[6, 7];
        internal int NbrWeeksPerMonthUse = 0;
        internal int NbrDaysPerWeekUse = 7;
        /// <summary>
        /// [day of the shown week, index in myTrip]. Name "day|index".
        /// </summary>
        internal Button[,] BTTrip = new Button[7, 99999];

        private Label[] LBLDayTrip = new Label[7];
        private Button[] BTNewTrip = new Button[7];
        private FlowLayoutPanel[] FLPTrip = new FlowLayoutPanel[7];
        private FlowLayoutPanel[] FLPSDay = new FlowLayoutPanel[7];

        public Form1()
        {
            InitializeComponent();
        }

        //***************** Start and end

        private void Form1_Load(object sender, EventArgs e)
        {
            // checkdir runs before AutoSave and FnLoadData, which both use the data folder.
            new checkdir().NewDirOk();
            // AutoSave runs before FnLoadData, so it copies the file exactly as last saved.
            new AutoSave().SaveData();
            if (!registered && !demo)
            {
                FrmLicence myFrmLicence = new FrmLicence(this);
                myFrmLicence.ShowDialog();
            }
            // Without a valid licence or demo the program ends here, with nothing loaded or saved.
            if (!registered && !demo)
            {
                Close();
                return;
            }
            // Loading must come before FnInitWeekLayout. Otherwise FnCreateTrip would add buttons
            // for loaded trips that FnInitWeek adds again.
            FnLoadData();
            // FnInitWeek writes into the labels and panels made here, so this call must come
            // first.
            FnInitWeekLayout();
            FnInitMonth();
            FnInitWeek();
            FnReorgPPLTAB();
            FnReorgTOURTAB();
            FnReorgVEHTAB();
        }

        /// <summary>
        /// Saves once unlocked and loaded: FrmLicence may close the window after setting demo,
        /// before the lists are read, and empty lists must not replace the file.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((registered || demo) && FLPTrip[0] != null)
            {
                FnSaveData();
            }
        }

        //***************** Data file

        /// <summary>
        /// Writes every list, count first, to data\data.dat, the file AutoSave copies at start.
        /// </summary>
        internal void FnSaveData()
        {
            // Every list is written as its count and then its entries, field by field, in the
            // order FnLoadData reads them back; a field added, moved or retyped here must change
            // there too.
            BinaryWriter bw = new BinaryWriter(new FileStream("data\\data.dat", FileMode.Create));
            try
            {
                // BinaryWriter writes each string with a length prefix and throws on a null
                // string, so every text field must hold at least an empty string when saving.
                bw.Write(NbrPPL);
                for (int i = 0; i < NbrPPL; i++)
                {
                    People p = myPPL[i];
                    bw.Write(p.ID); bw.Write(p.Nom); bw.Write(p.PNom); bw.Write(p.TypePPL);
                    bw.Write(p.BirthPlace); bw.Write(p.GSM); bw.Write(p.Phone); bw.Write(p.Email);
                    bw.Write(p.Address); bw.Write(p.AddressNR); bw.Write(p.City); bw.Write(p.PostCode);
                    bw.Write(p.DateIN); bw.Write(p.DateOUT); bw.Write(p.Nationality); bw.Write(p.NNat);
                    bw.Write(p.NID); bw.Write(p.NSIS); bw.Write(p.NCpt); bw.Write(p.KM);
                    bw.Write(p.BirthDay); bw.Write(p.Sex); bw.Write(p.Remark);
                }
                bw.Write(NbrTournee);
                for (int i = 0; i < NbrTournee; i++)
                {
                    bw.Write(myTournee[i].ID); bw.Write(myTournee[i].Nom); bw.Write(myTournee[i].Desc); bw.Write(myTournee[i].Type);
                }
                bw.Write(NbrVehicule);
                for (int i = 0; i < NbrVehicule; i++)
                {
                    Vehicule v = myVehicule[i];
                    bw.Write(v.ID); bw.Write(v.Numéro); bw.Write(v.Plaque); bw.Write(v.Marque);
                    bw.Write(v.NoChassis); bw.Write(v.DateIn); bw.Write(v.DateOut);
                }
                bw.Write(NbrAct);
                for (int i = 0; i < NbrAct; i++)
                {
                    bw.Write(myAct[i].ID); bw.Write(myAct[i].Nom); bw.Write(myAct[i].Desc); bw.Write(myAct[i].NeedTournee);
                }
                bw.Write(NbrTPres);
                for (int i = 0; i < NbrTPres; i++)
                {
                    bw.Write(myTPres[i].ID); bw.Write(myTPres[i].Nom); bw.Write(myTPres[i].Desc); bw.Write(myTPres[i].Abbrev); bw.Write(myTPres[i].presence);
                }
                FnSaveDA(bw, myDA, NbrDA);
                FnSaveDA(bw, mySecondDA, NbrDA2);
                bw.Write(NbrTrip);
                for (int i = 0; i < NbrTrip; i++)
                {
                    bw.Write(myTrip[i].ID); bw.Write(myTrip[i].YYYYMMDD); bw.Write(myTrip[i].DayOfWeek);
                    bw.Write(myTrip[i].IDTournee); bw.Write(myTrip[i].IDVEH);
                    // A trip always has ten person slots on file, empty ones included, and
                    // FnLoadData reads exactly ten.
                    for (int j = 0; j < 10; j++)
                    {
                        bw.Write(myTrip[i].IDEmp[j]);
                    }
                }
                bw.Write(NbrSDay);
                for (int i = 0; i < NbrSDay; i++)
                {
                    bw.Write(mySDay[i].IDEmp); bw.Write(mySDay[i].YYYYMMDD); bw.Write(mySDay[i].DayOfWeek); bw.Write(mySDay[i].TypeDay);
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Erreur lors de l'écriture des données\r\n" + e.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs after an error too. Closing the writer also closes the file stream.
                bw.Close();
            }
        }

        private void FnSaveDA(BinaryWriter bw, dailyActivity[] tab, int Nbr)
        {
            bw.Write(Nbr);
            for (int i = 0; i < Nbr; i++)
            {
                bw.Write(tab[i].ID); bw.Write(tab[i].IDEmp); bw.Write(tab[i].YYYYMMDD); bw.Write(tab[i].DayOfWeek);
                bw.Write(tab[i].IDTPres); bw.Write(tab[i].IDActivity); bw.Write(tab[i].IDTournee); bw.Write(tab[i].IDVeh);
            }
        }

        /// <summary>
        /// Reads back what FnSaveData wrote, in the same order. At a first start there is no file
        /// and the lists stay empty.
        /// </summary>
        private void FnLoadData()
        {
            if (!File.Exists("data\\data.dat"))
            {
                return;
            }
            BinaryReader br = new BinaryReader(new FileStream("data\\data.dat", FileMode.Open));
            try
            {
                // The count is read once, before the loop. FnCreatePPL raises NbrPPL, so the loop
                // stops after n entries.
                for (int n = br.ReadInt32(); NbrPPL < n; )
                {
                    // C# evaluates arguments left to right, so the reads take ID, Nom, PNom and
                    // TypePPL in the order they were written.
                    FnCreatePPL(NbrPPL, br.ReadString(), br.ReadString(), br.ReadString(), br.ReadInt32());
                    People p = myPPL[NbrPPL - 1];
                    p.BirthPlace = br.ReadString(); p.GSM = br.ReadString(); p.Phone = br.ReadString(); p.Email = br.ReadString();
                    p.Address = br.ReadString(); p.AddressNR = br.ReadString(); p.City = br.ReadString(); p.PostCode = br.ReadString();
                    p.DateIN = br.ReadString(); p.DateOUT = br.ReadString(); p.Nationality = br.ReadString(); p.NNat = br.ReadString();
                    p.NID = br.ReadString(); p.NSIS = br.ReadString(); p.NCpt = br.ReadString(); p.KM = br.ReadSingle();
                    p.BirthDay = br.ReadString(); p.Sex = br.ReadInt32(); p.Remark = br.ReadString();
                }
                for (int n = br.ReadInt32(); NbrTournee < n; )
                {
                    FnCreateTournee(NbrTournee, br.ReadString(), br.ReadString(), br.ReadString(), br.ReadInt32());
                }
                for (int n = br.ReadInt32(); NbrVehicule < n; )
                {
                    FnCreateVEH(NbrVehicule, br.ReadString(), br.ReadString(), br.ReadString());
                    Vehicule v = myVehicule[NbrVehicule - 1];
                    v.Marque = br.ReadString(); v.NoChassis = br.ReadString(); v.DateIn = br.ReadString(); v.DateOut = br.ReadString();
                }
                for (int n = br.ReadInt32(); NbrAct < n; )
                {
                    FnCreateACT(br.ReadString(), br.ReadString(), br.ReadString(), br.ReadBoolean());
                }
                for (int n = br.ReadInt32(); NbrTPres < n; )
                {
                    FnCreateTPres(br.ReadString(), br.ReadString(), br.ReadString(), br.ReadString(), br.ReadBoolean());
                }
                for (int n = br.ReadInt32(); NbrDA < n; )
                {
                    FnCreateDA(br.ReadString(), br.ReadString(), br.ReadString(), br.ReadInt32(), br.ReadString(), br.ReadString(), br.ReadString(), br.ReadString());
                }
                for (int n = br.ReadInt32(); NbrDA2 < n; )
                {
                    FnCreateDA(br.ReadString(), br.ReadString(), br.ReadString(), br.ReadInt32(), br.ReadString(), br.ReadString(), br.ReadString(), br.ReadString(), 1);
                }
                for (int n = br.ReadInt32(); NbrTrip < n; )
                {
                    // FLPTrip is still null while loading, so no buttons are made here. FnInitWeek
                    // builds them once the week layout exists.
                    FnCreateTrip(NbrTrip, br.ReadString(), br.ReadString(), br.ReadInt32(), br.ReadString(), br.ReadString());
                    for (int j = 0; j < 10; j++)
                    {
                        myTrip[NbrTrip - 1].IDEmp[j] = br.ReadString();
                    }
                }
                for (int n = br.ReadInt32(); NbrSDay < n; )
                {
                    FnCreateSDay(br.ReadString(), br.ReadString(), br.ReadInt32(), br.ReadInt32());
                }
            }
            catch (System.Exception e)
            {
                // On a read error, the entries read before it stay in the lists and the program
                // goes on with them.
                MessageBox.Show("Erreur lors de la lecture des données\r\n" + e.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                br.Close();
            }
        }

        //***************** Look-ups

        /// <summary>
        /// Index of the entry whose ID is key, or 999999. Option 0 people, 1 routes, 2 vehicles,
        /// 4 special days (key "yyyyMMdd|IDEmp"), 5 activities, 6 presence types.
        /// </summary>
        internal int FnReturnIndice(int option, string key)
        {
            switch (option)
            {
                case 0:
                    // 999999 is the "not found" value; callers index with the result directly.
                    for (int i = 0; i < NbrPPL; i++) if (myPPL[i].ID == key) return i;
                    break;
                case 1:
                    for (int i = 0; i < NbrTournee; i++) if (myTournee[i].ID == key) return i;
                    break;
                case 2:
                    for (int i = 0; i < NbrVehicule; i++) if (myVehicule[i].ID == key) return i;
                    break;
                case 4:
                    for (int i = 0; i < NbrSDay; i++) if (mySDay[i].YYYYMMDD + "|" + mySDay[i].IDEmp == key) return i;
                    break;
                case 5:
                    for (int i = 0; i < NbrAct; i++) if (myAct[i].ID == key) return i;
                    break;
                case 6:
                    for (int i = 0; i < NbrTPres; i++) if (myTPres[i].ID == key) return i;
                    break;
            }
            // This is also the result for option 3 or any option not listed.
            return 999999;
        }

        /// <summary>
        /// One more than the largest numeric ID, 1 when there is none. Option 0 trips, 1 main day
        /// records, 2 activities, 3 presence types, 11 secondary day records.
        /// </summary>
        internal int FnReturnNewID(int option)
        {
            int max = 0;
            int val;
            // Every option besides 0 to 3 reads the secondary records.
            int Nbr = option == 0 ? NbrTrip : option == 1 ? NbrDA : option == 2 ? NbrAct : option == 3 ? NbrTPres : NbrDA2;
            for (int i = 0; i < Nbr; i++)
            {
                string ID = option == 0 ? myTrip[i].ID : option == 1 ? myDA[i].ID : option == 2 ? myAct[i].ID : option == 3 ? myTPres[i].ID : mySecondDA[i].ID;
                // Non-numeric IDs are skipped. For IDs "3", "7" and "A1" the result is 8.
                if (int.TryParse(ID, out val) && val > max)
                {
                    max = val;
                }
            }
            return max + 1;
        }

        /// <summary>
        /// Index in myDA of that person's record for that day, or 999999.
        /// </summary>
        internal int FnCheckDA(string IDEmp, string YYYYMMDD)
        {
            for (int i = 0; i < NbrDA; i++)
            {
                if (myDA[i].IDEmp == IDEmp && myDA[i].YYYYMMDD == YYYYMMDD) return i;
            }
            return 999999;
        }

        /// <summary>
        /// The same in mySecondDA.
        /// </summary>
        internal int FnCheckDA(string IDEmp, string YYYYMMDD, int l)
        {
            for (int i = 0; i < NbrDA2; i++)
            {
                if (mySecondDA[i].IDEmp == IDEmp && mySecondDA[i].YYYYMMDD == YYYYMMDD) return i;
            }
            return 999999;
        }

        internal string FnReturnDay(int DayOfWeek)
        {
            string[] Days = { "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };
            // 0 is Monday and 6 is Sunday. Any other value throws.
            return Days[DayOfWeek];
        }

        /// <summary>
        /// Name of a special-day type, 0 to 4, as FrmSDay lists them.
        /// </summary>
        internal string FnReturnDayType(int TypeDay, int option)
        {
            string[] Types = { "Congé", "Maladie", "Accident de travail", "Chômage technique", "Absence injustifiée" };
            return Types[TypeDay];
        }

        /// <summary>
        /// True when someone is in service that day and each such person has a main record
        /// complete as FrmMonthDay saves it: presence; if present, activity; if the activity
        /// needs a route, route and vehicle.
        /// </summary>
        internal bool FnCheckFullActivity(string YYYYMMDD)
        {
            bool InService = false;
            // yyyyMMdd read as a number sorts the same as the date, so plain integer comparisons
            // work. DateIN and DateOUT must hold such digits or int.Parse throws.
            int day = int.Parse(YYYYMMDD);
            for (int i = 0; i < NbrPPL; i++)
            {
                // A person counts from DateIN up to but not including DateOUT. FnCleanDADateIn and
                // FnCleanDADateOut use the same bounds.
                if (int.Parse(myPPL[i].DateIN) <= day && day < int.Parse(myPPL[i].DateOUT))
                {
                    InService = true;
                    int k = FnCheckDA(myPPL[i].ID, YYYYMMDD);
                    if (k == 999999 || myDA[k].IDTPres == string.Empty) return false;
                    if (myTPres[FnReturnIndice(6, myDA[k].IDTPres)].presence)
                    {
                        if (myDA[k].IDActivity == string.Empty) return false;
                        if (myAct[FnReturnIndice(5, myDA[k].IDActivity)].NeedTournee && (myDA[k].IDTournee == string.Empty || myDA[k].IDVeh == string.Empty)) return false;
                    }
                }
            }
            // A day with nobody in service returns false, so it is shown blue.
            return InService;
        }

        internal string EncrypterMD5(string str)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
            {
                // Two lowercase hex digits per byte give a 32-character string for the 16-byte
                // hash.
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        internal string FnRemoveDoublePoint(string str)
        {
            // Every colon is removed, not only the first.
            return str.Replace(":", string.Empty);
        }

        /// <summary>
        /// Opens a PDF shipped beside the program, in the folder it is started from.
        /// </summary>
        internal void FnOpenPdf(string FileName)
        {
            try
            {
                // The name is relative to the current folder. A missing file or missing program
                // shows the message instead of throwing.
                Process.Start(FileName);
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Impossible d'ouvrir le document " + FileName + "\r\n" + e.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //***************** Changes

        internal void FnCreatePPL(int PPLNR, string ID, string Nom, string PNom, int TypePPL)
        {
            myPPL[PPLNR] = new People(ID, Nom, PNom, TypePPL);
            NbrPPL++;
        }

        internal void FnCreateTournee(int TourneeNR, string ID, string Nom, string Desc, int Type)
        {
            myTournee[TourneeNR] = new Tournee(ID, Nom, Desc, Type);
            NbrTournee++;
        }

        internal void FnCreateVEH(int VEHNR, string ID, string Numéro, string Plaque)
        {
            myVehicule[VEHNR] = new Vehicule(ID, Numéro, Plaque);
            NbrVehicule++;
        }

        internal void FnCreateACT(string ID, string Nom, string Desc, bool NeedTournee)
        {
            myAct[NbrAct] = new Activity(ID, Nom, Desc, NeedTournee);
            NbrAct++;
        }

        internal void FnCreateTPres(string ID, string Nom, string Desc, string Abbrev, bool presence)
        {
            myTPres[NbrTPres] = new TypePresence(ID, Nom, Desc, Abbrev, presence);
            NbrTPres++;
        }

        internal void FnCreateDA(string ID, string IDEmp, string YYYYMMDD, int DayOfWeek, string IDTPres, string IDActivity, string IDTournee, string IDVeh)
        {
            myDA[NbrDA] = new dailyActivity(ID, IDEmp, YYYYMMDD, DayOfWeek, IDTPres, IDActivity, IDTournee, IDVeh);
            NbrDA++;
        }

        internal void FnCreateDA(string ID, string IDEmp, string YYYYMMDD, int DayOfWeek, string IDTPres, string IDActivity, string IDTournee, string IDVeh, int l)
        {
            mySecondDA[NbrDA2] = new dailyActivity(ID, IDEmp, YYYYMMDD, DayOfWeek, IDTPres, IDActivity, IDTournee, IDVeh);
            NbrDA2++;
        }

        internal void FnCreateSDay(string IDEmp, string YYYYMMDD, int DayOfWeek, int TypeDay)
        {
            mySDay[NbrSDay] = new SDay(IDEmp, YYYYMMDD, DayOfWeek, TypeDay);
            NbrSDay++;
        }

        internal void FnDeleteSDay(int SDAYNR)
        {
            // The entries after the removed one move down by one. For the last entry the count is
            // 0 and nothing moves.
            Array.Copy(mySDay, SDAYNR + 1, mySDay, SDAYNR, NbrSDay - SDAYNR - 1);
            NbrSDay--;
            // The freed last slot is cleared so that no entry appears twice in the array.
            mySDay[NbrSDay] = null;
        }

        /// <summary>
        /// The trip gets its button at once when its day is in the shown week.
        /// </summary>
        internal void FnCreateTrip(int TRIPNR, string ID, string YYYYMMDD, int DayOfWeek, string IDTournee, string IDVEH)
        {
            myTrip[TRIPNR] = new Trip(ID, YYYYMMDD, DayOfWeek, IDTournee, IDVEH);
            NbrTrip++;
            // During FnLoadData FLPTrip is still null, so this check skips the button.
            if (FLPTrip[DayOfWeek] != null && FnReturnWeekDay(DayOfWeek) == YYYYMMDD)
            {
                FnAddButtonTrip(DayOfWeek, TRIPNR);
            }
        }

        /// <summary>
        /// The trips after it move down one index, so every day's buttons are rebuilt to keep
        /// opening their own trip.
        /// </summary>
        internal void FnDeleteTrip(int TRIPNR)
        {
            // The same shift as in FnDeleteSDay. Button Names hold trip indices, so they go stale
            // until they are rebuilt below.
            Array.Copy(myTrip, TRIPNR + 1, myTrip, TRIPNR, NbrTrip - TRIPNR - 1);
            NbrTrip--;
            myTrip[NbrTrip] = null;
            for (int d = 0; d < 7; d++)
            {
                FnRefreshButtonTrip(d);
            }
        }

        /// <summary>
        /// Removes the person's main and secondary records dated before DateIN.
        /// </summary>
        internal void FnCleanDADateIn(string DateIN, string ID)
        {
            NbrDA = FnCleanDA(myDA, NbrDA, ID, int.Parse(DateIN), int.MaxValue, false);
            NbrDA2 = FnCleanDA(mySecondDA, NbrDA2, ID, int.Parse(DateIN), int.MaxValue, false);
        }

        /// <summary>
        /// Removes the person's main and secondary records dated on or after DateOUT.
        /// </summary>
        internal void FnCleanDADateOut(string DateOUT, string ID)
        {
            NbrDA = FnCleanDA(myDA, NbrDA, ID, 0, int.Parse(DateOUT), false);
            NbrDA2 = FnCleanDA(mySecondDA, NbrDA2, ID, 0, int.Parse(DateOUT), false);
        }

        /// <summary>
        /// Blanks the vehicle in the records dated before DateIn.
        /// </summary>
        internal void FnCleanDAVEHDateIn(string DateIn, string ID)
        {
            // The vehicle mode never removes a record, so the count stays the same and the
            // returned value is not needed.
            FnCleanDA(myDA, NbrDA, ID, int.Parse(DateIn), int.MaxValue, true);
            FnCleanDA(mySecondDA, NbrDA2, ID, int.Parse(DateIn), int.MaxValue, true);
        }

        /// <summary>
        /// Blanks the vehicle in the records dated on or after DateOut.
        /// </summary>
        internal void FnCleanDAVEHDateOut(string DateOut, string ID)
        {
            FnCleanDA(myDA, NbrDA, ID, 0, int.Parse(DateOut), true);
            FnCleanDA(mySecondDA, NbrDA2, ID, 0, int.Parse(DateOut), true);
        }

        /// <summary>
        /// For the records dated outside Start &lt;= day &lt; Stop: blanks the vehicle ID, or
        /// removes the person ID's records. Returns the new count.
        /// </summary>
        private int FnCleanDA(dailyActivity[] tab, int Nbr, string ID, int Start, int Stop, bool Vehicle)
        {
            // k is the write position. Kept records move down in their order, so the kept part
            // stays packed from index 0.
            int k = 0;
            for (int i = 0; i < Nbr; i++)
            {
                int day = int.Parse(tab[i].YYYYMMDD);
                // Start is inclusive and Stop exclusive. int.MaxValue and 0 leave one side open.
                bool outside = day < Start || day >= Stop;
                if (Vehicle && outside && tab[i].IDVeh == ID)
                {
                    tab[i].IDVeh = string.Empty;
                }
                if (!Vehicle && outside && tab[i].IDEmp == ID)
                {
                    continue;
                }
                tab[k++] = tab[i];
            }
            // Slots past the new count are cleared so that moved records are not held twice.
            for (int i = k; i < Nbr; i++)
            {
                tab[i] = null;
            }
            return k;
        }

        /// <summary>
        /// Sorts the people by type, then ID.
        /// </summary>
        internal void FnReorgPPL()
        {
            // Ordinal order compares character codes, so ID "10" comes before "9". Sorting changes
            // indices, so the tab buttons, whose Names are indices, must be rebuilt afterwards.
            Array.Sort(myPPL, 0, NbrPPL, System.Collections.Generic.Comparer<People>.Create((a, b) => a.TypePPL != b.TypePPL ? a.TypePPL.CompareTo(b.TypePPL) : string.CompareOrdinal(a.ID, b.ID)));
        }

        internal void FnReorgTourn()
        {
            Array.Sort(myTournee, 0, NbrTournee, System.Collections.Generic.Comparer<Tournee>.Create((a, b) => string.CompareOrdinal(a.ID, b.ID)));
        }

        internal void FnReorgVEH()
        {
            Array.Sort(myVehicule, 0, NbrVehicule, System.Collections.Generic.Comparer<Vehicule>.Create((a, b) => string.CompareOrdinal(a.ID, b.ID)));
        }

        //***************** People, routes and vehicles tabs

        internal void FnReorgPPLTAB()
        {
            FLPPPL.Controls.Clear();
            for (int i = 0; i < NbrPPL; i++)
            {
                // BTPPL shares its indices with myPPL, which is why both hold 99.
                BTPPL[i] = FnNewButtonTab(FLPPPL, i, "[" + myPPL[i].ID + "] " + myPPL[i].PNom + " " + myPPL[i].Nom, BTPPL_Click);
            }
        }

        internal void FnReorgTOURTAB()
        {
            FLPTournee.Controls.Clear();
            for (int i = 0; i < NbrTournee; i++)
            {
                BTTournee[i] = FnNewButtonTab(FLPTournee, i, "[" + myTournee[i].ID + "] " + myTournee[i].Nom, BTTournee_Click);
            }
        }

        internal void FnReorgVEHTAB()
        {
            FLPVEH.Controls.Clear();
            for (int i = 0; i < NbrVehicule; i++)
            {
                BTVEH[i] = FnNewButtonTab(FLPVEH, i, "[" + myVehicule[i].Numéro + "] " + myVehicule[i].Plaque, BTVEH_Click);
            }
        }

        /// <summary>
        /// The button's Name is the list index its click opens.
        /// </summary>
        private Button FnNewButtonTab(FlowLayoutPanel flp, int i, string Text, EventHandler click)
        {
            Button bt = new Button();
            // If the list is sorted or an entry is removed, the tab must be rebuilt, or the button
            // opens the wrong entry.
            bt.Name = i.ToString();
            bt.Text = Text;
            bt.TextAlign = ContentAlignment.MiddleLeft;
            bt.Size = new Size(300, 24);
            bt.Click += click;
            flp.Controls.Add(bt);
            return bt;
        }

        private void BTPPL_Click(object sender, EventArgs e)
        {
            new FrmPPL(this, 1, int.Parse(((Button)sender).Name)).ShowDialog();
        }

        private void BTTournee_Click(object sender, EventArgs e)
        {
            new FrmTournee(this, 1, int.Parse(((Button)sender).Name)).ShowDialog();
        }

        private void BTVEH_Click(object sender, EventArgs e)
        {
            new FrmVehicule(this, 1, int.Parse(((Button)sender).Name)).ShowDialog();
        }

        //***************** Month grid

        /// <summary>
        /// Builds the grid of the month holding ACTUALDATEREFERENCE, Monday first.
        /// </summary>
        private void FnInitMonth()
        {
            TLPMonth.Controls.Clear();
            for (int d = 0; d < 7; d++)
            {
                Label lbl = new Label();
                lbl.Text = FnReturnDay(d);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                TLPMonth.Controls.Add(lbl, d, 0);
            }
            DateTime First = new DateTime(ACTUALDATEREFERENCE.Year, ACTUALDATEREFERENCE.Month, 1);
            // DayOfWeek counts from Sunday = 0. Adding 6 mod 7 makes Monday 0 and Sunday 6, so a
            // month starting on a Sunday gets offset 6.
            int Offset = ((int)First.DayOfWeek + 6) % 7;
            // This is the number of week rows, rounded up. Offset 6 with 31 days gives 43 / 7 = 6
            // rows; offset 0 with 28 days gives 34 / 7 = 4.
            NbrWeeksPerMonthUse = (Offset + DateTime.DaysInMonth(First.Year, First.Month) + 6) / 7;
            LBLMonth.Text = First.ToString("MMMM yyyy");
            // The grid starts on the Monday on or before the 1st. Leading and trailing days of
            // other months get disabled, empty buttons.
            DateTime Day = First.AddDays(-Offset);
            for (int w = 0; w < 6; w++)
            {
                for (int d = 0; d < 7; d++)
                {
                    // Rows past this month's week count are left null, so no button from an
                    // earlier month survives there.
                    BTDayMonth[w, d] = null;
                    if (w < NbrWeeksPerMonthUse)
                    {
                        BTDayMonth[w, d] = new Button();
                        BTDayMonth[w, d].Name = w + "|" + Day.ToString("yyyyMMdd");
                        BTDayMonth[w, d].Size = new Size(120, 60);
                        BTDayMonth[w, d].Text = string.Empty;
                        BTDayMonth[w, d].Enabled = false;
                        if (Day.Month == First.Month)
                        {
                            BTDayMonth[w, d].Text = Day.Day.ToString();
                            BTDayMonth[w, d].Enabled = true;
                            BTDayMonth[w, d].ForeColor = FnCheckFullActivity(Day.ToString("yyyyMMdd")) ? Color.Green : Color.Blue;
                            BTDayMonth[w, d].Click += new EventHandler(BTDayMonth_Click);
                        }
                        // Row 0 holds the day names, so week w goes in row w + 1. TLPMonth has 7
                        // rows: the header plus at most 6 weeks.
                        TLPMonth.Controls.Add(BTDayMonth[w, d], d, w + 1);
                    }
                    Day = Day.AddDays(1);
                }
            }
        }

        private void BTDayMonth_Click(object sender, EventArgs e)
        {
            string[] Name = ((Button)sender).Name.Split('|');
            int Week = int.Parse(Name[0]);
            // The column gives the day of the week, 0 Monday to 6 Sunday.
            int Day = TLPMonth.GetColumn((Button)sender);
            new FrmMonthDay(this, 0, Name[1], Day, Week).ShowDialog();
        }

        /// <summary>
        /// Moves the reference date and shows its month and its week.
        /// </summary>
        private void FnShowDate(DateTime Date)
        {
            ACTUALDATEREFERENCE = Date;
            FnInitMonth();
            FnInitWeek();
        }

        private void BTMonthPrev_Click(object sender, EventArgs e)
        {
            // AddMonths clamps the day to the target month's length, so a 31st becomes the last
            // day of a shorter month.
            FnShowDate(ACTUALDATEREFERENCE.AddMonths(-1));
        }

        private void BTMonthNext_Click(object sender, EventArgs e)
        {
            FnShowDate(ACTUALDATEREFERENCE.AddMonths(1));
        }

        //***************** Week of trips

        /// <summary>
        /// yyyyMMdd of a day of the shown week, 0 Monday to 6 Sunday.
        /// </summary>
        private string FnReturnWeekDay(int DayOfWeek)
        {
            // The same Monday-first offset as in FnInitMonth. With the reference on a Wednesday
            // (offset 2), day 0 is two days back and day 6 four days ahead.
            return ACTUALDATEREFERENCE.AddDays(DayOfWeek - ((int)ACTUALDATEREFERENCE.DayOfWeek + 6) % 7).ToString("yyyyMMdd");
        }

        /// <summary>
        /// One column a day: its name and date, "Nouveau trajet", its trips and its absences.
        /// </summary>
        private void FnInitWeekLayout()
        {
            for (int d = 0; d < 7; d++)
            {
                FlowLayoutPanel FLPDay = new FlowLayoutPanel();
                FLPDay.FlowDirection = FlowDirection.TopDown;
                FLPDay.WrapContents = false;
                FLPDay.AutoScroll = true;
                FLPDay.BorderStyle = BorderStyle.FixedSingle;
                // FLPWeek does not wrap, so each of the seven columns takes a seventh of its width
                // less 8. At 980 that gives 132, and the controls inside get 132 - 25 = 107.
                FLPDay.Size = new Size(FLPWeek.Width / 7 - 8, FLPWeek.Height - 10);
                LBLDayTrip[d] = new Label();
                LBLDayTrip[d].Size = new Size(FLPDay.Width - 25, 20);
                BTNewTrip[d] = new Button();
                BTNewTrip[d].Name = d.ToString();
                BTNewTrip[d].Text = "Nouveau trajet";
                BTNewTrip[d].Size = new Size(FLPDay.Width - 25, 24);
                BTNewTrip[d].Click += new EventHandler(BTNewTrip_Click);
                FLPTrip[d] = new FlowLayoutPanel();
                FLPTrip[d].FlowDirection = FlowDirection.TopDown;
                FLPTrip[d].AutoSize = true;
                FLPSDay[d] = new FlowLayoutPanel();
                FLPSDay[d].FlowDirection = FlowDirection.TopDown;
                FLPSDay[d].AutoSize = true;
                FLPSDay[d].BackColor = Color.MistyRose;
                FLPDay.Controls.Add(LBLDayTrip[d]);
                FLPDay.Controls.Add(BTNewTrip[d]);
                FLPDay.Controls.Add(FLPTrip[d]);
                FLPDay.Controls.Add(FLPSDay[d]);
                FLPWeek.Controls.Add(FLPDay);
            }
        }

        private void FnInitWeek()
        {
            for (int d = 0; d < 7; d++)
            {
                // FnReturnWeekDay gives yyyyMMdd; it is parsed back only to show it as dd/MM/yyyy.
                LBLDayTrip[d].Text = FnReturnDay(d) + " " + DateTime.ParseExact(FnReturnWeekDay(d), "yyyyMMdd", null).ToString("dd/MM/yyyy");
                FnRefreshButtonTrip(d);
            }
            // 99 rebuilds the absences of all seven days.
            FnRefreshFLPSDay(99);
        }

        /// <summary>
        /// Rebuilds the trip buttons of one day of the shown week.
        /// </summary>
        internal void FnRefreshButtonTrip(int DayOfWeek)
        {
            FLPTrip[DayOfWeek].Controls.Clear();
            // The whole row is cleared, not only the buttons for NbrTrip, so a button from an
            // earlier week or a deleted trip does not count as shown in FnRefreshTripTitle.
            for (int i = 0; i < BTTrip.GetLength(1); i++)
            {
                BTTrip[DayOfWeek, i] = null;
            }
            string Day = FnReturnWeekDay(DayOfWeek);
            for (int i = 0; i < NbrTrip; i++)
            {
                if (myTrip[i].YYYYMMDD == Day)
                {
                    FnAddButtonTrip(DayOfWeek, i);
                }
            }
        }

        private void FnAddButtonTrip(int DayOfWeek, int TRIPNR)
        {
            // The second index of BTTrip is the trip's index in myTrip, which is why both hold
            // 99999.
            BTTrip[DayOfWeek, TRIPNR] = new Button();
            BTTrip[DayOfWeek, TRIPNR].Name = DayOfWeek + "|" + TRIPNR;
            BTTrip[DayOfWeek, TRIPNR].AutoSize = true;
            BTTrip[DayOfWeek, TRIPNR].MinimumSize = new Size(BTNewTrip[DayOfWeek].Width, 24);
            // A maximum height of 0 means no limit. The width stays fixed, and AutoSize grows the
            // button downward for each line of the title.
            BTTrip[DayOfWeek, TRIPNR].MaximumSize = new Size(BTNewTrip[DayOfWeek].Width, 0);
            BTTrip[DayOfWeek, TRIPNR].TextAlign = ContentAlignment.MiddleLeft;
            BTTrip[DayOfWeek, TRIPNR].Click += new EventHandler(BTTrip_Click);
            FLPTrip[DayOfWeek].Controls.Add(BTTrip[DayOfWeek, TRIPNR]);
            FnSetTripTitle(TRIPNR);
        }

        /// <summary>
        /// The trip's ID and route, its vehicle, then its people.
        /// </summary>
        internal void FnSetTripTitle(int TRIPNR)
        {
            Trip t = myTrip[TRIPNR];
            string Title = "[" + t.ID + "]";
            if (t.IDTournee != string.Empty)
            {
                Title += " " + t.IDTournee + " " + myTournee[FnReturnIndice(1, t.IDTournee)].Nom;
            }
            if (t.IDVEH != string.Empty)
            {
                Title += "\r\n" + t.IDVEH + " " + myVehicule[FnReturnIndice(2, t.IDVEH)].Plaque;
            }
            for (int j = 0; j < 10; j++)
            {
                if (t.IDEmp[j] != string.Empty)
                {
                    Title += "\r\n" + t.IDEmp[j] + " " + myPPL[FnReturnIndice(0, t.IDEmp[j])].Nom;
                }
            }
            // The trip's own DayOfWeek picks the button, so it must equal the column the button
            // was added to.
            BTTrip[t.DayOfWeek, TRIPNR].Text = Title;
        }

        internal void FnRefreshTripTitle()
        {
            for (int d = 0; d < 7; d++)
            {
                for (int i = 0; i < NbrTrip; i++)
                {
                    // Only trips shown in the current week have a button, and only those get their
                    // title set.
                    if (BTTrip[d, i] != null) FnSetTripTitle(i);
                }
            }
        }

        /// <summary>
        /// Rebuilds the absence panel of one day of the shown week, or of every day for 99.
        /// </summary>
        internal void FnRefreshFLPSDay(int DayOfWeek)
        {
            for (int d = 0; d < 7; d++)
            {
                // 99 means every day. Any other value rebuilds that day alone.
                if (DayOfWeek != 99 && DayOfWeek != d) continue;
                FLPSDay[d].Controls.Clear();
                string Day = FnReturnWeekDay(d);
                for (int i = 0; i < NbrSDay; i++)
                {
                    if (mySDay[i].YYYYMMDD == Day)
                    {
                        Label lbl = new Label();
                        lbl.AutoSize = true;
                        lbl.Text = mySDay[i].IDEmp + " : " + FnReturnDayType(mySDay[i].TypeDay, 0);
                        FLPSDay[d].Controls.Add(lbl);
                    }
                }
            }
        }

        private void BTNewTrip_Click(object sender, EventArgs e)
        {
            int Day = int.Parse(((Button)sender).Name);
            // NbrTrip is the first free index, where FrmTrip creates the new trip.
            new FrmTrip(this, 0, NbrTrip, FnReturnWeekDay(Day), Day).ShowDialog();
        }

        private void BTTrip_Click(object sender, EventArgs e)
        {
            string[] Name = ((Button)sender).Name.Split('|');
            int TRIPNR = int.Parse(Name[1]);
            // The button Name gives the column as "day|index". The date comes from the trip
            // itself.
            new FrmTrip(this, 1, TRIPNR, myTrip[TRIPNR].YYYYMMDD, int.Parse(Name[0])).ShowDialog();
        }

        private void BTWeekPrev_Click(object sender, EventArgs e)
        {
            FnShowDate(ACTUALDATEREFERENCE.AddDays(-7));
        }

        private void BTWeekNext_Click(object sender, EventArgs e)
        {
            FnShowDate(ACTUALDATEREFERENCE.AddDays(7));
        }

        private void BTSummary_Click(object sender, EventArgs e)
        {
            // Days 0 to 4 give Monday to Friday of the shown week.
            new FrmSummaryWeek(this, FnReturnWeekDay(0), FnReturnWeekDay(4)).ShowDialog();
        }

        //***************** Menu

        private void MISave_Click(object sender, EventArgs e)
        {
            FnSaveData();
        }

        private void MIQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MIAddPPL_Click(object sender, EventArgs e)
        {
            new FrmPPL(this, 0, NbrPPL).ShowDialog();
            // A new person in service leaves the days without his records incomplete.
            FnInitMonth();
        }

        private void MIAddTournee_Click(object sender, EventArgs e)
        {
            new FrmTournee(this, 0, NbrTournee).ShowDialog();
        }

        private void MIAddVEH_Click(object sender, EventArgs e)
        {
            new FrmVehicule(this, 0, NbrVehicule).ShowDialog();
        }

        private void MIAddAct_Click(object sender, EventArgs e)
        {
            new FrmActivity(this, 0, NbrAct).ShowDialog();
        }

        private void MIAddTPres_Click(object sender, EventArgs e)
        {
            new FrmTypePresence(this, 0, NbrTPres).ShowDialog();
        }

        /// <summary>
        /// The item's Tag is the FrmListObjects option: 0 people to 4 presence types.
        /// </summary>
        private void MIList_Click(object sender, EventArgs e)
        {
            // Tag holds a boxed int set in InitializeComponent, so the cast unboxes it.
            new FrmListObjects(this, (int)((ToolStripMenuItem)sender).Tag).ShowDialog();
        }

        private void MIStats_Click(object sender, EventArgs e)
        {
            new FrmStats(this).ShowDialog();
        }

        private void MIListing_Click(object sender, EventArgs e)
        {
            new FrmListingMonthly(this).ShowDialog();
        }

        #region form component
        private MenuStrip MSMain;
        private TabControl TCMain;
        private TableLayoutPanel TLPMonth;
        private Label LBLMonth;
        private FlowLayoutPanel FLPWeek;
        private FlowLayoutPanel FLPPPL;
        private FlowLayoutPanel FLPTournee;
        private FlowLayoutPanel FLPVEH;

        private void InitializeComponent()
        {
            this.MSMain = new MenuStrip();
            this.TCMain = new TabControl();
            this.TLPMonth = new TableLayoutPanel();
            this.LBLMonth = new Label();
            this.FLPWeek = new FlowLayoutPanel();
            this.FLPPPL = new FlowLayoutPanel();
            this.FLPTournee = new FlowLayoutPanel();
            this.FLPVEH = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // MSMain
            // 
            ToolStripMenuItem MIFile = new ToolStripMenuItem("Fichier");
            MIFile.DropDownItems.Add("Enregistrer", null, new EventHandler(this.MISave_Click));
            MIFile.DropDownItems.Add("Quitter", null, new EventHandler(this.MIQuit_Click));
            ToolStripMenuItem MIAdd = new ToolStripMenuItem("Ajouter");
            MIAdd.DropDownItems.Add("Personne", null, new EventHandler(this.MIAddPPL_Click));
            MIAdd.DropDownItems.Add("Tournée", null, new EventHandler(this.MIAddTournee_Click));
            MIAdd.DropDownItems.Add("Véhicule", null, new EventHandler(this.MIAddVEH_Click));
            MIAdd.DropDownItems.Add("Activité", null, new EventHandler(this.MIAddAct_Click));
            MIAdd.DropDownItems.Add("Type de présence", null, new EventHandler(this.MIAddTPres_Click));
            ToolStripMenuItem MIList = new ToolStripMenuItem("Modifier");
            string[] Lists = { "Personnel", "Tournées", "Véhicules", "Activités", "Types de présence" };
            for (int i = 0; i < Lists.Length; i++)
            {
                MIList.DropDownItems.Add(Lists[i], null, new EventHandler(this.MIList_Click)).Tag = i;
            }
            ToolStripMenuItem MIReport = new ToolStripMenuItem("Rapports");
            MIReport.DropDownItems.Add("Statistiques", null, new EventHandler(this.MIStats_Click));
            MIReport.DropDownItems.Add("Listing récapitulatif", null, new EventHandler(this.MIListing_Click));
            this.MSMain.Items.AddRange(new ToolStripItem[] { MIFile, MIAdd, MIList, MIReport });
            this.MSMain.Name = "MSMain";
            // 
            // TCMain
            // 
            this.TCMain.Location = new Point(12, 30);
            this.TCMain.Name = "TCMain";
            this.TCMain.Size = new Size(1000, 650);
            this.TCMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // Planning: the month grid under its title and the month buttons
            // 
            TabPage TPPlanning = new TabPage("Planning");
            Button BTMonthPrev = new Button();
            BTMonthPrev.Name = "BTMonthPrev";
            BTMonthPrev.Text = "<";
            BTMonthPrev.Location = new Point(6, 6);
            BTMonthPrev.Size = new Size(40, 24);
            BTMonthPrev.Click += new EventHandler(this.BTMonthPrev_Click);
            this.LBLMonth.Location = new Point(52, 6);
            this.LBLMonth.Size = new Size(200, 24);
            this.LBLMonth.TextAlign = ContentAlignment.MiddleCenter;
            Button BTMonthNext = new Button();
            BTMonthNext.Name = "BTMonthNext";
            BTMonthNext.Text = ">";
            BTMonthNext.Location = new Point(258, 6);
            BTMonthNext.Size = new Size(40, 24);
            BTMonthNext.Click += new EventHandler(this.BTMonthNext_Click);
            this.TLPMonth.Location = new Point(6, 36);
            this.TLPMonth.ColumnCount = 7;
            this.TLPMonth.RowCount = 7;
            this.TLPMonth.AutoSize = true;
            TPPlanning.Controls.Add(BTMonthPrev);
            TPPlanning.Controls.Add(this.LBLMonth);
            TPPlanning.Controls.Add(BTMonthNext);
            TPPlanning.Controls.Add(this.TLPMonth);
            // 
            // Trajets: one column a day of the week, under the week buttons
            // 
            TabPage TPTrip = new TabPage("Trajets");
            Button BTWeekPrev = new Button();
            BTWeekPrev.Name = "BTWeekPrev";
            BTWeekPrev.Text = "<";
            BTWeekPrev.Location = new Point(6, 6);
            BTWeekPrev.Size = new Size(40, 24);
            BTWeekPrev.Click += new EventHandler(this.BTWeekPrev_Click);
            Button BTWeekNext = new Button();
            BTWeekNext.Name = "BTWeekNext";
            BTWeekNext.Text = ">";
            BTWeekNext.Location = new Point(52, 6);
            BTWeekNext.Size = new Size(40, 24);
            BTWeekNext.Click += new EventHandler(this.BTWeekNext_Click);
            Button BTSummary = new Button();
            BTSummary.Name = "BTSummary";
            BTSummary.Text = "Résumé de la semaine";
            BTSummary.Location = new Point(98, 6);
            BTSummary.Size = new Size(160, 24);
            BTSummary.Click += new EventHandler(this.BTSummary_Click);
            this.FLPWeek.Location = new Point(6, 36);
            this.FLPWeek.Size = new Size(980, 580);
            this.FLPWeek.WrapContents = false;
            TPTrip.Controls.Add(BTWeekPrev);
            TPTrip.Controls.Add(BTWeekNext);
            TPTrip.Controls.Add(BTSummary);
            TPTrip.Controls.Add(this.FLPWeek);
            // 
            // Personnel, Tournées, Véhicules
            // 
            TabPage TPPPL = new TabPage("Personnel");
            TabPage TPTournee = new TabPage("Tournées");
            TabPage TPVEH = new TabPage("Véhicules");
            this.FLPPPL.Dock = DockStyle.Fill;
            this.FLPPPL.AutoScroll = true;
            this.FLPTournee.Dock = DockStyle.Fill;
            this.FLPTournee.AutoScroll = true;
            this.FLPVEH.Dock = DockStyle.Fill;
            this.FLPVEH.AutoScroll = true;
            TPPPL.Controls.Add(this.FLPPPL);
            TPTournee.Controls.Add(this.FLPTournee);
            TPVEH.Controls.Add(this.FLPVEH);
            this.TCMain.TabPages.AddRange(new TabPage[] { TPPlanning, TPTrip, TPPPL, TPTournee, TPVEH });
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 692);
            this.Controls.Add(this.TCMain);
            this.Controls.Add(this.MSMain);
            this.MainMenuStrip = this.MSMain;
            this.Name = "Form1";
            this.Text = "PelraLio";
            this.Load += new EventHandler(this.Form1_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion form component
    }
}

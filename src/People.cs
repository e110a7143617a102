/*
 * Plain data records for routes, presence kinds, vehicles, dated trips, per-person days and
 * people, each with internal fields set by a constructor. Dates are kept as eight-digit YYYYMMDD
 * text, and open-ended ranges use far-past and far-future defaults instead of null. Every field a
 * constructor does not take gets a non-null default. A trip links a route, a vehicle and up to ten
 * people by ID strings, and nothing here checks that those IDs exist.
 */
namespace PelraLio
{
    class Tournee
    {
        internal string ID;
        internal string Nom;
        internal string Desc;
        internal int Type;

        internal Tournee(string ID, string Nom, string Desc, int Type)
        {
            this.ID = ID;
            this.Nom = Nom;
            this.Desc = Desc;
            this.Type = Type;
        }

    }
    class TypePresence
    {
        internal string ID;
        internal string Nom;
        internal string Desc;
        internal string Abbrev;
        internal bool presence;
        internal TypePresence(string ID, string Nom, string Desc, string Abbrev, bool presence)
        {
            this.ID = ID;
            this.Nom = Nom;
            this.Desc = Desc;
            this.Abbrev = Abbrev;
            this.presence = presence;
        }

    }
    class Vehicule
    {
        internal string ID;
        internal string Numéro;
        internal string Plaque;
        internal string Marque;
        internal string NoChassis;
        internal string DateIn;
        internal string DateOut;

        /// <summary>
        /// The service dates start at the same far-past and far-future defaults as a person's.
        /// </summary>
        internal Vehicule(string ID, string Numéro, string Plaque)
        {
            this.ID = ID;
            this.Numéro = Numéro;
            this.Plaque = Plaque;
            Marque = string.Empty;
            NoChassis = string.Empty;
            DateIn = "19500101";
            DateOut = "29500101";
        }

    }
    class Trip
    {
        internal string ID;
        internal string YYYYMMDD;
        /// <summary>
        /// Stored next to YYYYMMDD rather than computed from it, so callers must keep the two
        /// consistent, because the constructor does not check them.
        /// </summary>
        internal int DayOfWeek;
        internal string IDTournee;
        internal string IDVEH;
        /// <summary>
        /// Holds a fixed ten slots, and the constructor fills them with empty strings so an
        /// unassigned slot reads as empty, not null. Assigning an eleventh person at index 10
        /// throws IndexOutOfRangeException.
        /// </summary>
        internal string[] IDEmp = new string[10];

        internal Trip(string ID, string YYYYMMDD, int DayOfWeek, string IDTournee, string IDVEH)
        {
            this.ID = ID;
            this.YYYYMMDD = YYYYMMDD;
            this.DayOfWeek = DayOfWeek;
            this.IDTournee = IDTournee;
            this.IDVEH = IDVEH;
            // The bound 10 repeats the array size above, so change both together or slots are left
            // null or the loop overruns.
            for (int i = 0; i < 10; i++)
            {
                IDEmp[i] = string.Empty;
            }
        }

    }
    class SDay
    {
        internal string IDEmp;
        internal string YYYYMMDD;
        internal int DayOfWeek;
        internal int TypeDay;

        internal SDay(string IDEmp, string YYYYMMDD, int DayOfWeek, int TypeDay)
        {
            this.IDEmp = IDEmp;
            this.YYYYMMDD = YYYYMMDD;
            this.DayOfWeek = DayOfWeek;
            this.TypeDay = TypeDay;
        }

    }
    class People
    {
        internal string ID;
        internal string Nom;
        internal string PNom;
        internal int TypePPL;
        //[Dossier du personnel]
        internal string BirthPlace;
        internal string GSM;
        internal string Phone;
        internal string Email;
        internal string Address;
        internal string AddressNR;
        internal string City;
        internal string PostCode;
        internal string DateIN;
        internal string DateOUT;
        internal string Nationality;
        internal string NNat;
        internal string NID;
        internal string NSIS;
        internal string NCpt;
        internal float KM;
        internal string BirthDay;
        internal int Sex;
        internal string Remark;

        /// <summary>
        /// Only the four identity fields come from the caller. The rest become empty strings, zero
        /// for Sex and KM, and 19500101 for BirthDay and DateIN, so a new person is in service from
        /// that default until 29500101.
        /// </summary>
        internal People(string ID, string Nom, string PNom, int TypePPL)
        {
            this.ID = ID;
            this.Nom = Nom;
            this.PNom = PNom;
            this.TypePPL = TypePPL;
            BirthPlace = string.Empty;
            GSM = string.Empty;
            Phone = string.Empty;
            Email = string.Empty;
            Address = string.Empty;
            AddressNR = string.Empty;
            City = string.Empty;
            PostCode = string.Empty;
            Nationality = string.Empty;
            Sex = 0;
            NNat = string.Empty;
            NID = string.Empty;
            NSIS = string.Empty;
            NCpt = string.Empty;
            DateIN = "19500101";
            DateOUT = "29500101";
            BirthDay = "19500101";
            KM = 0;
            Remark = string.Empty;
        }

        /// <summary>
        /// Maps TypePPL to a three-letter code, where 0, 1 and 2 each get one. Any other value,
        /// including a negative one, gives an empty string instead of an error, so TypePPL 5 yields
        /// "".
        /// </summary>
        internal string FnReturnPPLSmallType()
        {
            switch (TypePPL)
            {
                case 0:
                    return "OUV";
                case 1:
                    return "EMP";
                case 2:
                    return "ETD";
                default:
                    return "";
            }

        }
    }
}

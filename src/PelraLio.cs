using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.IO;

namespace PelraLio
{
	internal class Activity
	{
		internal string ID;
		internal string Nom;
		internal string Desc;
		internal bool NeedTournee;

		internal Activity(string ID,string Nom,string Desc,bool NeedTournee)
		{
			this.ID = ID;
			this.Nom = Nom;
			this.Desc = Desc;
			this.NeedTournee = NeedTournee;
		}
	}

	internal class dailyActivity
	{
		internal string YYYYMMDD;
		internal string IDEmp;
		internal int DayOfWeek;		
		internal string IDTPres;
		internal string ID;
		internal string IDActivity;
		internal string IDTournee;
		internal string IDVeh;

		internal dailyActivity(string ID,string IDEmp,string YYYYMMDD,int DayOfWeek,string IDTPres,string IDActivity,string IDTournee,string IDVeh)
		{
			this.ID = ID;
			this.IDEmp = IDEmp;
			this.YYYYMMDD = YYYYMMDD;
			this.DayOfWeek = DayOfWeek;
			this.IDTPres = IDTPres;
			this.IDActivity = IDActivity;
			this.IDTournee = IDTournee;
			this.IDVeh = IDVeh;
		}
	}

	class AutoSave
	{
		public AutoSave()
		{

		}

		/// <summary>
		/// Makes a timestamped backup copy of the data file; does nothing when the file is absent.
		/// </summary>
		public void SaveData()
		{
			DateTime dt = DateTime.Now;
			FileInfo fi = new FileInfo(@"data\data.dat");
			// Paths are relative to the working directory, so the data\save folder must already
			// exist or CopyTo throws. Copies in the same minute share a name and overwrite each
			// other, as 20090907.1430.data.dat.
			if (fi.Exists)	fi.CopyTo(@"data\save\"+dt.ToString("yyyyMMdd")+"."+dt.ToString("HHmm")+".data.dat",true);
		}
	}
}

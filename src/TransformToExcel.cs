using System;
using System.Reflection; 
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.IO;

namespace PelraLio
{
	class TransformToExcel
	{
		const int PLANNING_NORMAL = 0;
		string XlsOutputFile;
		int option;
		int NbrLinesInXLS=0;

		internal TransformToExcel(string StartupPath,string FileName, string str, bool print, bool show, int option,bool PrintLandscape,string xlssaveas)
		{
			this.option = option;
			try
			{
				XlsOutputFile = Path.Combine(StartupPath,@"data\xls\"+FileName+".xls");
				if (xlssaveas!="") XlsOutputFile = xlssaveas;
				FileInfo fi = new FileInfo(XlsOutputFile);
				if (fi.Exists)	fi.Delete();

				Excel.Application oXL;
				Excel.Workbook oWB;
				Excel.Worksheet oSheet;
				object misValue = System.Reflection.Missing.Value;
					
				int NbrColumnMax = 0;
				StringReader str2 = new StringReader(str);
				string line = string.Empty;
				line = str2.ReadLine();
				string[] s;
				int linexls = 1;
				
				oXL = new Excel.Application();
				oWB = oXL.Workbooks.Add(misValue);
				oSheet = (Excel.Worksheet)oWB.Worksheets.get_Item(1);

				while (line!=null)
				{
					// Lines of five characters or fewer and lines starting with five underscores
					// are skipped, and linexls is stepped back so that no empty row is left in the
					// sheet.
					if (line.Length>5 && line.Substring(0,5)!="_____")
					{
						// Option 0 splits on '|', any other option splits on ':'; Excel cells are
						// 1-based, so column 0 goes into column 1.
						if (option==PLANNING_NORMAL)
							s = line.Split('|');
						else
							s = line.Split(':');
						for (int column=0;column<s.Length;column++)
						{
							oSheet.Cells[linexls, column+1] = s[column];											
						}

						// The widest row sets how many columns get auto-fitted afterwards.
						if (s.Length>NbrColumnMax) NbrColumnMax = s.Length;
					}
					else linexls--;

					line = str2.ReadLine();				
					NbrLinesInXLS = linexls;
					linexls++;
				}

				for (int column=1;column<=NbrColumnMax;column++)
				{
					AutoFitColumn(oSheet,column);
				}

				// Fitting to one page both tall and wide shrinks the whole sheet onto a single
				// printed page.
				if (PrintLandscape) oSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
				oSheet.PageSetup.FitToPagesTall = 1;
				oSheet.PageSetup.FitToPagesWide = 1;

				if (print)				
					oSheet.PrintOut(1,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing);
				// Any earlier file is deleted first, so SaveAs never has to overwrite it; if the
				// file is open elsewhere the outer catch shows the error.
				oWB.SaveAs(XlsOutputFile, Excel.XlFileFormat.xlWorkbookNormal,	misValue,
					misValue, misValue, misValue, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive,
					misValue,misValue,misValue,misValue,misValue);
				oWB.Close(true,misValue,misValue);
				oXL.Quit();
  
				releaseObject(oSheet);
				releaseObject(oWB);
				releaseObject(oXL);      
       
				if (show)
				{
					try
					{
						System.Diagnostics.Process.Start(XlsOutputFile);
					}
					catch(Exception)
					{
						// If no program is associated with .xls files, the file is opened with
						// IExplore instead.
						System.Diagnostics.Process.Start("IExplore.EXE",XlsOutputFile);
						return;
					}
				}
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show("Veuillez fermer le document excel existant:\r\n" + XlsOutputFile + "\r\n"+e);
			}
		}


		private void FnGenerateXLS(string str, int f)
		{
		}

		/// <summary>
		/// Releases the COM reference so the Excel process can exit after Quit.
		/// </summary>
		private void releaseObject(object obj)
		{
			try
			{
				Marshal.ReleaseComObject(obj);
				obj = null;
			}
			catch (Exception ex)
			{
				obj = null;
				Console.WriteLine("Exception Occured while releasing object " + ex.ToString());
			}
			finally
			{
				GC.Collect();
			}
		}

		public void AutoFitColumn(Excel.Worksheet ws, Int32 col)
		{   

			((Excel.Range) ws.Cells[1, col]).EntireRow.Font.Size = 10;
			((Excel.Range) ws.Cells[1, col]).EntireColumn.AutoFit();
		}

		private bool CheckOddEven(int num)
		{
			if (num % 2 == 0) return true;

			return false;
		}
	}
}

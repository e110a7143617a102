using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelraLio.Tests
{
    /// <summary>
    /// Drives the program's forms in-process. Each test runs in a new empty working folder, where
    /// the program's relative data\... paths land. While it runs, a timer answers every message box
    /// (Yes or OK) and keeps its text in Messages; OnModal hands a modal form to the test.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        protected readonly List<string> Messages = new List<string>();
        private readonly string home = Directory.GetCurrentDirectory();
        private readonly Timer boxes = new Timer();

        protected Ui()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pelralio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            boxes.Interval = 20;
            boxes.Tick += delegate
            {
                foreach (Form f in OpenForms())
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None)
                    {
                        Messages.Add(f.Text + ": " + Get<string>(f, "msgbox_text"));
                        bool yesNo = Get<MessageBoxButtons>(f, "msgbox_buttons") == MessageBoxButtons.YesNo;
                        f.DialogResult = yesNo ? DialogResult.Yes : DialogResult.OK;
                    }
                }
            };
            boxes.Start();
        }

        public void Dispose()
        {
            boxes.Stop();
            foreach (Form f in OpenForms())
            {
                f.Dispose();
            }
            Directory.SetCurrentDirectory(home);
        }

        private static List<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms) forms.Add(f);
            return forms;
        }

        /// <summary>
        /// The main window shown behind the licence, registered as FrmLicence sets it; with data,
        /// three people (OUV, EMP, OUV), four presence types (present first), four activities
        /// (the last two need a route), four routes (types 0, 0, 1, 3) and two vehicles.
        /// </summary>
        protected static Form1 Start(bool data = false)
        {
            Form1 main = new Form1();
            main.registered = true;
            if (data)
            {
                main.FnCreatePPL(0, "1", "Dupont", "Jean", 0);
                main.FnCreatePPL(1, "2", "Martin", "Paul", 1);
                main.FnCreatePPL(2, "3", "Durand", "Marie", 0);
                main.FnCreateTPres("1", "Présent", "", "P", true);
                main.FnCreateTPres("2", "Congé", "", "C", false);
                main.FnCreateTPres("3", "Maladie", "", "M", false);
                main.FnCreateTPres("4", "Chômage", "", "CT", false);
                main.FnCreateACT("1", "Bureau", "", false);
                main.FnCreateACT("2", "Dépôt", "", false);
                main.FnCreateACT("3", "Livraison", "", true);
                main.FnCreateACT("4", "Route", "", true);
                main.FnCreateTournee(0, "T1", "Nord", "", 0);
                main.FnCreateTournee(1, "T2", "Sud", "", 0);
                main.FnCreateTournee(2, "T3", "Fête", "", 1);
                main.FnCreateTournee(3, "T4", "Dépôt", "", 3);
                main.FnCreateVEH(0, "V1", "V1", "1-AAA-111");
                main.FnCreateVEH(1, "V2", "V2", "2-BBB-222");
            }
            main.Show();
            return main;
        }

        /// <summary>yyyyMMdd of day d of the month the main window shows.</summary>
        protected static string Day(Form1 main, int d)
        {
            return new DateTime(main.ACTUALDATEREFERENCE.Year, main.ACTUALDATEREFERENCE.Month, d).ToString("yyyyMMdd");
        }

        /// <summary>The month-grid button of a day.</summary>
        protected static Button DayButton(Form1 main, string YYYYMMDD)
        {
            foreach (Button b in main.BTDayMonth)
            {
                if (b != null && b.Text != string.Empty && b.Name.EndsWith("|" + YYYYMMDD)) return b;
            }
            throw new ArgumentException(YYYYMMDD);
        }

        protected static void Tab(Form1 main, int tab)
        {
            Get<TabControl>(main, "TCMain").SelectedIndex = tab;
        }

        /// <summary>Clicks entry item of menu m: 0 Fichier, 1 Ajouter, 2 Modifier, 3 Rapports.</summary>
        protected static void Menu(Form1 main, int m, int item)
        {
            ((ToolStripMenuItem)Get<MenuStrip>(main, "MSMain").Items[m]).DropDownItems[item].PerformClick();
        }

        /// <summary>Answers a shown Save As dialog with a path.</summary>
        protected static void SaveAs(FileDialog dialog, string path)
        {
            Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Get<Button>(dialog, "openSaveButton").PerformClick();
        }

        /// <summary>Runs open, which shows a modal T; the timer hands that new form to inside.</summary>
        protected static void OnModal<T>(Action open, Action<T> inside) where T : Form
        {
            List<Form> before = OpenForms();
            Timer t = new Timer();
            t.Interval = 20;
            t.Tick += delegate
            {
                foreach (Form f in OpenForms())
                {
                    if (f is T && f.Visible && !before.Contains(f) && f.GetType().Name != "MessageBoxForm")
                    {
                        t.Stop();
                        inside((T)f);
                        return;
                    }
                }
            };
            t.Start();
            open();
            t.Stop();
        }

        /// <summary>Jobs sent to the printer stand-in, the CUPS queue that .ci/run sets up.</summary>
        protected static int PrintJobs()
        {
            ProcessStartInfo lpstat = new ProcessStartInfo("lpstat", "-W all -o Imprimante");
            lpstat.UseShellExecute = false;
            lpstat.RedirectStandardOutput = true;
            using (Process p = Process.Start(lpstat))
            {
                string jobs = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return jobs.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            }
        }

        /// <summary>Clicks a print button and answers its print dialog with OK.</summary>
        protected static void Print(Form f, string button)
        {
            OnModal<Form>(() => Click(f, button), dialog =>
            {
                foreach (Control c in dialog.Controls)
                {
                    if (c.Text == "OK") ((Button)c).PerformClick();
                }
            });
        }

        /// <summary>A private field of a form, such as its arrays of built controls.</summary>
        protected static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new ArgumentException(field);
        }

        protected static void Click(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true)[0]).PerformClick();
        }
    }
}

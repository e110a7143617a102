using System;
using System.Collections.Generic;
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

        /// <summary>The main window shown behind the licence, registered as FrmLicence sets it.</summary>
        protected static Form1 Start()
        {
            Form1 main = new Form1();
            main.registered = true;
            main.Show();
            return main;
        }

        /// <summary>Runs open, which shows a modal T; the timer hands that form to inside.</summary>
        protected static void OnModal<T>(Action open, Action<T> inside) where T : Form
        {
            Timer t = new Timer();
            t.Interval = 20;
            t.Tick += delegate
            {
                foreach (Form f in OpenForms())
                {
                    if (f is T && f.Visible)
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

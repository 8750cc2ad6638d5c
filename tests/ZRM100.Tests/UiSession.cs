using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZRM100.Tests
{
    /// <summary>
    /// Drives the real FrmMain: finds controls by name, clicks them, pumps messages while worker
    /// threads run, and answers the message boxes and dialogs that open meanwhile.
    /// </summary>
    internal sealed class UiSession : IDisposable
    {
        public readonly FrmMain Main;
        /// <summary>
        /// Texts of the message boxes answered so far.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The button pressed on a Yes/No message box.
        /// </summary>
        public string Answer = "Yes";
        /// <summary>
        /// Called once with the next modal dialog of the program's own.
        /// </summary>
        public Action<Form> OnDialog;

        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        private readonly HashSet<Form> m_handled = new HashSet<Form>();

        static UiSession()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zrm100-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            Environment.SetEnvironmentVariable("ZRM100_TAGS", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tags.txt"));
        }

        public UiSession(bool open = true)
        {
            Main = new FrmMain();
            Main.Show();
            m_timer.Interval = 50;
            m_timer.Tick += OnTick;
            m_timer.Start();
            Pump(100);
            if (open)
            {
                Get<ComboBox>("cmbComPort").Text = "COM1";
                Click("btnOpen");
                Assert.NotNull(Main.Reader);
            }
        }

        private void OnTick(object sender, EventArgs e)
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (!form.Modal || m_handled.Contains(form))
                {
                    continue;
                }
                m_handled.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    foreach (Control control in new ArrayList(form.Controls))
                    {
                        if (control is Button && (control.Text == "OK" || control.Text == Answer))
                        {
                            ((Button)control).PerformClick();
                            break;
                        }
                    }
                }
                else if (OnDialog != null)
                {
                    // Posted, so that a message box the handler opens runs its loop outside this tick.
                    Action<Form> handler = OnDialog;
                    OnDialog = null;
                    form.BeginInvoke(new MethodInvoker(delegate { handler(form); }));
                }
            }
        }

        /// <summary>
        /// A dialog handler that types the path into a file dialog and accepts it.
        /// </summary>
        public static Action<Form> ChooseFile(string path)
        {
            return delegate(Form form)
            {
                foreach (Control control in All(form))
                {
                    if (control.GetType() == typeof(ComboBox) && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        control.Text = path;
                    }
                }
                foreach (Control control in All(form))
                {
                    if (control is Button && (control.Text == "Open" || control.Text == "Save"))
                    {
                        ((Button)control).PerformClick();
                        return;
                    }
                }
            };
        }

        private static List<Control> All(Control parent)
        {
            List<Control> all = new List<Control>();
            foreach (Control control in parent.Controls)
            {
                all.Add(control);
                all.AddRange(All(control));
            }
            return all;
        }

        public string Log
        {
            get { return Get<TextBox>("txbLog").Text; }
        }

        public string LastMessage
        {
            get { return Messages.Count == 0 ? null : Messages[Messages.Count - 1]; }
        }

        /// <summary>
        /// The control of that name, searched in the whole window or in one container.
        /// </summary>
        public T Get<T>(string name, Control container = null) where T : Control
        {
            foreach (Control control in (container ?? Main).Controls.Find(name, true))
            {
                if (control is T)
                {
                    return (T)control;
                }
            }
            throw new ArgumentException("no control " + name);
        }

        /// <summary>
        /// Selects the tab that hosts the panel and returns the panel.
        /// </summary>
        public Control Panel(string panelName)
        {
            Control panel = Get<Control>(panelName);
            Get<TabControl>("tabMain").SelectedTab = (TabPage)panel.Parent;
            Pump(50);
            return panel;
        }

        public void Click(string name, Control container = null)
        {
            Get<Button>(name, container).PerformClick();
            Pump(20);
        }

        public void SetText(string name, string text, Control container = null)
        {
            Get<Control>(name, container).Text = text;
        }

        public void Check(string name, Control container = null)
        {
            Control control = Get<Control>(name, container);
            if (control is RadioButton)
            {
                ((RadioButton)control).Checked = true;
            }
            else
            {
                ((CheckBox)control).Checked = true;
            }
        }

        public static void Pump(int ms)
        {
            int start = Environment.TickCount;
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (Environment.TickCount - start < ms);
        }

        /// <summary>
        /// Pumps messages until the condition holds or the time is up; returns the condition.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 15000)
        {
            int start = Environment.TickCount;
            while (!condition() && Environment.TickCount - start < timeoutMs)
            {
                Pump(10);
            }
            return condition();
        }

        /// <summary>
        /// Clicks a button that starts a worker and waits until its caption comes back.
        /// </summary>
        public void RunOperation(string button, Control panel)
        {
            Button btn = Get<Button>(button, panel);
            string idle = btn.Text;
            btn.PerformClick();
            Assert.True(WaitFor(() => btn.Text == idle), button + " did not finish");
            Pump(100);
        }

        public void Dispose()
        {
            m_timer.Stop();
            Main.Close();
            Main.Dispose();
            Pump(20);
        }
    }
}

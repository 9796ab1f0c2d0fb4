using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CDCE949Project;

namespace CDCE949Project.Tests
{
    /// <summary>
    /// Answers the modal windows the program opens while a test runs, from a timer of the test's
    /// thread (the modal loops keep it ticking): message boxes get the given answers in turn, then
    /// Cancel, and their texts and captions are kept; the start-up wizard is skipped; Look sees
    /// any other modal window, which is closed unless Look answered it.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Captions = new List<string>();
        public Action<Form> Look;
        readonly Queue<DialogResult> answers;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialogs(params DialogResult[] answers)
        {
            this.answers = new Queue<DialogResult>(answers);
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                FieldInfo text = form?.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (form == null)
                    return;
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    Captions.Add(form.Text);
                    form.DialogResult = this.answers.Count > 0 ? this.answers.Dequeue() : DialogResult.Cancel;
                }
                else if (form is WizardForm)
                    ((Button)form.Controls.Find("skipButton", true)[0]).PerformClick();
                else
                {
                    Look?.Invoke(form);
                    if (form.Visible)
                        form.Close();
                }
            };
            timer.Start();
        }

        public void Dispose() { timer.Dispose(); }

        /// <summary>
        /// Builds the program as Program.Main does (the main window hides itself when first
        /// shown), skips the start-up wizard, then picks the device in the start dialog and
        /// presses OK.
        /// </summary>
        public static MainForm StartProgram(string device)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            Program.ProjectPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            using (new Dialogs())
            {
                Program.programmingEVM = new ProgrammingEVMForm();
                Program.mainForm = new MainForm();
                Program.mainForm.devSelectForm = new DevSelectForm();
                MemoryComunications.RefreshDevices();
                Program.wizardForm = new WizardForm();
                Program.mainForm.Show();
                Application.DoEvents();
                ComboBox devices = Program.mainForm.devSelectForm.DevSelectComboBox;
                devices.SelectedIndex = devices.Items.IndexOf(device);
                Program.mainForm.devSelectForm.DevSelectButton.PerformClick();
            }
            return Program.mainForm;
        }
    }
}

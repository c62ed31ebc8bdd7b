using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tab2Sql.Tests
{
    /// <summary>
    /// The real main window, shown under Xvfb in a fresh working directory. Controls are found by
    /// their designer names; a dialog or message box that a click opens is answered from
    /// Answers (a path or text for its box, or null to press OK), and its title kept in Dialogs.
    /// </summary>
    sealed class MainWindow : IDisposable
    {
        public readonly MainForm Form;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly Queue<string> Answers = new Queue<string>();
        public readonly List<string> Dialogs = new List<string>();
        readonly string oldDir = Environment.CurrentDirectory;
        readonly Timer answerer = new Timer();
        // A dialog object shows the same form each time: it is forgotten once answered.
        readonly HashSet<Form> answered = new HashSet<Form>();

        public MainWindow()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            Form = new MainForm();
            Form.Show();
            answerer.Interval = 100;
            answerer.Tick += answer;
            answerer.Start();
            Pump();
        }

        public RichTextBox In { get { return Get<RichTextBox>("inStr"); } }
        public RichTextBox Out { get { return Get<RichTextBox>("outStr"); } }
        public TextBox Status { get { return Get<TextBox>("boxStatus"); } }

        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(MainForm).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(Form, args);
        }

        /// <summary>
        /// Clicks a button or menu item by name and lets the window handle what follows.
        /// </summary>
        public void Click(string name)
        {
            object control = Get<object>(name);
            if (control is ToolStripItem) { ((ToolStripItem)control).PerformClick(); }
            else { ((Button)control).PerformClick(); }
            Pump();
        }

        public void Pump()
        {
            for (int i = 0; i < 10; i++) { Application.DoEvents(); }
        }

        /// <summary>
        /// Pumps messages until the condition holds, for the background worker's paths.
        /// </summary>
        public void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            Pump();
        }

        /// <summary>
        /// Waits for a conversion that the background worker runs to write the output box.
        /// </summary>
        public void WaitForConversion()
        {
            WaitFor(() => !Get<System.ComponentModel.BackgroundWorker>("bgw").IsBusy && Out.TextLength > 0);
        }

        public Form Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        void answer(object sender, EventArgs e)
        {
            foreach (Form open in new ArrayList(Application.OpenForms))
            {
                if (open == Form || !open.Modal || answered.Contains(open)) { continue; }
                answered.Add(open);
                Dialogs.Add(open.Text);
                string path = Answers.Count > 0 ? Answers.Dequeue() : null;
                Control name = (Control)open.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown)
                    ?? open.Controls.OfType<TextBox>().OrderBy(t => t.TabIndex).FirstOrDefault();
                if (path != null && name != null) { name.Text = path; }
                Button ok = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open" || b.Text == "OK" || b.Text == "Go");
                // Pressed after this tick, so that a message box the press opens is answered too.
                if (ok != null && (path != null || name == null)) { open.BeginInvoke((Action)(() => press(open, ok.PerformClick))); }
                else { open.BeginInvoke((Action)(() => press(open, open.Close))); }
            }
        }

        void press(Form dialog, Action action)
        {
            action();
            answered.Remove(dialog);
        }

        public void Dispose()
        {
            answerer.Stop();
            foreach (Form open in new ArrayList(Application.OpenForms)) { open.Dispose(); }
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(Dir, true);
        }
    }
}

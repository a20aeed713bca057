using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace adc_monitor_gui.Tests
{
    /// <summary>
    /// Shows Form1 in a new temporary directory (the program keeps its settings and temporary log in
    /// the current one) and works its controls as a user would.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly List<Process> boards = new List<Process>();

        public readonly string Dir;
        public Form1 Form;

        public FormDriver()
        {
            Dir = Path.Combine(Path.GetTempPath(), "adcmon-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            // Mono's file dialogs open on the desktop folder and stop with a message where it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            Environment.CurrentDirectory = Dir;
            Open();
        }

        public void Open()
        {
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) => (T)typeof(Form1).GetField(name, Private).GetValue(Form);

        public DataGridView Grid => Get<DataGridView>("dataGridView1");
        public Chart Chart => Get<Chart>("chart1");
        public string Cell(int row, ColumnIndex column) => Convert.ToString(Grid.Rows[row].Cells[(int)column].Value);

        public void Click(string button) => Get<Button>(button).PerformClick();

        public void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Types text into a grid cell and ends the edit, as the user does.
        /// </summary>
        public void EditCell(int row, ColumnIndex column, string text)
        {
            Grid.CurrentCell = Grid.Rows[row].Cells[(int)column];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = text;
            Grid.EndEdit();
        }

        /// <summary>
        /// Runs the action while a timer answers each modal window that opens: a message box is
        /// closed and its text returned; a file dialog gets fileName typed and its Save or Open
        /// button pressed.
        /// </summary>
        public List<string> AnswerModals(Action action, string fileName = null)
        {
            List<string> messages = new List<string>();
            Type boxType = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
            FileDialog[] dialogs = { Get<FileDialog>("saveFileDialog1"), Get<FileDialog>("openFileDialog1") };
            int ticks = 0;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // A window still open after 10 s is closed, so a dialog that refuses its answer fails the test.
                    if (++ticks > 100) foreach (Form stuck in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList()) stuck.Close();
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == boxType).ToList())
                    {
                        messages.Add((string)boxType.GetField("msgbox_text", Private).GetValue(box));
                        box.Close();
                    }
                    foreach (FileDialog dialog in dialogs)
                    {
                        ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog);
                        if (fileName == null || name.FindForm() == null || !name.FindForm().Visible) continue;
                        name.Text = fileName;
                        fileName = null;
                        // Clicked after this tick, so the timer still closes a box that the click opens.
                        Button button = (Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog);
                        button.BeginInvoke((Action)button.PerformClick);
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        /// <summary>
        /// Starts the board stand-in on a pseudo-terminal, answering with the given sample lines,
        /// and returns the path of its link.
        /// </summary>
        public string StartBoard(params string[] samples)
        {
            string file = Path.Combine(Dir, "samples" + boards.Count + ".txt");
            File.WriteAllLines(file, samples);
            string board = Path.Combine(Path.GetDirectoryName(new Uri(typeof(FormDriver).Assembly.CodeBase).LocalPath), "AdcBoard.exe");
            return StartDevice(string.Format("mono {0} {1}", board, file));
        }

        /// <summary>
        /// Starts a command as the device on a pseudo-terminal and returns the path of its link.
        /// </summary>
        public string StartDevice(string command)
        {
            string link = Path.Combine(Dir, "ttyADC" + boards.Count);
            boards.Add(Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,raw,echo=0,link={0} \"EXEC:{1}\"", link, command)) { UseShellExecute = false }));
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            return link;
        }

        /// <summary>
        /// Ends every device, as when its cable is pulled.
        /// </summary>
        public void Unplug()
        {
            foreach (Process board in boards) if (!board.HasExited) board.Kill();
        }

        public void Dispose()
        {
            if (!Form.IsDisposed) Form.Close();
            Form.Dispose();
            Unplug();
            foreach (Process board in boards) board.Dispose();
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Dir, true);
        }
    }
}

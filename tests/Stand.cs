using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENVITIA.Modbus.Tests
{
    /// <summary>
    /// What stands on the line: the meter stand-in, or a peer that gives set replies. Each links
    /// itself as COM1 in the folder the tests run in, which holds the pictures as the start
    /// command links them.
    /// </summary>
    sealed class Stand : IDisposable
    {
        public static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        private readonly Process process;
        private readonly ManualResetEvent ready = new ManualResetEvent(false);

        /// <summary>
        /// Frames the peer got, as hex.
        /// </summary>
        public readonly List<string> Frames = new List<string>();

        static Stand()
        {
            string work = Path.Combine(Path.GetTempPath(), "modbus-tests-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(work);
            foreach (string picture in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Res_Image")))
            {
                File.Copy(picture, Path.Combine(work, ".\\Res_Image\\" + Path.GetFileName(picture)), true);
            }
            Environment.CurrentDirectory = work;
        }

        private Stand(string script, string[] arguments)
        {
            process = Process.Start(new ProcessStartInfo("python3", string.Join(" ", new[] { script }.Concat(arguments).Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            process.OutputDataReceived += (sender, e) =>
            {
                if (ready.WaitOne(0) && e.Data != null) lock (Frames) Frames.Add(e.Data);
                ready.Set();
            };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            ready.WaitOne(5000);
        }

        /// <summary>
        /// The meter stand-in with the meters named, each TYPE:SERIAL:ADDRESS.
        /// </summary>
        public static Stand Meters(params string[] meters)
        {
            return new Stand(Path.Combine(Repo, "stubs/meters.py"), meters);
        }

        /// <summary>
        /// A peer that answers the frames in turn with these replies (hex, "" for none).
        /// </summary>
        public static Stand Peer(params string[] replies)
        {
            return new Stand(Path.Combine(Repo, "tests/peer.py"), replies);
        }

        /// <summary>
        /// Hex bytes with their Modbus CRC appended.
        /// </summary>
        public static string Framed(string hex)
        {
            byte[] frame = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
            return hex + BitConverter.ToString(Meter.CRC16forAdd(frame)).Replace("-", "").ToLower();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }

        /// <summary>
        /// The file that a file dialog is answered with.
        /// </summary>
        public static string DialogFile;

        /// <summary>
        /// Runs the job while a timer answers each dialog: a message box with the next answer
        /// (OK once none is left), a file dialog with DialogFile, the About box by closing it.
        /// Gives the message codes, and the About box's version line.
        /// </summary>
        public static List<string> Answer(Action job, params DialogResult[] answers)
        {
            List<string> codes = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form shown in Application.OpenForms.Cast<Form>().Where(f => !answered.Contains(f)).ToList())
                    {
                        string kind = shown.GetType().Name;
                        if (kind == "MessageBoxForm")
                        {
                            codes.Add(shown.Text.Split(' ').Last());
                            shown.DialogResult = codes.Count <= answers.Length ? answers[codes.Count - 1] : DialogResult.OK;
                        }
                        else if (kind == "AboutForm")
                        {
                            codes.Add(shown.Controls.Cast<Control>().Single(c => c.Text.StartsWith("Version")).Text);
                            shown.Close();
                        }
                        else if (kind == "DialogForm")
                        {
                            All(shown).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = DialogFile;
                            All(shown).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                        }
                        else
                        {
                            continue;
                        }
                        answered.Add(shown);
                    }
                };
                timer.Start();
                job();
            }
            return codes;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}

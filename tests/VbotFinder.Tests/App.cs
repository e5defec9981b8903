using System.Diagnostics;
using System.Reflection;

namespace VbotFinder.Tests
{
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App> { }

    /// <summary>
    /// Starts the unit stand-in in the unit network namespace and the program's window on a UI
    /// thread of its own, once for all tests; the tests drive the window through Ui.
    /// </summary>
    public class App : IDisposable
    {
        public static readonly string[] Units =
        {
            "10.77.0.2,VBOT-A,00:50:c2:6e:90:01,2.2.5,13",
            "10.77.0.3,VBOT-B,00:50:c2:6e:90:02,2.1.0,12",
            "10.77.0.4,VBOT-C,00:50:c2:6e:90:03,1.9.0,10",
            "10.77.0.5,VBOT-D,00:50:c2:6e:90:04,3.0.0,13",
        };
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public Form1 Form;
        readonly Process unit;
        readonly List<string> lines = new List<string>();

        public App()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            string device = Path.Combine(root, "stubs/VbotDevice/bin/Release/net48/VbotDevice.exe");
            unit = Process.Start(new ProcessStartInfo("ip", $"netns exec vbot-unit mono {device} {string.Join(" ", Units)}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            unit.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            unit.BeginOutputReadLine();
            Assert.True(WaitFor(() => Lines(0).Contains("ready"), 30000), "the unit stand-in did not start");

            var loaded = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                Form = new Form1();
                // Each pass of a search's wait paints the progress bar, which takes about 15 ms
                // under the test host; a tenth of the passes keeps each search to a few seconds.
                Set("g_Broadcast_Wait_Time", 300);
                Form.Load += (s, e) => loaded.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(loaded.Wait(30000), "the window did not load");
        }

        public void Dispose()
        {
            try { unit.Kill(); } catch { }
            try { Form.BeginInvoke(new Action(() => Form.Close())); } catch { }
        }

        public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);
        public void Ui(Action a) => Form.Invoke(a);

        /// <summary>A field of Form1 by name, such as a control.</summary>
        public T Get<T>(string name) => (T)typeof(Form1).GetField(name, Any).GetValue(Form);
        public void Set(string name, object value) => typeof(Form1).GetField(name, Any).SetValue(Form, value);

        /// <summary>Calls a method of Form1 on the UI thread.</summary>
        public object Call(string name, params object[] args)
        {
            try
            {
                return Ui(() => typeof(Form1).GetMethod(name, Any).Invoke(Form, args));
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Runs action on the UI thread. When it leaves a status poll for timer3 to send (a row
        /// select, or showing the direct values page), waits until the unit's answer has been read
        /// (the pan image is replaced) and the controls are enabled again, so no later step meets it.
        /// </summary>
        void Polled(Action action)
        {
            Image asked = Ui(() => { action(); return Get<bool>("m_bPolling") ? Get<PictureBox>("picPan1").Image : null; });
            if (asked != null && Form.InvokeRequired) // on the UI thread itself, as in Answer, the answer cannot be read while waiting
                Assert.True(WaitUi(() => !Get<bool>("m_bPolling") && Get<PictureBox>("picPan1").Image != asked && Get<Button>("but_Preset_Mode").Enabled),
                    "the status poll was not answered");
        }

        /// <summary>
        /// Waits for a quiet window: a status poll left unsent, timer2's position polling and the
        /// tally answer that enables the controls after a find have all been answered.
        /// </summary>
        public void Settle()
        {
            Polled(() => { });
            Assert.True(WaitUi(() => !Get<System.Windows.Forms.Timer>("timer2").Enabled && Get<Button>("but_Preset_Mode").Enabled, 70000),
                "the window did not become quiet");
        }

        /// <summary>Shows a tab page as the user does; the direct values page (3) asks for the status once.</summary>
        public void ShowTab(int index) => Polled(() => Get<TabControl>("tabTest").SelectedIndex = index);

        /// <summary>Shows the tab page that holds the button, as the user must, and clicks it.</summary>
        public void Click(string button) => Polled(() =>
        {
            Control c = Get<Button>(button);
            for (Control p = c.Parent; p != null; p = p.Parent)
                if (p is TabPage page) Get<TabControl>("tabTest").SelectedTab = page;
            ((Button)c).PerformClick();
        });
        public string Text(string control) => Ui(() => Get<Control>(control).Text);
        public void Type(string control, string text) => Ui(() => Get<Control>(control).Text = text);

        /// <summary>The stand-in's output lines from index 'from' on; Mark gives the index to start from.</summary>
        public List<string> Lines(int from)
        {
            lock (lines) return lines.Skip(from).ToList();
        }
        public int Mark() { lock (lines) return lines.Count; }

        /// <summary>Waits for the stand-in to print a line containing text, after mark.</summary>
        public string WaitLine(int mark, string text, int ms = 5000)
        {
            string found = null;
            WaitFor(() => (found = Lines(mark).FirstOrDefault(l => l.Contains(text))) != null, ms);
            Assert.True(found != null, $"the stand-in printed no line with \"{text}\"");
            return found;
        }

        public static bool WaitFor(Func<bool> condition, int ms)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>Waits on the UI thread's state; pumps nothing itself.</summary>
        public bool WaitUi(Func<bool> condition, int ms = 5000) => WaitFor(() => Ui(condition), ms);

        /// <summary>
        /// Starts action on the UI thread, answers the dialog it opens by clicking the button with
        /// the given text, and returns the dialog's title (null when none opened).
        /// </summary>
        public string Answer(Action action, string button = "OK", Action<Form> prepare = null, int ms = 15000)
        {
            var done = Form.BeginInvoke(action);
            string title = null;
            WaitFor(() => done.IsCompleted || (title = Ui(() =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.Visible);
                Button b = dialog == null ? null : All(dialog).OfType<Button>().FirstOrDefault(c => c.Text == button || c.Text == "&" + button);
                if (b == null) return null;
                prepare?.Invoke(dialog);
                string t = dialog.Text;
                // Mono's message box ignores a button's PerformClick; its answer is set directly.
                if (dialog.GetType().Name == "MessageBoxForm" && Enum.TryParse(button, out DialogResult result))
                    dialog.DialogResult = result;
                else // posted, so that a box the click opens in turn ends in a failure, not a hang
                    dialog.BeginInvoke(new Action(b.PerformClick));
                return t;
            })) != null, ms);
            Assert.True(WaitFor(() => done.IsCompleted, ms), "the action did not end; open: " + string.Join(", ", Ui(() => Application.OpenForms.Cast<Form>().Select(f => f.Text + "/" + f.Visible).ToList())));
            return title;
        }

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Points the program's sends at ip, as the Connect button does.</summary>
        public void Connect(string ip)
        {
            Type("textHOST_IP", ip);
            Click("butConnet");
        }

        /// <summary>Raises a control's protected event method, such as OnMouseDown.</summary>
        public void Raise(string control, string method, EventArgs e)
        {
            Ui(() => typeof(Control).GetMethod(method, Any).Invoke(Get<Control>(control), new object[] { e }));
        }

        /// <summary>Clicks a button with the mouse: its MouseDown, Click and MouseUp in turn.</summary>
        public void Press(string button)
        {
            Raise(button, "OnMouseDown", Mouse(5, 5));
            Click(button);
            Raise(button, "OnMouseUp", Mouse(5, 5));
        }

        public static MouseEventArgs Mouse(int x, int y) => new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);

        /// <summary>The grid's rows as text, and each row's fore colour.</summary>
        public List<string[]> Rows() => Ui(() => Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray()).ToList());
        public Color RowColor(int row) => Ui(() => Get<DataGridView>("dataGridView1").Rows[row].DefaultCellStyle.ForeColor);
        public int RowOf(string mac) => Rows().FindIndex(r => r[2] == mac);

        /// <summary>Clicks a grid row as the user does, which selects it and fills the edit fields, and waits for the poll it starts.</summary>
        public void SelectRow(int row, int column = 0)
        {
            Polled(() =>
            {
                var grid = Get<DataGridView>("dataGridView1");
                grid.CurrentCell = grid.Rows[row].Cells[column];
                typeof(DataGridView).GetMethod("OnCellMouseClick", Any).Invoke(grid,
                    new object[] { new DataGridViewCellMouseEventArgs(column, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            });
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Shell;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HomeTrading.Tests
{
    /// <summary>
    /// The example start over a copy of the back office's data file, driven as a user drives it:
    /// each step waits for a window of that title to open and then acts on it. The steps run from
    /// a timer, which also ticks inside the modal dialogs' loops.
    /// </summary>
    internal sealed class Session : IDisposable
    {
        private readonly Queue<KeyValuePair<string, Action<Form>>> _steps = new Queue<KeyValuePair<string, Action<Form>>>();
        private readonly List<string> _failures = new List<string>();
        private readonly HashSet<Form> _acting = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        private DateTime _deadline;
        private int _pending;

        private static readonly BlockingCollection<Action> UiWork = StartUiThread();

        private Session()
        {
            DataFile = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackOffice.json"), DataFile, true);
            Shell = Program.Start(DataFile);
            _timer.Tick += OnTick;
        }

        public string DataFile { get; private set; }

        public ShellForm Shell { get; private set; }

        /// <summary>
        /// The result the login dialog had once its login button was pressed.
        /// </summary>
        public DialogResult LoginResult { get; private set; }

        public WorkItem Root
        {
            get { return Shell.RootWorkItem; }
        }

        public string Status
        {
            get { return ((ToolStripStatusLabel)Root.Items.Get("UsernameStatusLabel")).Text; }
        }

        /// <summary>
        /// Runs a test on one thread kept for all the tests, as WinForms under Mono wants its
        /// windows on a single thread.
        /// </summary>
        public static void Test(Action<Session> test)
        {
            ExceptionDispatchInfo failure = null;
            using (var done = new ManualResetEventSlim())
            {
                UiWork.Add(() =>
                    {
                        try
                        {
                            using (var session = new Session())
                                test(session);
                        }
                        catch (Exception ex)
                        {
                            failure = ExceptionDispatchInfo.Capture(ex);
                        }
                        done.Set();
                    });
                done.Wait();
            }
            if (failure != null)
                failure.Throw();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Presses the button of that name or text.
        /// </summary>
        public static void Press(Control parent, string nameOrText)
        {
            var button = parent.Controls.Find(nameOrText, true).Concat(All(parent).Where(c => c.Text == nameOrText)).OfType<IButtonControl>();
            button.First().PerformClick();
        }

        public Session Then(string title, Action<Form> act)
        {
            _steps.Enqueue(new KeyValuePair<string, Action<Form>>(title, act));
            _pending++;
            return this;
        }

        /// <summary>
        /// Logs a teller in through the login dialog.
        /// </summary>
        public Session LogIn(string userName, string password)
        {
            return Then("Đăng nhập", dialog =>
                {
                    Find<Control>(dialog, "teUsername").Text = userName;
                    Find<Control>(dialog, "tePassword").Text = password;
                    Press(dialog, "btnLogin");
                    LoginResult = dialog.DialogResult;
                });
        }

        /// <summary>
        /// Shows the main window, which asks for a login, and runs the steps queued so far.
        /// </summary>
        public void Start()
        {
            Begin();
            Shell.Show();
            Run();
        }

        /// <summary>
        /// Presses the main window's button for that command and runs the steps queued so far.
        /// </summary>
        public void Click(string command)
        {
            Click(Shell, command);
        }

        public void Click(Control parent, string nameOrText)
        {
            Begin();
            Press(parent, nameOrText);
            Run();
        }

        public void Dispose()
        {
            _timer.Dispose();
            Shell.Dispose();
            File.Delete(DataFile);
        }

        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
                {
                    foreach (var action in work.GetConsumingEnumerable())
                        action();
                });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private void Begin()
        {
            _deadline = DateTime.Now.AddSeconds(30);
            _timer.Start();
        }

        private void Run()
        {
            while (_pending > 0 && _failures.Count == 0)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            _timer.Stop();
            Assert.Empty(_failures);
        }

        private void OnTick(object sender, EventArgs e)
        {
            // Past the deadline a step is missing, or a window came that no step expects: the
            // dialogs are closed so that the test ends and fails rather than hangs.
            if (DateTime.Now > _deadline)
            {
                _failures.Add(_steps.Count == 0 ? "A step or a window did not end" : "No window titled " + _steps.Peek().Key);
                _steps.Clear();
                _pending = 0;
                _timer.Stop();
                foreach (var modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    modal.Close();
                return;
            }
            if (_steps.Count == 0)
                return;
            // A window still being acted on, or already answered, is not a new one.
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(
                f => f.Visible && f.Text == _steps.Peek().Key && f.DialogResult == DialogResult.None && !_acting.Contains(f));
            if (form == null)
                return;
            _acting.Add(form);
            var step = _steps.Dequeue();
            // Acts from a timer of its own, not from this one's tick, so that a dialog the action
            // opens still gets this timer's ticks; and not through BeginInvoke, whose copied
            // execution context would drop the principal a login sets.
            var act = new System.Windows.Forms.Timer { Interval = 1 };
            act.Tick += delegate
                {
                    act.Dispose();
                    try
                    {
                        step.Value(form);
                    }
                    catch (Exception ex)
                    {
                        _failures.Add(ex.ToString());
                    }
                    _acting.Remove(form);
                    _pending--;
                };
            act.Start();
        }
    }
}

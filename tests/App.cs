/*
 * Drives the demo2 WinForms program from xUnit tests on one STA thread. Run queues each test body
 * onto that thread, creating the Login window if none exists yet, and rethrows any failure on the
 * test thread. The helpers reach private fields and handlers by reflection, pump messages while
 * waiting for results from background work, sign in through the Login form, and answer modal boxes
 * from a timer that ticks inside their modal loop. Parallel runs are turned off, so tests take
 * turns on the shared UI thread and Login window.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using demo2;
using demo2.Control_From;
using demo2.FromVersion;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace demo2.Tests
{
    /// <summary>
    /// The program as it runs: one UI thread and one Login window for the whole test run.
    /// </summary>
    internal static class App
    {
        /// <summary>
        /// Covers public and private, instance and static members, so Get and Handle find designer
        /// fields and event handlers whatever their access.
        /// </summary>
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// The static initializer starts the UI thread the first time App is touched, and every Run
        /// queues onto it.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = StartUiThread();
        /// <summary>
        /// Holds the first exception thrown by a WhenShown action until ThrowModalError rethrows
        /// it; Run clears it after each action.
        /// </summary>
        private static Exception modalError;

        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                // ThrowException mode lets an exception in a handler propagate out of the queued
                // action, so Run can catch it, instead of going to the WinForms thread-exception
                // dialog.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                // Actions run in queue order, one at a time, for as long as the process lives; the
                // thread is a background thread, so it does not keep the test host alive.
                foreach (var action in work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            // WinForms windows and the Clipboard calls in the tests need a single-threaded
            // apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        public static Login LoginWindow => demo2.Login.login;

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void Run(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        // Creates the Login window only while demo2.Login.login is null, so later
                        // actions reuse the same window.
                        if (demo2.Login.login == null) new Login().Show();
                        action();
                    }
                    catch (Exception e) { error = e; }
                    finally { modalError = null; done.Set(); }
                });
                done.Wait();
            }
            // Rethrows on the test thread and keeps the original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps the UI thread's messages until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, double seconds = 15)
        {
            // WaitFor runs on the UI thread, so it pumps messages instead of blocking; otherwise
            // updates posted to the window would never run. It throws TimeoutException after the
            // limit, 15 seconds by default.
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                Pump(20);
            }
        }

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                // The do loop calls DoEvents at least once, even for 0 ms.
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        /// <summary>
        /// Signs in on the Login window as a user does and waits for the main window to fill.
        /// </summary>
        public static MainForm SignIn()
        {
            // Closes the previous main window so the wait below can spot the new one.
            var old = MainFormBase.mainForm;
            if (old != null && !old.IsDisposed) old.Close();
            // Once a user has signed in, paid time is set back to DateTime.MinValue, so every
            // sign-in starts with no paid time.
            if (demo2.Login.HuangMaApi.UserName != null) demo2.Login.HuangMaApi.SetPaidTimeForTest(DateTime.MinValue);
            // Kept so that, for Form103, the wait can tell when a new lottery drop-down has been
            // created.
            var dropDown = UserControl_DrowDown_Lottery.GetControl();
            LoginWindow.Show();
            Get<TextBox>(LoginWindow, "tbUserName").Text = "demo";
            Get<TextBox>(LoginWindow, "tbPassword").Text = "demo123";
            Click(Get<Button>(LoginWindow, "btLogin"));
            // Waits for a different main window instance, not just any main window.
            WaitFor(() => MainFormBase.mainForm != old && MainFormBase.mainForm != null);
            var main = (MainForm)MainFormBase.mainForm;
            // Form101 to Form103 load their planners a second time, with the lottery list.
            WaitFor(() => Get<ListView>(main, "listView1").Items.Count > 0 && Plan(main) != null
                && (!(main is Form103) || UserControl_DrowDown_Lottery.GetControl() != dropDown));
            // Gives the remaining loads half a second to settle.
            Pump(500);
            return main;
        }

        public static demo2.Control_From.UserControl_MainFrom_Plan Plan(MainForm main) =>
            Get<demo2.Control_From.UserControl_MainFrom_Plan>(main, "userControlMainFromPlan");

        /// <summary>
        /// The index counts only the Label children of checkPlanList, in Controls order.
        /// </summary>
        public static Label PlanLabel(MainForm main, int index) => Plan(main).checkPlanList.Controls.OfType<Label>().ElementAt(index);

        public static string PlanText(MainForm main) => Get<TextBox>(main, "tbPlanData").Text;

        /// <summary>
        /// Paid time ends the given number of seconds from now.
        /// </summary>
        public static void GivePaidTime(double seconds) =>
            demo2.Login.HuangMaApi.SetPaidTimeForTest(DateTime.Now.AddSeconds(seconds));

        /// <summary>Makes a draw now and waits until the window shows it.</summary>
        public static void NewDraw(MainForm main)
        {
            // lbStage shows the issue, so a change in its text means the window has shown the new
            // draw.
            var stage = Get<Label>(main, "lbStage").Text;
            demo2.Login.HuangMaApi.DrawNowForTest();
            WaitFor(() => Get<Label>(main, "lbStage").Text != stage);
            Pump(500);
        }

        public static T Get<T>(object target, string name)
        {
            // Walks up the base types, because GetField does not return private fields declared on
            // a base class; it throws MissingMemberException if no type has the field.
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, All);
                if (field != null) return (T)field.GetValue(target);
            }
            throw new MissingMemberException(name);
        }

        /// <summary>Clicks the control as the user does.</summary>
        public static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", All).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>Calls one of the form's own event handlers.</summary>
        public static void Handle(object target, string name, object sender = null, EventArgs e = null)
        {
            var type = target.GetType();
            while (type.GetMethod(name, All) == null) type = type.BaseType;
            // Unwraps TargetInvocationException so that asserts and callers see the handler's own
            // exception.
            try { type.GetMethod(name, All).Invoke(target, new[] { sender, e ?? EventArgs.Empty }); }
            catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
        }

        /// <summary>
        /// Acts on the next form that matches once it shows, from inside its modal loop.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // A Forms timer ticks on the UI thread, so it also ticks inside a modal loop started
            // by the action; it acts on the last visible matching form, then disposes itself so
            // that it acts only once.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Dispose();
                try { act(form); }
                catch (Exception ex) { modalError = modalError ?? ex; form.Close(); }
            };
            timer.Start();
        }

        /// <summary>
        /// Matched by type name, because the box's form type is not referenced here.
        /// </summary>
        public static bool IsMessageBox(Form form) => form.GetType().Name == "MessageBoxForm";

        public static string MessageText(Form box) => Get<string>(box, "msgbox_text");

        /// <summary>Runs an action that shows a message box and answers the box.</summary>
        public static string Message(Action action)
        {
            string text = null;
            // The handler is set up before the action, because the action blocks inside the box's
            // modal loop; the result is null if no box appears.
            WhenShown(IsMessageBox, box => { text = MessageText(box); box.Close(); });
            action();
            Pump(200);
            return text;
        }

        public static void ThrowModalError()
        {
            if (modalError != null) ExceptionDispatchInfo.Capture(modalError).Throw();
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Die Tests teilen Properties.Settings.Default und Application.OpenForms.
// The tests share Properties.Settings.Default and Application.OpenForms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ralviren.Tests
{
    /// <summary>
    /// Runs forms on a UI thread of their own, as Program.Main does, and answers the message
    /// boxes that they show, keeping "caption: text" of each.
    /// </summary>
    static class Ui
    {
        static readonly ResourceManager messages =
            new ResourceManager("ralviren.Status_Messages", typeof(Form_EncodingProgress).Assembly);

        public static string Msg(string key) => messages.GetString(key, CultureInfo.InvariantCulture);

        public static string Box(string caption, string text) => Msg(caption) + ": " + Msg(text);

        static readonly MethodInfo isEnabled = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI")
            .GetMethod("IsEnabled", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);

        static bool windowEnabled(Form box) => (bool)isEnabled.Invoke(null, new object[] { box.Handle });

        public static T Field<T>(object owner, string name) => (T)owner.GetType()
            .GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        // Mono's WindowsFormsSynchronizationContext posts to the thread that used it first, so
        // all tests share one UI thread, as the program has one.
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in work.GetConsumingEnumerable()) { action(); }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            ExceptionDispatchInfo error = null;
            var finished = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { action(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finished.Set();
            });
            Assert.True(finished.Wait(TimeSpan.FromMinutes(2)), "the UI thread hangs");
            error?.Throw();
        }

        /// <summary>
        /// Runs act, then pumps messages until done() holds. A timer answers the message boxes
        /// beyond the worker's, and with closeProgress closes the progress window once it offers
        /// Close, so this also works while act waits in a modal dialog. libgdiplus is not
        /// thread-safe: from the worker's start until its workerBoxes message boxes are answered,
        /// this thread holds still, so that it paints nothing beside them.
        /// </summary>
        public static List<string> Answering(Action act, Func<bool> done, int workerBoxes = 0, bool closeProgress = false)
        {
            var shown = new List<string>();
            var answered = new HashSet<Form>();
            DateTime end = DateTime.Now.AddSeconds(90);
            Func<Form[]> forms = () =>
            {
                // a worker thread may be adding its message box just now
                try { return Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { return new Form[0]; }
            };
            Func<Form> nextBox = () => forms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !answered.Contains(f));
            Action<Form> answer = box =>
            {
                answered.Add(box);
                // mono's ShowDialog disables the window of a box that is open when its loop starts:
                // the box then takes no click
                shown.Add((windowEnabled(box) ? "" : "(takes no click) ") + box.Text + ": " + Field<string>(box, "msgbox_text"));
                box.BeginInvoke(new Action(box.Close));
            };
            Func<Form_EncodingProgress> progress = () => forms().OfType<Form_EncodingProgress>().FirstOrDefault();
            // The progress window starts its worker from a message that it posts when shown; until
            // then this one posts itself again, so that it runs right behind that start.
            SendOrPostCallback holdStill = null;
            holdStill = state =>
            {
                if (shown.Count >= workerBoxes || DateTime.Now > end) { return; }
                Form_EncodingProgress window = progress();
                if (window == null || !Field<BackgroundWorker>(window, "backgroundWorker_encoding").IsBusy)
                {
                    SynchronizationContext.Current.Post(holdStill, null);
                    return;
                }
                while (shown.Count < workerBoxes && DateTime.Now < end)
                {
                    Form box = nextBox();
                    if (box != null)
                    {
                        answer(box);
                        while (forms().Contains(box) && DateTime.Now < end) { Thread.Sleep(5); }
                    }
                    Thread.Sleep(5);
                }
            };
            SynchronizationContext.Current.Post(holdStill, null);
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                Form own = nextBox();
                if (own != null && shown.Count >= workerBoxes) { answer(own); }
                Form_EncodingProgress window = progress();
                if (closeProgress && window != null && Field<Button>(window, "button_CloseWindow").Visible)
                {
                    Field<Button>(window, "button_CloseWindow").PerformClick();
                }
            };
            timer.Start();
            act();
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            timer.Stop();
            return shown;
        }

        /// <summary>
        /// One run of the progress window, shown as button_Kodieren_Click shows it, to its end and
        /// Close; returns the messages it showed, workerBoxes of them expected from the worker.
        /// </summary>
        public static List<string> Coding(string source, string target, string method, int workerBoxes = 1)
        {
            List<string> shown = null;
            Run(() => shown = Answering(() => new Form_EncodingProgress(source, target, method).ShowDialog(),
                () => true, workerBoxes, closeProgress: true));
            return shown;
        }
    }

    /// <summary>Each test gets a folder of its own and the settings' defaults, without the update check.</summary>
    public abstract class UiTest : IDisposable
    {
        protected readonly string Dir = Directory.CreateDirectory(
            Path.Combine(Path.GetTempPath(), "ralviren-" + Guid.NewGuid().ToString("N"))).FullName;

        protected UiTest()
        {
            Properties.Settings.Default.Security_CheckForUpdates = false;
            Properties.Settings.Default.RememberFormData = false;
            Properties.Settings.Default.verifyCodedFile = true;
            Properties.Settings.Default.CoDecBase64MaxChars = 76;
            Properties.Settings.Default.UI_Language = "default";
        }

        protected static byte[] Data(int length)
        {
            var data = new byte[length];
            new Random(length).NextBytes(data);
            return data;
        }

        protected string Write(string name, byte[] content)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        public void Dispose() => Directory.Delete(Dir, true);
    }
}

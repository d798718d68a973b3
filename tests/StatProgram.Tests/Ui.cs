using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace StatProgram.Tests
{
    /// <summary>
    /// Runs a test's forms on a UI thread of its own and answers the modal windows they open:
    /// a message box or file dialog by its default button, a window of the program by the
    /// next handler given with OnDialog (or by closing it).
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        private static readonly Queue<Action<Form>> handlers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> seen = new HashSet<Form>();
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>
        /// Runs the test on the one UI thread that all tests share (Mono's Windows Forms keeps
        /// its windows to one thread).
        /// </summary>
        public static void Run(Action test)
        {
            Messages.Clear();
            handlers.Clear();
            seen.Clear();
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            lock (work)
            {
                if (0 == work.Count && null == uiThread)
                {
                    uiThread = new Thread(() =>
                    {
                        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                        timer.Tick += (s, e) => AnswerModal();
                        timer.Start();
                        foreach (Action next in work.GetConsumingEnumerable()) next();
                    });
                    uiThread.SetApartmentState(ApartmentState.STA);
                    uiThread.IsBackground = true;
                    uiThread.Start();
                }
            }
            work.Add(() =>
            {
                try { test(); }
                catch (Exception ex) { error = ex; }
                foreach (Form f in new ArrayList(Application.OpenForms)) f.Dispose();
                done.Set();
            });
            if (!done.WaitOne(TimeSpan.FromMinutes(3))) throw new TimeoutException("The test's window did not finish");
            if (null != error) ExceptionDispatchInfo.Capture(error).Throw();
        }

        private static Thread uiThread;

        public static void OnDialog(Action<Form> handler)
        {
            handlers.Enqueue(handler);
        }

        private static void AnswerModal()
        {
            // A dialog shown again (a file dialog keeps its window) is answered again.
            seen.RemoveWhere(f => !f.Visible);
            foreach (Form f in new ArrayList(Application.OpenForms))
            {
                if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                seen.Add(f);
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                if (null != text) Messages.Add(f.Text + ": " + text.GetValue(f));
                Action<Form> handler = x => x.Close();
                if (typeof(MainForm).Assembly == f.GetType().Assembly)
                {
                    if (handlers.Count > 0) handler = handlers.Dequeue();
                }
                else if (null != f.AcceptButton) handler = x => x.AcceptButton.PerformClick();
                // Answered from the message loop, so that a window the answer opens is answered too.
                f.BeginInvoke(new MethodInvoker(() => handler(f)));
            }
        }

        /// <summary>
        /// Calls a method of the object (private ones too), as the program's events call it.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            foreach (MethodInfo m in type.GetMethods(Any))
            {
                if (m.Name == method && m.GetParameters().Length == args.Length)
                {
                    try { return m.Invoke(target is Type ? null : target, args); }
                    catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                }
            }
            throw new MissingMethodException(type.Name, method);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}

/*
 * Gives tests one long-lived STA thread that runs each body in turn from a queue, while the
 * calling test thread blocks and receives any exception the body threw. Bodies open the real main
 * window, pump messages while waiting, and reach private fields and handlers by reflection.
 * Dialogs polls the open forms on a WinForms timer, which ticks only while that thread pumps
 * messages, answers message boxes and records their text.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iWSN_Utility.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread, drives the real forms through their private handlers and
    /// answers the dialogs they open.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Shared by every Run call; the UI thread takes items in the order they were added and
        /// runs one at a time.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        private static Thread UiThread;

        public static void Run(Action Body)
        {
            lock (Work)
            {
                // The lock makes concurrent first calls create only one thread, so forms and
                // timers of all tests live on the same thread.
                if (UiThread == null)
                {
                    UiThread = new Thread(() =>
                    {
                        foreach (Action Item in Work.GetConsumingEnumerable())
                            Item();
                    });
                    // WinForms needs a single-threaded apartment; IsBackground lets the process
                    // exit while the thread waits on the empty queue.
                    UiThread.SetApartmentState(ApartmentState.STA);
                    UiThread.IsBackground = true;
                    UiThread.Start();
                }
            }
            // Set inside the queued action and read only after Done is set, which carries the
            // exception from the UI thread to the caller.
            Exception Error = null;
            using (ManualResetEventSlim Done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        Body();
                    }
                    catch (Exception ex)
                    {
                        Error = ex;
                    }
                    finally
                    {
                        Done.Set();
                    }
                });
                // Blocks until the body finishes, whether it returned or threw.
                Done.Wait();
            }
            // Capture then Throw keeps the body's original stack trace.
            if (Error != null)
                ExceptionDispatchInfo.Capture(Error).Throw();
        }

        public static Main OpenMain()
        {
            Main Window = new Main();
            Window.Show();
            // Pumping after Show lets the messages queued by showing the window be processed
            // before controls are read.
            Pump(300);
            return Window;
        }

        public static void CloseMain(Main Window)
        {
            Window.Close();
            Window.Dispose();
            Pump(100);
        }

        public static void Pump(int Milliseconds)
        {
            DateTime Until = DateTime.Now.AddMilliseconds(Milliseconds);
            // The do-while pumps at least once, even for zero or negative times, then keeps going
            // in 10 ms steps until the deadline.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < Until);
        }

        public static bool WaitFor(Func<bool> Condition, int Milliseconds)
        {
            DateTime Until = DateTime.Now.AddMilliseconds(Milliseconds);
            // A condition that is already true returns at once without pumping. Otherwise it is
            // polled every 20 ms, and false comes back once the deadline has passed.
            while (!Condition())
            {
                if (DateTime.Now > Until)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static object Call(object Target, string Method, params object[] Args)
        {
            // The NonPublic and Static flags let private handlers and static methods be found;
            // overloads with the same name make GetMethod throw an ambiguous match error.
            MethodInfo Info = Target.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return Info.Invoke(Target, Args);
            }
            catch (TargetInvocationException ex)
            {
                // Unwrapping the TargetInvocationException lets the test see the handler's own
                // exception, such as a failed assert.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// A wired event handler, called as the control calls it.
        /// </summary>
        public static void Click(object Target, string Handler)
        {
            Call(Target, Handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object Target, string Name)
        {
            // Reads a field by name, private ones included; the cast throws if the field holds
            // another type.
            FieldInfo Info = Target.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)Info.GetValue(Target);
        }
    }

    /// <summary>
    /// While it lives, answers every message box (keeping its text) and hands any other new form to
    /// the given handler.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly HashSet<Form> Seen = new HashSet<Form>();
        private readonly Action<Form> OnForm;
        private readonly DialogResult Answer;
        /// <summary>
        /// A WinForms timer ticks on the thread whose messages are pumped, so Handle runs on the UI
        /// thread during Pump, WaitFor or a modal loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer Watch = new System.Windows.Forms.Timer();

        public Dialogs(Action<Form> OnForm = null, DialogResult Answer = DialogResult.OK)
        {
            this.OnForm = OnForm;
            this.Answer = Answer;
            Watch.Interval = 50;
            Watch.Tick += (s, e) => Handle();
            Watch.Start();
        }

        private void Handle()
        {
            // ToList takes a snapshot because answering a box closes it and changes OpenForms.
            foreach (Form Item in Application.OpenForms.Cast<Form>().ToList())
            {
                // Seen keeps a form from being recorded or answered twice on later ticks.
                if (Item is Main || !Item.Visible || Seen.Contains(Item))
                    continue;
                // A form counts as a message box when its type has a private instance field named
                // msgbox_text.
                FieldInfo Text = Item.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (Text != null)
                {
                    Seen.Add(Item);
                    Messages.Add((string)Text.GetValue(Item));
                    // Setting DialogResult on a modal form ends its modal loop with Answer as the
                    // result.
                    Item.DialogResult = Answer;
                }
                else if (OnForm != null)
                {
                    // Other forms go to OnForm once each; with no handler they stay out of Seen
                    // and are looked at again on each tick.
                    Seen.Add(Item);
                    OnForm(Item);
                }
            }
        }

        public void Dispose()
        {
            Watch.Stop();
            Watch.Dispose();
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The dialogs share one UI thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MagoWebLibrary.Tests
{
    /// <summary>Drives a dialog as a user would: shows it, pumps its messages, reads its controls.</summary>
    static class Ui
    {
        /// <summary>
        /// The awaits of the form's handlers come back here and run when the test pumps. Mono's
        /// WindowsFormsSynchronizationContext sends them to the thread of the first test that made
        /// one, and xunit may run each test on another thread.
        /// </summary>
        class PumpedContext : SynchronizationContext
        {
            public static readonly ConcurrentQueue<Tuple<SendOrPostCallback, object>> Work = new ConcurrentQueue<Tuple<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state) => Work.Enqueue(Tuple.Create(d, state));
        }

        /// <summary>Shows the form with a context that brings its awaits back to this thread.</summary>
        public static T Show<T>(T form) where T : Form
        {
            SynchronizationContext.SetSynchronizationContext(new PumpedContext());
            form.Show();
            Pump(200);
            return form;
        }

        public static void Pump(int milliseconds)
        {
            PumpUntil(() => false, milliseconds, false);
        }

        /// <summary>Pumps messages until the condition holds; fails the test when it never does.</summary>
        public static void PumpUntil(Func<bool> condition, int milliseconds = 10000, bool required = true)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    Assert.False(required, "timed out waiting");
                    return;
                }
                while (PumpedContext.Work.TryDequeue(out Tuple<SendOrPostCallback, object> work))
                {
                    work.Item1(work.Item2);
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>A private field of the form, such as a control from its designer.</summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}

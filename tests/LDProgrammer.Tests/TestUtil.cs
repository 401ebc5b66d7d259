using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LDProgrammer.Tests
{
    /// <summary>
    /// Answers the modal windows that the code under test opens: a WinForms Timer on the test's
    /// thread finds them in Application.OpenForms while their own message loop runs. MessageBoxes
    /// are recorded (Messages) and closed with what Answer returns (OK when it returns null);
    /// other forms go to OnForm, which may fill them in and return the DialogResult that closes
    /// them (null leaves the form open).
    /// </summary>
    public sealed class DialogWatcher : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public Func<string, DialogResult?> Answer = text => null;
        public Func<Form, DialogResult?> OnForm = form => null;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        static readonly FieldInfo messageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            ?.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public DialogWatcher()
        {
            timer.Tick += (s, e) => Check();
            timer.Start();
        }

        void Check()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Visible || !form.Modal)
                {
                    continue;
                }
                if (form.GetType().DeclaringType == typeof(MessageBox))
                {
                    string text = (string)messageText.GetValue(form);
                    Messages.Add(text);
                    form.DialogResult = Answer(text) ?? DialogResult.OK;
                }
                else
                {
                    DialogResult? result = OnForm(form);
                    if (result != null)
                    {
                        form.DialogResult = result.Value;
                    }
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>
        /// Runs the message loop until done() holds; fails after timeoutMs.
        /// </summary>
        public static void WaitFor(Func<bool> done, int timeoutMs = 20000)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < timeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    public static class Fields
    {
        /// <summary>A form's control or field by its name.</summary>
        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AutoMate.WFD.Forms.Tests
{
    /// <summary>
    /// Drives the dialogs as a user would: finds their controls by name, acts once a modal dialog
    /// is up, and closes the message boxes they show.
    /// </summary>
    static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Hands the dialog the manager, binds it and shows it without waiting.
        /// </summary>
        public static T Open<T>(T form, IOperationManager manager) where T : FormBase
        {
            form.OperationManager = manager;
            form.BindData();
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs the action from the message loop that the next modal dialog starts. Should it fail,
        /// the dialogs opened since are closed, so that the test fails instead of waiting.
        /// </summary>
        public static void WhenShown(Action action)
        {
            List<Form> before = OpenForms();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                timer.Dispose();
                try
                {
                    action();
                }
                catch
                {
                    foreach (Form form in OpenForms())
                        if (!before.Contains(form))
                            form.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Runs the action, closing each message box it shows; returns their captions.
        /// </summary>
        public static List<string> MessageBoxes(Action action)
        {
            List<Form> before = OpenForms();
            List<string> captions = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in OpenForms())
                {
                    if (!before.Contains(form))
                    {
                        captions.Add(form.Text);
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return captions;
        }

        /// <summary>
        /// A copy of Application.OpenForms, which closing a form changes.
        /// </summary>
        public static List<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form form in Application.OpenForms)
                forms.Add(form);
            return forms;
        }

        /// <summary>
        /// Clicks a control that has no PerformClick, such as a picture box.
        /// </summary>
        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Calls the control's protected On... method that raises the event.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>
        /// What the action writes on standard output.
        /// </summary>
        public static string Output(Action action)
        {
            TextWriter saved = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(saved);
            }
            return writer.ToString();
        }
    }
}

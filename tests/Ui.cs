using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VN_D5_SwitchScreen.Tests
{
    /// <summary>
    /// Drives the program's windows: its private controls, and the modal dialogs and message
    /// boxes that a call opens.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Puts the shipped settings files in the exe folder. Under the test runner that folder
        /// (Application.StartupPath) is the test host's, so they are copied there from src/.
        /// </summary>
        public static void ShippedSettings()
        {
            foreach (string name in new[] { "VN-D5_SwitchScreen.xml", "VN-D5_Auth.xml" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shipped", name), Path.Combine(Application.StartupPath, name), true);
        }

        /// <summary>Starts the main window as Program.Main does.</summary>
        public static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Chooses 終了. The main window then ends the application; the quit message that leaves
        /// behind is taken here so that later windows still run.
        /// </summary>
        public static void Exit(MainForm form)
        {
            Click(form, "MenuItemExit");
            Application.DoEvents();
        }

        /// <summary>A private field of the program's own class.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Clicks a private button or menu item.</summary>
        public static void Click(object owner, string name)
        {
            object control = Field<object>(owner, name);
            if (control is Button)
                ((Button)control).PerformClick();
            else
                ((ToolStripItem)control).PerformClick();
        }

        /// <summary>
        /// Runs body and hands each dialog it opens, in turn, to the next step, which must close
        /// it. A dialog beyond the steps is closed, and so is every dialog once a step has failed;
        /// the failure is then thrown here, before any that it caused. Returns the captions of the dialogs seen.
        /// </summary>
        public static List<string> Dialogs(Action body, params Action<Form>[] steps)
        {
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> seen = new HashSet<Form>(before);
            List<string> captions = new List<string>();
            Exception failure = null;
            int next = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (top == null)
                    return;
                seen.Add(top);
                captions.Add(top.Text);
                Action<Form> step = (next < steps.Length && failure == null) ? steps[next++] : (f => f.Close());
                top.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        step(top);
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !before.Contains(f)).Reverse().ToList())
                            f.Close();
                    }
                }));
            };
            timer.Start();
            try
            {
                body();
            }
            catch (Exception) when (failure != null)
            {
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            return captions;
        }

        /// <summary>Answers a message box.</summary>
        public static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
        }
    }
}

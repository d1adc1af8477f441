using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Xunit;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// A new project made as a user makes one (call on the main thread, after
    /// WorkspaceStart.ShownMainWindow()): the NewProjectWizard command opens frmNewProject, its
    /// pages are filled in and passed with Next, the wizard creates the folders, the .wcp locator
    /// and the local project database, and opens the project; Next on its log page ends it.
    /// </summary>
    public static class ProjectStart
    {
        /// <summary>
        /// Makes and opens a new project called name; returns the path of its .wcp file. The
        /// project goes into a temp folder of its own, or with proposedFolder into the folder the
        /// wizard proposes.
        /// </summary>
        public static string NewProject(string name = "TestProject", bool proposedFolder = false)
        {
            Workspace ws = WorkspaceStart.Get();
            string folder = Path.Combine(Path.GetTempPath(), "aldavio_project_" + Guid.NewGuid().ToString("N"));
            Answering(() => ws.Commands.CommandRouter("NewProjectWizard"));
            frmNewProject wizard = Application.OpenForms.OfType<frmNewProject>().Last();
            Func<string, Control> control = n => (Control)typeof(frmNewProject).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wizard);
            WizardControl pages = (WizardControl)control("wizardControl1");
            TextBox log = (TextBox)control("textBox1");

            Field<Button>(pages, "next").PerformClick();                       // welcome -> project information
            control("txtProjectName").Text = name;
            control("txtDescription").Text = name + " description";
            if (proposedFolder)
                folder = control("txtProjectFolder").Text;
            else
            {
                Directory.CreateDirectory(folder);
                control("txtProjectFolder").Text = folder;
            }
            Answering(() => Field<Button>(pages, "next").PerformClick());      // -> options (prefix)
            Field<Button>(pages, "next").PerformClick();                       // -> location and database
            control("txtDBName").Text = name + ".vdb3";
            ((CheckEdit)control("cbUseWindowsAuthentication")).Checked = true;   // the local database
            Field<Button>(pages, "next").PerformClick();                       // -> summary: creation starts
            Stopwatch wait = Stopwatch.StartNew();
            while (!log.Text.Contains("Finished Project Creation") && !log.Text.Contains("An error has occurred") && wait.Elapsed.TotalSeconds < 60)
                Application.DoEvents();
            Assert.True(log.Text.Contains("Finished Project Creation"), log.Text);
            Field<Button>(pages, "next").PerformClick();                       // -> completed: the wizard closes
            Assert.False(wizard.Visible);
            return Path.Combine(folder, name, name + ".wcp");
        }

        /// <summary>
        /// Closes the open project through the CloseActiveProject command.
        /// </summary>
        public static void Close()
        {
            Answering(() => WorkspaceStart.Get().Commands.CommandRouter("CloseActiveProject"));
        }

        /// <summary>
        /// Runs the call while a timer answers the modal questions it asks: each goes to fill first
        /// (true: handled), else Yes/OK is clicked or the question closed.
        /// </summary>
        public static void Answering(Action call, Func<Form, bool> fill = null)
        {
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Modal || (fill != null && fill(f))) continue;
                    Button yes = All(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK || new[] { "Yes", "OK" }.Contains(b.Text.Replace("&", "")));
                    if (yes != null) yes.PerformClick(); else f.Close();
                }
            };
            answer.Start();
            try { call(); Application.DoEvents(); }
            finally { answer.Stop(); }
        }
    }
}

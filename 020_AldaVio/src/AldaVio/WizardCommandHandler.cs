using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System.Reflection;
using System.IO;
using AldaVio.CommonPaths;
using AldaVio.Translation;

namespace AldaVio
{
    // This class provides a simple way to create your own command handler, 
    // assign it to the XRDesignPanel's current instance via the AddCommandHandler method, 
    // and handle its commands within the HandleCommand routine. 
    // Note that it is important to use this programming technique instead of an approach 
    // involving the toolbar's ItemClick event, since such an approach will fail when other report
    // controls try to gain access to XRDesignPanel commands via the ShowDesignerDialog method.
    
    public class WizardCommandHandler : ICommandHandler
    {
        private XRDesignPanel panel;
        frmReports parentForm;

        Workspace workspace;
        public WizardCommandHandler(XRDesignPanel panel, Workspace ws, frmReports parentForm)
        {
            this.panel = panel;
            this.parentForm = parentForm;
            this.workspace = ws;
        }

        public virtual void HandleCommand(ReportCommand command, object[] args, ref bool handled)
        {
            if (!CanHandleCommand(command))
                return;

            if (command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFileAs)
            {
                // Save-as keeps the designer's own dialog, since handled stays false, but first
                // makes the support folder for report files the current directory so the dialog
                // opens there.
                Directory.SetCurrentDirectory(Paths.GetSupportPath(@"Reports\ReportDesigners"));
                handled = false;
                return;
            }

            // Any pending changes are saved before the report is replaced, so both new-report
            // commands pass this prompt; Cancel there keeps the current report.
            if (panel.SaveChangedReport() == DialogResult.Cancel)
            {
                handled = true;
                return;
            }

            frmReports ParentForm = (frmReports)panel.FindForm();
            // The report is recreated on the form that owns the panel, which need not be the form
            // passed to the constructor.
            ParentForm.CreateReport();

            if (command == DevExpress.XtraReports.UserDesigner.ReportCommand.NewReport)
            {
                // An empty file name makes the next save act as a save-as, and the title loses the
                // old file name.
                panel.FileName = "";
                ParentForm.Text = xlate.TR("Report Designer");
                handled = true;
                return;
            }

            IDesignerHost host = (IDesignerHost)panel.Report.Site.GetService(typeof(IDesignerHost));                       
            ComponentDesigner designer = (ComponentDesigner) host.GetDesigner(panel.Report);
            // The wizard opens only when the report's designer offers this verb; without it the
            // designer's default handling runs.
            DesignerVerb designerVerb = GetVerb(designer.Verbs, "Configure Report");
            if (designerVerb != null)
            {                
                ParentForm.NewWithWizard();
                handled = true;
                return;

            }
            else
            {
                handled = false;
                return;
            }
        }

        /// <summary>
        /// Retrieves a designer verb with the name specified from a DesignerVerbCollection.
        /// </summary>
        /// <param name="collection">A DesignerVerbCollection that contains designer verbs.</param>
        /// <param name="text">A String containing the designer verb name.</param>
        /// <returns>Null, if no designer verb specified by the name is found;
        ///  otherwise, the designer verb specified by the name.</returns>
        DesignerVerb GetVerb(DesignerVerbCollection collection, string text)
        {
            foreach (DesignerVerb verb in collection)
                if (verb.Text == text)
                    return verb;
            return null;
        }
        public virtual bool CanHandleCommand(ReportCommand command)
        {
            // Every other command falls through to the designer's default handling.
            return (command == ReportCommand.NewReport
                || command == ReportCommand.NewReportWizard
                || command == ReportCommand.SaveFileAs);
        }

      

        /// <summary>
        /// The return value is true when the user makes no selection and false once a data member
        /// is set.
        /// </summary>
        bool AskForDataMember()
        {
            InputBoxes.InputBoxes inputBoxes = new InputBoxes.InputBoxes();
            
            inputBoxes.Description = xlate.TR("Select the parent table for this report.");
            inputBoxes.Caption = xlate.TR("Report Designer");
            inputBoxes.SelectionMode = SelectionMode.One;

            Assembly Asm = Assembly.GetExecutingAssembly();
            // Each public property of the DataAccess type in this assembly is offered as a parent
            // table.
            Type Type = Asm.GetType("AldaVio.DataAccess");
            PropertyInfo[] Props = Type.GetProperties();

            foreach (PropertyInfo propertyInfo in Props)
            {
                inputBoxes.list.Items.Add(propertyInfo.Name);
            }

            ListBox.SelectedObjectCollection selected = (ListBox.SelectedObjectCollection)inputBoxes.GetUserListInput();
            if (selected != null)
            {
                // Single selection mode means only the first selected item is used.
                panel.Report.DataMember = selected[0].ToString();
                // Global and project data are reloaded so the report sees the newly chosen data
                // member.
                workspace.DataAccess.GlobalDataLoadAll();
                workspace.DataAccess.ProjectDataLoadAll();
                return false;
            }
            else
                return true;
        }




    }
}

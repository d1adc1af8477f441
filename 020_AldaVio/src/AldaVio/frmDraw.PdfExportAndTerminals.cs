using System;
using System.ComponentModel;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using DevExpress.XtraEditors;
using System.IO;
using wcControls;
using System.Xml;
using VectorDraw.Professional.Utilities;
using VectorDraw.Actions;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using AldaVio.Interfaces;
using DevExpress.XtraBars;
using AldaVio.ProjectFile.DAL;
using InputBoxes;
using VectorDraw.Serialize;
using System.Windows;
using DevExpress.XtraWizard;
using DevExpress.XtraEditors.Repository;
using TranslationByMarkupTags;
using VectorDraw.Generics;
using System.Security.Permissions;
using AldaVio.GlobalDataAccess;
using InputBoxes;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using TranslationByMarkupTags.Sql;
using VectorDraw.Professional.vdCollections;
using WinMsgMannager;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IIsDirtySaveAndClose
    {
     

        #region Updating Report by additional Pdfs
     

        #endregion Updating Report by additional Pdfs

 

        void backgroundWorker1_DoWork(object sender, vdConversionEventArg e)
        {
            int j = 0;
           
            for (int i = 0; i < this.BaseControl.Documents.Count; i++)
            {
                vdDocument doc = this.BaseControl.Documents[i];
                if (doc != this.BaseControl.ActiveLayOut)
                {
                    j++;
                    int valueProgress = (int)((j + 1) / (float)(this.BaseControl.Documents.Count - 1) * 100);
                    backgroundWorker1.ReportProgress(valueProgress);

                    vdPrintDevice device = this.BaseControl.GetGlobalPrintDevice(doc);
                    vdPDFDevice filehandling = device.DeviceName == ucPrintDialog.BLACKNOTATION ? new vdPDFDevice(doc) : device._PrinterDevice as vdPDFDevice;
                    vdConverter converter = new vdConverter(doc, converterDevice: filehandling, printerDevice: device);

                    converter.PropertyChanged += new vdPropertyChangedHandler(vdDocumentBase_PropertyChanged);

                    device._PrinterDevice.OutputFileName = Path.Combine(vdFileConvertor.newpath, vdFileConvertor.FUNCION(doc.ActiveLayOut.Name));

#if VistaDbLib

#else
                    PdfFile file = new PdfFile(doc, device._PrinterDevice.OutputFileName, ePdfVers.ePDF16, ePdfPageLayout.eSinglePage, "");
                    file._PrintingParam = string.Empty;
                    file.RegeNow = this;
                    file.OutputFolder = this.workingFolder;
#endif


                    int incProgress = backgroundWorker1.ProgressPercentage;
                    outputfiles = Path.Combine(Bradedor.path, Bradedor.vfunction(converter.Layout.Name + ".pdf", incProgress)).Replace("<>", "(");

                     converter.PdfFile =outputfiles;


                    converter.Print();

                    converter.PrintProgressChanged -= new vdPrintEventHandler(converter_PrintProgressChanged);

                    backgroundWorker1.CancelAsync();
                }
            }
        }

        void converter_PrintProgressChanged(object sender, PrintEventArgs e)
        {
            this.SetStatusText(e.Text);
        }

        void vdDocumentBase_PropertyChanged(object sender, vdPropertyChangedEventArgs e)
        {

        }

        void sltWizardPageBradedor_ComboBoxLoaded(object sender, EventArgs e)
        {
            Workspace.LoadLayoutTemplateFromFile(ITFileName, this);
        }

        void sltWizardPageBradedor_BeforeLoadLayout(object sender, DevExpress.XtraLayout.Customization.BeforeLoadLayoutEventArgs e)
        {
            string s = LayoutTemplateSerializedText;

            if (s == "default")
            {
                sltWizardPageBradedor.UseDefaultLayout = true;
            }
            else
            {
                if (LayoutTemplateIsCustomLayout == true)
                {
                    XmlDocument doc1 = new XmlDocument();
                    doc1.XmlResolver = null;
                    doc1.LoadXml(LayoutTemplateReportSettings);

                    if (Convert.ToBoolean(doc1.SelectSingleNode("Reports/Report/HasOwnTemplate").InnerText) == true)
                    {
                        byte[] b = Encryption.DecryptToBinary(doc1.SelectSingleNode("Reports/Report/DrawingReportTemplate").InnerText, Globals.GeneralEncryptionPassPhrase);
                        s = VectorDraw.Professional.Utilities.vdUtils.MyEncoding.GetString(b);
                    }
                    else
                    {
                        sltWizardPageBradedor.UseDefaultLayout = true;
                    }
                }
                else
                {
                    s = LayoutTemplateOriginalText;
                }
            }

            e.ReaderSource = new StreamReader(new MemoryStream(VectorDraw.Professional.Utilities.vdUtils.StringToBytes(s)), VectorDraw.Professional.Utilities.vdUtils.MyEncoding, false);
        }

        #region AssignSysName
        /// <param name="Ins">insert</param>
        void SetSourceTerminal(vdInsert Ins)
        {

            DataAccess DA = DataAccess.CreateInstanceFromUI();
            var enumerator = DA.SystemsCollection;
            foreach (var item in enumerator)
            {
                Systems sys = item as Systems;
                string[] Terminal_Src_Label = sys.Terminal_Src_Label.Split(';');
                foreach (var ittext in Terminal_Src_Label)
                {
                    vdText txt = Ins.Texts.FindTagString(ittext);
                    if (txt != null)
                    {
                        UDAssign(txt, Ins, null);
                    }

                }
            }
        }
        /// <param name="Ins">insert</param>
        void SetSourceTerminalPanel(vdInsert Ins)
        {

            DataAccess DA = DataAccess.CreateInstanceFromUI();
            var enumerator = DA.SystemsCollection;
            foreach (var item in enumerator)
            {
                Systems sys = item as Systems;
                string[] Terminal_Src_LabelPanel = sys.Terminal_Src_LabelPanel.Split(';');

                foreach (var ittext in Terminal_Src_LabelPanel)
                {
                    vdText txt = Ins.Texts.FindTagString(ittext);
                    if (txt != null)
                    {
                        UDAssign(txt, Ins, null);
                    }
                }
            }
        }
        /// <param name="Ins">insert</param>

        void SetDest(vdInsert Ins)
        {

            DataAccess DA = DataAccess.CreateInstanceFromUI();

            var enumerator = DA.SystemsCollection;
            foreach (var item in enumerator)
            {
                Systems sys = item as Systems;
                string[] Terminal_Dest_Label = sys.Terminal_Dest_Label.Split(';');

                foreach (var ittext in Terminal_Dest_Label)
                {
                    vdText txt = Ins.Texts.FindTagString(ittext);
                    if (txt != null)
                    {
                        UDAssign(txt, Ins, null);

                    }

                }

            }
        }
        void UDAssign(vdText txt, vdInsert Ins, string user)
        {
            DataAccess DA = DataAccess.CreateInstanceFromUI();

            vdAttDefinitions df = Ins.GetAttDefinitions;
            vdAttDefinition def = df.GetAttDefinition("SYSNAME");
            if (def != null)
            {

                if (user != null)
                {
                    if (txt.TextString.Contains(user))
                    {
                        if (user == def.DefaultValue)
                        {
                            vdAttributeDefinition attdef = Ins.SetAttributeValue("SYSNAME", def.DefaultValue);

                        }
                        else
                        {
                            DialogResult result = MessageBox.Show("Terminal " + txt.TextString + " does not belong to the cabinet  System " + ";Re Assign System", "message", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                vdAttributeDefinition attdef = Ins.SetAttributeValue("SYSNAME", user);
                            }
                        }
                        return;

                    }

                }

                var enumerator = DA.SystemsCollection;
                foreach (var item in enumerator)
                {
                    Systems Sys = item as Systems;

                    string SysName = Sys.Sysname;

                    if (txt.TextString.Contains(SysName))
                    {
                        if (SysName == def.DefaultValue)
                        {
                            vdAttributeDefinition attdef = Ins.SetAttributeValue("SYSNAME", def.DefaultValue);

                            break;

                        }
                        else
                        {
                            DialogResult result = MessageBox.Show("Terminal " + txt.TextString + " does not belong to the cabinet  System " + ";Re Assign System", "message", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                vdAttributeDefinition attdef = Ins.SetAttributeValue("SYSNAME", SysName);

                                break;
                            }
                        }

                    }



                }

            }
        }

        #endregion

    }
}

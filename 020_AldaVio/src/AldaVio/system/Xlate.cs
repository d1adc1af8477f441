using System.ComponentModel;
using System.Windows.Forms;

namespace AldaVio.system
{
    /// <summary>
    /// Translation component a form's designer drops on it (frmConvertProjectWizard): where the
    /// translation files are and which form shows its console output. Declared nowhere in the tree;
    /// written from the designer's calls. The form's texts are translated by xlate.xLateForm.
    /// </summary>
    public class Xlate : Component, ISupportInitialize
    {
        public Xlate(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public Form ConsoleForm { get; set; }

        public string fileName { get; set; }

        public string TranslationFolder { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

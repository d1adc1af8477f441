// Stand-in for CubicOrange's DirectoryObjectPickerDialog (Active Directory object picker): a plain
// dialog that returns the names typed into it, one per line, as user objects. Only what the main
// program calls.
using System;
using System.Linq;
using System.Windows.Forms;

namespace CubicOrange.Windows.Forms.ActiveDirectory
{
    [Flags]
    public enum ObjectTypes { None = 0, Users = 1, Groups = 2, Computers = 4, Contacts = 8, BuiltInGroups = 16, WellKnownPrincipals = 32, All = 63 }

    [Flags]
    public enum Locations { None = 0, LocalComputer = 1, JoinedDomain = 2, EnterpriseDomain = 4, GlobalCatalog = 8, ExternalDomain = 16, Workgroup = 32, UserEntered = 64, All = 127 }

    public class DirectoryObject
    {
        public DirectoryObject(string name, string schemaClassName)
        {
            Name = name;
            SchemaClassName = schemaClassName;
        }

        public string Name { get; private set; }
        public string SchemaClassName { get; private set; }
    }

    public class DirectoryObjectPickerDialog : CommonDialog
    {
        public ObjectTypes AllowedObjectTypes { get; set; }
        public ObjectTypes DefaultObjectTypes { get; set; }
        public Locations AllowedLocations { get; set; }
        public Locations DefaultLocations { get; set; }
        public bool MultiSelect { get; set; }
        public string TargetComputer { get; set; }
        public DirectoryObject[] SelectedObjects { get; private set; }

        public override void Reset()
        {
            SelectedObjects = null;
        }

        /// <summary>
        /// Unlike the library's Windows object picker, this ignores the types, locations and
        /// TargetComputer and returns every typed name as a "user".
        /// </summary>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            TextBox names = new TextBox { Multiline = MultiSelect, Dock = DockStyle.Fill };
            using (Form form = new Form { Text = "Select users", StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(names);
                form.Controls.Add(ok);
                form.AcceptButton = MultiSelect ? null : ok;
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
            }
            SelectedObjects = names.Lines.Select(l => l.Trim()).Where(l => l.Length > 0).Select(l => new DirectoryObject(l, "user")).ToArray();
            return true;
        }
    }
}

// Stand-in for BrendanGrant.Helpers.FileAssociation: file-extension and program associations kept
// under HKEY_CURRENT_USER\Software\Classes (Mono keeps its own registry). Only what the main
// program calls.
using Microsoft.Win32;

namespace BrendanGrant.Helpers.FileAssociation
{
    static class ClassesRoot
    {
        internal static RegistryKey Open(string name, bool create)
        {
            // This reads and writes only HKEY_CURRENT_USER\Software\Classes, unlike the library,
            // which uses HKEY_CLASSES_ROOT, so associations registered for all users under
            // HKEY_LOCAL_MACHINE are not seen.
            string path = @"Software\Classes\" + name;
            return create ? Registry.CurrentUser.CreateSubKey(path) : Registry.CurrentUser.OpenSubKey(path, true);
        }
    }

    public class FileAssociationInfo
    {
        public FileAssociationInfo(string extension)
        {
            Extension = extension;
        }

        public string Extension { get; private set; }

        public bool Exists
        {
            get { using (RegistryKey k = ClassesRoot.Open(Extension, false)) return k != null; }
        }

        public string ProgID
        {
            get { using (RegistryKey k = ClassesRoot.Open(Extension, false)) return k == null ? null : (string)k.GetValue(""); }
        }

        public string[] OpenWithList
        {
            get
            {
                using (RegistryKey k = ClassesRoot.Open(Extension + @"\OpenWithList", false))
                    return k == null ? new string[0] : k.GetSubKeyNames();
            }
            set
            {
                foreach (string program in value)
                    ClassesRoot.Open(Extension + @"\OpenWithList\" + program, true).Close();
            }
        }

        public void Create(string progId)
        {
            using (RegistryKey k = ClassesRoot.Open(Extension, true))
                k.SetValue("", progId);
        }
    }

    public class ProgramVerb
    {
        public ProgramVerb(string name, string command)
        {
            Name = name;
            Command = command;
        }

        public string Name { get; private set; }
        public string Command { get; private set; }
    }

    public class ProgramIcon
    {
        public ProgramIcon(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }

    public class ProgramAssociationInfo
    {
        public ProgramAssociationInfo(string progId)
        {
            ProgID = progId;
        }

        public string ProgID { get; private set; }

        public bool Exists
        {
            get { using (RegistryKey k = string.IsNullOrEmpty(ProgID) ? null : ClassesRoot.Open(ProgID, false)) return k != null; }
        }

        public void Create(string description, ProgramVerb verb)
        {
            using (RegistryKey k = ClassesRoot.Open(ProgID, true))
                k.SetValue("", description);
            using (RegistryKey k = ClassesRoot.Open(ProgID + @"\shell\" + verb.Name + @"\command", true))
                k.SetValue("", "\"" + verb.Command + "\" \"%1\"");
        }

        public ProgramIcon DefaultIcon
        {
            get
            {
                using (RegistryKey k = ClassesRoot.Open(ProgID + @"\DefaultIcon", false))
                    return k == null ? null : new ProgramIcon((string)k.GetValue(""));
            }
            set
            {
                using (RegistryKey k = ClassesRoot.Open(ProgID + @"\DefaultIcon", true))
                    k.SetValue("", value.Path);
            }
        }
    }
}

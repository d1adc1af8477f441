/*
 * Holds application settings as plain auto-properties, plus one computed RegistrationKey whose
 * value is kept in encrypted form in up to three places: a registry key, a file beside the running
 * assembly, and a file under the common application data folder. Reading the key loads each place
 * that can be read, keeps the record with the highest Revision and returns its Value. Writing the
 * key repeats that search, puts the new Value on the winning record and writes it back, encrypted,
 * to all three places. Both accessors hold LicenseStore.SyncRoot and call
 * LicenseStore.EnsureLoaded before touching storage. Each storage step catches its own exceptions,
 * so one unreadable or unwritable place does not stop the others.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using Microsoft.Win32;
using Protection;

namespace NorviLix
{
    public partial class ApplicationSettings
    {
        /// <summary>
        /// The initial values are assigned before ApplyDefaults runs, so Items is already a list
        /// rather than null when it runs, and anything ApplyDefaults assigns replaces these
        /// starting values.
        /// </summary>
        internal ApplicationSettings()
        {
            StartTime = DateTime.Now;
            DataPath = LicenseStore.Paths.DefaultPath;
            // Starts empty so callers can add entries without a null check.
            Items = new SortedList();
            DisplayName = StringProtection.StringTable.Get(834256);
            ApplyDefaults(this);
        }

        public SettingOption OptionA { get; set; }

        public SettingOption OptionB { get; set; }

        public SettingOption OptionC { get; set; }

        public SettingsProfile Profile { get; set; }

        public bool Flag1 { get; set; }

        public string DisplayName { get; set; }

        public DateTime StartTime { get; set; }

        public bool Flag2 { get; set; }

        public bool Flag3 { get; set; }

        public int Value1 { get; set; }

        public int Value2 { get; set; }

        public int Value3 { get; set; }

        public int Value4 { get; set; }

        public bool Flag4 { get; set; }

        public bool Flag5 { get; set; }

        public int Value5 { get; set; }

        public bool Flag6 { get; set; }

        public int Value6 { get; set; }

        public int Value7 { get; set; }

        public int Value8 { get; set; }

        public bool Flag7 { get; set; }

        public bool Flag8 { get; set; }

        /// <summary>
        /// The sources are checked in a fixed order: registry, then the assembly folder, then
        /// common application data. A later source wins only with a strictly greater Revision. For
        /// example, revisions 3, 5 and 5 select the folder copy, because the data file's 5 is not
        /// greater than 5.
        /// </summary>
        public string RegistrationKey
        {
            get
            {
                try
                {
                    // Serialises reads and writes of the stored key between threads in this
                    // process, so a getter never picks from copies that a setter is halfway
                    // through rewriting.
                    lock (LicenseStore.SyncRoot)
                    {
                        LicenseStore.EnsureLoaded();
                        // Stays null until some source loads, which lets the first loaded record
                        // win without a Revision comparison.
                        LicenseStore.StoredValue best = null;

                        try
                        {
                            string root = LicenseStore.Paths.RegistryRoot;
                            string subKey = LicenseStore.ProductName + StringProtection.StringTable.Get(834274);
                            RegistryKey hive = Registry.CurrentUser;
                            // The same hive choice is made in the setter, so reads and writes go
                            // to the same registry root.
                            if (LicenseStore.UseLocalMachine())
                                hive = Registry.LocalMachine;
                            // Opened read-only. A missing key returns null, so the registry step
                            // adds nothing.
                            RegistryKey key = hive.OpenSubKey(root + subKey, false);
                            if (key != null)
                            {
                                LicenseStore.StoredValue fromRegistry = new LicenseStore.StoredValue();
                                fromRegistry.Load((string)key.GetValue(StringProtection.StringTable.Get(834280)), LicenseStore.Key, LicenseStore.IV);
                                if (best == null || fromRegistry.Revision > best.Revision)
                                    best = fromRegistry;
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // An empty location or a missing assembly file skips the folder copy
                            // entirely.
                            string location = RuntimeHelper.GetLocation(GetType().Assembly).ToString();
                            if (location.Length > 0 && File.Exists(location))
                            {
                                LicenseStore.StoredValue fromFolder = new LicenseStore.StoredValue();
                                fromFolder.Load(LicenseStore.ReadFromFolder(Path.GetDirectoryName(location), LicenseStore.FileName), LicenseStore.Key, LicenseStore.IV);
                                if (best == null || fromFolder.Revision > best.Revision)
                                    best = fromFolder;
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // Built by plain concatenation, so DataFolder must carry its own path
                            // separators for the result to be a valid path.
                            string dataFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseStore.Paths.DataFolder + LicenseStore.FileName;
                            if (File.Exists(dataFile))
                            {
                                LicenseStore.StoredValue fromData = new LicenseStore.StoredValue();
                                // The file is decoded as UTF-16, which matches the
                                // Encoding.Unicode bytes the setter writes.
                                fromData.Load(Encoding.Unicode.GetString(LicenseStore.ReadFile(dataFile)), LicenseStore.Key, LicenseStore.IV);
                                if (best == null || fromData.Revision > best.Revision)
                                    best = fromData;
                            }
                        }
                        catch
                        {
                        }

                        // When no source loaded, a fresh record supplies the returned Value.
                        if (best == null)
                            best = new LicenseStore.StoredValue();
                        return best.Value;
                    }
                }
                catch
                {
                }
                // Reached only when something outside the per-source try blocks throws, such as
                // EnsureLoaded. The caller then gets an empty string rather than an exception.
                return "";
            }
            set
            {
                // When IsIntact reports true for this entry, the setter returns without reading or
                // writing any storage.
                if (StringProtection.StringTable.IsIntact(3476))
                    return;

                try
                {
                    lock (LicenseStore.SyncRoot)
                    {
                        LicenseStore.EnsureLoaded();
                        // Repeats the getter's search so the record written back keeps the
                        // Revision and other state of the newest existing copy. Only Value is
                        // changed below.
                        LicenseStore.StoredValue current = null;

                        try
                        {
                            string root = LicenseStore.Paths.RegistryRoot;
                            string subKey = LicenseStore.ProductName + StringProtection.StringTable.Get(834286);
                            RegistryKey hive = Registry.CurrentUser;
                            if (LicenseStore.UseLocalMachine())
                                hive = Registry.LocalMachine;
                            RegistryKey key = hive.OpenSubKey(root + subKey, false);
                            if (key != null)
                            {
                                LicenseStore.StoredValue fromRegistry = new LicenseStore.StoredValue();
                                fromRegistry.Load((string)key.GetValue(StringProtection.StringTable.Get(834292)), LicenseStore.Key, LicenseStore.IV);
                                // Same strict comparison as the getter, so on a tie the earlier
                                // source is kept.
                                if (current == null || fromRegistry.Revision > current.Revision)
                                    current = fromRegistry;
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            string location = RuntimeHelper.GetLocation(GetType().Assembly).ToString();
                            if (location.Length > 0 && File.Exists(location))
                            {
                                LicenseStore.StoredValue fromFolder = new LicenseStore.StoredValue();
                                fromFolder.Load(LicenseStore.ReadFromFolder(Path.GetDirectoryName(location), LicenseStore.FileName), LicenseStore.Key, LicenseStore.IV);
                                if (current == null || fromFolder.Revision > current.Revision)
                                    current = fromFolder;
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            string dataFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseStore.Paths.DataFolder + LicenseStore.FileName;
                            if (File.Exists(dataFile))
                            {
                                LicenseStore.StoredValue fromData = new LicenseStore.StoredValue();
                                fromData.Load(Encoding.Unicode.GetString(LicenseStore.ReadFile(dataFile)), LicenseStore.Key, LicenseStore.IV);
                                if (current == null || fromData.Revision > current.Revision)
                                    current = fromData;
                            }
                        }
                        catch
                        {
                        }

                        // With no readable copy anywhere, a new record is created and then written
                        // to every location.
                        if (current == null)
                            current = new LicenseStore.StoredValue();
                        // Replaces the text on the chosen record. Its Revision is not changed
                        // here.
                        current.Value = value;

                        try
                        {
                            string root = LicenseStore.Paths.RegistryRoot;
                            string subKey = LicenseStore.ProductName + StringProtection.StringTable.Get(834298);
                            // Same hive rule as the read path above.
                            RegistryKey hive = LicenseStore.UseLocalMachine() ? Registry.LocalMachine : Registry.CurrentUser;
                            // The read-only open is only an existence check. A missing key is
                            // created so that the writable open on the next line can succeed.
                            if (hive.OpenSubKey(root + subKey, false) == null)
                                hive.CreateSubKey(root + subKey);
                            // Reopened with write access because a key opened with false cannot
                            // take SetValue.
                            RegistryKey key = hive.OpenSubKey(root + subKey, true);
                            if (key != null)
                            {
                                // Stores the freshly encrypted record under the value name taken
                                // from StringTable.
                                key.SetValue(StringProtection.StringTable.Get(834304), current.Encrypt(LicenseStore.Key, LicenseStore.IV));
                                key.Close();
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            string location = RuntimeHelper.GetLocation(GetType().Assembly).ToString();
                            // Written only when the assembly location resolves to an existing
                            // file, the same condition the readers use.
                            if (location.Length > 0 && File.Exists(location))
                            {
                                LicenseStore.WriteToFolder(Path.GetDirectoryName(location), LicenseStore.FileName, current.Encrypt(LicenseStore.Key, LicenseStore.IV));
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // FileMode.Create overwrites any existing file. A missing DataFolder
                            // directory makes this throw, and the catch below then skips this
                            // copy.
                            FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseStore.Paths.DataFolder + LicenseStore.FileName, FileMode.Create, FileAccess.ReadWrite);
                            // UTF-16 encoding of the encrypted text, which the readers decode with
                            // Encoding.Unicode.
                            byte[] bytes = Encoding.Unicode.GetBytes(current.Encrypt(LicenseStore.Key, LicenseStore.IV));
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Close();
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }

        public bool Flag9 { get; set; }

        /// <summary>
        /// Set to LicenseStore.Paths.DefaultPath by the constructor unless ApplyDefaults replaces
        /// it.
        /// </summary>
        public string DataPath { get; set; }

        /// <summary>
        /// Non-generic SortedList, kept ordered by key. The constructor starts it empty.
        /// </summary>
        public SortedList Items { get; set; }

        public bool Flag10 { get; set; }

        public bool Flag11 { get; set; }

        public bool Flag12 { get; set; }

        public bool Flag13 { get; set; }

        public bool Flag14 { get; set; }

        public bool Flag15 { get; set; }

        public bool Flag16 { get; set; }

        public int Value9 { get; set; }
    }
}

using System;
using System.ComponentModel;
using System.IO;

namespace Licensing
{
    /// <summary>
    /// The licence provider Program names in its LicenseProvider attribute. It looks for the
    /// program's licence where the licensing code keeps one (LicenseState.SaveLicenseKey and
    /// ProductLicenseProvider): the key saved in the licence context, and the licence store file
    /// beside the licensed assembly and in the common application data folder. A licence is
    /// granted only for a key the licence validator accepts; that validator (LicenseValidator) is
    /// not in the repository, so every request is refused, naming what was found where.
    /// </summary>
    internal class AppLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            string found = null;
            if (context != null && !string.IsNullOrEmpty(context.GetSavedLicenseKey(type, null)))
                found = "the licence context";
            foreach (string file in StoreFiles(type))
                if (found == null && File.Exists(file))
                    found = file;

            if (!allowExceptions)
                return null;
            if (found == null)
                throw new LicenseException(type, instance, string.Format("No licence for {0} was found (looked in the licence context and in {1}).", type.FullName, string.Join(", ", StoreFiles(type))));
            throw new LicenseException(type, instance, string.Format("The licence key for {0} found in {1} cannot be validated: the licence validator is not part of this build.", type.FullName, found));
        }

        /// <summary>
        /// The licence store file (named by hidden string 834310, as in LicenseState) beside the
        /// licensed assembly and in the common application data folder.
        /// </summary>
        static string[] StoreFiles(Type type)
        {
            string name = StringProtection.StringTable.Get(834310);
            return new[]
            {
                Path.Combine(Path.GetDirectoryName(type.Assembly.Location), name),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), name),
            };
        }
    }
}

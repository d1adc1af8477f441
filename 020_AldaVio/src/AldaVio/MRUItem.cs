/*
 * Holds a name and a path as one list entry, with equality decided by the name alone.
 */
using System.IO;

namespace AldaVio
{
    public class MRUItem
    {
        private string m_sName;
        private string m_sPath;

        /// <summary>
        /// A null argument leaves the matching field at its default null, so either value can still
        /// be set later through its property.
        /// </summary>
        public MRUItem(string name, string path)
        {
            if (null != name)
            {
                Name = name;
            }

            if (null != path)
            {
                Path = path;
            }
        }

        public string Name
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        public string Path
        {
            get { return m_sPath; }
            set { m_sPath = value; }
        }

        /// <summary>
        /// Two items count as equal when their names match, whatever their paths; a null argument
        /// yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            MRUItem mruItem = null;

            if (null != obj)
            {
                mruItem = (MRUItem)obj;

                if (null != mruItem)
                {
                    if (this.Name == mruItem.Name)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public override string ToString()
        {
            return Name + " (" + Path;
        }
    }
}

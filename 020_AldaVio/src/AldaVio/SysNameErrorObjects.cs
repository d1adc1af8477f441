/*
 * Pairs a system name with a SystemsCollection and keeps those pairs in a BindingList, so that by
 * default adding or removing entries raises ListChanged for bound views.
 */
using System.Collections.Generic;
using AldaVio.ProjectFile.DAL;
using System.ComponentModel;

namespace AldaVio
{
    public class SysNameErrorObject
    {
        public SysNameErrorObject() { }

        private SystemsCollection _systems;
        public SystemsCollection Systems
        {
            get { return _systems; }
            set { _systems = value; }
        }

        private string _sysName;
        public string SysName
        {
            get { return _sysName; }
            set { _sysName = value; }
        }
    }



    public class SysNameErrorObjects : BindingList<SysNameErrorObject>
    {
        public SysNameErrorObjects()
        { }

        public void Add(SysNameErrorObject obj)
        {
            base.Add(obj);
        }

        public void Remove(SysNameErrorObject obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// An idx outside 0 to Count-1 throws ArgumentOutOfRangeException from the base list.
        /// </summary>
        public void RemoveAt(int idx)
        {
            base.RemoveAt(idx);
        }

        /// <summary>
        /// Makes the otherwise protected BindingList.RemoveItem public, removing the entry at idx.
        /// </summary>
        public new void RemoveItem(int idx)
        {
            base.RemoveItem(idx);
        }
    }
}

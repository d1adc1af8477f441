/*
 * Holds one system-name record: sysname, manufacturer, equip, loc, el and an AvailableStatus, each
 * exposed through a read-write property, plus the public oldID and sysnamePK fields. The
 * constructor fills the six private fields and leaves oldID at zero and sysnamePK at Guid.Empty
 * for callers to assign. Equality depends on the system name alone.
 */
using System;
using AldaVio.Enums;

namespace AldaVio
{
    public class SysNameInfo
    {
        public int oldID;
        public Guid sysnamePK;
        string sysname;
        string manufacturer;
        string equip;
        string loc;
        string el;
        AvailableStatus status;

        public SysNameInfo(string sys, string man, string equipment, string loc, string el, AvailableStatus s)
        {
            sysname = sys;
            manufacturer = man;
            equip = equipment;
            this.loc = loc;
            this.el = el;
            status = s;
        }
        public string Sysname
        {
            get { return sysname; }
            set { sysname = value; }
        }
        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }
        public string Equip
        {
            get { return equip; }
            set { equip = value; }
        }
        public string Loc
        {
            get { return loc; }
            set { loc = value; }
        }
        public string El
        {
            get { return el; }
            set { el = value; }
        }
        public AvailableStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        public override bool Equals(object obj)
        {
            SysNameInfo b;

            // A null argument is never equal to a record.
            if (obj == null) return false;

            b = (SysNameInfo)obj;

            // Both names are lowercased before comparing, so "Pump" and "PUMP" match whatever
            // their status, oldID or sysnamePK.
            if (b.Sysname.ToLower() == this.Sysname.ToLower())
                return true;
            else
                return false;
        }
    }
}

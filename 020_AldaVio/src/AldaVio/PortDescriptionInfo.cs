/*
 * Holds a port's name, type, connection text, owning system and handle, filled either from a
 * drawing attribute whose value is pipe-separated or from separate strings, and renders them as a
 * one-line label.
 */
using System;
using VectorDraw.Professional.vdFigures;
using AldaVio.ProjectFile.DAL;


namespace AldaVio
{
    public class PortDescriptionInfo
    {
        #region Void
        public PortDescriptionInfo(){}
        /// <summary>
        /// Splits the attribute's value on '|' and takes the first three segments in order; a value
        /// with fewer than three segments throws IndexOutOfRangeException, and extra segments are
        /// ignored.
        /// </summary>
        public PortDescriptionInfo(vdAttrib CP, AldaVio.ProjectFile.DAL.Systems sys) 
        {
            string[] cp_values = CP.ValueString.Split('|');
            Name = cp_values[0];
            Type = cp_values[1];
            Conn = cp_values[2];
            Sys = sys;
        }
        public PortDescriptionInfo(string name, string type, string conn, AldaVio.ProjectFile.DAL.Systems sys)
        {
            Name = name;
            Type = type;
            Conn = conn;
            Sys = sys;
        }

        #endregion

        #region Fields

        private string mName;
        public string Name
        {
            get { return mName; }
            set{ mName = value ;}
        }

        private string mType;
        public string Type
        {
            get { return mType; }
            set{ mType = value ;}
        }

       


        private string mConn;
        public string Conn
        {
            get { return mConn; }
            set{ mConn = value ;}
        }

        private AldaVio.ProjectFile.DAL.Systems mSys;
        public AldaVio.ProjectFile.DAL.Systems Sys
        {
            get { return mSys; }
            set{ mSys = value ;}
        }

        /// <summary>
        /// Not set by any constructor here, so it stays null until assigned.
        /// </summary>
        private string mHandle;
        public string Handle
        {
            get { return mHandle; }
            set{ mHandle  = value ;}
        }





        #endregion

        #region To String
        /// <summary>
        /// Concatenates the parts with no separators between them, so Name "P1", Type "In", Conn
        /// "A" gives "P1 [Type:In][A"; null parts become empty strings.
        /// </summary>
        public override string ToString()
        {

            string[] s_strings = new string[5];
            s_strings[0] = Name;
            s_strings[1] = " [Type:"; 
            s_strings[2] =Type ;
            s_strings[3] = "]["; 
            s_strings[4] = Conn ; 

            return string.Concat(s_strings);
      
        }

        #endregion
    }
}

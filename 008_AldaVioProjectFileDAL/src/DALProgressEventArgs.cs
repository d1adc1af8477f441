/*
 * Carries one Sync progress report: max is the size of the current stage, val is the position in
 * it starting from 0, and message names the stage. The default constructor leaves all three at
 * their default values.
 */
using System;

namespace AldaVio.ProjectFile.DAL
{
    public  class DALProgressEventArgs : EventArgs
    {
        public DALProgressEventArgs()
        {
        }

        public DALProgressEventArgs(int max, int val, string mess)
        {
            this.max = max;
            this.val = val;
            this.message = mess;
        }

        int iMax;

        public int max
        {
            get { return iMax; }
            set { iMax = value; }
        }
        int iVal;

        public int val
        {
            get { return iVal; }
            set { iVal = value; }
        }
        string iMess;

        public string message
        {
            get { return iMess; }
            set { iMess = value; }
        }
    }
}

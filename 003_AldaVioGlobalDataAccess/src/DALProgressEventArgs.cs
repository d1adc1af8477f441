/*
 * Carries one progress report for the sync events: a maximum, a current value and a message. The
 * parameterless constructor leaves them at 0, 0 and null.
 */
using System;

namespace AldaVio.GlobalDataAccess
{
    public class DALProgressEventArgs: EventArgs
    {
        public int max { get; set; }
        public int val { get; set; }
        public string message { get; set; }

        public DALProgressEventArgs()
        {
        }

        public DALProgressEventArgs(int max, int val, string mess)
        {
            this.max = max;
            this.val = val;
            this.message = mess;
        }
    }
}

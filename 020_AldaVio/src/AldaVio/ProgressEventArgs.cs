using System;

namespace AldaVio
{
    /// <summary>
    /// Progress raporlama için veri nesnesi
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// ProgressEventArgs.
        /// </summary>
        public ProgressEventArgs()
        {
        }

        public ProgressEventArgs(int max, int val, string message)
        {
            mMax = max;
            mVal = val;
            mMessage = message;
        }

        /// <summary>
        /// Nothing here checks ranges: max may be zero or negative, so a caller turning val and max
        /// into a percentage must guard the division.
        /// </summary>
        private int mMax; 
        /// <summary>
        /// Maksimum Deger (Örn: 100) 
        /// </summary>
        public int max
        {
            get { return mMax; }
            set { mMax = value; }
        }
        /// <summary>
        /// val is stored as given and is never clamped to max, so val 150 with max 100 stays 150.
        /// </summary>
        private int mVal;
        /// <summary>
        /// Deger (Örn: max. degere ulaşıldıgı andaki 100 değeri)
        /// </summary>
        public int val
        {
            get { return mVal; }
            set { mVal = value; }
        }

        /// <summary>
        /// May be left null, because no default is assigned.
        /// </summary>
        private string mMessage; 
        /// <summary>
        /// Rapor İçin Olayla ilgili kısa bir metin.
        /// </summary>
        public string message
        {
            get { return mMessage; }
            set { mMessage = value; }
        }

    }
}

/*
 * Holds one toolbar's saved layout: whether it is visible, its dock row and column, name, offset,
 * orientation, dock style, and its location and size when floating. It is a plain property bag:
 * each property reads or writes one private field, with no checks and no change notification.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;


namespace AldaVio
{
    /// <summary>
    /// Binary or SOAP formatters can persist instances, since every field is a string, bool, int,
    /// enum or serializable drawing struct.
    /// </summary>
    [Serializable]
    public class BarState
    {
        #region member variables
        bool bVisible;
        int  iCol; // DockCol dock column
        int  iRow; // DockRow
        string strName; // BarName name
        Point floatPoint;
        int iOffset;
        System.Drawing.Size floatSize;
        bool bIsVertical;
        DevExpress.XtraBars.BarDockStyle barDockStyle;
        #endregion member variables
        #region public properties
        /// <summary>
        /// The setters accept any value, including negative dock positions or a null name; callers
        /// must keep values consistent with the bar manager.
        /// </summary>
        public bool Visible 
        { 
            get { return bVisible; } 
            set 
            { 
                bVisible = value; 
            } 
        }
        public int DockCol 
        { 
            get { return iCol; } 
            set { iCol = value; } 
        }
        public int DockRow 
        { 
            get { return iRow; } 
            set 
            { 
                iRow = value;
            } 
        }
        public string BarName 
        { 
            get { return strName; } 
            set { strName = value; } 
        }
        public Point FloatLocation
        { 
            get { return floatPoint; } 
            set { floatPoint = value; } 
        }
        public int BarOffset
        { 
            get { return iOffset; } 
            set { iOffset = value; } 
        }
        public Size FloatSize 
        { 
            get { return floatSize; } 
            set { floatSize = value; } }
        
        public bool IsVertical 
        { 
            get { return bIsVertical; } 
            set { bIsVertical = value; } 
        }
        public BarDockStyle BarDockStyle 
        { 
            get { return barDockStyle; } 
            set { barDockStyle = value; } 
        }
        #endregion public properties

    }



  
}

/*
 * Finds cables that differ between two cable collections by matching each cable on a key built
 * from its source system, source pin, destination system and destination pin. One method returns
 * the cables found in only one of the two collections. The other returns the database cables that
 * have no match in the drawing collection. Both compare every pair in nested loops, so cost grows
 * with the product of the two sizes, and neither modifies its inputs.
 */
using System;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    public partial class Utilities : AldaVio.Interfaces.IUtilities
    {
        #region IUtilities Members

        /// <summary>
        /// The result holds the unmatched cables of Cables1 first, then those of cables2; for
        /// example, keys {A,B} and {B,C} give A then C.
        /// </summary>
        public CablesCollection CompareCablesDifference(CablesCollection Cables1, CablesCollection cables2)
        {
            string cables1row = "";
            string cables2row = "";
            CablesCollection removedRowsCables = new CablesCollection();
            bool isFound = false;
            foreach (Cables cable1 in Cables1)
            {
                cables1row = cable1.SRCSys+cable1.SRCPin+cable1.DestSys+cable1.DestPin;
                // Reset for each outer cable so that a match found for an earlier cable does not
                // carry over.
                isFound = false;
                foreach (Cables cable2 in cables2)
                {
                    cables2row = cable2.SRCSys + cable2.SRCPin + cable2.DestSys + cable2.DestPin;
                    if (cables1row.Equals(cables2row))
                    {
                        isFound = true;
                        // One match is enough, so further duplicates in cables2 are not checked.
                        break;
                    }
                }
                if (!isFound)
                    removedRowsCables.AttachEntity(cable1);
            }
            foreach (Cables cable2 in cables2)
            {
                isFound = false;
                cables2row = cable2.SRCSys + cable2.SRCPin + cable2.DestSys + cable2.DestPin;
                foreach (Cables cable1 in Cables1)
                {
                    cables1row = cable1.SRCSys + cable1.SRCPin + cable1.DestSys + cable1.DestPin;
                    if (cables1row.Equals(cables2row))
                    { 
                        isFound = true;
                        break;
                    }
                }
                if (!isFound)
                    removedRowsCables.AttachEntity(cable2);
            }
            return removedRowsCables;
        }




        public CablesCollection CablesInDBNotInDwg(CablesCollection CablesFromDB, CablesCollection CablesFromDrawing)
        {
            string cablesFromDBRow = "";
            CablesCollection addedRowsCables = new CablesCollection();
            object cablesFromDrawingRow;
            bool isFound = false;
            foreach (Cables cablesFromDB in CablesFromDB)
            {
                // cablesFromDrawingRow holds the database cable's key; although it is typed
                // object, Equals dispatches to the string's value comparison.
                cablesFromDrawingRow = cablesFromDB.SRCSys + cablesFromDB.SRCPin + cablesFromDB.DestSys + cablesFromDB.DestPin;
                isFound = false;
                foreach (Cables drawingCable in CablesFromDrawing)
                {
                    cablesFromDBRow = drawingCable.SRCSys + drawingCable.SRCPin+drawingCable.DestSys + drawingCable.DestPin;
                    if (cablesFromDrawingRow.Equals(cablesFromDBRow))
                    {
                        isFound = true;
                        break;
                    }
                }
                // Duplicate unmatched database cables are each attached.
                if (!isFound)
                    addedRowsCables.AttachEntity(cablesFromDB);
            }
            return addedRowsCables;
        }

        #endregion
    }
}

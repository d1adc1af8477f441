using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using AldaVio.Delegates;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ConnectivityBuilder
{
    /// <summary>
    /// Draws the cables of a system snapshot: the system's block is already drawn (and its
    /// connection points filled into Utilities' point lookup); each cable becomes a wire from its
    /// pin on the block out to a label naming the other end.
    /// </summary>
    public class CableConnectivity
    {
        private const double WireLength = 10;
        private readonly Workspace workspace;

        public event WCGenericEventHandler StructureChanged;

        public CableConnectivity(Workspace ws)
        {
            workspace = ws;
        }

        /// <summary>
        /// Number of cables at the system: those ending at it and those starting from it.
        /// </summary>
        public int CountCables(CablesCollection destinationCables, CablesCollection sourceCables)
        {
            return destinationCables.Count + sourceCables.Count;
        }

        /// <summary>
        /// Cables starting at the system: from the output pin to the right, labelled with the
        /// destination system and pin. Returns the number of cables drawn.
        /// </summary>
        public int DrawSourceCables(CablesCollection cables, vdDocument VD, string terminalPath, Utilities.SnapshotRecursionModes recursionMode)
        {
            int drawn = 0;
            foreach (Cables cable in cables)
            {
                gPoint pin = workspace.Utilities.IOPtFromList(cable.SRCSys, cable.SRCPin, false);
                if (pin == null) continue;
                DrawWire(VD, pin, new gPoint(pin.x + WireLength, pin.y), cable.DestSys + ":" + cable.DestPin, cable);
                drawn++;
            }
            OnStructureChanged(drawn);
            return drawn;
        }

        /// <summary>
        /// Cables ending at the system: from the input pin to the left, labelled with the source
        /// system and pin. Returns the number of cables drawn.
        /// </summary>
        public int DrawDestinationCables(CablesCollection cables, vdDocument VD, string terminalPath, Utilities.SnapshotRecursionModes recursionMode)
        {
            int drawn = 0;
            foreach (Cables cable in cables)
            {
                gPoint pin = workspace.Utilities.IOPtFromList(cable.DestSys, cable.DestPin, true);
                if (pin == null) continue;
                DrawWire(VD, pin, new gPoint(pin.x - WireLength, pin.y), cable.SRCSys + ":" + cable.SRCPin, cable);
                drawn++;
            }
            OnStructureChanged(drawn);
            return drawn;
        }

        private void DrawWire(vdDocument VD, gPoint from, gPoint to, string label, Cables cable)
        {
            vdLine line = new vdLine(from, to);
            line.SetUnRegisterDocument(VD);
            line.setDocumentDefaults();
            line.ToolTip = cable.CableNo;
            VD.ActiveLayOut.Entities.AddItem(line);

            vdText text = new vdText();
            text.SetUnRegisterDocument(VD);
            text.setDocumentDefaults();
            text.TextString = label;
            text.InsertionPoint = to;
            text.Height = 1;
            if (to.x < from.x) text.HorJustify = VectorDraw.Professional.Constants.VdConstHorJust.VdTextHorRight;
            VD.ActiveLayOut.Entities.AddItem(text);
        }

        private void OnStructureChanged(int drawn)
        {
            if (StructureChanged != null)
                StructureChanged(this, new WCGenericEventArgs("StructureChanged", drawn.ToString()));
        }
    }
}

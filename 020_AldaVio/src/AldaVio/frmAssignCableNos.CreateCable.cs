using VectorDraw.Professional.vdFigures;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
    // The members the drawing form calls to number a freshly drawn cable (written from frmDraw's calls).
    public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
    {
        private int srcIndex;
        private int destIndex;

        /// <summary>
        /// Takes the new cable (the dialog's editors bound to it), its figure and the vertex indexes
        /// the label goes on, and loads the project's selected cable-number format. Returns null
        /// when the project has no selected format.
        /// </summary>
        public Cables CreateCable(Cables newCable, DrawCableInfo info, vdPolyline figure, int sIndex, int dIndex,
                                  string cableNo, string cableType, string wireType)
        {
            this.cable = newCable;
            this.drawInfo = info;
            this.cableFigure = figure;
            this.srcIndex = sIndex;
            this.destIndex = dIndex;
            CableNoBindingSource.DataSource = this.cable;
            hasGivenCableNo = !string.IsNullOrEmpty(cableNo);
            if (hasGivenCableNo) this.cable.CableNo = cableNo;
            if (string.IsNullOrEmpty(this.cable.CableType)) this.cable.CableType = cableType;
            if (string.IsNullOrEmpty(this.cable.SignalType)) this.cable.SignalType = wireType;

            this.cablesCollection = new CablesCollection();
            this.cablesCollection.es.Connection.Name = _app.CurrentProjectConnection.Name;
            cableNoFormats.es.Connection.Name = _app.CurrentProjectConnection.Name;
            cableNoFormats.QueryReset();
            cableNoFormats.Query.Where(cableNoFormats.Query.SelectedFormat == true);
            if (!cableNoFormats.Query.Load()) return null;
            helper.EnsureRegex(cableNoFormats[0], cableNoFormats[0].CableNoFormatDetailCollectionByFKCableFormatMaster);
            // A fresh sequence starts at 1, zero-padded to the width of the format's sequence part
            // (\d{3} gives 001).
            startingNumber = "1";
            leadingZeros = helper.SequencePadding(cableNoFormats[0]);

            matchingSignalTypes.es.Connection.Name = _app.GlobalEquipmentConnection.Name;
            matchingSignalTypes.QueryReset();
            matchingSignalTypes.Query.Where(matchingSignalTypes.Query.Type == this.cable.SignalType);
            matchingSignalTypes.Query.Load();
            return this.cable;
        }

        /// <summary>Numbers the cable without showing the dialog (unless a number was given) and saves it.</summary>
        public bool AutoAssignCable()
        {
            if (!hasGivenCableNo || string.IsNullOrEmpty(cable.CableNo))
            {
                cable.CableNo = helper.BuildCableNoString(cable, cableNoFormats[0], null, leadingZeros, startingNumber,
                    matchingSignalTypes.Count > 0 ? matchingSignalTypes[0] : null);
            }
            return SaveCable();
        }

        /// <summary>The number typed or picked in the number box becomes the cable's number.</summary>
        private void AssignEditedCableNoToDataSet(string cableNo)
        {
            cable.CableNo = cableNo;
        }
    }
}

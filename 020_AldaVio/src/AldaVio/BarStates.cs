using DevExpress.XtraBars;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AldaVio
{
    /// <summary>
    /// Collection of saved toolbar layouts, one entry per bar, written to and read from XML so a
    /// user's bar arrangement survives between sessions.
    /// </summary>
    [Serializable]
    public class BarStates : IEnumerable<BarState>
    {
        #region private

        List<BarState> barsStates = new List<BarState>();

        #endregion private

        #region IList<BarState> Members

        /// <summary>
        /// Gets the <see cref="BarState"/> at the specified Index.
        /// </summary>
        public
        BarState this[int index]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return barsStates[index];
            }
        }

        /// <summary>
        /// Adds a new <see cref="BarState"/> to the lists
        /// </summary>
        /// <param name="doc">An instance of a <see cref="BarState"/> to add to the list</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Add(BarState doc)
        {
            barsStates.Add(doc);
        }

        /// <summary>
        /// Inserts a <see cref="BarState"/> into the list at the given zero-based index.
        /// </summary>
        /// <param name="index">The position where the item is to be inserted</param>
        /// <param name="ca">An instance of a <see cref="BarState"/> to insert to the list</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Insert(int index, BarState ca)
        {
            barsStates.Insert(index, ca);
        }

        /// <summary>
        /// Removes the <see cref="BarState"/> at the given index
        /// </summary>
        /// <param name="index">An index to remove the item at</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveAt(int index)
        {
            // Negative indexes are silently ignored; an index at or past Count still throws from
            // the list.
            if (index < 0) return;
            barsStates.RemoveAt(index);
        }

        /// <summary>
        /// Clear the entire list
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Clear()
        {
            barsStates.Clear();
        }

        /// <summary>
        /// Get the index for a given passed <see cref="BarState"/>
        /// </summary>
        /// <param name="doc">The Item we wan't to now the index of</param>
        /// <returns>Returns the Current index, returns -1 for an unknown item</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int IndexOf(BarState doc)
        {
            return barsStates.IndexOf(doc);
        }

        /// <summary>
        /// The Current Count of the Items within the list
        /// </summary>
        public int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return barsStates.Count;
            }
        }

        #endregion IList<BarState> Members

        #region IEnumerable<BarState> Members

        /// <summary>
        /// Returns an enumerator that iterates through the <see cref="BarStates"/>.
        /// </summary>
        /// <returns>An IEnumerator to walk through the BarStates</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IEnumerator<BarState> GetEnumerator()
        {
            return barsStates.GetEnumerator();
        }

        #endregion IEnumerable<BarState> Members

        #region IEnumerable Members

        /// <summary>
        /// Returns an IEnumerator to walk through the class
        /// </summary>
        /// <returns>An IEnumerator that iterates through the list</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return barsStates.GetEnumerator();
        }

        #endregion IEnumerable Members

        #region Synchronization

        /// <summary>
        /// Synchronize with Bars
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SyncFromBarManager(BarManager bm)
        {
            // Previous entries are dropped so the list mirrors only the bars currently in the
            // manager.
            barsStates.Clear();
            // Bars are captured in reverse order, so the list holds the last bar of the manager
            // first; restore order follows this list.
            for (int barId = bm.Bars.Count - 1; barId >= 0; barId--)
            {
                Bar bar1 = (Bar)bm.Bars[barId];
                BarState barState = new BarState();
                barState.BarDockStyle = bar1.DockStyle;
                barState.BarName = bar1.BarName;
                barState.BarOffset = bar1.Offset;
                barState.DockCol = bar1.DockCol;
                barState.DockRow = bar1.DockRow;
                barState.FloatLocation = bar1.FloatLocation;
                barState.FloatSize = bar1.FloatSize;
                barState.Visible = bar1.Visible;
                barsStates.Add(barState);
            }
        }

        /// <summary>
        /// Synchronize To Bars for the specified XtraBars BarManager
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SyncToBarManager(BarManager bm)
        {
            #region walk through states

            // Each saved state is matched to a live bar by name; entries are applied in list
            // order.
            foreach (BarState state in this.barsStates)
            {
                try
                {
                    // A state whose name matches no current bar, or a value the bar rejects, lands
                    // in the empty catch and that bar keeps its layout while the rest are still
                    // restored.
                    bm.Bars[state.BarName].DockStyle = state.BarDockStyle;
                    bm.Bars[state.BarName].Offset = state.BarOffset;
                    bm.Bars[state.BarName].DockCol = state.DockCol;
                    bm.Bars[state.BarName].DockRow = state.DockRow;
                    bm.Bars[state.BarName].FloatLocation = state.FloatLocation;
                    bm.Bars[state.BarName].FloatSize = state.FloatSize;
                    bm.Bars[state.BarName].Visible = state.Visible;
                    // Applies the docking row and column set above; the earlier assignments alone
                    // leave them pending.
                    bm.Bars[state.BarName].ApplyDockRowCol();
                }
                catch
                {
                }
            }
            #endregion walk through states
        }

        #endregion Synchronization

        #region Loading / Saving

        /// <summary>
        /// Loads the Bar States from a given file
        /// </summary>
        /// <param name="fileNameAndPath">The complete path for the specified file</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFromFile(string fileNameAndPath)
        {
            // A null path is ignored and leaves the current states unchanged.
            if (fileNameAndPath == null)
                return;
            // A missing file is reported to the caller as an exception, unlike every later
            // failure, which is swallowed.
            if (!File.Exists(fileNameAndPath))
                throw new FileNotFoundException();

            XmlSerializer xSer = new XmlSerializer(typeof(BarStates));
            TextReader tr = new StreamReader(fileNameAndPath);
            try
            {
                // Deserializes into a separate instance and takes only its list, so this object
                // keeps its identity for holders of the reference.
                BarStates _bs = (BarStates)xSer.Deserialize(tr);
                // On any deserialization failure this line is never reached and the previous
                // states stay in place.
                barsStates = _bs.barsStates;
                tr.Close();
            }
            catch (FileNotFoundException)
            {
                tr.Close();
            }
            catch (Exception)
            { tr.Close(); }
        }

        /// <summary>
        /// Saves the Current States to the the provided file name and the specified path
        /// </summary>
        /// <param name="fileNameAndPath">A complete path and filename</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveToFile(string fileNameAndPath)
        {
            XmlSerializer xSer = new XmlSerializer(typeof(BarStates));
            // The writer is created outside the try, so a bad path or an access failure throws to
            // the caller instead of showing a message.
            TextWriter tr = new StreamWriter(fileNameAndPath);
            try
            {
                // Serialization failures close the writer and surface only as a message box; the
                // caller is not told the save failed.
                xSer.Serialize(tr, this);
                tr.Close();
            }
            catch (Exception ex)
            {
                tr.Close();
                MessageBox.Show(ex.Message);
            }
        }

        #endregion Loading / Saving
    }
}

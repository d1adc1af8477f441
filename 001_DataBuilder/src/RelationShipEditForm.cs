/*
 * Edits one foreign-key relationship of a table through a dialog, with each property reading or
 * writing one control. The constructor lists all tables as candidate primary tables and offers the
 * foreign table's column names in the grid's combo column. Picking a primary table rebuilds the
 * grid with one row per primary-key column, so callers should set PrimaryTableName before
 * ForeignKey. Otherwise the ForeignKey rows they fill are cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VistaDB.DDA;

namespace DataBuilder
{
    public partial class RelationShipEditForm : Form
    {
        IVistaDBDatabase db;
        string tableName;

        /// <summary>
        /// Leaves db unset, and the selection handler reads db, so a primary table can only be
        /// picked after the two-argument constructor has run.
        /// </summary>
        public RelationShipEditForm()
        {
            InitializeComponent();
        }

        public RelationShipEditForm(IVistaDBDatabase db, string tableName): this()
        {
            // db must be assigned before SelectedIndex is set, because that assignment raises
            // SelectedIndexChanged, which reads db.
            this.db = db;
            this.tableName = tableName;

            comboBoxPrimaryTabl.Items.AddRange(this.db.EnumTables().ToArray());
            // With an empty table list, index 0 is out of range and the constructor throws.
            comboBoxPrimaryTabl.SelectedIndex = 0;
            // The foreign table's column names become the choices in the second grid column, one
            // per row of its schema.
            DataGridViewComboBoxColumn comboboxCol = (DataGridViewComboBoxColumn)dataGridViewRelStruct.Columns[1];
            foreach (IVistaDBColumnAttributes prop in this.db.TableSchema(tableName))
                comboboxCol.Items.Add(prop.Name);
        }

        public string RelName { get { return textBoxName.Text; } set { textBoxName.Text = value; } }
        public string RelDesc { get { return textBoxDesc.Text; } set { textBoxDesc.Text = value; } }
        public string ForeinTableName { get { return textBoxForeinTable.Text; } set { textBoxForeinTable.Text = value; } }

        /// <summary>
        /// Schema of the primary table currently picked, replaced on each selection change.
        /// </summary>
        private IVistaDBTableSchema curTblSchema;

        public string PrimaryTableName
        {
            get { return comboBoxPrimaryTabl.SelectedItem.ToString(); }
            set
            {
                try
                {
                    // A selection change raises the handler, which rebuilds the grid rows. Any
                    // exception from the assignment is swallowed.
                    comboBoxPrimaryTabl.SelectedItem = value;
                }
                catch
                { }
            }
        }

        public string ForeignKey
        {
            get 
            {
                // Any failure, such as an empty foreign-key cell, yields an empty string, not a
                // partial list.
                try
                {
                    string ret = string.Empty;
                    foreach (DataGridViewRow row in dataGridViewRelStruct.Rows)
                        ret += row.Cells[1].Value.ToString() + ";";
                    // Every appended name ends in ';', so the last one is cut. Rows "Id" and
                    // "Code" give "Id;Code", and an empty grid gives "".
                    if (ret != string.Empty && ret[ret.Length - 1] == ';')
                        return ret.Substring(0, ret.Length - 1);
                    return ret;
                }
                catch { return string.Empty; }
            }

            set
            {
                // Name i goes into row i, so the rows must exist first. A list longer than the
                // grid throws from the indexer, and a shorter one leaves the remaining rows as
                // they were.
                string[] names = value.Split(new char[] { ';' });
                for (int i = 0; i < names.Length; i++)
                    dataGridViewRelStruct[1, i].Value = names[i];
            }
        }

        public VistaDBReferentialIntegrity UpdateIntegrity
        {
            get
            {
                // Checked in order Cascade, Default, Null. If none of these is checked, the result
                // is NoAction.
                if (radioButtonUpCas.Checked)
                    return VistaDBReferentialIntegrity.Cascade;
                else if(radioButtonUpDef.Checked)
                    return VistaDBReferentialIntegrity.SetDefault;
                else if(radioButtonUpNull.Checked)
                    return VistaDBReferentialIntegrity.SetNull;
                return VistaDBReferentialIntegrity.NoAction;
            }
            set
            {
                // All four buttons are cleared first. A value outside the four cases leaves none
                // checked, which the getter reads as NoAction.
                radioButtonUpCas.Checked = false;
                radioButtonUpDef.Checked = false;
                radioButtonUpNo.Checked = false;
                radioButtonUpNull.Checked = false;

                switch (value)
                {
                    case VistaDBReferentialIntegrity.Cascade:
                        radioButtonUpCas.Checked = true;
                        break;
                    case VistaDBReferentialIntegrity.NoAction:
                        radioButtonUpNo.Checked = true;
                        break;
                    case VistaDBReferentialIntegrity.SetDefault:
                        radioButtonUpDef.Checked = true;
                        break;
                    case VistaDBReferentialIntegrity.SetNull:
                        radioButtonUpNull.Checked = true;
                        break;
                }
            }
        }

        public VistaDBReferentialIntegrity DeleteIntegrity
        {
            get
            {
                if (radioButtonDelCas.Checked)
                    return VistaDBReferentialIntegrity.Cascade;
                else if (radioButtonDelDef.Checked)
                    return VistaDBReferentialIntegrity.SetDefault;
                else if (radioButtonDelNull.Checked)
                    return VistaDBReferentialIntegrity.SetNull;
                return VistaDBReferentialIntegrity.NoAction;
            }
            set
            {
                // Same scheme as UpdateIntegrity, on the delete radio buttons.
                radioButtonDelCas.Checked = false;
                radioButtonDelDef.Checked = false;
                radioButtonDelNo.Checked = false;
                radioButtonDelNull.Checked = false;

                switch (value)
                {
                    case VistaDBReferentialIntegrity.Cascade:
                        radioButtonDelCas.Checked = true;
                        break;
                    case VistaDBReferentialIntegrity.NoAction:
                        radioButtonDelNo.Checked = true;
                        break;
                    case VistaDBReferentialIntegrity.SetDefault:
                        radioButtonDelDef.Checked = true;
                        break;
                    case VistaDBReferentialIntegrity.SetNull:
                        radioButtonDelNull.Checked = true;
                        break;
                }
            }
        }

        private void comboBoxPrimaryTabl_SelectedIndexChanged(object sender, EventArgs e)
        {
            curTblSchema = db.TableSchema(comboBoxPrimaryTabl.SelectedItem.ToString());
            dataGridViewRelStruct.Rows.Clear();
            
            // Only the first index flagged Primary is used. A table with no primary index leaves
            // the grid empty.
            foreach(IVistaDBIndexInformation item in curTblSchema.Indexes.Values)
                if (item.Primary)
                {
                    foreach(IVistaDBKeyColumn pkIndx in item.KeyStructure)
                        dataGridViewRelStruct.Rows.Add(curTblSchema[pkIndx.RowIndex].Name);
                    break;
                }
        }


    }
}

/*
 * Runs a modal dialog for editing property group names in a one-column grid, then writes the
 * result back into the dictionary it was given. The constructor loads one row per DataGroup and
 * tags each row with its group. The add, remove, up and down buttons and in-cell edits change only
 * the grid. Only the OK handler rebuilds the dictionary, in grid order, carrying over each tagged
 * row's Properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.Properties;
using B1CustomPropertyMULTI.Utilities;

namespace B1CustomPropertyMULTI.View
{
    public partial class UI_EditGroup : Form
    {
        public Dictionary<string, DataGroup> _DataGroups;
        private string valueTem = string.Empty;
        public UI_EditGroup( Dictionary<string, DataGroup> data )
        {
            InitializeComponent();
            // Keeps the caller's own dictionary object rather than a copy, so the rebuild on OK is
            // visible to the caller.
            _DataGroups = data ?? new Dictionary<string, DataGroup>();

            InitGroup();
        }

        /// <summary>
        /// Keys are ignored: each row shows GroupName and keeps the DataGroup in Tag, which the OK
        /// handler reads to keep that group's Properties.
        /// </summary>
        private void InitGroup()
        {
            if (_DataGroups?.Count > 0)
            {
                foreach (var item in _DataGroups.Values)
                {
                    //add data
                    int index = dg_Group.Rows.Add();
                    DataGridViewRow row = dg_Group.Rows[index];
                    row.Tag = item;
                    row.Cells[0].Value = item.GroupName;
                }
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Clearing first drops groups whose rows were removed and makes insertion order follow
            // the current row order.
            _DataGroups.Clear();

            foreach (DataGridViewRow row in dg_Group.Rows)
            {
                // Cell values are only ever set to a string here, so ToString is not expected to
                // meet null; the name is trimmed before the duplicate check, so " A" after "A" is
                // skipped.
                string name = row.Cells[0].Value.ToString().Trim();

                // Blank names are skipped, and a later row whose trimmed name is already a key is
                // dropped, so the first such row wins.
                if (!string.IsNullOrWhiteSpace(name) && !_DataGroups.ContainsKey(name))
                {
                    // Tagged rows pass their Properties to a new DataGroup under the possibly
                    // edited name; rows from the add button have no Tag and get an empty group.
                    if (row.Tag is DataGroup data)
                    {
                        var d = new DataGroup(name)
                        {
                            Properties = data.Properties
                        };
                        _DataGroups.Add(name, d);
                    }
                    else
                    {
                        _DataGroups.Add(name, new DataGroup(name));
                    }
                }
            }

            // Setting DialogResult closes the modal form with OK; Cancel leaves the dictionary
            // untouched.
            DialogResult = DialogResult.OK;
        }

        private void Btn_AddGroup_Click( object sender, EventArgs e )
        {
            int indexGroup = 0;
            string valueAdd;
            bool checkExistGroup;

            // Tries numbers from 1 upward until the generated name matches no row exactly; with 1
            // and 2 taken, the third try gives 3.
            do
            {
                indexGroup++;

                valueAdd = $"新規プロパティグループ {indexGroup}";
                checkExistGroup = false;
                foreach (DataGridViewRow row in dg_Group.Rows)
                {
                    if (row.Cells[0].Value.ToString().Equals(valueAdd))
                    {
                        checkExistGroup = true;
                        break;
                    }
                }
            }
            while (checkExistGroup is true);

            int index = dg_Group.Rows.Add();
            dg_Group.Rows[index].Cells[0].Value = valueAdd;
        }


        /// <summary>
        /// Removed rows take their Tag with them, so those groups and their Properties are gone
        /// after OK.
        /// </summary>
        private void Btn_RemoveGroup_Click( object sender, EventArgs e )
        {
            var rows = dg_Group.SelectedRows;
            foreach (DataGridViewRow row in rows)
            {
                dg_Group.Rows.Remove(row);
            }
        }

        private void Btn_Up_Click( object sender, EventArgs e )
        {
            List<DataGridViewRow> listRow = new List<DataGridViewRow>();
            foreach (DataGridViewRow item in dg_Group.SelectedRows)
            {
                listRow.Add(item);
            }

            if (listRow.Count > 0 && dg_Group.Rows.Count > 1)
            {
                List<int> listSelect = new List<int>();
                // Going top-down, the i-th selected row moves only if its index exceeds i, so a
                // block packed at the top stays put. With rows 0 and 2 selected, row 0 stays and
                // row 2 moves to 1.
                listRow = listRow.OrderBy(x => x.Index).ToList();
                for (int i = 0; i < listRow.Count; i++)
                {
                    var row = listRow[ i ];
                    int index = row.Index;
                    if (index > i)
                    {
                        dg_Group.Rows.Remove(row);
                        dg_Group.Rows.Insert(index - 1, row);
                        listSelect.Add(index - 1);
                    }
                    else
                    {
                        listSelect.Add(index);
                    }
                }

                // Selection is reapplied by index so the moved rows stay selected for repeated
                // clicks.
                foreach (DataGridViewRow row in dg_Group.Rows)
                {
                    row.Selected = listSelect.Contains(row.Index);
                }
            }
        }

        private void Btn_Down_Click( object sender, EventArgs e )
        {
            List<DataGridViewRow> listRow = new List<DataGridViewRow>();
            foreach (DataGridViewRow item in dg_Group.SelectedRows)
            {
                listRow.Add(item);
            }

            if (listRow.Count > 0 && dg_Group.Rows.Count > 1)
            {
                List<int> listSelect = new List<int>();
                // Mirrors the up handler from the bottom: the i-th row moves only if its index is
                // below Count - 1 - i. With five rows and rows 2 and 4 selected, row 4 stays and
                // row 2 moves to 3.
                listRow = listRow.OrderBy(x => - x.Index).ToList();
                for (int i = 0; i < listRow.Count; i++)
                {
                    var row = listRow[ i ];
                    int index = row.Index;
                    if (index < dg_Group.Rows.Count - 1 - i)
                    {
                        dg_Group.Rows.Remove(row);
                        dg_Group.Rows.Insert(index + 1, row);
                        listSelect.Add(index + 1);
                    }
                    else
                    {
                        listSelect.Add(index);
                    }
                }

                foreach (DataGridViewRow row in dg_Group.Rows)
                {
                    row.Selected = listSelect.Contains(row.Index);
                }
            }
        }

        private void Dg_Group_CellEndEdit( object sender, DataGridViewCellEventArgs e )
        {
            int index = e.RowIndex;
            string name = dg_Group.Rows[index].Cells[0].Value?.ToString();
            if (!string.IsNullOrWhiteSpace(name))
            {
                bool check = true;
                foreach (DataGridViewRow row in dg_Group.Rows)
                {
                    string item = row.Cells[0].Value?.ToString();
                    // The edited row is skipped by index; names are compared trimmed and ignoring
                    // case, so " abc" clashes with "ABC".
                    if (row.Index != index && !string.IsNullOrWhiteSpace(item) && string.Equals(item.Trim(), name.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        check = false;
                        break;
                    }
                }

                if (!check)
                {
                    Common.ShowWarning("プロパティグループ名を同じにすることはできません。", "警告");
                    dg_Group.Rows[ index ].Cells[ 0 ].Value = valueTem;
                    return;
                }
            }
            else
            {
                Common.ShowWarning("名前を空または空白文字にすることはできません 。", "警告");
                dg_Group.Rows[ index ].Cells[ 0 ].Value = valueTem;
            }
        }

        private void Dg_Group_CellBeginEdit( object sender, DataGridViewCellCancelEventArgs e )
        {
            // Saves the cell's text before editing so CellEndEdit can restore it when the new name
            // is rejected.
            valueTem = dg_Group.Rows[e.RowIndex].Cells[0].Value?.ToString();
        }
    }
}

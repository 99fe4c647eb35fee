/*
 * Shows a dialog where the user checks categories from the given map, enters a save name and picks
 * local or project scope. When OK is pressed and the input passes checks, it hands the result back
 * through the internal fields. A hand-placed checkbox in the grid header checks or clears every
 * editable row, and it shows checked, unchecked or indeterminate to match the rows. A flag-driven
 * selection tracker lets one checkbox click apply to a whole multi-row selection, even though the
 * click leaves the grid with a single selected row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.Utilities;

namespace B1CustomPropertyMULTI.View
{
    public partial class UI_DuplicateSetting : Form
    {
        /// <summary>
        /// Results for the caller: the checked categories, the scope and the trimmed name. They are
        /// only meaningful after DialogResult becomes OK.
        /// </summary>
        internal Dictionary<string, DataCategory> _Categories;
        internal bool _IsLocal;
        internal string _Name;
        /// <summary>
        /// Source map whose keys fill the grid. Btn_OK_Click looks up checked names here, so every
        /// grid name is a key.
        /// </summary>
        private readonly Dictionary<string, DataCategory> _DataCategories;
        private readonly DataSave _Settings;
        /// <summary>
        /// Row indexes of the last selection of more than one row. These are the rows a later
        /// checkbox click applies to.
        /// </summary>
        private readonly List<int> _IndexsMultiSelect = new List<int>();
        /// <summary>
        /// Never assigned, so it stays 0, which is the position of cl_Checkbox as the first grid
        /// column.
        /// </summary>
        private readonly int _IndexColumnCheckBox;
        /// <summary>
        /// Set while CellValueChanged reselects rows itself, so SelectionRowChanged does not
        /// overwrite the saved indexes.
        /// </summary>
        private bool _IsSetSelect;
        /// <summary>
        /// Armed when the user clicks a row inside the saved multi-selection; the next checkbox
        /// value change then spreads to all saved rows.
        /// </summary>
        private bool _IsMulti;
        private CheckBox _HeaderCheckBox;
        /// <summary>
        /// Guard held while the header state is derived from the rows, so
        /// HeaderCheckBox_CheckChanged does not push that state back into the rows.
        /// </summary>
        private bool _IsSetCheckBoxState;

        public UI_DuplicateSetting(DataSave settings, bool isLocal, Dictionary<string, DataCategory> data)
        {
            InitializeComponent();
            // Runs before _DataCategories and _Settings are assigned, so InitData must only touch
            // the grid.
            InitData(data.Keys.ToList());
            _DataCategories = data;
            _Settings = settings;
            _IsLocal = isLocal;
            if (_IsLocal)
            {
                r_Local.Checked = true;
            }
            else
            {
                r_Project.Checked = true;
            }

            // Rows were already checked by InitData, so this raises no change event unless the
            // grid was empty.
            _HeaderCheckBox.Checked = true;
        }

        private void InitData(List<string> categorys)
        {
            CreateHeaderCheckBox();
            _HeaderCheckBox.CheckedChanged += HeaderCheckBox_CheckChanged;

            if (categorys?.Count > 0)
            {
                foreach (var item in categorys)
                {
                    dg_Category.Rows.Add(false, item);
                }

                // Rows are added unchecked, and this change event then checks every editable row,
                // so all categories start selected.
                _HeaderCheckBox.Checked = true;
            }
        }

        private void CreateHeaderCheckBox()
        {
            _HeaderCheckBox = new CheckBox { Size = new Size(15, 15) };
            dg_Category.Controls.Add(_HeaderCheckBox);
            _HeaderCheckBox.CheckedChanged += HeaderCheckBox_CheckChanged;
        }

        private void HeaderCheckBox_CheckChanged(object sender, EventArgs e)
        {
            // Skipped while ValidateHeaderCheckBoxState is updating the header from the rows.
            if (_IsSetCheckBoxState) return;
            if (sender is CheckBox headerCheckBox)
            {
                foreach (DataGridViewRow row in dg_Category.Rows)
                {
                    if (!row.Cells[_IndexColumnCheckBox].ReadOnly)
                    {
                        row.Cells[_IndexColumnCheckBox].Value = headerCheckBox.Checked;
                    }
                }

                // Refreshes the cell being edited so it shows the value written to it rather than
                // a stale edit value.
                dg_Category.RefreshEdit();
            }
        }

        private void ResetHeaderCheckBoxLocation(int columnIndex, int rowIndex, DataGridView dataGrid)
        {
            // Centers the 15x15 box in the header cell. For a cell at X 0 and 50 wide: 0 + (50 -
            // 15) / 2 + 1 = 18.
            Rectangle rect = dataGrid.GetCellDisplayRectangle(columnIndex, rowIndex, true);
            var ptCheckBox = new Point
            { X = rect.Location.X + (rect.Width - _HeaderCheckBox.Width) / 2 + 1, Y = rect.Location.Y + (rect.Height - _HeaderCheckBox.Height) / 2 + 1 };
            _HeaderCheckBox.Location = ptCheckBox;
        }

        private void ValidateHeaderCheckBoxState(object sender, DataGridViewCellEventArgs e)
        {
            // Only data rows of the checkbox column count; a header click has RowIndex -1.
            if (e.ColumnIndex == _IndexColumnCheckBox && e.RowIndex > -1)
            {
                if (sender is DataGridView dataGrid)
                {
                    _IsSetCheckBoxState = true;
                    // Commits first so the clicked cell's new value is included in the count.
                    dataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);

                    // Read-only rows are left out of the total. For example, with 5 rows, 1
                    // read-only and 2 checked, count 2 is below rowCount 4, so the header shows
                    // Indeterminate. If every row is read-only, both counts are 0 and the header
                    // shows Unchecked.
                    int count = 0, rowCount = dataGrid.RowCount;
                    foreach (DataGridViewRow row in dataGrid.Rows)
                    {
                        var cell = row.Cells[_IndexColumnCheckBox];
                        if (cell.ReadOnly)
                        {
                            rowCount--;
                        }
                        else
                        {
                            if (Convert.ToBoolean(cell.Value))
                            {
                                count++;
                            }
                        }
                    }

                    if (count == 0)
                    {
                        if (_HeaderCheckBox.CheckState != CheckState.Unchecked) _HeaderCheckBox.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        if (count == rowCount)
                        {
                            if (_HeaderCheckBox.CheckState != CheckState.Checked) _HeaderCheckBox.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            if (_HeaderCheckBox.CheckState != CheckState.Indeterminate) _HeaderCheckBox.CheckState = CheckState.Indeterminate;
                        }
                    }

                    _IsSetCheckBoxState = false;
                }
            }
        }

        private void CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Moves the header checkbox each time the checkbox column header is painted, so it
            // follows scrolling and layout changes.
            if (e.ColumnIndex == _IndexColumnCheckBox && e.RowIndex == -1)
            {
                if (sender is DataGridView dataGrid)
                {
                    ResetHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex, dataGrid);
                }
            }
        }

        private void CellContentClickOrDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // อัปเดต StateCheckbox
            ValidateHeaderCheckBoxState(sender, e);
        }

        private void CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // ทำงานทันทีเมื่อค่าในเซลล์เปลี่ยน ยังไม่ commit ค่าที่เปลี่ยน
            if (sender is DataGridView dataGrid)
            {
                // A checkbox edit otherwise stays uncommitted until the cell loses focus.
                // Committing here makes CellValueChanged fire on the click itself.
                dataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        // Multi Selection
        private void CellClickOrDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (sender is DataGridView dataGrid)
            {
                // A click that leaves one row selected either arms the multi-toggle, if the
                // clicked row was in the saved selection, or drops the saved selection. A second
                // such click while armed disarms.
                if (dataGrid.SelectedRows.Count == 1)
                {
                    if (_IsMulti)
                    {
                        // เรียก reset
                        _IsMulti = false;
                        _IndexsMultiSelect.Clear();
                    }
                    else
                    {
                        // เตรียมการเริ่มเลือกหลายแถว
                        if (_IndexsMultiSelect.Contains(e.RowIndex))
                        {
                            _IsMulti = true;
                        }
                        else
                        {
                            _IndexsMultiSelect.Clear();
                        }
                    }
                }
            }
        }

        private void CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (sender is DataGridView dataGrid)
            {
                // เป็นการเลือกหลายแถว
                if (_IsMulti)
                {
                    // ไม่ต้องเช็ค cell readOnly เพราะเซลล์ที่โดน Disable การเลือกการเซ็ทค่า จะมีค่าเริ่มต้นเป็น false
                    if (e.ColumnIndex == _IndexColumnCheckBox)
                    {
                        // Takes effect only while CellClickOrDoubleClick has armed _IsMulti. It
                        // copies the clicked cell's new value to every saved row and restores
                        // their selection. The flag is then disarmed, but the indexes are kept for
                        // another round.
                        var newValue = (bool)dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        _IsSetSelect = true;
                        foreach (DataGridViewRow rowItem in dataGrid.Rows)
                        {
                            if (_IndexsMultiSelect.Contains(rowItem.Index))
                            {
                                rowItem.Selected = true;
                                if (!rowItem.Cells[e.ColumnIndex].ReadOnly) rowItem.Cells[e.ColumnIndex].Value = newValue;
                            }
                            else
                            {
                                rowItem.Selected = false;
                            }
                        }

                        _IsSetSelect = false;
                        _IsMulti = false;
                    }
                    else
                    {
                        // A change in any other column cancels the pending multi-toggle.
                        _IsMulti = false;
                        _IndexsMultiSelect.Clear();
                    }
                }
            }
        }

        private void SelectionRowChanged(object sender, EventArgs e)
        {
            if (sender is DataGridView dataGrid)
            {
                // Saves only user-made selections of two or more rows.
                if (!_IsSetSelect && dataGrid.SelectedRows.Count > 1)
                {
                    _IsMulti = false;
                    _IndexsMultiSelect.Clear();
                    foreach (DataGridViewRow row in dataGrid.SelectedRows)
                    {
                        _IndexsMultiSelect.Add(row.Index);
                    }
                }
            }
        }

        private void After_Sorted(object sender, EventArgs e)
        {
            if (sender is DataGridView dataGrid)
            {
                // Sorting moves rows to new indexes, so the saved indexes are rebuilt from the
                // rows still selected.
                if (dataGrid.SelectedRows.Count > 1)
                {
                    _IndexsMultiSelect.Clear();
                    foreach (DataGridViewRow row in dataGrid.SelectedRows)
                    {
                        _IndexsMultiSelect.Add(row.Index);
                    }
                }
            }
        }

        // Event
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Read before IsCheckName, which uses _IsLocal to choose which saved list to check for
            // duplicates.
            _IsLocal = r_Local.Checked;
            if (IsCheckName(txtName.Text))
            {
                _Categories = new Dictionary<string, DataCategory>();
                foreach (DataGridViewRow row in dg_Category.Rows)
                {
                    // Column 0 is the checkbox and column 1 the name. Rows were added with a bool,
                    // so the cast has a value.
                    if ((bool)row.Cells[0].Value)
                    {
                        var nameCategory = row.Cells[1].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(nameCategory))
                        {
                            _Categories.Add(nameCategory, _DataCategories[nameCategory]);
                        }
                    }
                }

                if (_Categories.Count > 0)
                {
                    // Unlike btn_Cancel, btn_OK has no preset DialogResult, so the dialog closes
                    // only here. After any warning it stays open.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    Common.ShowWarning("エクスポート用のカテゴリを選択してください。", "警告");
                }
            }
        }

        // Utils
        private bool IsCheckName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                Common.ShowWarning("保存名前を入力してください。", "警告");
                return false;
            }

            _Name = name.Trim();
            // Compares the trimmed name, case-sensitively, against the setting names of the chosen
            // scope only; the same name may exist in the other scope.
            if (_IsLocal ? _Settings.SettingLocal.Any(x => _Name.Equals(x.SettingName)) : _Settings.SettingProject.Any(x => _Name.Equals(x.SettingName)))
            {
                Common.ShowWarning("名前が既に存在しています!", "警告");
                return false;
            }

            return true;
        }
    }
}

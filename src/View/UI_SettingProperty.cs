/*
 * Edits named property sets kept in two stores, local and project, in a dialog whose grids work on
 * a copy of the active Revit document's categories. The constructor copies the incoming lists and
 * then sets cb_Save's index; that fires the store switch, which loads the selected set or the
 * first one. Loading a set fills DicSetting with cloned groups and fills both tabs. The group tab
 * edits each category's named groups, and the property tab moves parameter names into the chosen
 * group's ordered list and sets each property's display name, font, size, bold and colour.
 * _LastNameSetting records which set the grids hold: before a switch, add, rename, duplicate,
 * store change or OK, GetCurrentDataSetting rebuilds that set from the grids and UpdateDataSetting
 * writes the sorted list into Settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.Utilities;
using Color = System.Drawing.Color;
using Document = Autodesk.Revit.DB.Document;
using MessageBox = System.Windows.Forms.MessageBox;

namespace B1CustomPropertyMULTI.View
{
    public partial class UI_SettingProperty : Form
    {
        /// <summary>
        /// Working copy of both stores. The constructor fills fresh lists, so adding, renaming or
        /// deleting sets here leaves the caller's lists as they were. UpdateDataSetting replaces
        /// the contents of SettingLocal or SettingProject in place.
        /// </summary>
        public DataSave Settings;
        /// <summary>
        /// True while the local store (cb_Save index 0) is active; it picks which list
        /// InitSettings, the add and rename dialogs and UpdateDataSetting work on.
        /// </summary>
        public bool IsLocal;
        /// <summary>
        /// The set that InitSettings selects on the next reload. GetCurrentDataSetting also
        /// overwrites it with each set it rebuilds, so after a save the rebuilt set is the one that
        /// stays selected.
        /// </summary>
        public DataSetting SettingSelected;
        /// <summary>
        /// Categories of the active document keyed by CategoryName, rebuilt by InitCategory. Their
        /// group maps are clones of the loaded set, so edits here reach the store only when the set
        /// is rebuilt from this map.
        /// </summary>
        private Dictionary<string, DataCategory> DicSetting;
        /// <summary>
        /// Installed font family names, filled once by InitFont and copied into every font cell
        /// that CreateComboBoxCell makes.
        /// </summary>
        private List<string> Fonts;
        /// <summary>
        /// _ValueTem holds a group name from before an edit so Dg_Group_CellEndEdit can restore it;
        /// sizeTem holds the last valid tb_Size text from Tb_Size_Enter for Tb_Size_Leave.
        /// </summary>
        private string _ValueTem = string.Empty, sizeTem;
        /// <summary>
        /// Name of the set whose data the grids currently hold. Blank means nothing is waiting to
        /// be saved; handlers that write the grids back clear it so the next selection change only
        /// loads.
        /// </summary>
        private string _LastNameSetting = string.Empty;
        public UI_SettingProperty(DataSave settings, DataSetting selected, bool isLocal)
        {
            InitializeComponent();
            // Fonts must exist before any font cell is created, and cells are created as soon as a
            // set loads at the end of this constructor.
            InitFont();

            // Fresh lists here, so the caller's lists are never added to or cleared by this form.
            Settings = new DataSave();
            if (settings?.SettingLocal?.Count > 0) Settings.SettingLocal.AddRange(settings.SettingLocal);
            if (settings?.SettingProject?.Count > 0) Settings.SettingProject.AddRange(settings.SettingProject);

            SettingSelected = selected;
            IsLocal = isLocal;
            // cb_Save starts with no selection, so this assignment fires
            // Cb_Save_SelectedIndexChanged, which sets IsLocal again and runs InitSettings and
            // InitEnableSetting. That is what fills the form, so Settings, SettingSelected and
            // IsLocal must already be set.
            cb_Save.SelectedIndex = IsLocal ? 0 : 1;
        }

        private void InitSettings()
        {
            // Loads the active store's list and prefers SettingSelected.
            if (Settings != null) InitSettings(IsLocal ? Settings.SettingLocal : Settings.SettingProject, SettingSelected);
        }

        private void InitSettings(List<DataSetting> settings, DataSetting selected = null)
        {
            // Clearing first means the SelectedItem assignment below always counts as a change, so
            // Cb_Setting_SelectedIndexChanged fires and loads the set into the grids.
            cb_Setting.Items.Clear();
            if (settings != null && settings.Count() > 0)
            {
                cb_Setting.Items.AddRange(settings.ToArray());
                // Falls back to the first set when no usable selection is given, for example when
                // SettingSelected was deleted or belongs to the other store.
                if (string.IsNullOrWhiteSpace(selected?.SettingName) || !settings.Contains(selected))
                {
                    selected = settings.FirstOrDefault();
                }
                cb_Setting.SelectedItem = selected;
            }
            else
            {
                // An empty store still shows the document's categories, so an empty group map is
                // loaded and the text is blanked; InitEnableSetting then greys the form because
                // the text is empty.
                InitCategory(new Dictionary<string, DataCategory>());
                cb_Setting.Text = string.Empty;
            }
        }

        private void InitFont()
        {
            Fonts = new List<string>();
            // FontFamily.Families lists the installed families; the same names fill the toolbar
            // combo and the Fonts list used for grid cells.
            foreach (var item in FontFamily.Families)
            {
                Fonts.Add(item.Name);

                cb_Font.Items.Add(item.Name);
            }
            if (cb_Font.Items.Count > 0)
            {
                // Prefers the font the grid headers use; otherwise the first listed family.
                if (cb_Font.Items.Contains("Microsoft Sans Serif"))
                    cb_Font.SelectedItem = "Microsoft Sans Serif";
                else
                    cb_Font.SelectedIndex = 0;
            }
        }

        private void InitCategory(Dictionary<string, DataCategory> dataInit)
        {
            // Everything category-related is rebuilt from scratch, and DicSetting gets a new map,
            // so the earlier DataCategory objects are no longer referenced by the grids.
            cb_Category.Items.Clear();
            dg_Category.Rows.Clear();
            DicSetting = new Dictionary<string, DataCategory>();
            if (dataInit == null) dataInit = new Dictionary<string, DataCategory>();
            // When App._UIApp is null there is no document, no category is listed and both tabs
            // stay empty.
            Document doc = App._UIApp?.ActiveUIDocument.Document;
            if (doc != null)
            {
                // The category list comes from the document, not from the set. A stored category
                // missing from this document is not shown, and GetAllDataCategory adds it back
                // from the stored set when saving.
                List<DataCategory> categorys = Common.GetCategory(doc);
                if (categorys.Count > 0)
                {
                    foreach (DataCategory cateEle in categorys)
                    {
                        if (dataInit.ContainsKey(cateEle.CategoryName))
                        {
                            // Each group is cloned, so grid edits change the copies held in
                            // DicSetting while the loaded DataSetting keeps its own groups. A null
                            // map in the set stays null here.
                            cateEle.GroupsInstance = dataInit[cateEle.CategoryName].GroupsInstance?.ToDictionary(x => x.Key, x => x.Value.Clone());
                            cateEle.GroupsType = dataInit[cateEle.CategoryName].GroupsType?.ToDictionary(x => x.Key, x => x.Value.Clone());
                        }
                        DicSetting.Add(cateEle.CategoryName, cateEle);
                        cb_Category.Items.Add(cateEle);
                        int rowIndex = dg_Category.Rows.Add();
                        DataGridViewRow dataGridViewRow = dg_Category.Rows[rowIndex];
                        // The row Tag is the same DataCategory object held in DicSetting and
                        // cb_Category, so group edits made through either tab land on one object.
                        dataGridViewRow.Tag = cateEle;
                        dataGridViewRow.Cells[0].Value = cateEle.DisplayName;
                    }
                    // Fires Cb_Category_SelectedIndexChanged, which builds the property tab for
                    // the first category.
                    cb_Category.SelectedIndex = 0;
                    // Deselecting and then selecting forces a SelectionChanged event even when the
                    // first row already counted as selected, so dg_Group is refilled from the new
                    // objects.
                    dg_Category.Rows[0].Selected = false;
                    dg_Category.Rows[0].Selected = true;
                }
            }
            // Applies the filter and the check-mark names for whichever tab is active.
            InitDisplayCategory();
        }

        /// <summary>
        /// Fills dg_Befor with the parameter names that can still be added to the chosen group: the
        /// union of names across the category's elements, minus names the group already holds.
        /// Example: the group holds Mark and two elements list {Mark, Comments} and {Comments,
        /// Level}; instance mode then lists Comments, Level, 位置, 回転 and エレメントID, sorted.
        /// </summary>
        private void InitParameterBefore(DataCategory dataCategory)
        {
            dg_Befor.Rows.Clear();
            // Scratch list of names already taken. It starts with the group's properties, so those
            // names are skipped below.
            List<DataProperty> properties = new List<DataProperty>();
            if (rb_Instance.Checked)
            {
                if (cb_Group.SelectedItem is DataGroup dataGroup)
                    if (dataGroup.Properties?.Count > 0)
                        properties.AddRange(dataGroup.Properties);
                for (int i = 0; i < dataCategory?.DataElements.Count; i++)
                {
                    DataElement ele = dataCategory.DataElements[i];
                    // Names are read once per element and cached on the DataElement, so later
                    // refreshes do not query the element again.
                    if (ele.Properties == null) ele.Properties = UtilitiesProperty.GetParamNameOfElement(ele.Element);
                    foreach (string nameParam in ele.Properties)
                    {
                        // Exact, case-sensitive comparison; each name is listed once however many
                        // elements carry it.
                        if (!properties.Any(x => x.Name.Equals(nameParam)))
                        {
                            properties.Add(new DataProperty(nameParam));
                            dg_Befor.Rows.Add(nameParam);
                        }
                    }
                }
                // 位置 (location) and 回転 (rotation) are offered in instance mode whenever the group
                // does not already hold them.
                if (!properties.Any(x => x.Name.Equals("位置")))
                {
                    properties.Add(new DataProperty("位置"));
                    dg_Befor.Rows.Add("位置");
                }
                if (!properties.Any(x => x.Name.Equals("回転")))
                {
                    properties.Add(new DataProperty("回転"));
                    dg_Befor.Rows.Add("回転");
                }
            }
            else
            {
                if (cb_Group.SelectedItem is DataGroup dataGroup)
                    if (dataGroup.Properties?.Count > 0)
                        properties.AddRange(dataGroup.Properties);
                for (int i = 0; i < dataCategory?.DataElements.Count; i++)
                {
                    var ele = dataCategory.DataElements[i];
                    // Type mode reads the parameters of each element's type, found through
                    // GetTypeId, and caches them separately in TypeProperties.
                    if (ele.TypeProperties == null) ele.TypeProperties = UtilitiesProperty.GetParamNameOfElement(ele.Element.Document.GetElement(ele.Element.GetTypeId()));
                    foreach (string nameParam in ele.TypeProperties)
                    {
                        if (!properties.Any(x => x.Name.Equals(nameParam)))
                        {
                            properties.Add(new DataProperty(nameParam));
                            dg_Befor.Rows.Add(nameParam);
                        }
                    }
                }
            }
            // エレメントID (element ID) is offered in both modes.
            if (!properties.Any(x => x.Name.Equals("エレメントID")))
            {
                properties.Add(new DataProperty("エレメントID"));
                dg_Befor.Rows.Add("エレメントID");
            }
            // Sorted by name; RemoveProperty sorts the same way, so the left list stays in
            // ascending order.
            dg_Befor.Sort(dg_Befor.Columns[0], ListSortDirection.Ascending);

        }

        /// <summary>
        /// Loads the group combo of the chosen category for the current instance/type mode, then
        /// the left grid. Selecting index 0 fires Cb_Group_SelectedIndexChanged, which fills
        /// dg_After with the first group's properties.
        /// </summary>
        private void InitGroup(DataCategory dataCategory)
        {
            // Cleared first so that a category without groups shows no properties left over from
            // the previous one.
            dg_After.Rows.Clear();
            cb_Group.Items.Clear();
            bool check = false;
            if (rb_Instance.Checked)
            {
                if (dataCategory?.GroupsInstance?.Count > 0)
                {
                    foreach (DataGroup dataGroup in dataCategory.GroupsInstance.Values)
                    {
                        cb_Group.Items.Add(dataGroup);
                    }
                    cb_Group.SelectedIndex = 0;
                    check = true;
                }
            }
            else
            {
                if (dataCategory?.GroupsType?.Count > 0)
                {
                    foreach (DataGroup dataGroup in dataCategory.GroupsType.Values)
                    {
                        cb_Group.Items.Add(dataGroup);
                    }
                    cb_Group.SelectedIndex = 0;
                    check = true;
                }
            }
            // The expand button and the left grid are usable only when a group exists to receive
            // properties; otherwise the grid is greyed but still lists names.
            btn_ExtendSetting.Visible = check;
            dg_Befor.Enabled = check;
            Color color = check ? Color.Black : Color.Gray;
            dg_Befor.ForeColor = color;
            // Runs after the combo is filled so the selected group's names are left out.
            InitParameterBefore(dataCategory);

        }

        /// <summary>
        /// Every per-set control depends on having a named set, and the test is the combo text. A
        /// blank store therefore greys the tabs, hides the export, clear, duplicate, rename and
        /// delete buttons, and disables the set combo itself, leaving the store combo, add and
        /// import usable.
        /// </summary>
        private void InitEnableSetting()
        {
            bool enable = !string.IsNullOrWhiteSpace(cb_Setting.Text);
            Color color = enable ? Color.Black : Color.Gray;
            cb_Setting.Enabled = enable;
            btn_Export.Visible = enable;
            btn_Clear.Visible = enable;
            btn_Duplicate.Visible = enable;
            btn_Rename.Visible = enable;
            btn_Delete.Visible = enable;
            nb_Record.Enabled = enable;
            tab_Main.Enabled = enable;
            rb_ShowAll.Enabled = enable;
            rb_Grouped.Enabled = enable;
            rb_None.Enabled = enable;
            lb_Record.ForeColor = color;
            tab_Group.ForeColor = color;
            rb_InstanceG.ForeColor = color;
            rb_TypeG.ForeColor = color;
            tab_Property.ForeColor = color;
            rb_Instance.ForeColor = color;
            rb_Type.ForeColor = color;
            lb_Font.ForeColor = color;
            lb_Category.ForeColor = color;
            lb_Size.ForeColor = color;
            lb_Bold.ForeColor = color;
            lb_Color.ForeColor = color;
            lb_GroupSetting.ForeColor = color;
        }

        /// <summary>
        /// Refreshes the category view of the active tab only. It applies the all / with groups /
        /// without groups filter and the '_(✓)' suffix, which marks a category with at least one
        /// group in that tab's mode. Tab_Main_SelectedIndexChanged calls it again on each tab
        /// switch so the other tab catches up.
        /// </summary>
        private void InitDisplayCategory()
        {
            if (tab_Main.SelectedIndex == 0)
            {

                int idx = -1;
                // Remembers a single selected row. With none, the selection is reset below.
                if (dg_Category.SelectedRows?.Count == 1)
                {
                    idx = dg_Category.SelectedRows[0].Index;
                }
                DataGridViewRow rowVisibleFirst = null;
                bool clearSelection = idx == -1;
                foreach (DataGridViewRow row in dg_Category.Rows)
                {
                    if (row.Tag is DataCategory dataCategory)
                    {
                        bool check = false;
                        if (rb_InstanceG.Checked)
                        {
                            if (dataCategory.GroupsInstance?.Count > 0)
                                check = true;
                        }
                        else
                        {
                            if (dataCategory.GroupsType?.Count > 0)
                                check = true;
                        }
                        // The mark depends on groups existing, not on groups having properties;
                        // one empty group is enough to show CategoryName_(✓).
                        dataCategory.DisplayName = check ? dataCategory.CategoryName + "_(✓)" : dataCategory.CategoryName;
                        row.Cells[0].Value = dataCategory.DisplayName;
                        // Example: with rb_Grouped checked, a category whose current-mode group
                        // map is null or empty is hidden.
                        row.Visible = rb_ShowAll.Checked || (rb_Grouped.Checked && check) || (rb_None.Checked && !check);
                        if (row.Visible)
                        {
                            if (rowVisibleFirst == null)
                                rowVisibleFirst = row;
                        }
                        else
                        {
                            // If the filter hides the selected row, the selection has to move.
                            if (idx == row.Index) clearSelection = true;
                        }
                    }
                }
                // The group buttons and grids change state only when the selection is reset; when
                // the earlier selection survives they keep their current state.
                if (clearSelection)
                {
                    dg_Category.ClearSelection();
                    if (rowVisibleFirst != null)
                    {
                        // Selecting the row fires Dg_Category_SelectionChanged, which loads its
                        // groups into dg_Group.
                        rowVisibleFirst.Selected = true;

                        btn_AddGroup.Enabled = true;
                        btn_RemoveGroup.Enabled = true;
                        btn_UpGroup.Enabled = true;
                        btn_DownGroup.Enabled = true;

                        dg_Category.Enabled = true;
                        dg_Group.Enabled = true;
                    }
                    else
                    {
                        btn_AddGroup.Enabled = false;
                        btn_RemoveGroup.Enabled = false;
                        btn_UpGroup.Enabled = false;
                        btn_DownGroup.Enabled = false;

                        dg_Category.Enabled = false;
                        dg_Group.Enabled = false;
                    }
                }
            }
            else
            {
                DataCategory selected = null;
                if (cb_Category.SelectedItem is DataCategory d)
                    selected = d;
                // The combo is rebuilt from DicSetting on each call, so its contents follow the
                // map and the current filter.
                cb_Category.Items.Clear();
                foreach (DataCategory dataCategory in DicSetting?.Values)
                {
                    bool check = false;
                    if (rb_Instance.Checked)
                    {
                        if (dataCategory.GroupsInstance?.Count > 0)
                            check = true;
                    }
                    else
                    {
                        if (dataCategory.GroupsType?.Count > 0)
                            check = true;
                    }
                    dataCategory.DisplayName = check ? dataCategory.CategoryName + "_(✓)" : dataCategory.CategoryName;
                    bool visible = rb_ShowAll.Checked || (rb_Grouped.Checked && check) || (rb_None.Checked && !check);
                    if (visible)
                    {
                        cb_Category.Items.Add(dataCategory);
                    }
                    // Keeps the earlier selection, matched by CategoryName, only while it is still
                    // visible; otherwise selected becomes null and the first visible item is
                    // chosen.
                    if (selected != null && dataCategory.CategoryName.Equals(selected.CategoryName))
                    {
                        selected = visible ? dataCategory : null;
                    }
                }
                // Controls are enabled first and disabled again below only when no category is
                // visible.
                btn_EditGroup.Enabled = true;
                btn_Up.Enabled = true;
                btn_Down.Enabled = true;
                btn_Add.Enabled = true;
                btn_Remove.Enabled = true;
                dg_After.Enabled = true;
                dg_Befor.Enabled = true;
                cb_Category.Enabled = true;
                cb_Group.Enabled = true;
                if (selected != null)
                {
                    // The items were cleared, so this assignment fires
                    // Cb_Category_SelectedIndexChanged and reloads the groups even when the
                    // category is the same one.
                    cb_Category.SelectedItem = selected;
                }
                else
                {
                    if (cb_Category.Items.Count > 0)
                        cb_Category.SelectedIndex = 0;
                    else
                    {
                        // No category is visible, so the property tab is emptied and locked,
                        // including the expand button.
                        dg_Befor.Rows.Clear();
                        cb_Group.Items.Clear();
                        dg_After.Rows.Clear();

                        btn_EditGroup.Enabled = false;
                        btn_Up.Enabled = false;
                        btn_Down.Enabled = false;
                        btn_Add.Enabled = false;
                        btn_Remove.Enabled = false;
                        dg_After.Enabled = false;
                        dg_Befor.Enabled = false;
                        cb_Category.Enabled = false;
                        cb_Group.Enabled = false;

                        btn_ExtendSetting.Visible = false;
                    }
                }
            }
        }



        /// <summary>
        /// Rebuilds the set named in the combo from the grids and writes the sorted list into the
        /// active store; the public fields then hold the result. With a blank combo text, nothing
        /// is rebuilt and only the current items are written back.
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            List<DataSetting> settings = GetCurrentDataSetting(cb_Setting.Text.Trim());
            UpdateDataSetting(settings, IsLocal);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// A null selection, as while the combo is being cleared, is ignored.
        /// </summary>
        private void Cb_Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Category.SelectedItem is DataCategory dataCategory)
            {
                InitGroup(dataCategory);
            }
        }

        /// <summary>
        /// Only rb_Instance has a handler, but it fires on both check and uncheck, so switching to
        /// rb_Type also lands here. The category list is refreshed because the check marks depend
        /// on the mode.
        /// </summary>
        private void Rb_Instance_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Category.SelectedItem is DataCategory dataCategory)
            {
                InitGroup(dataCategory);
            }
            InitDisplayCategory();
        }

        private void Btn_Add_Click(object sender, EventArgs e)
        {
            AddProperty();

        }

        private void Btn_Remove_Click(object sender, EventArgs e)
        {
            RemoveProperty();
        }

        /// <summary>
        /// Passes the current mode's group map to UI_EditGroup. On OK it replaces the map with the
        /// dialog's _DataGroups and rebuilds the property tab and the check marks.
        /// </summary>
        private void Btn_EditGroup_Click(object sender, EventArgs e)
        {
            if (cb_Category.SelectedItem is DataCategory dataCategory)
            {
                using UI_EditGroup uiEditGroup = new UI_EditGroup(rb_Instance.Checked ? dataCategory.GroupsInstance : dataCategory.GroupsType);
                if (uiEditGroup.ShowDialog() == DialogResult.OK)
                {
                    if (rb_Instance.Checked)
                        dataCategory.GroupsInstance = uiEditGroup._DataGroups;
                    else
                        dataCategory.GroupsType = uiEditGroup._DataGroups;
                    // dataCategory is already the object stored in DicSetting, so this re-stores
                    // the same reference.
                    DicSetting[dataCategory.CategoryName] = dataCategory;
                    InitGroup(dataCategory);
                    InitDisplayCategory();
                }
            }
        }

        /// <summary>
        /// Shows the selected group's properties in their stored order. Each row's Tag is the
        /// DataProperty itself, so cell edits and the move handlers change the group's own objects.
        /// </summary>
        private void Cb_Group_SelectedIndexChanged(object sender, EventArgs e)
        {
            dg_After.Rows.Clear();
            if (cb_Group.SelectedItem is DataGroup dataGroup)
            {

                if (dataGroup.Properties?.Count > 0)
                {
                    foreach (DataProperty dataProperty in dataGroup.Properties)
                    {
                        int idx = dg_After.Rows.Add(dataProperty.Name, dataProperty.NameMapping);
                        // The font and colour cells are replaced per row: the font cell needs the
                        // installed font list, and the colour cell needs its own back colour.
                        dg_After.Rows[idx].Cells[2] = CreateComboBoxCell(dataProperty.Font);
                        dg_After.Rows[idx].Cells[3].Value = dataProperty.Size;
                        dg_After.Rows[idx].Cells[4].Value = dataProperty.Bold;
                        // The colour is rebuilt from the stored R, G and B with full alpha.
                        dg_After.Rows[idx].Cells[5] = CreateButtonCell(Color.FromArgb(dataProperty.R, dataProperty.G, dataProperty.B));
                        dg_After.Rows[idx].Tag = dataProperty;
                    }
                }
            }
            // The left grid is refreshed after the group changes, so names now in the group drop
            // out of it.
            if (cb_Category.SelectedItem is DataCategory dataCategory)
            {
                InitParameterBefore(dataCategory);
            }
        }

        /// <summary>
        /// Moves every selected property up one row as a block. Rows are handled from the top; a
        /// row moves only when its index is greater than the number of selected rows already
        /// handled, so rows packed at the top stay put. Example: selected rows 0, 1 and 4 end up at
        /// 0, 1 and 3.
        /// </summary>
        private void Btn_Up_Click(object sender, EventArgs e)
        {
            if (!(cb_Group.SelectedItem is DataGroup))
            {
                Common.ShowWarning("グループを選択してください。", "警告");
                return;
            }
            List<DataGridViewRow> dataGridViewRow = new List<DataGridViewRow>();
            foreach (DataGridViewRow item in dg_After.SelectedRows)
            {
                dataGridViewRow.Add(item);
            }
            // A single row or an empty selection leaves the order unchanged.
            if (dataGridViewRow.Count > 0 && dg_After.Rows.Count > 1)
            {
                List<int> indexAfter = new List<int>();
                dataGridViewRow = dataGridViewRow.OrderBy(x => x.Index).ToList();
                for (int i = 0; i < dataGridViewRow.Count; i++)
                {
                    DataGridViewRow row = dataGridViewRow[i];
                    int index = row.Index;
                    if (index > i)
                    {
                        dg_After.Rows.Remove(row);
                        dg_After.Rows.Insert(index - 1, row);
                        indexAfter.Add(index - 1);
                    }
                    else indexAfter.Add(index);
                }
                // Remove and Insert drop the selection, so it is restored from the new indexes.
                foreach (DataGridViewRow row in dg_After.Rows)
                {
                    row.Selected = indexAfter.Contains(row.Index);
                }
                // Writes the grid order back into the group's property list.
                SaveDatasParameter();
            }
        }

        /// <summary>
        /// Mirror of Btn_Up_Click: rows are handled from the bottom, and a row moves only when
        /// there is room below it beyond the rows already handled. Example: five rows with 2 and 4
        /// selected; 4 stays (4 &lt; 4 fails) and 2 moves to 3 (2 &lt; 3).
        /// </summary>
        private void Btn_Down_Click(object sender, EventArgs e)
        {
            if (!(cb_Group.SelectedItem is DataGroup))
            {
                Common.ShowWarning("グループを選択してください。", "警告");
                return;
            }
            List<DataGridViewRow> dataGridViewRow = new List<DataGridViewRow>();
            foreach (DataGridViewRow item in dg_After.SelectedRows)
            {
                dataGridViewRow.Add(item);
            }
            if (dataGridViewRow.Count > 0 && dg_After.Rows.Count > 1)
            {
                List<int> indexAfter = new List<int>();
                dataGridViewRow = dataGridViewRow.OrderBy(x => -x.Index).ToList();
                for (int i = 0; i < dataGridViewRow.Count; i++)
                {
                    DataGridViewRow row = dataGridViewRow[i];
                    int index = row.Index;
                    if (index < dg_After.Rows.Count - 1 - i)
                    {
                        dg_After.Rows.Remove(row);
                        dg_After.Rows.Insert(index + 1, row);
                        indexAfter.Add(index + 1);
                    }
                    else
                    {
                        indexAfter.Add(index);
                    }
                }
                foreach (DataGridViewRow row in dg_After.Rows)
                {
                    row.Selected = indexAfter.Contains(row.Index);
                }
                SaveDatasParameter();
            }
        }

        /// <summary>
        /// A click on a sortable column header reorders the rows; saving here makes that order the
        /// group's order.
        /// </summary>
        private void Dg_After_Sorted(object sender, EventArgs e)
        {
            SaveDatasParameter();
        }

        /// <summary>
        /// Switches the property tab between choosing properties (left grid plus add, remove and
        /// group-edit buttons) and styling them (the five extra columns and the bulk style bar).
        /// The current mode is read from column 1's visibility, and the column-count guard keeps
        /// indexes 1 to 5 valid.
        /// </summary>
        private void Btn_ExtendSetting_Click(object sender, EventArgs e)
        {
            if (sender is Button btn && dg_After.Columns.Count > 5)
            {
                bool check = dg_After.Columns[1].Visible;
                dg_After.Columns[1].Visible = !check;
                dg_After.Columns[2].Visible = !check;
                dg_After.Columns[3].Visible = !check;
                dg_After.Columns[4].Visible = !check;
                dg_After.Columns[5].Visible = !check;
                dg_Befor.Visible = check;
                // Hiding btn_Remove also turns off removal by double-click, because RemoveProperty
                // returns while the button is hidden.
                btn_Add.Visible = check;
                btn_Remove.Visible = check;
                btn_EditGroup.Visible = check;
                lb_Font.Visible = !check;
                cb_Font.Visible = !check;
                lb_Size.Visible = !check;
                tb_Size.Visible = !check;
                lb_Bold.Visible = !check;
                cb_Bold.Visible = !check;
                lb_Color.Visible = !check;
                btn_Color.Visible = !check;
                btn_ApplyGroup.Visible = !check;
                btn_ApplySelect.Visible = !check;
                // check true means the columns were visible and are now hidden, so the tooltip
                // returns to the expand text and column 0 fills the width again.
                if (check)
                {
                    toolTip_Property.SetToolTip(btn, "設定展開");
                    dg_After.Margin = new Padding(0);
                    tb_Main.SetColumn(dg_After, 2);
                    tb_Main.SetColumnSpan(dg_After, 1);
                    dg_After.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                else
                {
                    toolTip_Property.SetToolTip(btn, "設定折りたたみ");
                    dg_After.Margin = new Padding(3, 0, 0, 0);
                    tb_Main.SetColumn(dg_After, 0);
                    tb_Main.SetColumnSpan(dg_After, 3);
                    dg_After.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                }
            }
        }

        /// <summary>
        /// Copies an edited cell into the row's DataProperty. Column 0 is read-only and column 5 is
        /// handled by Dg_After_CellContentClick, so only columns 1 to 4 are handled here; RowIndex
        /// &gt; -1 excludes the header.
        /// </summary>
        private void Dg_After_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (sender is DataGridView dg && dg.Columns.Count > 5)
                {
                    if (dg.Rows[e.RowIndex]?.Tag is DataProperty dataProperty)
                    {
                        string value = dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString();
                        if (e.ColumnIndex == 1)
                        {
                            // A blank display name is stored as an empty string; otherwise the
                            // name is trimmed, so ' Width ' becomes 'Width'.
                            string rep = string.IsNullOrWhiteSpace(value) ? string.Empty : value.Trim();
                            if (!string.Equals(rep, dataProperty.NameMapping))
                            {
                                dataProperty.NameMapping = rep;
                            }
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            // Clearing the font to empty keeps the previous font.
                            if (!string.IsNullOrEmpty(value) && !string.Equals(value, dataProperty.Font))
                            {
                                dataProperty.Font = value;
                            }
                        }
                        else if (e.ColumnIndex == 3)
                        {
                            // Checked against 1 and 50, the limits named in the warning. The
                            // parsed value is written back into the cell so the cell and the
                            // property agree.
                            var size = Common.ValidStringDouble(value, 1d, 50d, 1);
                            if (size.HasValue)
                            {
                                dataProperty.Size = size.Value;
                                dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = size;
                            }
                            else
                            {
                                Common.ShowWarning("サイズが無効です。（サイズは１から５０までとする）", "警告");
                                // On rejection the cell returns to the stored size; typing 80, for
                                // example, shows the warning and restores the previous value.
                                dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dataProperty.Size;
                            }
                        }
                        else if (e.ColumnIndex == 4)
                        {
                            // Bold is kept as the cell's text, 'True' or 'False', which matches
                            // the 'False' that AddProperty writes.
                            if (!string.IsNullOrEmpty(value) && !string.Equals(value, dataProperty.Bold))
                            {
                                dataProperty.Bold = value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The colour button opens a colour picker, and cancelling changes nothing. A new button
        /// cell replaces the old one so the chosen colour shows, and the property takes the
        /// colour's R, G and B; alpha is not kept.
        /// </summary>
        private void Dg_After_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex == 5)
            {
                using ColorDialog colorDialog = new ColorDialog();
                if (colorDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (sender is DataGridView dg)
                {
                    if (dg.Rows[e.RowIndex].Tag is DataProperty dataProperty)
                    {
                        // Skipped when the chosen colour equals the stored one.
                        if (colorDialog.Color.R != dataProperty.R || colorDialog.Color.G != dataProperty.G || colorDialog.Color.B != dataProperty.B)
                        {
                            dg.Rows[e.RowIndex].Cells[e.ColumnIndex] = CreateButtonCell(colorDialog.Color);
                            dataProperty.R = colorDialog.Color.R;
                            dataProperty.G = colorDialog.Color.G;
                            dataProperty.B = colorDialog.Color.B;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the font drop-down on the first click, instead of one click to enter edit mode and
        /// another to open the list.
        /// </summary>
        private void Dg_After_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex == 2)
            {
                if (sender is DataGridView dataGridView)
                {
                    dataGridView.BeginEdit(true);
                    if (dataGridView.EditingControl is ComboBox comboBox)
                    {
                        comboBox.DroppedDown = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only the button's back colour changes; ApplySettingToRow reads the colour from there.
        /// </summary>
        private void Btn_Color_Click(object sender, EventArgs e)
        {
            using ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                btn_Color.BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Copies the toolbar font, size, bold and colour into each selected row.
        /// </summary>
        private void Btn_ApplySelect_Click(object sender, EventArgs e)
        {
            if (dg_After.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dg_After.SelectedRows)
                {
                    ApplySettingToRow(row.Index);
                }
            }
        }

        /// <summary>
        /// Same as Btn_ApplySelect_Click, but for every row of the group.
        /// </summary>
        private void Btn_ApplyGroup_Click(object sender, EventArgs e)
        {
            if (dg_After.Rows.Count > 0)
            {
                foreach (DataGridViewRow row in dg_After.Rows)
                {
                    ApplySettingToRow(row.Index);
                }
            }
        }

        /// <summary>
        /// Rewrites a valid size as the checker's text; otherwise warns and restores the value
        /// saved on Enter. Example: '12' when the box is entered, then '80' typed: the warning
        /// shows and the text returns to '12'.
        /// </summary>
        private void Tb_Size_Leave(object sender, EventArgs e)
        {
            if (sender is TextBox textBox)
            {
                var size = Common.ValidStringDouble(textBox.Text, 1d, 50d, 1);
                if (size.HasValue)
                {
                    textBox.Text = size.ToString();
                }
                else
                {
                    Common.ShowWarning("サイズが無効です。（サイズは１から５０までとする）", "警告");
                    textBox.Text = sizeTem;
                }
            }
        }

        /// <summary>
        /// Saves the current text if it is valid, otherwise Define.DEFAULT_SIZE, as the value to
        /// restore on Leave.
        /// </summary>
        private void Tb_Size_Enter(object sender, EventArgs e)
        {
            if (sender is TextBox textBox)
            {
                var size = Common.ValidStringDouble(textBox.Text, 1d, 50d, 1);
                sizeTem = size.HasValue ? size.ToString() : Define.DEFAULT_SIZE.ToString();
            }
        }

        /// <summary>
        /// Reloads the group grid on every change of the category selection, including the ones
        /// made by code in InitCategory and InitDisplayCategory.
        /// </summary>
        private void Dg_Category_SelectionChanged(object sender, EventArgs e)
        {
            InitDataGridGroup();
        }

        /// <summary>
        /// Only rb_InstanceG has a handler; it fires on check and uncheck, so both radios reach it.
        /// Groups are reloaded for the new mode before the check marks are recomputed.
        /// </summary>
        private void Rb_InstanceG_CheckedChanged(object sender, EventArgs e)
        {
            InitDataGridGroup();
            InitDisplayCategory();
        }

        /// <summary>
        /// Refreshes the tab just shown, then copies the instance/type choice and the selected
        /// category across, so both tabs show the same context.
        /// </summary>
        private void Tab_Main_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitDisplayCategory();
            if (tab_Main.SelectedIndex == 0)
            {
                InitDataGridGroup();
                // Setting these radios fires Rb_InstanceG_CheckedChanged when the value actually
                // changes.
                rb_TypeG.Checked = rb_Type.Checked;
                rb_InstanceG.Checked = rb_Instance.Checked;
                if (cb_Category.SelectedItem is DataCategory dataCategory)
                {
                    foreach (DataGridViewRow row in dg_Category.Rows)
                    {
                        if (row.Tag is DataCategory dataCategoryRow && dataCategoryRow.CategoryName.Equals(dataCategory.CategoryName))
                        {
                            row.Selected = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                rb_Type.Checked = rb_TypeG.Checked;
                rb_Instance.Checked = rb_InstanceG.Checked;
                if (dg_Category.SelectedRows.Count == 1)
                {
                    if (dg_Category.SelectedRows[0].Tag is DataCategory dataCategory)
                    {
                        // Fires Cb_Category_SelectedIndexChanged when this differs from the
                        // current item, which rebuilds the property grids.
                        cb_Category.SelectedItem = dataCategory;
                    }
                }
            }
        }

        #region SettingGroup
        /// <summary>
        /// Adds a group named with the first free number: when 新規プロパティグループ 1 and 2 exist, the new
        /// row is 新規プロパティグループ 3. The row has no Tag, so SaveDataGroup creates an empty DataGroup
        /// for it, and InitDisplayCategory then adds the check mark.
        /// </summary>
        private void Btn_AddGroup_Click(object sender, EventArgs e)
        {
            int idx = 0;
            string name;
            bool check;
            do
            {
                idx++;
                name = "新規プロパティグループ " + idx;
                check = false;
                foreach (DataGridViewRow row in dg_Group.Rows)
                {
                    // Exact comparison, so names differing only in case count as free.
                    if (row.Cells[0].Value.ToString().Equals(name))
                    {
                        check = true;
                        break;
                    }
                }
            }
            while (check);
            int index = dg_Group.Rows.Add();
            dg_Group.Rows[index].Cells[0].Value = name;
            SaveDataGroup();

            InitDisplayCategory();
        }

        /// <summary>
        /// Removes the selected group rows; SaveDataGroup rebuilds the map without them, so their
        /// property lists leave the category.
        /// </summary>
        private void Btn_RemoveGroup_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dg_Group.SelectedRows)
            {
                dg_Group.Rows.Remove(row);
            }
            SaveDataGroup();

            InitDisplayCategory();
        }

        /// <summary>
        /// Same block move as Btn_Up_Click, applied to group rows; SaveDataGroup then rebuilds the
        /// map in the new row order.
        /// </summary>
        private void Btn_UpGroup_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> dataGridViewRow = new List<DataGridViewRow>();
            foreach (DataGridViewRow item in dg_Group.SelectedRows)
            {
                dataGridViewRow.Add(item);
            }
            if (dataGridViewRow.Count > 0 && dg_Group.Rows.Count > 1)
            {
                List<int> indexAfter = new List<int>();
                dataGridViewRow = dataGridViewRow.OrderBy(x => x.Index).ToList();
                for (int i = 0; i < dataGridViewRow.Count; i++)
                {
                    DataGridViewRow row = dataGridViewRow[i];
                    int index = row.Index;
                    if (index > i)
                    {
                        dg_Group.Rows.Remove(row);
                        dg_Group.Rows.Insert(index - 1, row);
                        indexAfter.Add(index - 1);
                    }
                    else indexAfter.Add(index);
                }
                foreach (DataGridViewRow row in dg_Group.Rows)
                {
                    row.Selected = indexAfter.Contains(row.Index);
                }
                SaveDataGroup();
            }
        }

        /// <summary>
        /// Same block move as Btn_Down_Click, applied to group rows, followed by a rebuild of the
        /// map in row order.
        /// </summary>
        private void Btn_DownGroup_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> dataGridViewRow = new List<DataGridViewRow>();
            foreach (DataGridViewRow item in dg_Group.SelectedRows)
            {
                dataGridViewRow.Add(item);
            }
            if (dataGridViewRow.Count > 0 && dg_Group.Rows.Count > 1)
            {
                List<int> indexAfter = new List<int>();
                dataGridViewRow = dataGridViewRow.OrderBy(x => -x.Index).ToList();
                for (int i = 0; i < dataGridViewRow.Count; i++)
                {
                    DataGridViewRow row = dataGridViewRow[i];
                    int index = row.Index;
                    if (index < dg_Group.Rows.Count - 1 - i)
                    {
                        dg_Group.Rows.Remove(row);
                        dg_Group.Rows.Insert(index + 1, row);
                        indexAfter.Add(index + 1);
                    }
                    else
                    {
                        indexAfter.Add(index);
                    }
                }
                foreach (DataGridViewRow row in dg_Group.Rows)
                {
                    row.Selected = indexAfter.Contains(row.Index);
                }
                SaveDataGroup();
            }
        }

        /// <summary>
        /// Accepts a new group name only if it is not blank and no other row has the same name
        /// after trimming, ignoring case; otherwise the name captured by Dg_Group_CellBeginEdit is
        /// put back. Example: ' Group A ' is rejected while 'group a' exists.
        /// </summary>
        private void Dg_Group_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int indexedit = e.RowIndex;
            string name = dg_Group.Rows[indexedit].Cells[0].Value?.ToString();
            if (!string.IsNullOrWhiteSpace(name))
            {
                bool check = true;
                foreach (DataGridViewRow row in dg_Group.Rows)
                {
                    string cellValue = row.Cells[0].Value?.ToString();
                    if (row.Index != indexedit && !string.IsNullOrWhiteSpace(cellValue) && string.Equals(cellValue.Trim(), name.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        check = false; break;
                    }
                }
                if (!check)
                {
                    Common.ShowWarning("プロパティグループ名を同じにすることはできません。", "警告");
                    dg_Group.Rows[indexedit].Cells[0].Value = _ValueTem;
                }
                else
                {
                    // Renaming rebuilds the map; the row's Tag still supplies the properties, so
                    // they follow the new name.
                    SaveDataGroup();
                }
            }
            else
            {
                Common.ShowWarning("名前を空または空白文字にすることはできません 。", "警告");
                dg_Group.Rows[indexedit].Cells[0].Value = _ValueTem;
            }
        }

        /// <summary>
        /// Captures the name before editing so it can be restored if the edit is rejected.
        /// </summary>
        private void Dg_Group_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            _ValueTem = dg_Group.Rows[e.RowIndex].Cells[0].Value?.ToString();
        }

        #endregion



        /// <summary>
        /// The three filter radios share one container. Only rb_ShowAll and rb_Grouped have
        /// handlers, but the radio that loses its check also fires, so choosing rb_None still
        /// reaches InitDisplayCategory through one of them.
        /// </summary>
        private void Rb_ShowAll_CheckedChanged(object sender, EventArgs e)
        {
            InitDisplayCategory();
        }

        private void Rb_Grouped_CheckedChanged(object sender, EventArgs e)
        {
            InitDisplayCategory();

        }

        /// <summary>
        /// Reloads the document categories without groups and drops the groups from the grids. The
        /// stored set changes only when the grids are next saved, and categories absent from the
        /// document are then still taken from it by GetAllDataCategory.
        /// </summary>
        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            InitCategory(new Dictionary<string, DataCategory>());
        }

        /// <summary>
        /// Asks for a name through UI_RenameSetting, saves the grids under the set they hold,
        /// appends an empty set with the new name and reloads. InitSettings selects the new set
        /// because SettingSelected points at it.
        /// </summary>
        private void Btn_AddSetting_Click(object sender, EventArgs e)
        {
            List<DataSetting> settings = IsLocal ? Settings.SettingLocal : Settings.SettingProject;
            using UI_RenameSetting uiRename = new UI_RenameSetting(string.Empty, settings);
            if (uiRename.ShowDialog() == DialogResult.OK)
            {
                List<DataSetting> newSettings = GetCurrentDataSetting(_LastNameSetting);
                // Cleared so the reload does not save the grids a second time.
                _LastNameSetting = string.Empty;
                SettingSelected = new DataSetting(uiRename.newName);
                newSettings.Add(SettingSelected);

                UpdateDataSetting(newSettings, IsLocal);
                InitSettings();
                InitEnableSetting();
            }
        }

        private void Btn_Delete_Click(object sender, EventArgs e)
        {
            // Acts only when the combo text names the selected item, so a blank or mismatched text
            // does nothing.
            if (string.IsNullOrWhiteSpace(cb_Setting.Text) || !(cb_Setting.SelectedItem is DataSetting settingSelected) || !settingSelected.SettingName.Equals(cb_Setting.Text))
            {
                return;
            }
            var rs = Common.ShowQuestion("削除しますか？", "質問");
            if (rs == MessageBoxResult.No)
            {
                return;
            }
            // Rebuilds the list from the combo items minus the selected name; the grid edits of
            // the deleted set go with it.
            List<DataSetting> settings = new List<DataSetting>();
            foreach (DataSetting setting in cb_Setting.Items)
            {
                if (!setting.SettingName.Equals(settingSelected.SettingName))
                {
                    settings.Add(setting);
                }
            }
            UpdateDataSetting(settings, IsLocal);
            // Cleared so the reload moves to the next set without saving the deleted one back.
            _LastNameSetting = string.Empty;
            InitSettings();
            InitEnableSetting();
        }

        /// <summary>
        /// Saves the grids under the old name, then swaps that entry for a new DataSetting with the
        /// new name and the same categories and record count. Cancel or an unchanged name does
        /// nothing.
        /// </summary>
        private void Btn_Rename_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cb_Setting.Text) || !(cb_Setting.SelectedItem is DataSetting settingSelected) || !settingSelected.SettingName.Equals(cb_Setting.Text))
            {
                return;
            }
            List<DataSetting> settingsInit = IsLocal ? Settings.SettingLocal : Settings.SettingProject;
            using UI_RenameSetting uiRename = new UI_RenameSetting(settingSelected.SettingName, settingsInit);
            if (uiRename.ShowDialog() == DialogResult.OK && !string.Equals(settingSelected.SettingName, uiRename.newName))
            {
                List<DataSetting> settings = new List<DataSetting>();

                foreach (DataSetting data_Setting in GetCurrentDataSetting(settingSelected.SettingName))
                {
                    if (data_Setting.SettingName.Equals(settingSelected.SettingName))
                    {
                        SettingSelected = new DataSetting(uiRename.newName, data_Setting.DataCategory, data_Setting.NumberRecord);
                        settings.Add(SettingSelected);
                    }
                    else
                    {
                        settings.Add(data_Setting);
                    }
                }
                UpdateDataSetting(settings, IsLocal);
                _LastNameSetting = string.Empty;
                InitSettings();
            }
        }

        /// <summary>
        /// Runs in two passes. When a different set is loaded, the first pass saves it from the
        /// grids, stores the new choice in SettingSelected and reloads the combo; that fires this
        /// handler again with _LastNameSetting blank, and the second pass loads the choice.
        /// Example: with A loaded and B chosen, A is rebuilt and stored, the combo is refilled, and
        /// B's categories and record count are shown.
        /// </summary>
        private void Cb_Setting_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Setting.SelectedItem is DataSetting setting)
            {
                if (!string.IsNullOrWhiteSpace(_LastNameSetting) && !_LastNameSetting.Equals(setting.SettingName))
                {
                    List<DataSetting> settings = GetCurrentDataSetting(_LastNameSetting);
                    _LastNameSetting = string.Empty;
                    UpdateDataSetting(settings, IsLocal);
                    SettingSelected = setting;
                    InitSettings();
                    return;
                }
                // Loading marks this set as the one the grids hold.
                InitCategory(setting.DataCategory);
                nb_Record.Value = setting.NumberRecord;
                _LastNameSetting = setting.SettingName;
            }
        }

        /// <summary>
        /// Writes every set in the combo to a JSON file chosen by the user, with the current set
        /// rebuilt from the grids. Cancelling returns quietly; a false result or an exception ends
        /// at the error message.
        /// </summary>
        private void Btn_Export_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = "Json file (*.json)|*.json";
                    saveFileDialog.FileName = "マイプロパティ";
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    string path = saveFileDialog.FileName;
                    // GetCurrentDataSetting also updates SettingSelected as it builds the list.
                    if (UtilitiesData.SaveSettingToFile(GetCurrentDataSetting(cb_Setting.Text.Trim()), path))
                    {
                        Common.ShowInfor("エクスポートできました。", "情報");
                        return;
                    }
                }
            }

            catch (Exception) { }
            Common.ShowError("エクスポートできませんでした。", "エラー");
        }

        /// <summary>
        /// Replaces the whole active store with the sets read from the JSON file; a null or empty
        /// result empties the store. The set named in the combo stays selected if the file has a
        /// set with that name; otherwise SettingSelected becomes null and InitSettings picks the
        /// first. Grid edits are not kept, because _LastNameSetting is cleared before the reload.
        /// </summary>
        private void Btn_Import_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "Json file (*.json)|*.json";
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        List<DataSetting> settings = UtilitiesData.GetSettingDataJson(openFileDialog.FileName);
                        string selectedName = cb_Setting.Text;
                        if (settings?.Count > 0 && !string.IsNullOrWhiteSpace(selectedName))
                        {
                            // The imported setting of the same name stays selected.
                            SettingSelected = settings.FirstOrDefault(x => selectedName.Trim().Equals(x.SettingName));
                        }
                        UpdateDataSetting(settings, IsLocal);
                        _LastNameSetting = string.Empty;
                        InitSettings();
                        InitEnableSetting();
                        Common.ShowInfor("インポートが完了しました。", "情報");
                    }
                }
            }
            catch (Exception) { Common.ShowError("インポートできませんでした。", "エラー"); }
        }

        /// <summary>
        /// Saves the grids into the store that is still active, since IsLocal has not changed yet,
        /// then sets IsLocal from the combo and loads the other store. During construction
        /// _LastNameSetting is blank, so only the load runs.
        /// </summary>
        private void Cb_Save_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(_LastNameSetting))
            {
                List<DataSetting> settings = GetCurrentDataSetting(_LastNameSetting);
                UpdateDataSetting(settings, IsLocal);
                _LastNameSetting = string.Empty;
            }
            IsLocal = cb_Save.SelectedIndex == 0;
            InitSettings();
            InitEnableSetting();
        }

        /// <summary>
        /// Replaces the selected group's property list with the row Tags in grid order; called
        /// after a move or a sort.
        /// </summary>
        private void SaveDatasParameter()
        {
            if (cb_Group.SelectedItem is DataGroup dataGroup)
            {
                List<DataProperty> dataPropertys = new List<DataProperty>();
                foreach (DataGridViewRow row in dg_After.Rows)
                {
                    if (row.Tag is DataProperty dataProperty)
                        dataPropertys.Add(dataProperty);
                }
                dataGroup.Properties = dataPropertys;
            }
        }

        /// <summary>
        /// Collects the categories worth saving: those with at least one instance or type group
        /// that has properties. Categories in the active document come first. Categories from the
        /// setting the grid was loaded from (_LastNameSetting; the combo may already show the next
        /// one) are added only when the document doesn't list them, so settings for
        /// categories absent from this project survive a save. Example: the document has Walls with
        /// a filled group, and the stored setting also has Doors; the result has both. A category
        /// with only empty groups is dropped.
        /// </summary>
        private Dictionary<string, DataCategory> GetAllDataCategory()
        {
            Dictionary<string, DataCategory> dictionaryResult = new Dictionary<string, DataCategory>();

            DataSetting setting = cb_Setting.Items.OfType<DataSetting>().FirstOrDefault(x => x.SettingName.Equals(_LastNameSetting));
            foreach (DataCategory dataCategory in DicSetting.Values)
            {
                if (!dictionaryResult.ContainsKey(dataCategory.CategoryName)
                    && ((dataCategory.GroupsInstance?.Count > 0 && dataCategory.GroupsInstance.Values.Any(x => x.Properties?.Count > 0))
                    || (dataCategory.GroupsType?.Count > 0 && dataCategory.GroupsType.Values.Any(x => x.Properties?.Count > 0)))
                    )
                {
                    dictionaryResult.Add(dataCategory.CategoryName, dataCategory);
                }
            }
            if (setting?.DataCategory != null)
            {
                foreach (DataCategory dataCategory in setting.DataCategory.Values)
                {
                    // Every name in DicSetting is skipped, so a category the document lists but
                    // whose groups were emptied in the grids does not come back from the stored
                    // copy.
                    if (!DicSetting.ContainsKey(dataCategory.CategoryName)
                    && !dictionaryResult.ContainsKey(dataCategory.CategoryName)
                    && ((dataCategory.GroupsInstance?.Count > 0 && dataCategory.GroupsInstance.Values.Any(x => x.Properties?.Count > 0))
                    || (dataCategory.GroupsType?.Count > 0 && dataCategory.GroupsType.Values.Any(x => x.Properties?.Count > 0)))
                    )
                    {
                        dictionaryResult.Add(dataCategory.CategoryName, dataCategory);
                    }
                }
            }
            return dictionaryResult;
        }

        /// <summary>
        /// The selection colour is set to the same colour so the swatch stays visible on selected
        /// rows.
        /// </summary>
        private DataGridViewButtonCell CreateButtonCell(Color color)
        {
            return new DataGridViewButtonCell
            {
                FlatStyle = FlatStyle.Popup,
                Style = { BackColor = color, SelectionBackColor = color }
            };
        }

        /// <summary>
        /// Each cell gets its own item list of installed fonts. A font that is not installed falls
        /// back to Microsoft Sans Serif when that font is present; otherwise the value stays unset.
        /// </summary>
        private DataGridViewComboBoxCell CreateComboBoxCell(string font = null)
        {
            DataGridViewComboBoxCell comboBoxCell = new DataGridViewComboBoxCell();
            if (Fonts?.Count > 0)
            {
                foreach (string nameFont in Fonts)
                {
                    comboBoxCell.Items.Add(nameFont);
                }
            }
            if (!string.IsNullOrWhiteSpace(font) && comboBoxCell.Items.Contains(font))
            {
                comboBoxCell.Value = font;
            }
            else
            {
                if (comboBoxCell.Items.Contains("Microsoft Sans Serif"))
                {
                    comboBoxCell.Value = "Microsoft Sans Serif";
                }
            }
            return comboBoxCell;
        }

        /// <summary>
        /// Copies the toolbar values into one row and its DataProperty, changing a cell only when
        /// it differs. Size is applied only when tb_Size parses as a double, bold only when the
        /// cell already holds text, and colour is compared by the full Color value.
        /// </summary>
        private void ApplySettingToRow(int index)
        {
            DataGridViewRow row = dg_After.Rows[index];
            if (row.Tag is DataProperty dataProperty)
            {
                if (row.Cells[2] is DataGridViewComboBoxCell combobox && !string.Equals(combobox.Value.ToString(), cb_Font.Text))
                {
                    combobox.Value = cb_Font.Text;
                    dataProperty.Font = cb_Font.Text;
                }
                if (!string.Equals(row.Cells[3].Value.ToString(), tb_Size.Text.Trim()) && double.TryParse(tb_Size.Text, out double size))
                {
                    row.Cells[3].Value = size;
                    dataProperty.Size = size;
                }
                if (!string.IsNullOrEmpty(row.Cells[4].Value?.ToString()))
                {
                    if (!string.Equals(row.Cells[4].Value.ToString(), cb_Bold.Checked.ToString()))
                    {
                        row.Cells[4].Value = cb_Bold.Checked.ToString();
                        dataProperty.Bold = cb_Bold.Checked.ToString();
                    }
                }
                if (row.Cells[5] is DataGridViewButtonCell buttonCell)
                {
                    if (!buttonCell.Style.BackColor.Equals(btn_Color.BackColor))
                    {
                        Color color = btn_Color.BackColor;
                        buttonCell.Style.BackColor = color;
                        buttonCell.Style.SelectionBackColor = color;
                        dataProperty.R = color.R;
                        dataProperty.G = color.G;
                        dataProperty.B = color.B;
                    }
                }
            }
        }

        /// <summary>
        /// Lists the groups of the single selected category for the current mode. Each row's Tag is
        /// the DataGroup, so SaveDataGroup can carry its properties over.
        /// </summary>
        private void InitDataGridGroup()
        {
            dg_Group.Rows.Clear();
            if (dg_Category.SelectedRows?.Count == 1)
            {
                if (dg_Category.SelectedRows[0].Tag is DataCategory dataCategory)
                {
                    var groupDatas = rb_InstanceG.Checked ? dataCategory.GroupsInstance : dataCategory.GroupsType;
                    if (groupDatas?.Values?.Count > 0)
                    {
                        foreach (DataGroup group in groupDatas.Values)
                        {
                            int idx = dg_Group.Rows.Add();
                            DataGridViewRow row = dg_Group.Rows[idx];
                            row.Tag = group;
                            row.Cells[0].Value = group.GroupName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the selected category's group map for the current mode from dg_Group in row
        /// order. Blank names are skipped, only the first row with a given name is kept, and names
        /// are trimmed. Rows whose Tag is a DataGroup pass their property list to the new group;
        /// new rows start empty.
        /// </summary>
        private void SaveDataGroup()
        {
            if (dg_Category.SelectedRows?.Count == 1)
            {
                if (dg_Category.SelectedRows[0].Tag is DataCategory dataCategory)
                {
                    Dictionary<string, DataGroup> newDatas = new Dictionary<string, DataGroup>();
                    foreach (DataGridViewRow row in dg_Group.Rows)
                    {
                        string groupName = row.Cells[0].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(groupName) && !newDatas.ContainsKey(groupName))
                        {
                            groupName = groupName.Trim();
                            if (row.Tag is DataGroup groupRow)
                            {
                                DataGroup group = new DataGroup(groupName)
                                {
                                    Properties = groupRow.Properties
                                };
                                newDatas.Add(groupName, group);
                            }
                            else
                            {
                                newDatas.Add(groupName, new DataGroup(groupName));
                            }
                        }
                    }
                    // The whole map is replaced, so deleted rows take their groups with them.
                    if (rb_InstanceG.Checked) dataCategory.GroupsInstance = newDatas;
                    else dataCategory.GroupsType = newDatas;
                    DicSetting[dataCategory.CategoryName] = dataCategory;
                }
            }
        }
        /// <summary>
        /// Returns the store's list with the named set rebuilt from the grids and nb_Record,
        /// followed by the other combo items unchanged. Example: combo A, B, C and name B give [B
        /// rebuilt, A, C], which UpdateDataSetting then sorts. A blank name returns the combo items
        /// as they are.
        /// </summary>
        private List<DataSetting> GetCurrentDataSetting(string settingName)
        {
            List<DataSetting> dataSettings = new List<DataSetting>();
            DataSetting setting = null;
            if (!string.IsNullOrWhiteSpace(settingName))
            {
                Dictionary<string, DataCategory> datasCategory = GetAllDataCategory();
                setting = new DataSetting(settingName, datasCategory, (int)nb_Record.Value);
                // Makes the rebuilt set the one selected on the next InitSettings.
                SettingSelected = setting;
                dataSettings.Add(setting);
            }
            foreach (DataSetting sett in cb_Setting.Items)
            {
                if (setting == null || !sett.SettingName.Equals(setting.SettingName))
                {
                    dataSettings.Add(sett);
                }
            }
            return dataSettings;
        }
        /// <summary>
        /// Sorts by SettingName and replaces the chosen store's contents while keeping the same
        /// list instance. The sorted copy is taken before Clear, so passing the store's own list,
        /// as Btn_Duplicate_Click does, keeps its items; null or empty input empties the store.
        /// </summary>
        private void UpdateDataSetting(List<DataSetting> settings, bool isLocal)
        {
            if (settings?.Count > 0)
            {
                settings = settings.OrderBy(x => x.SettingName).ToList();
            }
            if (isLocal)
            {
                Settings.SettingLocal.Clear();
                if (settings?.Count > 0) Settings.SettingLocal.AddRange(settings);
            }
            else
            {
                Settings.SettingProject.Clear();
                if (settings?.Count > 0) Settings.SettingProject.AddRange(settings);
            }
        }
        /// <summary>
        /// Duplicates the current grid state into a new setting. When the target store differs from
        /// the active one, the grid is saved under its own name in the active store, so the reload
        /// below keeps the edits, and the new setting goes straight into the other store's list.
        /// </summary>
        private void Btn_Duplicate_Click(object sender, EventArgs e)
        {
            // Acts only when the combo text names the selected item.
            if (string.IsNullOrWhiteSpace(cb_Setting.Text) || !(cb_Setting.SelectedItem is DataSetting dataSettingSelected) || !dataSettingSelected.SettingName.Equals(cb_Setting.Text)) return;
            // The dialog receives the categories worth saving from the grids, together with both
            // stores and the active mode.
            Dictionary<string, DataCategory> datasCategory = GetAllDataCategory();
            using UI_DuplicateSetting duplicateSetting = new UI_DuplicateSetting(Settings, IsLocal, datasCategory);
            if (duplicateSetting.ShowDialog() == DialogResult.OK)
            {
                // The copy takes its name and categories from the dialog and its record count from
                // nb_Record.
                DataSetting newSetting = new DataSetting(duplicateSetting._Name, duplicateSetting._Categories, (int)nb_Record.Value);
                List<DataSetting> newSettings;
                if (duplicateSetting._IsLocal != IsLocal)
                {
                    // SettingSelected is left on the current set here, so the reload shows that
                    // set rather than the copy, which lives in the other store.
                    UpdateDataSetting(GetCurrentDataSetting(_LastNameSetting), IsLocal);
                    _LastNameSetting = string.Empty;
                    newSettings = duplicateSetting._IsLocal ? Settings.SettingLocal : Settings.SettingProject;
                }
                else
                {
                    newSettings = GetCurrentDataSetting(_LastNameSetting);
                    _LastNameSetting = string.Empty;
                    // Same store, so the copy is the one selected after the reload.
                    SettingSelected = newSetting;
                }
                newSettings.Add(newSetting);
                UpdateDataSetting(newSettings, duplicateSetting._IsLocal);
                InitSettings();
                InitEnableSetting();
            }
        }

        /// <summary>
        /// Double-clicking a row adds the selection; clicks on the header have RowIndex -1 and are
        /// ignored.
        /// </summary>
        private void Dg_Befor_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                AddProperty();
            }
        }
        /// <summary>
        /// Moves the selected left-grid names into the selected group with default styling: the
        /// default font cell, Define.DEFAULT_SIZE, bold 'False' and black. Rows are taken in index
        /// order, so the sorted left-grid order carries into the group, and names the group already
        /// holds are skipped.
        /// </summary>
        private void AddProperty()
        {
            if (cb_Group.SelectedItem is DataGroup dataGroup)
            {
                if (dg_Befor.SelectedRows.Count <= 0)
                    return;
                List<DataProperty> dataPropertys = new List<DataProperty>();
                if (dataGroup.Properties?.Count > 0) dataPropertys.AddRange(dataGroup.Properties);
                List<int> indexs = new List<int>();
                foreach (DataGridViewRow row in dg_Befor.SelectedRows)
                {
                    indexs.Add(row.Index);
                }
                indexs.Sort();
                foreach (int item in indexs)
                {
                    string propertyName = dg_Befor.Rows[item].Cells[0].Value.ToString();
                    if (!dataPropertys.Any(x => x.Name.Equals(propertyName)))
                    {
                        DataProperty dataProperty = new DataProperty(propertyName);
                        dataPropertys.Add(dataProperty);
                        int index = dg_After.Rows.Add(propertyName);
                        dg_After.Rows[index].Cells[2] = CreateComboBoxCell();
                        dg_After.Rows[index].Cells[3].Value = Define.DEFAULT_SIZE;
                        dg_After.Rows[index].Cells[4].Value = "False";
                        dg_After.Rows[index].Cells[5] = CreateButtonCell(Color.FromArgb(0, 0, 0));
                        dg_After.Rows[index].Tag = dataProperty;
                    }
                }
                // The group gets a new list that holds its old properties followed by the added
                // ones.
                dataGroup.Properties = dataPropertys;
                // Every selected left row is removed, including names skipped as already present.
                foreach (DataGridViewRow row in dg_Befor.SelectedRows)
                {
                    dg_Befor.Rows.Remove(row);
                }
            }
            else
            {
                Common.ShowWarning("グループを選択してください。", "警告");
            }
        }

        /// <summary>
        /// Double-clicking removes the selection, but only in choosing mode, because RemoveProperty
        /// checks btn_Remove.
        /// </summary>
        private void Dg_After_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                RemoveProperty();
            }
        }

        /// <summary>
        /// Moves the selected properties back to the left grid. A row is removed only when its
        /// DataProperty was in the group's list, so the grid and the list stay matched. Its style
        /// settings are lost, and the left grid is sorted again.
        /// </summary>
        private void RemoveProperty()
        {
            if (!btn_Remove.Visible)
                return;
            if (cb_Group.SelectedItem is DataGroup dataGroup)
            {
                if (dg_After.SelectedRows.Count <= 0)
                    return;
                foreach (DataGridViewRow row in dg_After.SelectedRows)
                {
                    if (row.Tag is DataProperty dataProperty)
                    {
                        if (dataGroup.Properties.Remove(dataProperty))
                        {
                            dg_After.Rows.Remove(row);
                            dg_Befor.Rows.Add(dataProperty.Name);
                        }
                    }
                }
                dg_Befor.Sort(dg_Befor.Columns[0], ListSortDirection.Ascending);
            }
            else
            {
                Common.ShowWarning("グループを選択してください。", "警告");
            }
        }

    }
}

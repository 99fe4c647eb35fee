/*
 * View model for a Revit property panel that groups the user's selection by category, offers a
 * type switcher, and manages named property settings kept in two stores, chosen by IsLocal.
 * Picking elements flows through InitElementSelected into SourceSelected, then ItemsSelected, then
 * InitTypeSelector, which fills TypeItems and TypeSelected. Changing SaveSelected or editing
 * settings reloads SettingItems through InitSettings; the import, delete, rename and settings
 * commands all rewrite the Settings lists in place, save them through UtilitiesData, and reload.
 * The chosen display mode, storage and setting name are written back to
 * Properties.Settings.Default so the next session can restore them.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.Request;
using B1CustomPropertyMULTI.Properties;
using B1CustomPropertyMULTI.Utilities;
using B1CustomPropertyMULTI.View;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using WF = System.Windows.Forms;

namespace B1CustomPropertyMULTI.ViewModel
{
    /// <summary>
    /// Bindable state behind the main property window; most setters raise change notifications
    /// through SetProperty and some also trigger follow-up work such as rebuilding the type list or
    /// reloading settings.
    /// </summary>
    public class VM_MainProperty : BindableBase
    {
        /// <summary>
        /// Category groups built from the current selection; when there is more than one category,
        /// the first entry is the combined "Commons" group.
        /// </summary>
        List<DataCategory> _sourceSelected;
        public DataSave Settings { get; set; }
        /// <summary>
        /// Maps each "Family: Type" label shown in TypeItems to its ElementId; it is rebuilt by
        /// GetTypeselectorName only when the selection resolves to a single ElementType.
        /// </summary>
        public Dictionary<string, ElementId> TypeSelector { get; set; }

        public List<DataCategory> SourceSelected
        {
            get => _sourceSelected;
            set
            {
                SetProperty(ref _sourceSelected, value);
                // Auto-selects the first group, so after InitElementSelected the combined
                // "Commons" group (or the only category) is active and the type list is rebuilt at
                // once. An empty or null list leaves ItemsSelected unchanged.
                if (_sourceSelected?.Count > 0)
                {
                    ItemsSelected = _sourceSelected.First();
                }
            }
        }

        DataCategory _itemsSelected;
        public DataCategory ItemsSelected
        {
            get => _itemsSelected;
            set
            {
                // Each assignment rebuilds the type selector, even when the same group is assigned
                // again.
                SetProperty(ref _itemsSelected, value);
                InitTypeSelector();
            }
        }

        /// <summary>
        /// Fills TypeItems and TypeSelected for the active group. The program sets TypeSelected
        /// while _IsInitData is true, so these assignments do not run the setter's request logic.
        /// TypeColor is "Gray" for a multi-category selection and "Black" for a normal type list.
        /// </summary>
        private void InitTypeSelector()
        {
            // SourceSelected holds more than one entry only when the selection spans several
            // categories, because InitElementSelected then adds "Commons". For example, walls plus
            // doors gives Commons, Doors and Walls: three entries, so the fixed placeholder is
            // shown instead of types.
            if(SourceSelected?.Count > 1)
            {
                TypeItems = new List<string>() { "Multiple Categories Selected" };
                _IsInitData = true;
                TypeSelected = "Multiple Categories Selected";
                _IsInitData = false;
                TypeColor = "Gray";
                return;
            }

            // For one category, the first element's type decides the choices. A second, different
            // type label stops the loop and marks the list as mixed.
            List<DataElement> elements = ItemsSelected?.DataElements;
            if (elements?.Count > 0)
            {
                string nameTypeSelected = string.Empty;
                List<string> lstTypes = new List<string>();
                foreach (DataElement elem in elements)
                {
                    Element elemRevit = elem.Element;
                    if (elemRevit == null) break;
                    if (!elemRevit.IsValidObject) break;

                    // add element type to list types
                    Element typeElement = elemRevit.Document.GetElement(elemRevit.GetTypeId());
                    if (typeElement == null) break;
                    ElementType elemType = typeElement as ElementType;
                    // Labels use "Family: Type" for real ElementTypes, matching the keys
                    // GetTypeselectorName puts in TypeSelector; any other type element falls back
                    // to its plain name.
                    string typeName = elemType != null ? elemType.FamilyName + ": " + elemType.Name : typeElement.Name;
                    if (string.IsNullOrEmpty(nameTypeSelected))
                    {
                        nameTypeSelected = typeName;
                        // Only the first element's type builds the list of alternatives. A
                        // non-ElementType yields a single-item list and leaves TypeSelector as it
                        // was.
                        lstTypes = (elemType == null) ? new List<string>() { typeElement.Name } : GetTypeselectorName(elemRevit, elemType);
                    }
                    else if (!nameTypeSelected.Equals(typeName))
                    {
                        // The placeholder goes to the front so it is the first choice shown and
                        // becomes the current value. For example, if two doors have types A and B,
                        // the items become the placeholder followed by A's similar types, and the
                        // placeholder is selected.
                        lstTypes.Insert(0, "Multiple Types Selected");
                        nameTypeSelected = "Multiple Types Selected";
                        break;
                    }
                }

                TypeItems = lstTypes;
                _IsInitData = true;
                TypeSelected = nameTypeSelected;
                _IsInitData = false;
                TypeColor = "Black";
            }
            else
            {
                // With no elements, only the item list is cleared; TypeSelected and TypeColor keep
                // their previous values.
                TypeItems = new List<string>() { };
            }
        }

        /// <summary>
        /// Builds the sorted list of types this element may switch to: its own type plus each
        /// result of GetSimilarTypes that passes elem.IsValidType. It also resets TypeSelector with
        /// a matching label-to-id map. For example, a door of type "Door: 900" whose similar types
        /// include "Door: 800" returns ["Door: 800", "Door: 900"].
        /// </summary>
        private List<string> GetTypeselectorName(Element elem, ElementType elemType)
        {
            string name = elemType.FamilyName + ": " + elemType.Name;
            List<string> refLst = new List<string>() { name };
            TypeSelector = new Dictionary<string, ElementId>() { { name, elemType.Id } };
            ICollection<ElementId> ids = elemType.GetSimilarTypes();
            foreach (ElementId id in ids)
            {
                if (elem.IsValidType(id))
                {
                    Element existingE = elemType.Document.GetElement(id);
                    ElementType existingT = existingE as ElementType;
                    if (existingT != null)
                    {
                        name = existingT.FamilyName + ": " + existingT.Name;
                        // Labels are deduplicated by text, so if two similar types share a family
                        // and type name, only the first id found is kept in TypeSelector.
                        if (!refLst.Contains(name))
                        {
                            refLst.Add(name);
                            TypeSelector.Add(name, id);
                        }
                    }
                }
            }
            refLst.Sort();
            return refLst;
        }

        DataSetting _settingSelected;
        public DataSetting SettingSelected
        {
            get => _settingSelected;
            set
            {
                SetProperty(ref _settingSelected, value);
                // Saves the selected name so InitSettings can restore it later; a null selection
                // stores null.
                Properties.Settings.Default.Selected_Setting = _settingSelected?.SettingName;
            }
        }

        List<DataSetting> _settingItems;
        public List<DataSetting> SettingItems { get => _settingItems; set => SetProperty(ref _settingItems, value); }

        string _splitterColumnVisibility;
        public string SplitterColumnVisibility { get => _splitterColumnVisibility; set => SetProperty(ref _splitterColumnVisibility, value); }

        string _splitterRowVisibility;
        public string SplitterRowVisibility { get => _splitterRowVisibility; set => SetProperty(ref _splitterRowVisibility, value); }

        List<string> _typeItems;
        public List<string> TypeItems { get => _typeItems; set => SetProperty(ref _typeItems, value); }

        string _typeSelected;
        public string TypeSelected
        {
            get => _typeSelected;
            set
            {
                SetProperty(ref _typeSelected, value);
                // Only user-driven changes pass this check, because InitTypeSelector raises
                // _IsInitData around its own assignments.
                if (!_IsInitData && _typeSelected != null)
                {
                    // When the list still holds the mixed-types placeholder, the first real choice
                    // removes it and reassigns the same name. That nested assignment no longer
                    // finds the placeholder and falls through to the request branch.
                    if (_typeItems.Contains("Multiple Types Selected"))
                    {
                        List<string> lst = _typeItems.Where(x => !x.Equals("Multiple Types Selected")).ToList();
                        string name = _typeSelected;
                        TypeItems = lst;
                        TypeSelected = name;
                    }
                    else
                    {
                        // Asks the external-event handler to apply the chosen type; the handler is
                        // expected to resolve the label through TypeSelector. The null-conditional
                        // skips this when no handler exists.
                        App._UIProperty?.MakeRequest(RequestId.TypeSelector);
                    }
                }
            }
        }

        string _typeColor;
        public string TypeColor { get => _typeColor; set => SetProperty(ref _typeColor, value); }

        List<string> _saveItems;
        public List<string> SaveItems { get => _saveItems; set => SetProperty(ref _saveItems, value); }

        string _saveSelected;
        public string SaveSelected
        {
            get => _saveSelected;
            set
            {
                SetProperty(ref _saveSelected, value);
                // IsLocal is true only for the first SaveItems entry. It must be set before
                // InitSettings, which reads it to pick the local or the project list.
                IsLocal = !string.IsNullOrEmpty(_saveSelected) && _saveSelected.Equals("ローカル");
                InitSettings();
                // Persisted after reloading, so the stored value always matches the list that was
                // just shown.
                Properties.Settings.Default.Selected_Save = _saveSelected;
            }
        }

        List<string> _showItems;
        public List<string> ShowItems { get => _showItems; set => SetProperty(ref _showItems, value); }

        string _showSelected;
        public string ShowSelected
        {
            get => _showSelected;
            set
            {
                SetProperty(ref _showSelected, value);
                // Recomputes the grid layout before persisting the choice; SetUIShowProperty calls
                // Equals on ShowSelected, so a null value cannot reach it.
                SetUIShowProperty();
                Properties.Settings.Default.Selected_Show = _showSelected;
            }
        }

        string _typePropertyVisibility;
        public string TypePropertyVisibility { get => _typePropertyVisibility; set => SetProperty(ref _typePropertyVisibility, value); }

        string _propertyVisibility;
        public string PropertyVisibility { get => _propertyVisibility; set => SetProperty(ref _propertyVisibility, value); }

        int _columnTypeProperty;
        public int ColumnTypeProperty { get => _columnTypeProperty; set => SetProperty(ref _columnTypeProperty, value); }

        int _rowTypeProperty;
        public int RowTypeProperty { get => _rowTypeProperty; set => SetProperty(ref _rowTypeProperty, value); }

        int _columnSpanTypeProperty;
        public int ColumnSpanTypeProperty { get => _columnSpanTypeProperty; set => SetProperty(ref _columnSpanTypeProperty, value); }

        int _rowSpanTypeProperty;
        public int RowSpanTypeProperty { get => _rowSpanTypeProperty; set => SetProperty(ref _rowSpanTypeProperty, value); }

        int _columnSpanProperty;
        public int ColumnSpanProperty { get => _columnSpanProperty; set => SetProperty(ref _columnSpanProperty, value); }

        int _rowSpanProperty;
        public int RowSpanProperty { get => _rowSpanProperty; set => SetProperty(ref _rowSpanProperty, value); }

        private void SetUIShowProperty()
        {
            // Third ShowItems entry: both grids are visible and stacked. The type grid is in row
            // 1, both grids span two columns, and only the row splitter is visible.
            if (ShowSelected.Equals("インスタンス＋タイプ（横分割）"))
            {
                PropertyVisibility = "Visible";
                TypePropertyVisibility = "Visible";
                SplitterColumnVisibility = "Hidden";
                SplitterRowVisibility = "Visible";
                ColumnTypeProperty = 0;
                RowTypeProperty = 1;
                ColumnSpanTypeProperty = 2;
                RowSpanTypeProperty = 1;
                ColumnSpanProperty = 2;
                RowSpanProperty = 1;
            }
            else if (ShowSelected.Equals("インスタンス＋タイプ（縦分割）"))
            {
                PropertyVisibility = "Visible";
                TypePropertyVisibility = "Visible";
                SplitterColumnVisibility = "Visible";
                SplitterRowVisibility = "Hidden";
                ColumnTypeProperty = 1;
                RowTypeProperty = 0;
                ColumnSpanTypeProperty = 1;
                RowSpanTypeProperty = 2;
                ColumnSpanProperty = 1;
                RowSpanProperty = 2;
            }
            else
            {
                // Single-grid modes put both grids at cell 0,0 spanning 2×2 and hide one of them.
                // The second entry shows types only; the first entry and any unmatched string show
                // instances only.
                SplitterColumnVisibility = "Hidden";
                SplitterRowVisibility = "Hidden";
                if (ShowSelected.Equals("タイプ"))
                {
                    PropertyVisibility = "Hidden";
                    TypePropertyVisibility = "Visible";
                }
                else
                {
                    PropertyVisibility = "Visible";
                    TypePropertyVisibility = "Hidden";
                }
                ColumnTypeProperty = 0;
                RowTypeProperty = 0;
                ColumnSpanTypeProperty = 2;
                RowSpanTypeProperty = 2;
                ColumnSpanProperty = 2;
                RowSpanProperty = 2;
            }
        }

        ObservableCollection<VM_Group> _groupsType;
        public ObservableCollection<VM_Group> VM_GroupsType { get => _groupsType; set => SetProperty(ref _groupsType, value); }

        ObservableCollection<VM_Group> _groups;
        public ObservableCollection<VM_Group> VM_Groups { get => _groups; set => SetProperty(ref _groups, value); }

        public BitmapSource ImageSetting { get; set; }
        public BitmapSource ImageSelect { get; set; }
        public BitmapSource ImageEditType { get; set; }
        public BitmapSource ImageReload { get; set; }
        public BitmapSource ImageResize { get; set; }
        public BitmapSource ImageAddData { get; set; }
        public BitmapSource ImageEditData { get; set; }
        public BitmapSource ImageDeleteData { get; set; }
        public BitmapSource ImageSaveData { get; set; }
        public BitmapSource ImageImport { get; set; }
        public BitmapSource ImageExport { get; set; }
        public BitmapSource ImageExportExcel { get; set; }

        public ICommand RenameSettingCommand { get; set; }
        public ICommand DeleteSettingCommand { get; set; }
        public ICommand SettingsCommand { get; set; }
        public ICommand ImportCommand { get; set; }
        public ICommand ExportCommand { get; set; }
        public ICommand ExportExcelCommand { get; set; }
        public bool IsLocal { get; set; }

        /// <summary>
        /// The order matters. Elements load first, then the display mode. Settings must be loaded
        /// before SaveSelected is assigned, because that setter calls InitSettings, which does
        /// nothing while Settings is null.
        /// </summary>
        public VM_MainProperty(UIDocument uiDoc = null)
        {
            ImageSelect = Common.GetImageSource(Resources.Select.GetHbitmap());
            ImageSetting = Common.GetImageSource(Resources.Setting.GetHbitmap());
            ImageEditType = Common.GetImageSource(Resources.EditType.GetHbitmap());
            ImageReload = Common.GetImageSource(Resources.Reload.GetHbitmap());
            ImageResize = Common.GetImageSource(Resources.Resize.GetHbitmap());
            ImageEditData = Common.GetImageSource(Resources.Rename.GetHbitmap());
            ImageDeleteData = Common.GetImageSource(Resources.Delete.GetHbitmap());
            ImageImport = Common.GetImageSource(Resources.Import.GetHbitmap());
            ImageExport = Common.GetImageSource(Resources.Export.GetHbitmap());
            ImageExportExcel = Common.GetImageSource(Resources.ExportExcel.GetHbitmap());

            RenameSettingCommand = new RelayCommand<object>(RenameCommandInvoke);
            DeleteSettingCommand = new RelayCommand<object>(DeleteCommandInvoke);
            SettingsCommand = new RelayCommand<object>(SettingsCommandInvoke);
            ImportCommand = new RelayCommand<object>(ImportCommandInvoke);
            ExportCommand = new RelayCommand<object>(ExportCommandInvoke);
            ExportExcelCommand = new RelayCommand<object>(ExportExcelCommandInvoke);

            // A null or invalid UIDocument yields an empty category list rather than an exception.
            InitElementSelected(uiDoc);

            ShowItems = new List<string>() { "インスタンス", "タイプ", "インスタンス＋タイプ（横分割）", "インスタンス＋タイプ（縦分割）" };
            ShowSelected = Properties.Settings.Default.Selected_Show;

            Settings = UtilitiesData.GetSettingData();
            SaveItems = new List<string>() { "ローカル", "プロジェクト" };
            SaveSelected = Properties.Settings.Default.Selected_Save;
        }

        private void InitElementSelected(UIDocument uiDoc)
        {
            // IsValidObject is compared with true so a null uiDoc, which makes the expression
            // null, takes the empty branch.
            if (uiDoc?.IsValidObject == true)
            {
                InitElementSelected(uiDoc.Document, uiDoc.Selection.GetElementIds().ToList());
            }
            else
            {
                SourceSelected = new List<DataCategory>();
            }
        }

        /// <summary>
        /// Raised while the code itself assigns TypeSelected, so the setter does not treat that
        /// value as a user choice.
        /// </summary>
        bool _IsInitData = false;
        /// <summary>
        /// Reloads the list for the current storage. It does nothing until Settings has been
        /// loaded.
        /// </summary>
        public void InitSettings(DataSetting settingSelected = null)
        {
            if (Settings != null)
            {
                if (IsLocal)
                {
                    InitSettings(Settings.SettingLocal, settingSelected);
                }
                else
                {
                    InitSettings(Settings.SettingProject, settingSelected);
                }
            }
        }
        /// <summary>
        /// Shows a settings list and picks the selection. It uses the given item if that item is in
        /// the list, otherwise the saved name, otherwise the first entry, and null if the list is
        /// empty.
        /// </summary>
        public void InitSettings(List<DataSetting> settings, DataSetting selected = null)
        {
            if (settings == null) settings = new List<DataSetting>();
            // Going through null makes the property change twice, so the view rebinds even when
            // the same list instance comes back. UpdateDataSetting edits these lists in place, so
            // that case is common.
            SettingItems = null;
            SettingItems = settings;
            // Contains uses DataSetting equality, so a caller must pass an object taken from this
            // list (as RenameCommandInvoke does with newSetting) for it to stay selected.
            if (selected == null || !settings.Contains(selected))
            {
                string nameSave = Properties.Settings.Default.Selected_Setting;
                if (!string.IsNullOrWhiteSpace(nameSave))
                {
                    // Picks the first setting whose name matches the saved one exactly
                    // (case-sensitive); if several share that name, the first wins.
                    selected = settings.FirstOrDefault(x => x.SettingName.Equals(nameSave));
                }

                if (selected == null || !settings.Contains(selected))
                {
                    selected = settings.FirstOrDefault();
                }   
            }
            SettingSelected = selected;
        }

        /// <summary>
        /// Writes every setting in the current storage's list, not just the selected one, to a JSON
        /// file. A false return gives no message, and an exception shows the warning.
        /// </summary>
        private void ExportCommandInvoke(object obj)
        {
            try
            {
                using (var sfd = new WF.SaveFileDialog())
                {
                    sfd.Filter = "Json file (*.json)|*.json";
                    sfd.FileName = "マイプロパティ";
                    if (sfd.ShowDialog() == WF.DialogResult.OK)
                    {
                        string path = sfd.FileName;
                        bool isSave = UtilitiesData.SaveSettingToFile(SettingItems, path);
                        if (isSave) Common.ShowInfor("エクスポートできました。", "情報");
                    }
                }
            }
            catch (Exception)
            {
                Common.ShowWarning("エクスポートできませんでした。", "警告");
            }
        }
        private void ExportExcelCommandInvoke(object obj)
        {
            try
            {
                // The first command link exports all categories and the second only the selected
                // elements. Cancel or closing the dialog returns before any file dialog opens.
                TaskDialog obj_task = new TaskDialog("出力オプション");
                obj_task.AddCommandLink(TaskDialogCommandLinkId.CommandLink1, "全てのカテゴリ");
                obj_task.AddCommandLink(TaskDialogCommandLinkId.CommandLink2, "選択した要素");
                obj_task.CommonButtons = TaskDialogCommonButtons.Cancel;
                TaskDialogResult obj_task_result = obj_task.Show();
                bool isSelected = false;
                if (TaskDialogResult.CommandLink1 == obj_task_result)
                {
                    isSelected = false;
                }
                else if (TaskDialogResult.CommandLink2 == obj_task_result)
                {
                    isSelected = true;
                }
                else
                {
                    return;
                }

                using (var sfd = new WF.SaveFileDialog())
                {
                    sfd.Filter = "Excel file (*.xlsx)|*.xlsx";
                    sfd.FileName = "マイプロパティ";
                    if (sfd.ShowDialog() == WF.DialogResult.OK)
                    {
                        string path = sfd.FileName;
                        // Only the currently selected setting is passed to the exporter, together
                        // with the scope choice.
                        var export = new ExportExcel(SettingSelected, path);
                        bool isSave = export.ExportDataToExcelFile(isSelected);
                        if (isSave) Common.ShowInfor("エクスポートできました。", "情報");
                    }
                }
            }
            catch (Exception)
            {
                Common.ShowWarning("エクスポートできませんでした。", "警告");
            }
        }

        /// <summary>
        /// Replaces the whole current list, local or project, with the settings read from the
        /// chosen JSON file, saves it, and reloads the view.
        /// </summary>
        private void ImportCommandInvoke(object obj)
        {
            try
            {
                using (var sfd = new WF.OpenFileDialog())
                {
                    sfd.Filter = "Json file (*.json)|*.json";
                    if (sfd.ShowDialog() == WF.DialogResult.OK)
                    {
                        List<DataSetting> setting = UtilitiesData.GetSettingDataJson(sfd.FileName);
                        UpdateDataSetting(setting, IsLocal);
                        bool isSave = UtilitiesData.SaveSettingData(IsLocal);
                        InitSettings();
                        // The success message needs a successful save and one of: local storage,
                        // an existing file at App._SaveFamilyPath, or an empty project list.
                        // Otherwise the import finishes without a message.
                        if (isSave && (IsLocal || (File.Exists(App._SaveFamilyPath) || !(Settings.SettingProject?.Count > 0))))
                        {
                            Common.ShowInfor("インポートが完了しました。", "情報");
                        }
                    }
                }
            }
            catch (Exception)
            {
                Common.ShowError("インポートできませんでした。", "エラー");
            }
        }

        /// <summary>
        /// Replaces a list's contents in place, keeping the same list object inside Settings. A
        /// null or empty input clears that storage. Settings and both of its lists must already
        /// exist.
        /// </summary>
        private void UpdateDataSetting(List<DataSetting> settings, bool isLocal)
        {
            if(isLocal)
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
        /// Asks for confirmation, then rebuilds the list without every entry whose name matches the
        /// selected one, saves, and reloads. The selection then falls back through InitSettings'
        /// rules.
        /// </summary>
        private void DeleteCommandInvoke(object obj)
        {
            if (SettingSelected == null) return;
            if (string.IsNullOrWhiteSpace(SettingSelected.SettingName)) return;
            if (Common.ShowQuestion("削除しますか？", "質問") == MessageBoxResult.No) return;
            var newData = new List<DataSetting>();
            foreach (DataSetting data in SettingItems)
            {
                if (data.SettingName.Equals(SettingSelected.SettingName)) continue;
                newData.Add(data);
            }
            UpdateDataSetting(newData, IsLocal);
            UtilitiesData.SaveSettingData(IsLocal);
            InitSettings();
        }

        /// <summary>
        /// Opens the rename dialog with the existing names. If the name changes, the matching entry
        /// is swapped for a new DataSetting that keeps its categories and record count at the same
        /// position.
        /// </summary>
        private void RenameCommandInvoke(object obj)
        {
            if (SettingSelected == null) return;
            if (string.IsNullOrWhiteSpace(SettingSelected.SettingName)) return;

            using var uiRename = new UI_RenameSetting(SettingSelected.SettingName, SettingItems);
            if (uiRename.ShowDialog() == WF.DialogResult.OK)
            {
                // An unchanged name ends here, so nothing is saved.
                if (string.Equals(SettingSelected.SettingName, uiRename.newName)) return;

                var newData = new List<DataSetting>();
                DataSetting newSetting = null;
                foreach (DataSetting data in SettingItems)
                {
                    if (data.SettingName.Equals(SettingSelected.SettingName))
                    {
                        newSetting = new DataSetting(uiRename.newName, data.DataCategory, data.NumberRecord);
                        newData.Add(newSetting);
                        continue;
                    }
                    newData.Add(data);
                }
                UpdateDataSetting(newData, IsLocal);
                UtilitiesData.SaveSettingData(IsLocal);
                // Passing newSetting keeps the renamed entry selected, because it is the same
                // object that was put into newData.
                InitSettings(newSetting);
            }
        }

        /// <summary>
        /// Groups the selected elements by category name. Each group's DisplayName is "Name
        /// (count)" and is rewritten as elements are added. Elements with no category are skipped.
        /// For example, two walls and one door give "Commons (3)", "Doors (1)", "Walls (2)".
        /// </summary>
        public void InitElementSelected(Document doc, List<ElementId> selectedIds = null)
        {
            List<DataCategory> lstDataCategories = new List<DataCategory>();
            List<DataElement> lstDataElements = new List<DataElement>();
            if(selectedIds?.Count > 0)
            {
                foreach (var selectedId in selectedIds)
                {
                    var elem = doc.GetElement(selectedId);
                    var category = elem.Category;
                    if (category != null)
                    {
                        DataElement dataElement = new DataElement(elem);
                        lstDataElements.Add(dataElement);
                        DataCategory tempCategory = lstDataCategories.FirstOrDefault(x => x.CategoryName.Equals(category.Name));
                        if (tempCategory != null)
                        {
                            tempCategory.DataElements.Add(dataElement);
                            string categoryName = $"{tempCategory.CategoryName} ({tempCategory.DataElements.Count()})";
                            tempCategory.DisplayName = categoryName;
                        }
                        else
                        {
                            tempCategory = new DataCategory(category.Name);
                            tempCategory.DataElements.Add(dataElement);
                            string categoryName = $"{tempCategory.CategoryName} ({tempCategory.DataElements.Count()})";
                            tempCategory.DisplayName = categoryName;
                            lstDataCategories.Add(tempCategory);
                        }
                    }
                }
            }
            else
            {
                // With no selection, the active view itself becomes the only element. Its label
                // has the form "Category: ViewClass: ViewName (1)". A view without a category name
                // leaves the list empty.
                Autodesk.Revit.DB.View view = doc.ActiveView;
                if (!string.IsNullOrWhiteSpace(view.Category?.Name))
                {
                    DataElement dataElement = new DataElement(view);
                    lstDataElements.Add(dataElement);
                    DataCategory tempCategory = new DataCategory(view.Category.Name);
                    tempCategory.DataElements.Add(dataElement);
                    string categoryName = $"{tempCategory.CategoryName}: {view.GetType().Name}: {view.Name} (1)";
                    tempCategory.DisplayName = categoryName;
                    lstDataCategories.Add(tempCategory);
                }
            }

            // Sorting comes before the insert, so "Commons" stays first no matter how its name
            // would sort.
            lstDataCategories = lstDataCategories.OrderBy(x => x.CategoryName).ToList();
            if (lstDataCategories.Count > 1)
            {
                // The combined group holds every categorized element in selection order. Its
                // presence is what makes InitTypeSelector show the multi-category placeholder.
                var tempCategory = new DataCategory("Commons");
                tempCategory.DataElements.AddRange(lstDataElements);
                string categoryName = $"{tempCategory.CategoryName} ({tempCategory.DataElements.Count()})";
                tempCategory.DisplayName = categoryName;
                lstDataCategories.Insert(0, tempCategory);
            }

            SourceSelected = lstDataCategories;
        }

        /// <summary>
        /// Counts the backup files before opening the settings dialog. On cancel, it passes that
        /// count to RemoveTemBackupSetting; on OK, it adopts the edited Settings, saves, and
        /// reloads.
        /// </summary>
        private void SettingsCommandInvoke(object obj)
        {
            var numberTempRemove = UtilitiesData.GetSaveSettingFiles().Count;
            using UI_SettingProperty uISetting = new UI_SettingProperty(Settings, SettingSelected, IsLocal);
            if (uISetting.ShowDialog() == WF.DialogResult.OK)
            {
                // The dialog's Settings object takes over, but the Record from the current object
                // is carried onto it first.
                uISetting.Settings.Record = Settings.Record;
                Settings = uISetting.Settings;
                bool isSave = UtilitiesData.SaveSettingData();
                InitSettings(uISetting.SettingSelected);
                // If project settings exist but no file exists at App._SaveFamilyPath, the method
                // returns without a message, whatever the save returned.
                if ((Settings.SettingProject?.Count > 0) && !File.Exists(App._SaveFamilyPath))
                {
                    return;
                }  
                if(isSave) Common.ShowInfor("設定が保存されました。", "情報");  
            }
            else
            {
                UtilitiesData.RemoveTemBackupSetting(numberTempRemove);
            }
        }

        /// <summary>
        /// Serializes Settings.Record to RecordData.json in App._SaveFolderPath. Reference loops
        /// are ignored rather than raising an error. If the file is in use, a specific warning is
        /// shown; any exception leads to the generic warning after the catch.
        /// </summary>
        public void SaveRecordData()
        {
            string path = Path.Combine(App._SaveFolderPath, "RecordData.json");
            try
            {
                if (!string.IsNullOrWhiteSpace(path))
                {
                    if (Common.IsFileInUse(path))
                    {
                        Common.ShowWarning("ファイルを開いています。", "警告");
                        return;
                    }

                    var jsonSerializerSettings = new JsonSerializerSettings
                    {
                        ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                    };
                    string jsonData = JsonConvert.SerializeObject(Settings.Record, Formatting.Indented, jsonSerializerSettings);
                    File.WriteAllText(path, jsonData);
                    // Returning here skips the generic warning at the end, which is only reached
                    // after an exception.
                    return;
                }
            }
            catch (Exception) { }
            Common.ShowWarning("データを保存できませんでした。", "警告");
        }

        /// <summary>
        /// Applies a new text value to every property whose ParamName matches, in all groups of the
        /// type or the instance grid, so a parameter shown in several groups changes everywhere.
        /// App._IsShow is raised only while these assignments run.
        /// </summary>
        public void UpdateModifyProperty(string name, string value, bool isType)
        {
            if (string.IsNullOrWhiteSpace(name)) return;
            App._IsShow = true;
            var group = isType ? _groupsType : _groups;
            if (group?.Count > 0)
            {
                foreach (VM_Group grp in group)
                {
                    if (grp.VM_Properties?.Count > 0)
                    {
                        var lst = grp.VM_Properties.Where(x => name.Equals(x.ParamName));
                        foreach (VM_Property vM in lst) vM.ParamValue = value;
                    }
                }
            }
            App._IsShow = false;
        }

        /// <summary>
        /// Same walk as the text overload, but it sets IsChecked on each matching property.
        /// </summary>
        public void UpdateModifyProperty(string name, bool isChecked, bool isType)
        {
            if (string.IsNullOrWhiteSpace(name)) return;
            App._IsShow = true;
            var group = isType ? _groupsType : _groups;
            if (group?.Count > 0)
            {
                foreach (VM_Group grp in group)
                {
                    if (grp.VM_Properties?.Count > 0)
                    {
                        var lst = grp.VM_Properties.Where(x => name.Equals(x.ParamName));
                        foreach (VM_Property vM in lst) vM.IsChecked = isChecked;
                    }
                }
            }
            App._IsShow = false;
        }
    }
}

/*
 * Drives a dockable Revit pane that shows and edits the properties of the current selection.
 * ShowProperty reads the selected category and the chosen setting, derives one type per distinct
 * type id, and builds instance and type groups of VM_Property rows. Each row merges every selected
 * element's parameter into one shared value, which is blanked when the elements differ. The rows
 * go into VM_MainProperty for binding. Edits, selection and type editing are never done here:
 * MakeRequest stores a RequestId in the RequestHandler and raises the ExternalEvent so Revit runs
 * the work later. Expanders are tracked as they load so their DataGrid columns can be resized in
 * proportion to the stored size settings.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Visual;
using System;
using B1CustomPropertyMULTI.Data;
using System.Windows.Media.Animation;
using B1CustomPropertyMULTI.Utilities;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows;
using B1CustomPropertyMULTI.Request;
using B1CustomPropertyMULTI.ViewModel;
using System.Collections.ObjectModel;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using Autodesk.Revit.UI;
using Color = System.Windows.Media.Color;
using View = Autodesk.Revit.DB.View;
using Visibility = System.Windows.Visibility;
using System.Linq;
using Element = Autodesk.Revit.DB.Element;
using Category = Autodesk.Revit.DB.Category;
using TextBox = System.Windows.Controls.TextBox;
using ContextMenu = System.Windows.Controls.ContextMenu;

namespace B1CustomPropertyMULTI.View
{
    public partial class UI_MainProperty : Page, IDockablePaneProvider
    {
        /// <summary>
        /// When true, every merged parameter row is built as read-only and the type selector stays
        /// disabled.
        /// </summary>
        public bool IsLinkedElement = false;
        /// <summary>
        /// Instance elements of the selected category; cleared and refilled on every ShowProperty
        /// call.
        /// </summary>
        public List<DataElement> ElementSet = new List<DataElement>();
        /// <summary>
        /// One DataElement per distinct type of the elements in ElementSet, rebuilt by GetTypeSet
        /// after ElementSet is filled.
        /// </summary>
        public List<DataElement> TypeSet = new List<DataElement>();
        /// <summary>
        /// Replaced on every right-click on a row; holds the id for the row's displayed ElementId
        /// value while the context menu is open.
        /// </summary>
        public List<ElementId> IdsShow = new List<ElementId>();
        /// <summary>
        /// Expanders of the instance list, collected by their Loaded events so size and checkbox
        /// changes can resize every group.
        /// </summary>
        private readonly List<Expander> _Expanders = new List<Expander>();
        private readonly List<Expander> _ExpandersType = new List<Expander>();
        /// <summary>
        /// Subtracted from the list's width to get the width given to each expander's DataGrid.
        /// </summary>
        private readonly double _WidthOffset = 29;

        /// <summary>
        /// Set when an edit-type request is raised; the next MouseEnter on the page clears it and
        /// reloads the properties.
        /// </summary>
        private bool _IsEditType = false;
        /// <summary>
        /// Set when the property area gets focus; EditProperty only raises an edit request while it
        /// is set and then clears it.
        /// </summary>
        private bool _IsEditEnable = false;
        private readonly RequestHandler _handler;
        private readonly ExternalEvent _exEvent;
        /// <summary>
        /// The ExternalEvent and handler are stored as a pair; MakeRequest writes to the handler
        /// and then raises the event.
        /// </summary>
        public UI_MainProperty(ExternalEvent exEvent, RequestHandler handler)
        {
            InitializeComponent();
            _handler = handler;
            _exEvent = exEvent;
        }
        public void MakeRequest(RequestId request)
        {
            // The request id must be stored before Raise, because the handler runs later inside
            // Revit's API context and reads it then.
            _handler.Request.Make(request);
            _exEvent.Raise();
        }
        public void SetupDockablePane(DockablePaneProviderData data)
        {
            // Docks this page tabbed behind the built-in project browser pane when first shown.
            data.FrameworkElement = this;
            data.InitialState = new DockablePaneState()
            {
                DockPosition = DockPosition.Tabbed,
                TabBehind = DockablePanes.BuiltInDockablePanes.ProjectBrowser
            };
        }
        private void Expander_Loaded(object sender, RoutedEventArgs e)
        {
            // Every loaded expander is recorded and opened. ShowProperty clears the lists before
            // rebuilding, so the groups shown next add themselves again.
            if (sender is Expander exp)
            {
                _Expanders.Add(exp);
                exp.IsExpanded = true;
            }
        }
        private void ExpanderType_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is Expander exp)
            {
                _ExpandersType.Add(exp);
                exp.IsExpanded = true;
            }
        }
        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            if (sender is Expander exp)
            {
                // Sizes the newly expanded group to the list's current width, since it may have
                // been collapsed when the last resize ran.
                var width = Lv_Propertys.ActualWidth - _WidthOffset;
                ReSizeDataExpander(exp, width);
            }
        }
        private void ExpanderType_Expanded(object sender, RoutedEventArgs e)
        {
            if (sender is Expander exp)
            {
                var width = Lv_TypePropertys.ActualWidth - _WidthOffset;
                ReSizeDataExpander(exp, width);
            }
        }
        private void Lv_Propertys_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Only width changes matter; the column widths do not depend on height.
            if (e.WidthChanged)
            {
                var width = e.NewSize.Width - _WidthOffset;
                foreach (var item in _Expanders)
                {
                    ReSizeDataExpander(item, width);
                }
            }
        }
        private void Lv_TypePropertys_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.WidthChanged)
            {
                var width = e.NewSize.Width - _WidthOffset;
                foreach (var item in _ExpandersType)
                {
                    ReSizeDataExpander(item, width);
                }
            }
        }
        private void ReSizeDataExpander(Expander expander, double width)
        {
            // Does nothing unless the expander holds a DataGrid and the target width is above the
            // expander's MinWidth. This prevents columns from being shrunk below a usable size.
            if (expander?.Content is DataGrid data && width > expander.MinWidth)
            {
                // The expander gets 2 more than its grid. Column widths are computed only for the
                // three-column layout: original name, display name and value.
                expander.Width = width + 2;
                data.Width = width;
                if (data.Columns.Count == 3)
                {
                    // The settings give relative weights, not pixels. Each column gets its
                    // weight's share of the width.
                    double originNameWidth = (double)Properties.Settings.Default.Size_OriginName;
                    double displayNameWidth = (double)Properties.Settings.Default.Size_DisplayName;
                    double valueWidth = (double)Properties.Settings.Default.Size_Value;
                    var totalAll = originNameWidth + displayNameWidth + valueWidth;

                    // With weights 100, 150 and 250 (total 500) and width 400, the columns become
                    // 100/500*400-1=79, 150/500*400-1=119 and 250/500*400=200.
                    if (Cb_ShowOriginName.IsChecked == true)
                    {
                        data.Columns[0].Visibility = Visibility.Visible;
                        data.Columns[0].Width = originNameWidth / totalAll * width - 1;
                        data.Columns[1].Width = displayNameWidth / totalAll * width - 1;
                        data.Columns[2].Width = valueWidth / totalAll * width;
                    }
                    else
                    {
                        // Hidden original-name column: the width is split between the other two
                        // only. With the same weights, 150/400*400-1=149 and 250/400*400-1=249.
                        double total = displayNameWidth + valueWidth;
                        data.Columns[0].Visibility = Visibility.Collapsed;
                        data.Columns[1].Width = displayNameWidth / total * width - 1;
                        data.Columns[2].Width = valueWidth / total * width - 1;
                    }
                }
            }
        }
        private void ShowOriginName_Checked(object sender, RoutedEventArgs e)
        {
            // Showing the original-name column changes how the width is shared, so every instance
            // and type group is resized.
            var width = Lv_Propertys.ActualWidth - _WidthOffset;
            foreach (var item in _Expanders)
            {
                ReSizeDataExpander(item, width);
            }
            var widthType = Lv_TypePropertys.ActualWidth - _WidthOffset;
            foreach (var item in _ExpandersType)
            {
                ReSizeDataExpander(item, widthType);
            }
        }
        private void ShowOriginName_UnChecked(object sender, RoutedEventArgs e)
        {
            // Same as the checked case; ReSizeDataExpander itself reads the checkbox to pick the
            // layout.
            var width = Lv_Propertys.ActualWidth - _WidthOffset;
            foreach (var item in _Expanders)
            {
                ReSizeDataExpander(item, width);
            }
            var widthType = Lv_TypePropertys.ActualWidth - _WidthOffset;
            foreach (var item in _ExpandersType)
            {
                ReSizeDataExpander(item, widthType);
            }
        }
        private void Reload_Click(object sender, RoutedEventArgs e)
        {
            ShowProperty();
        }
        private void Resize_Click(object sender, RoutedEventArgs e)
        {
            using UI_ResizeColumn uI_ResizeColumn = new UI_ResizeColumn();
            uI_ResizeColumn.ShowDialog();
        }
        /// <summary>
        /// The record flag is passed on to App._SaveRecord and, when a group is shown, triggers
        /// vmm.SaveRecordData.
        /// </summary>
        public void ShowProperty(bool record = false)
        {
            // App flags stay raised while the rebuild runs and are reset at the end of a complete
            // pass.
            App._IsShow = true;
            App._SaveRecord = record;
            // Starts from a reset state: buttons hidden or disabled, tracked expanders and element
            // sets emptied, and bound groups replaced with empty collections.
            btn_EditType.Visibility = Visibility.Collapsed;
            btn_ExportExcel.Visibility = Visibility.Collapsed;
            cb_TypeSelector.IsEnabled = false;
            btn_Apply.IsEnabled = false;
            _Expanders.Clear();
            _ExpandersType.Clear();
            ElementSet.Clear();
            TypeSet.Clear();
            if (!(this.DataContext is VM_MainProperty vmm)) return;
            vmm.VM_Groups = new ObservableCollection<VM_Group>(new List<VM_Group>());
            vmm.VM_GroupsType = new ObservableCollection<VM_Group>(new List<VM_Group>());
            if (cb_Selected.SelectedItem is DataCategory cat)
            {
                // Proceeds only when every element of the chosen category is still a valid Revit
                // object and has a category name; otherwise the pane is left empty.
                if (cat.DataElements?.Count > 0 && !cat.DataElements.Any(x => !x.Element.IsValidObject || string.IsNullOrWhiteSpace(x.CategoryName)))
                {
                    ElementSet.AddRange(cat.DataElements);
                    GetTypeSet();
                }
                else return;
            }
            else return;

            if (!IsLinkedElement)
            {
                // Type selection is offered only for a non-linked selection with a single entry in
                // the category combo. Edit Type is offered only when that selection resolves to
                // exactly one type.
                if (cb_Selected.Items?.Count == 1)
                {
                    cb_TypeSelector.IsEnabled = true;

                    if (TypeSet?.Count == 1) btn_EditType.Visibility = Visibility.Visible;
                }
            }

            // With no setting chosen, or a setting that has no categories, only the empty groups
            // remain.
            if (!(cb_Settings.SelectedItem is DataSetting setting) || !(setting.DataCategory?.Count > 0)) return;

            var groupInstance = InitDataGroup(ElementSet, setting, false);
            vmm.VM_Groups = new ObservableCollection<VM_Group>(groupInstance);

            var groupType = InitDataGroup(TypeSet, setting, true);
            vmm.VM_GroupsType = new ObservableCollection<VM_Group>(groupType);

            // Apply is enabled only when the display mode has something to show. Instance-only
            // mode needs instance groups, type-only mode needs type groups, and the two split
            // modes need either.
            if ((vmm.ShowSelected.Equals("インスタンス") && groupInstance.Count > 0)
                || (vmm.ShowSelected.Equals("タイプ") && groupType.Count > 0)
                || (vmm.ShowSelected.Equals("インスタンス＋タイプ（縦分割）") && (groupInstance.Count > 0 || groupType.Count > 0))
                || (vmm.ShowSelected.Equals("インスタンス＋タイプ（横分割）") && (groupInstance.Count > 0 || groupType.Count > 0)))
            {
                btn_Apply.IsEnabled = true;
                if (record) vmm.SaveRecordData();
            }

            // Export is offered for any category other than "Commons", provided at least one group
            // was built.
            if (vmm.ItemsSelected != null && !string.Equals("Commons", vmm.ItemsSelected.CategoryName))
            {
                if (groupInstance.Count > 0 || groupType.Count > 0)
                {
                    btn_ExportExcel.Visibility = Visibility.Visible;
                }
            }
            App._SaveRecord = false;
            App._IsShow = false;
        }
        private void GetTypeSet()
        {
            // Each type is looked up in the document of its own instance. Duplicates are skipped
            // by id, so ten walls of two types give two entries.
            foreach (var item in ElementSet)
            {
                var elem = item.Element;
                var doc = elem.Document;
                var type = doc.GetElement(elem.GetTypeId());
                if (type != null && !TypeSet.Any(x => x.ElementId.Equals(type.Id.IntegerValue)))
                {
                    // The type is labelled with its instance's category name, which lets
                    // GetDataGroup match type rows against the same category settings.
                    DataElement dataElement = new DataElement(type, item.CategoryName);
                    TypeSet.Add(dataElement);
                }
            }
        }
        private List<VM_Group> InitDataGroup(List<DataElement> elemSet, DataSetting setting, bool isType)
        {
            var viewModelGroups = new List<VM_Group>();
            // An empty or null set gives an empty list, so the caller's group counts stay zero.
            if (!(elemSet?.Count > 0)) return viewModelGroups;

            var doc = elemSet.First().Element.Document;
            // The label of the built-in parameter with this fixed id marks the one property that
            // ProcessingViewRange expands into several rows.
            string nameViewRange = LabelUtils.GetLabelFor((BuiltInParameter)(-1005162));
            var dataGroup = GetDataGroup(setting, isType);
            if (dataGroup == null) return viewModelGroups;
            //ルポして追加
            foreach (var group in dataGroup)
            {
                var viewModels = new List<VM_Property>();
                foreach (var property in group.Properties)
                {
                    if (property.Name.Equals(nameViewRange))
                    {
                        // That property is shown only when every element is a ViewPlan; a mixed
                        // selection drops it.
                        if (!elemSet.Any(x => !(x.Element is ViewPlan)))
                        {
                            ProcessingViewRange(ref viewModels, property, elemSet);
                        }
                    }
                    else if (property.IsParameter)
                    {
                        ProcessingDataParameter(ref viewModels, property, elemSet, isType);
                    }
                    else
                    {
                        // A non-parameter property is read from the first element only and added
                        // with a fixed true flag and no Revit parameters.
                        string valueProperty = UtilitiesProperty.GetValueExtendProperty(property.Name, elemSet.First().Element);
                        VM_Property viewModel = new VM_Property(doc, isType, property, valueProperty, true, null);
                        viewModels.Add(viewModel);
                    }
                }
                // Groups that produced no rows are not shown.
                if (viewModels.Count > 0) viewModelGroups.Add(new VM_Group(group.GroupName, viewModels));
            }
            return viewModelGroups;
        }
        private List<DataGroup> GetDataGroup(DataSetting setting, bool isType)
        {
            List<DataGroup> data = new List<DataGroup>();

            // One element without a category name, or whose category is missing from the setting,
            // gives no groups at all.
            if (ElementSet.Any(x => string.IsNullOrWhiteSpace(x.CategoryName) || !setting.DataCategory.ContainsKey(x.CategoryName)))
            {
                return data;
            }
            // Categories always come from ElementSet, even for type groups. This works because
            // GetTypeSet gives each type the category name of its instance.
            var dicElement = ElementSet.GroupBy(x => x.CategoryName).ToDictionary(x => x.Key, x => x.ToList());
            if (!isType)
            {
                // Groups come from the first element's category and are kept only if they have
                // properties and every selected category defines a group of the same name. With
                // walls and floors selected, a wall group is shown only if the floor settings also
                // have it.
                data = setting.DataCategory[ElementSet.First().CategoryName].GroupsInstance?.Values
                    .Where(x => x.Properties?.Count > 0 && !dicElement.Keys.Any(y => setting.DataCategory[y].GroupsInstance?.ContainsKey(x.GroupName) != true)).ToList();
            }
            else
            {
                // Same filtering over the type groups; a category without type groups gives null,
                // which InitDataGroup treats as no groups.
                data = setting.DataCategory[ElementSet.First().CategoryName].GroupsType?.Values
                    .Where(x => x.Properties?.Count > 0 && !dicElement.Keys.Any(y => setting.DataCategory[y].GroupsType?.ContainsKey(x.GroupName) != true)).ToList();
            }
            return data;
        }
        /// <summary>
        /// Builds one row for a property across all elements. Elements lacking the parameter are
        /// skipped, and no row is added if none has it.
        /// </summary>
        private void ProcessingDataParameter(ref List<VM_Property> vm_Properties, DataProperty dataProperty, List<DataElement> elemSet, bool isType)
        {
            var doc = elemSet.First().Element.Document;
            var listParam = new List<Parameter>();
            var valueProp = string.Empty;
            bool isReadOnly = true;
            foreach (var dataElem in elemSet)
            {
                GetDataParameter(dataElem.Element, dataProperty.Name, out Parameter param, out string value);
                bool isRead = true;
                if (param != null)
                {
                    isRead = param.IsReadOnly;
                    // Linked elements and parameters with no storage type are never editable.
                    if (IsLinkedElement || param.StorageType == StorageType.None)
                    {
                        isRead = true;
                    }
                    if (listParam.Count > 0)
                    {
                        // Once the values differ, the shared value is blanked and stays blank.
                        // Values "100", "100", "200" give "" after the third element.
                        if (!string.IsNullOrWhiteSpace(valueProp) && !valueProp.Equals(value))
                        {
                            valueProp = string.Empty;
                        }
                        // The row becomes editable if any element's parameter is editable.
                        if (isReadOnly && !isRead)
                        {
                            isReadOnly = false;
                        }
                    }
                    else
                    {
                        // The first element that has the parameter sets the starting value and
                        // read-only state.
                        valueProp = value;
                        isReadOnly = isRead;
                    }
                    listParam.Add(param);
                }
            }
            if (listParam.Count > 0)
            {
                // All collected parameters are passed with the row so an edit can reach every
                // element.
                var vmp = new VM_Property(doc, isType, dataProperty, valueProp, isReadOnly, listParam);
                vm_Properties.Add(vmp);
            }
        }
        private void GetDataParameter(Element elem, string paramName, out Parameter param, out string value)
        {
            // Outputs start as null and empty so an invalid element, an empty name or a failure
            // returns nothing usable.
            param = null;
            value = string.Empty;
            if (elem?.IsValidObject == true && !string.IsNullOrEmpty(paramName))
            {
                try
                {
                    var par = elem.GetParameters(paramName);
                    // A writable parameter with the name is preferred, and its display value is
                    // used even when empty.
                    param = par.FirstOrDefault(x => !x.IsReadOnly);
                    if (param != null)
                    {
                        value = UnitConvert.ConvertInternalValueToDisplay(param, elem.Document);
                        return;
                    }
                    // Otherwise the first parameter with a non-empty display value wins. If all
                    // values are empty, param is left as the last parameter and value stays empty.
                    foreach (var pr in par)
                    {
                        param = pr;
                        var getValue = UnitConvert.ConvertInternalValueToDisplay(pr, elem.Document);
                        if (!string.IsNullOrEmpty(getValue))
                        {
                            value = getValue;
                            break;
                        }
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Expands one property into eight fixed rows: level and offset for the top, cut, bottom
        /// and depth planes. Each row is merged across the selected plan views.
        /// </summary>
        private void ProcessingViewRange(ref List<VM_Property> vm_Properties, DataProperty dataProperty, List<DataElement> elemSet)
        {
            string TopLevel = string.Empty;
            string TopLevelOffset = string.Empty;
            string CutLevel = string.Empty;
            string CutLevelOffset = string.Empty;
            string BottomLevel = string.Empty;
            string BottomLevelOffset = string.Empty;
            string DepthLevel = string.Empty;
            string DepthLevelOffset = string.Empty;
            var doc = elemSet.FirstOrDefault()?.Element.Document;
            // Offsets are converted from Revit internal units to the document's display length
            // unit before comparing.
            var lengthType = UnitConvert.GetDisplayLengthUnitType(doc);
            bool isOverride = false;
            for (int i = 0; i < elemSet.Count; i++)
            {
                if (elemSet[i].Element is ViewPlan viewPlan)
                {
                    // Checked only until a match is found: isOverride becomes true when a view has
                    // a template that controls the parameter with this property's name. It is true
                    // if that parameter is absent from the template's non-controlled ids.
                    if (!isOverride && viewPlan.ViewTemplateId != null)
                    {
                        if (doc.GetElement(viewPlan.ViewTemplateId) is Autodesk.Revit.DB.View viewTemp)
                        {
                            //获取viewTemp的属性
                            Parameter param = viewTemp.LookupParameter(dataProperty.Name);
                            if (param != null && !viewTemp.GetNonControlledTemplateParameterIds().Any(x => x.Equals(param.Id)))
                            {
                                isOverride = true;
                            }
                        }
                    }
                    var viewRange = viewPlan.GetViewRange();
                    var levelId = viewRange.GetLevelId(PlanViewPlane.TopClipPlane);
                    // A plane with no level element shows "無限".
                    var topLevel = (levelId != null && (doc.GetElement(levelId) is Level topl)) ? topl.Name : "無限";
                    var topOffset = viewRange.GetOffset(PlanViewPlane.TopClipPlane);
                    // Rounding to 3 decimals before the string comparison means offsets that
                    // differ only beyond the third decimal count as equal.
                    topOffset = Math.Round(UnitConvert.ConvertFromInternal(topOffset, lengthType), 3);
                    if (i == 0)
                    {
                        TopLevel = topLevel;
                        TopLevelOffset = topOffset.ToString();
                    }
                    else
                    {
                        // As in ProcessingDataParameter, a mismatch blanks the value for good. The
                        // same rule repeats for each plane below.
                        if (!string.IsNullOrEmpty(TopLevel) && !TopLevel.Equals(topLevel))
                        {
                            TopLevel = string.Empty;
                        }
                        if (!string.IsNullOrEmpty(TopLevelOffset) && !TopLevelOffset.Equals(topOffset.ToString()))
                        {
                            TopLevelOffset = String.Empty;
                        }
                    }
                    levelId = viewRange.GetLevelId(PlanViewPlane.CutPlane);
                    var cutLevel = (levelId != null && (doc.GetElement(levelId) is Level cutl)) ? cutl.Name : "無限";
                    var cutOffset = viewRange.GetOffset(PlanViewPlane.CutPlane);
                    cutOffset = Math.Round(UnitConvert.ConvertFromInternal(cutOffset, lengthType), 3);
                    if (i == 0)
                    {
                        CutLevel = cutLevel;
                        CutLevelOffset = cutOffset.ToString();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(CutLevel) && !CutLevel.Equals(cutLevel))
                        {
                            CutLevel = string.Empty;
                        }
                        if (!string.IsNullOrEmpty(CutLevelOffset) && !CutLevelOffset.Equals(cutOffset.ToString()))
                        {
                            CutLevelOffset = String.Empty;
                        }
                    }

                    levelId = viewRange.GetLevelId(PlanViewPlane.BottomClipPlane);
                    var bottomLevel = (levelId != null && (doc.GetElement(levelId) is Level bottoml)) ? bottoml.Name : "無限";
                    var bottomOffset = viewRange.GetOffset(PlanViewPlane.BottomClipPlane);
                    bottomOffset = Math.Round(UnitConvert.ConvertFromInternal(bottomOffset, lengthType), 3);
                    if (i == 0)
                    {
                        BottomLevel = bottomLevel;
                        BottomLevelOffset = bottomOffset.ToString();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(BottomLevel) && !BottomLevel.Equals(bottomLevel))
                        {
                            BottomLevel = string.Empty;
                        }
                        if (!string.IsNullOrEmpty(BottomLevelOffset) && !BottomLevelOffset.Equals(bottomOffset.ToString()))
                        {
                            BottomLevelOffset = String.Empty;
                        }
                    }

                    levelId = viewRange.GetLevelId(PlanViewPlane.ViewDepthPlane);
                    var depthLevel = (levelId != null && (doc.GetElement(levelId) is Level depthl)) ? depthl.Name : "無限";
                    var depthOffset = viewRange.GetOffset(PlanViewPlane.ViewDepthPlane);
                    depthOffset = Math.Round(UnitConvert.ConvertFromInternal(depthOffset, lengthType), 3);
                    if (i == 0)
                    {
                        DepthLevel = depthLevel;
                        DepthLevelOffset = depthOffset.ToString();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(DepthLevel) && !DepthLevel.Equals(depthLevel))
                        {
                            DepthLevel = string.Empty;
                        }
                        if (!string.IsNullOrEmpty(DepthLevelOffset) && !DepthLevelOffset.Equals(depthOffset.ToString()))
                        {
                            DepthLevelOffset = String.Empty;
                        }
                    }
                }
            }

            // The template flag goes in the same argument position where ProcessingDataParameter
            // passes its read-only flag. Level rows pass true as the last argument and offset rows
            // pass false.
            VM_Property TopRange = new VM_Property(doc, false, dataProperty, TopLevel, isOverride, null, true);
            TopRange.NameMapping = "上レベル";
            vm_Properties.Add(TopRange);

            VM_Property TopRangeOffset = new VM_Property(doc, false, dataProperty, TopLevelOffset, isOverride, null, false);
            TopRangeOffset.NameMapping = "上オフセット";
            vm_Properties.Add(TopRangeOffset);

            VM_Property CutRange = new VM_Property(doc, false, dataProperty, CutLevel, true, null, true);
            CutRange.NameMapping = "断面レベル";
            vm_Properties.Add(CutRange);

            VM_Property CutRangeOffset = new VM_Property(doc, false, dataProperty, CutLevelOffset, isOverride, null, false);
            CutRangeOffset.NameMapping = "断面オフセット";
            vm_Properties.Add(CutRangeOffset);

            VM_Property BottomRange = new VM_Property(doc, false, dataProperty, BottomLevel, isOverride, null, true);
            BottomRange.NameMapping = "下レベル";
            vm_Properties.Add(BottomRange);

            VM_Property BottomRangeOffset = new VM_Property(doc, false, dataProperty, BottomLevelOffset, isOverride, null, false);
            BottomRangeOffset.NameMapping = "下オフセット";
            vm_Properties.Add(BottomRangeOffset);

            VM_Property DepthRange = new VM_Property(doc, false, dataProperty, DepthLevel, isOverride, null, true);
            DepthRange.NameMapping = "ビューの奥行きレベル";
            vm_Properties.Add(DepthRange);

            VM_Property DepthRangeOffset = new VM_Property(doc, false, dataProperty, DepthLevelOffset, isOverride, null, false);
            DepthRangeOffset.NameMapping = "ビューの奥行きオフセット";
            vm_Properties.Add(DepthRangeOffset);
        }
        #region Event
        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            // Apply goes through the same gate as leaving the grid, so one edit is not sent twice.
            EditProperty();
        }
        private void TextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            TextBox tBox = sender as TextBox;
            // Selects the whole text when focus arrives by keyboard and nothing is already
            // selected.
            if (tBox != null && tBox.SelectionLength == 0) tBox.SelectAll();
        }
        private void TextBox_LostMouseCapture(object sender, MouseEventArgs e)
        {
            if (sender is TextBox txt)
            {
                if (txt.SelectionLength == 0) txt.SelectAll();
                // Runs once after the box loses focus and then receives a mouse capture, such as a
                // click: it selects all, then detaches itself.
                txt.LostMouseCapture -= TextBox_LostMouseCapture;
            }
        }
        private void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (sender is TextBox txt)
            {
                // Arms the one-shot mouse-capture handler so the next click into the box selects
                // its text.
                txt.LostMouseCapture += TextBox_LostMouseCapture;
            }
        }
        bool lockScroll = false;
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Wheel scrolling is passed to the outer viewer unless a combo drop-down is open,
            // which keeps the wheel for the open list.
            if (!lockScroll)
            {
                if (sender is ScrollViewer scrollViewer && scrollViewer.ScrollableHeight > 0)
                {
                    // Scrolls by the raw wheel delta and marks the event handled so inner controls
                    // do not scroll as well.
                    scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
                    e.Handled = true;
                }
            }
        }
        private void Dg_Property_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            if (sender is DataGrid data && data.SelectedItem != null)
            {
                // Clears any row selection at once, so rows never stay highlighted.
                data.UnselectAll();
                return;
            }
        }
        private void ComboBox_DropDownOpened(object sender, EventArgs e)
        {
            // Set while a combo's drop-down is open and cleared when it closes; read by the wheel
            // handler.
            lockScroll = true;
        }
        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            lockScroll = false;
        }
        private void Select_Click(object sender, RoutedEventArgs e)
        {
            MakeRequest(RequestId.SelectLinkedElem);
        }
        private void EditType_Click(object sender, RoutedEventArgs e)
        {
            MakeRequest(RequestId.EditType);
            // The flag is read by Page_MouseEnter, so the reload waits until the pointer comes
            // back to the pane.
            _IsEditType = true;
        }
        private void Page_MouseEnter(object sender, MouseEventArgs e)
        {
            if (_IsEditType)
            {
                _IsEditType = false;
                ShowProperty();
            }
        }
        private void Dg_Row_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            IdsShow = new List<ElementId>();
            if (sender is DataGridRow dg)
            {
                // A menu is built only for rows whose first parameter stores an ElementId and
                // whose displayed value maps to an id in DicElementIdValue.
                if (dg.DataContext is VM_Property model && model.ParamsRevit?.Count > 0 && model.ParamsRevit.FirstOrDefault().StorageType == StorageType.ElementId)
                {
                    if (model.DicElementIdValue?.Count > 0 && model.DicElementIdValue.ContainsKey(model.ParamValue))
                    {
                        IdsShow.Add(model.DicElementIdValue[model.ParamValue]);
                    }
                }
            }
            if (IdsShow?.Count > 0)
            {
                // The menu is created for each click and opened directly; its two items raise the
                // select and show requests.
                ContextMenu cm = new ContextMenu();
                MenuItem selectItem = new MenuItem() { Header = "選択の適用" };
                selectItem.Click += ClickSelectElement;
                MenuItem showItem = new MenuItem() { Header = "表示" };
                showItem.Click += ClickShowElement;
                cm.Items.Add(selectItem);
                cm.Items.Add(showItem);
                cm.IsOpen = true;
            }
        }
        private void ClickShowElement(object sender, RoutedEventArgs e)
        {
            MakeRequest(RequestId.ShowElem);
        }
        private void ClickSelectElement(object sender, RoutedEventArgs e)
        {
            MakeRequest(RequestId.SelectElem);
        }
        private void Cb_Options_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ShowProperty();
        }
        private void Dg_Row_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is DataGridRow dg)
            {
                try
                {
                    // Looks for the third cell, the value column, and either focuses its text box
                    // or toggles an enabled checkbox. Any failure during the visual-tree search is
                    // ignored.
                    var daCelPre = GetVisualChild<DataGridCellsPresenter>(dg);
                    if (daCelPre != null)
                    {
                        var cell = (DataGridCell)daCelPre.ItemContainerGenerator.ContainerFromIndex(2);
                        if (cell != null)
                        {
                            if (GetVisualChild<TextBox>(cell) is TextBox txb)
                            {
                                txb.Focus();
                                return;
                            }
                            else if (GetVisualChild<CheckBox>(cell) is CheckBox chkB && chkB.IsEnabled)
                            {
                                chkB.IsChecked = !chkB.IsChecked;
                                return;
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Depth-first search that returns the first descendant of type T in child order, or null
        /// when none exists.
        /// </summary>
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default;

            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    // Descends into a child only when the child itself is not a T.
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        private void Propertys_GotFocus(object sender, RoutedEventArgs e)
        {
            // Marks that the user may have edited something, allowing the next EditProperty call
            // to send a request.
            _IsEditEnable = true;
        }

        private void EditProperty()
        {
            // Moving focus to Apply first makes an editing text box lose focus. With the default
            // TextBox binding, this pushes its text to the source before the edit request is
            // raised.
            if (_IsEditEnable && btn_Apply.Focus())
            {
                _IsEditEnable = false;
                MakeRequest(RequestId.EditProperty);
            }
        }

        private void Data_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the grid with the mouse commits pending edits the same way the Apply button
            // does.
            EditProperty();
        }
    }
    #endregion
}

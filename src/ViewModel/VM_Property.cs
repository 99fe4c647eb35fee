/*
 * One row of the property pane. It holds a parameter's display name, its value, its font style and
 * the choices it offers, built from a DataProperty setting and the Revit parameters of the current
 * selection. The constructor chooses the editor data from the first parameter: a check state for
 * Yes/No parameters, a choice list for parameters that Common.IsComboboxTemplate accepts
 * (worksets, element types, levels, phases, phase filters, materials or view templates), or the
 * recorded history of earlier values for other editable rows. Every list builder also refills
 * DicElementIdValue, which maps each shown name to the ElementId of the first element with that
 * name. Later edits through ParamValue or IsChecked go to VM_MainProperty.UpdateModifyProperty.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace B1CustomPropertyMULTI.ViewModel
{
    using View = Autodesk.Revit.DB.View;

    public class VM_Property : BindableBase
    {
        /// <summary>
        /// Integer ids compared with Parameter.Id.IntegerValue to choose a validation rule or a
        /// choice list.
        /// </summary>
        private const int WorksetParamId = -1002053;
        private const int ViewRangeParamId = -1005162;
        private const int PhaseParamIdA = -1012100;
        private const int PhaseParamIdB = -1012101;
        private const int PhaseParamIdC = -1012102;
        private const int PhaseFilterParamId = -1012103;
        private const int TemplateParamIdA = -1005176;
        private const int TemplateParamIdB = -1005199;

        private string _paramName;
        private string _nameMapping;
        private string _paramValue;
        private List<string> _listValue;
        private bool _isReadOnly;
        private bool _isEnabled;
        private bool _isChecked;
        private string _fontText;
        private double _fontSize;
        private SolidColorBrush _colorText;
        private string _boldText;
        /// <summary>
        /// Supplies the colour that the IsReadOnly setter uses, so the constructor must set it
        /// before IsReadOnly.
        /// </summary>
        private readonly DataProperty _dataParam;
        private readonly bool _isType;
        /// <summary>
        /// Only the first parameter decides validation and the editor kind; the list builder for
        /// types walks all of them.
        /// </summary>
        public List<Parameter> ParamsRevit { get; set; }
        public Document DocRevit { get; set; }
        public string ParamName
        {
            get
            {
                return _paramName;
            }
            set
            {
                SetProperty(ref _paramName, value);
            }
        }
        public string NameMapping
        {
            get
            {
                return _nameMapping;
            }
            set
            {
                SetProperty(ref _nameMapping, value);
            }
        }

        public string ParamValue
        {
            get
            {
                return _paramValue;
            }
            set
            {
                // A value rejected by ValidValue is dropped without any notification, so the bound
                // control keeps showing the old value.
                if (ValidValue(value))
                {
                    // While App._IsShow is false and a main view model exists, the value is handed
                    // to UpdateModifyProperty and this row keeps its old value.
                    if (!App._IsShow)
                    {
                        var dContext = App._UIProperty?.DataContext as VM_MainProperty;
                        if (dContext != null)
                        {
                            dContext.UpdateModifyProperty(ParamName, value, this._isType);
                            return;
                        }
                    }
                    SetProperty(ref _paramValue, value);
                }
            }
        }
        public List<string> ListValue
        {
            get
            {
                return _listValue;
            }
            set
            {
                SetProperty(ref _listValue, value);
            }
        }

        /// <summary>
        /// The first parameter's storage type decides what is accepted. For example, with Double
        /// storage "12.5" passes and "abc" is rejected. With no parameters, a non-level row whose
        /// name equals the label of ViewRangeParamId needs a number, and any other value passes.
        /// </summary>
        private bool ValidValue(string value)
        {
            bool res = true;
            if (ParamsRevit?.Count() > 0)
            {
                res = false;
                var p = ParamsRevit.First();
                Definition def = p.Definition;
                switch (p.StorageType)
                {
                    case StorageType.None:
                        res = true;
                        break;
                    case StorageType.Integer:
                        // Non-integer text is still accepted when the definition is Yes/No or
                        // Invalid. For example, "abc" on a Yes/No parameter passes.
                        if (!int.TryParse(value, out _) && def.ParameterType != ParameterType.YesNo && def.ParameterType != ParameterType.Invalid) break;
                        res = true;
                        break;
                    case StorageType.Double:
                        if (!double.TryParse(value, out _)) break;
                        res = true;
                        break;
                    case StorageType.String:
                        res = true;
                        break;
                    case StorageType.ElementId:
                        res = true;
                        break;
                }
            }
            else if (!this.IsViewRangeLevel)
            {
                string viewRangeLabelName = LabelUtils.GetLabelFor((BuiltInParameter)ViewRangeParamId);
                if (!string.IsNullOrEmpty(viewRangeLabelName) && viewRangeLabelName.Equals(ParamName))
                {
                    res = false;
                    if (double.TryParse(value, out _)) res = true;
                }
            }
            return res;
        }

        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                SetProperty(ref _isReadOnly, value);
                // Read-only rows are drawn in grey (128,128,128); editable rows use the RGB from
                // the setting. A new brush is created on every assignment.
                ColorText = _isReadOnly ? new SolidColorBrush(System.Windows.Media.Color.FromRgb(128, 128, 128)) : new SolidColorBrush(System.Windows.Media.Color.FromRgb(_dataParam.R, _dataParam.G, _dataParam.B));
            }
        }
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                SetProperty(ref _isEnabled, value);
            }
        }
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                // Follows the same forwarding rule as ParamValue, sending the bool to
                // UpdateModifyProperty.
                if (!App._IsShow)
                {
                    var dContext = App._UIProperty?.DataContext as VM_MainProperty;
                    if (dContext != null)
                    {
                        dContext.UpdateModifyProperty(ParamName, value, this._isType);
                        return;
                    }
                }
                SetProperty(ref _isChecked, value);
            }
        }
        #region Text
        public string FontText
        {
            get
            {
                return _fontText;
            }
            set
            {
                SetProperty(ref _fontText, value);
            }
        }

        public double FontSize
        {
            get
            {
                return _fontSize;
            }
            set
            {
                SetProperty(ref _fontSize, value);
            }
        }

        public SolidColorBrush ColorText
        {
            get
            {
                return _colorText;
            }
            set
            {
                SetProperty(ref _colorText, value);
            }
        }

        public string BoldText
        {
            get
            {
                return _boldText;
            }
            set
            {
                SetProperty(ref _boldText, value);
            }
        }

        public bool IsViewRangeLevel { get; set; }

        public Dictionary<string, ElementId> DicElementIdValue { get; set; }

        /// <summary>
        /// Order matters here: the setting and parameters are stored first, then the styling and
        /// the read-only state, then the choice list, and ParamValue is assigned last.
        /// </summary>
        public VM_Property(Document doc, bool isType, DataProperty data, string value, bool isReadOnly, List<Parameter> paramsRevit, bool isViewRangeLevel = false)
        {
            this.DocRevit = doc;
            this._isType = isType;
            this.ParamsRevit = paramsRevit;
            this.IsViewRangeLevel = isViewRangeLevel;
            _dataParam = data;
            FontText = data.Font;
            FontSize = data.Size;
            // Only "True" or "TRUE" make the text bold; "true" leaves BoldText null.
            if (!string.IsNullOrWhiteSpace(data.Bold))
            {
                if (data.Bold.Equals("True") || data.Bold.Equals("TRUE"))
                {
                    BoldText = "Bold";
                }
            }
            
            ParamName = data.Name;
            // Falls back to the setting's Name when no mapping is given.
            NameMapping = string.IsNullOrWhiteSpace(data.NameMapping) ? data.Name : data.NameMapping.Trim();
            IsReadOnly = isReadOnly;
            IsEnabled = !isReadOnly;
            if (isViewRangeLevel)
            {
                ListValue = GetListValueParameter();
            }
            else
            {
                Parameter p = paramsRevit != null ? paramsRevit.FirstOrDefault() : null;
                // For Yes/No parameters only the value "1" checks the box; "0" or an empty value
                // leaves it unchecked, and no list is built.
                if (p != null && p.Definition.ParameterType == ParameterType.YesNo)
                {
                    if (!string.IsNullOrEmpty(value) && value.Equals("1"))
                    {
                        IsChecked = true;
                    }
                }
                else if (Common.IsComboboxTemplate(p, DocRevit))
                {
                    // The workset list is limited to the kind matching the owning element: view
                    // worksets for a view, family worksets for a family, user worksets otherwise.
                    if (p.Id.IntegerValue.Equals(WorksetParamId))
                    {
                        WorksetKind wks = WorksetKind.UserWorkset;
                        if (p.Element is View) wks = WorksetKind.ViewWorkset;
                        else if (p.Element is Family) wks = WorksetKind.FamilyWorkset;
                        else wks = WorksetKind.UserWorkset;
                        ListValue = new FilteredWorksetCollector(DocRevit).OfKind(wks).ToWorksets().ToList().ConvertAll(x => x.Name);
                    }
                    else if (DocRevit.GetElement(p.AsElementId()) is ElementType)
                    {
                        var elementType = p.Element?.GetTypeId();
                        // isCheckType is true when the parameter holds the owning element's own
                        // type; the type list is then limited to types that element can take.
                        bool isCheckType = elementType != null && elementType.Equals(p.AsElementId());
                        ListValue = GetListValueParameter(paramsRevit, isCheckType);
                    }
                    else if (DocRevit.GetElement(p.AsElementId()) is Level level)
                    {
                        ListValue = GetListValueParameter(level);
                    }
                    else
                    {
                        ListValue = GetListValueParameter(p);
                    }
                }
                else if(!isReadOnly)
                {
                    ListValue = GetListValueRecord(value);
                }
            }
            // Assigned last, so the list and the check state already exist when the value is
            // validated.
            ParamValue = value;
        }

        /// <summary>
        /// Builds the history for this parameter from Settings.Record, keyed by the category of the
        /// first selected element and then by ParamName. A new, non-blank value is put first. For
        /// example, with NumberRecord 3, history [a,b,c,d] and value "x", the list becomes
        /// [x,a,b,c,d] and is cut to [x,a,b,c]. With value "b", nothing is inserted and the result
        /// is [a,b,c].
        /// </summary>
        private List<string> GetListValueRecord(string value)
        {
            List<string> rs = new List<string>();
            string cat = App._UIProperty.ElementSet.First()?.CategoryName;
            VM_MainProperty vm_Main = App._UIProperty?.DataContext as VM_MainProperty;
            // Returns an empty list when the category, the main view model or its settings are
            // missing.
            if (vm_Main == null || string.IsNullOrWhiteSpace(cat) || vm_Main.SettingSelected == null || vm_Main.Settings == null)
            {
                return rs;
            }
            int keepCount = vm_Main.SettingSelected.NumberRecord;
            Dictionary<string, DataRecord> record = vm_Main.Settings?.Record;
            if (record != null && record.ContainsKey(cat))
            {
                if (record[cat].Data.ContainsKey(ParamName))
                {
                    rs.AddRange(record[cat].Data[ParamName]);
                }
            }
            int newLen = 0;
            if (!string.IsNullOrWhiteSpace(value) && !rs.Any(x => x.Equals(value)))
            {
                rs.Insert(0, value);
                newLen++;
            }
            // The history is saved before it is trimmed, so the stored list can be longer than the
            // shown one, up to Define.MAX_RECORD entries.
            if (App._SaveRecord)
            {
                UpdateDataRecord(vm_Main, cat, rs);
            }
            int count = rs.Count;
            if (count > keepCount + newLen)
            {
                rs.RemoveRange(keepCount + newLen, count - keepCount - newLen);
            }
            return rs;
        }

        /// <summary>
        /// Creates the Settings, Record and category entries as needed, then stores at most
        /// Define.MAX_RECORD values under ParamName. An existing list is cleared and refilled in
        /// place, so other references to that list see the new contents.
        /// </summary>
        private void UpdateDataRecord(VM_MainProperty main, string category, List<string> values)
        {
            List<string> dataSave = new List<string>();
            if (values?.Count > 0)
            {
                dataSave.AddRange(values);
            }
            int count = values.Count;
            if (count > Define.MAX_RECORD)
            {
                dataSave.RemoveRange(Define.MAX_RECORD, count - Define.MAX_RECORD);
            }
            if (main.Settings == null)
            {
                main.Settings = new DataSave();
            }
            if (main.Settings.Record == null)
            {
                main.Settings.Record = new Dictionary<string, DataRecord>();
            }
            if (!main.Settings.Record.ContainsKey(category))
            {
                main.Settings.Record.Add(category, new DataRecord(category));
            }
            if (!main.Settings.Record[category].Data.ContainsKey(ParamName))
            {
                main.Settings.Record[category].Data.Add(ParamName, dataSave);
            }
            else
            {
                main.Settings.Record[category].Data[ParamName].Clear();
                main.Settings.Record[category].Data[ParamName].AddRange(dataSave);
            }
        }

        /// <summary>
        /// For each ElementId parameter that holds an element type, lists that type's name and then
        /// its alternatives: every RebarCoverType in the document for a cover type, otherwise the
        /// ids from GetSimilarTypes. Each name is added once, and the result is sorted at the end.
        /// </summary>
        private List<string> GetListValueParameter(List<Parameter> lsParams, bool isCheckType)
        {
            List<string> res = new List<string>();
            DicElementIdValue = new Dictionary<string, ElementId>();
            foreach (Parameter p in lsParams)
            {
                if (p.StorageType == StorageType.ElementId)
                {
                    if (DocRevit.GetElement(p.AsElementId()) is ElementType type)
                    {
                        // Several parameters can hold the same type, or one a similar type of
                        // another already listed; each name is listed once.
                        if (!res.Contains(type.Name))
                        {
                            res.Add(type.Name);
                            DicElementIdValue.Add(type.Name, type.Id);
                        }
                        if (type is RebarCoverType)
                        {
                            List<Element> types = new FilteredElementCollector(DocRevit).WhereElementIsElementType().OfClass(typeof(RebarCoverType)).ToElements().ToList();
                            foreach (Element item in types)
                            {
                                if (!res.Contains(item.Name))
                                {
                                    res.Add(item.Name);
                                    DicElementIdValue.Add(item.Name, item.Id);
                                }
                            }
                        }
                        else
                        {
                            ICollection<ElementId> ids = type.GetSimilarTypes();
                            foreach (ElementId id in ids)
                            {
                                // When isCheckType is set, a similar type that the owning element
                                // cannot take is skipped.
                                if (isCheckType && !p.Element.IsValidType(id)) continue;
                                if (DocRevit.GetElement(id) is ElementType similarType && !res.Contains(similarType.Name))
                                {
                                    res.Add(similarType.Name);
                                    DicElementIdValue.Add(similarType.Name, id);
                                }
                            }
                        }
                    }
                }
            }
            res.Sort();
            return res;
        }

        /// <summary>
        /// Lists every level that Common.GetAllLevels returns for the level's document, each name
        /// once and in the order returned, with no sorting.
        /// </summary>
        private List<string> GetListValueParameter(Level level)
        {
            List<string> res = new List<string>();
            DicElementIdValue = new Dictionary<string, ElementId>();
            List<Level> levels = Common.GetAllLevels(level.Document, null).ToList();
            foreach (Level lv in levels)
            {
                if (!res.Contains(lv.Name))
                {
                    res.Add(lv.Name);
                    DicElementIdValue.Add(lv.Name, lv.Id);
                }
            }
            return res;
        }

        /// <summary>
        /// Used for rows built with isViewRangeLevel. Lists all levels and then appends the fixed
        /// entry "無限", mapped to InvalidElementId. For any other row the result is an empty list.
        /// </summary>
        private List<string> GetListValueParameter()
        {
            List<string> res = new List<string>();
            DicElementIdValue = new Dictionary<string, ElementId>();
            if (this.IsViewRangeLevel)
            {
                List<Level> levels = Common.GetAllLevels(DocRevit, null).ToList();
                foreach (Level lv in levels)
                {
                    if (!res.Contains(lv.Name))
                    {
                        res.Add(lv.Name);
                        DicElementIdValue.Add(lv.Name, lv.Id);
                    }
                }
                if (!res.Contains("無限"))
                {
                    res.Add("無限");
                    DicElementIdValue.Add("無限", ElementId.InvalidElementId);
                }
            }
            return res;
        }

        /// <summary>
        /// Picks the elements to list by parameter id or type: phases for the three PhaseParamId
        /// ids, phase filters, materials, or view templates. Any other parameter gets an empty
        /// list.
        /// </summary>
        private List<string> GetListValueParameter(Parameter param)
        {
            List<string> res = new List<string>();
            DicElementIdValue = new Dictionary<string, ElementId>();
            IList<Element> fecs = new List<Element>();
            if (param.Id.IntegerValue.Equals(PhaseParamIdA) ||
                param.Id.IntegerValue.Equals(PhaseParamIdB) ||
                param.Id.IntegerValue.Equals(PhaseParamIdC))
            {
                fecs = new FilteredElementCollector(DocRevit)
                    .OfClass(typeof(Phase))
                    .ToElements();
            }
            else if (param.Id.IntegerValue.Equals(PhaseFilterParamId))
            {
                fecs = new FilteredElementCollector(DocRevit)
                    .OfClass(typeof(PhaseFilter))
                    .ToElements();
            }
            else if (param.Definition.ParameterType == ParameterType.Material)
            {
                fecs = new FilteredElementCollector(DocRevit)
                    .OfClass(typeof(Material))
                    .ToElements();
            }
            else if (param.Id.IntegerValue.Equals(TemplateParamIdA) || param.Id.IntegerValue.Equals(TemplateParamIdB))
            {
                fecs = new FilteredElementCollector(DocRevit)
                    .OfClass(typeof(View))
                    .Cast<View>()
                    .Where(x => x.IsTemplate)
                    .ToArray();
            }
            foreach (Element element in fecs)
            {
                if (!res.Contains(element.Name))
                {
                    res.Add(element.Name);
                    DicElementIdValue.Add(element.Name, element.Id);
                }
            }
            // PhaseParamIdB adds "なし" at the end, mapped to InvalidElementId, without sorting.
            // PhaseParamIdA and PhaseParamIdC keep the collector's order.
            if (param.Id.IntegerValue.Equals(PhaseParamIdB) && !res.Contains("なし"))
            {
                res.Add("なし");
                DicElementIdValue.Add("なし", ElementId.InvalidElementId);
            }
            else if (param.Id.IntegerValue.Equals(PhaseFilterParamId)
                || param.Id.IntegerValue.Equals(TemplateParamIdA) || param.Id.IntegerValue.Equals(TemplateParamIdB))
            {
                // For phase filters and view templates the names are sorted first, and "なし" is
                // then put at the top.
                if (!res.Contains("なし"))
                {
                    res.Sort();
                    res.Insert(0, "なし");
                    DicElementIdValue.Add("なし", ElementId.InvalidElementId);
                }
            }
            else if (param.Definition.ParameterType == ParameterType.Material)
            {
                res.Sort();
            }
            return res;
        }
        #endregion
    }
}

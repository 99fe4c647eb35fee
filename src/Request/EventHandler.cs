/*
 * Performs the add-in's model edits and selection actions within Revit's API context. The request
 * dispatcher calls each action with the active application, UI document or document. Most actions
 * read their input from the view model held by App._UIProperty, so that window must already carry
 * a VM_MainProperty. Property edits go through EditProperty, which chooses the instance groups,
 * the type groups or both. Each value is written through UpdateValueProperty, and view-range rows
 * are collected for UpdateViewRange, all inside one transaction. Linked selection may switch to
 * another view and back; when it does, it skips the pick itself.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using B1CustomPropertyMULTI.Utilities;
using B1CustomPropertyMULTI.ViewModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace B1CustomPropertyMULTI.Request
{
    using View = Autodesk.Revit.DB.View;

    public class EventHandler
    {
        /// <summary>
        /// Writes the edited rows back to the model, then refreshes and re-enables the window.
        /// </summary>
        internal static void EditProperty(Document doc)
        {
            // Nothing happens unless the window's data context is the main view model. A null
            // App._UIProperty also stops here.
            if (!(App._UIProperty?.DataContext is VM_MainProperty vm_Main))
                return;

            // IsValidData warns about an unusable document and returns false when the chosen
            // groups are empty, so no transaction is opened.
            if (!IsValidData(doc, vm_Main))
                return;

            // The window stays disabled during the edit. It is re-enabled after either commit or
            // rollback, because the catch does not rethrow.
            App._UIProperty.IsEnabled = false;

            using (Transaction transaction = new Transaction(doc))
            {
                try
                {
                    transaction.Start("Update Property");

                    // ShowSelected decides what is written. "インスタンス" writes the instance groups to
                    // ElementSet, "タイプ" writes the type groups to TypeSet, and any other value
                    // writes both in the same transaction.
                    if (vm_Main.ShowSelected.Equals("インスタンス"))
                        EditProperty(vm_Main.VM_Groups, App._UIProperty.ElementSet);
                    else if (vm_Main.ShowSelected.Equals("タイプ"))
                        EditProperty(vm_Main.VM_GroupsType, App._UIProperty.TypeSet);
                    else
                    {
                        EditProperty(vm_Main.VM_Groups, App._UIProperty.ElementSet);
                        EditProperty(vm_Main.VM_GroupsType, App._UIProperty.TypeSet);
                    }

                    // One commit covers every parameter set above, and an exception anywhere rolls
                    // all of them back together.
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    if (transaction.HasStarted())
                        transaction.RollBack();
                    Common.ShowException(ex);
                }
            }

            App._UIProperty.ShowProperty(true);
            App._UIProperty.IsEnabled = true;
        }

        /// <summary>
        /// Writes one group collection against one element set. View-template rows also copy their
        /// value into a string parameter on each element. View-range rows without Revit parameters
        /// are gathered per group and applied to plan views. All other rows go through
        /// UpdateValueProperty.
        /// </summary>
        private static void EditProperty(System.Collections.ObjectModel.ObservableCollection<VM_Group> datas, List<Data.DataElement> elemsSet)
        {
            // These built-in parameters serve only to obtain their display labels. The labels are
            // compared with ParamName to recognise the view-range and view-template rows.
            const BuiltInParameter viewRange = (BuiltInParameter)(-1005162);
            const BuiltInParameter viewTemplate = (BuiltInParameter)(-1005176);
            string sViewRange = LabelUtils.GetLabelFor(viewRange);
            string sViewTemplate = LabelUtils.GetLabelFor(viewTemplate);

            foreach (VM_Group group in datas)
            {
                // Groups whose property list is null or empty are skipped.
                if (group.VM_Properties?.Count > 0)
                {
                    // This list is rebuilt for each group, so each group's view-range rows are
                    // applied separately.
                    List<VM_Property> propertiesViewRange = new List<VM_Property>();

                    foreach (VM_Property property in group.VM_Properties)
                    {
                        // Rows without a name are ignored. A null value becomes an empty string,
                        // so the later Equals and TryParse calls always receive a string.
                        if (string.IsNullOrEmpty(property.ParamName))
                            continue;

                        if (string.IsNullOrEmpty(property.ParamValue))
                            property.ParamValue = string.Empty;

                        if (property.ParamName.Equals(sViewTemplate))
                        {
                            // The history parameter is written only when the template value is
                            // non-blank and not "なし". This happens even for a read-only row,
                            // because the read-only check comes after this block.
                            if (!string.IsNullOrWhiteSpace(property.ParamValue) && !string.Equals(property.ParamValue, "なし"))
                            {
                                foreach (Data.DataElement item in elemsSet)
                                {
                                    Parameter historyParameter = item.Element.LookupParameter("ビューテンプレート履歴");
                                    // Elements that lack the parameter, or have it read-only or
                                    // not string-typed, are passed over without error.
                                    if ((historyParameter is not null) && !historyParameter.IsReadOnly)
                                    {
                                        if (historyParameter.StorageType == StorageType.String)
                                            historyParameter.Set(property.ParamValue);
                                    }
                                }
                            }
                        }

                        // Read-only rows are neither written nor collected for the view range.
                        if (property.IsReadOnly)
                            continue;

                        // A row joins the view-range batch only if it has a non-blank value and no
                        // backing Revit parameters. A view-range row that does carry ParamsRevit
                        // is written through UpdateValueProperty like any other row.
                        if (!string.IsNullOrWhiteSpace(property.ParamValue) && property.ParamName.Equals(sViewRange)
                            && property.ParamsRevit == null && !property.IsReadOnly)
                            propertiesViewRange.Add(property);
                        else
                            UpdateValueProperty(property);
                    }

                    // The batch is skipped when the element set is null or empty.
                    if (propertiesViewRange.Count > 0 && elemsSet?.Count > 0)
                        UpdateViewRange(propertiesViewRange, elemsSet);
                }
            }
        }

        /// <summary>
        /// Applies view-range rows to each ViewPlan in the set and ignores all other element kinds.
        /// Each row's NameMapping picks one of four plan planes and whether to set its level or its
        /// offset.
        /// </summary>
        private static void UpdateViewRange(List<VM_Property> propertiesViewRange, List<Data.DataElement> elemsSet)
        {
            // The display length unit comes from the first element's document. Typed offsets are
            // converted with it before being set.
            var dut = Utilities.UnitConvert.GetDisplayLengthUnitType(elemsSet.FirstOrDefault()?.Element.Document);

            foreach (Data.DataElement element in elemsSet)
            {
                if (element.Element is ViewPlan viewPlan)
                {
                    // Each plan's view range is read once, changed in memory for all rows, and
                    // written back once.
                    PlanViewRange planViewRange = viewPlan.GetViewRange();

                    foreach (VM_Property property in propertiesViewRange)
                    {
                        ElementId elemId = ElementId.InvalidElementId;
                        double value = double.NaN;

                        // Level rows look up the typed value in DicElementIdValue and are skipped
                        // if it is absent. Offset rows must parse as a double or they are skipped.
                        if (property.IsViewRangeLevel)
                        {
                            if (!property.DicElementIdValue.ContainsKey(property.ParamValue))
                                continue;
                            else
                                elemId = property.DicElementIdValue[property.ParamValue];
                        }
                        else
                        {
                            if (!double.TryParse(property.ParamValue, out double val))
                                continue;

                            value = UnitConvert.ConvertToInternal(val, dut);
                        }

                        // A mapping that matches none of the eight names leaves this row without
                        // effect.
                        if (property.NameMapping.Equals("上レベル"))
                            planViewRange.SetLevelId(PlanViewPlane.TopClipPlane, elemId);
                        else if (property.NameMapping.Equals("上オフセット"))
                            planViewRange.SetOffset(PlanViewPlane.TopClipPlane, value);
                        else if (property.NameMapping.Equals("断面レベル"))
                            planViewRange.SetLevelId(PlanViewPlane.CutPlane, elemId);
                        else if (property.NameMapping.Equals("断面オフセット"))
                            planViewRange.SetOffset(PlanViewPlane.CutPlane, value);
                        else if (property.NameMapping.Equals("下レベル"))
                            planViewRange.SetLevelId(PlanViewPlane.BottomClipPlane, elemId);
                        else if (property.NameMapping.Equals("下オフセット"))
                            planViewRange.SetOffset(PlanViewPlane.BottomClipPlane, value);
                        else if (property.NameMapping.Equals("ビューの奥行きレベル"))
                            planViewRange.SetLevelId(PlanViewPlane.ViewDepthPlane, elemId);
                        else if (property.NameMapping.Equals("ビューの奥行きオフセット"))
                            planViewRange.SetOffset(PlanViewPlane.ViewDepthPlane, value);
                    }
                    // The combined changes are stored here, inside the caller's transaction.
                    viewPlan.SetViewRange(planViewRange);
                }
            }
        }

        /// <summary>
        /// Posts a built-in Revit command by its numeric id when the application allows it. A
        /// posted command runs only after this handler returns. Any exception is swallowed.
        /// </summary>
        internal static void EditType(UIApplication uiApp)
        {
            try
            {
                RevitCommandId commandId = RevitCommandId.LookupPostableCommandId((PostableCommand)3302);

                if (uiApp.CanPostCommand(commandId))
                    uiApp.PostCommand(commandId);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Warns and returns false when the document fails Common.IsValidDocument. Otherwise it
        /// returns true only when the groups chosen by ShowSelected are non-empty; the combined
        /// mode needs either set. A null collection counts as empty, because a lifted comparison
        /// with null yields false.
        /// </summary>
        private static bool IsValidData(Document doc, VM_MainProperty vm_Main)
        {
            if (!Common.IsValidDocument(doc))
            {
                Common.ShowWarning("データが無効です。ロックされているか、読み取り専用です 。", "警告");
                return false;
            }

            if (vm_Main.ShowSelected.Equals("インスタンス"))
                return vm_Main.VM_Groups?.Count > 0;
            else if (vm_Main.ShowSelected.Equals("タイプ"))
                return vm_Main.VM_GroupsType?.Count > 0;

            return vm_Main.VM_Groups?.Count > 0 || vm_Main.VM_GroupsType?.Count > 0;
        }

        /// <summary>
        /// Writes the row's text to each of its Revit parameters, converting by storage type. Null
        /// or read-only parameters are skipped, and a row with no parameters writes nothing.
        /// </summary>
        private static void UpdateValueProperty(VM_Property vm_Property)
        {
            if (vm_Property?.ParamsRevit?.Count > 0)
            {
                foreach (Parameter param in vm_Property.ParamsRevit)
                {
                    if (param is null || param.IsReadOnly)
                        continue;

                    string value = vm_Property.ParamValue;
                    ParameterType type = param.Definition.ParameterType;
                    StorageType storageType = param.StorageType;

                    switch (storageType)
                    {
                        case StorageType.None:
                            param.Set(value);
                            break;

                        case StorageType.Integer: //バイナリー値，整数
                            // Yes/No parameters take 1 or 0 from IsChecked, not from the text.
                            if (type == ParameterType.YesNo)
                            {
                                if (vm_Property.IsChecked)
                                    param.Set(1);
                                else
                                    param.Set(0);
                            }
                            else
                            {
                                int idParam = param.Id.IntegerValue;

                                // For the workset parameter the text is a workset name. It is
                                // matched exactly among the document's worksets and that workset's
                                // integer id is stored; with no match, the parameter is left
                                // unchanged.
                                if (idParam.Equals((int)BuiltInParameter.ELEM_PARTITION_PARAM))
                                {
                                    Workset workset = new FilteredWorksetCollector(param.Element.Document).ToWorksets().FirstOrDefault(
                                        x => x.Name.Equals(vm_Property.ParamValue));

                                    if (workset is not null)
                                        param.Set(workset.Id.IntegerValue);
                                }
                                else
                                {
                                    // Other integers are converted from display units and then
                                    // cast, which truncates toward zero: 2.7 becomes 2 and -2.7
                                    // becomes -2.
                                    int valInt = (int)UnitConvert.ConvertDisplayToInternalValue(value, param);
                                    param.Set(valInt);
                                }
                            }
                            break;

                        case StorageType.Double: //数，距離，面積，体積，勾配角度，回転角度
                            // The display text is converted using the parameter's own units before
                            // being set.
                            double valLength = UnitConvert.ConvertDisplayToInternalValue(value, param);
                            param.Set(valLength);
                            break;

                        case StorageType.String: //文字列
                            param.Set(value);
                            break;

                        case StorageType.ElementId: //要素 ID
                            // The displayed text is resolved to an id through DicElementIdValue.
                            // Unknown text leaves the parameter as it was.
                            if (vm_Property.DicElementIdValue?.Count > 0 && vm_Property.DicElementIdValue.ContainsKey(vm_Property.ParamValue))
                                param.Set(vm_Property.DicElementIdValue[vm_Property.ParamValue]);

                            break;
                        default:
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// When the document is valid, not read-only and not inside a transaction, this activates
        /// another view and then returns to the active one, without picking here. Otherwise it
        /// picks at once. Exceptions are swallowed.
        /// </summary>
        internal static void SelectLinkedElem(UIDocument uiDoc)
        {
            bool selectLinked = false;
            try
            {
                if (uiDoc is not null
                    && uiDoc.IsValidObject
                    && uiDoc.Document.IsValidObject
                    && !uiDoc.Document.IsModifiable
                    && !uiDoc.Document.IsReadOnly
                    )
                {
                    View activeView = uiDoc.ActiveGraphicalView;
                    View temView = null;

                    // An already open view other than the active one is preferred. Failing that,
                    // the first non-template view of an accepted type is used and its id is kept
                    // in App._TemViewId. An open view found first leaves _TemViewId untouched.
                    var viewOpens = uiDoc.GetOpenUIViews().Where(x => !x.ViewId.Equals(activeView.Id));
                    if (viewOpens != null && viewOpens.Count() > 0
                        && uiDoc.Document.GetElement(viewOpens.First().ViewId) is View view)
                    {
                        temView = view;
                    }
                    else
                    {
                        var views = new FilteredElementCollector(uiDoc.Document).OfClass(typeof(Autodesk.Revit.DB.View)).Cast<View>().
                            Where(x => !x.Id.Equals(activeView.Id) && !x.IsTemplate && IsValidViewType(x));

                        if (views != null && views.Count() > 0)
                        {
                            temView = views.First();
                            App._TemViewId = temView.Id;
                        }
                    }

                    if (temView is not null)
                    {
                        // The active view id is recorded before the switch. The view is then
                        // changed to temView and straight back.
                        App._SelectViewId = activeView.Id;
                        uiDoc.ActiveView = temView;
                        uiDoc.ActiveView = activeView;

                        selectLinked = true;
                    }
                }

                // The direct pick runs when the document checks fail or no other view is found.
                if (!selectLinked)
                {
                    PickLinkedElem(uiDoc);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The linked pick itself; App runs it too once the view switch above has come back.
        /// </summary>
        internal static void PickLinkedElem(UIDocument uiDoc)
        {
            // Without the main view model nothing is picked. A picked link instance switches to
            // the link document with the linked element's id. A cancelled pick, or a pick on a
            // host element, passes the host document with an empty id list.
            if (App._UIProperty?.DataContext is VM_MainProperty vm_Main)
            {
                bool isLinked = false;
                Document document = uiDoc.Document;
                List<ElementId> _idsBase = new List<ElementId>();

                Reference refSelect = Common.PickLinkedElem(uiDoc);

                if (refSelect is not null)
                {
                    if (document.GetElement(refSelect) is RevitLinkInstance linkedInstance)
                    {
                        document = linkedInstance.GetLinkDocument();
                        _idsBase.Add(refSelect.LinkedElementId);
                        isLinked = true;
                    }
                }

                // The flag is false unless the pick landed on a link instance.
                App._UIProperty.IsLinkedElement = isLinked;
                vm_Main.InitElementSelected(document, _idsBase);
            }
        }

        /// <summary>
        /// True only for the seven listed view types; this filter chooses the fallback view to
        /// switch to.
        /// </summary>
        private static bool IsValidViewType(View view)
        {
            return view.ViewType == ViewType.AreaPlan || view.ViewType == ViewType.CeilingPlan || view.ViewType == ViewType.EngineeringPlan ||
                view.ViewType == ViewType.FloorPlan || view.ViewType == ViewType.Section || view.ViewType == ViewType.Detail ||
                view.ViewType == ViewType.ThreeD;
        }

        /// <summary>
        /// Selects the window's IdsShow elements. It warns and stops on an invalid document, does
        /// nothing when the list is null or empty, and swallows exceptions.
        /// </summary>
        internal static void SelectElem(UIDocument uiDoc)
        {
            try
            {
                if (!Common.IsValidDocument(uiDoc?.Document))
                {
                    Common.ShowWarning("データが無効です。ロックされているか、読み取り専用です 。", "警告");
                    return;
                }

                if (App._UIProperty?.IdsShow?.Count > 0)
                {
                    var ids = App._UIProperty.IdsShow;

                    uiDoc.Selection.SetElementIds(ids);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Selects the same IdsShow elements as SelectElem and also brings them into view with
        /// ShowElements.
        /// </summary>
        internal static void ShowElem(UIDocument uiDoc)
        {
            try
            {
                if (!Common.IsValidDocument(uiDoc?.Document))
                {
                    Common.ShowWarning("データが無効です。ロックされているか、読み取り専用です 。", "警告");
                    return;
                }

                if (App._UIProperty?.IdsShow?.Count > 0)
                {
                    var ids = App._UIProperty.IdsShow;

                    uiDoc.Selection.SetElementIds(ids);
                    uiDoc.ShowElements(ids);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Stores each project setting as indented JSON in an instance placed in a drafting view.
        /// Stored entries whose setting no longer exists are then deleted. It returns without a
        /// transaction when there is no document, no view model or no project setting.
        /// </summary>
        internal static void SaveDataToProject(Document doc)
        {
            if (doc is null || !(App._UIProperty?.DataContext is VM_MainProperty vm_Main) || !(vm_Main.Settings?.SettingProject?.Count > 0))
                return;

            using (Transaction transaction = new Transaction(doc))
            {
                try
                {
                    transaction.Start("Save data");

                    // If either the symbol or the drafting view is null, the transaction commits
                    // with no changes.
                    var symbol = UtilitiesData.LoadSaveFamily(doc);
                    var draftingView = UtilitiesData.GetDraftingSave(doc);

                    if (symbol is not null && draftingView is not null)
                    {
                        // Ignoring reference loops lets setting objects that refer back to each
                        // other serialize instead of throwing.
                        var settings = new JsonSerializerSettings
                        {
                            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                        };
                        var instances = UtilitiesData.GetAllSaveSettingInstance(doc, draftingView);
                        var settingsProject = vm_Main.Settings.SettingProject;

                        int index = 0;
                        foreach (var setting in settingsProject)
                        {
                            var json = JsonConvert.SerializeObject(setting, Formatting.Indented, settings);

                            // An existing instance for the setting name has its "Value"
                            // overwritten; otherwise a new instance is created. index counts only
                            // the new ones.
                            var instance = UtilitiesData.GetSaveSettingInstance(instances, setting.SettingName);
                            if (instance is not null)
                            {
                                UtilitiesProperty.SetParameterValueByName(instance, "Value", json);
                            }
                            else
                            {
                                UtilitiesData.CreateNewInstanceSaveData(draftingView, symbol, setting.SettingName, json, instances, index);
                                index++;
                            }
                        }

                        foreach (var item in instances)
                        {
                            // Instances that are no longer valid objects are skipped.
                            if (!item.IsValidObject)
                                continue;

                            Parameter pKey = item.GetParameters("Key")?.FirstOrDefault();
                            Parameter pName = item.GetParameters("Name")?.FirstOrDefault();

                            if (pKey is not null
                                && pKey.StorageType == StorageType.String
                                && pName is not null
                                && pName.StorageType == StorageType.String
                                )
                            {
                                string key = pKey.AsString();
                                string valueName = pName.AsString();

                                if (!string.IsNullOrWhiteSpace(key)
                                    && key.Equals("B1CustomProperty")
                                    )
                                {
                                    // An entry with a blank Name, or a Name not among the current
                                    // settings, is deleted. Example: settings "A" and "B" with
                                    // stored "A" and "C" delete only "C".
                                    if (string.IsNullOrWhiteSpace(valueName)
                                        || !settingsProject.Any(x => x.SettingName.Equals(valueName))
                                        )
                                    {
                                        doc.Delete(item.Id);
                                    }
                                }
                            }
                        }
                    }

                    transaction.Commit();
                }
                catch (Exception)
                {
                    if (transaction.HasStarted())
                        transaction.RollBack();
                }
            }
        }

        /// <summary>
        /// Changes every element in ElementSet to the type id mapped from TypeSelected. It returns
        /// early, without refreshing, when that key is blank or missing from TypeSelector.
        /// </summary>
        internal static void TypeSelector(Document doc)
        {
            if (!(App._UIProperty?.DataContext is VM_MainProperty vm_Main) || string.IsNullOrWhiteSpace(vm_Main.TypeSelected)
                || vm_Main.TypeSelector is null || !vm_Main.TypeSelector.ContainsKey(vm_Main.TypeSelected))
                return;

            using (Transaction transaction = new Transaction(doc))
            {
                try
                {
                    ElementId idType = vm_Main.TypeSelector[vm_Main.TypeSelected];

                    transaction.Start("Type selector");

                    // One failing ChangeTypeId rolls back the whole batch and shows the exception.
                    foreach (Data.DataElement data in App._UIProperty.ElementSet)
                    {
                        data.Element.ChangeTypeId(idType);
                    }

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    if (transaction.HasStarted())
                        transaction.RollBack();
                    Common.ShowException(ex);
                }
            }

            App._UIProperty.ShowProperty(false);
        }
    }
}

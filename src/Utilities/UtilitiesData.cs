using Autodesk.Revit.DB;
using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.Request;
using B1CustomPropertyMULTI.ViewModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace B1CustomPropertyMULTI.Utilities
{
    using View = Autodesk.Revit.DB.View;

    /// <summary>
    /// Where the settings are kept. Local: a JSON list in the settings folder, each save keeping
    /// the file it replaces as a backup beside it, and the record file. Project: one instance of the
    /// storage family per setting in a drafting view, with the text parameters Key, Name and Value.
    /// </summary>
    public class UtilitiesData
    {
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        private static string LocalSettingPath => Path.Combine(App._SaveFolderPath, Define.NAME_FILE_SETTING + Define.JSON_EXTENSION);

        /// <summary>
        /// The local list, the active document's project list and the record; what is missing
        /// gives empty lists.
        /// </summary>
        public static DataSave GetSettingData()
        {
            var data = new DataSave();
            data.SettingLocal = GetSettingDataJson(LocalSettingPath) ?? data.SettingLocal;

            string recordPath = Path.Combine(App._SaveFolderPath, Define.NAME_FILE_RECORD + Define.JSON_EXTENSION);
            if (File.Exists(recordPath))
                data.Record = JsonConvert.DeserializeObject<Dictionary<string, DataRecord>>(File.ReadAllText(recordPath)) ?? data.Record;

            Document doc = App._UIApp?.ActiveUIDocument?.Document;
            View view = doc == null ? null : FindDraftingSave(doc);
            if (view != null)
            {
                foreach (FamilyInstance instance in GetAllSaveSettingInstance(doc, view))
                {
                    if (instance.LookupParameter(Define.DATA_PARAMETER_KEY)?.AsString() != Define.DATA_PROJECT_KEY) continue;
                    var setting = JsonConvert.DeserializeObject<DataSetting>(instance.LookupParameter(Define.DATA_PARAMETER_VALUE)?.AsString() ?? string.Empty);
                    if (setting != null) data.SettingProject.Add(setting);
                }
            }
            return data;
        }

        public static bool SaveSettingData()
        {
            bool isLocalSaved = SaveSettingData(true);
            return SaveSettingData(false) && isLocalSaved;
        }

        /// <summary>
        /// Local: writes the panel's local list to the file. Project: asks the panel's external
        /// event to write the project list into the document.
        /// </summary>
        public static bool SaveSettingData(bool isLocal)
        {
            if (!(App._UIProperty?.DataContext is VM_MainProperty vm_Main) || vm_Main.Settings == null) return false;
            if (!isLocal)
            {
                App._UIProperty.MakeRequest(RequestId.SaveProjectData);
                return true;
            }

            string path = LocalSettingPath;
            if (File.Exists(path))
            {
                string backup = $"{Define.NAME_FILE_SETTING}_{DateTime.Now:yyyyMMddHHmmssfffffff}{Define.JSON_EXTENSION}";
                File.Copy(path, Path.Combine(App._SaveFolderPath, backup));
            }
            return SaveSettingToFile(vm_Main.Settings.SettingLocal, path);
        }

        public static bool SaveSettingToFile(List<DataSetting> settings, string path)
        {
            if (Common.IsFileInUse(path)) return false;
            File.WriteAllText(path, JsonConvert.SerializeObject(settings, Formatting.Indented, JsonSettings));
            return true;
        }

        /// <summary>
        /// A missing file gives an empty list; an empty file gives null.
        /// </summary>
        public static List<DataSetting> GetSettingDataJson(string path)
        {
            if (!File.Exists(path)) return new List<DataSetting>();
            return JsonConvert.DeserializeObject<List<DataSetting>>(File.ReadAllText(path));
        }

        /// <summary>
        /// The backups of the local settings file, oldest first.
        /// </summary>
        public static List<string> GetSaveSettingFiles()
        {
            if (!Directory.Exists(App._SaveFolderPath)) return new List<string>();
            return Directory.GetFiles(App._SaveFolderPath, Define.NAME_FILE_SETTING + "_*" + Define.JSON_EXTENSION).OrderBy(x => x).ToList();
        }

        /// <summary>
        /// Deletes the backups after the first number of them.
        /// </summary>
        public static void RemoveTemBackupSetting(int number)
        {
            foreach (string path in GetSaveSettingFiles().Skip(number)) File.Delete(path);
        }

        /// <summary>
        /// The storage type in the document, else loaded from the family file; activated. Needs an
        /// open transaction.
        /// </summary>
        public static FamilySymbol LoadSaveFamily(Document doc)
        {
            FamilySymbol symbol = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .FirstOrDefault(x => x.Name == Define.DATA_NAME_SYMBOL);
            if (symbol == null && doc.LoadFamily(App._SaveFamilyPath, out Family family))
                symbol = doc.GetElement(family.GetFamilySymbolIds().First()) as FamilySymbol;
            if (symbol == null)
            {
                Common.ShowWarning(Define.MSG_ERROR_LOAD_FAMILY);
                return null;
            }
            if (!symbol.IsActive) symbol.Activate();
            return symbol;
        }

        /// <summary>
        /// The storage drafting view, created with a drafting view type of its own when missing
        /// (needs an open transaction); null when the document has no drafting view type.
        /// </summary>
        public static ViewDrafting GetDraftingSave(Document doc)
        {
            ViewDrafting view = FindDraftingSave(doc);
            if (view != null) return view;

            var types = new FilteredElementCollector(doc).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>()
                .Where(x => x.ViewFamily == ViewFamily.Drafting).ToList();
            ElementType type = types.FirstOrDefault(x => x.Name == Define.DATA_NAME_DRAFTING_VIEW_FAMILY_TYPE)
                ?? types.FirstOrDefault()?.Duplicate(Define.DATA_NAME_DRAFTING_VIEW_FAMILY_TYPE);
            if (type == null) return null;

            view = ViewDrafting.Create(doc, type.Id);
            view.Name = Define.DATA_NAME_DRAFTING_VIEW;
            return view;
        }

        public static List<FamilyInstance> GetAllSaveSettingInstance(Document doc, View view)
        {
            return new FilteredElementCollector(doc, view.Id).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().ToList();
        }

        public static FamilyInstance GetSaveSettingInstance(List<FamilyInstance> instances, string name)
        {
            return instances.FirstOrDefault(x => x.IsValidObject && x.LookupParameter(Define.DATA_PARAMETER_NAME)?.AsString() == name);
        }

        /// <summary>
        /// Places a new storage instance for the setting below the ones placed before it in this
        /// save, fills its Key, Name and Value and adds it to instances.
        /// </summary>
        public static void CreateNewInstanceSaveData(View view, FamilySymbol symbol, string name, string json, List<FamilyInstance> instances, int index)
        {
            FamilyInstance instance = view.Document.Create.NewFamilyInstance(new XYZ(0, -index, 0), symbol, view);
            UtilitiesProperty.SetParameterValueByName(instance, Define.DATA_PARAMETER_KEY, Define.DATA_PROJECT_KEY);
            UtilitiesProperty.SetParameterValueByName(instance, Define.DATA_PARAMETER_NAME, name);
            UtilitiesProperty.SetParameterValueByName(instance, Define.DATA_PARAMETER_VALUE, json);
            instances.Add(instance);
        }

        private static ViewDrafting FindDraftingSave(Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(ViewDrafting)).Cast<ViewDrafting>()
                .FirstOrDefault(x => x.Name == Define.DATA_NAME_DRAFTING_VIEW);
        }
    }
}

/*
 * Plain data types hold per-category property display settings and are serialized with
 * Newtonsoft.Json. A DataSave holds local and project DataSetting lists plus string-keyed
 * DataRecord entries. Each DataSetting maps keys to DataCategory objects. Each DataCategory keeps
 * separate instance and type DataGroup dictionaries, and each group lists DataProperty formatting
 * such as font, size, bold and RGB color. DataElement wraps a live Revit element, and
 * DataCategory.DataElements is excluded from JSON, so it exists only at run time.
 * LinkedElementFilter restricts picking to references that resolve to link instances.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace B1CustomPropertyMULTI.Data
{
    public class DataElement
    {
        public Element Element { get; set; }
        public int ElementId { get; set; }
        public string CategoryName { get; set; }
        public List<string> Properties { get; set; }
        public List<string> TypeProperties { get; set; }

        public DataElement(Element elem, string category = null)
        {
            Element = elem;
            // The id is copied once here, so reassigning Element later leaves ElementId stale.
            ElementId = Element.Id.IntegerValue;
            // An explicit category argument wins; otherwise the element's category name is used,
            // which is null when the element has no category.
            CategoryName = category ?? elem.Category?.Name;
        }

        public override string ToString()
        {
            return Element.Name;
        }
    }

    public class DataGroup
    {
        public string GroupName { get; set; }
        public List<DataProperty> Properties { get; set; }

        public DataGroup(string name)
        {
            GroupName = name;
            Properties = new List<DataProperty>();
        }

        /// <summary>
        /// Used during deserialization; Properties stays null unless the JSON supplies it, which is
        /// why Clone guards against null.
        /// </summary>
        [JsonConstructor]
        public DataGroup()
        {
        }

        public DataGroup Clone()
        {
            // The name constructor gives the copy its own empty list, so the properties are
            // deep-copied rather than shared.
            var c = new DataGroup(GroupName);

            // A null list makes the lifted comparison false, so a group without properties clones
            // to an empty list.
            if (Properties?.Count > 0)
            {
                foreach (var p in Properties)
                {
                    c.Properties.Add(p.Clone());
                }   
            }

            return c;
        }

        public override string ToString()
        {
            return GroupName;
        }
    }

    public class DataCategory
    {
        public string CategoryName { get; set; }
        public string DisplayName { get; set; }
        public Dictionary<string, DataGroup> GroupsInstance { get; set; }
        public Dictionary<string, DataGroup> GroupsType { get; set; }

        /// <summary>
        /// Not serialized, so a deserialized category has DataElements null until code assigns it.
        /// </summary>
        [JsonIgnore]
        public List<DataElement> DataElements { get; set; }

        public DataCategory(string name)
        {
            CategoryName = name;
            DisplayName = name;
            DataElements = new List<DataElement>();
            GroupsInstance = new Dictionary<string, DataGroup>();
            GroupsType = new Dictionary<string, DataGroup>();
        }

        [JsonConstructor]
        public DataCategory()
        {
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class DataProperty
    {
        public string Name { get; set; }
        public string NameMapping{ get; set; }
        public bool IsParameter { get; set; }
        public string Font { get; set; }
        public double Size { get; set; }
        public string Bold { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public DataProperty(string name)
        {
            Name = name;
            // The flag is the negation of Utilities.Common.IsExtendProperty for the name.
            IsParameter = !Utilities.Common.IsExtendProperty(name);
            Font = "Microsoft Sans Serif";
            Size = Utilities.Define.DEFAULT_SIZE;
            Bold = "False";
            R = 0;
            G = 0;
            B = 0;
        }

        /// <summary>
        /// Deserialized properties get size 10 when the JSON omits Size, while Font and Bold stay
        /// null.
        /// </summary>
        [JsonConstructor]
        public DataProperty()
        {
            Size = 10;
        }

        public DataProperty Clone()
        {
            // Going through the name constructor recomputes IsParameter from Name instead of
            // copying the source value.
            return new DataProperty(Name)
            {
                NameMapping = NameMapping,
                Font = Font,
                Size = Size,
                Bold = Bold,
                R = R,
                G = G,
                B = B
            };
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class DataSave
    {
        public List<DataSetting> SettingLocal { get; set; }
        public List<DataSetting> SettingProject { get; set; }
        public Dictionary<string, DataRecord> Record { get; set; }

        /// <summary>
        /// With only this constructor, all three collections start non-null, including after
        /// deserialization.
        /// </summary>
        public DataSave()
        {
            SettingLocal = new List<DataSetting>();
            SettingProject = new List<DataSetting>();
            Record = new Dictionary<string, DataRecord>();
        }
    }

    public class DataRecord
    {
        public string CategoryName { get; set; }
        public Dictionary<string, List<string>> Data { get; set; }

        public DataRecord(string name)
        {
            CategoryName = name;
            Data = new Dictionary<string, List<string>>();
        }
    }

    public class LinkedElementFilter : ISelectionFilter
    {
        /// <summary>
        /// Every element passes here; the real filtering happens in AllowReference.
        /// </summary>
        public bool AllowElement(Element elem)
        {
            return true;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            // The null-conditional chain yields null when App._UIApp is not yet set, and the pick
            // is then rejected.
            var element = App._UIApp?.ActiveUIDocument.Document.GetElement(reference);
            if (element is RevitLinkInstance)
                return true;

            return false;
        }
    }

    public class DataSetting
    {
        public string SettingName { get; set; }
        public int NumberRecord { get; set; }
        public Dictionary<string, DataCategory> DataCategory { get; set; }

        /// <summary>
        /// The dictionary is stored as given, so later changes through the caller's reference show
        /// up in this setting.
        /// </summary>
        public DataSetting(string name, Dictionary<string, DataCategory> data, int numberRecord)
        {
            SettingName = name;
            DataCategory = data;
            NumberRecord = numberRecord;
        }

        /// <summary>
        /// New named settings start with no categories and a record count of 10.
        /// </summary>
        public DataSetting(string name)
        {
            SettingName = name;
            DataCategory = new Dictionary<string, DataCategory>();
            NumberRecord = 10;
        }

        /// <summary>
        /// For deserialization only; NumberRecord stays 0 and DataCategory null if the JSON omits
        /// them.
        /// </summary>
        [JsonConstructor]
        public DataSetting()
        {
        }

        public override string ToString()
        {
            return SettingName;
        }
    }
}

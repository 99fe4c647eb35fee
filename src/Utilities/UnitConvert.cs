using Autodesk.Revit.DB;
using System;
using System.Linq;

namespace B1CustomPropertyMULTI.Utilities
{
    /// <summary>
    /// Conversions between Revit's internal units and the units the document shows, and between
    /// parameter values and the text the panel shows and compares.
    /// </summary>
    public class UnitConvert
    {
        /// <summary>
        /// The document's display unit for length; none (null) without a document.
        /// </summary>
        public static ForgeTypeId GetDisplayLengthUnitType(Document doc)
        {
            return doc?.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId();
        }

        /// <summary>
        /// With no unit the value is taken as it is.
        /// </summary>
        public static double ConvertToInternal(double value, ForgeTypeId unit)
        {
            return unit == null ? value : UnitUtils.ConvertToInternalUnits(value, unit);
        }

        public static double ConvertFromInternal(double value, ForgeTypeId unit)
        {
            return unit == null ? value : UnitUtils.ConvertFromInternalUnits(value, unit);
        }

        /// <summary>
        /// Numbers are shown in the parameter's display unit, rounded to 3 decimals like the view
        /// range offsets; Yes/No as "1" or "0"; the workset by its name; an element id by the name
        /// the drop-down lists, "なし" when the id is invalid.
        /// </summary>
        public static string ConvertInternalValueToDisplay(Parameter param, Document doc)
        {
            switch (param.StorageType)
            {
                case StorageType.Double:
                    return Math.Round(UnitUtils.ConvertFromInternalUnits(param.AsDouble(), param.GetUnitTypeId()), 3).ToString();
                case StorageType.Integer:
                    if (param.Id.IntegerValue == (int)BuiltInParameter.ELEM_PARTITION_PARAM)
                        return new FilteredWorksetCollector(doc).FirstOrDefault(x => x.Id.IntegerValue == param.AsInteger())?.Name ?? string.Empty;
                    return param.AsInteger().ToString();
                case StorageType.String:
                    return param.AsString() ?? string.Empty;
                case StorageType.ElementId:
                    ElementId id = param.AsElementId();
                    if (id == ElementId.InvalidElementId) return Define.NONE;
                    return doc.GetElement(id)?.Name ?? string.Empty;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Text that is not a number keeps the parameter's current value, so a blank shared value
        /// leaves each element as it is.
        /// </summary>
        public static double ConvertDisplayToInternalValue(string value, Parameter param)
        {
            if (!double.TryParse(value, out double number))
                return param.StorageType == StorageType.Integer ? param.AsInteger() : param.AsDouble();
            return param.StorageType == StorageType.Double ? UnitUtils.ConvertToInternalUnits(number, param.GetUnitTypeId()) : number;
        }
    }
}

using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace B1CustomPropertyMULTI.Utilities
{
    public class UtilitiesProperty
    {
        /// <summary>
        /// The value of a panel-added property: the element ID, the location point in the display
        /// length unit, or the rotation in degrees. Anything else, or no element, gives "".
        /// </summary>
        public static string GetValueExtendProperty(string name, Element elem)
        {
            if (elem == null) return string.Empty;
            if (string.Equals(name, Define.PROPERTY_ID)) return elem.Id.IntegerValue.ToString();
            if (elem.Location is LocationPoint location)
            {
                if (string.Equals(name, Define.PROPERTY_LOCATION))
                {
                    var unit = UnitConvert.GetDisplayLengthUnitType(elem.Document);
                    var point = new[] { location.Point.X, location.Point.Y, location.Point.Z };
                    return "(" + string.Join(", ", point.Select(x => Math.Round(UnitConvert.ConvertFromInternal(x, unit), 3))) + ")";
                }
                if (string.Equals(name, Define.PROPERTY_ROTATE))
                    return Math.Round(UnitConvert.ConvertFromInternal(location.Rotation, UnitTypeId.Degrees), 3).ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// The names of the element's parameters, once each; none for a null element.
        /// </summary>
        public static List<string> GetParamNameOfElement(Element elem)
        {
            var names = new List<string>();
            if (elem == null) return names;
            foreach (Parameter param in elem.Parameters)
            {
                if (!names.Contains(param.Definition.Name)) names.Add(param.Definition.Name);
            }
            return names;
        }

        public static void SetParameterValueByName(Element elem, string name, string value)
        {
            elem.LookupParameter(name)?.Set(value);
        }
    }
}

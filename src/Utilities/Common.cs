/*
 * Utility helpers for a Revit add-in that inspect parameters, collect levels and model elements,
 * parse bounded numbers, test whether a file is locked, convert bitmap handles, and show message
 * boxes. Each method is static and keeps no state, so calls can come in any order. GetCategory
 * relies on GetAllElemCategory to collect elements, then groups them into DataCategory and
 * DataElement objects for display.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using B1CustomPropertyMULTI.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace B1CustomPropertyMULTI.Utilities
{
    using View = Autodesk.Revit.DB.View;

    public class Common
    {
        /// <summary>
        /// True only for the three property names held in Define.PROPERTY_ID, PROPERTY_LOCATION and
        /// PROPERTY_ROTATE, compared ordinally; null or whitespace returns false before any
        /// comparison.
        /// </summary>
        public static bool IsExtendProperty(string property)
        {
            return !string.IsNullOrWhiteSpace(property) && (string.Equals(property, Define.PROPERTY_ID) || string.Equals(property, Define.PROPERTY_LOCATION) || string.Equals(property, Define.PROPERTY_ROTATE));
        }

        /// <summary>
        /// Returns false for a null parameter or document; otherwise it checks the parameter's
        /// storage type first, then the element it points to, its parameter type, and a fixed set
        /// of parameter ids.
        /// </summary>
        public static bool IsComboboxTemplate(Parameter param, Document doc)
        {
            bool result = false;
            if (param != null && doc != null)
            {
                if (param.StorageType == StorageType.ElementId)
                {
                    // An invalid or missing id yields no element, so both type tests fail and only
                    // the parameter-type and id checks can still return true.
                    var element = doc.GetElement(param.AsElementId());
                    if (element is ElementType ||
                        element is Level ||
                        param.Definition.ParameterType == ParameterType.Material ||
                            (param.Id.IntegerValue.Equals(-1012100) ||
                            param.Id.IntegerValue.Equals(-1012101) ||
                            param.Id.IntegerValue.Equals(-1012102) ||
                            param.Id.IntegerValue.Equals(-1012103) ||
                            param.Id.IntegerValue.Equals(-1005176) ||
                            param.Id.IntegerValue.Equals(-1005199))
                        )
                    {
                        result = true;
                    }
                }
                else if (param.Id.IntegerValue.Equals((int)BuiltInParameter.ELEM_PARTITION_PARAM))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// With a view, the collector is scoped to that view's id; without one it covers the whole
        /// document. Levels are sorted by ascending ProjectElevation, and the query runs only when
        /// the result is enumerated.
        /// </summary>
        public static IEnumerable<Level> GetAllLevels(Document doc, View? view = null)
        {
            return (view != null ?
                                new FilteredElementCollector(doc, view.Id) :
                                new FilteredElementCollector(doc))
                               .OfCategory(BuiltInCategory.OST_Levels)
                               .OfClass(typeof(Level))
                               .Cast<Level>()
                               .OrderBy(x => x.ProjectElevation);
        }

        /// <summary>
        /// Any exception from PickObject, including the user cancelling the pick, is turned into
        /// null, so callers must check for null rather than catch.
        /// </summary>
        public static Reference PickLinkedElem(UIDocument uiDoc)
        {
            try
            {
                return uiDoc.Selection.PickObject(ObjectType.LinkedElement, new LinkedElementFilter(), "Pick linked element");
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool IsValidDocument(Document doc)
        {
            return doc != null && doc.IsValidObject;
        }

        /// <summary>
        /// Collects every non-type element that has a category, groups the elements by category
        /// name, wraps each element in a DataElement, and returns the groups sorted by name.
        /// </summary>
        public static List<DataCategory> GetCategory(Document doc)
        {
            List<DataCategory> dataCat = new List<DataCategory>();
            List<Element> elements = GetAllElemCategory(doc);
            if (elements == null) return dataCat;
            // Grouping by name merges distinct categories that share a display name;
            // GetAllElemCategory has already dropped null categories, so Category.Name is safe to
            // read here.
            Dictionary<string, List<Element>> fcatElem = elements.GroupBy(x => x.Category.Name).ToDictionary(x => x.Key, x => x.ToList());
            foreach (var key in fcatElem.Keys)
            {
                DataCategory dCategory = new DataCategory(key);
                List<DataElement> dEle = new List<DataElement>();
                foreach (var element in fcatElem[key])
                {
                    DataElement d = new DataElement(element);
                    dEle.Add(d);
                }
                dCategory.DataElements = dEle;
                if (dCategory.DataElements.Count > 0) dataCat.Add(dCategory);

            }
            return dataCat.OrderBy(x => x.CategoryName).ToList();
        }

        /// <summary>
        /// Parsing uses the current culture, and rounding happens before the range test. For
        /// example, "10.04" with min 0, max 10 and one decimal rounds to 10.0 and is accepted,
        /// while "abc", blank input, or 10.06 (rounded to 10.1) returns null.
        /// </summary>
        public static double? ValidStringDouble(string value, double min, double max, int decimals = 1)
        {
            double? result = null;
            double doubleValue;
            if (!string.IsNullOrWhiteSpace(value) && double.TryParse(value, out doubleValue))
            {
                doubleValue = Math.Round(doubleValue, decimals);
                if (doubleValue >= min && doubleValue <= max)
                {
                    result = doubleValue;
                }
            }
            return result;
        }


        /// <summary>
        /// Skips element types, GraphicsStyle elements, and anything without a category.
        /// </summary>
        public static List<Element> GetAllElemCategory(Document doc)
        {
            return new FilteredElementCollector(doc)
            .WhereElementIsNotElementType()
            .Where(x => x is not GraphicsStyle && x.Category != null)
            .ToList();
        }

        /// <summary>
        /// Converts a GDI bitmap handle into a WPF BitmapSource; an empty rectangle takes the whole
        /// bitmap and no palette is passed.
        /// </summary>
        public static BitmapSource GetImageSource(IntPtr bm)
        {
            return Imaging.CreateBitmapSourceFromHBitmap(
                            bm,
                            IntPtr.Zero,
                            System.Windows.Int32Rect.Empty,
                            BitmapSizeOptions.FromEmptyOptions());
        }
        /// <summary>
        /// Tries to open the file for read and write with FileShare.None; an IOException means
        /// another process holds it, so the method returns true. A missing file returns false.
        /// </summary>
        public static bool IsFileInUse(string path)
        {
            //check file if it EXIST
            if (File.Exists(path))
            {
                FileStream _fileStream = null;
                try
                {
                    FileInfo file = new FileInfo(path);
                    _fileStream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                }
                catch (IOException) // file is openning
                {
                    return true;
                }
                finally
                {
                    // Closes the probe stream right away so the check itself never leaves the file
                    // locked.
                    if (_fileStream != null) _fileStream.Close();
                }
            }
            return false; // file is not openning
        }
        /// <summary>
        /// The message-box helpers share one pattern: a Japanese default title and an icon that
        /// matches the kind of message.
        /// </summary>
        public static void ShowInfor(string content, string title = "情報")
        {
            MessageBox.Show(content, title, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static void ShowWarning(string content, string title = "警告")
        {
            MessageBox.Show(content, title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }
        public static void ShowError(string content, string title = "エラー")
        {
            MessageBox.Show(content, title, MessageBoxButton.OK, MessageBoxImage.Error);
        }
        /// <summary>
        /// Offers only Yes and No, so callers compare the result with MessageBoxResult.Yes.
        /// </summary>
        public static MessageBoxResult ShowQuestion(string content, string title = "質問")
        {
            return MessageBox.Show(content, title, MessageBoxButton.YesNo, MessageBoxImage.Question);
        }
        /// <summary>
        /// Shows only the exception message, not its type or stack trace.
        /// </summary>
        public static void ShowException(Exception ex, string title = "エラー")
        {
            MessageBox.Show(ex.Message, title, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}

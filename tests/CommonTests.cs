using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using B1CustomPropertyMULTI.Utilities;
using Xunit;

namespace B1CustomPropertyMULTI.Tests
{
    public class CommonTests
    {
        [Fact]
        public void GetCategory_GroupsElementsByCategoryNameSorted()
        {
            var doc = new Document();
            var wall1 = new Element(doc) { Category = new Category("壁"), Name = "壁1" };
            var door = new Element(doc) { Category = new Category("ドア"), Name = "ドア1" };
            var wall2 = new Element(doc) { Category = new Category("壁"), Name = "壁2" };
            // The element type, the graphics style and the uncategorized element exist only to be
            // left out: the assertions expect just the three categorized plain elements, so
            // neither the type sharing the 壁 category nor a 線 group may appear.
            new ElementType(doc) { Category = new Category("壁"), Name = "標準壁", FamilyName = "基本壁" };
            new GraphicsStyle(doc, "線") { Category = new Category("線") };
            new Element(doc) { Name = "カテゴリなし" };

            var result = Common.GetCategory(doc);

            // Groups are sorted by name, not by first appearance: a wall was made first, yet ドア
            // comes before 壁.
            Assert.Equal(new[] { "ドア", "壁" }, result.Select(x => x.CategoryName).ToArray());
            Assert.Equal(new[] { door.Id.IntegerValue }, result[0].DataElements.Select(x => x.ElementId).ToArray());
            // Within a group, the elements keep the order in which they were made.
            Assert.Equal(new[] { wall1, wall2 }, result[1].DataElements.Select(x => x.Element).ToArray());
            Assert.All(result[1].DataElements, x => Assert.Equal("壁", x.CategoryName));
        }

        /// <summary>
        /// Says what the parameter's element-id value points at; Unset stores InvalidElementId, so
        /// the parameter type or the built-in id alone decides.
        /// </summary>
        public enum Target { Type, Level, PlainElement, Unset }

        // Element-id parameters: a list when the value is a type or level, the parameter is a
        // material, or its id is one of the listed built-in ids.
        [Theory]
        [InlineData(Target.Type, ParameterType.Invalid, -1, true)]
        [InlineData(Target.Level, ParameterType.Invalid, -1, true)]
        [InlineData(Target.Unset, ParameterType.Material, -1, true)]
        [InlineData(Target.Unset, ParameterType.Invalid, -1012100, true)]
        [InlineData(Target.Unset, ParameterType.Invalid, -1012101, true)]
        [InlineData(Target.Unset, ParameterType.Invalid, -1012102, true)]
        [InlineData(Target.Unset, ParameterType.Invalid, -1012103, true)]
        [InlineData(Target.Unset, ParameterType.Invalid, -1005176, true)]
        [InlineData(Target.Unset, ParameterType.Invalid, -1005199, true)]
        [InlineData(Target.PlainElement, ParameterType.Invalid, -1, false)]
        [InlineData(Target.Unset, ParameterType.Invalid, -1012104, false)]
        public void IsComboboxTemplate_ElementIdParameters(Target target, ParameterType type, int builtIn, bool expected)
        {
            var doc = new Document();
            var element = new Element(doc) { Category = new Category("壁") };
            ElementId value;
            switch (target)
            {
                case Target.Type: value = new ElementType(doc) { Name = "標準" }.Id; break;
                case Target.Level: value = new Level(doc, "1FL", 0).Id; break;
                // An element that is neither a type nor a level gives false when nothing else
                // qualifies.
                case Target.PlainElement: value = new Element(doc) { Category = new Category("ドア") }.Id; break;
                default: value = ElementId.InvalidElementId; break;
            }
            var param = element.AddParameter("p", StorageType.ElementId, value, type, false, (BuiltInParameter)builtIn);

            Assert.Equal(expected, Common.IsComboboxTemplate(param, doc));
        }

        [Theory]
        [InlineData(StorageType.Integer, -1002053, true)]
        [InlineData(StorageType.Integer, -1, false)]
        [InlineData(StorageType.String, -1005176, false)]
        [InlineData(StorageType.Double, -1012100, false)]
        public void IsComboboxTemplate_OtherStorage_OnlyWorkset(StorageType storage, int builtIn, bool expected)
        {
            var doc = new Document();
            // Every case passes ParameterType.Material and a null value, so only the storage and
            // the built-in id decide. Ids that make an element-id parameter a list (-1005176,
            // -1012100) give false for string and double storage, and an integer parameter is a
            // list only for -1002053.
            var param = new Element(doc).AddParameter("p", storage, null, ParameterType.Material, false, (BuiltInParameter)builtIn);

            Assert.Equal(expected, Common.IsComboboxTemplate(param, doc));
        }

        [Fact]
        public void IsComboboxTemplate_NullParameterOrDocument_IsFalse()
        {
            var doc = new Document();
            var param = new Element(doc).AddParameter("ワークセット", StorageType.Integer, 0, ParameterType.Integer, false, BuiltInParameter.ELEM_PARTITION_PARAM);

            // A null parameter or a null document gives false instead of an exception.
            Assert.False(Common.IsComboboxTemplate(null, doc));
            Assert.False(Common.IsComboboxTemplate(param, null));
        }

        // Rounded first, then range-checked.
        [Theory]
        [InlineData("12.34", 1, 50, 1, 12.3)]
        [InlineData("50.04", 1, 50, 1, 50.0)]
        [InlineData("50.06", 1, 50, 1, null)]
        [InlineData("0.96", 1, 50, 1, 1.0)]
        [InlineData("0.94", 1, 50, 1, null)]
        [InlineData("7.6", 1, 50, 0, 8.0)]
        [InlineData("-3", -5, 0, 1, -3.0)]
        [InlineData("", 1, 50, 1, null)]
        [InlineData("   ", 1, 50, 1, null)]
        [InlineData(null, 1, 50, 1, null)]
        [InlineData("abc", 1, 50, 1, null)]
        public void ValidStringDouble_RoundsThenChecksRange(string value, double min, double max, int decimals, double? expected)
        {
            // Both bounds are inclusive. "50.04" rounds to 50.0 and passes max 50, while "50.06"
            // rounds to 50.1 and fails; "0.96" rounds to 1.0 and passes min 1, while "0.94" rounds
            // to 0.9 and fails. With 0 decimals, 7.6 becomes 8. Empty, blank, null or non-numeric
            // text gives null rather than throwing.
            Assert.Equal(expected, Common.ValidStringDouble(value, min, max, decimals));
        }

        [Fact]
        public void IsFileInUse_TrueOnlyWhileAnotherHandleLocksTheFile()
        {
            string path = Path.GetTempFileName();
            try
            {
                // FileShare.None makes every other open of the file fail while this stream lives,
                // which is the in-use case.
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    Assert.True(Common.IsFileInUse(path));
                }
                Assert.False(Common.IsFileInUse(path));
                // The check must not leave its own lock behind.
                Assert.False(Common.IsFileInUse(path));
            }
            finally
            {
                File.Delete(path);
            }
            // A file that no longer exists also reads as not in use.
            Assert.False(Common.IsFileInUse(path));
        }
    }
}

/*
 * Tests the utility layer on a document model built in code. It covers saving settings to JSON and
 * reading them back, and converting parameter values between stored and display text. It also
 * covers reading the extended properties and keeping setting data in a drafting view. Each test
 * builds its own document, and file tests delete their temporary files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.Utilities;
using Newtonsoft.Json;
using Xunit;

namespace B1CustomPropertyMULTI.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void SettingsWrittenToFileComeBackEqual()
        {
            // Every formatting field gets a value other than its default, so a field lost in
            // saving or reading shows up in the comparison.
            var property = new DataProperty("幅") { NameMapping = "W", Font = "MS Gothic", Size = 14, Bold = "True", R = 10, G = 20, B = 30 };
            var category = new DataCategory("壁");
            category.GroupsInstance.Add("寸法", new DataGroup("寸法") { Properties = { property } });
            // The type group holds the ID property, which must read back with IsParameter false
            // because that flag comes from the name.
            category.GroupsType.Add("タイプ", new DataGroup("タイプ") { Properties = { new DataProperty(Define.PROPERTY_ID) } });
            var settings = new List<DataSetting> { new DataSetting("A", new Dictionary<string, DataCategory> { { "壁", category } }, 5) };
            string path = Path.GetTempFileName();
            try
            {
                Assert.True(UtilitiesData.SaveSettingToFile(settings, path));

                List<DataSetting> read = UtilitiesData.GetSettingDataJson(path);

                // Comparing both lists as JSON text checks the whole nested structure at once.
                Assert.Equal(JsonConvert.SerializeObject(settings), JsonConvert.SerializeObject(read));
                Assert.False(read[0].DataCategory["壁"].GroupsType["タイプ"].Properties[0].IsParameter);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SettingsFileMissingOrInUse()
        {
            // GetTempFileName creates the file, so it is deleted to test a missing path, which
            // reads as an empty list.
            string path = Path.GetTempFileName();
            File.Delete(path);
            Assert.Empty(UtilitiesData.GetSettingDataJson(path));

            // A stream opened with FileShare.None blocks other access, so saving reports false
            // instead of throwing.
            using (new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.False(UtilitiesData.SaveSettingToFile(new List<DataSetting>(), path));
            }
            File.Delete(path);
        }

        [Fact]
        public void ParameterValuesGoToDisplayTextAndBack()
        {
            var doc = new Document();
            var level = new Level(doc, "2FL", 10);
            var workset = doc.AddWorkset("共有レベル");
            var wall = new Element(doc);
            // 1000 / 304.8 is 1000 mm expressed in feet, the internal unit, and the document's
            // starting length units display it as "1000".
            var length = wall.AddParameter("長さ", StorageType.Double, 1000 / 304.8, ParameterType.Length);
            var yesNo = wall.AddParameter("構造", StorageType.Integer, 1, ParameterType.YesNo);
            var count = wall.AddParameter("数", StorageType.Integer, 7, ParameterType.Integer);
            // The workset parameter stores the workset's integer id but displays the workset's
            // name.
            var worksetParam = wall.AddParameter("ワークセット", StorageType.Integer, workset.Id.IntegerValue, builtInParameter: BuiltInParameter.ELEM_PARTITION_PARAM);
            var text = wall.AddParameter("コメント", StorageType.String, "メモ");
            var levelParam = wall.AddParameter("基準レベル", StorageType.ElementId, level.Id);
            var none = wall.AddParameter("フェーズ", StorageType.ElementId, ElementId.InvalidElementId);

            Assert.Equal("1000", UnitConvert.ConvertInternalValueToDisplay(length, doc));
            // Converting "1000" back matches the stored double to nine decimal places.
            Assert.Equal(length.AsDouble(), UnitConvert.ConvertDisplayToInternalValue("1000", length), 9);
            Assert.Equal("1", UnitConvert.ConvertInternalValueToDisplay(yesNo, doc));
            Assert.Equal(7, UnitConvert.ConvertDisplayToInternalValue(UnitConvert.ConvertInternalValueToDisplay(count, doc), count));
            Assert.Equal("共有レベル", UnitConvert.ConvertInternalValueToDisplay(worksetParam, doc));
            Assert.Equal("メモ", UnitConvert.ConvertInternalValueToDisplay(text, doc));
            Assert.Equal("2FL", UnitConvert.ConvertInternalValueToDisplay(levelParam, doc));
            Assert.Equal("なし", UnitConvert.ConvertInternalValueToDisplay(none, doc));

            // A blank shared value keeps each parameter's own value.
            Assert.Equal(length.AsDouble(), UnitConvert.ConvertDisplayToInternalValue("", length));
            Assert.Equal(7, UnitConvert.ConvertDisplayToInternalValue("", count));

            // With length shown in feet, the same value reads 3.281, since 1000 mm is about 3.2808
            // ft rounded to three places.
            doc.GetUnits().SetFormatOptions(SpecTypeId.Length, new FormatOptions(UnitTypeId.Feet));
            Assert.Equal("3.281", UnitConvert.ConvertInternalValueToDisplay(length, doc));
            Assert.Equal(UnitTypeId.Feet, UnitConvert.GetDisplayLengthUnitType(doc));
            // A null document gives no length unit, and ConvertFromInternal with a null unit
            // returns its input unchanged.
            Assert.Null(UnitConvert.GetDisplayLengthUnitType(null));
            Assert.Equal(2.5, UnitConvert.ConvertFromInternal(2.5, null));
        }

        [Fact]
        public void ExtendedPropertiesAndParameterNames()
        {
            var doc = new Document();
            // The point sits at 1000 mm and -500 mm, given in internal feet, with a rotation of
            // π/2 radians. These are reported as "(1000, -500, 0)" and "90".
            var element = new Element(doc) { Location = new LocationPoint(new XYZ(1000 / 304.8, -500 / 304.8, 0), Math.PI / 2) };
            element.AddParameter("幅", StorageType.Double, 1.0, ParameterType.Length);
            // A second parameter named "幅" checks that each name is listed only once, in the order
            // it was first added.
            element.AddParameter("幅", StorageType.Double, 2.0, ParameterType.Length);
            element.AddParameter("コメント", StorageType.String);

            Assert.Equal(element.Id.IntegerValue.ToString(), UtilitiesProperty.GetValueExtendProperty(Define.PROPERTY_ID, element));
            Assert.Equal("(1000, -500, 0)", UtilitiesProperty.GetValueExtendProperty(Define.PROPERTY_LOCATION, element));
            Assert.Equal("90", UtilitiesProperty.GetValueExtendProperty(Define.PROPERTY_ROTATE, element));
            // An ordinary parameter name, an element without a location and a null element all
            // give an empty string.
            Assert.Equal("", UtilitiesProperty.GetValueExtendProperty("幅", element));
            Assert.Equal("", UtilitiesProperty.GetValueExtendProperty(Define.PROPERTY_ROTATE, new Element(doc)));
            Assert.Equal("", UtilitiesProperty.GetValueExtendProperty(Define.PROPERTY_ID, null));

            Assert.Equal(new[] { "幅", "コメント" }, UtilitiesProperty.GetParamNameOfElement(element));
            Assert.Empty(UtilitiesProperty.GetParamNameOfElement(null));
        }

        [Fact]
        public void ProjectStoreViewAndInstancesAreFoundAgain()
        {
            var doc = new Document();
            // A drafting view family type must exist for the save view to be made; without one,
            // GetDraftingSave returns null.
            new ViewFamilyType(doc, "製図ビュー", ViewFamily.Drafting);
            var family = new Family(doc, Define.DATA_NAME_SYMBOL);
            // The save family carries the Key, Name and Value instance parameters, through which
            // stored instances are read.
            foreach (var name in new[] { "Key", "Name", "Value" }) family.AddInstanceParameter(name, StorageType.String);
            var symbol = new FamilySymbol(family, Define.DATA_NAME_SYMBOL);

            using (var transaction = new Transaction(doc))
            {
                transaction.Start("Save data");
                symbol.Activate();
                ViewDrafting view = UtilitiesData.GetDraftingSave(doc);
                var instances = UtilitiesData.GetAllSaveSettingInstance(doc, view);
                UtilitiesData.CreateNewInstanceSaveData(view, symbol, "A", "{a}", instances, 0);
                UtilitiesData.CreateNewInstanceSaveData(view, symbol, "B", "{b}", instances, 1);
                transaction.Commit();
            }

            // Called again after the commit, it returns the view carrying the Define names for
            // both the view and its type.
            ViewDrafting found = UtilitiesData.GetDraftingSave(doc);
            Assert.Equal(Define.DATA_NAME_DRAFTING_VIEW, found.Name);
            Assert.Equal(Define.DATA_NAME_DRAFTING_VIEW_FAMILY_TYPE, doc.GetElement(found.GetTypeId()).Name);
            // Looking up by setting name finds B's instance, whose Key is the project key and
            // whose Value is the text passed in. An unknown name gives null.
            FamilyInstance instance = UtilitiesData.GetSaveSettingInstance(UtilitiesData.GetAllSaveSettingInstance(doc, found), "B");
            Assert.Equal(Define.DATA_PROJECT_KEY, instance.LookupParameter("Key").AsString());
            Assert.Equal("{b}", instance.LookupParameter("Value").AsString());
            Assert.Null(UtilitiesData.GetSaveSettingInstance(UtilitiesData.GetAllSaveSettingInstance(doc, found), "C"));
        }

        [Fact]
        public void NoDraftingViewTypeGivesNoView()
        {
            var doc = new Document();
            using (var transaction = new Transaction(doc))
            {
                transaction.Start("Save data");
                // With no drafting view family type in the document, GetDraftingSave gives null
                // even inside a started transaction.
                Assert.Null(UtilitiesData.GetDraftingSave(doc));
            }
        }
    }
}

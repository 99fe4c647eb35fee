/*
 * Checks that DataGroup.Clone makes an independent deep copy, that a group without a property list
 * clones to an empty one, and that IsParameter is worked out from the property name.
 */
using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.Utilities;
using Xunit;

namespace B1CustomPropertyMULTI.Tests
{
    public class DataTests
    {
        [Fact]
        public void DataGroupClone_IsDeep()
        {
            var source = new DataGroup("寸法");
            source.Properties.Add(new DataProperty("幅") { NameMapping = "W", Font = "MS Gothic", Size = 9, Bold = "True", R = 1, G = 2, B = 3 });

            var clone = source.Clone();
            var copy = clone.Properties[0];
            Assert.Equal("寸法", clone.GroupName);
            // The literals are written as 9.0 and as bytes so that both tuples have the same
            // element types.
            Assert.Equal(("幅", "W", "MS Gothic", 9.0, "True", (byte)1, (byte)2, (byte)3),
                (copy.Name, copy.NameMapping, copy.Font, copy.Size, copy.Bold, copy.R, copy.G, copy.B));

            // Editing the copied property and the clone's list must leave the source untouched,
            // which fails if Clone shares either of them.
            copy.NameMapping = "変更";
            clone.Properties.Add(new DataProperty("高さ"));
            Assert.Equal("W", source.Properties[0].NameMapping);
            Assert.Single(source.Properties);
        }

        [Fact]
        public void DataGroupClone_NullPropertiesGivesEmptyList()
        {
            var clone = new DataGroup { GroupName = "読込" }.Clone();

            Assert.NotNull(clone.Properties);
            Assert.Empty(clone.Properties);
        }

        /// <summary>
        /// The three extended-property names from Define give false, and an ordinary parameter name
        /// gives true.
        /// </summary>
        [Theory]
        [InlineData(Define.PROPERTY_ID, false)]
        [InlineData(Define.PROPERTY_LOCATION, false)]
        [InlineData(Define.PROPERTY_ROTATE, false)]
        [InlineData("幅", true)]
        public void DataProperty_IsParameterFromName(string name, bool expected)
        {
            Assert.Equal(expected, new DataProperty(name).IsParameter);
            // Clone works it out again rather than copying a stale flag.
            Assert.Equal(expected, new DataProperty { Name = name, IsParameter = !expected }.Clone().IsParameter);
        }
    }
}

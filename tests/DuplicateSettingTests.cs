/*
 * Tests the dialog that copies a setting. It lists categories with tick boxes and takes a name; on
 * OK it reports the ticked categories, the trimmed name and which store was picked. Helpers make
 * three fresh categories and find named controls anywhere in the form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.View;
using Xunit;

namespace B1CustomPropertyMULTI.Tests
{
    public class DuplicateSettingTests
    {
        /// <summary>
        /// Each key maps to a new category of the same name, so a result can be checked for the
        /// very objects that were passed in.
        /// </summary>
        private static Dictionary<string, DataCategory> Categories() => new[] { "壁", "ドア", "床" }.ToDictionary(x => x, x => new DataCategory(x));

        /// <summary>
        /// Find searches nested controls and takes the first match, and it throws if no control has
        /// that name.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        [Fact]
        public void Ok_ReturnsTickedCategoriesAndTrimmedName()
        {
            var data = Categories();
            using (var form = new UI_DuplicateSetting(new DataSave(), true, data))
            {
                form.Show();
                var grid = Find<DataGridView>(form, "dg_Category");
                // Column 0 holds the tick box and column 1 the name; unticking one row leaves two
                // categories to return.
                grid.Rows.Cast<DataGridViewRow>().Single(x => (string)x.Cells[1].Value == "ドア").Cells[0].Value = false;
                Find<TextBox>(form, "txtName").Text = "  設定A  ";
                Find<Button>(form, "btn_OK").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("設定A", form._Name);
                // The keys are sorted ordinally because their order in the result is not what is
                // being tested.
                Assert.Equal(new[] { "壁", "床" }, form._Categories.Keys.OrderBy(x => x, System.StringComparer.Ordinal).ToArray());
                Assert.Same(data["壁"], form._Categories["壁"]);
                Assert.True(form._IsLocal);
            }
        }

        [Fact]
        public void NameBox_SitsInTheWideColumnRightOfItsLabel()
        {
            using (var form = new UI_DuplicateSetting(new DataSave(), true, Categories()))
            {
                form.Show();
                var table = Find<TableLayoutPanel>(form, "tableLayoutPanel1");
                var name = Find<TextBox>(form, "txtName");

                Assert.Equal(0, table.GetPositionFromControl(Find<Label>(form, "label1")).Column);
                Assert.Equal(1, table.GetPositionFromControl(name).Column);
                Assert.True(name.Width > 65);
            }
        }

        [Fact]
        public void HeaderCheckBox_TicksAndClearsEveryRow()
        {
            using (var form = new UI_DuplicateSetting(new DataSave(), true, Categories()))
            {
                form.Show();
                var grid = Find<DataGridView>(form, "dg_Category");
                // The header tick box is a CheckBox placed on the grid itself, and exactly one
                // must exist.
                var header = grid.Controls.OfType<CheckBox>().Single();

                // Clearing it unticks every row. Then only the second row is ticked, and only its
                // category must come back.
                header.Checked = false;
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), x => Assert.False((bool)x.Cells[0].Value));
                grid.Rows[1].Cells[0].Value = true;
                Find<TextBox>(form, "txtName").Text = "設定A";
                Find<Button>(form, "btn_OK").PerformClick();

                Assert.Equal(new[] { (string)grid.Rows[1].Cells[1].Value }, form._Categories.Keys.ToArray());
            }
        }

        // The store is read from the radio buttons at OK, and the duplicate-name check looks only
        // in that store, so a name used in the other store is accepted.
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void Ok_TargetStoreFollowsRadioButtons(bool openLocal, bool chooseLocal)
        {
            // The name is put only in the store the dialog opens on, and the test then picks the
            // other store before pressing OK.
            var settings = new DataSave();
            (openLocal ? settings.SettingLocal : settings.SettingProject).Add(new DataSetting("設定A"));
            using (var form = new UI_DuplicateSetting(settings, openLocal, Categories()))
            {
                form.Show();
                Assert.Equal(openLocal, Find<RadioButton>(form, "r_Local").Checked);
                Find<RadioButton>(form, chooseLocal ? "r_Local" : "r_Project").Checked = true;
                Find<TextBox>(form, "txtName").Text = "設定A";
                Find<Button>(form, "btn_OK").PerformClick();

                // OK is accepted because the chosen store has no setting of that name.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(chooseLocal, form._IsLocal);
            }
        }
    }
}

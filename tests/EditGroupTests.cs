/*
 * Exercises the group editor: renaming a group in its cell, adding numbered groups, removing
 * selected rows and moving selected rows up or down. On OK the dialog refills the dictionary it
 * was given, in grid order and under trimmed names. Every surviving group keeps its original
 * property list. Helpers build groups holding one property each, select rows and read the name
 * column in display order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.View;
using Xunit;

namespace B1CustomPropertyMULTI.Tests
{
    public class EditGroupTests
    {
        /// <summary>
        /// The single property lets a test tell a given group apart from a newly added, empty one.
        /// </summary>
        private static Dictionary<string, DataGroup> Groups(params string[] names)
        {
            var groups = new Dictionary<string, DataGroup>();
            foreach (var name in names)
            {
                var group = new DataGroup(name);
                group.Properties.Add(new DataProperty("幅 " + name));
                groups.Add(name, group);
            }
            return groups;
        }

        private static DataGridView Grid(Form form) => (DataGridView)form.Controls.Find("dg_Group", true)[0];

        private static void Click(Form form, string button) => ((Button)form.Controls.Find(button, true)[0]).PerformClick();

        private static void Select(DataGridView grid, params int[] rows)
        {
            // Clearing the selection first means only the listed rows end up selected.
            grid.ClearSelection();
            foreach (int row in rows)
                grid.Rows[row].Selected = true;
        }

        private static string[] Names(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value.ToString()).ToArray();

        [Fact]
        public void Ok_ReturnsRenamedReorderedGroupsWithTheirProperties()
        {
            var groups = Groups("A", "B", "C");
            var propsA = groups["A"].Properties;
            var propsB = groups["B"].Properties;
            using (var form = new UI_EditGroup(groups))
            {
                form.Show();
                var grid = Grid(form);

                // The user types a new name into B's cell.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // BeginEdit opens the editing control on the current cell the way typing would,
                // and EndEdit commits its text to the cell.
                Assert.True(grid.BeginEdit(true));
                grid.EditingControl.Text = " B2 ";
                Assert.True(grid.EndEdit());

                Select(grid, 2);
                Click(form, "btn_Up");
                Click(form, "btn_OK");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Assert.Same shows that OK refills the caller's dictionary instead of returning a
                // new one.
                Assert.Same(groups, form._DataGroups);
                // B was renamed to B2 and then C moved up past it, which gives A, C, B2.
                Assert.Equal(new[] { "A", "C", "B2" }, form._DataGroups.Keys.ToArray());
                Assert.Equal("B2", form._DataGroups["B2"].GroupName);
                Assert.Same(propsA, form._DataGroups["A"].Properties);
                Assert.Same(propsB, form._DataGroups["B2"].Properties);
            }
        }

        [Fact]
        public void Ok_NamesDifferingOnlyInSpacesKeepTheFirstGroup()
        {
            // " A" and "A" are different keys going in but become the same name once trimmed.
            var groups = Groups("A", " A");
            var propsA = groups["A"].Properties;
            using (var form = new UI_EditGroup(groups))
            {
                form.Show();
                Click(form, "btn_OK");

                Assert.Equal(new[] { "A" }, form._DataGroups.Keys.ToArray());
                Assert.Same(propsA, form._DataGroups["A"].Properties);
            }
        }

        [Fact]
        public void AddGroup_TakesFirstFreeNumberAndStartsEmpty()
        {
            // Numbers 1 and 3 are taken, so the first add fills the gap with 2 and the second
            // takes 4. Both new groups are appended after the existing rows.
            using (var form = new UI_EditGroup(Groups("新規プロパティグループ 1", "新規プロパティグループ 3")))
            {
                form.Show();
                Click(form, "btn_AddGroup");
                Click(form, "btn_AddGroup");
                Click(form, "btn_OK");

                Assert.Equal(new[] { "新規プロパティグループ 1", "新規プロパティグループ 3", "新規プロパティグループ 2", "新規プロパティグループ 4" },
                    form._DataGroups.Keys.ToArray());
                // New groups start with no properties, while the existing group 3 keeps its one
                // property.
                Assert.Empty(form._DataGroups["新規プロパティグループ 2"].Properties);
                Assert.Single(form._DataGroups["新規プロパティグループ 3"].Properties);
            }
        }

        [Fact]
        public void RemoveGroup_DropsSelectedRowsFromResult()
        {
            using (var form = new UI_EditGroup(Groups("A", "B", "C", "D")))
            {
                form.Show();
                // Rows 1 and 3, which are B and D, are removed with one click.
                Select(Grid(form), 1, 3);
                Click(form, "btn_RemoveGroup");
                Click(form, "btn_OK");

                Assert.Equal(new[] { "A", "C" }, form._DataGroups.Keys.ToArray());
            }
        }

        // Selected rows move one step, packing against the end instead of passing each other,
        // and stay selected so the button can be pressed again.
        [Theory]
        [InlineData("btn_Up", new[] { 0, 2 }, "a c b d e")]
        [InlineData("btn_Up", new[] { 1, 2 }, "b c a d e")]
        [InlineData("btn_Up", new[] { 0, 1 }, "a b c d e")]
        [InlineData("btn_Down", new[] { 2, 4 }, "a b d c e")]
        [InlineData("btn_Down", new[] { 2, 3 }, "a b e c d")]
        [InlineData("btn_Down", new[] { 3, 4 }, "a b c d e")]
        public void MoveButtons_ShiftSelectedRowsAndKeepSelection(string button, int[] selected, string expected)
        {
            // In the first case rows 0 and 2 are selected. Row a is already at the top and stays
            // there, while c moves above b, giving "a c b d e".
            using (var form = new UI_EditGroup(Groups("a", "b", "c", "d", "e")))
            {
                form.Show();
                var grid = Grid(form);
                Select(grid, selected);
                // The names are captured before the click so the selection can be checked by name
                // after the rows move. Sorting them ignores the order in which SelectedRows lists
                // them.
                var selectedNames = selected.Select(i => grid.Rows[i].Cells[0].Value.ToString()).OrderBy(x => x).ToArray();

                Click(form, button);

                Assert.Equal(expected, string.Join(" ", Names(grid)));
                Assert.Equal(selectedNames, grid.SelectedRows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value.ToString()).OrderBy(x => x).ToArray());
            }
        }
    }
}

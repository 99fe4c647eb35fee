/*
 * Fills two small dialogs through their named controls, presses OK with PerformClick and reads
 * back what each dialog reports. Each form is shown first, because PerformClick only raises Click
 * on a button that can be selected.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.View;
using Xunit;

namespace B1CustomPropertyMULTI.Tests
{
    public class DialogTests
    {
        [Fact]
        public void RenameReturnsTheTrimmedNameWithOk()
        {
            // The dialog starts out showing the name it was given.
            var settings = new List<DataSetting> { new DataSetting("A"), new DataSetting("B") };
            using (var form = new UI_RenameSetting("A", settings))
            {
                form.Show();
                Assert.Equal("A", form.Controls.Find("tb_Name", true)[0].Text);
                // The padding shows that newName is trimmed: "  C  " comes back as "C".
                form.Controls.Find("tb_Name", true)[0].Text = "  C  ";

                ((Button)form.Controls.Find("btn_OK", true)[0]).PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("C", form.newName);
            }
        }

        [Fact]
        public void ResizeStoresTheValuesItWasGiven()
        {
            using (var form = new UI_ResizeColumn())
            {
                form.Show();
                ((NumericUpDown)form.Controls.Find("nb_OriginName", true)[0]).Value = 2;
                ((NumericUpDown)form.Controls.Find("nb_DisplayName", true)[0]).Value = 3;
                ((NumericUpDown)form.Controls.Find("nb_Value", true)[0]).Value = 5.5m;

                ((Button)form.Controls.Find("btn_OK", true)[0]).PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The sizes are read from the application's user settings, which is where OK
                // stores them.
                Assert.Equal(2, Properties.Settings.Default.Size_OriginName);
                Assert.Equal(3, Properties.Settings.Default.Size_DisplayName);
                Assert.Equal(5.5m, Properties.Settings.Default.Size_Value);
            }
            // Reset restores the shared settings so that later tests don't see these values.
            Properties.Settings.Default.Reset();
        }
    }
}

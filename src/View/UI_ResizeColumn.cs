/*
 * Shows three width settings in spin boxes and, on OK, stores the edited values and saves the
 * settings; Cancel closes the dialog without storing anything.
 */
using System;
using System.Windows.Forms;

namespace B1CustomPropertyMULTI.View
{
    public partial class UI_ResizeColumn : Form
    {
        public UI_ResizeColumn()
        {
            // This has to run first, because it creates the spin boxes and limits them to 1 to
            // 100; a stored value outside that range makes the assignments below throw.
            InitializeComponent();

            // The values are shares of the list width, not pixels.
            nb_OriginName.Value = Properties.Settings.Default.Size_OriginName;
            nb_DisplayName.Value = Properties.Settings.Default.Size_DisplayName;
            nb_Value.Value = Properties.Settings.Default.Size_Value;
        }

        private void BtnOK_Click( object sender, EventArgs e )
        {
            Properties.Settings.Default.Size_OriginName = nb_OriginName.Value;
            Properties.Settings.Default.Size_DisplayName = nb_DisplayName.Value;
            Properties.Settings.Default.Size_Value = nb_Value.Value;
            Properties.Settings.Default.Save();

            DialogResult = DialogResult.OK;
        }
    }
}

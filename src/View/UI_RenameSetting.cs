using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.Utilities;

namespace B1CustomPropertyMULTI.View
{
    public partial class UI_RenameSetting : Form
    {
        /// <summary>
        /// The trimmed name entered, set only when the dialog closes with OK.
        /// </summary>
        public string newName;
        private readonly string _Name;
        private readonly List<DataSetting> _Settings;

        public UI_RenameSetting( string name, List<DataSetting> settings )
        {
            InitializeComponent();
            _Name = name;
            _Settings = settings ?? new List<DataSetting>();
            tb_Name.Text = name;
        }

        private void BtnOK_Click( object sender, EventArgs e )
        {
            string name = tb_Name.Text;
            if (string.IsNullOrWhiteSpace(name))
            {
                Common.ShowWarning(Define.MSG_INVALID_SAVE_NAME);
                return;
            }

            // Settings still named as the dialog started are skipped, so keeping the current name
            // is allowed. The comparison is ordinal and case-sensitive.
            name = name.Trim();
            if (_Settings.Any(x => x != null && !string.Equals(x.SettingName, _Name) && string.Equals(x.SettingName, name)))
            {
                Common.ShowWarning(Define.MSG_INVALID_SAVE_NAME_IS_EXIST);
                return;
            }

            newName = name;
            DialogResult = DialogResult.OK;
        }
    }
}

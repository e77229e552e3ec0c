/*
 * Scope dialog with three optional scopes: recipient, configuration and organizational unit. Each
 * checkbox enables its combo box. The recipient and OU checkboxes disable each other, so only one
 * of them can be ticked at a time. The selection handlers copy each combo box choice into the
 * matching string field as it changes, and OK clears cancelled.
 */
using System;
using System.Windows.Forms;

namespace RBAC_Manager
{
    public partial class Form7 : Form
    {
        public Form7()
        {
            InitializeComponent();
        }

        public bool cancelled = true;

        /// <summary>
        /// A scope string keeps the last chosen item even after its checkbox is unticked. It stays
        /// empty only if nothing was ever selected in that combo box.
        /// </summary>
        public string recipientScope = "";

        public string configScope = "";

        public string ouScope = "";

        void okButton_Click(object sender, EventArgs e)
        {
            cancelled = false;

            Form.ActiveForm.Close();
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            cancelled = true;

            Form.ActiveForm.Close();
        }

        void recipientCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (recipientCheckBox.Checked == true)
            {
                recipientComboBox.Enabled = true;
                // The recipient box can only be ticked while it is enabled, which needs the OU box
                // unticked. So the OU box disabled here is always unticked.
                orgUnitScopeCheckBox.Enabled = false;
            }
            else
            {
                recipientComboBox.Enabled = false;
                orgUnitScopeCheckBox.Enabled = true;
            }
        }

        void configCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (configCheckBox.Checked == true)
            {
                configComboBox.Enabled = true;
            }
            else
            {
                configComboBox.Enabled = false;
            }
        }

        void orgUnitScopeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (orgUnitScopeCheckBox.Checked == true)
            {
                orgUnitScopeComboBox.Enabled = true;
                recipientCheckBox.Enabled = false;
            }
            else
            {
                orgUnitScopeComboBox.Enabled = false;
                recipientCheckBox.Enabled = true;
            }
        }

        void recipientComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            recipientScope = recipientComboBox.SelectedItem.ToString();
        }

        void configComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            configScope = configComboBox.SelectedItem.ToString();
        }

        void orgUnitScopeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ouScope = orgUnitScopeComboBox.SelectedItem.ToString();
        }
    }
}

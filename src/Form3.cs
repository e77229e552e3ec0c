using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace RBAC_Manager
{
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }
        string initialName = "";

        public bool cancelled = true;

        public string CustomConfigWriteScope = "";

        public string CustomRecipientWriteScope = "";

        public string ExclusiveConfigWriteScope = "";

        public string ExclusiveRecipientWriteScope = "";

        public string RecipientOrganizationalUnitScope = "";

        public string RecipientRelativeWriteScope = "";

        void editAssignmentNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (editAssignmentNameCheckBox.Checked == true)
            {
                assignmentNameTextBox.ReadOnly = false;
            }
            else 
            {
                assignmentNameTextBox.ReadOnly = true;
            }
        }

        void Form3_Load(object sender, EventArgs e)
        {
            initialName = assignmentNameTextBox.Text;
        }

        void okButton_Click(object sender, EventArgs e)
        {
            cancelled = false;

            Form.ActiveForm.Close();
        }

        void usgRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (usgRadioButton.Checked == true) { nameOrUSGLabel.Text = "Type a Group Name or Search AD"; }
            if (userRadioButton.Checked == true) { nameOrUSGLabel.Text = "Type a User Name or Search AD"; }
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            cancelled = true;

            Form.ActiveForm.Close();
        }

        void ouCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ouCheckBox.Checked == true)
            {
                ouComboBox.Enabled = true;
                recipientWriteCheckBox.Enabled = false;
                recipientRelativeCheckBox.Enabled = false;
                exclusiveRecipientCheckBox.Enabled = false;
            }
            else
            {
                ouComboBox.Enabled = false;
                recipientWriteCheckBox.Enabled = true;
                recipientRelativeCheckBox.Enabled = true;
                exclusiveRecipientCheckBox.Enabled = true;
            }
        }

        void recipientWriteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (recipientWriteCheckBox.Checked == true)
            {
                recipientWriteComboBox.Enabled = true;
                ouCheckBox.Enabled = false;
                exclusiveRecipientCheckBox.Enabled = false;
                recipientRelativeCheckBox.Enabled = false;
            }
            else
            {
                recipientWriteComboBox.Enabled = false;
                ouCheckBox.Enabled = true;
                exclusiveRecipientCheckBox.Enabled = true;
                recipientRelativeCheckBox.Enabled = true;
            }
        }

        void configWriteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (configWriteCheckBox.Checked == true)
            {
                configWriteComboBox.Enabled = true;
                exclusiveConfigCheckBox.Enabled = false;
            }
            else
            {
                configWriteComboBox.Enabled = false;
                exclusiveConfigCheckBox.Enabled = true;
            }
        }

        void recipientRelativeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (recipientRelativeCheckBox.Checked == true)
            {
                recipientRelativeComboBox.Enabled = true;
                ouCheckBox.Enabled = false;
                recipientWriteCheckBox.Enabled = false;
                exclusiveRecipientCheckBox.Enabled = false;
            }
            else
            {
                recipientRelativeComboBox.Enabled = false;
                ouCheckBox.Enabled = true;
                recipientWriteCheckBox.Enabled = true;
                exclusiveRecipientCheckBox.Enabled = true;
            }
        }

        void exclusiveRecipientCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (exclusiveRecipientCheckBox.Checked == true)
            {
                exclusiveRecipientComboBox.Enabled = true;
                recipientWriteCheckBox.Enabled = false;
                ouCheckBox.Enabled = false;
                recipientRelativeCheckBox.Enabled = false;
            }
            else
            {
                exclusiveRecipientComboBox.Enabled = false;
                recipientWriteCheckBox.Enabled = true;
                ouCheckBox.Enabled = true;
                recipientRelativeCheckBox.Enabled = true;
            }
        }

        void exclusiveConfigCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (exclusiveConfigCheckBox.Checked == true)
            {
                exclusiveConfigComboBox.Enabled = true;
                configWriteCheckBox.Enabled = false;
            }
            else
            {
                exclusiveConfigComboBox.Enabled = false;
                configWriteCheckBox.Enabled = true;
            }
        }

        void ouComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            RecipientOrganizationalUnitScope = ouComboBox.SelectedItem.ToString();
        }

        void recipientRelativeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecipientRelativeWriteScope = recipientRelativeComboBox.SelectedItem.ToString();
        }

        void exclusiveRecipientComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExclusiveRecipientWriteScope = exclusiveRecipientComboBox.SelectedItem.ToString();
        }

        void recipientWriteComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CustomRecipientWriteScope = recipientWriteComboBox.SelectedItem.ToString();
        }

        void exclusiveConfigComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExclusiveConfigWriteScope = exclusiveConfigComboBox.SelectedItem.ToString();
        }

        void configWriteComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CustomConfigWriteScope = configWriteComboBox.SelectedItem.ToString();
        }

        void delegatingCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (delegatingCheckBox1.Checked == false && assignmentNameTextBox.Text.Contains("-Delegating"))
            {
                assignmentNameTextBox.Text = assignmentNameTextBox.Text.Replace("-Delegating", "");
            }

            if (delegatingCheckBox1.Checked == true && !assignmentNameTextBox.Text.Contains("-Delegating") && groupNameTextBox.Text.Length > 0)
            {
                assignmentNameTextBox.Text = initialName + "-" + groupNameTextBox.Text + "-Delegating";
            }
        }

        void searchButton_Click(object sender, EventArgs e)
        {
            Form14 form14 = new Form14();

            if (userRadioButton.Checked == true)
            {
                form14.userToolStripMenuItem.Checked = true;
                form14.universalSecurityGroupToolStripMenuItem.Checked = false;
                form14.Text = "Select User";
                form14.userSelected = true;
            }

            if (usgRadioButton.Checked == true)
            {
                form14.userToolStripMenuItem.Checked = false;
                form14.universalSecurityGroupToolStripMenuItem.Checked = true;
                form14.Text = "Select Universal Security Group";
                form14.userSelected = false;
            }

            if (groupNameTextBox.Text.Length > 0)
            {
                form14.toolStripTextBox1.Text = groupNameTextBox.Text;
            }

            form14.ShowDialog();

            if (form14.cancelled == false)
            {
                if (form14.userSelected == true)
                {
                    userRadioButton.Checked = true;
                }
                else
                {
                    usgRadioButton.Checked = true;
                }

                foreach (ListViewItem resultsItem in form14.resultListView.SelectedItems)
                {
                    groupNameTextBox.Text = resultsItem.Text;
                }

                if (delegatingCheckBox1.Checked == false)
                {
                    assignmentNameTextBox.Text = initialName + "-" + groupNameTextBox.Text;
                }
                else
                {
                    assignmentNameTextBox.Text = initialName + "-" + groupNameTextBox.Text + "-Delegating";
                }
            }
            form14.Dispose();
        }

        void groupNameTextBox_TextChanged(object sender, EventArgs e)
        {
            if (delegatingCheckBox1.Checked == false)
            {
                assignmentNameTextBox.Text = initialName + "-" + groupNameTextBox.Text;
            }
            else
            {
                assignmentNameTextBox.Text = initialName + "-" + groupNameTextBox.Text + "-Delegating";
            }
        }
    }
}

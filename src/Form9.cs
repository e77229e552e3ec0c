/*
 * Gathers the settings for a management scope. The OK handler copies the restriction type and
 * organizational unit texts into public fields and clears cancelled, and the caller reads those
 * fields and the public controls once the dialog has closed. Ticking RecipientRoot enables the OU
 * box. Choosing DatabaseRestrictionFilter fills the filter box from Form19.
 */
using System;
using System.Windows.Forms;

namespace RBAC_Manager
{
    public partial class Form9 : Form
    {
        public Form9()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts true, so a dialog closed any way other than OK reads as cancelled.
        /// </summary>
        public bool cancelled = true;

        public string restrictionchoice = "";

        public string orgUnitChoice = "";

        void okButton_Click(object sender, EventArgs e)
        {
            restrictionchoice = restrictionFilterComboBox.Text;
            orgUnitChoice = orgUnitComboBox.Text;
            cancelled = false;

            Form.ActiveForm.Close();
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            cancelled = true;

            Form.ActiveForm.Close();
        }

        void recipientRootCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (recipientRootCheckBox.Checked == true)
            {
                orgUnitComboBox.Enabled = true;
            }
            else
            {
                orgUnitComboBox.Enabled = false;
            }
        }

        //Opens the OPATH builder for database properties
        void restrictionFilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (restrictionFilterComboBox.Text == "DatabaseRestrictionFilter")
            {
                Form19 form19 = new Form19();
                form19.ShowDialog();

                if (!form19.cancelled)
                {
                    restrictionFilterTextBox.Text = form19.opathTextBox.Text;
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here after its text has been read.
                form19.Dispose();
            }
        }
    }
}

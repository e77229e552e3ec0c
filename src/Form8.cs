/*
 * Asks for a choice through opathRadioButton. OK stores the button's state in opath and clears
 * cancelled. Cancelling, or closing otherwise, leaves cancelled true and opath unchanged.
 */
using System;
using System.Windows.Forms;

namespace RBAC_Manager
{
    public partial class Form8 : Form
    {
        public Form8()
        {
            InitializeComponent();
        }

        public bool cancelled = true;

        public bool opath = false;

        void okButton_Click(object sender, EventArgs e)
        {
            opath = opathRadioButton.Checked;

            cancelled = false;

            Form.ActiveForm.Close();
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            cancelled = true;

            Form.ActiveForm.Close();
        }
    }
}

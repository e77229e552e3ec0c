/*
 * Dialog whose only result is cancelled. It stays true unless OK is clicked, so closing the window
 * any other way counts as cancel.
 */
using System;
using System.Windows.Forms;

namespace RBAC_Manager
{
    public partial class Form5 : Form
    {
        public Form5()
        {
            InitializeComponent();
        }

        public bool cancelled = true;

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
    }
}

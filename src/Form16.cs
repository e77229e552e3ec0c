using System;
using System.Windows.Forms;

namespace RBAC_Manager
{
    public partial class Form16 : Form
    {
        public Form16()
        {
            InitializeComponent();
        }

        public string recipientName = "";

        void okButton_Click(object sender, EventArgs e)
        {
            recipientName = recipientTextBox.Text;
        }

        //Report of the roles assigned to the recipient
        void assignedStripButton_Click(object sender, EventArgs e)
        {
            assignedStripButton.Checked = true;
            delegatingStripButton.Checked = false;
            notAssignedStripButton.Checked = false;
        }

        //Report of the delegating role assignments of the recipient
        void delegatingStripButton_Click(object sender, EventArgs e)
        {
            assignedStripButton.Checked = false;
            delegatingStripButton.Checked = true;
            notAssignedStripButton.Checked = false;
        }

        //Report of the roles not assigned to the recipient
        void notAssignedStripButton_Click(object sender, EventArgs e)
        {
            assignedStripButton.Checked = false;
            delegatingStripButton.Checked = false;
            notAssignedStripButton.Checked = true;
        }
    }
}

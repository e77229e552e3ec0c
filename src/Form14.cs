/*
 * Dialog that searches Active Directory by name for either users or groups and lists each match's
 * cn in resultListView. The Find menu items set userSelected, which picks the LDAP filter searchAD
 * builds. The Search button and the Enter key both run searchAD. After the dialog closes, the
 * caller reads cancelled, userSelected and the list's selection.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;

namespace RBAC_Manager
{
    public partial class Form14 : Form
    {
        public Form14()
        {
            InitializeComponent();

            //Keeps the search box at its designed width
            toolStripTextBox1.TextBox.MinimumSize = new System.Drawing.Size(200, 0);
        }

        /// <summary>
        /// Starts true, so any close other than OK, including the title-bar close box, reads as
        /// cancelled.
        /// </summary>
        public bool cancelled = true;

        public bool userSelected = false;

        //Searches AD for users or universal security groups whose name contains the text
        void searchAD()
        {
            // Backslash is escaped first so the backslashes added for the parentheses are not
            // escaped again; "a(b" becomes "a\28b".
            string name = toolStripTextBox1.Text.Replace("\\", "\\5c").Replace("(", "\\28").Replace(")", "\\29");
            string filter = "";

            if (userSelected == true)
            {
                filter = "(&(objectClass=user)(!(objectClass=computer))(cn=*" + name + "*))";
            }
            else
            {
                filter = "(&(objectClass=group)(groupType=-2147483640)(cn=*" + name + "*))";
            }

            // Cleared before the search, so a failed search leaves an empty list.
            resultListView.Items.Clear();

            try
            {
                // A DirectoryEntry built with no path binds to the current domain.
                using (DirectoryEntry root = new DirectoryEntry())
                using (DirectorySearcher searcher = new DirectorySearcher(root, filter))
                {
                    searcher.PropertiesToLoad.Add("cn");

                    using (SearchResultCollection results = searcher.FindAll())
                    {
                        foreach (SearchResult result in results)
                        {
                            // Only the first cn value of each result is listed.
                            resultListView.Items.Add(result.Properties["cn"][0].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Search Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void searchToolStripButton_Click(object sender, EventArgs e)
        {
            searchAD();
        }

        void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter key press from reaching the text box.
                e.SuppressKeyPress = true;
                searchAD();
            }
        }

        void userToolStripMenuItem_Click(object sender, EventArgs e)
        {
            userToolStripMenuItem.Checked = true;
            universalSecurityGroupToolStripMenuItem.Checked = false;
            this.Text = "Select User";
            userSelected = true;
            // Results from the other kind of search no longer match the chosen filter.
            resultListView.Items.Clear();
        }

        void universalSecurityGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            userToolStripMenuItem.Checked = false;
            universalSecurityGroupToolStripMenuItem.Checked = true;
            this.Text = "Select Universal Security Group";
            userSelected = false;
            resultListView.Items.Clear();
        }

        void okButton_Click(object sender, EventArgs e)
        {
            cancelled = false;

            // Form.ActiveForm is whichever application form currently has focus.
            Form.ActiveForm.Close();
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            cancelled = true;

            Form.ActiveForm.Close();
        }
    }
}

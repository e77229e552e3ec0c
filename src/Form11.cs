/*
 * Connection dialog for a server, a user name and a password, each with a remember flag.
 * Form11_Load copies the public fields into the controls, and OK copies the controls back.
 */
using System;
using System.Windows.Forms;

namespace RBAC_Manager
{
    public partial class Form11 : Form
    {
        public Form11()
        {
            InitializeComponent();
        }

        public string server = "";

        public string user = "";

        public string pass = "";

        public bool pRememberServer = false;

        public bool pRememberUser = false;

        public bool pRememberPass = false;

        void Form11_Load(object sender, EventArgs e)
        {
            serverTextBox.Text = server;
            userTextBox.Text = user;
            passwordTextBox.Text = pass;
            rememberServerCheckBox.Checked = pRememberServer;
            rememberUserCheckBox.Checked = pRememberUser;
            rememberPassCheckBox.Checked = pRememberPass;
        }

        /// <summary>
        /// Only this handler changes the fields, so if the dialog closes without it they keep the
        /// values set before Load.
        /// </summary>
        void okButton_Click(object sender, EventArgs e)
        {
            server = serverTextBox.Text;
            user = userTextBox.Text;
            pass = passwordTextBox.Text;
            pRememberServer = rememberServerCheckBox.Checked;
            pRememberUser = rememberUserCheckBox.Checked;
            pRememberPass = rememberPassCheckBox.Checked;
        }
    }
}

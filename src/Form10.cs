/*
 * Settings dialog for logging, the remote Exchange server and the domain controller. The caller
 * fills the public fields before showing it. Form10_Load copies the fields into the controls. OK
 * copies the controls back and clears cancelled. Cancelling, or closing any other way, leaves
 * cancelled true.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace RBAC_Manager
{
    public partial class Form10 : Form
    {
        public Form10()
        {
            InitializeComponent();
        }

        public bool cancelled = true;

        public bool modifylogging = false;

        public string logPath = "";

        public string remoteServer = "";

        public string selectedDC = "";

        public ArrayList remoteExchangeList = new ArrayList();

        public ArrayList dcList = new ArrayList();

        /// <summary>
        /// Matched to remoteExchangeList by position: the site at index i belongs to the server at
        /// index i.
        /// </summary>
        public ArrayList remoteExchangeSiteList = new ArrayList();

        void Form10_Load(object sender, EventArgs e)
        {
            loggingCheckBox.Checked = modifylogging;
            logPathTextBox.Text = logPath;

            foreach (object exchangeServer in remoteExchangeList)
            {
                exchangeServerComboBox.Items.Add(exchangeServer);
            }
            exchangeServerComboBox.Text = remoteServer;

            // The placeholder is item 0, and OK stores whatever text shows, so selectedDC can come
            // back as that placeholder string.
            dcComboBox.Items.Add("<automatically selected>");
            foreach (object dc in dcList)
            {
                dcComboBox.Items.Add(dc);
            }
            dcComboBox.Text = selectedDC;

            showSite();
        }

        //Shows the site of the chosen Exchange server
        void showSite()
        {
            // The text may be typed, so an unknown name gives -1 and an empty label. With three
            // servers but two sites, the third server gives index 2 and fails the Count check.
            int index = remoteExchangeList.IndexOf(exchangeServerComboBox.Text);
            if (index >= 0 && index < remoteExchangeSiteList.Count)
            {
                siteLabel.Text = "Site: " + remoteExchangeSiteList[index].ToString();
            }
            else
            {
                siteLabel.Text = "";
            }
        }

        void exchangeServerComboBox_TextChanged(object sender, EventArgs e)
        {
            showSite();
        }

        void okButton_Click(object sender, EventArgs e)
        {
            modifylogging = loggingCheckBox.Checked;
            logPath = logPathTextBox.Text;
            remoteServer = exchangeServerComboBox.Text;
            selectedDC = dcComboBox.Text;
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

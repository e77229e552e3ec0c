/*
 * Runs a desktop editor for Exchange role-based access control. Each read or change is built as a
 * PowerShell command string and sent through resultOfRemoteCmdlet, which opens a fresh remote
 * session to the configured Exchange server, or to the online service when the server name is
 * "OFFICE365". Four toolbar buttons switch the same two trees and two checked lists between
 * management roles, assignment policies, role groups and management scopes. Mouse and check events
 * in those controls read shared selection fields (selectedRole, selectedMgmtRoleType,
 * selectedRoleEntry) and then either run commands at once or queue role entry changes for the SAVE
 * button. Settings are read from the app config before the connection dialog and written back when
 * dialogs close.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;
using System.Configuration;
using System.IO;
using System.Diagnostics;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security.Cryptography;

namespace RBAC_Manager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by showAssignments from the number of assignments found for the selected role; both
        /// remove-role handlers refuse to delete while it is true.
        /// </summary>
        bool hasAssignments;
        /// <summary>
        /// The three remember flags decide whether checkConnectionSettings writes the real server,
        /// user name and protected password to the config, or the placeholder "prompt".
        /// </summary>
        bool rememberExchange;
        bool rememberUser;
        bool rememberPass;
        /// <summary>
        /// Starts true, so commands are logged even when the config cannot be read; checkAppConfig
        /// and the Options dialog can switch it off.
        /// </summary>
        private bool remoteLoggingEnabled = true;
        /// <summary>
        /// Holds the previous selection so the tree click handlers can skip refreshing the views
        /// when the same node is clicked again.
        /// </summary>
        string oldSelectedRole = "";        
        /// <summary>
        /// Text of the clicked node's parent; for a custom role it names the parent role whose
        /// entries are listed as the full set of possible entries.
        /// </summary>
        string selectedRolesParentRole;
        /// <summary>
        /// Name of the node clicked in the left tree; depending on the active view it names a
        /// management role, policy, role group, security group, user or scope, and most commands
        /// are built from it.
        /// </summary>
        string selectedRole = "";
        string selectedRoleEntry = "";
        string selectedRoleEntryParameter = "";
        string selectedAssignment;
        /// <summary>
        /// Copy of the clicked node's Tag ("Role", "CustomRole", "UnScoped", "RoleGroup",
        /// "SecurityGroup", "User" and so on); the check handlers use it to decide whether a click
        /// edits Exchange or is shown read-only.
        /// </summary>
        string selectedMgmtRoleType = "";
        /// <summary>
        /// Raised while a list is filled by code, so the ItemCheck handlers treat the
        /// SetItemCheckState calls as display only and record or send nothing.
        /// </summary>
        bool showRoleEntriesWorking = false;
        bool showRoleEntryParametersWorking = false;
        /// <summary>
        /// Position of the clicked node among its siblings; after a new role is created the tree is
        /// rebuilt and the node at this index of the root collection is expanded.
        /// </summary>
        int selectedRoleIndex = 0;
        //General debug logs
        string pathLogging = System.Environment.GetEnvironmentVariable("temp") + @"\RBACManager.log";
        //Exchange Server Logging
        string remoteServer = "";
        string userName = "";
        /// <summary>
        /// Kept as plain text for the session; each remote call copies it character by character
        /// into a SecureString for the credential.
        /// </summary>
        string password = "";
        /// <summary>
        /// The text "&lt;automatically selected&gt;" is a marker meaning no domain controller was
        /// chosen; any other value is added as -DomainController to single cmdlets in
        /// resultOfRemoteCmdlet.
        /// </summary>
        string selectedDC = "<automatically selected>";

        /// <summary>
        /// Pending role entry changes for the selected role, filled by
        /// checkedListBoxRoleEntries_ItemCheck and sent in one batch by buttonRun_Click; an entry
        /// is never in both lists at once.
        /// </summary>
        ArrayList thingsToRemove = new ArrayList();
        ArrayList thingsToAdd = new ArrayList();

        /// <summary>
        /// Cached on the first use of the Options dialog; the server and site lists are filled in
        /// the same loop, so index n of each describes the same server.
        /// </summary>
        ArrayList exchangeServerList = new ArrayList();
        ArrayList exchangeServerSiteList = new ArrayList();
        ArrayList exchangeSiteDCList = new ArrayList();

        /// <summary>
        /// Only builds the controls; reading settings, connecting and loading data wait for
        /// Form1_Load.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads saved settings into the fields; when reading fails the config file is rewritten
        /// with defaults, and this run keeps the fields' initial values.
        /// </summary>
        private void checkAppConfig()
        {
            string loggingEnabled = "";

            string loggingPath = "";
            string exchangeServer = "";
            string domainController = "";
            string userNameFromConfig = "";
            string passwordFromConfig = "";

            bool success = false;

            string checkRememberExchange = "";
            string checkRememberUser = "";
            string checkRememberPass = "";

            // Any missing key makes Get return null and the Replace call throw, so a single absent
            // key sends the whole read to the catch block and leaves success false.
            try
            {
                loggingEnabled = System.Configuration.ConfigurationManager.AppSettings.Get("LoggingEnabled");
                checkRememberExchange = System.Configuration.ConfigurationManager.AppSettings.Get("RememberExchangeServer");
                checkRememberUser = System.Configuration.ConfigurationManager.AppSettings.Get("RememberUserName");
                // The key name is spelled "RemeberPassword" here, in the default file below and in
                // checkConnectionSettings; all three must match for the flag to round-trip.
                checkRememberPass = System.Configuration.ConfigurationManager.AppSettings.Get("RemeberPassword");

                // The stored path keeps the literal %temp% so it stays portable; it is expanded
                // here and folded back when the Options dialog saves it.
                loggingPath = System.Configuration.ConfigurationManager.AppSettings.Get("LogPath").Replace("%temp%", System.Environment.GetEnvironmentVariable("temp"));
                // "automatic" in the file maps to the in-memory marker "<automatically selected>",
                // which resultOfRemoteCmdlet checks before adding -DomainController.
                domainController = System.Configuration.ConfigurationManager.AppSettings.Get("DomainController").Replace("automatic", "<automatically selected>");
                // The placeholder "prompt" becomes an empty string, so the connection dialog opens
                // with that field blank.
                exchangeServer = System.Configuration.ConfigurationManager.AppSettings.Get("RemoteExchange").Replace("prompt", "");
                userNameFromConfig = System.Configuration.ConfigurationManager.AppSettings.Get("UserName").Replace("prompt", "");
                passwordFromConfig = System.Configuration.ConfigurationManager.AppSettings.Get("Password").Replace("prompt", "");

                success = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Config file does not exist or has been corrupted. A new config file will be created with default settings!", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                //Create Config File if it doesn't exist
                string configFile = System.Windows.Forms.Application.ExecutablePath + ".config";
                // Both branches write the same default file; the else branch deletes an unreadable
                // existing file first so the defaults fully replace it.
                if (!File.Exists(configFile))
                {
                    string[] myTextFileInStringArray = 
                    {
                    "<?xml version=\"1.0\" encoding=\"utf-8\" ?>",
                    "<configuration>",
                    "  <appSettings>",
                    "    <add key=\"RemoteExchange\" value=\"prompt\"/>",
                    "    <add key=\"DomainController\" value=\"automatic\"/>",
                    "    <add key=\"UserName\" value=\"prompt\"/>",
                    "    <add key=\"Password\" value=\"prompt\"/>",
                    "    <add key=\"RememberExchangeServer\" value=\"true\"/>",
                    "    <add key=\"RememberUserName\" value=\"true\"/>",
                    "    <add key=\"RemeberPassword\" value=\"false\"/>",
                    "    <add key=\"LogPath\" value=\"%temp%\\RBACManager.log\"/>",
                    "    <add key=\"LoggingEnabled\" value=\"true\"/>",
                    "  </appSettings>",
                    "</configuration>"
                    };
                    File.WriteAllLines(configFile, myTextFileInStringArray);
                }
                else
                {
                    File.Delete(configFile);
                    string[] myTextFileInStringArray = 
                    {
                    "<?xml version=\"1.0\" encoding=\"utf-8\" ?>",
                    "<configuration>",
                    "  <appSettings>",
                    "    <add key=\"RemoteExchange\" value=\"prompt\"/>",
                    "    <add key=\"DomainController\" value=\"automatic\"/>",
                    "    <add key=\"UserName\" value=\"prompt\"/>",
                    "    <add key=\"Password\" value=\"prompt\"/>",
                    "    <add key=\"RememberExchangeServer\" value=\"true\"/>",
                    "    <add key=\"RememberUserName\" value=\"true\"/>",
                    "    <add key=\"RemeberPassword\" value=\"false\"/>",
                    "    <add key=\"LogPath\" value=\"%temp%\\RBACManager.log\"/>",
                    "    <add key=\"LoggingEnabled\" value=\"true\"/>",
                    "  </appSettings>",
                    "</configuration>"
                    };
                    File.WriteAllLines(configFile, myTextFileInStringArray);
                }
            }

            // Conversions run only after every key was read; Convert.ToBoolean accepts "true" or
            // "false" in any case and throws on other text, which the catch below reports.
            if (success)
            {
                try
                {
                    remoteLoggingEnabled = Convert.ToBoolean(loggingEnabled);
                    rememberExchange = Convert.ToBoolean(checkRememberExchange);
                    rememberUser = Convert.ToBoolean(checkRememberUser);
                    rememberPass = Convert.ToBoolean(checkRememberPass);
                    pathLogging = loggingPath;
                    selectedDC = domainController;

                    remoteServer = exchangeServer;
                    userName = userNameFromConfig;
                    // A stored password is Base64 of DPAPI-protected UTF-16 bytes, the reverse of
                    // what checkConnectionSettings saves; CurrentUser scope means only the same
                    // Windows account can decrypt it.
                    if (passwordFromConfig != "")
                    {
                        byte[] encryptedData = Convert.FromBase64String(passwordFromConfig);
                        byte[] decryptedData = ProtectedData.Unprotect(encryptedData, null, DataProtectionScope.CurrentUser);
                        password = System.Text.Encoding.Unicode.GetString(decryptedData);
                    }
                    else
                    {
                        password = passwordFromConfig;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Shows the connection dialog prefilled from the fields, saves the user's remember
        /// choices, and then test-opens a remote session; a failed test calls this method again, so
        /// the dialog repeats until a session opens or the user cancels.
        /// </summary>
        private void checkConnectionSettings()
        {
            Form11 connect = new Form11();
            connect.server = remoteServer;
            connect.user = userName;
            connect.pass = password;
            connect.pRememberServer = rememberExchange;
            connect.pRememberUser = rememberUser;
            connect.pRememberPass = rememberPass;
            // Only OK and Cancel are acted on; any other result leaves the fields unchanged and
            // returns without testing the connection.
            DialogResult connResult = connect.ShowDialog();
            if (connResult == DialogResult.OK)
            {
                remoteServer = connect.server;
                userName = connect.user;
                password = connect.pass;
                rememberExchange = connect.pRememberServer;
                rememberUser = connect.pRememberUser;
                rememberPass = connect.pRememberPass;

                // Settings are written through OpenExeConfiguration, which edits the executable's
                // .config file; each Save is wrapped separately so one failing key does not stop
                // the others.
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                AppSettingsSection appSettings = config.AppSettings;

                if (rememberExchange)
                {
                    try
                    {
                        appSettings.Settings["RemoteExchange"].Value = remoteServer;
                        config.Save();
                    }
                    catch
                    {
                        MessageBox.Show("Config file does not exist or has been corrupted. Custom settings will not be saved", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // When a value is not remembered it is replaced by "prompt", which checkAppConfig
                // turns back into an empty field on the next start.
                if (!rememberExchange)
                {
                    try
                    {
                        appSettings.Settings["RemoteExchange"].Value = "prompt";
                        config.Save();
                    }
                    catch
                    {
                        MessageBox.Show("Config file does not exist or has been corrupted. Custom settings will not be saved", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (rememberUser)
                {
                    try
                    {
                        appSettings.Settings["UserName"].Value = userName;
                        config.Save();
                    }
                    catch
                    {
                        MessageBox.Show("Config file does not exist or has been corrupted. Custom settings will not be saved", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (!rememberUser)
                {
                    try
                    {
                        appSettings.Settings["UserName"].Value = "prompt";
                        config.Save();
                    }
                    catch
                    {
                        MessageBox.Show("Config file does not exist or has been corrupted. Custom settings will not be saved", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (rememberPass)
                {
                    try
                    {
                        // The password is stored as UTF-16 bytes protected with DPAPI for the
                        // current user and Base64-encoded so it fits in an XML attribute.
                        byte[] plainTextBytes = System.Text.Encoding.Unicode.GetBytes(password);
                        byte[] protectedBytes = ProtectedData.Protect(plainTextBytes, null, DataProtectionScope.CurrentUser);
                        string ProtectedString = Convert.ToBase64String(protectedBytes);

                        appSettings.Settings["Password"].Value = ProtectedString;
                        config.Save();
                    }
                    catch
                    {
                        MessageBox.Show("Config file does not exist or has been corrupted. Custom settings will not be saved", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (!rememberPass)
                {
                    try
                    {
                        appSettings.Settings["Password"].Value = "prompt";
                        config.Save();
                    }
                    catch
                    {
                        MessageBox.Show("Config file does not exist or has been corrupted. Custom settings will not be saved", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // The three flags are saved as "True" or "False", which Convert.ToBoolean in
                // checkAppConfig reads back.
                try
                {
                    appSettings.Settings["RememberExchangeServer"].Value = rememberExchange.ToString();
                    appSettings.Settings["RememberUserName"].Value = rememberUser.ToString();
                    appSettings.Settings["RemeberPassword"].Value = rememberPass.ToString();
                    config.Save();
                }
                catch
                {
                    MessageBox.Show("Config file does not exist or has been corrupted. Custom settings will not be saved", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                //Start Connection
                Uri uri = new Uri("http://" + remoteServer + "/powershell?serializationLevel=Full");
                Uri uri2 = new Uri("https://ps.outlook.com/powershell/");
                // Built fresh from the plain-text password on each attempt; the credential pairs
                // it with the user name for New-PSSession.
                System.Security.SecureString securePassword = new System.Security.SecureString();
                foreach (char c in password.ToCharArray())
                {
                    securePassword.AppendChar(c);
                }
                PSCredential credential = new PSCredential(userName, securePassword);
                Runspace runspace = RunspaceFactory.CreateRunspace();
                PowerShell powershell = PowerShell.Create();
                PSCommand psCommand = new PSCommand();

                if (remoteServer == "OFFICE365") //Connect to Office365!
                {
                    psCommand.AddCommand("New-PSSession");
                    psCommand.AddParameter("ConfigurationName", "Microsoft.Exchange");
                    psCommand.AddParameter("ConnectionUri", uri2);
                    psCommand.AddParameter("Credential", credential);
                    psCommand.AddParameter("Authentication", "Basic");
                    psCommand.AddParameter("AllowRedirection");
                }
                else
                {
                    psCommand.AddCommand("New-PSSession");
                    psCommand.AddParameter("ConfigurationName", "Microsoft.Exchange");
                    psCommand.AddParameter("ConnectionUri", uri);
                    psCommand.AddParameter("Credential", credential);
                    psCommand.AddParameter("Authentication", "Default");
                }

                powershell.Commands = psCommand;
                // The test session is created in a local runspace and discarded in finally; later
                // commands open their own sessions in resultOfRemoteCmdlet.
                try
                {
                    runspace.Open();
                    powershell.Runspace = runspace;
                    // Error records from New-PSSession are shown but do not stop the method; a
                    // failed connection is detected by the result count check below.
                    Collection<PSSession> results = powershell.Invoke<PSSession>();

                    foreach (ErrorRecord err in powershell.Streams.Error)
                    {
                        MessageBox.Show(err.Exception.ToString(), "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Exactly one session object means success; zero sessions throws, which lands
                    // in the catch and reopens the dialog.
                    if (results.Count != 1)
                    {
                        throw new Exception("Unexpected number of Remote Runspace connections returned.");
                    }
                    powershell.Dispose();
                    powershell = PowerShell.Create();
                }
                catch
                {
                    // Recursion: the dialog is shown again with the values just entered, and a
                    // later OK repeats the whole save-and-test sequence.
                    checkConnectionSettings();
                }
                finally
                {
                    runspace.Dispose();
                    runspace = null;
                    powershell.Dispose();
                    powershell = null;
                }
            }
            // Cancel ends the process immediately; Environment.Exit stops it even though the form
            // has not finished loading.
            if (connResult == DialogResult.Cancel)
            {
                Application.Exit();
                Environment.Exit(0);
            }
        }

        //Run Exchange Command
        //--------------------
        private Collection<PSObject> resultOfRemoteCmdlet(string script, string localScript = "")
        {
            // Central remote call: opens a local runspace, creates a remote Exchange session,
            // stores it as $ra, runs the script inside it with Invoke-Command, shows errors, logs
            // the script and returns the objects. Every caller pays for a new session per call,
            // and the runspace is disposed in finally.
            Uri uri = new Uri("http://" + remoteServer + "/powershell?serializationLevel=Full");
            Uri uri2 = new Uri("https://ps.outlook.com/powershell/");
            System.Security.SecureString securePassword = new System.Security.SecureString();
            foreach (char c in password.ToCharArray())
            {
                securePassword.AppendChar(c);
            }
            PSCredential credential = new PSCredential(userName, securePassword);
            // A new local runspace per call means no variables or sessions carry over between
            // commands.
            Runspace runspace = RunspaceFactory.CreateRunspace();
            PowerShell powershell = PowerShell.Create();
            PSCommand psCommand = new PSCommand();

            if (remoteServer == "OFFICE365") //Connect to Office365!
            {
                psCommand.AddCommand("New-PSSession");
                psCommand.AddParameter("ConfigurationName", "Microsoft.Exchange");
                psCommand.AddParameter("ConnectionUri", uri2);
                psCommand.AddParameter("Credential", credential);
                psCommand.AddParameter("Authentication", "Basic");
                psCommand.AddParameter("AllowRedirection");
            }
            else
            {
                psCommand.AddCommand("New-PSSession");
                psCommand.AddParameter("ConfigurationName", "Microsoft.Exchange");
                psCommand.AddParameter("ConnectionUri", uri);
                psCommand.AddParameter("Credential", credential);
                psCommand.AddParameter("Authentication", "Default");
            }

            powershell.Commands = psCommand;

            try
            {
                // Shows the red "Busy" text on the menu bar while the call runs on the UI thread.
                busyText.Visible = true;

                runspace.Open();
                powershell.Runspace = runspace;
                Collection<PSSession> results = powershell.Invoke<PSSession>();

                foreach (ErrorRecord err in powershell.Streams.Error)
                {
                    MessageBox.Show("Exception: " + err.Exception.ToString());
                }

                // Anything but a single session throws before the script runs; the exception
                // reaches the caller after finally disposes the runspace.
                if (results.Count != 1)
                {
                    throw new Exception("Unexpected number of Remote Runspace connections returned.");
                }

                powershell.Dispose();
                powershell = PowerShell.Create();
                psCommand = new PSCommand();
                // Stores the remote session in the local variable $ra so the script text below can
                // refer to it as -Session $ra.
                psCommand.AddCommand("Set-Variable");
                psCommand.AddParameter("Name", "ra");
                psCommand.AddParameter("Value", results[0]);
                powershell.Commands = psCommand;
                powershell.Runspace = runspace;
                powershell.Invoke();


                //script is an Exchange command that will be sent to Exchange; a chosen domain controller is given to a single Exchange cmdlet
                if (selectedDC != "<automatically selected>" && !script.Contains("|") && !script.StartsWith("Get-Command") && !script.StartsWith("Get-DomainController"))
                {
                    // Example: with a chosen DC "dc1", "Get-ManagementRole" becomes
                    // Get-ManagementRole -DomainController "dc1"; a script containing "|" is left
                    // as is, since the switch would bind only to its last command.
                    script = script + " -DomainController \"" + psEscape(selectedDC) + "\"";
                }

                powershell.Dispose();
                powershell = PowerShell.Create();
                psCommand = new PSCommand();
                //localScript runs here, on what Exchange sends back
                psCommand.AddScript("Invoke-Command -Session $ra -ScriptBlock { " + script + " }" + localScript);
                powershell.Commands = psCommand;
                powershell.Runspace = runspace;
                // Example: script Get-RoleGroup and localScript " | ConvertTo-Html ..." give
                // Invoke-Command -Session $ra -ScriptBlock { Get-RoleGroup } | ConvertTo-Html ...,
                // so only the part inside the braces runs on Exchange.
                Collection<PSObject> PSOutput = powershell.Invoke();

                busyText.Visible = false;

                // Accumulates every error message into one string used both for the message boxes
                // and the log entry.
                string Error = "";

                //Catch any errors that we may get from Exchange
                foreach (ErrorRecord err in powershell.Streams.Error)
                {
                    // Display each error.
                    Error+= err.Exception.Message.ToString();
                    busyText.Visible = false;
                    // Compares the accumulated text, so the special hint about unscoped role
                    // management appears only when that message is the first error; later errors
                    // fall to the generic box with all messages so far.
                    if (Error.Equals("A parameter cannot be found that matches parameter name 'UnScopedTopLevel'."))
                    {
                        MessageBox.Show("The ability to create unscoped roles isn't included in any management role group by default. You must first assign the \"Unscoped Role Management\" role to a user, or to a USG or role group of which the user is a member, before the user is able to create a role group.", "Unscoped Role Management Assignment Needed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(Error, "Invalid Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                //Log the command into a log file if logging is enabled
                if (remoteLoggingEnabled)
                {
                    // Appends a block of timestamp, separator line, the script as sent (including
                    // any -DomainController) and any error text, followed by a blank line.
                    StreamWriter sw = new StreamWriter(pathLogging, true);
                    sw.WriteLine(DateTime.Now.ToString());
                    sw.WriteLine("======================");
                    sw.WriteLine(script);
                    if (Error.Length > 0)
                    {
                        sw.WriteLine("ERROR: " + Error);
                    }
                    sw.WriteLine();
                    sw.Close();
                }

                //Output any results we might get from Exchange
                return PSOutput;
            }
            finally
            {
                // Disposing the runspace also ends the local side of the remote session held in
                // $ra.
                runspace.Dispose();
                runspace = null;
                powershell.Dispose();
                powershell = null;
            }
        }
        //--------------------

        //Escapes a value that is placed between double quotes in a command
        private static string psEscape(string value)
        {
            // Escapes text for use inside a PowerShell double-quoted string by prefixing the
            // backtick escape character. Null passes through unchanged.
            if (value == null)
            {
                return value;
            }
            // The backtick itself is doubled first; done later it would double the backticks just
            // inserted. Example: a"b$c becomes a`"b`$c, and typographic quotes, which PowerShell
            // also treats as string delimiters, get the same prefix.
            return value.Replace("`", "``").Replace("\"", "`\"").Replace("$", "`$").Replace("\u201C", "`\u201C").Replace("\u201D", "`\u201D").Replace("\u201E", "`\u201E");
        }

        //Quotes each comma separated item of a list that is placed in a command
        private static string psList(string value)
        {
            // Turns a comma-separated user list into a PowerShell array of double-quoted, escaped
            // strings; null passes through.
            if (value == null)
            {
                return value;
            }
            string[] items = value.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                // Each item loses surrounding spaces and any wrapping single or double quotes
                // before escaping. Example: Identity, 'Name' becomes "Identity","Name".
                items[i] = "\"" + psEscape(items[i].Trim().Trim('"', '\'')) + "\"";
            }
            return string.Join(",", items);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Order matters: settings prefill the connection dialog, the connection must succeed
            // before the filter lists are queried, and the roles view needs both.
            checkAppConfig();
            checkConnectionSettings();
            populateCmdletFilters();

            // Marks Management Roles as the active view and turns off CheckOnClick so clicking the
            // active button cannot uncheck it.
            buttonManagementRole.Checked = true;
            buttonManagementRole.CheckOnClick = false;
            showRoles("none", "none");
            this.Activate();
        }

        //Sets everything to null
        private void clearSelections()
        {
            // Discards queued role entry changes and hides SAVE; callers reload the entry list
            // afterwards so the check marks match Exchange again.
            buttonRun.Visible = false;
            thingsToAdd.Clear();
            thingsToRemove.Clear();
        }

        //Shows the assignments for a selected role
        private void showAssignments()
        {
            // Lists the assignments of the selected management role in the right tree, with one
            // child line per scope or assignee property.
            treeAssignments.Nodes.Clear();
            parametersWindowToolStripMenuItem.Enabled = false;

            //Show role assignments
            treeAssignments.Nodes.Add("ROLE ASSIGNMENTS");

            string assignmentsCommand = "Get-ManagementRoleAssignment -Role \"" + psEscape(selectedRole) + "\"";
            Collection<PSObject> Assignments = resultOfRemoteCmdlet(assignmentsCommand);
            // Node 0 is the header, so assignment nodes start at index 1 and the counter tracks
            // the index of the node just added.
            int assignmentsNodes = 1;

            // Remembered for the remove-role handlers, which block deletion while assignments
            // exist.
            if (Assignments.Count > 0)
            {
                hasAssignments = true;
            }
            else
            {
                hasAssignments = false;
            }

            foreach (PSObject commandOutputAssignments in Assignments)
            {
                treeAssignments.Nodes.Add(commandOutputAssignments.Properties["Name"].Value.ToString());
                treeAssignments.Nodes[assignmentsNodes].Tag = "Assignment";
                treeAssignments.Nodes[assignmentsNodes].ForeColor = System.Drawing.Color.Green;
                // A property whose value is null throws on ToString; the catch drops that line and
                // the lines after it but keeps the assignment node.
                try
                {
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RoleAssigneeName: " + commandOutputAssignments.Properties["RoleAssigneeName"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RoleAssigneeType: " + commandOutputAssignments.Properties["RoleAssigneeType"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("EffectiveUserName: " + commandOutputAssignments.Properties["EffectiveUserName"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("AssignmentMethod: " + commandOutputAssignments.Properties["AssignmentMethod"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RoleAssignmentDelegationType: " + commandOutputAssignments.Properties["RoleAssignmentDelegationType"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("CustomRecipientWriteScope: " + commandOutputAssignments.Properties["CustomRecipientWriteScope"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("CustomConfigWriteScope: " + commandOutputAssignments.Properties["CustomConfigWriteScope"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RecipientReadScope: " + commandOutputAssignments.Properties["RecipientReadScope"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("ConfigReadScope: " + commandOutputAssignments.Properties["ConfigReadScope"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RecipientWriteScope: " + commandOutputAssignments.Properties["RecipientWriteScope"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("ConfigWriteScope: " + commandOutputAssignments.Properties["ConfigWriteScope"].Value.ToString());
                }
                catch { }
                assignmentsNodes++;
            }
        }

        //Shows all management roles available
        private void showRoles(string cmdletFilter, string cmdletParametersFilter)
        {
            // Rebuilds the roles tree from Get-ManagementRole, optionally filtered by cmdlet and
            // parameter, and empties the other three panes.
            treeRoles.Nodes.Clear();
            treeAssignments.Nodes.Clear();

            checkedListBoxRoleEntries.Items.Clear();
            checkedListBoxRoleEntryParams.Items.Clear();

            parametersWindowToolStripMenuItem.Enabled = false;

            string rolesCommand;

            ArrayList customRolesArrayList = new ArrayList();

            //Get all management roles in Exchange and put them each one of them in the role tree structure
            treeRoles.Nodes.Add("MANAGEMENT ROLES");
            // The Tag string on each node chooses the context menu in treeRoles_MouseUp and the
            // behavior of the entry and parameter lists.
            treeRoles.Nodes[0].Tag = "TopLevel";//this is the top level object that holds all roles

            // The literal "none" means no filter; the command takes its values from the text boxes
            // rather than from the arguments, which here only decide which of the four forms is
            // used.
            if (cmdletFilter == "none" & cmdletParametersFilter == "none")
            {
                rolesCommand = "Get-ManagementRole";
            }
            else if (cmdletFilter != "none" & cmdletParametersFilter == "none")
            {
                rolesCommand = "Get-ManagementRole -Cmdlet \"" + psEscape(cmdletFiltertextBox.Text) + "\"";
            }
            else if (cmdletFilter == "none" & cmdletParametersFilter != "none")
            {
                rolesCommand = "Get-ManagementRole -CmdletParameters " + psList(cmdletParametersFiltertextBox.Text);
            }
            else
            {
                rolesCommand = "Get-ManagementRole -Cmdlet \"" + psEscape(cmdletFiltertextBox.Text) + "\" -CmdletParameters " + psList(cmdletParametersFiltertextBox.Text);
            }
            // The same result set is scanned several times below, so the role hierarchy is built
            // with a single remote call.
            Collection<PSObject> AllRoles = resultOfRemoteCmdlet(rolesCommand);

            // Node 0 is the header, so top-level roles start at index 1; scoped roots are added
            // first, then unscoped ones, and the counter must keep rising across both loops.
            int rolesNodes = 1;

            //Get all top level roles and add them first
            foreach (PSObject commandOutputRoles in AllRoles)
            {
                // Collects names of scoped root roles (IsRootRole "True" and RoleType not
                // "UnScoped") so they can be sorted before display.
                if (commandOutputRoles.Properties["IsRootRole"].Value.ToString() == "True" && commandOutputRoles.Properties["RoleType"].Value.ToString() != "UnScoped")
                {
                    customRolesArrayList.Add(commandOutputRoles.Properties["Name"].Value.ToString());
                }
            }

            //Sort the top level roles
            customRolesArrayList.Sort();

            //Display the scoped top level roles in a tree structure under MANAGEMENT ROLES
            foreach (String customRolesName in customRolesArrayList)
            {
                //top level roles
                int customRolesInsideRoleCount = 0;
                string customRoleType = "";

                treeRoles.Nodes.Add(customRolesName);
                treeRoles.Nodes[rolesNodes].Tag = "Role";
                treeRoles.Nodes[rolesNodes].ForeColor = System.Drawing.Color.Green;

                // Finds the RoleType of the sorted name; if two roles share the name, the last
                // match in the results wins.
                foreach (PSObject commandOutputRoles in AllRoles)
                {
                    if (commandOutputRoles.Properties["Name"].Value.ToString() == customRolesName)
                    {
                        customRoleType = commandOutputRoles.Properties["RoleType"].Value.ToString();
                    }
                }

                //Find all roles of a type and put them inside of the top level role
                foreach (PSObject commandOutputRoles in AllRoles)
                {
                    // Non-root roles of the same RoleType become children tagged CustomRole.
                    // Example: a custom role derived from a root of type MailRecipients is listed
                    // under that root.
                    if (commandOutputRoles.Properties["IsRootRole"].Value.ToString() == "False" && commandOutputRoles.Properties["RoleType"].Value.ToString() == customRoleType)
                    {
                        //normal roles that are not toplevel
                        treeRoles.Nodes[rolesNodes].Nodes.Add(commandOutputRoles.Properties["Name"].Value.ToString());
                        treeRoles.Nodes[rolesNodes].Nodes[customRolesInsideRoleCount].Tag = "CustomRole";
                        treeRoles.Nodes[rolesNodes].Nodes[customRolesInsideRoleCount].ForeColor = System.Drawing.Color.Blue;
                        customRolesInsideRoleCount++;
                    }
                }
                rolesNodes++;
            }

            //Add any UnScopedTopLevel roles to the list that need to be displayed
            foreach (PSObject commandOutputRoles in AllRoles)
            {
                // Unscoped root roles are appended unsorted after the scoped ones, tagged
                // UnScoped, each with the non-root roles that share RoleType "UnScoped" under it.
                if (commandOutputRoles.Properties["IsRootRole"].Value.ToString() == "True" && commandOutputRoles.Properties["RoleType"].Value.ToString() == "UnScoped")
                {
                    //top level roles
                    int customRolesInsideRoleCount = 0;

                    treeRoles.Nodes.Add(commandOutputRoles.Properties["Name"].Value.ToString());
                    treeRoles.Nodes[rolesNodes].Tag = "UnScoped";
                    treeRoles.Nodes[rolesNodes].ForeColor = System.Drawing.Color.Blue;
                    string customRoleType = commandOutputRoles.Properties["RoleType"].Value.ToString();

                    //Find all roles of a type and put them inside of the top level role
                    foreach (PSObject commandOutputRolesTypes in AllRoles)
                    {
                        if (commandOutputRolesTypes.Properties["IsRootRole"].Value.ToString() == "False" && commandOutputRolesTypes.Properties["RoleType"].Value.ToString() == customRoleType)
                        {
                            //normal roles that are not toplevel
                            treeRoles.Nodes[rolesNodes].Nodes.Add(commandOutputRolesTypes.Properties["Name"].Value.ToString());
                            treeRoles.Nodes[rolesNodes].Nodes[customRolesInsideRoleCount].Tag = "CustomRole";
                            treeRoles.Nodes[rolesNodes].Nodes[customRolesInsideRoleCount].ForeColor = System.Drawing.Color.Blue;
                            customRolesInsideRoleCount++;
                        }
                    }
                    rolesNodes++;
                }
                // Runs once per role in the result set and always re-selects the header node,
                // leaving the header selected after the build.
                this.treeRoles.SelectedNode = this.treeRoles.Nodes[0];
            }
        }

        //Filters the results to show only certain cmdlets or cmdlet parameters
        private void buttonFilter_Click(object sender, EventArgs e)
        {
            // An empty box is set to "none" so showRoles reads it as no filter.
            if (cmdletFiltertextBox.Text.Length == 0)
            {
                cmdletFiltertextBox.Text = "none";
            }
            if (cmdletParametersFiltertextBox.Text.Length == 0)
            {
                cmdletParametersFiltertextBox.Text = "none";
            }
            showRoles(cmdletFiltertextBox.Text, cmdletParametersFiltertextBox.Text);
        }

        //When user lefts or right clicks on a node
        //Takes care of all functions that this software is supposed to do when a node is clicked (It has all the code for functions for MgmtRoles/Policies/RoleGroups/MgmtScopes)
        private void treeRoles_MouseUp(object sender, MouseEventArgs e)
        {
            // Handles clicks on the left tree for all four views: records the selection, refreshes
            // the right-hand panes for the active view and, on right-click, opens the context menu
            // chosen by the node's Tag.
            if (e.Button == MouseButtons.Right)//Right Click Function
            {
                //if there are any unsaved changes go ahead and clear the changes, so no changes are accidentally committed to Exchange (accidental right click)
                if (buttonRun.Visible == true)
                {
                    // Any right-click drops queued role entry changes, so SAVE applies only to
                    // edits made since the last selection.
                    clearSelections();
                }

                //Bring up Management Role context menu ****************************************
                Point RolesPoint = new Point(e.X, e.Y);
                TreeNode RolesNode = treeRoles.GetNodeAt(RolesPoint);
                if (RolesNode != null)
                {
                    treeRoles.SelectedNode = RolesNode;
                    oldSelectedRole = selectedRole;
                    // TreeNode.ToString returns "TreeNode: " followed by the text, so removing the
                    // prefix and trimming leaves the node text.
                    selectedRole = treeRoles.SelectedNode.ToString().Replace("TreeNode:", "").Trim();

                    selectedRoleIndex = treeRoles.SelectedNode.Index;

                    // Every node the views add carries a Tag, which is read before any header
                    // check.
                    selectedMgmtRoleType = treeRoles.SelectedNode.Tag.ToString();

                    if (RolesNode.Level != 0)
                    {
                        // Top-level nodes keep the previous parent value, since only nodes below
                        // level 0 have a parent.
                        selectedRolesParentRole = RolesNode.Parent.Text;
                    }

                    //if a top level node is selected clear the assigment and roles data under the selected role
                    if (selectedRole == "MANAGEMENT ROLES" || selectedRole == "ROLE ASSIGNMENT POLICIES" || selectedRole == "ROLE GROUPS" || selectedRole == "MANAGEMENT SCOPES" || selectedRole == "SECURITY GROUPS" || selectedRole == "USERS")
                    {
                        parametersWindowToolStripMenuItem.Enabled = false;
                        treeAssignments.Nodes.Clear();
                        checkedListBoxRoleEntries.Items.Clear();
                        checkedListBoxRoleEntryParams.Items.Clear();
                    }

                    //don't display the same output unnecessarly 
                    if (selectedRole != oldSelectedRole)
                    {
                        // Each view button is checked alone, so only one of these four blocks
                        // runs; the header name for that view is excluded because it is not an
                        // Exchange object.
                        if (selectedRole != "MANAGEMENT ROLES" && buttonManagementRole.Checked)
                        {
                            showAssignments();
                            showRoleEntries();
                        }
                        if (selectedRole != "ROLE ASSIGNMENT POLICIES" && buttonAssignment.Checked)
                        {
                            showPolicyRole();
                            showPolicyAssignment();
                        }
                        if (selectedRole != "ROLE GROUPS" && selectedRole != "SECURITY GROUPS" && selectedRole != "USERS" && buttonRoles.Checked)
                        {
                            showGroupManRoles();
                            showGroupAssignments();
                            showGroupMembers();
                        }
                        if (selectedRole != "MANAGEMENT SCOPES" && buttonScopes.Checked)
                        {
                            showScopeProperties();
                            showManScopeAssignments();
                        }
                    }

                    // Tags without a case here, such as DefaultPolicy, SecurityGroup, User or
                    // unknown, get no context menu.
                    switch (Convert.ToString(RolesNode.Tag))
                    {
                        case "TopLevel":
                            topRolesContextMenu.Show(treeRoles, RolesPoint);
                            break;
                        case "Role":
                            RolesContextMenu.Show(treeRoles, RolesPoint);
                            break;
                        case "CustomRole":
                            customRolesContextMenu.Show(treeRoles, RolesPoint);
                            break;
                        case "UnScoped":
                            unScopedRolesContextMenu.Show(treeRoles, RolesPoint);
                            break;
                        case "Policy":
                            policyContextMenu.Show(treeRoles, RolesPoint);
                            break;
                        case "NewPolicy":
                            newPolicyContextMenu.Show(treeRoles, RolesPoint);
                            break;
                        case "NewRoleGroup":
                            newRoleGroupContextMenu.Show(treeRoles, RolesPoint);
                            break;
                        case "RoleGroup":
                            groupsContextMenu.Show(treeRoles, RolesPoint);
                            break;
                        case "NewScope":
                            newScopeContextMenu.Show(treeRoles, RolesPoint);
                            break;
                        case "Scope":
                            removeScopeContextMenu.Show(treeRoles, RolesPoint);
                            break;
                        default:
                            break;
                    }
                }

            }
            if (e.Button == MouseButtons.Left)//left click function
            {
                //if there are any unsaved changes go ahead and clear the changes, so no changes are accidentally committed to Exchange (accidental left click)
                if (buttonRun.Visible == true)
                {
                    clearSelections();
                }
                // Setting index 0 throws when the list is empty; the empty catch ignores that.
                try
                {
                    checkedListBoxRoleEntries.SelectedIndex = 0;
                }
                catch { }

                Point RolesPointClick = new Point(e.X, e.Y);
                TreeNode RolesNodeClick = treeRoles.GetNodeAt(RolesPointClick);
                if (RolesNodeClick != null)
                {
                    treeRoles.SelectedNode = RolesNodeClick;
                    oldSelectedRole = selectedRole;
                    selectedRole = treeRoles.SelectedNode.ToString().Replace("TreeNode:", "").Trim();

                    selectedRoleIndex = treeRoles.SelectedNode.Index;

                    selectedMgmtRoleType = treeRoles.SelectedNode.Tag.ToString();

                    if (RolesNodeClick.Level != 0)
                    {
                        selectedRolesParentRole = RolesNodeClick.Parent.Text;
                    }

                    //if a top level node is selected clear the assignment and roles data under the selected role
                    if (selectedRole == "MANAGEMENT ROLES" || selectedRole == "ROLE ASSIGNMENT POLICIES" || selectedRole == "ROLE GROUPS" || selectedRole == "MANAGEMENT SCOPES" || selectedRole == "SECURITY GROUPS" || selectedRole == "USERS")
                    {
                        parametersWindowToolStripMenuItem.Enabled = false;
                        treeAssignments.Nodes.Clear();
                        checkedListBoxRoleEntries.Items.Clear();
                        checkedListBoxRoleEntryParams.Items.Clear();
                    }

                    //don't display the same output unnecessarly 
                    if (selectedRole != oldSelectedRole)
                    {
                        // The else-if chain runs at most one refresh, in the same view order as
                        // the right-click path.
                        if (selectedRole != "MANAGEMENT ROLES" && buttonManagementRole.Checked) //management roles
                        {
                            showAssignments();
                            showRoleEntries();
                        }
                        else if (selectedRole != "ROLE ASSIGNMENT POLICIES" && buttonAssignment.Checked)//policies
                        {
                            showPolicyRole();
                            showPolicyAssignment();
                        }
                        else if (selectedRole != "ROLE GROUPS" && selectedRole != "SECURITY GROUPS" && selectedRole != "USERS" && buttonRoles.Checked)//roles
                        {
                            showGroupManRoles();
                            showGroupAssignments();
                            showGroupMembers();
                        }
                        else if (selectedRole != "MANAGEMENT SCOPES" && buttonScopes.Checked)//scopes
                        {
                            showScopeProperties();
                            showManScopeAssignments();
                        }
                    }
                }
            }
            // The parameters window makes sense only for a real role in the roles view, so the
            // menu item is enabled after any click there except on the header.
            if (selectedRole != "MANAGEMENT ROLES" && buttonManagementRole.Checked)
            {
                parametersWindowToolStripMenuItem.Enabled = true;
            }
        }

        //Shows all role entries that are either checked(has been assigned to the selected management role), not checked or in some cases greyed out (cannot be assigned to the selected management role)
        private void showRoleEntries()
        {
            // Fills the entry list for the selected role; check marks show which entries the role
            // holds, and editable only for custom roles.
            showRoleEntriesWorking = true;

            checkedListBoxRoleEntries.Items.Clear();
            checkedListBoxRoleEntryParams.Items.Clear();

            ArrayList RolesWithPermissions = new ArrayList();
           
            string allPossibleRoleEntries = "";
            string managementRoleEntryCommand = "";

            int roleEntriesNodes = 1;

            // Root and unscoped roles list their own entries; a custom role lists its parent's
            // entries and marks the ones it holds, since only those can be added back.
            if (selectedMgmtRoleType == "Role" || selectedMgmtRoleType == "UnScoped")
            {
                allPossibleRoleEntries = "Get-ManagementRoleEntry \"" + psEscape(selectedRole) + "\\*\"";
            }
            else
            {
                // Two calls are needed: one for the parent's full entry set below, and one here
                // for the entries the custom role has now.
                allPossibleRoleEntries = "Get-ManagementRoleEntry \"" + psEscape(selectedRolesParentRole) + "\\*\"";

                //stores the role enties that have permissions
                managementRoleEntryCommand = "Get-ManagementRoleEntry \"" + psEscape(selectedRole) + "\\*\"";
                Collection<PSObject> ShowRoles = resultOfRemoteCmdlet(managementRoleEntryCommand);
                foreach (PSObject commandOutputRoles in ShowRoles)
                {
                    RolesWithPermissions.Add(commandOutputRoles.Properties["Name"].Value.ToString());
                }
            }
            Collection<PSObject> ShowRolesEntries = resultOfRemoteCmdlet(allPossibleRoleEntries);

            //display all role entries under MANAGEMENT ROLE (As Tree Node)
            checkedListBoxRoleEntries.Items.Add("ROLE ENTRIES");
            // Row 0 is a header kept indeterminate; the ItemCheck handler also forces index 0 back
            // to indeterminate.
            checkedListBoxRoleEntries.SetItemCheckState(0, CheckState.Indeterminate);

            //display role entries under management role (Checkboxes)
            foreach (PSObject commandOutputRoles in ShowRolesEntries)
            {
                checkedListBoxRoleEntries.Items.Add(commandOutputRoles.Properties["Name"].Value.ToString());
                //checkStatus
                if (selectedMgmtRoleType == "Role")
                {
                    // For a root role this indeterminate state is followed by the else branch
                    // below, which requests Unchecked; the ItemCheck handler turns that back into
                    // Indeterminate, so root role entries appear greyed.
                    checkedListBoxRoleEntries.SetItemCheckState(roleEntriesNodes, CheckState.Indeterminate);
                }
                if (selectedMgmtRoleType == "UnScoped")
                {
                    checkedListBoxRoleEntries.SetItemCheckState(roleEntriesNodes, CheckState.Checked);
                }
                else if (RolesWithPermissions.Contains(commandOutputRoles.Properties["Name"].Value.ToString()))
                {
                    checkedListBoxRoleEntries.SetItemCheckState(roleEntriesNodes, CheckState.Checked);
                }
                else
                {
                    checkedListBoxRoleEntries.SetItemCheckState(roleEntriesNodes, CheckState.Unchecked);
                }
                roleEntriesNodes++;
            }
            // Selecting row 0 raises SelectedValueChanged, which sets selectedRoleEntry to the
            // header text.
            checkedListBoxRoleEntries.SelectedIndex = 0;

            // Cleared only after all rows are set, so none of the check changes above were queued
            // as edits.
            showRoleEntriesWorking = false;
        }

        //Shows all cmdlet parameters for any given Management Role Entry
        private void showRoleEntryParameters()
        {
            // Lists the parameters of the selected role entry; for a custom role each parameter of
            // the parent's entry is checked when the custom role's entry has it too.
            showRoleEntryParametersWorking = true;

            checkedListBoxRoleEntryParams.Items.Clear();
            int checkedListBoxRoleEntriesParamsCount = 0;
            ArrayList CmdletParameterList = new ArrayList();
            string roleEntryParametersCommand = "";

            // With the header row selected no command is built and the list stays empty.
            if (selectedRoleEntry != "ROLE ENTRIES")
            {
                if (selectedMgmtRoleType == "Role" || selectedMgmtRoleType == "UnScoped")
                {
                    roleEntryParametersCommand = "Get-ManagementRoleEntry \"" + psEscape(selectedRole) + "\\" + psEscape(selectedRoleEntry) + "\"";
                }
                else
                {
                    roleEntryParametersCommand = "Get-ManagementRoleEntry \"" + psEscape(selectedRolesParentRole) + "\\" + psEscape(selectedRoleEntry) + "\"";
                    string managementRoleEntryCommand = "Get-ManagementRoleEntry \"" + psEscape(selectedRole) + "\\" + psEscape(selectedRoleEntry) + "\"";
                    Collection<PSObject> ShowParameters = resultOfRemoteCmdlet(managementRoleEntryCommand);
                    foreach (PSObject commandOutputParameters in ShowParameters)
                    {
                        // The Parameters value is read through its text form and split on
                        // whitespace into names.
                        string prParameters = commandOutputParameters.Properties["Parameters"].Value.ToString();
                        string[] prParametersNames = prParameters.Split();

                        foreach (string hasParameter in prParametersNames)
                        {
                            CmdletParameterList.Add(hasParameter);
                        }
                    }
                }
            }

            // Fetches the parent's or the role's own entry, whose parameter list is the full set
            // shown.
            Collection<PSObject> ShowRolesEntriesParams = resultOfRemoteCmdlet(roleEntryParametersCommand);
            foreach (PSObject commandOutputRolesEntrieParams in ShowRolesEntriesParams)
            {
                string Parameters = commandOutputRolesEntrieParams.Properties["Parameters"].Value.ToString();
                string[] ParametersNames = Parameters.Split();


                foreach (string Parametername in ParametersNames)
                {
                    checkedListBoxRoleEntryParams.Items.Add(Parametername.ToString());
                    // Roles are greyed, unscoped roles fully checked, and custom roles checked per
                    // parameter held.
                    if (selectedMgmtRoleType == "Role")
                    {
                        checkedListBoxRoleEntryParams.SetItemCheckState(checkedListBoxRoleEntriesParamsCount, CheckState.Indeterminate);
                    }
                    else if (selectedMgmtRoleType == "UnScoped")
                    {
                        checkedListBoxRoleEntryParams.SetItemCheckState(checkedListBoxRoleEntriesParamsCount, CheckState.Checked);
                    }
                    else if (CmdletParameterList.Contains(Parametername.ToString()))
                    {
                        checkedListBoxRoleEntryParams.SetItemCheckState(checkedListBoxRoleEntriesParamsCount, CheckState.Checked);
                    }
                    else if (CmdletParameterList.Count == 0)
                    {
                        // An empty held list means the custom role has no such entry at all, so
                        // every parameter is shown greyed instead of unchecked.
                        checkedListBoxRoleEntryParams.SetItemCheckState(checkedListBoxRoleEntriesParamsCount, CheckState.Indeterminate);
                    }
                    else
                    {
                        checkedListBoxRoleEntryParams.SetItemCheckState(checkedListBoxRoleEntriesParamsCount, CheckState.Unchecked);
                    }

                    checkedListBoxRoleEntriesParamsCount++;
                }
            }
            showRoleEntryParametersWorking = false;
        }
        
        //Create new role
        private void newRoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates a role that copies the clicked role as its parent, using the name typed in
            // the dialog, then rebuilds the tree.
            Form2 Form2 = new Form2();
            Form2.ShowDialog();
            if (!Form2.cancelled)
            {
                string newRoleCommand;
                newRoleCommand = "New-ManagementRole -Name \"" + psEscape(Form2.customRoleNametextBox.Text) + "\" -Parent \"" + psEscape(selectedRole) + "\"";
                resultOfRemoteCmdlet(newRoleCommand);
                showRoles("none", "none");
                // showRoles rebuilds with scoped roots sorted first, so the saved sibling index is
                // used to expand the new role's parent.
                treeRoles.Nodes[selectedRoleIndex].Expand();
            }
        }

        //Get the item checked or unchecked with its value
        private void checkedListBoxRoleEntries_SelectedValueChanged(object sender, EventArgs e)
        {
            // Tracks the highlighted row's text; the parameter and policy-screen lists below load
            // for that row.
            if (checkedListBoxRoleEntries.SelectedIndex >= 0)
            {
                selectedRoleEntry = checkedListBoxRoleEntries.SelectedItem.ToString();
            }
            // Parameters are not reloaded while edits are pending, so the list does not change
            // under a queued selection.
            if (selectedRoleEntry != "ROLE ENTRIES" && buttonManagementRole.Checked && parametersWindowToolStripMenuItem.Checked && buttonRun.Visible != true)
            {
                showRoleEntryParameters();
            }
            // On the policy screen the header is "MANAGEMENT ROLE", and any other row shows that
            // role's entries on the right.
            if (selectedRoleEntry != "MANAGEMENT ROLE" && buttonAssignment.Checked)
            {
                showRoleEntriesOnPolicyScreen();
            }
        }

        //get the item checked or unchecked with its index
        private void checkedListBoxRoleEntries_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Runs for every check change, including those made by code; the working flag
            // separates user clicks from filling. It relies on the clicked row being the selected
            // one, since the name comes from SelectedItem rather than e.Index.
            checkedListBoxRoleEntryParams.Items.Clear();
            if (checkedListBoxRoleEntries.SelectedIndex >= 0)
            {
                selectedRoleEntry = checkedListBoxRoleEntries.SelectedItem.ToString();
            }

            //if a role that has sub role(s) is selected or clicked
            if (selectedMgmtRoleType == "Role" || e.Index == 0 || buttonScopes.Checked)
            {
                // Root roles, the header row and the scopes view are read-only, so any new checked
                // or unchecked value is replaced with indeterminate.
                checkedListBoxRoleEntryParams.Items.Clear();
                if (e.NewValue == CheckState.Unchecked || e.NewValue == CheckState.Checked)
                {
                    e.NewValue = CheckState.Indeterminate;
                }
            }
            //if a regular management role or a custom management role
            else
            {
                // In the roles view a click only queues a change. Example: unchecking X queues a
                // removal; checking X again cancels it, both lists are empty and SAVE hides again.
                if(e.NewValue == CheckState.Unchecked && !showRoleEntriesWorking && buttonManagementRole.Checked)
                {
                    if (thingsToAdd.Contains(selectedRoleEntry))
                    {
                        thingsToAdd.Remove(selectedRoleEntry);
                    }
                    else
                    {
                        thingsToRemove.Add(selectedRoleEntry);
                    }
                }
                if (e.NewValue == CheckState.Checked && !showRoleEntriesWorking && buttonManagementRole.Checked)
                {
                    if (thingsToRemove.Contains(selectedRoleEntry))
                    {
                        thingsToRemove.Remove(selectedRoleEntry);
                    }
                    else
                    {
                        thingsToAdd.Add(selectedRoleEntry);
                    }
                }

                //if there's an unchecked role entry on role assignment screen
                if (e.NewValue == CheckState.Unchecked && !showRoleEntriesWorking && buttonAssignment.Checked)
                {
                    // On the policy screen changes run at once: unchecking removes every
                    // assignment of that role to the policy found by the pipeline.
                    string removeAssignmentCommand = "Get-ManagementRoleAssignment -RoleAssignee \"" + psEscape(selectedRole) + "\" -Role \"" + psEscape(selectedRoleEntry) + "\" | Remove-ManagementRoleAssignment -Confirm:$false";
                    resultOfRemoteCmdlet(removeAssignmentCommand);
                    showPolicyAssignment();
                }

                //if there's an checked role entry on role assignment screen
                if (e.NewValue == CheckState.Checked && !showRoleEntriesWorking && buttonAssignment.Checked)
                {
                    // Checking a role on the policy screen creates an assignment named
                    // "<role>-<policy>" linking them.
                    string addSingleRoleAssignmentCommand = "New-ManagementRoleAssignment -Name \"" + psEscape(selectedRoleEntry) + "-" + psEscape(selectedRole) + "\" -Role \"" + psEscape(selectedRoleEntry) + "\" -Policy \"" + psEscape(selectedRole) + "\"";
                    resultOfRemoteCmdlet(addSingleRoleAssignmentCommand);
                    showPolicyAssignment();
                }

                //if there's an checked role entry on the role group screen
                if (e.NewValue == CheckState.Checked && !showRoleEntriesWorking && buttonRoles.Checked && selectedMgmtRoleType != "User")
                {
                    // In the role groups view a checked role is assigned at once to the selected
                    // group, or to the selected user in the next block.
                    string addSingleRoleAssignmentCommand = "New-ManagementRoleAssignment -Role \"" + psEscape(selectedRoleEntry) + "\" -SecurityGroup \"" + psEscape(selectedRole) + "\"";
                    resultOfRemoteCmdlet(addSingleRoleAssignmentCommand);
                    showGroupAssignments();
                }
                if (e.NewValue == CheckState.Checked && !showRoleEntriesWorking && buttonRoles.Checked && selectedMgmtRoleType == "User")
                {
                    string addUserRoleCommand = "New-ManagementRoleAssignment -Role \"" + psEscape(selectedRoleEntry) + "\" -User \"" + psEscape(selectedRole) + "\"";
                    resultOfRemoteCmdlet(addUserRoleCommand);
                    showGroupAssignments();
                }
                //if there's an unchecked role entry on the role group screen
                if (e.NewValue == CheckState.Unchecked && !showRoleEntriesWorking && buttonRoles.Checked)
                {
                    // Unchecking removes every assignment of that role to the selected group or
                    // user, then the assignments pane reloads.
                    string removeSingleRoleAssignmentCommand = "Get-ManagementRoleAssignment -RoleAssignee \"" + psEscape(selectedRole) + "\" -Role \"" + psEscape(selectedRoleEntry) + "\" | Remove-ManagementRoleAssignment -Confirm:$false";
                    resultOfRemoteCmdlet(removeSingleRoleAssignmentCommand);
                    showGroupAssignments();
                }
            }

            // SAVE is shown exactly while some role entry change is queued.
            if (thingsToAdd.Count == 0 && thingsToRemove.Count == 0)
            {
                buttonRun.Visible = false;
            }
            else
            {
                buttonRun.Visible = true;
            }            
        }

        //Check or uncheck paramaters for a specific role entry
        private void checkedListBoxRoleEntryParams_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Reads the name from e.Index, since the clicked row may not be the selected one.
            selectedRoleEntryParameter = checkedListBoxRoleEntryParams.Items[e.Index].ToString();
            
            // Changes made while the list is being filled pass through unchanged.
            if (!showRoleEntryParametersWorking)
            {
                // Root role parameters, security group members and the policy screen are
                // read-only; the click is turned into indeterminate.
                if (selectedMgmtRoleType == "Role" || selectedMgmtRoleType == "SecurityGroup" || buttonAssignment.Checked)
                {
                    if (e.NewValue == CheckState.Unchecked || e.NewValue == CheckState.Checked)
                    {
                        e.NewValue = CheckState.Indeterminate;
                    }
                }
                else
                {
                    if (selectedMgmtRoleType == "UnScoped")
                    {
                        //remove role entry parameter
                        if (e.NewValue == CheckState.Unchecked)
                        {
                            // For unscoped roles only removal is handled; checking a parameter
                            // back on sends nothing to Exchange.
                            string removeRoleEntryParameterCommandUS = "Set-ManagementRoleEntry -Identity \"" + psEscape(selectedRole) + "\\" + psEscape(selectedRoleEntry) + "\" -Parameters \"" + psEscape(selectedRoleEntryParameter) + "\" -RemoveParameter -Confirm:$false -UnScopedTopLevel";
                            resultOfRemoteCmdlet(removeRoleEntryParameterCommandUS);
                        }
                    }
                    else
                    {
                        //remove role entry parameter
                        if (e.NewValue == CheckState.Unchecked && buttonManagementRole.Checked)
                        {
                            // Custom role parameters are changed at once with
                            // Set-ManagementRoleEntry, not queued for SAVE.
                            string removeRoleEntryParameterCommand = "Set-ManagementRoleEntry -Identity \"" + psEscape(selectedRole) + "\\" + psEscape(selectedRoleEntry) + "\" -Parameters \"" + psEscape(selectedRoleEntryParameter) + "\" -RemoveParameter -Confirm:$false";
                            resultOfRemoteCmdlet(removeRoleEntryParameterCommand);
                        }

                        //add role entry parameter
                        if (e.NewValue == CheckState.Checked && buttonManagementRole.Checked)
                        {
                            string setRoleEntryParameterCommand = "Set-ManagementRoleEntry -Identity \"" + psEscape(selectedRole) + "\\" + psEscape(selectedRoleEntry) + "\" -Parameters \"" + psEscape(selectedRoleEntryParameter) + "\" -AddParameter -Confirm:$false";
                            resultOfRemoteCmdlet(setRoleEntryParameterCommand);
                        }

                        //Remove user from Role Group
                        if (e.NewValue == CheckState.Unchecked && buttonRoles.Checked && selectedMgmtRoleType == "RoleGroup")
                        {
                            // In the role groups view the right list holds members, and unchecking
                            // one removes that member after confirmation.
                            DialogResult result = MessageBox.Show("Are you sure you want to perform this action?", "Removing the user " + selectedRoleEntryParameter, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (result == DialogResult.Yes)
                            {
                                string removeMemberCommand = "Remove-RoleGroupMember -Identity \"" + psEscape(selectedRole) + "\" -Member \"" + psEscape(selectedRoleEntryParameter) + "\" -BypassSecurityGroupManagerCheck -Confirm:$false";
                                resultOfRemoteCmdlet(removeMemberCommand);
                                // The member list cannot be rebuilt inside its own ItemCheck
                                // event, so the reload is posted to run after the handler returns.
                                BeginInvoke(new MethodInvoker(showGroupMembers));
                                if (e.NewValue == CheckState.Unchecked)
                                {
                                    e.NewValue = CheckState.Checked;
                                }
                            }
                            else
                            {
                                // Declining keeps the member checked; after a confirmed removal
                                // the check is also kept until the posted reload redraws the list.
                                e.NewValue = CheckState.Checked;
                            }
                        }
                    }
                }
            }
            // Same SAVE visibility rule as for role entries; parameter edits never queue anything
            // themselves.
            if (thingsToAdd.Count == 0 && thingsToRemove.Count == 0)
            {
                buttonRun.Visible = false;
            }
            else
            {
                buttonRun.Visible = true;
            }
        }

        //Create Assignment
        private void createAssignment1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same dialog flow as the other two assignment menu items.
            newAssignment();
        }

        //Asks if you wish to remove the selected role permanently
        private void removeRoleToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Removes a custom role after confirmation; hasAssignments comes from the last
            // showAssignments run for the selected role.
            DialogResult result = MessageBox.Show("Are you sure you want to perform this action?", "Removing the " + selectedRole, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                if (!hasAssignments)
                {
                    string removeRoleCommand = "Remove-ManagementRole -Identity \"" + psEscape(selectedRole) + "\" -Confirm:$false";
                    resultOfRemoteCmdlet(removeRoleCommand);
                    treeAssignments.Nodes.Clear();
                    checkedListBoxRoleEntries.Items.Clear();
                    checkedListBoxRoleEntryParams.Items.Clear();
                    showRoles("none", "none");
                }
                else
                {
                    MessageBox.Show("Before you delete a management role you must delete the role's management role assignments. Use \"Remove Assignment\" context menu to remove role assignments.", "InvalidOperation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //Show Management Roles assignment context menu
        private void treeAssignments_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-click on an assignment opens its menu; any click first drops queued entry
            // changes and reloads the entry list.
            if (e.Button == MouseButtons.Right)
            {
                if (buttonRun.Visible == true)
                {
                    clearSelections();
                    showRoleEntries();
                }
                Point AssignmentsPoint = new Point(e.X, e.Y);
                TreeNode AssignmentsNode = treeAssignments.GetNodeAt(AssignmentsPoint);
                if (AssignmentsNode != null)
                {
                    treeAssignments.SelectedNode = AssignmentsNode;
                    // Stores the clicked node's text as the assignment identity for the set and
                    // remove commands; detail child nodes give their "Label: value" text instead.
                    selectedAssignment = treeAssignments.SelectedNode.ToString().Replace("TreeNode:", "").Trim();
                    // Only top-level assignment nodes carry the "Assignment" tag; header and
                    // detail lines have none and get no menu.
                    switch (Convert.ToString(AssignmentsNode.Tag))
                    {
                        case "Server?":
                            break;
                        case "Assignment":
                            assignmentContextMenu.Show(treeAssignments, AssignmentsPoint);
                            break;
                        case "CustomRole":
                            customRolesContextMenu.Show(treeRoles, AssignmentsPoint);
                            break;
                        default:
                            break;
                    }
                }
            }
            if (e.Button == MouseButtons.Left && buttonRun.Visible == true)
            {
                clearSelections();
                showRoleEntries();
            }
        }

        //Asks if you wish to remove the selected assignment permanently
        private void removeAssignmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the right-clicked assignment by name, then refreshes the panes of whichever
            // view is active.
            DialogResult result = MessageBox.Show("Are you sure you want to perform this action?", "Removing the " + selectedAssignment, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                string removeAssignmentCommand = "Remove-ManagementRoleAssignment -Identity \"" + psEscape(selectedAssignment) + "\" -Confirm:$false";
                resultOfRemoteCmdlet(removeAssignmentCommand);
                // Each view fills the right pane from a different query, so the matching refresh
                // is chosen per view button.
                if (buttonManagementRole.Checked)
                {
                    showAssignments();
                }
                if (buttonAssignment.Checked)
                {
                    showPolicyAssignment();
                    showPolicyRole();
                }
                if (buttonRoles.Checked)
                {
                    showGroupAssignments();
                    showGroupManRoles();
                }
            }
        }

        //Fills all of the cmdlets and parameters, worked on building search (characters typed 'get' only shows commands strting with 'get')
        private void populateCmdletFilters()
        {
            // "none" is offered first so the no-filter value is always in the suggestions.
            cmdletFiltertextBox.AutoCompleteCustomSource.Add("none");
            cmdletParametersFiltertextBox.AutoCompleteCustomSource.Add("none");

            // Lists the cmdlets of the Exchange management module; the Get-Command prefix stops
            // resultOfRemoteCmdlet from adding -DomainController.
            string allCmdlets = "Get-Command -Module Microsoft.Exchange.Management.PowerShell.E2010";
            Collection<PSObject> ShowCmdlets = resultOfRemoteCmdlet(allCmdlets);

            foreach (PSObject commandOutputCmdlets in ShowCmdlets)
            {
                cmdletFiltertextBox.AutoCompleteCustomSource.Add(commandOutputCmdlets.Properties["Name"].Value.ToString());
            }

            // Flattens every parameter set of every cmdlet into a sorted list of unique parameter
            // names; the pipe also keeps -DomainController off.
            string allCmdletsParameters = "Get-Command -Module Microsoft.Exchange.Management.PowerShell.E2010 | %{$_.parametersets} | %{$_.parameters} | %{$_.name} | sort | get-unique";
            Collection<PSObject> showCmdletsParameters = resultOfRemoteCmdlet(allCmdletsParameters);
            foreach (PSObject commandOutputParameters in showCmdletsParameters)
            {
                // Each result is a plain string, so ToString gives the name directly.
                cmdletParametersFiltertextBox.AutoCompleteCustomSource.Add(commandOutputParameters.ToString());
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 AboutBox1 = new AboutBox1();
            AboutBox1.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        //Create New Unscoped Top Level Role
        private void newUnScopedTopLevelRoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 Form2 = new Form2();
            Form2.ShowDialog();
            if (!Form2.cancelled)
            {
                // Creates a root role with no parent using -UnScopedTopLevel; without the right
                // assignment Exchange reports the parameter as unknown, which resultOfRemoteCmdlet
                // turns into its hint message.
                string newUnScopedTopLevelRoleCommand = "New-ManagementRole -Name \"" + psEscape(Form2.customRoleNametextBox.Text) + "\" -UnScopedTopLevel ";
                resultOfRemoteCmdlet(newUnScopedTopLevelRoleCommand);
                showRoles("none", "none");
            }
        }

        //Asks if you wish to remove the selected unscoped role permanently
        private void removeRoleToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Same rule as for custom roles: deletion is refused while hasAssignments is true.
            DialogResult result = MessageBox.Show("Are you sure you want to perform this action?", "Removing the " + selectedRole, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                if (!hasAssignments)
                {
                    string removeUnScopedTopLevelRoleCommand = "Remove-ManagementRole -Identity \"" + psEscape(selectedRole) + "\" -UnScopedTopLevel -Confirm:$false";
                    resultOfRemoteCmdlet(removeUnScopedTopLevelRoleCommand);
                    treeAssignments.Nodes.Clear();
                    checkedListBoxRoleEntries.Items.Clear();
                    checkedListBoxRoleEntryParams.Items.Clear();
                    showRoles("none", "none");
                }
                else
                {
                    MessageBox.Show("Before you delete a management role you must delete the role's management role assignments. Use \"Remove Assignment\" context menu to remove role assignments.", "InvalidOperation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //Opens a file or web page the way the system's shell does; under Mono through xdg-open, as Mono's own shell execute does not reach it on every machine
        private static void shellOpen(string path)
        {
            // Type.GetType("Mono.Runtime") returns a type only when running under Mono.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // The path is wrapped in double quotes so a path with spaces stays one argument.
                Process.Start("xdg-open", "\"" + path + "\"");
            }
            else
            {
                Process.Start(path);
            }
        }

        //Show Log file which can be modified in Config file
        private void showRBACEditorLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the log only if something was written; the path can change in the Options
            // dialog.
            if (File.Exists(pathLogging))
            {
                shellOpen(pathLogging);
            }
        }

        //Create New Assignment
        private void createAssignmentUnScopedToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            newAssignment();
        }

        //Create Assignment on the Management Roles screen
        private void createAssignmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newAssignment();
        }

        //New Management Role Assignment Properties
        private void newAssignment()
        {
            // Fills the assignment dialog with sorted OU canonical names and the scopes split by
            // kind, shows it, and builds a New-ManagementRoleAssignment for the selected role from
            // the options checked.
            Form3 form3 = new Form3();
            form3.assignmentNameTextBox.Text = selectedRole;
            //Populate OUs
            ArrayList ous = new ArrayList();
            // OUs are listed by canonical name here, while the role group and scope dialogs use
            // distinguished names.
            string ouCommand = "Get-OrganizationalUnit";
            Collection<PSObject> results = resultOfRemoteCmdlet(ouCommand);
            foreach (PSObject result in results)
            {
                ous.Add(result.Properties["CanonicalName"].Value.ToString());
            }
            ous.Sort();
            foreach (string ou in ous)
            {
                form3.ouComboBox.Items.Add(ou);
            }
            //Populate Management Scopes
            string manScopeCommand = "Get-ManagementScope";
            Collection<PSObject> manscopeResults = resultOfRemoteCmdlet(manScopeCommand);
            foreach (PSObject manScopeResult in manscopeResults)
            {
                // Each scope lands in one of four lists by its restriction type and its Exclusive
                // value, read as the strings "True" or "False".
                if (manScopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "RecipientScope" && manScopeResult.Properties["Exclusive"].Value.ToString() == "True")
                {
                    form3.exclusiveRecipientComboBox.Items.Add(manScopeResult.Properties["Name"].Value.ToString());
                }
                if (manScopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "ServerScope" && manScopeResult.Properties["Exclusive"].Value.ToString() == "True")
                {
                    form3.exclusiveConfigComboBox.Items.Add(manScopeResult.Properties["Name"].Value.ToString());
                }
                if (manScopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "RecipientScope" && manScopeResult.Properties["Exclusive"].Value.ToString() == "False")
                {
                    form3.recipientWriteComboBox.Items.Add(manScopeResult.Properties["Name"].Value.ToString());
                }
                if (manScopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "ServerScope" && manScopeResult.Properties["Exclusive"].Value.ToString() == "False")
                {
                    form3.configWriteComboBox.Items.Add(manScopeResult.Properties["Name"].Value.ToString());
                }
            }

            // Modal; the caller continues only after the dialog closes and reads its cancelled
            // flag.
            form3.ShowDialog();

            string addAssignment = "";
            if (!form3.cancelled)
            {
                // The radio button picks the assignee kind: security group or user, both taken
                // from the same text box.
                if (form3.usgRadioButton.Checked)
                {
                    addAssignment = "New-ManagementRoleAssignment -Name \"" + psEscape(form3.assignmentNameTextBox.Text) + "\" -Role \"" + psEscape(selectedRole) + "\" -SecurityGroup \"" + psEscape(form3.groupNameTextBox.Text) + "\"";
                }
                else
                {
                    addAssignment = "New-ManagementRoleAssignment -Name \"" + psEscape(form3.assignmentNameTextBox.Text) + "\" -Role \"" + psEscape(selectedRole) + "\" -User \"" + psEscape(form3.groupNameTextBox.Text) + "\"";
                }
                // Each checked option appends one more parameter, escaped and quoted, in a fixed
                // order.
                if (form3.delegatingCheckBox1.Checked)
                {
                    addAssignment = addAssignment + " -Delegating";
                }
                if (form3.recipientWriteCheckBox.Checked)
                {
                    addAssignment = addAssignment + " -CustomRecipientWriteScope \"" + psEscape(form3.CustomRecipientWriteScope) + "\"";
                }
                if (form3.configWriteCheckBox.Checked)
                {
                    addAssignment = addAssignment + " -CustomConfigWriteScope \"" + psEscape(form3.CustomConfigWriteScope) + "\"";
                }
                if (form3.exclusiveConfigCheckBox.Checked)
                {
                    addAssignment = addAssignment + " -ExclusiveConfigWriteScope \"" + psEscape(form3.ExclusiveConfigWriteScope) + "\"";
                }
                if (form3.exclusiveRecipientCheckBox.Checked)
                {
                    addAssignment = addAssignment + " -ExclusiveRecipientWriteScope \"" + psEscape(form3.ExclusiveRecipientWriteScope) + "\"";
                }
                if (form3.ouCheckBox.Checked)
                {
                    addAssignment = addAssignment + " -RecipientOrganizationalUnitScope \"" + psEscape(form3.RecipientOrganizationalUnitScope) + "\"";
                }
                if (form3.recipientRelativeCheckBox.Checked)
                {
                    addAssignment = addAssignment + " -RecipientRelativeWriteScope \"" + psEscape(form3.RecipientRelativeWriteScope) + "\"";
                }
                resultOfRemoteCmdlet(addAssignment);
                // Refreshes the management roles assignments pane, since these menus belong to the
                // roles view.
                showAssignments();
            }
        }

        //create new role from the unscoped top level role
        private void newRoleFromHereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 Form2 = new Form2();
            Form2.ShowDialog();
            if (!Form2.cancelled)
            {
                string newRoleCommand;
                newRoleCommand = "New-ManagementRole -Name \"" + psEscape(Form2.customRoleNametextBox.Text) + "\" -Parent \"" + psEscape(selectedRole) + "\"";
                resultOfRemoteCmdlet(newRoleCommand);
                showRoles("none", "none");
                // Same flow as newRoleToolStripMenuItem_Click, reached from the unscoped role
                // menu.
                treeRoles.Nodes[selectedRoleIndex].Expand();
            }
        }

        //add a script role entry to an unscoped management role
        private void scriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a script entry to the selected unscoped role; the entry identity is
            // "<role>\<script name>".
            Form5 form5 = new Form5();
            form5.ShowDialog();
            if (!form5.cancelled)
            {
                string newScriptCommand;
                // Example: role R, script s.ps1 and parameters "a, b" give Add-ManagementRoleEntry
                // "R\s.ps1" -Parameters "a","b" -Type Script -UnscopedTopLevel.
                newScriptCommand = "Add-ManagementRoleEntry \"" + psEscape(selectedRole) + "\\" + psEscape(form5.scriptNameTextBox.Text) + "\" -Parameters " + psList(form5.parametersTextBox.Text) + " -Type Script -UnscopedTopLevel";
                resultOfRemoteCmdlet(newScriptCommand);
                showRoleEntries();
            }
        }

        //create new management role entry for non-exchange cmdlet(little advance users) UnScoped
        private void nonExchangeCmdletToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form4 form4 = new Form4();
            form4.ShowDialog();
            if (!form4.cancelled)
            {
                string newAllEnabledCommand;
                // Adds a cmdlet entry from a named snap-in, with the parameter list quoted by
                // psList.
                newAllEnabledCommand = "Add-ManagementRoleEntry \"" + psEscape(selectedRole) + "\\" + psEscape(form4.cmdletTextBox.Text) + "\" -PSSnapinName \"" + psEscape(form4.snapinTextBox.Text) + "\" -Parameters " + psList(form4.cmdletParameterTextBox.Text) + " -Type Cmdlet -UnscopedTopLevel";
                resultOfRemoteCmdlet(newAllEnabledCommand);
                showRoleEntries();
            }
        }

        //Filter management assignments
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Blank boxes become "none" so showRoles treats them as no filter.
            if (cmdletFiltertextBox.Text.Length == 0)
            {
                cmdletFiltertextBox.Text = "none";
            }
            if (cmdletParametersFiltertextBox.Text.Length == 0)
            {
                cmdletParametersFiltertextBox.Text = "none";
            }

            // Empties the right-hand panes first; showRoles clears them as well.
            treeAssignments.Nodes.Clear();
            checkedListBoxRoleEntries.Items.Clear();
            checkedListBoxRoleEntryParams.Items.Clear();
            showRoles(cmdletFiltertextBox.Text, cmdletParametersFiltertextBox.Text);
        }

        private void cmdletFiltertextBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Selecting all on click lets a new filter replace the old one, including "none", in
            // one step.
            this.cmdletFiltertextBox.TextBox.SelectAll();
        }

        private void cmdletParametersFiltertextBox_MouseDown(object sender, MouseEventArgs e)
        {
            this.cmdletParametersFiltertextBox.TextBox.SelectAll();
        }

        private void buttonAssignment_Click(object sender, EventArgs e)
        {
            // Switches to the assignment policies view; the left list shows end-user roles and
            // clicks change policy assignments at once.
            checkedListBoxRoleEntries.CheckOnClick = false;
            // Leaves room for the parameter list: the designer places it at x 435, 182 pixels
            // right of the entry list, and 394 minus 216 gives 178 pixels of width, leaving a
            // small gap.
            checkedListBoxRoleEntries.Size = new Size(treeAssignments.Size.Width - 216, 244);

            checkedListBoxRoleEntryParams.Visible = true;
            parametersWindowToolStripMenuItem.Enabled = false;

            // Only the active view button has CheckOnClick off, so it cannot be unchecked by
            // clicking it again, and the others can be clicked to switch.
            buttonManagementRole.Checked = false;
            buttonManagementRole.CheckOnClick = true;
            buttonRoles.Checked = false;
            buttonRoles.CheckOnClick = true;
            buttonScopes.Checked = false;
            buttonScopes.CheckOnClick = true;
            buttonAssignment.CheckOnClick = false;

            //Filters are unrelated to this window...
            cmdletFiltertextBox.Enabled = false;
            cmdletParametersFiltertextBox.Enabled = false;
            toolStripButton1.Enabled = false;

            treeAssignments.Nodes.Clear();
            checkedListBoxRoleEntries.Items.Clear();
            checkedListBoxRoleEntryParams.Items.Clear();

            // showPolicies clears the panes again and rebuilds the tree.
            showPolicies();
        }

        private void showPolicies()
        {
            // Rebuilds the left tree with the assignment policies under a header tagged NewPolicy.
            parametersWindowToolStripMenuItem.Enabled = false;

            treeRoles.Nodes.Clear();
            treeAssignments.Nodes.Clear();

            checkedListBoxRoleEntries.Items.Clear();
            checkedListBoxRoleEntryParams.Items.Clear();

            treeRoles.Nodes.Add("ROLE ASSIGNMENT POLICIES");
            // The header's NewPolicy tag gives it the New Policy menu.
            treeRoles.Nodes[0].Tag = "NewPolicy";//new policy

            string rolesCommand;
            rolesCommand = "Get-RoleAssignmentPolicy";

            Collection<PSObject> AllRoles = resultOfRemoteCmdlet(rolesCommand);

            int rolesNodes = 1;
            foreach (PSObject commandOutputRoles in AllRoles)
            {
                treeRoles.Nodes.Add(commandOutputRoles.Properties["Name"].Value.ToString());
                // The default policy is tagged DefaultPolicy and has no context menu case, so it
                // can be neither removed nor made default again from here.
                if (commandOutputRoles.Properties["IsDefault"].Value.ToString() == "True")
                {
                    treeRoles.Nodes[rolesNodes].Tag = "DefaultPolicy";
                    treeRoles.Nodes[rolesNodes].ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    treeRoles.Nodes[rolesNodes].Tag = "Policy";
                    treeRoles.Nodes[rolesNodes].ForeColor = System.Drawing.Color.Blue;
                }
                rolesNodes++;
            }
        }

        private void buttonManagementRole_Click(object sender, EventArgs e)
        {
            // Restores the roles view; the layout follows the current state of the parameters menu
            // item.
            if (parametersWindowToolStripMenuItem.Checked)
            {
                checkedListBoxRoleEntries.Size = new Size(treeAssignments.Size.Width - 216, 244);
                checkedListBoxRoleEntryParams.Visible = true;
                checkedListBoxRoleEntries.CheckOnClick = false;
            }
            else
            {
                checkedListBoxRoleEntries.Size = new Size(treeAssignments.Size.Width, 244);
                checkedListBoxRoleEntryParams.Visible = false;
                checkedListBoxRoleEntries.CheckOnClick = true;
            }
            // The parameters window is offered again; the filters reset to "none" and the tree
            // reloads unfiltered.
            parametersWindowToolStripMenuItem.Enabled = true;
            buttonRoles.Checked = false;
            buttonRoles.CheckOnClick = true;
            buttonAssignment.Checked = false;
            buttonAssignment.CheckOnClick = true;
            buttonScopes.Checked = false;
            buttonScopes.CheckOnClick = true;
            buttonManagementRole.CheckOnClick = false;

            cmdletFiltertextBox.Enabled = true;
            cmdletParametersFiltertextBox.Enabled = true;
            toolStripButton1.Enabled = true;
            cmdletFiltertextBox.Text = "none";
            cmdletParametersFiltertextBox.Text = "none";

            treeAssignments.Nodes.Clear();
            checkedListBoxRoleEntries.Items.Clear();
            checkedListBoxRoleEntryParams.Items.Clear();
            showRoles("none", "none");
        }

        private void newPolicyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form6 Form6 = new Form6();
            Form6.ShowDialog();
            if (!Form6.cancelled)
            {
                string newPolicyCommand;
                // The check box adds -IsDefault so the new policy becomes the default one.
                if (Form6.defaultCheckBox.Checked)
                {
                    newPolicyCommand = "New-RoleAssignmentPolicy -Name \"" + psEscape(Form6.policyNameTextBox.Text) + "\" -IsDefault";
                }
                else
                {
                    newPolicyCommand = "New-RoleAssignmentPolicy -Name \"" + psEscape(Form6.policyNameTextBox.Text) + "\"";
                }
                resultOfRemoteCmdlet(newPolicyCommand);
                showPolicies();
            }
        }

        private void removePolicyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // selectedRole holds the policy name on this screen, since the policy nodes are in the
            // left tree.
            DialogResult result = MessageBox.Show("Are you sure you want to perform this action?", "Removing the " + selectedRole, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                string Command = "Remove-RoleAssignmentPolicy -Identity \"" + psEscape(selectedRole) + "\" -Confirm:$false";
                resultOfRemoteCmdlet(Command);
                showPolicies();
            }
        }

        private void makeDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs without confirmation, then rebuilds the list so the green color moves to the
            // new default.
            string Command = "Set-RoleAssignmentPolicy -Identity \"" + psEscape(selectedRole) + "\" -IsDefault";
            resultOfRemoteCmdlet(Command);
            showPolicies();
        }

        //Show all management roles in exchange and the ones assigned to the selected policy
        private void showPolicyRole()
        {
            // Lists every end-user role and checks those assigned to the selected policy; the
            // working flag keeps the check calls from creating or removing assignments.
            showRoleEntriesWorking = true;

            parametersWindowToolStripMenuItem.Enabled = false;

            ArrayList RolesWithPermissions = new ArrayList();
            ArrayList managementRoles = new ArrayList();

            checkedListBoxRoleEntries.Items.Clear();
            checkedListBoxRoleEntryParams.Items.Clear();

            int roleEntriesNodes = 1;

            // Collects the role names of every assignment whose assignee is the policy.
            string managementRoleEntryCommand = "Get-ManagementRoleAssignment -RoleAssignee \"" + psEscape(selectedRole) + "\"";
            Collection<PSObject> ShowRoles = resultOfRemoteCmdlet(managementRoleEntryCommand);
            foreach (PSObject commandOutputRoles in ShowRoles)
            {
                String managementRole = commandOutputRoles.Properties["Role"].Value.ToString();
                RolesWithPermissions.Add(managementRole);
            }

            //display all role entries under MANAGEMENT ROLE (As Tree Node)
            checkedListBoxRoleEntries.Items.Add("MANAGEMENT ROLE");
            // The header text "MANAGEMENT ROLE" is the value the selection handler excludes on
            // this screen.
            checkedListBoxRoleEntries.SetItemCheckState(0, CheckState.Indeterminate);

            string managementRolesCommand = "Get-ManagementRole";
            Collection<PSObject> ShowRolesEntries = resultOfRemoteCmdlet(managementRolesCommand);

            foreach (PSObject commandOutputRoles in ShowRolesEntries)
            {
                // Only roles with IsEndUserRole "True" are offered, as those are the roles this
                // view assigns to a policy.
                if (commandOutputRoles.Properties["IsEndUserRole"].Value.ToString() == "True")
                {
                    managementRoles.Add(commandOutputRoles.Properties["Name"].Value.ToString());
                }
            }

            foreach (String managementRoleName in managementRoles)
            {
                checkedListBoxRoleEntries.Items.Add(managementRoleName);
                //checkStatus
                if (RolesWithPermissions.Contains(managementRoleName))
                {
                    // Unassigned roles keep the default unchecked state.
                    checkedListBoxRoleEntries.SetItemCheckState(roleEntriesNodes, CheckState.Checked);
                }
                roleEntriesNodes++;
            }
            showRoleEntriesWorking = false;
        }

        //Show all the assignments of the selected policy
        private void showPolicyAssignment()
        {
            // Same tree layout as showAssignments, but selected by assignee (the policy) instead
            // of by role.
            treeAssignments.Nodes.Clear();
            parametersWindowToolStripMenuItem.Enabled = false;

            treeAssignments.Nodes.Add("ROLE ASSIGNMENTS");
            int assignmentsNodes = 1;

            // The selected policy's name is passed as the assignee.
            string assignmentsCommand = "Get-ManagementRoleAssignment -RoleAssignee \"" + psEscape(selectedRole) + "\"";
            Collection<PSObject> Assignments = resultOfRemoteCmdlet(assignmentsCommand);

            foreach (PSObject commandOutputAssignments in Assignments)
            {
                treeAssignments.Nodes.Add(commandOutputAssignments.Properties["Name"].Value.ToString());
                treeAssignments.Nodes[assignmentsNodes].Tag = "Assignment";
                treeAssignments.Nodes[assignmentsNodes].ForeColor = System.Drawing.Color.Green;
                try
                {
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RoleAssigneeName: " + commandOutputAssignments.Properties["RoleAssigneeName"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RoleAssigneeType: " + commandOutputAssignments.Properties["RoleAssigneeType"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("EffectiveUserName: " + commandOutputAssignments.Properties["EffectiveUserName"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("AssignmentMethod: " + commandOutputAssignments.Properties["AssignmentMethod"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RoleAssignmentDelegationType: " + commandOutputAssignments.Properties["RoleAssignmentDelegationType"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("CustomRecipientWriteScope: " + commandOutputAssignments.Properties["CustomRecipientWriteScope"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("CustomConfigWriteScope: " + commandOutputAssignments.Properties["CustomConfigWriteScope"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RecipientReadScope: " + commandOutputAssignments.Properties["RecipientReadScope"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("ConfigReadScope: " + commandOutputAssignments.Properties["ConfigReadScope"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RecipientWriteScope: " + commandOutputAssignments.Properties["RecipientWriteScope"].Value.ToString());
                    treeAssignments.Nodes[assignmentsNodes].Nodes.Add("ConfigWriteScope: " + commandOutputAssignments.Properties["ConfigWriteScope"].Value.ToString());
                }
                catch { }
                assignmentsNodes++;
            }
        }

        private void buttonRoles_Click(object sender, EventArgs e)
        {
            //status change of other buttons
            checkedListBoxRoleEntries.CheckOnClick = false;
            // Same layout as the policy screen: the right list shows group members.
            checkedListBoxRoleEntries.Size = new Size(treeAssignments.Size.Width - 216, 244);

            checkedListBoxRoleEntryParams.Visible = true;
            parametersWindowToolStripMenuItem.Enabled = false;

            buttonManagementRole.Checked = false;
            buttonManagementRole.CheckOnClick = true;
            buttonAssignment.Checked = false;
            buttonAssignment.CheckOnClick = true;
            buttonScopes.Checked = false;
            buttonScopes.CheckOnClick = true;
            buttonRoles.CheckOnClick = false;
            cmdletFiltertextBox.Enabled = false;
            cmdletParametersFiltertextBox.Enabled = false;
            toolStripButton1.Enabled = false;


            // The panes are cleared inside showRoleGroups.
            showRoleGroups();
        }

        private void showRoleGroups()
        {
            parametersWindowToolStripMenuItem.Enabled = false;

            treeRoles.Nodes.Clear();
            treeAssignments.Nodes.Clear();
            checkedListBoxRoleEntries.Items.Clear();
            checkedListBoxRoleEntryParams.Items.Clear();

            treeRoles.Nodes.Add("ROLE GROUPS");
            // Builds three sections: role groups, then security groups and users that hold direct
            // assignments, with headers only when that section has entries.
            treeRoles.Nodes[0].Tag = "NewRoleGroup";//new roleGroup

            string cmd = "Get-RoleGroup";
            Collection<PSObject> Role_Groups = resultOfRemoteCmdlet(cmd);
            
            int rolesNodes = 1;
            foreach (PSObject roleGroup in Role_Groups)
            {
                treeRoles.Nodes.Add(roleGroup.Properties["Name"].Value.ToString());
                treeRoles.Nodes[rolesNodes].Tag = "RoleGroup";
                treeRoles.Nodes[rolesNodes].ForeColor = System.Drawing.Color.Green;

                rolesNodes++;
            }

            // Security groups are found from assignments, not from a group listing, so only groups
            // holding roles appear.
            string cmd2 = "Get-ManagementRoleAssignment -RoleAssigneeType SecurityGroup";
            Collection<PSObject> Security_Roles = resultOfRemoteCmdlet(cmd2);

            if (Security_Roles.Count > 0)
            {
                ArrayList assigneeNames = new ArrayList();
                ArrayList uniqueAssigneeNames = new ArrayList();

                foreach (PSObject assignment in Security_Roles)
                {
                    assigneeNames.Add(assignment.Properties["RoleAssigneeName"].Value.ToString());
                }
                // Sorting first puts equal names next to each other; the Contains check then keeps
                // the first copy of each.
                assigneeNames.Sort();
                foreach (string str in assigneeNames)
                {
                    if (!uniqueAssigneeNames.Contains(str))
                    {
                        uniqueAssigneeNames.Add(str);
                    }
                }
                treeRoles.Nodes.Add("SECURITY GROUPS");
                // "unknown" matches no context menu case, so the section header does nothing on
                // right-click.
                treeRoles.Nodes[rolesNodes].Tag = "unknown";
                rolesNodes++;

                foreach (string assigneeName in uniqueAssigneeNames)
                {
                    treeRoles.Nodes.Add(assigneeName);
                    treeRoles.Nodes[rolesNodes].Tag = "SecurityGroup";
                    treeRoles.Nodes[rolesNodes].ForeColor = System.Drawing.Color.Blue;

                    rolesNodes++;
                }
            }

            // Users with direct assignments are gathered the same way; they are tagged User, which
            // the ItemCheck handler uses to assign roles with -User.
            string cmd3 = "Get-ManagementRoleAssignment -RoleAssigneeType User";
            Collection<PSObject> User_Roles = resultOfRemoteCmdlet(cmd3);

            if (User_Roles.Count > 0)
            {
                ArrayList assigneeNames = new ArrayList();
                ArrayList uniqueAssigneeNames = new ArrayList();

                foreach (PSObject assignment in User_Roles)
                {
                    assigneeNames.Add(assignment.Properties["RoleAssigneeName"].Value.ToString());
                }
                assigneeNames.Sort();
                foreach (string str in assigneeNames)
                {
                    if (!uniqueAssigneeNames.Contains(str))
                    {
                        uniqueAssigneeNames.Add(str);
                    }
                }

                treeRoles.Nodes.Add("USERS");
                treeRoles.Nodes[rolesNodes].Tag = "unknown";
                rolesNodes++;

                foreach (string assigneeName in uniqueAssigneeNames)
                {
                    treeRoles.Nodes.Add(assigneeName);
                    treeRoles.Nodes[rolesNodes].Tag = "User";
                    treeRoles.Nodes[rolesNodes].ForeColor = System.Drawing.Color.Blue;
                    rolesNodes++;
                }
            }
        }
        
        //show management enties assigned to a role group or a user
        private void showGroupManRoles()
        {
            // Lists all management roles sorted and checks those assigned to the selected group or
            // user; clicks on them change assignments at once.
            showRoleEntriesWorking = true;
            parametersWindowToolStripMenuItem.Enabled = false;

            ArrayList RolesWithPermissions = new ArrayList();

            checkedListBoxRoleEntries.Items.Clear();

            int roleEntriesNodes = 1;

            // The assignments of the group or user give the set of role names to check.
            string managementRoleEntryCommand = "Get-ManagementRoleAssignment -RoleAssignee \"" + psEscape(selectedRole) + "\"";
            Collection<PSObject> ShowRoles = resultOfRemoteCmdlet(managementRoleEntryCommand);
            if (ShowRoles.Count > 0)
            {
                foreach (PSObject commandOutputRoles in ShowRoles)
                {
                    string managementRole = commandOutputRoles.Properties["Role"].Value.ToString();
                    RolesWithPermissions.Add(managementRole);
                }
            }

            //display all role entries under MANAGEMENT ROLE (As Tree Node)
            checkedListBoxRoleEntries.Items.Add("MANAGEMENT ROLES");
            // Row 0 is a header kept indeterminate by the ItemCheck handler.
            checkedListBoxRoleEntries.SetItemCheckState(0, CheckState.Indeterminate);

            string allPossibleRoleEntries = "Get-ManagementRole";
            Collection<PSObject> ShowRolesEntries = resultOfRemoteCmdlet(allPossibleRoleEntries);
            ArrayList mgmRolesList = new ArrayList();
            if (ShowRolesEntries.Count > 0)
            {
                foreach (PSObject commandOutputRoles in ShowRolesEntries)
                {
                    mgmRolesList.Add(commandOutputRoles.Properties["Name"].Value.ToString());
                }
                // Sorted by name, unlike the tree's grouping by root role.
                mgmRolesList.Sort();
            }

            foreach (String mgmRole in mgmRolesList)
            {
                checkedListBoxRoleEntries.Items.Add(mgmRole);
                //checkStatus
                if (RolesWithPermissions.Contains(mgmRole))
                {
                    // Roles not assigned keep the default unchecked state, so checking one creates
                    // a new assignment.
                    checkedListBoxRoleEntries.SetItemCheckState(roleEntriesNodes, CheckState.Checked);
                }
                roleEntriesNodes++;
            }
            showRoleEntriesWorking = false;
        }
        
        //display assignments 
        private void showGroupAssignments()
        {
            // Fetches every assignment and keeps those whose assignee name equals the selected
            // text, so name matching is exact and case-sensitive.
            treeAssignments.Nodes.Clear();
            parametersWindowToolStripMenuItem.Enabled = false;

            treeAssignments.Nodes.Add("ROLE ASSIGNMENTS");
            int assignmentsNodes = 1;

            string assignmentsCommand = "Get-ManagementRoleAssignment";
            Collection<PSObject> Assignments = resultOfRemoteCmdlet(assignmentsCommand);

            if (Assignments.Count > 0)
            {
                foreach (PSObject commandOutputAssignments in Assignments)
                {
                    // Filtering is done here rather than by -RoleAssignee, so a whole
                    // organization's assignments are downloaded for each refresh.
                    if (commandOutputAssignments.Properties["RoleAssigneeName"].Value.ToString() == selectedRole)
                    {
                        treeAssignments.Nodes.Add(commandOutputAssignments.Properties["Name"].Value.ToString());
                        treeAssignments.Nodes[assignmentsNodes].Tag = "Assignment";
                        treeAssignments.Nodes[assignmentsNodes].ForeColor = System.Drawing.Color.Green;
                        try
                        {
                            treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RoleAssigneeName: " + commandOutputAssignments.Properties["RoleAssigneeName"].Value.ToString());
                            treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RoleAssigneeType: " + commandOutputAssignments.Properties["RoleAssigneeType"].Value.ToString());
                            treeAssignments.Nodes[assignmentsNodes].Nodes.Add("EffectiveUserName: " + commandOutputAssignments.Properties["EffectiveUserName"].Value.ToString());
                            treeAssignments.Nodes[assignmentsNodes].Nodes.Add("AssignmentMethod: " + commandOutputAssignments.Properties["AssignmentMethod"].Value.ToString());
                            treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RoleAssignmentDelegationType: " + commandOutputAssignments.Properties["RoleAssignmentDelegationType"].Value.ToString());
                            treeAssignments.Nodes[assignmentsNodes].Nodes.Add("CustomRecipientWriteScope: " + commandOutputAssignments.Properties["CustomRecipientWriteScope"].Value.ToString());
                            treeAssignments.Nodes[assignmentsNodes].Nodes.Add("CustomConfigWriteScope: " + commandOutputAssignments.Properties["CustomConfigWriteScope"].Value.ToString());
                            treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RecipientReadScope: " + commandOutputAssignments.Properties["RecipientReadScope"].Value.ToString());
                            treeAssignments.Nodes[assignmentsNodes].Nodes.Add("ConfigReadScope: " + commandOutputAssignments.Properties["ConfigReadScope"].Value.ToString());
                            treeAssignments.Nodes[assignmentsNodes].Nodes.Add("RecipientWriteScope: " + commandOutputAssignments.Properties["RecipientWriteScope"].Value.ToString());
                            treeAssignments.Nodes[assignmentsNodes].Nodes.Add("ConfigWriteScope: " + commandOutputAssignments.Properties["ConfigWriteScope"].Value.ToString());
                        }
                        catch { }
                        assignmentsNodes++;
                    }
                }
            }
        }
        
        //display selected role group members
        private void showGroupMembers()
        {
            // Fills the right list with the selected group's members; the working flag keeps these
            // check calls from running removal commands.
            showRoleEntryParametersWorking = true;
            parametersWindowToolStripMenuItem.Enabled = false;
            checkedListBoxRoleEntryParams.Items.Clear();

            // Users have no members, so for a User the list stays empty.
            if (selectedMgmtRoleType != "User")
            {
                checkedListBoxRoleEntryParams.Items.Add("GROUP MEMBERS");
                checkedListBoxRoleEntryParams.SetItemCheckState(0, CheckState.Indeterminate);
                int checkedListBoxRoleEntriesParamsCount = 1;

                string groupCommand = "Get-Group -Identity \"" + psEscape(selectedRole) + "\"";
                Collection<PSObject> groups = resultOfRemoteCmdlet(groupCommand);
                foreach (PSObject group in groups)
                {
                    string members = group.Properties["Members"].Value.ToString();
                    if (members != "")
                    {
                        ArrayList memArray = new ArrayList();
                        string domainName = members.Substring(0, members.IndexOf("/"));
                        members = members.Replace(domainName, "*");
                        members = members.TrimStart('*');
                        string[] parserMem = members.Split('*');
                        foreach (string name in parserMem)
                        {
                            // Keeps the text after the last "/", so the example gives "U1 " and
                            // "U2"; a name keeps any trailing space from the joined text.
                            memArray.Add(name.Substring(name.LastIndexOf("/") + 1, name.Length - name.LastIndexOf("/") - 1));
                        }
                        foreach (string name in memArray)
                        {
                            checkedListBoxRoleEntryParams.Items.Add(name.ToString());
                            // Role group members are checked, so unchecking one removes it through
                            // the parameters ItemCheck handler.
                            if (selectedMgmtRoleType == "RoleGroup")
                            {
                                checkedListBoxRoleEntryParams.SetItemCheckState(checkedListBoxRoleEntriesParamsCount, CheckState.Checked);
                            }
                            // Security group members are greyed and treated as read-only by the
                            // ItemCheck handler.
                            if (selectedMgmtRoleType == "SecurityGroup")
                            {
                                checkedListBoxRoleEntryParams.SetItemCheckState(checkedListBoxRoleEntriesParamsCount, CheckState.Indeterminate);
                            }
                            checkedListBoxRoleEntriesParamsCount++;
                        }
                    }
                }
            }
            showRoleEntryParametersWorking = false;
        }

        //Add member to role group, get list of all management roles, forms members considering OPATH
        private void addMemberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form8 form8 = new Form8();
            form8.ShowDialog();
            // The dialog's opath flag picks between a single member name and a recipient filter.
            if (!form8.cancelled && !form8.opath)
            {
                string addCommand;
                addCommand = "Add-RoleGroupMember -Identity \"" + psEscape(selectedRole) + "\" -Member \"" + psEscape(form8.groupNameTextBox.Text) + "\" -BypassSecurityGroupManagerCheck";
                resultOfRemoteCmdlet(addCommand);
                showGroupMembers();
            }
            if (!form8.cancelled && form8.opath)
            {
                string addCommand;
                // Example: the filter Department -eq 'Sales' gives Get-User -Filter " Department
                // -eq 'Sales' " | Get-Mailbox | Add-RoleGroupMember ...; every user matched with a
                // mailbox is added, and the pipe keeps -DomainController off.
                addCommand = "Get-User -Filter \" " + psEscape(form8.groupNameTextBox.Text) + " \" | Get-Mailbox | Add-RoleGroupMember -Identity \"" + psEscape(selectedRole) + "\" -BypassSecurityGroupManagerCheck";
                resultOfRemoteCmdlet(addCommand);
                showGroupMembers();
            }
        }

        //Swithc form to show Management Scopes
        private void buttonScopes_Click(object sender, EventArgs e)
        {
            // The scopes view uses one full-width list for the assignments that use a scope; the
            // parameter list is hidden.
            checkedListBoxRoleEntries.Size = new Size(treeAssignments.Size.Width, 244);
            checkedListBoxRoleEntryParams.Visible = false;
            parametersWindowToolStripMenuItem.Enabled = false;

            buttonManagementRole.Checked = false;
            buttonManagementRole.CheckOnClick = true;
            buttonAssignment.Checked = false;
            buttonAssignment.CheckOnClick = true;
            buttonRoles.Checked = false;
            buttonRoles.CheckOnClick = true;
            // Only the scopes button is locked on, following the same toggle rule as the other
            // view buttons.
            buttonScopes.CheckOnClick = false;

            cmdletFiltertextBox.Enabled = false;
            cmdletParametersFiltertextBox.Enabled = false;
            toolStripButton1.Enabled = false;

            showManScopes();
        }

        //Get all management scopes from exchange
        private void showManScopes()
        {
            // Rebuilds the left tree with all management scopes sorted by name under a header
            // tagged NewScope.
            treeRoles.Nodes.Clear();
            treeAssignments.Nodes.Clear();

            checkedListBoxRoleEntries.Items.Clear();
            checkedListBoxRoleEntryParams.Items.Clear();

            parametersWindowToolStripMenuItem.Enabled = false;

            treeRoles.Nodes.Add("MANAGEMENT SCOPES");
            // The header's tag gives it the New Management Scope menu; scope nodes are tagged
            // Scope for the set and remove menu.
            treeRoles.Nodes[0].Tag = "NewScope";//new scope

            string manscopeCommand = "Get-ManagementScope";

            Collection<PSObject> manscopeResults = resultOfRemoteCmdlet(manscopeCommand);

            ArrayList manscopeCollection = new ArrayList();
            if (manscopeResults.Count > 0)
            {
                foreach (PSObject manscopeResult in manscopeResults)
                {
                    manscopeCollection.Add(manscopeResult.Properties["Name"].Value.ToString());
                }
                // Sorting is skipped when there are no scopes; the loop below then adds nothing.
                manscopeCollection.Sort();
            }

            int rolesNodes = 1;
            foreach(string manscopeResult in manscopeCollection)
            {
                treeRoles.Nodes.Add(manscopeResult);
                treeRoles.Nodes[rolesNodes].Tag = "Scope";
                treeRoles.Nodes[rolesNodes].ForeColor = System.Drawing.Color.Green;
                rolesNodes++;
            }
        }

        //Get all assignments for selected management scope
        private void showManScopeAssignments()
        {
            // Lists by name every assignment whose custom config or recipient write scope is the
            // selected scope; all rows are greyed and read-only in this view.
            showRoleEntriesWorking = true;

            checkedListBoxRoleEntries.Items.Clear();
            parametersWindowToolStripMenuItem.Enabled = false;

            int roleEntriesCount = 1;
            checkedListBoxRoleEntries.Items.Add("MANAGEMENT ASSIGNMENTS");
            // Row 0 is the header; the counter tracks the index of the next row so its state can
            // be set right after adding it.
            checkedListBoxRoleEntries.SetItemCheckState(0, CheckState.Indeterminate);

            string assignmentsCommand = "Get-ManagementRoleAssignment";
            Collection<PSObject> Assignments = resultOfRemoteCmdlet(assignmentsCommand);
                if (Assignments.Count > 0)
                {
                    string ConfigWriteScope;
                    string RecipientWriteScope;

                    foreach (PSObject commandOutputAssignments in Assignments)
                    {
                        // Reset per assignment so a value from the previous one cannot match.
                        ConfigWriteScope = "";
                        RecipientWriteScope = "";

                        // A null custom scope throws on ToString; the empty catch leaves the value
                        // empty, which never equals a scope name.
                        try
                        {
                            ConfigWriteScope = commandOutputAssignments.Properties["CustomConfigWriteScope"].Value.ToString();
                        }
                        catch { }
                        try
                        {
                            RecipientWriteScope = commandOutputAssignments.Properties["CustomRecipientWriteScope"].Value.ToString();
                        }
                        catch { }

                        // An assignment that uses the scope for both config and recipient writing
                        // is listed twice.
                        if (ConfigWriteScope == selectedRole)
                        {
                            checkedListBoxRoleEntries.Items.Add(commandOutputAssignments.Properties["Name"].Value.ToString());
                            checkedListBoxRoleEntries.SetItemCheckState(roleEntriesCount, CheckState.Indeterminate);
                            roleEntriesCount++;
                        }
                        if (RecipientWriteScope == selectedRole)
                        {
                            checkedListBoxRoleEntries.Items.Add(commandOutputAssignments.Properties["Name"].Value.ToString());
                            checkedListBoxRoleEntries.SetItemCheckState(roleEntriesCount, CheckState.Indeterminate);
                            roleEntriesCount++;
                        }
                    }
                }
            showRoleEntriesWorking = false;
        }

        //New Role Group
        private void newRoleGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fills the new role group dialog with sorted roles, scopes split by restriction type
            // and OUs by distinguished name, then builds New-RoleGroup from the choices.
            Form7 form7 = new Form7();
            //Populate role groups
            ArrayList mgmtroles = new ArrayList();
            string managementRoleCommand = "Get-ManagementRole";
            Collection<PSObject> results = resultOfRemoteCmdlet(managementRoleCommand);
            foreach (PSObject result in results)
            {
                mgmtroles.Add(result.Properties["Name"].Value.ToString());
            }
            mgmtroles.Sort();
            foreach (string mgmtrole in mgmtroles)
            {
                form7.managementRoleListView.Items.Add(mgmtrole);
            }

            //Populate Management Scopes
            string manScopeCommand = "Get-ManagementScope";
            Collection<PSObject> manscopeResults = resultOfRemoteCmdlet(manScopeCommand);
            foreach (PSObject manScopeResult in manscopeResults)
            {
                // Recipient scopes and server scopes go to separate lists; Exclusive is not
                // considered here.
                if (manScopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "RecipientScope")
                {
                    form7.recipientComboBox.Items.Add(manScopeResult.Properties["Name"].Value.ToString());
                }
                if (manScopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "ServerScope")
                {
                    form7.configComboBox.Items.Add(manScopeResult.Properties["Name"].Value.ToString());
                }
            }

            //Get OUs
            string ouCommand = "Get-OrganizationalUnit";
            Collection<PSObject> ouResults = resultOfRemoteCmdlet(ouCommand);
            foreach (PSObject ouResult in ouResults)
            {
                // Distinguished names, as the OU scope parameter takes them.
                form7.orgUnitScopeComboBox.Items.Add(ouResult.Properties["DistinguishedName"].Value.ToString());
            }

            form7.ShowDialog();
            string roles = "";
            string newRoleGroupCommand = "";
            // Roles are gathered only after the dialog returns, from the items checked in its list
            // view.
            if (!form7.cancelled)
            {
                roles = "";
                // Each escaped name is followed by the three characters ", " plus a quote, so
                // quoted items run together as a list.
                foreach (ListViewItem role in form7.managementRoleListView.CheckedItems)
                {
                    roles = roles + psEscape(role.Text);
                    roles = roles + "\", \"";
                }
                // Drops the last three characters. Example: roles A and B give A", "B", " which
                // becomes A", "B.
                roles = roles.Substring(0, roles.Length - 3);
                // The three scope check boxes choose between fixed combinations of scope
                // parameters.
                if (!form7.recipientCheckBox.Checked && !form7.configCheckBox.Checked && !form7.orgUnitScopeCheckBox.Checked)
                {
                    newRoleGroupCommand = "New-RoleGroup -Name \"" + psEscape(form7.roleGroupTextBox.Text) + "\" -Roles \"" + roles;
                }
                if (form7.recipientCheckBox.Checked && !form7.configCheckBox.Checked && !form7.orgUnitScopeCheckBox.Checked)
                {
                    newRoleGroupCommand = "New-RoleGroup -Name \"" + psEscape(form7.roleGroupTextBox.Text) + "\" -Roles \"" + roles + " -CustomRecipientWriteScope \"" + psEscape(form7.recipientScope) + "\"";
                }
                if (!form7.recipientCheckBox.Checked && form7.configCheckBox.Checked && !form7.orgUnitScopeCheckBox.Checked)
                {
                    newRoleGroupCommand = "New-RoleGroup -Name \"" + psEscape(form7.roleGroupTextBox.Text) + "\" -Roles \"" + roles + " -CustomConfigWriteScope \"" + psEscape(form7.configScope) + "\"";
                }
                if (!form7.recipientCheckBox.Checked && !form7.configCheckBox.Checked && form7.orgUnitScopeCheckBox.Checked)
                {
                    newRoleGroupCommand = "New-RoleGroup -Name \"" + psEscape(form7.roleGroupTextBox.Text) + "\" -Roles \"" + roles + " -RecipientOrganizationalUnitScope \"" + psEscape(form7.ouScope) + "\"";
                }
                if (form7.recipientCheckBox.Checked && form7.configCheckBox.Checked && !form7.orgUnitScopeCheckBox.Checked)
                {
                    newRoleGroupCommand = "New-RoleGroup -Name \"" + psEscape(form7.roleGroupTextBox.Text) + "\" -Roles \"" + roles + " -CustomRecipientWriteScope \"" + psEscape(form7.recipientScope) + "\" -CustomConfigWriteScope \"" + psEscape(form7.configScope) + "\"";
                }
                if (!form7.recipientCheckBox.Checked && form7.configCheckBox.Checked && form7.orgUnitScopeCheckBox.Checked)
                {
                    newRoleGroupCommand = "New-RoleGroup -Name \"" + psEscape(form7.roleGroupTextBox.Text) + "\" -Roles \"" + roles + " -RecipientOrganizationalUnitScope \"" + psEscape(form7.ouScope) + "\" -CustomConfigWriteScope \"" + psEscape(form7.configScope) + "\"";
                }
                resultOfRemoteCmdlet(newRoleGroupCommand);
                showRoleGroups();
            }
        }

        //remove selected role group
        private void removeRoleGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the role group with -BypassSecurityGroupManagerCheck so the change does not
            // depend on being the group's manager.
            DialogResult result = MessageBox.Show("Are you sure you want to perform this action?", "Removing the " + selectedRole, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                string Command = "Remove-RoleGroup -Identity \"" + psEscape(selectedRole) + "\" -BypassSecurityGroupManagerCheck -Confirm:$false";
                resultOfRemoteCmdlet(Command);
                treeAssignments.Nodes.Clear();
                checkedListBoxRoleEntries.Items.Clear();
                checkedListBoxRoleEntryParams.Items.Clear();
                showRoleGroups();
            }
        }

        //New management scope
        private void newManagementScopeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fills the scope dialog with OU distinguished names, then builds New-ManagementScope
            // from the restriction kind chosen in it.
            Form9 form9 = new Form9();

            //Get OUs   
            string ouCommand = "Get-OrganizationalUnit";
            Collection<PSObject> Results = resultOfRemoteCmdlet(ouCommand);
            foreach (PSObject ouResult in Results)
            {
                form9.orgUnitComboBox.Items.Add(ouResult.Properties["DistinguishedName"].Value.ToString());
            }

            form9.ShowDialog();

            string newmanScopeCommand = "";
            if (!form9.cancelled)
            {
                // restrictionchoice is inserted as the parameter name itself, and the filter text
                // is wrapped in quotes padded with spaces.
                if (!form9.recipientRootCheckBox.Checked && form9.restrictionchoice != "ServerList")
                {
                    // Single quotes become double quotes, which psEscape then backtick-escapes.
                    // Example: Department -eq 'Sales' is sent as " Department -eq `"Sales`" ",
                    // which PowerShell reads as Department -eq "Sales".
                    newmanScopeCommand = "New-ManagementScope -Name \"" + psEscape(form9.scopeNameTextBox.Text) + "\" -" + form9.restrictionchoice + " \" " + psEscape(form9.restrictionFilterTextBox.Text.Replace("'", "\"")) + " \"";
                }
                if (!form9.recipientRootCheckBox.Checked && form9.restrictionchoice == "ServerList")
                {
                    // A server list is sent as a quoted array. Example: "EX1, EX2" becomes
                    // -ServerList "EX1","EX2".
                    newmanScopeCommand = "New-ManagementScope -Name \"" + psEscape(form9.scopeNameTextBox.Text) + "\" -ServerList " + psList(form9.restrictionFilterTextBox.Text.Replace("'", "\""));
                }
                // The OU root option overrides the two branches above with a recipient filter plus
                // -RecipientRoot.
                if (form9.recipientRootCheckBox.Checked)
                {
                    newmanScopeCommand = "New-ManagementScope -Name \"" + psEscape(form9.scopeNameTextBox.Text) + "\" -RecipientRestrictionFilter \" " + psEscape(form9.restrictionFilterTextBox.Text.Replace("'", "\"")) + " \" -RecipientRoot \"" + psEscape(form9.orgUnitChoice) + "\"";
                }
                // Exclusive scopes add -Confirm:$false and -Force so no confirmation prompt stops
                // the remote command.
                if (form9.exclusiveCheckBox.Checked)
                {
                    newmanScopeCommand = newmanScopeCommand + " -Exclusive -Confirm:$false -Force";
                }
                resultOfRemoteCmdlet(newmanScopeCommand);
            }
            // The scope list reloads even when the dialog was cancelled.
            parametersWindowToolStripMenuItem.Enabled = false;
            showManScopes();
        }

        //remove selected management scope
        private void removeManagementScopeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // selectedRole holds the scope name in this view.
            DialogResult result = MessageBox.Show("Are you sure you want to perform this action?", "Removing the " + selectedRole, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                string Command = "Remove-ManagementScope -Identity \"" + psEscape(selectedRole) + "\" -Confirm:$false";
                resultOfRemoteCmdlet(Command);
                showManScopes();
            }
        }

        //show management scope properties
        private void showScopeProperties()
        {
            // Shows the selected scope's properties as flat lines under a header in the right
            // tree; recipient scopes show four lines, server scopes three.
            treeAssignments.Nodes.Clear();
            parametersWindowToolStripMenuItem.Enabled = false;

            treeAssignments.Nodes.Add("MANAGEMENT SCOPE PROPERTIES");

            string manscopeCommand = "Get-ManagementScope -Identity \"" + psEscape(selectedRole) + "\"";
            Collection<PSObject> manscopeResults = resultOfRemoteCmdlet(manscopeCommand);

            // One try covers the whole loop, so a null property stops the listing there and keeps
            // the lines already added.
            try
            {
                foreach (PSObject manscopeResult in manscopeResults)
                {
                    // RecipientRoot may be null, which ends the list after the Exclusive line.
                    if (manscopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "RecipientScope")
                    {
                        treeAssignments.Nodes.Add("ScopeRestrictionType: " + manscopeResult.Properties["ScopeRestrictionType"].Value.ToString());
                        treeAssignments.Nodes.Add("RecipientFilter: " + manscopeResult.Properties["RecipientFilter"].Value.ToString());
                        treeAssignments.Nodes.Add("Exclusive: " + manscopeResult.Properties["Exclusive"].Value.ToString());
                        treeAssignments.Nodes.Add("RecipientRoot: " + manscopeResult.Properties["RecipientRoot"].Value.ToString());
                    }
                    if (manscopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "ServerScope")
                    {
                        treeAssignments.Nodes.Add("ScopeRestrictionType: " + manscopeResult.Properties["ScopeRestrictionType"].Value.ToString());
                        treeAssignments.Nodes.Add("ServerFilter: " + manscopeResult.Properties["ServerFilter"].Value.ToString());
                        treeAssignments.Nodes.Add("Exclusive: " + manscopeResult.Properties["Exclusive"].Value.ToString());
                    }
                }
            }
            catch { }
        }

        //Modify management scope
        private void setManagementScopeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the scope dialog for editing: prefills it from the current scope, locks the
            // restriction kind and exclusive flag, then builds Set-ManagementScope.
            Form9 form9 = new Form9();

            //Get OUs   
            string ouCommand = "Get-OrganizationalUnit";
            Collection<PSObject> ouResults = resultOfRemoteCmdlet(ouCommand);
            foreach (PSObject ouResult in ouResults)
            {
                form9.orgUnitComboBox.Items.Add(ouResult.Properties["DistinguishedName"].Value.ToString());
            }

            // The identity query returns the single scope; its values overwrite the dialog fields.
            string manscopeCommand = "Get-ManagementScope -Identity \"" + psEscape(selectedRole) + "\"";
            Collection<PSObject> manscopeResults = resultOfRemoteCmdlet(manscopeCommand);
            foreach (PSObject manscopeResult in manscopeResults)
            {
                form9.scopeNameTextBox.Text = manscopeResult.Properties["Name"].Value.ToString();
                // Recipient scopes are edited through RecipientRestrictionFilter, with the root OU
                // shown when set.
                if (manscopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "RecipientScope")
                {
                    form9.restrictionFilterComboBox.Text = "RecipientRestrictionFilter";
                    form9.restrictionFilterTextBox.Text = manscopeResult.Properties["RecipientFilter"].Value.ToString();
                    // Null is checked here, unlike in showScopeProperties, so a scope with no root
                    // keeps the combo empty.
                    if (manscopeResult.Properties["RecipientRoot"].Value != null)
                    {
                        form9.orgUnitComboBox.Text = manscopeResult.Properties["RecipientRoot"].Value.ToString();
                    }
                }
                if (manscopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "ServerScope")
                {
                    // A server filter starting with "DistinguishedName" is treated as a server
                    // list rather than a free filter.
                    if (manscopeResult.Properties["ServerFilter"].Value.ToString().StartsWith("DistinguishedName"))
                    {
                        string serverList = "";
                        form9.restrictionFilterComboBox.Text = "ServerList";
                        string serverListFilter = form9.restrictionFilterTextBox.Text = manscopeResult.Properties["ServerFilter"].Value.ToString();
                        if (!serverListFilter.Contains("-or"))
                        {
                            // Takes the text between the first "CN=" and the first comma. Example:
                            // DistinguishedName -eq 'CN=EX1,CN=Servers,...' gives EX1; a filter
                            // with "-or" names several servers and leaves the box empty.
                            serverList = serverListFilter.Substring((serverListFilter.IndexOf("CN=") + 3), (serverListFilter.IndexOf(",") - serverListFilter.IndexOf("CN=") - 3));
                        }
                        form9.restrictionFilterTextBox.Text = serverList;
                    }
                    else
                    {
                        form9.restrictionFilterComboBox.Text = "ServerRestrictionFilter";
                        form9.restrictionFilterTextBox.Text = manscopeResult.Properties["ServerFilter"].Value.ToString();
                    }
                }
                if (manscopeResult.Properties["Exclusive"].Value.ToString() == "True")
                {
                    form9.exclusiveCheckBox.Checked = true;
                }
                if (manscopeResult.Properties["Exclusive"].Value.ToString() == "False")
                {
                    form9.exclusiveCheckBox.Checked = false;
                }
            }
            // The kind and exclusive flag are shown but locked, so the Set command below never
            // changes them.
            form9.restrictionFilterComboBox.Enabled = false;
            form9.exclusiveCheckBox.Enabled = false;

            form9.ShowDialog();

            string newmanScopeCommand = "";
            // The command is built as in the new-scope handler, with -Identity for the old name
            // and -Name for a possibly new one.
            if (!form9.cancelled)
            {
                if (!form9.recipientRootCheckBox.Checked && form9.restrictionchoice != "ServerList")
                {
                    // Same quote handling as for new scopes: single quotes become escaped double
                    // quotes inside the padded filter string.
                    newmanScopeCommand = "Set-ManagementScope -Identity \"" + psEscape(selectedRole) + "\" -Name \"" + psEscape(form9.scopeNameTextBox.Text) + "\" -" + form9.restrictionchoice + " \" " + psEscape(form9.restrictionFilterTextBox.Text.Replace("'", "\"")) + " \"";
                }
                if (!form9.recipientRootCheckBox.Checked && form9.restrictionchoice == "ServerList")
                {
                    newmanScopeCommand = "Set-ManagementScope -Identity \"" + psEscape(selectedRole) + "\" -Name \"" + psEscape(form9.scopeNameTextBox.Text) + "\" -ServerList " + psList(form9.restrictionFilterTextBox.Text);
                }
                if (form9.recipientRootCheckBox.Checked)
                {
                    newmanScopeCommand = "Set-ManagementScope -Identity \"" + psEscape(selectedRole) + "\" -Name \"" + psEscape(form9.scopeNameTextBox.Text) + "\" -RecipientRestrictionFilter \" " + psEscape(form9.restrictionFilterTextBox.Text.Replace("'", "\"")) + " \" -RecipientRoot \"" + psEscape(form9.orgUnitChoice) + "\"";
                }
                // Runs the Set and reloads the scope list only when the dialog was not cancelled.
                resultOfRemoteCmdlet(newmanScopeCommand);
                showManScopes();
            }
        }

        //Listen to a double click uf a management role at the management policies screen (to remove single roles and add single roles)
        private void showRoleEntriesOnPolicyScreen()
        {
            // Lists the entries of the management role highlighted on the policy screen; all rows
            // are greyed and read-only, as the parameters ItemCheck handler forces indeterminate
            // while that view is active.
            showRoleEntryParametersWorking = true;
            checkedListBoxRoleEntryParams.Items.Clear();
            int checkedListBoxRoleEntriesParamsCount = 0;

            // selectedRoleEntry holds a role name on this screen, so "<role>\*" asks for all of
            // that role's entries.
            string roleEntryParametersCommand = "Get-ManagementRoleEntry \"" + psEscape(selectedRoleEntry) + "\\*\"";

            Collection<PSObject> ShowRolesEntriesParams = resultOfRemoteCmdlet(roleEntryParametersCommand);
            foreach (PSObject commandOutputRolesEntrieParams in ShowRolesEntriesParams)
            {

                checkedListBoxRoleEntryParams.Items.Add(commandOutputRolesEntrieParams.Properties["Name"].Value.ToString());
                // The working flag stops the parameters ItemCheck handler from acting on these
                // calls.
                checkedListBoxRoleEntryParams.SetItemCheckState(checkedListBoxRoleEntriesParamsCount, CheckState.Indeterminate);
                checkedListBoxRoleEntriesParamsCount++;
            }
            showRoleEntryParametersWorking = false;
        }

        //Modify Management Assignment
        private void setToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the assignment dialog for editing: the assignee and delegation fields are
            // locked, the scope fields are prefilled, and only the chosen scope changes are sent
            // with Set-ManagementRoleAssignment.
            Form3 form3 = new Form3();
            form3.Text = "Set Management Role Assignment";
            form3.label1.Text = "Role Assignment Name";
            form3.delegatingCheckBox1.Enabled = false;
            form3.editAssignmentNameCheckBox.Enabled = false;
            form3.userRadioButton.Enabled = false;
            form3.usgRadioButton.Enabled = false;
            form3.groupNameTextBox.Enabled = false;
            form3.searchButton.Enabled = false;

            //Populate OUs
            ArrayList ous = new ArrayList();

            string ouCommand = "Get-OrganizationalUnit";
            Collection<PSObject> results = resultOfRemoteCmdlet(ouCommand);
            // "$null" is offered in each scope list as a way to clear that scope; the build step
            // below turns it into a bare $null or a relative scope.
            form3.ouComboBox.Items.Add("$null");
            foreach (PSObject result in results)
            {
                ous.Add(result.Properties["CanonicalName"].Value.ToString());
            }
            ous.Sort();
            foreach (string ou in ous)
            {
                form3.ouComboBox.Items.Add(ou);
            }

            form3.exclusiveRecipientComboBox.Items.Add("$null");
            form3.exclusiveConfigComboBox.Items.Add("$null");
            form3.recipientWriteComboBox.Items.Add("$null");
            form3.configWriteComboBox.Items.Add("$null");

            //Populate Management Scopes
            string manScopeCommand = "Get-ManagementScope";
            Collection<PSObject> manscopeResults = resultOfRemoteCmdlet(manScopeCommand);
            foreach (PSObject manScopeResult in manscopeResults)
            {
                if (manScopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "RecipientScope" && manScopeResult.Properties["Exclusive"].Value.ToString() == "True")
                {
                    form3.exclusiveRecipientComboBox.Items.Add(manScopeResult.Properties["Name"].Value.ToString());
                }
                if (manScopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "ServerScope" && manScopeResult.Properties["Exclusive"].Value.ToString() == "True")
                {
                    form3.exclusiveConfigComboBox.Items.Add(manScopeResult.Properties["Name"].Value.ToString());
                }
                if (manScopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "RecipientScope" && manScopeResult.Properties["Exclusive"].Value.ToString() == "False")
                {
                    form3.recipientWriteComboBox.Items.Add(manScopeResult.Properties["Name"].Value.ToString());
                }
                if (manScopeResult.Properties["ScopeRestrictionType"].Value.ToString() == "ServerScope" && manScopeResult.Properties["Exclusive"].Value.ToString() == "False")
                {
                    form3.configWriteComboBox.Items.Add(manScopeResult.Properties["Name"].Value.ToString());
                }
            }

            // Loads the right-clicked assignment so its current values prefill the dialog.
            string selectedAssignmentCommand = "Get-ManagementRoleAssignment -Identity \"" + psEscape(selectedAssignment) + "\"";
            Collection<PSObject> assignmentResults = resultOfRemoteCmdlet(selectedAssignmentCommand);
            foreach (PSObject assignmentResult in assignmentResults)
            {
                // RoleAssigneeType decides which radio button shows; for a policy both stay
                // disabled, as set above.
                if (assignmentResult.Properties["RoleAssigneeType"].Value.ToString() == "RoleGroup")
                {
                    form3.usgRadioButton.Checked = true;
                }
                if (assignmentResult.Properties["RoleAssigneeType"].Value.ToString() == "User")
                {
                    form3.userRadioButton.Checked = true;
                }
                if (assignmentResult.Properties["RoleAssigneeType"].Value.ToString() == "RoleAssignmentPolicy")
                {
                    form3.groupNameTextBox.Enabled = false;
                    form3.userRadioButton.Enabled = false;
                    form3.usgRadioButton.Enabled = false;
                }
                form3.groupNameTextBox.Text = assignmentResult.Properties["RoleAssigneeName"].Value.ToString();
                form3.assignmentNameTextBox.Text = assignmentResult.Properties["Name"].Value.ToString();
                if (assignmentResult.Properties["RoleAssignmentDelegationType"].Value.ToString() == "Delegating")
                {
                    form3.delegatingCheckBox1.Checked = true;
                }
                // Each RecipientWriteScope value picks which dialog field shows the current scope:
                // OU, one of the relative scopes, a custom scope or an exclusive one.
                if (assignmentResult.Properties["RecipientWriteScope"].Value.ToString() == "OU")
                {
                    form3.ouComboBox.Text = assignmentResult.Properties["CustomRecipientWriteScope"].Value.ToString();
                }
                if (assignmentResult.Properties["RecipientWriteScope"].Value.ToString() == "None")
                {
                    form3.recipientRelativeComboBox.Text = "None";
                }
                if (assignmentResult.Properties["RecipientWriteScope"].Value.ToString() == "Organization")
                {
                    form3.recipientRelativeComboBox.Text = "Organization";
                }
                if (assignmentResult.Properties["RecipientWriteScope"].Value.ToString() == "MyGAL")
                {
                    form3.recipientRelativeComboBox.Text = "MyGAL";
                }
                if (assignmentResult.Properties["RecipientWriteScope"].Value.ToString() == "Self")
                {
                    form3.recipientRelativeComboBox.Text = "Self";
                }
                if (assignmentResult.Properties["RecipientWriteScope"].Value.ToString() == "MyDistributionGroups")
                {
                    form3.recipientRelativeComboBox.Text = "MyDistributionGroups";
                }
                if (assignmentResult.Properties["RecipientWriteScope"].Value.ToString() == "CustomRecipientScope")
                {
                    form3.recipientWriteComboBox.Text = assignmentResult.Properties["CustomRecipientWriteScope"].Value.ToString();
                }
                if (assignmentResult.Properties["RecipientWriteScope"].Value.ToString() == "ExclusiveRecipientScope")
                {
                    form3.exclusiveRecipientComboBox.Text = assignmentResult.Properties["CustomRecipientWriteScope"].Value.ToString();
                }
                if (assignmentResult.Properties["ConfigWriteScope"].Value.ToString() == "CustomConfigScope")
                {
                    form3.configWriteComboBox.Text = assignmentResult.Properties["CustomConfigWriteScope"].Value.ToString();
                }
                if (assignmentResult.Properties["ConfigWriteScope"].Value.ToString() == "ExclusiveConfigScope")
                {
                    form3.exclusiveConfigComboBox.Text = assignmentResult.Properties["CustomConfigWriteScope"].Value.ToString();
                }
            }

            // Modal; the form's cancelled flag decides whether any command is sent.
            form3.ShowDialog();

            string set = "";
            if (!form3.cancelled)
            {
                // Starts from the identity and appends one parameter per checked option; with none
                // checked the bare Set is sent.
                set = "Set-ManagementRoleAssignment -Identity \"" + psEscape(selectedAssignment) + "\"";
                // Choosing "$null" as the OU does not clear it with $null; it sets the relative
                // write scope to Organization instead.
                if (form3.ouCheckBox.Checked && form3.RecipientOrganizationalUnitScope != "$null")
                {
                    set = set + " -RecipientOrganizationalUnitScope \"" + psEscape(form3.RecipientOrganizationalUnitScope) + "\"";
                }
                // The recipient-side "$null" choices for OU, custom and exclusive scopes all map
                // to -RecipientRelativeWriteScope Organization.
                if (form3.ouCheckBox.Checked && form3.RecipientOrganizationalUnitScope == "$null")
                {
                    set = set + " -RecipientRelativeWriteScope Organization";
                }
                if (form3.recipientRelativeCheckBox.Checked)
                {
                    set = set + " -RecipientRelativeWriteScope \"" + psEscape(form3.RecipientRelativeWriteScope) + "\"";
                }
                if (form3.recipientWriteCheckBox.Checked && form3.CustomRecipientWriteScope != "$null")
                {
                    set = set + " -CustomRecipientWriteScope \"" + psEscape(form3.CustomRecipientWriteScope) + "\"";
                }
                if (form3.recipientWriteCheckBox.Checked && form3.CustomRecipientWriteScope == "$null")
                {
                    set = set + " -RecipientRelativeWriteScope Organization";
                }
                if (form3.exclusiveRecipientCheckBox.Checked && form3.ExclusiveRecipientWriteScope != "$null")
                {
                    set = set + " -ExclusiveRecipientWriteScope \"" + psEscape(form3.ExclusiveRecipientWriteScope) + "\"";
                }
                if (form3.exclusiveRecipientCheckBox.Checked && form3.ExclusiveRecipientWriteScope == "$null")
                {
                    set = set + " -RecipientRelativeWriteScope Organization";
                }
                if (form3.configWriteCheckBox.Checked)
                {
                    set = set + " -CustomConfigWriteScope \"" + psEscape(form3.CustomConfigWriteScope) + "\"";
                }
                if (form3.exclusiveConfigCheckBox.Checked && form3.ExclusiveConfigWriteScope != "$null")
                {
                    set = set + " -ExclusiveConfigWriteScope \"" + psEscape(form3.ExclusiveConfigWriteScope) + "\"";
                }
                // The config-side "$null" goes through psEscape, giving "`$null" in quotes, which
                // the replacement below turns into a bare $null.
                if (form3.exclusiveConfigCheckBox.Checked && form3.ExclusiveConfigWriteScope == "$null")
                {
                    set = set + " -CustomConfigWriteScope \"" + psEscape(form3.ExclusiveConfigWriteScope) + "\"";
                }
                // Example: -CustomConfigWriteScope "`$null" becomes -CustomConfigWriteScope $null,
                // so PowerShell passes a real null instead of the text "$null".
                if (set.Contains("\"`$null\""))
                {
                    set = set.Replace("\"`$null\"", "$null");
                }
                resultOfRemoteCmdlet(set);
                // Refreshes the assignments pane of whichever view is active.
                if (buttonManagementRole.Checked)
                {
                    showAssignments();
                }
                if (buttonAssignment.Checked)
                {
                    showPolicyAssignment();
                }
                if (buttonRoles.Checked)
                {
                    showGroupAssignments();
                }
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Server, site and domain controller lists are loaded only on first use and reused
            // while the app runs.
            if (exchangeServerList.Count == 0)
            {
                // Name and Site are added in the same loop, so the two lists stay index-aligned
                // for the dialog.
                foreach (PSObject exchangeServer in resultOfRemoteCmdlet("Get-ExchangeServer"))
                {
                    exchangeServerList.Add(exchangeServer.Properties["Name"].Value.ToString());
                    exchangeServerSiteList.Add(exchangeServer.Properties["Site"].Value.ToString());
                }
                // Get-DomainController is excluded from -DomainController in resultOfRemoteCmdlet,
                // so the list loads even with a DC chosen.
                foreach (PSObject domainController in resultOfRemoteCmdlet("Get-DomainController"))
                {
                    exchangeSiteDCList.Add(domainController.Properties["DnsHostName"].Value.ToString());
                }
            }

            // Passes current values in and reads them back only when the dialog was not cancelled.
            Form10 Form10 = new Form10();
            Form10.modifylogging = remoteLoggingEnabled;
            Form10.logPath = pathLogging;
            Form10.remoteServer = remoteServer;
            Form10.selectedDC = selectedDC;
            Form10.remoteExchangeList = exchangeServerList;
            Form10.dcList = exchangeSiteDCList;
            Form10.remoteExchangeSiteList = exchangeServerSiteList;
            Form10.ShowDialog();

            if (!Form10.cancelled)
            {
                remoteLoggingEnabled = Form10.modifylogging;
                pathLogging = Form10.logPath;
                remoteServer = Form10.remoteServer;
                selectedDC = Form10.selectedDC;

                // Writes the options back through the executable's config in one Save.
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                AppSettingsSection appSettings = config.AppSettings;

                try
                {
                    appSettings.Settings["LoggingEnabled"].Value = remoteLoggingEnabled.ToString();
                    // Turns the expanded temp folder back into %temp%; when TEMP is unset the
                    // replacement is a no-op and the path is stored as given.
                    appSettings.Settings["LogPath"].Value = pathLogging.Replace(System.Environment.GetEnvironmentVariable("temp") ?? "%temp%", "%temp%");
                    // The server is stored only when the connection dialog's remember choice is
                    // on; otherwise "prompt" is written.
                    appSettings.Settings["RemoteExchange"].Value = rememberExchange ? remoteServer : "prompt";
                    // The in-memory marker is written back as "automatic", the value
                    // checkAppConfig expects.
                    appSettings.Settings["DomainController"].Value = selectedDC.Replace("<automatically selected>", "automatic");
                    config.Save();
                }
                catch
                {
                    MessageBox.Show("Config file does not exist or has been corrupted. Custom settings will not be saved", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //RSoP For Rbac
        private void rSoPForRBACToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds an HTML report of a recipient's assignments: Exchange returns the objects,
            // and the local part converts them, writes the file to the temp folder and opens it.
            Form16 Form16 = new Form16();
            DialogResult result = Form16.ShowDialog();


            string Command = "";
            //The report is made, written and opened here, from what Exchange sends back
            string Report = "";
            // The three toolbar modes are checked in order, so if more than one is checked the
            // last one checked here wins.
            if (result == DialogResult.OK)
            {
                // Escaped once and used both in the remote command and in the local report title
                // and file names.
                string recipientName = psEscape(Form16.recipientName);
                if (Form16.assignedStripButton.Checked)
                {
                    // Regular assignments only; delegating assignments are reported by the next
                    // mode.
                    Command = "Get-ManagementRoleAssignment -RoleAssignee \"" + recipientName + "\" | ?{$_.RoleAssignmentDelegationType -eq \"Regular\"}";
                    // Passed as localScript, so it runs after the remote Invoke-Command; ii is
                    // Invoke-Item, which opens the written file with its default program.
                    Report = " | ConvertTo-Html -Title \"RSoP for RBAC - " + recipientName + "\" -Property Role,RoleAssigneeName,RecipientReadScope,ConfigReadScope,RecipientWriteScope,ConfigWriteScope,CustomRecipientWriteScope,CustomConfigWriteScope,Enabled | out-file \"" + System.Environment.GetEnvironmentVariable("temp") + "\\" + recipientName + ".htm\";ii \"" + System.Environment.GetEnvironmentVariable("temp") + "\\" + recipientName + ".htm\"";
                    
                }
                // Delegating mode keeps every assignment whose delegation type is not "Regular"
                // and names the file with "-Delegating".
                if (Form16.delegatingStripButton.Checked)
                {
                    Command = "Get-ManagementRoleAssignment -RoleAssignee \"" + recipientName + "\" | ?{$_.RoleAssignmentDelegationType -ne \"Regular\"}";
                    Report = " | ConvertTo-Html -Title \"RSoP for RBAC - Delegating - " + recipientName + "\" -Property Role,RoleAssigneeName,RoleAssignmentDelegationType,RecipientReadScope,ConfigReadScope,RecipientWriteScope,ConfigWriteScope,CustomRecipientWriteScope,CustomConfigWriteScope,Enabled | out-file \"" + System.Environment.GetEnvironmentVariable("temp") + "\\" + recipientName + "-Delegating.htm\";ii \"" + System.Environment.GetEnvironmentVariable("temp") + "\\" + recipientName + "-Delegating.htm\"";
                }
                if (Form16.notAssignedStripButton.Checked)
                {
                    // Compare-Object on two sorted name lists yields names present on only one
                    // side, so the roles not assigned to the recipient are piped back into
                    // Get-ManagementRole for their details.
                    Command = "Compare-Object (Get-ManagementRoleAssignment -RoleAssignee \"" + recipientName + "\" | ?{$_.RoleAssignmentDelegationType -eq \"Regular\"} | %{$_.Role} | %{$_.Name} | Sort) (Get-ManagementRole | %{$_.Name} | Sort) | %{$_.InputObject} | Get-ManagementRole";
                    Report = " | ConvertTo-Html -Title \"RSoP for RBAC - Missing - " + recipientName + "\" -Property Name,ImplicitRecipientReadScope,ImplicitRecipientWriteScope,ImplicitConfigReadScope,ImplicitConfigWriteScope,IsRootRole,IsEndUserRole | out-file \"" + System.Environment.GetEnvironmentVariable("temp") + "\\" + recipientName + "-Missing.htm\";ii \"" + System.Environment.GetEnvironmentVariable("temp") + "\\" + recipientName + "-Missing.htm\"";
                }
                // The pipes in Command keep -DomainController off, and Report is appended outside
                // the remote script block.
                resultOfRemoteCmdlet(Command, Report);
            }
        }

        //Check for Updates
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The download runs asynchronously so the form stays responsive; the completion
            // handler hides the Busy text on success.
            busyText.Visible = true;
            System.Net.WebClient wb = new System.Net.WebClient();
            Uri url = new Uri("http://blog.example/rbac-manager-latest-version.aspx");
            try
            {
                // The handler is attached before the download starts so completion cannot be
                // missed.
                wb.DownloadStringCompleted += new System.Net.DownloadStringCompletedEventHandler(wb_DownloadStringCompleted);
                wb.DownloadStringAsync(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void wb_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // WebClient raises the completion event on the UI thread's context, so the handler can
            // show message boxes and touch controls directly.
            if (e.Error == null)
            {
                busyText.Visible = false;
                string str = e.Result;
                // Skips the 14 characters of "Latest Version" plus one separator and takes the
                // next seven characters as the version string.
                string newVersion = str.Substring(str.IndexOf("Latest Version") + 15, 7);
                // Any difference from the version string embedded here counts as a newer release;
                // no ordering comparison is made.
                if (newVersion != "1.5.5.0")
                {
                    DialogResult dialogResult = DialogResult.None;
                    dialogResult = MessageBox.Show("A new version found on Codeplex for RBAC Manager. Do you want to visit the Codeplex web site?", "New Version Found!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.OK)
                        shellOpen("http://rbac-manager.example/releases");
                }
                else
                    MessageBox.Show("This RBAC Manager version is already up-to-date", "No New Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            // Sends the queued role entry changes for the selected custom role as two batch
            // scripts, additions first, then reloads the entry list.
            string addCommand = "";
            string removeCommand = "";

            // Each queued add becomes one statement, all joined into one script so they run in a
            // single remote session.
            if (thingsToAdd.Count > 0)
            {
                foreach (string changedRoleEntry in thingsToAdd)
                {
                    // Example: queued Get-Mailbox and Set-Mailbox for role R give
                    // Add-ManagementRoleEntry -Identity "R\Get-Mailbox"
                    // -Confirm:$false;Add-ManagementRoleEntry -Identity "R\Set-Mailbox"
                    // -Confirm:$false.
                    addCommand = addCommand + "Add-ManagementRoleEntry -Identity \"" + psEscape(selectedRole) + "\\" + psEscape(changedRoleEntry) + "\" -Confirm:$false;";
                }
                // The trailing semicolon is removed so the script ends with the last statement.
                addCommand = addCommand.TrimEnd(';');
                resultOfRemoteCmdlet(addCommand);
            }
            else
            {
                addCommand = "";
            }

            // Removals run after additions, in a separate session.
            if (thingsToRemove.Count > 0)
            {
                foreach (string changedRoleEntry in thingsToRemove)
                {
                    removeCommand = removeCommand + "Remove-ManagementRoleEntry -Identity \"" + psEscape(selectedRole) + "\\" + psEscape(changedRoleEntry) + "\" -Confirm:$false;";
                }
                removeCommand = removeCommand.TrimEnd(';');
                resultOfRemoteCmdlet(removeCommand);
            }
            else
            {
                removeCommand = "";
            }

            // Clearing hides SAVE and empties both queues; the reload then shows Exchange's actual
            // state, including any entries that failed.
            clearSelections();
            showRoleEntries();
        }

        private void parametersWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggling the window drops queued changes and reloads entries, so the list and the
            // parameter view start in step.
            clearSelections();
            showRoleEntries();

            // The item uses CheckOnClick, so Checked already holds the new state when Click fires.
            if (parametersWindowToolStripMenuItem.Checked)
            {
                // With parameters shown, clicking an entry only selects it to browse its
                // parameters instead of toggling its check mark.
                checkedListBoxRoleEntries.CheckOnClick = false;
                checkedListBoxRoleEntries.Size = new Size(treeAssignments.Size.Width - 216, 244);
                checkedListBoxRoleEntryParams.Visible = true;
                showRoleEntryParameters();
            }
            if (!parametersWindowToolStripMenuItem.Checked)
            {
                checkedListBoxRoleEntries.CheckOnClick = true;
                checkedListBoxRoleEntries.Size = new Size(treeAssignments.Size.Width, 244);
                checkedListBoxRoleEntryParams.Visible = false;
            }
        }
    }
}

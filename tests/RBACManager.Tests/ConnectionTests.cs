/*
 * Exercises connecting, option settings, the command log, the About box and the update check
 * through the program's own forms and menu handlers. The tests set a lambda for a dialog type
 * before calling the handler or start that opens it; the lambda fills the dialog in and clicks OK.
 * Assertions then read tree nodes, list items, saved app settings and the message list, where an
 * empty list means the run raised no error dialog. Settings rereads the executable's saved
 * configuration on each access, so values written during a run are visible. One test drives a
 * separate copy of the program with keystrokes, and another serves the update page from a local
 * HttpListener.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RBAC_Manager.Tests
{
    //Connecting, the settings, the log, About and Check for Updates
    public class ConnectionTests
    {
        /// <summary>
        /// Opens the configuration of the running executable again on every read instead of keeping
        /// one instance, so each assertion sees what the program saved moments before.
        /// </summary>
        static KeyValueConfigurationCollection Settings
        {
            get { return ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath).AppSettings.Settings; }
        }

        [Fact]
        public void ConnectsAndShowsTheRolesWithFilterSuggestions()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                // Take(8) compares only the first eight nodes, in order, so roles listed further
                // down the tree do not affect this check.
                Assert.Equal(new[] { "MANAGEMENT ROLES", "Databases", "Distribution Groups", "Mail Recipients", "MyBaseOptions", "MyContactInformation", "MyDistributionGroupMembership", "Role Management" }, ui.Tree("treeRoles").Take(8));
                Assert.Contains("Help Desk Recipients", ui.Children("treeRoles", "Mail Recipients"));
                // Both filter boxes must already offer suggestions right after start, one with a
                // cmdlet name and one with a parameter name.
                Assert.Contains("Get-MailboxDatabase", ui.Get<ToolStripTextBox>("cmdletFiltertextBox").AutoCompleteCustomSource.Cast<string>());
                Assert.Contains("CircularLoggingEnabled", ui.Get<ToolStripTextBox>("cmdletParametersFiltertextBox").AutoCompleteCustomSource.Cast<string>());
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void AsksAgainWhenTheServerCannotBeReached()
        {
            Ui.Run(ui =>
            {
                // The lambda is set before Start, so the very first connect dialog receives a
                // server name under the reserved .invalid top-level domain, which never resolves.
                ui.Expect<Form11>(f => Ui.Connect(f, "exchange.invalid", "administrator", "P@ssw0rd"));
                ui.Start();
                // Exactly one error is allowed, and it must name the unreachable server.
                Assert.StartsWith("Connection Error: ", Assert.Single(ui.Messages));
                Assert.Contains("exchange.invalid", ui.Messages[0]);
                // The tree still holds the roles afterwards, so a connection was made after the
                // error was shown.
                Assert.Contains("Role Management", ui.Tree("treeRoles"));
            });
        }

        [Fact]
        public void RemembersTheConnectionSettingsForTheNextStart()
        {
            Ui.Run(ui =>
            {
                // Remember-password is ticked before connecting, so the first run saves the user,
                // server and password for the next one.
                ui.Expect<Form11>(f => { Ui.Get<CheckBox>(f, "rememberPassCheckBox").Checked = true; Ui.Connect(f, "localhost", "alice", "S3cret!"); });
                ui.Main.Show();
                // The saved Password setting must not equal the typed text.
                Assert.NotEqual("S3cret!", Settings["Password"].Value);
            });
            Ui.Run(ui =>
            {
                ui.Expect<Form11>(f =>
                {
                    // The second run's dialog must open already filled with the server, user and
                    // password that the first run saved, and with remember-password still ticked.
                    Assert.Equal(new[] { "localhost", "alice", "S3cret!" }, new[] { "serverTextBox", "userTextBox", "passwordTextBox" }.Select(t => Ui.Get<TextBox>(f, t).Text));
                    Assert.True(Ui.Get<CheckBox>(f, "rememberPassCheckBox").Checked);
                    // Unticking both remember boxes before OK must clear the saved user and
                    // password but keep the server, which the third run checks.
                    Ui.Get<CheckBox>(f, "rememberPassCheckBox").Checked = false;
                    Ui.Get<CheckBox>(f, "rememberUserCheckBox").Checked = false;
                    Ui.Click(f, "okButton");
                });
                ui.Main.Show();
            }, false);
            Ui.Run(ui =>
            {
                ui.Expect<Form11>(f =>
                {
                    Assert.Equal(new[] { "localhost", "", "" }, new[] { "serverTextBox", "userTextBox", "passwordTextBox" }.Select(t => Ui.Get<TextBox>(f, t).Text));
                    Ui.Click(f, "okButton");
                });
                ui.Main.Show();
            }, false);
        }

        //The program started as a user starts it, from a copy that keeps the settings it saves: a server that does not
        //answer typed in its connect dialog, the error closed, then Escape, which is Cancel, in the dialog that opens again
        [Fact]
        public void CancelInTheConnectDialogExits()
        {
            // A fresh folder gets every file of the test output except the xunit ones, so the copy
            // has its own configuration and the settings it saves do not touch the tests' copy.
            string folder = Ui.NewFolder();
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => !Path.GetFileName(f).StartsWith("xunit")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            // Standard error is redirected so that any exception text can be read once the program
            // ends; the path is quoted in case the folder name holds spaces.
            Process program = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "RBACManager.exe") + "\"") { UseShellExecute = false, WorkingDirectory = folder, RedirectStandardError = true });
            try
            {
                // Each string is one xdotool command line; search --sync waits until a visible
                // window with that title exists, so each key goes to the dialog it is meant for,
                // in this order.
                foreach (string keys in new[] { "search --sync --onlyvisible --name \"Connect to Exchange\" windowactivate --sync", "type exchange.invalid", "key Return",
                    "search --sync --onlyvisible --name \"Connection Error\" windowactivate --sync", "key Return", "search --sync --onlyvisible --name \"Connect to Exchange\" windowactivate --sync", "key Escape" })
                {
                    // Every step waits at most 60 seconds, so a window that never appears makes
                    // the test fail instead of hanging.
                    Process.Start(new ProcessStartInfo("xdotool", keys) { UseShellExecute = false }).WaitForExit(60000);
                }
                Assert.True(program.WaitForExit(60000), "the program did not exit");
                // Standard error is read only after the exit, so the whole output is available to
                // check for an exception.
                Assert.DoesNotContain("Exception", program.StandardError.ReadToEnd());
            }
            finally
            {
                // A program still running after a failed assertion is killed, so no stray process
                // outlives the test.
                if (!program.HasExited)
                {
                    program.Kill();
                }
            }
        }

        [Fact]
        public void OptionsAreSavedAndUsed()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Expect<Form10>(f =>
                {
                    // Choosing the server in the combo box must update the site label before OK is
                    // clicked.
                    Ui.Get<ComboBox>(f, "exchangeServerComboBox").SelectedItem = "EX01";
                    Assert.Equal("Site: Seattle", Ui.Get<Label>(f, "siteLabel").Text);
                    Ui.Get<ComboBox>(f, "dcComboBox").SelectedItem = "DC02.contoso.com";
                    Ui.Click(f, "okButton");
                });
                ui.Call("optionsToolStripMenuItem_Click");
                // After OK, the chosen domain controller must be saved in the settings and the
                // chosen server held in the main form's remoteServer field.
                Assert.Equal("DC02.contoso.com", Settings["DomainController"].Value);
                Assert.Equal("EX01", ui.Get<string>("remoteServer"));
                ui.Show("buttonScopes");
                // Opening the Scopes view must send its command with the saved domain controller,
                // as the log shows.
                Assert.Contains("Get-ManagementScope -DomainController \"DC02.contoso.com\"", File.ReadAllText("\\RBACManager.log"));
            });
            //The next start offers the chosen server, and sends commands that take no domain controller without it
            Ui.Run(ui =>
            {
                // The text is captured inside the lambda and asserted only after Show, outside it.
                string offered = null;
                ui.Expect<Form11>(f =>
                {
                    offered = Ui.Get<TextBox>(f, "serverTextBox").Text;
                    Ui.Connect(f, "EX01", "administrator", "P@ssw0rd");
                });
                ui.Main.Show();
                Assert.Equal("EX01", offered);
                // Parameter suggestions must still load when connected to the server chosen in the
                // options.
                Assert.Contains("CircularLoggingEnabled", ui.Get<ToolStripTextBox>("cmdletParametersFiltertextBox").AutoCompleteCustomSource.Cast<string>());

                ui.Expect<Form10>(f =>
                {
                    // Logging must be on at this point; it is then turned off for the rest of the
                    // run.
                    Assert.True(Ui.Get<CheckBox>(f, "loggingCheckBox").Checked);
                    Ui.Get<CheckBox>(f, "loggingCheckBox").Checked = false;
                    // Setting Text instead of SelectedItem types a domain controller name that the
                    // list does not offer.
                    Ui.Get<ComboBox>(f, "dcComboBox").Text = "DC09.contoso.com";
                    Ui.Click(f, "okButton");
                });
                ui.Call("optionsToolStripMenuItem_Click");
                Assert.Equal("False", Settings["LoggingEnabled"].Value);
                // The log length is taken before the view opens; the same length afterwards shows
                // that nothing was appended with logging off.
                long logged = new FileInfo("\\RBACManager.log").Length;
                ui.Show("buttonAssignment");
                Assert.Equal(logged, new FileInfo("\\RBACManager.log").Length);
                // The typed domain controller cannot be reached, so opening the view must raise
                // exactly this one error.
                Assert.Equal("Invalid Operation: Active Directory server DC09.contoso.com is not available.", Assert.Single(ui.Messages));
            }, false);
        }

        [Fact]
        public void ShowsTheLogOfTheCommandsSent()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Call("showRBACEditorLogToolStripMenuItem_Click");
                // Waits until the log path is the last entry in Opened, then checks the log holds
                // a command sent at start.
                Ui.Wait(() => Ui.Opened.LastOrDefault() == "\\RBACManager.log");
                Assert.Contains("Get-ManagementRole", File.ReadAllText("\\RBACManager.log"));
            });
        }

        [Fact]
        public void ShowsAbout()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Expect<AboutBox1>(f =>
                {
                    Assert.Equal("RBAC Manager R2", Ui.Get<Label>(f, "labelProductName").Text);
                    // The version label must match this version, which the update test also
                    // expects to find on the served page.
                    Assert.Equal("Version 1.5.5.0", Ui.Get<Label>(f, "labelVersion").Text);
                    Ui.Click(f, "okButton");
                });
                ui.Call("aboutToolStripMenuItem_Click");
                // Answered must be true, so the About dialog was shown and its lambda ran.
                Assert.True(ui.Answered);
            });
        }

        [Fact]
        public void ChecksForUpdates()
        {
            //The update page, served where the program looks for it (blog.example is this machine)
            string page = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/update/rbac-manager-latest-version.aspx"));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://blog.example/");
            listener.Start();
            // The thread encodes page again on each request, and the lambda captures the variable
            // itself, so reassigning page later changes what following requests receive.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // GetContext blocks until a request arrives; after the listener is closed
                        // it throws, which ends the loop through the catch.
                        HttpListenerContext context = listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(page);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    //closed
                }
            }) { IsBackground = true }.Start();
            try
            {
                Ui.Run(ui =>
                {
                    ui.Start();
                    // With the page still holding the current version, the check must show the
                    // up-to-date message, which is answered with OK.
                    ui.Expect(DialogResult.OK, "No New Version: This RBAC Manager version is already up-to-date");
                    ui.Call("checkForUpdatesToolStripMenuItem_Click");
                    Ui.Wait(() => ui.Answered);

                    // Raising the version on the page makes the next check find a newer one;
                    // Cancel declines the offer to visit the site, so no other message follows.
                    page = page.Replace("1.5.5.0", "1.6.0.0");
                    ui.Expect(DialogResult.Cancel, "New Version Found!: A new version found on Codeplex for RBAC Manager. Do you want to visit the Codeplex web site?");
                    ui.Call("checkForUpdatesToolStripMenuItem_Click");
                    Ui.Wait(() => ui.Answered);
                    Assert.Empty(ui.Messages);
                });
            }
            finally
            {
                // Closing the listener in finally ends the serving thread and releases the prefix
                // even when an assertion fails.
                listener.Close();
            }
        }
    }
}

/*
 * Exercises the Management Scopes view and the RSoP for RBAC reports by driving the main window
 * through Ui, each test starting from the installed settings in a folder of its own. Every dialog
 * a handler opens is answered by an action queued with ui.Expect before the handler is called,
 * because the handler shows it modally and returns only once the timer has run the answer.
 * NewScope and Rsop wrap that pattern of queued answers followed by a handler call. Message boxes
 * nobody expected pile up in ui.Messages, so most tests end by asserting it is empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RBAC_Manager.Tests
{
    //The Management Scopes view, and RSoP for RBAC
    public class ScopesTests
    {
        /// <summary>
        /// Answers are matched by type from the front of the queue, so Form9 is queued first and
        /// the optional Form19 answer second, in the order the dialogs appear.
        /// </summary>
        static void NewScope(Ui ui, string name, string kind, string filter, Action<Form9> more = null, Action<Form19> opath = null)
        {
            ui.Expect<Form9>(f =>
            {
                f.scopeNameTextBox.Text = name;
                f.restrictionFilterComboBox.SelectedItem = kind;
                // A null filter leaves the text box as the dialog filled it, for kinds whose
                // filter comes from the following Form19 instead.
                if (filter != null)
                {
                    f.restrictionFilterTextBox.Text = filter;
                }
                more?.Invoke(f);
                Ui.Click(f, "okButton");
            });
            if (opath != null)
            {
                ui.Expect(opath);
            }
            // The call comes last; it blocks in the modal dialog until the queued answers close
            // it.
            ui.Call("newManagementScopeToolStripMenuItem_Click");
        }

        [Fact]
        public void ShowsScopesWithTheirPropertiesAndTheAssignmentsThatUseThem()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonScopes");
                // Tree gives only the top-level node texts, and the first is the view's header.
                Assert.Equal("MANAGEMENT SCOPES", ui.Tree("treeRoles")[0]);
                ui.Select("Sales Users");
                // A seeded scope keeps the single quotes it was stored with, unlike scopes created
                // here (see the Seattle case below).
                Assert.Equal(new[] { "MANAGEMENT SCOPE PROPERTIES", "ScopeRestrictionType: RecipientScope", "RecipientFilter: Department -eq 'Sales'", "Exclusive: False" }, ui.Tree("treeAssignments"));
                // The assignment that uses the selected scope is listed in the role-entry box with
                // the state Indeterminate.
                Assert.Contains("Help Desk Recipients-Help Desk=Indeterminate", ui.Items("checkedListBoxRoleEntries"));

                ui.Select("EX02 Only");
                // Only the start is checked, since the rest of the distinguished name depends on
                // the organisation.
                Assert.StartsWith("ServerFilter: DistinguishedName -eq 'CN=EX02,CN=Servers,", ui.Tree("treeAssignments")[2]);
                Assert.Equal("Exclusive: True", ui.Tree("treeAssignments")[3]);
                ui.Select("VIP Mailboxes");
                Assert.Contains("Mail Recipients-Dave Brown=Indeterminate", ui.Items("checkedListBoxRoleEntries"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void NewScopesOfEachKind()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonScopes");
                NewScope(ui, "Seattle Sales", "RecipientRestrictionFilter", "City -eq 'Seattle'", f => { f.recipientRootCheckBox.Checked = true; f.orgUnitComboBox.Text = "OU=Sales,DC=contoso,DC=com"; });
                NewScope(ui, "Portland Servers", "ServerRestrictionFilter", "ServerSite -eq 'Portland'", f => f.exclusiveCheckBox.Checked = true);
                // A server list of two names is stored as an -or of two DistinguishedName clauses,
                // checked below with [^']* standing for each unknown name tail.
                NewScope(ui, "Both Servers", "ServerList", "EX01, EX02");
                NewScope(ui, "Mailbox Databases", "DatabaseRestrictionFilter", null, null, f =>
                {
                    Ui.Get<Button>(f, "issueWarningQuotaButton").PerformClick();
                    Ui.Get<ToolStripButton>(f, "toolStripButton7").PerformClick();
                    // Replace turns every empty pair of double quotes in the built text into
                    // "1GB", which fills the value left empty by the two button clicks.
                    f.opathTextBox.Text = f.opathTextBox.Text.Replace("\"\"", "\"1GB\"");
                    Ui.Click(f, "okButton");
                });
                Assert.Empty(ui.Messages);

                ui.Select("Seattle Sales");
                // 'Seattle' typed with single quotes comes back as "Seattle", and the OU
                // distinguished name comes back as contoso.com/Sales.
                Assert.Equal(new[] { "MANAGEMENT SCOPE PROPERTIES", "ScopeRestrictionType: RecipientScope", "RecipientFilter: City -eq \"Seattle\"", "Exclusive: False", "RecipientRoot: contoso.com/Sales" }, ui.Tree("treeAssignments"));
                ui.Select("Portland Servers");
                Assert.Equal(new[] { "MANAGEMENT SCOPE PROPERTIES", "ScopeRestrictionType: ServerScope", "ServerFilter: ServerSite -eq \"Portland\"", "Exclusive: True" }, ui.Tree("treeAssignments"));
                ui.Select("Both Servers");
                Assert.Matches("^ServerFilter: DistinguishedName -eq 'CN=EX01,CN=Servers,[^']*' -or DistinguishedName -eq 'CN=EX02,CN=Servers,[^']*'$", ui.Tree("treeAssignments")[2]);
                ui.Select("Mailbox Databases");
                Assert.Equal(new[] { "MANAGEMENT SCOPE PROPERTIES" }, ui.Tree("treeAssignments"));
            });
        }

        [Fact]
        public void SetsAScope()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonScopes");
                NewScope(ui, "Temporary Scope", "RecipientRestrictionFilter", "Department -eq 'IT'");
                ui.Select("Temporary Scope");
                ui.Expect<Form9>(f =>
                {
                    Assert.Equal("Temporary Scope", f.scopeNameTextBox.Text);
                    Assert.Equal("RecipientRestrictionFilter", f.restrictionFilterComboBox.Text);
                    // The set dialog shows the scope's kind but does not let it change.
                    Assert.False(f.restrictionFilterComboBox.Enabled);
                    Assert.Equal("Department -eq \"IT\"", f.restrictionFilterTextBox.Text);
                    f.scopeNameTextBox.Text = "Portland IT";
                    f.restrictionFilterTextBox.Text = "Department -eq 'IT' -and City -eq 'Portland'";
                    Ui.Click(f, "okButton");
                });
                ui.Call("setManagementScopeToolStripMenuItem_Click");
                // Renaming through the set dialog replaces the node, leaving no entry under the
                // old name.
                Assert.DoesNotContain("Temporary Scope", ui.Tree("treeRoles"));
                ui.Select("Portland IT");
                Assert.Equal("RecipientFilter: Department -eq \"IT\" -and City -eq \"Portland\"", ui.Tree("treeAssignments")[2]);

                ui.Select("EX02 Only");
                ui.Expect<Form9>(f =>
                {
                    Assert.Equal("ServerList", f.restrictionFilterComboBox.Text);
                    // A server list scope is shown back as its plain server name, not as the
                    // DistinguishedName filter the tree displays.
                    Assert.Equal("EX02", f.restrictionFilterTextBox.Text);
                    Assert.True(f.exclusiveCheckBox.Checked);
                    // Cancel must change nothing, and no message box may appear.
                    Ui.Click(f, "cancelButton");
                });
                ui.Call("setManagementScopeToolStripMenuItem_Click");
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void RemovesAScopeButNotWhileAnAssignmentUsesIt()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonScopes");
                ui.Select("Sales Users");
                // Yes answers only the confirmation box; the error that follows is unexpected, so
                // it is recorded in Messages and answered OK.
                ui.Expect(DialogResult.Yes);
                ui.Call("removeManagementScopeToolStripMenuItem_Click");
                Assert.StartsWith("Invalid Operation: The management scope \"Sales Users\" can't be removed because the role assignments Help Desk Recipients-Help Desk", Assert.Single(ui.Messages));
                Assert.Contains("Sales Users", ui.Tree("treeRoles"));

                NewScope(ui, "Spare Scope", "ServerRestrictionFilter", "Name -like 'EX*'");
                ui.Select("Spare Scope");
                ui.Expect(DialogResult.Yes);
                ui.Call("removeManagementScopeToolStripMenuItem_Click");
                Assert.DoesNotContain("Spare Scope", ui.Tree("treeRoles"));
                // Still one message: removing the unused scope raised no further unexpected box.
                Assert.Single(ui.Messages);
            });
        }

        //RSoP for RBAC writes each report where the program's temp path points (here: the current folder) and opens it
        static string Rsop(Ui ui, string recipient, string report, string file)
        {
            // The report argument names the toolbar button on Form16 that picks the report kind.
            ui.Expect<Form16>(f =>
            {
                Ui.Get<TextBox>(f, "recipientTextBox").Text = recipient;
                Ui.Get<ToolStripButton>(f, report).PerformClick();
                Ui.Click(f, "okButton");
            });
            ui.Call("rSoPForRBACToolStripMenuItem_Click");
            // Ui.Opened reads the log of files handed to the shell; the wait holds until the
            // newest entry is the expected report, then the report is read from the test's folder.
            Ui.Wait(() => Ui.Opened.LastOrDefault() == file);
            return File.ReadAllText(file);
        }

        [Fact]
        public void RsopReportsOfEachKind()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                // The assigned report has one table row per role that reaches the recipient, each
                // row beginning with the role's name.
                string assigned = Rsop(ui, "Dave Brown", "assignedStripButton", "\\Dave Brown.htm");
                Assert.Contains("<title>RSoP for RBAC - Dave Brown</title>", assigned);
                foreach (string role in new[] { "Help Desk Recipients", "Mail Recipients", "MyBaseOptions", "MyContactInformation" })
                {
                    Assert.Contains("<tr><td>" + role + "</td>", assigned);
                }
                Assert.DoesNotContain("<tr><td>Databases</td>", assigned);

                string delegating = Rsop(ui, "Administrator", "delegatingStripButton", "\\Administrator-Delegating.htm");
                // The delegating report's row shows the role, the role group that grants it and
                // the word Delegating, in that order.
                Assert.Contains("<tr><td>Role Management</td><td>Organization Management</td><td>Delegating</td>", delegating);
                Assert.DoesNotContain("<tr><td>Mail Recipients</td>", delegating);

                // The missing report lists roles the recipient lacks, so Mail Recipients, found in
                // the assigned report, must not appear here.
                string missing = Rsop(ui, "Dave Brown", "notAssignedStripButton", "\\Dave Brown-Missing.htm");
                foreach (string role in new[] { "Databases", "Distribution Groups", "MyDistributionGroupMembership", "Role Management" })
                {
                    Assert.Contains("<tr><td>" + role + "</td>", missing);
                }
                Assert.DoesNotContain("<tr><td>Mail Recipients</td>", missing);
                Assert.Empty(ui.Messages);
            });
        }
    }
}

/*
 * Exercises the Management Roles view: listing roles with their entries, entry parameters and
 * assignments, filtering them, creating and removing derived and unscoped roles, editing entries
 * and parameters, and creating, changing and removing role assignments. NewRole chooses the menu
 * handler from the Tag of the selected node, and ShowParameters turns the parameter list on before
 * entries are selected. List items are compared as "text=CheckState" strings. Dialog lambdas are
 * set before the handler that opens the dialog, and a Yes answer is set before each removal so its
 * confirmation is accepted.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RBAC_Manager.Tests
{
    //The Management Roles view: roles, their entries and parameters, and role assignments
    public class RolesTests
    {
        //New Role From Here on the selected role, named in Form2
        static void NewRole(Ui ui, string parent, string name)
        {
            // The parent is selected first, because the handler is chosen from the Tag of the
            // selected node.
            ui.Select(parent);
            ui.Expect<Form2>(f => { f.customRoleNametextBox.Text = name; Ui.Click(f, "okButton"); });
            // "TopLevel" creates an unscoped top-level role, "UnScoped" derives from an unscoped
            // role, and any other tag derives from a regular role; selecting "MANAGEMENT ROLES"
            // yields a node whose Tag is "UnScoped", as a test below checks.
            switch (ui.Get<TreeView>("treeRoles").SelectedNode.Tag.ToString())
            {
                case "TopLevel":
                    ui.Call("newUnScopedTopLevelRoleToolStripMenuItem_Click");
                    break;
                case "UnScoped":
                    ui.Call("newRoleFromHereToolStripMenuItem_Click");
                    break;
                default:
                    ui.Call("newRoleToolStripMenuItem_Click");
                    break;
            }
        }

        static void ShowParameters(Ui ui)
        {
            // The menu item is ticked before its handler is called, and the parameter list is then
            // shown.
            ui.Get<ToolStripMenuItem>("parametersWindowToolStripMenuItem").Checked = true;
            ui.Call("parametersWindowToolStripMenuItem_Click");
        }

        [Fact]
        public void ShowsARolesAssignmentsEntriesAndEntryParameters()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                // The view is opened here by clicking the toolbar button instead of through Show.
                ui.Get<ToolStripButton>("buttonManagementRole").PerformClick();
                ui.Select("Help Desk Recipients");
                Assert.Equal(new[] { "ROLE ASSIGNMENTS", "Help Desk Recipients-Help Desk" }, ui.Tree("treeAssignments"));
                Assert.Equal(new[] { "RoleAssigneeName: Help Desk", "RoleAssigneeType: RoleGroup", "EffectiveUserName: All Group Members", "AssignmentMethod: Direct", "RoleAssignmentDelegationType: Regular", "CustomRecipientWriteScope: Sales Users" },
                    ui.Children("treeAssignments", "Help Desk Recipients-Help Desk"));
                // Entries the role holds are checked, and entries it lacks are listed unchecked.
                Assert.Equal(new[] { "ROLE ENTRIES=Indeterminate", "Get-Mailbox=Checked", "Set-Mailbox=Unchecked", "Enable-Mailbox=Unchecked", "Get-User=Checked", "Set-User=Checked" }, ui.Items("checkedListBoxRoleEntries"));

                ShowParameters(ui);
                ui.Get<CheckedListBox>("checkedListBoxRoleEntries").SelectedItem = "Set-User";
                // Set-User's parameters are listed with only Identity and Phone checked for this
                // role.
                Assert.Equal(new[] { "Identity=Checked", "Department=Unchecked", "City=Unchecked", "Title=Unchecked", "Phone=Checked", "DomainController=Unchecked" }, ui.Items("checkedListBoxRoleEntryParams"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void FiltersRolesByCmdletAndByParameters()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ToolStripTextBox cmdlet = ui.Get<ToolStripTextBox>("cmdletFiltertextBox");
                ToolStripTextBox parameters = ui.Get<ToolStripTextBox>("cmdletParametersFiltertextBox");
                cmdlet.Text = "Set-User";
                parameters.Text = "";
                // Applies both filter boxes together to the role tree.
                ui.Call("toolStripButton1_Click");
                Assert.Equal(new[] { "MANAGEMENT ROLES", "Mail Recipients", "MyContactInformation" }, ui.Tree("treeRoles"));
                Assert.Contains("Help Desk Recipients", ui.Children("treeRoles", "Mail Recipients"));
                // An empty parameter filter is replaced with "none".
                Assert.Equal("none", parameters.Text);

                // With "none" as cmdlet, the roles are filtered by parameters alone.
                cmdlet.Text = "none";
                parameters.Text = "City, Phone";
                ui.Call("toolStripButton1_Click");
                Assert.Equal(new[] { "MANAGEMENT ROLES", "Mail Recipients", "MyContactInformation" }, ui.Tree("treeRoles"));
                // A role must hold every listed parameter: Help Desk Recipients has Phone but not
                // City on Set-User, so it is left out.
                Assert.DoesNotContain("Help Desk Recipients", ui.Children("treeRoles", "Mail Recipients"));

                cmdlet.Text = "Set-User";
                parameters.Text = "Department";
                ui.Call("toolStripButton1_Click");
                // Set-User with Department keeps Mail Recipients and drops MyContactInformation.
                Assert.Equal(new[] { "MANAGEMENT ROLES", "Mail Recipients" }, ui.Tree("treeRoles"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void NewRoleFromAParentHoldsTheParentsEntries()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                NewRole(ui, "Distribution Groups", "Group Helpers");
                Assert.Contains("Group Helpers", ui.Children("treeRoles", "Distribution Groups"));
                ui.Select("Group Helpers");
                // A derived role starts with all of its parent's entries, each checked.
                Assert.Equal(new[] { "ROLE ENTRIES=Indeterminate", "New-DistributionGroup=Checked", "Get-DistributionGroup=Checked", "Add-DistributionGroupMember=Checked", "Remove-DistributionGroupMember=Checked" }, ui.Items("checkedListBoxRoleEntries"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void RemovesARoleButNotWhileItHasAssignments()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Select("Help Desk Recipients");
                ui.Expect(DialogResult.Yes);
                ui.Call("removeRoleToolStripMenuItem1_Click");
                // A role with assignments cannot be removed and stays under its parent.
                Assert.StartsWith("InvalidOperation: Before you delete a management role you must delete the role's management role assignments.", ui.Messages.Single());
                Assert.Contains("Help Desk Recipients", ui.Children("treeRoles", "Mail Recipients"));

                // A newly derived role has no assignments, so its removal succeeds without a
                // further message.
                NewRole(ui, "Databases", "Database Readers");
                ui.Select("Database Readers");
                ui.Expect(DialogResult.Yes);
                ui.Call("removeRoleToolStripMenuItem1_Click");
                Assert.DoesNotContain("Database Readers", ui.Children("treeRoles", "Databases"));
                Assert.Single(ui.Messages);
            });
        }

        [Fact]
        public void UncheckedAndCheckedEntriesOfADerivedRoleAreSaved()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                NewRole(ui, "Mail Recipients", "Entry Editors");
                ui.Select("Entry Editors");
                // Unchecking entries makes the Run button appear; running saves the removals.
                ui.Check("checkedListBoxRoleEntries", "Set-Mailbox", false);
                ui.Check("checkedListBoxRoleEntries", "Enable-Mailbox", false);
                Assert.True(ui.Get<ToolStripButton>("buttonRun").Visible);
                ui.Call("buttonRun_Click");
                // The removed entries remain in the list, shown unchecked.
                Assert.Equal(new[] { "ROLE ENTRIES=Indeterminate", "Get-Mailbox=Checked", "Set-Mailbox=Unchecked", "Enable-Mailbox=Unchecked", "Get-User=Checked", "Set-User=Checked" }, ui.Items("checkedListBoxRoleEntries"));

                ui.Check("checkedListBoxRoleEntries", "Set-Mailbox", true);
                // Checking an entry again and running restores it, after which nothing is pending
                // and the Run button is hidden.
                ui.Call("buttonRun_Click");
                Assert.Contains("Set-Mailbox=Checked", ui.Items("checkedListBoxRoleEntries"));
                Assert.False(ui.Get<ToolStripButton>("buttonRun").Visible);
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void RemovesAndAddsAnEntryParameter()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                NewRole(ui, "Mail Recipients", "Parameter Editors");
                ui.Select("Parameter Editors");
                ShowParameters(ui);
                CheckedListBox entries = ui.Get<CheckedListBox>("checkedListBoxRoleEntries");
                entries.SelectedItem = "Set-User";
                ui.Check("checkedListBoxRoleEntryParams", "Phone", false);
                ui.Check("checkedListBoxRoleEntryParams", "Title", false);
                // Switching to another entry and back reloads the parameter list from the role.
                entries.SelectedItem = "Get-User";
                entries.SelectedItem = "Set-User";
                // The two removed parameters stay listed but unchecked, while every other
                // parameter is checked.
                Assert.Equal(new[] { "Identity=Checked", "Department=Checked", "City=Checked", "Title=Unchecked", "Phone=Unchecked", "DomainController=Checked" }, ui.Items("checkedListBoxRoleEntryParams"));

                ui.Check("checkedListBoxRoleEntryParams", "Phone", true);
                entries.SelectedItem = "Get-User";
                entries.SelectedItem = "Set-User";
                Assert.Contains("Phone=Checked", ui.Items("checkedListBoxRoleEntryParams"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void NewAndRemovedUnscopedTopLevelRole()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                // Selecting "MANAGEMENT ROLES" creates an unscoped role, whose node Tag must be
                // "UnScoped".
                NewRole(ui, "MANAGEMENT ROLES", "Unscoped Scripts");
                ui.Select("Unscoped Scripts");
                Assert.Equal("UnScoped", ui.Get<TreeView>("treeRoles").SelectedNode.Tag);

                ui.Expect(DialogResult.Yes);
                // Unscoped roles have their own remove handler.
                ui.Call("removeRoleToolStripMenuItem2_Click");
                Assert.DoesNotContain("Unscoped Scripts", ui.Tree("treeRoles"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void UnscopedRoleWithADerivedRoleIsNotRemoved()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                NewRole(ui, "MANAGEMENT ROLES", "Unscoped Parent");
                // The second call has an unscoped parent selected, so it derives the child through
                // the New Role From Here handler.
                NewRole(ui, "Unscoped Parent", "Unscoped Child");
                Assert.Contains("Unscoped Child", ui.Children("treeRoles", "Unscoped Parent"));
                ui.Select("Unscoped Parent");
                ui.Expect(DialogResult.Yes);
                ui.Call("removeRoleToolStripMenuItem2_Click");
                Assert.Equal("Invalid Operation: The management role \"Unscoped Parent\" can't be removed because other roles are derived from it.", ui.Messages.Single());
                Assert.Contains("Unscoped Parent", ui.Tree("treeRoles"));
            });
        }

        [Fact]
        public void AddsScriptAndNonExchangeCmdletEntriesToAnUnscopedRole()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                NewRole(ui, "MANAGEMENT ROLES", "Unscoped Tools");
                ui.Select("Unscoped Tools");
                // A script entry is given with its parameters as a comma-separated list.
                ui.Expect<Form5>(f => { f.scriptNameTextBox.Text = "Reset-Password.ps1"; f.parametersTextBox.Text = "Identity, NewPassword"; Ui.Click(f, "okButton"); });
                ui.Call("scriptToolStripMenuItem_Click");
                ui.Expect<Form4>(f => { f.cmdletTextBox.Text = "Get-Process"; f.snapinTextBox.Text = "Microsoft.PowerShell.Management"; f.cmdletParameterTextBox.Text = "Name,Id"; Ui.Click(f, "okButton"); });
                ui.Call("nonExchangeCmdletToolStripMenuItem_Click");
                // Both new entries are listed checked, in the order they were added.
                Assert.Equal(new[] { "ROLE ENTRIES=Indeterminate", "Reset-Password.ps1=Checked", "Get-Process=Checked" }, ui.Items("checkedListBoxRoleEntries"));

                ShowParameters(ui);
                ui.Get<CheckedListBox>("checkedListBoxRoleEntries").SelectedItem = "Reset-Password.ps1";
                Assert.Equal(new[] { "Identity=Checked", "NewPassword=Checked" }, ui.Items("checkedListBoxRoleEntryParams"));
                ui.Get<CheckedListBox>("checkedListBoxRoleEntries").SelectedItem = "Get-Process";
                ui.Check("checkedListBoxRoleEntryParams", "Id", false);
                ui.Get<CheckedListBox>("checkedListBoxRoleEntries").SelectedItem = "Reset-Password.ps1";
                ui.Get<CheckedListBox>("checkedListBoxRoleEntries").SelectedItem = "Get-Process";
                // On this entry an unchecked parameter is gone after reloading, rather than listed
                // unchecked as on a derived role.
                Assert.Equal(new[] { "Name=Checked" }, ui.Items("checkedListBoxRoleEntryParams"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void NewRoleAssignmentsToAUserAndAGroupPickedInSearchAD()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                // Each pick holds the assignee kind, the search text, the result to select and the
                // assignee type the assignment must show.
                foreach (string[] pick in new[] { new[] { "User", "ve", "Eve Davis", "User" }, new[] { "Group", "Sales", "Sales Admins", "SecurityGroup" } })
                {
                    // Selecting another role first makes Databases a new selection on each pass.
                    ui.Select("MyDistributionGroupMembership");
                    ui.Select("Databases");
                    ui.Expect<Form3>(f =>
                    {
                        f.userRadioButton.Checked = pick[0] == "User";
                        f.usgRadioButton.Checked = pick[0] != "User";
                        f.groupNameTextBox.Text = pick[1];
                        // The search dialog's lambda is set inside the Form3 lambda, before the
                        // search button that opens it is clicked.
                        ui.Expect<Form14>(search =>
                        {
                            Ui.Get<ToolStripButton>(search, "searchToolStripButton").PerformClick();
                            search.resultListView.Items.Cast<ListViewItem>().Single(i => i.Text == pick[2]).Selected = true;
                            Ui.Click(search, "okButton");
                        });
                        f.searchButton.PerformClick();
                        // The assignment name is built as role-assignee from the picked result.
                        Assert.Equal("Databases-" + pick[2], f.assignmentNameTextBox.Text);
                        Ui.Click(f, "okButton");
                    });
                    ui.Call("createAssignmentToolStripMenuItem_Click");
                    Assert.Contains("RoleAssigneeType: " + pick[3], ui.Children("treeAssignments", "Databases-" + pick[2]));
                }
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void SetsAndRemovesARoleAssignment()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Select("Distribution Groups");
                ui.Expect<Form3>(f => { f.userRadioButton.Checked = true; f.groupNameTextBox.Text = "Carol Lee"; f.delegatingCheckBox1.Checked = true; Ui.Click(f, "okButton"); });
                ui.Call("createAssignmentToolStripMenuItem_Click");
                // A delegating assignment gets a "-Delegating" suffix on its name.
                string name = "Distribution Groups-Carol Lee-Delegating";
                Assert.Contains("RoleAssignmentDelegationType: Delegating", ui.Children("treeAssignments", name));

                // The existing assignment is selected, so the dialog opens filled with its current
                // values.
                ui.SelectAssignment(name);
                ui.Expect<Form3>(f =>
                {
                    Assert.Equal(name, f.assignmentNameTextBox.Text);
                    Assert.True(f.userRadioButton.Checked && f.delegatingCheckBox1.Checked);
                    f.exclusiveRecipientCheckBox.Checked = true;
                    f.exclusiveRecipientComboBox.SelectedItem = "VIP Mailboxes";
                    f.configWriteCheckBox.Checked = true;
                    f.configWriteComboBox.SelectedItem = "Seattle Servers";
                    Ui.Click(f, "okButton");
                });
                ui.Call("setToolStripMenuItem_Click");
                string[] properties = ui.Children("treeAssignments", name);
                Assert.Contains("CustomRecipientWriteScope: VIP Mailboxes", properties);
                Assert.Contains("CustomConfigWriteScope: Seattle Servers", properties);
                // An exclusive recipient scope and a custom config scope also change the scope
                // type properties.
                Assert.Contains("RecipientWriteScope: ExclusiveRecipientScope", properties);
                Assert.Contains("ConfigWriteScope: CustomConfigScope", properties);

                ui.SelectAssignment(name);
                ui.Expect<Form3>(f =>
                {
                    Assert.Equal("VIP Mailboxes", f.exclusiveRecipientComboBox.Text);
                    f.exclusiveRecipientCheckBox.Checked = true;
                    // Choosing "$null" clears the exclusive recipient scope.
                    f.exclusiveRecipientComboBox.SelectedItem = "$null";
                    Ui.Click(f, "okButton");
                });
                ui.Call("setToolStripMenuItem_Click");
                Assert.DoesNotContain("CustomRecipientWriteScope: VIP Mailboxes", ui.Children("treeAssignments", name));

                ui.SelectAssignment(name);
                // Yes confirms the removal of the assignment.
                ui.Expect(DialogResult.Yes);
                ui.Call("removeAssignmentToolStripMenuItem_Click");
                Assert.DoesNotContain(name, ui.Tree("treeAssignments"));
                Assert.Empty(ui.Messages);
            });
        }
    }
}

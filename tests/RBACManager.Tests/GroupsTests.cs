/*
 * Exercises the Role Groups view, where role groups, security groups and users are listed with
 * their roles, role assignments and members. NewRoleGroup and AddMember each set a lambda for
 * their dialog before calling the menu handler that opens it, so the dialog is filled in and
 * confirmed within that call. List items are compared as "text=CheckState" strings, with a header
 * item first in the Indeterminate state. Tests that remove something set a Yes answer before the
 * confirmation appears.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RBAC_Manager.Tests
{
    //The Role Groups view: role groups, security groups and users with their roles, assignments and members
    public class GroupsTests
    {
        /// <summary>
        /// Checks exactly the roles named in roles and clears every other one, then lets scopes set
        /// any scope options on the same form before OK.
        /// </summary>
        static void NewRoleGroup(Ui ui, string name, string[] roles, Action<Form7> scopes)
        {
            ui.Expect<Form7>(f =>
            {
                f.roleGroupTextBox.Text = name;
                foreach (ListViewItem item in f.managementRoleListView.Items)
                {
                    item.Checked = roles.Contains(item.Text);
                }
                scopes(f);
                Ui.Click(f, "okButton");
            });
            ui.Call("newRoleGroupToolStripMenuItem_Click");
        }

        /// <summary>
        /// opath picks the radio button for an OPATH filter; otherwise member is taken as a name.
        /// </summary>
        static void AddMember(Ui ui, string member, bool opath)
        {
            ui.Expect<Form8>(f =>
            {
                Ui.Get<RadioButton>(f, opath ? "opathRadioButton" : "nameRadioButton").Checked = true;
                f.groupNameTextBox.Text = member;
                Ui.Click(f, "okButton");
            });
            ui.Call("addMemberToolStripMenuItem_Click");
        }

        [Fact]
        public void ShowsRoleGroupsSecurityGroupsAndUsersWithTheirRolesAssignmentsAndMembers()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonRoles");
                var tree = ui.Tree("treeRoles").ToList();
                Assert.Equal(new[] { "ROLE GROUPS", "Organization Management", "Recipient Management", "Help Desk" }, tree.Take(4));
                // The tree must list role groups, then security groups, then users, each after its
                // heading; the IndexOf comparisons check that order.
                Assert.True(tree.IndexOf("SECURITY GROUPS") < tree.IndexOf("Sales Admins") && tree.IndexOf("Sales Admins") < tree.IndexOf("USERS") && tree.IndexOf("USERS") < tree.IndexOf("Dave Brown"));

                ui.Select("Organization Management");
                // Organization Management holds Role Management but not MyBaseOptions, shown by
                // the check state of each item.
                Assert.Contains("Role Management=Checked", ui.Items("checkedListBoxRoleEntries"));
                Assert.Contains("MyBaseOptions=Unchecked", ui.Items("checkedListBoxRoleEntries"));
                Assert.Contains("Role Management-Organization Management-Delegating", ui.Tree("treeAssignments"));
                // The member list opens with its Indeterminate header, followed by each member.
                Assert.Equal(new[] { "GROUP MEMBERS=Indeterminate", "Administrator=Checked" }, ui.Items("checkedListBoxRoleEntryParams"));

                ui.Select("Sales Admins");
                // Security group members are listed Indeterminate, unlike role group members,
                // which are Checked.
                Assert.Equal(new[] { "GROUP MEMBERS=Indeterminate", "Bob Jones=Indeterminate", "Carol Lee=Indeterminate" }, ui.Items("checkedListBoxRoleEntryParams"));
                Assert.Equal(new[] { "ROLE ASSIGNMENTS", "Distribution Groups-Sales Admins" }, ui.Tree("treeAssignments").Take(2));

                ui.Select("Dave Brown");
                // For a user, roles assigned directly to that user show as checked.
                Assert.Contains("Help Desk Recipients=Checked", ui.Items("checkedListBoxRoleEntries"));
                Assert.Contains("Mail Recipients-Dave Brown", ui.Tree("treeAssignments"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void AssignsAndUnassignsRolesToAGroupAndAUserByCheckingThem()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonRoles");
                ui.Select("Sales Admins");
                // Checking a role assigns it to the selected security group, and unchecking it
                // removes the assignment again.
                ui.Check("checkedListBoxRoleEntries", "Mail Recipients", true);
                Assert.Contains("RoleAssigneeType: SecurityGroup", ui.Children("treeAssignments", "Mail Recipients-Sales Admins"));
                ui.Check("checkedListBoxRoleEntries", "Mail Recipients", false);
                Assert.DoesNotContain("Mail Recipients-Sales Admins", ui.Tree("treeAssignments"));

                ui.Check("checkedListBoxRoleEntries", "MyDistributionGroupMembership", true);
                // An end-user role cannot be assigned to a group, so checking it yields exactly
                // this error.
                Assert.Equal("Invalid Operation: The management role \"MyDistributionGroupMembership\" is an end-user role. End-user roles can only be assigned to role assignment policies.", Assert.Single(ui.Messages));

                ui.Select("Alice Smith");
                ui.Check("checkedListBoxRoleEntries", "Role Management", true);
                Assert.Contains("RoleAssigneeType: User", ui.Children("treeAssignments", "Role Management-Alice Smith"));
                ui.Check("checkedListBoxRoleEntries", "Role Management", false);
                Assert.DoesNotContain("Role Management-Alice Smith", ui.Tree("treeAssignments"));
                // Assigning to and removing from a user adds no message beyond the earlier error.
                Assert.Single(ui.Messages);
            });
        }

        [Fact]
        public void AddsAndRemovesARoleGroupMemberByName()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonRoles");
                ui.Select("Help Desk");
                AddMember(ui, "Bob Jones", false);
                Assert.Equal(new[] { "GROUP MEMBERS=Indeterminate", "Dave Brown=Checked", "Bob Jones=Checked" }, ui.Items("checkedListBoxRoleEntryParams"));
                // Yes answers the confirmation that unchecking a member raises.
                ui.Expect(DialogResult.Yes);
                ui.Check("checkedListBoxRoleEntryParams", "Bob Jones", false);
                // Waits until the member list is back to two items, since the removal follows the
                // confirmation.
                Ui.Wait(() => ui.Items("checkedListBoxRoleEntryParams").Length == 2);
                Assert.Equal(new[] { "GROUP MEMBERS=Indeterminate", "Dave Brown=Checked" }, ui.Items("checkedListBoxRoleEntryParams"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void AddsTheMailboxesThatAnOpathFilterSelects()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonRoles");
                NewRoleGroup(ui, "Redmond Desk", new[] { "Distribution Groups" }, f => { });
                ui.Select("Redmond Desk");
                // The filter mixes -or, -and, -not, parentheses and both quote styles.
                AddMember(ui, "City -eq 'Redmond' -or (Department -eq \"Sales\" -and -not Title -ge 'S')", true);
                // Only the mailboxes the filter selects are added as members, after the new
                // group's first member.
                Assert.Equal(new[] { "GROUP MEMBERS=Indeterminate", "Administrator=Checked", "Carol Lee=Checked" }, ui.Items("checkedListBoxRoleEntryParams"));
                //Eve Davis of Redmond has no mailbox
                Assert.Equal("Invalid Operation: The operation couldn't be performed because object 'contoso.com/Sales/Eve Davis' couldn't be found on 'DC01.contoso.com'.", Assert.Single(ui.Messages));
            });
        }

        [Fact]
        public void NewRoleGroupsWithRolesAndEachScope()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonRoles");
                NewRoleGroup(ui, "Sales Desk", new[] { "Mail Recipients", "Distribution Groups" }, f =>
                {
                    // Both a custom recipient scope and a custom config scope are set on the same
                    // group.
                    f.recipientCheckBox.Checked = true;
                    f.recipientComboBox.SelectedItem = "Sales Users";
                    f.configCheckBox.Checked = true;
                    f.configComboBox.SelectedItem = "Seattle Servers";
                });
                NewRoleGroup(ui, "IT Desk", new[] { "Mail Recipients" }, f =>
                {
                    f.orgUnitScopeCheckBox.Checked = true;
                    f.orgUnitScopeComboBox.SelectedItem = "OU=IT,DC=contoso,DC=com";
                });
                ui.Select("Sales Desk");
                // Each role checked in the dialog gets its own assignment named role-group, listed
                // in name order.
                Assert.Equal(new[] { "ROLE ASSIGNMENTS", "Distribution Groups-Sales Desk", "Mail Recipients-Sales Desk" }, ui.Tree("treeAssignments"));
                string[] scoped = ui.Children("treeAssignments", "Distribution Groups-Sales Desk");
                Assert.Contains("CustomRecipientWriteScope: Sales Users", scoped);
                Assert.Contains("CustomConfigWriteScope: Seattle Servers", scoped);

                ui.Select("IT Desk");
                // The organizational unit chosen as a distinguished name appears in the assignment
                // as a canonical path.
                Assert.Contains("CustomRecipientWriteScope: contoso.com/IT", ui.Children("treeAssignments", "Mail Recipients-IT Desk"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void RemovesARoleGroup()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonRoles");
                NewRoleGroup(ui, "Temporary Desk", new[] { "Databases" }, f => { });
                ui.Select("Temporary Desk");
                // Yes answers the removal confirmation, after which the group must be gone from
                // the tree.
                ui.Expect(DialogResult.Yes);
                ui.Call("removeRoleGroupToolStripMenuItem_Click");
                Assert.DoesNotContain("Temporary Desk", ui.Tree("treeRoles"));
                Assert.Empty(ui.Messages);
            });
        }
    }
}

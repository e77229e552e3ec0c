/*
 * Exercises the Role Assignment Policies view: a policy's end-user roles, assigning them by
 * checking, creating policies, changing the default and removing. A policy node's Tag is
 * "DefaultPolicy" for the default policy and "Policy" for the others, and the tests read it to see
 * which one is the default. NewPolicy sets the Form6 lambda before calling the menu handler that
 * opens the dialog.
 */
using System.Windows.Forms;
using Xunit;

namespace RBAC_Manager.Tests
{
    //The Role Assignment Policies view
    public class PoliciesTests
    {
        /// <summary>
        /// The name of the default policy at start, used both as a node name and in assignment
        /// names.
        /// </summary>
        const string Default = "Default Role Assignment Policy";

        static void NewPolicy(Ui ui, string name, bool isDefault)
        {
            // Fills in the name and the default box, then confirms.
            ui.Expect<Form6>(f => { f.policyNameTextBox.Text = name; f.defaultCheckBox.Checked = isDefault; Ui.Click(f, "okButton"); });
            ui.Call("newPolicyToolStripMenuItem_Click");
        }

        [Fact]
        public void ShowsAPolicysEndUserRolesAndAssignments()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonAssignment");
                Assert.Equal("DefaultPolicy", ui.Node("treeRoles", Default).Tag);
                ui.Select(Default);
                // Only end-user roles are listed, each checked when the policy has it assigned.
                Assert.Equal(new[] { "MANAGEMENT ROLE=Indeterminate", "MyBaseOptions=Checked", "MyContactInformation=Checked", "MyDistributionGroupMembership=Unchecked" }, ui.Items("checkedListBoxRoleEntries"));
                Assert.Contains("MyBaseOptions-" + Default, ui.Tree("treeAssignments"));
                // The assignment is made to the policy itself, as its assignee type shows.
                Assert.Contains("RoleAssigneeType: RoleAssignmentPolicy", ui.Children("treeAssignments", "MyBaseOptions-" + Default));

                ui.Get<CheckedListBox>("checkedListBoxRoleEntries").SelectedItem = "MyContactInformation";
                // Selecting an end-user role lists its entries in the parameter list, shown
                // Indeterminate.
                Assert.Equal(new[] { "Set-User=Indeterminate" }, ui.Items("checkedListBoxRoleEntryParams"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void AssignsAndUnassignsARoleByCheckingIt()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonAssignment");
                ui.Select(Default);
                // Checking adds an assignment named role-policy, and unchecking removes it again.
                ui.Check("checkedListBoxRoleEntries", "MyDistributionGroupMembership", true);
                Assert.Contains("MyDistributionGroupMembership-" + Default, ui.Tree("treeAssignments"));
                ui.Check("checkedListBoxRoleEntries", "MyDistributionGroupMembership", false);
                Assert.DoesNotContain("MyDistributionGroupMembership-" + Default, ui.Tree("treeAssignments"));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void NewPoliciesAndTheDefaultOne()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonAssignment");
                NewPolicy(ui, "Sales Policy", false);
                Assert.Equal("Policy", ui.Node("treeRoles", "Sales Policy").Tag);
                int policies = ui.Children("treeRoles", "ROLE ASSIGNMENT POLICIES").Length;
                // An empty name is refused with this error, and the count of policies must stay
                // the same.
                NewPolicy(ui, "", false);
                Assert.Equal("Invalid Operation: Cannot validate argument on parameter 'Name'. The argument is null or empty. Provide an argument that is not null or empty, and then try the command again.", Assert.Single(ui.Messages));
                Assert.Equal(policies, ui.Children("treeRoles", "ROLE ASSIGNMENT POLICIES").Length);
                // Creating a policy marked default takes the default from the previous one, whose
                // Tag becomes Policy.
                NewPolicy(ui, "Strict Policy", true);
                Assert.Equal("DefaultPolicy", ui.Node("treeRoles", "Strict Policy").Tag);
                Assert.Equal("Policy", ui.Node("treeRoles", Default).Tag);

                ui.Select(Default);
                // Making the first policy default again swaps both tags back.
                ui.Call("makeDefaultToolStripMenuItem_Click");
                Assert.Equal("DefaultPolicy", ui.Node("treeRoles", Default).Tag);
                Assert.Equal("Policy", ui.Node("treeRoles", "Strict Policy").Tag);
                // Only the error from the empty name is expected in this run.
                Assert.Single(ui.Messages);
            });
        }

        [Fact]
        public void RemovesAPolicyButNotTheDefaultOne()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.Show("buttonAssignment");
                NewPolicy(ui, "Old Policy", false);
                ui.Select("Old Policy");
                ui.Expect(DialogResult.Yes);
                // After Yes confirms, a policy that is not the default is removed from the tree.
                ui.Call("removePolicyToolStripMenuItem_Click");
                Assert.DoesNotContain("Old Policy", ui.Tree("treeRoles"));

                ui.Select(Default);
                ui.Expect(DialogResult.Yes);
                ui.Call("removePolicyToolStripMenuItem_Click");
                // Removing the default policy must fail with this message and leave the policy in
                // the tree.
                Assert.Equal("Invalid Operation: The default role assignment policy \"" + Default + "\" can't be removed. Make another policy the default first.", Assert.Single(ui.Messages));
                Assert.Contains(Default, ui.Tree("treeRoles"));
            });
        }
    }
}

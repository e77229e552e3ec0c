using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RBAC_Manager.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void ConnectsAndShowsTheRolesWithFilterSuggestions()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                Assert.Equal(new[] { "MANAGEMENT ROLES", "Databases", "Distribution Groups", "Mail Recipients", "MyBaseOptions", "MyContactInformation", "MyDistributionGroupMembership", "Role Management" }, ui.Tree("treeRoles"));
                Assert.Equal(new[] { "Help Desk Recipients" }, ui.Children("treeRoles", "Mail Recipients"));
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
                ui.Expect<Form11>(f => Ui.Connect(f, "exchange.invalid", "administrator", "P@ssw0rd"));
                ui.Start();
                Assert.Single(ui.Messages);
                Assert.StartsWith("Connection Error: ", ui.Messages[0]);
                Assert.Contains("exchange.invalid", ui.Messages[0]);
                Assert.Equal(8, ui.Tree("treeRoles").Length);
            });
        }
    }
}

/*
 * Drives AgentsDialog against the seeded ExampleOperationManager. The list shows the four agents
 * in order, black for attached or connected ones and gray for the rest, with the current item's
 * agent preselected. OK with another row selected writes that agent's ID, and clearing the
 * selection passes validation and keeps agent-2.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Example;
using Xunit;

namespace AutoMate.WFD.Forms.Tests
{
    public class AgentsPanelTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from the seeded state.
        /// </summary>
        readonly ExampleOperationManager manager = new ExampleOperationManager();

        [Fact]
        public void OkAssignsTheChosenAgentToTheItem()
        {
            AgentsDialog dialog = new AgentsDialog();
            Ui.WhenShown(() =>
            {
                // Row 2 is Laptop, agent-3, in the seeded order.
                Ui.Find<ListView>(dialog, "lstAgents").Items[2].Selected = true;
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
            });

            Assert.True(Program.Edit(dialog, manager));
            Assert.Equal("agent-3", manager.CurrentWorkflowItem.AgentID);
        }

        [Fact]
        public void AttachedOrConnectedAgentsAreBlackAndTheItemsAgentIsSelected()
        {
            using (AgentsDialog dialog = Ui.Open(new AgentsDialog(), manager))
            {
                ListView list = Ui.Find<ListView>(dialog, "lstAgents");

                Assert.Equal(new[] { "BuildServer", "Desktop01", "Laptop", "Kiosk" },
                    list.Items.Cast<ListViewItem>().Select(item => item.Text));
                // Laptop is gray because it has no connection record, and Kiosk because its record
                // is Disconnect.
                Assert.Equal(new[] { Color.Black, Color.Black, Color.Gray, Color.Gray },
                    list.Items.Cast<ListViewItem>().Select(item => item.ForeColor));
                Assert.Equal(new[] { "Desktop01" }, list.SelectedItems.Cast<ListViewItem>().Select(item => item.Text));
            }
        }

        [Fact]
        public void NoSelectionLeavesTheItemsAgent()
        {
            using (AgentsDialog dialog = Ui.Open(new AgentsDialog(), manager))
            {
                Ui.Find<ListView>(dialog, "lstAgents").SelectedItems.Clear();

                Assert.True(dialog.ValidateData());
                dialog.UnbindData();
                Assert.Equal("agent-2", manager.CurrentWorkflowItem.AgentID);
            }
        }
    }
}

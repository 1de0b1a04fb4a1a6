/*
 * Tests for the object picker dialog. It shows a tree of existing objects from Program.ObjectTree
 * and assigns the selected node on OK. A double click acts as OK, while a file node cannot be
 * accepted. OK with nothing selected shows a message and keeps the dialog open.
 */
using System.Windows.Forms;

using Example;
using Xunit;

namespace AutoMate.WFD.Forms.Tests
{
    public class WizardFormTests
    {
        readonly ExampleOperationManager manager = new ExampleOperationManager();

        /// <summary>
        /// Searches only the direct children of the tree's first root node and returns null when no
        /// child has that text.
        /// </summary>
        static TreeNode Node(WizardForm form, string name)
        {
            foreach (TreeNode node in Ui.Find<TreeView>(form, "treeExistingObjects").Nodes[0].Nodes)
                if (node.Text == name)
                    return node;
            return null;
        }

        WizardForm Open()
        {
            WizardForm form = new WizardForm();
            // The root node is set before Show, so the tree is filled when the dialog appears.
            form.RootNode = Program.ObjectTree();
            form.Show();
            return form;
        }

        [Fact]
        public void OkAssignsTheChosenObject()
        {
            WizardForm form = new WizardForm();
            form.RootNode = Program.ObjectTree();
            Ui.WhenShown(() =>
            {
                Ui.Find<TreeView>(form, "treeExistingObjects").SelectedNode = Node(form, "Nightly backup");
                Ui.Find<Button>(form, "btnOK").PerformClick();
            });

            Assert.True(Program.Edit(form, manager));
            // The assigned info carries the chosen node's object type and name.
            Assert.Equal("AutomationObjectType=WorkFlow Name=Nightly backup", Program.Describe(form.AssignedConstructInfo));
        }

        [Theory]
        [InlineData("Copy reports", true)]
        [InlineData("report.csv", false)]
        public void DoubleClickActsAsOkAndAFileIsNotAccepted(string name, bool accepted)
        {
            using (WizardForm form = Open())
            {
                TreeView tree = Ui.Find<TreeView>(form, "treeExistingObjects");
                tree.SelectedNode = Node(form, name);
                // OK is enabled only while an acceptable node is selected; a file node disables
                // it.
                Assert.Equal(accepted, Ui.Find<Button>(form, "btnOK").Enabled);

                Ui.Raise(tree, "OnDoubleClick", System.EventArgs.Empty);
                // On an accepted node the double click sets DialogResult to OK and closes the
                // dialog; on a file node nothing happens and the dialog stays up.
                Assert.Equal(accepted, form.DialogResult == DialogResult.OK);
                Assert.Equal(!accepted, form.Visible);
            }
        }

        [Fact]
        public void OkWithNothingSelectedIsToldAndKeepsTheDialogOpen()
        {
            using (WizardForm form = Open())
            {
                // Clearing the selection makes the OK click show exactly one message box instead
                // of closing.
                Ui.Find<TreeView>(form, "treeExistingObjects").SelectedNode = null;

                Assert.Single(Ui.MessageBoxes(() => Ui.Find<Button>(form, "btnOK").PerformClick()));
                Assert.True(form.Visible);
            }
        }
    }
}

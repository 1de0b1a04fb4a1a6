/*
 * Tests for the variable dialog, whose behaviour depends on the data type the variable was created
 * with: variable, array or dataset. That type sets the title and help topic, and decides whether
 * the initial value and advanced options are available. The tests cover writing every field back
 * on OK, rejecting bad names while keeping the dialog open, and mapping the type combo to
 * VariableType in both directions. They also check that an exception raised in a handler is
 * reported in a message box instead of escaping.
 */
using System.Windows.Forms;

using AutoMate.Constructs.v11;
using Example;
using Xunit;

namespace AutoMate.WFD.Forms.Tests
{
    public class VariableFormTests
    {
        readonly ExampleOperationManager manager = new ExampleOperationManager();

        /// <summary>
        /// Creates a variable of the given data type and opens the dialog bound to it without
        /// waiting; tests then read it through manager.CurrentVariable.
        /// </summary>
        VariableForm Open(string mode)
        {
            Program.NewVariable(manager, mode);
            return Ui.Open(new VariableForm(), manager);
        }

        [Fact]
        public void OkWritesTheFieldsIntoTheVariable()
        {
            VariableConstruct variable = Program.NewVariable(manager, "variable");
            VariableForm form = new VariableForm();
            Ui.WhenShown(() =>
            {
                Ui.Find<TextBox>(form, "txtVariableName").Text = "Total";
                Ui.Find<TextBox>(form, "txtInitialValue").Text = "42";
                Ui.Find<TextBox>(form, "txtVariableDescription").Text = "sum";
                // Index 1 shows "Number", which maps to VariableType.Double as the expected
                // description confirms.
                Ui.Find<ComboBox>(form, "cboVariableType").SelectedIndex = 1;
                Ui.Find<CheckBox>(form, "chkIsPrivate").Checked = true;
                Ui.Find<Button>(form, "btnOK").PerformClick();
            });

            Assert.True(Program.Edit(form, manager));
            Assert.Equal("Name=Total InitalValue=42 Description=sum DataType=Variable VariableType=Double Private=True Parameter=False",
                Program.Describe(variable));
        }

        /// <summary>
        /// Each of these names is rejected, the empty one and the plain "counter" as well as those
        /// holding a space, a dot or a percent sign.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("my var")]
        [InlineData("my.var")]
        [InlineData("my%var")]
        [InlineData("counter")]
        public void AnInvalidNameIsToldAndKeepsTheDialogOpen(string name)
        {
            using (VariableForm form = Open("variable"))
            {
                Ui.Find<TextBox>(form, "txtVariableName").Text = name;

                Assert.Single(Ui.MessageBoxes(() => Ui.Find<Button>(form, "btnOK").PerformClick()));
                Assert.True(form.Visible);
                // The variable's name stays empty, so nothing was written back.
                Assert.Equal("", manager.CurrentVariable.Name);
            }
        }

        [Theory]
        [InlineData("variable", "Variable", true)]
        [InlineData("array", "Array", false)]
        [InlineData("dataset", "Dataset", false)]
        public void ArraysAndDatasetsHaveNoInitialValueNorAdvancedTab(string mode, string title, bool plain)
        {
            using (VariableForm form = Open(mode))
            {
                Assert.Equal(title, form.Text);
                Assert.Equal(plain, Ui.Find<TextBox>(form, "txtInitialValue").Enabled);
                Assert.Equal(plain, Ui.Find<Label>(form, "lblAdvanced").Visible);
            }
        }

        [Fact]
        public void TheTypeComboMapsBothWays()
        {
            using (VariableForm form = Open("variable"))
            {
                ComboBox combo = Ui.Find<ComboBox>(form, "cboVariableType");
                string[] shown = { "String", "Number", "Date" };
                VariableType[] types = { VariableType.String, VariableType.Double, VariableType.Date };
                for (int i = 0; i < types.Length; i++)
                {
                    // Setting the type before BindData makes the combo show its mapped text;
                    // changing the variable to the next type before UnbindData proves the combo's
                    // value overwrites it. For i = 0 the combo shows "String", the variable is set
                    // to Double, and UnbindData restores String. The modulo wraps Date back to
                    // String.
                    manager.CurrentVariable.VariableType = types[i];
                    form.BindData();
                    Assert.Equal(shown[i], combo.Text);

                    manager.CurrentVariable.VariableType = types[(i + 1) % types.Length];
                    form.UnbindData();
                    Assert.Equal(types[i], manager.CurrentVariable.VariableType);
                }
            }
        }

        [Theory]
        [InlineData("variable", "AUTOMATEWFDUSERSGUIDE_CREATINGVARIABLES_TOPIC")]
        [InlineData("array", "AUTOMATEWFDUSERSGUIDE_CREATINGVARIABLESTOREARRAYDATA_TOPIC")]
        [InlineData("dataset", "CREATINGVARIABLESTOREDATASETDATA_TOPIC")]
        public void HelpOpensTheTopicOfTheDataType(string mode, string topic)
        {
            using (VariableForm form = Open(mode))
                Assert.Equal("help topic: " + topic, Ui.Output(() => Ui.Click(Ui.Find<PictureBox>(form, "picHelp"))).Trim());
        }

        [Fact]
        public void AnExceptionInAHandlerGoesToTheExceptionManager()
        {
            // This form gets no manager and is never bound, so the help click fails inside its
            // handler; the test expects a single message box with the asserted caption instead.
            using (VariableForm form = new VariableForm())
            {
                form.Show();
                Assert.Equal(new[] { "Automate WFD 2022" },
                    Ui.MessageBoxes(() => Ui.Click(Ui.Find<PictureBox>(form, "picHelp"))));
            }
        }
    }
}

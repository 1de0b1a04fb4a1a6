/*
 * Tests for the condition dialog, which has three modes: a simple comparison (two operands and an
 * operator), a single boolean variable picked from a combo, and a free expression. The dialog
 * reads a condition's expression and picks a mode from it. It writes the chosen mode's fields back
 * on OK or UnbindData, and rejects an empty field of the chosen mode. The tests read the result
 * either from the condition they created or through manager.CurrentWorkflowItem. The expression
 * builder prompt fills whichever field was entered last.
 */
using System.Linq;
using System.Windows.Forms;

using AutoMate.Constructs.v11;
using Example;
using Xunit;

namespace AutoMate.WFD.Forms.Tests
{
    public class EvaluationFormTests
    {
        readonly ExampleOperationManager manager = new ExampleOperationManager();

        /// <summary>
        /// Creates a condition holding the expression, then opens the dialog bound to it without
        /// waiting; callers read the condition back from the manager.
        /// </summary>
        EvaluationForm Open(string expression)
        {
            Program.NewCondition(manager, expression);
            return Ui.Open(new EvaluationForm(), manager);
        }

        [Fact]
        public void OkWritesTheChosenComparisonBack()
        {
            WorkFlowConditionConstruct condition = Program.NewCondition(manager, "x >= 5");
            EvaluationForm form = new EvaluationForm();
            Ui.WhenShown(() =>
            {
                // Index 1 is the "<>" operator, so "x >= 5" becomes "x <> 5" with both operands
                // kept.
                Ui.Find<ComboBox>(form, "cboSimpleOperator").SelectedIndex = 1;
                Ui.Find<Button>(form, "btnOK").PerformClick();
            });

            Assert.True(Program.Edit(form, manager));
            Assert.Equal("x <> 5", condition.Expression);
        }

        [Theory]
        [InlineData("x = 5", "=")]
        [InlineData("Counter>=10", ">=")]
        public void ASimpleComparisonIsReadIntoItsPartsAndWrittenBackTheSame(string expression, string op)
        {
            using (EvaluationForm form = Open(expression))
            {
                Assert.True(Ui.Find<RadioButton>(form, "radSimple").Checked);
                // Splitting on the operator gives the operands, for example "Counter>=10" gives
                // "Counter" and "10".
                string[] parts = expression.Split(new[] { op }, System.StringSplitOptions.None);
                Assert.Equal(parts[0].Trim(), Ui.Find<TextBox>(form, "txtSimpleParam1").Text);
                Assert.Equal(op, Ui.Find<ComboBox>(form, "cboSimpleOperator").Text);
                Assert.Equal(parts[1].Trim(), Ui.Find<TextBox>(form, "txtSimpleParam2").Text);

                form.UnbindData();
                // Written back with one space on each side of the operator, so "Counter>=10" comes
                // back as "Counter >= 10".
                Assert.Equal(parts[0].Trim() + " " + op + " " + parts[1].Trim(),
                    ((WorkFlowConditionConstruct)manager.CurrentWorkflowItem).Expression);
            }
        }

        [Fact]
        public void ABooleanVariableOpensInTheVariableMode()
        {
            using (EvaluationForm form = Open("Done"))
            {
                ComboBox values = Ui.Find<ComboBox>(form, "cboValue");
                Assert.True(Ui.Find<RadioButton>(form, "radValue").Checked);
                Assert.Equal("Done", values.Text);
                // A bare name opens in value mode, shows these combo items and leaves the simple
                // operand fields disabled.
                Assert.Equal(new object[] { "Done", "Found" }, values.Items.Cast<object>());
                Assert.False(Ui.Find<TextBox>(form, "txtSimpleParam1").Enabled);
            }
        }

        /// <summary>
        /// "a + b &gt; c" has arithmetic and "a &gt; b = c" has two comparisons, so neither splits
        /// into one simple comparison and the whole text goes to txtComplex.
        /// </summary>
        [Theory]
        [InlineData("a + b > c")]
        [InlineData("a > b = c")]
        public void ArithmeticOrMoreThanOneComparisonOpensInTheExpressionMode(string expression)
        {
            using (EvaluationForm form = Open(expression))
            {
                Assert.True(Ui.Find<RadioButton>(form, "radComplex").Checked);
                Assert.Equal(expression, Ui.Find<TextBox>(form, "txtComplex").Text);
            }
        }

        [Theory]
        [InlineData("radSimple", "txtSimpleParam1")]
        [InlineData("radSimple", "cboSimpleOperator")]
        [InlineData("radValue", "cboValue")]
        [InlineData("radComplex", "txtComplex")]
        public void AnEmptyFieldOfTheChosenModeIsToldAndKeepsTheDialogOpen(string mode, string field)
        {
            using (EvaluationForm form = Open("x = 5"))
            {
                Ui.Find<RadioButton>(form, mode).Checked = true;
                Control control = Ui.Find<Control>(form, field);
                // For a combo, the selection is cleared as well as the text, so that no item stays
                // chosen.
                if (control is ComboBox)
                    ((ComboBox)control).SelectedIndex = -1;
                control.Text = "";

                // One message box, a still-visible dialog and an unchanged expression together
                // show that validation stopped the write-back.
                Assert.Single(Ui.MessageBoxes(() => Ui.Find<Button>(form, "btnOK").PerformClick()));
                Assert.True(form.Visible);
                Assert.Equal("x = 5", ((WorkFlowConditionConstruct)manager.CurrentWorkflowItem).Expression);
            }
        }

        [Fact]
        public void TheExpressionBuilderFillsTheFieldEnteredLast()
        {
            using (EvaluationForm form = Open("x = 5"))
            {
                TextBox second = Ui.Find<TextBox>(form, "txtSimpleParam2");
                // Entering the second operand marks it as the field the builder's result goes to.
                Ui.Raise(second, "OnEnter", System.EventArgs.Empty);
                // The builder prompt is modal, so the action is scheduled first and finds the
                // prompt among the open forms by its caption.
                Ui.WhenShown(() =>
                {
                    Form prompt = Ui.OpenForms().Single(open => open.Text == "Expression builder");
                    Ui.Find<TextBox>(prompt, "txtExpression").Text = "y";
                    Ui.Find<Button>(prompt, "btnOK").PerformClick();
                });

                LinkLabel link = Ui.Find<LinkLabel>(form, "lnkExpressionBuilder");
                Ui.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));

                Assert.Equal("y", second.Text);
                // The first operand keeps its value, so only the last-entered field was filled.
                Assert.Equal("x", Ui.Find<TextBox>(form, "txtSimpleParam1").Text);
            }
        }
    }
}

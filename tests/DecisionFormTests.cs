/*
 * Tests for the decision dialog, which edits a workflow link's result type and value through a set
 * of choices plus a free-text "other" field. One test drives the full modal path: it schedules
 * actions with Ui.WhenShown, then calls Program.Edit. The theory test instead opens the dialog
 * bound but non-modal and calls UnbindData itself. The last test checks that the help picture box
 * of both this dialog and the evaluation dialog writes its topic to standard output. xUnit creates
 * a new class instance for each test, so every test gets a fresh manager.
 */
using System;
using System.Windows.Forms;

using AutoMate.Constructs.v11;
using Example;
using Xunit;

namespace AutoMate.WFD.Forms.Tests
{
    public class DecisionFormTests
    {
        readonly ExampleOperationManager manager = new ExampleOperationManager();

        [Fact]
        public void AnOtherResultOpensWithItsTextAndOkWritesTheChosenOne()
        {
            WorkFlowLinkConstruct link = Program.NewLink(manager, "Maybe");
            DecisionForm form = new DecisionForm();
            // This must be scheduled before Program.Edit, because the action only runs once the
            // modal dialog started by Edit is up and pumping messages.
            Ui.WhenShown(() =>
            {
                // "Maybe" is none of the fixed choices, so the dialog opens with the other choice
                // selected and the value shown in its text box.
                Assert.True(Ui.Find<RadioButton>(form, "radOther").Checked);
                Assert.Equal("Maybe", Ui.Find<TextBox>(form, "txtOther").Text);
                Ui.Find<RadioButton>(form, "radTrue").Checked = true;
                Ui.Find<Button>(form, "btnOK").PerformClick();
            });

            Assert.True(Program.Edit(form, manager));
            Assert.Equal(ResultType.RESULT_TYPE_TRUE, link.ResultType);
            // The fixed True choice writes the value "True", not the text still left in txtOther.
            Assert.Equal("True", link.Value);
        }

        [Theory]
        [InlineData("radFalse", ResultType.RESULT_TYPE_FALSE, "False")]
        [InlineData("radOther", ResultType.RESULT_TYPE_OTHER, "Later")]
        [InlineData("radDefault", ResultType.RESULT_TYPE_DEFAULT, "Default")]
        public void EachChoiceWritesItsResultTypeAndValue(string choice, ResultType type, string value)
        {
            WorkFlowLinkConstruct link = Program.NewLink(manager, "True");
            // Ui.Open binds and shows the dialog without waiting, so there is no OK click and
            // UnbindData is called directly to write the choice back.
            using (DecisionForm form = Ui.Open(new DecisionForm(), manager))
            {
                TextBox other = Ui.Find<TextBox>(form, "txtOther");
                Assert.False(other.Enabled);
                Ui.Find<RadioButton>(form, choice).Checked = true;
                // The other text box is enabled only while the other choice is checked.
                Assert.Equal(choice == "radOther", other.Enabled);
                // The text is set after every choice, but only the other choice takes "Later" as
                // its value; the other rows expect their fixed names.
                other.Text = "Later";
                form.UnbindData();
            }
            Assert.Equal(type, link.ResultType);
            Assert.Equal(value, link.Value);
        }

        [Theory]
        [InlineData(typeof(EvaluationForm), "WorkFlowEvaluation")]
        [InlineData(typeof(DecisionForm), "WorkFlowDecision")]
        public void HelpOpensTheDialogsTopic(Type dialog, string topic)
        {
            using (Form form = (Form)Activator.CreateInstance(dialog))
            {
                form.Show();
                // Trim drops the line ending that the help handler's output carries.
                Assert.Equal("help topic: " + topic, Ui.Output(() => Ui.Click(Ui.Find<PictureBox>(form, "picHelp"))).Trim());
            }
        }
    }
}

/*
 * Holds a small in-memory workflow that the dialogs read and write through the Current properties.
 * The constructor seeds it, and Program sets the current variable, item or link before a dialog
 * binds. Variable names are checked against a pattern and against the workflow's other names. The
 * expression builder is a plain text prompt, and four members throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using AutoMate.Constructs.v11;
using AutoMate.WFD.Forms;

namespace Example
{
    /// <summary>
    /// The designer's operation manager over a small in-memory workflow: the members that the
    /// dialogs call work on it; the others are the designer's own and are not supported here.
    /// </summary>
    public class ExampleOperationManager : IOperationManager
    {
        public ExampleOperationManager()
        {
            CurrentWorkflow = new WorkFlowConstruct();
            // Only Counter sets VariableType and an initial value, and its DataType stays at the
            // enum default, GlobalDataType.Variable. The other three variables keep
            // VariableType.String, the first member of that enum.
            CurrentWorkflow.Variables.Add(new VariableConstruct { Name = "Counter", InitalValue = "0", VariableType = VariableType.Double });
            CurrentWorkflow.Variables.Add(new VariableConstruct { Name = "Done", DataType = GlobalDataType.Boolean });
            CurrentWorkflow.Variables.Add(new VariableConstruct { Name = "Found", DataType = GlobalDataType.Boolean });
            CurrentWorkflow.Variables.Add(new VariableConstruct { Name = "Names", DataType = GlobalDataType.Array });

            Agents.Add(new AgentConstruct { ID = "agent-1", Name = "BuildServer" });
            Agents.Add(new AgentConstruct { ID = "agent-2", Name = "Desktop01" });
            Agents.Add(new AgentConstruct { ID = "agent-3", Name = "Laptop" });
            Agents.Add(new AgentConstruct { ID = "agent-4", Name = "Kiosk" });
            // Agent-1 is attached, agent-2 connected and agent-4 disconnected, while agent-3 has
            // no record at all. The agents tests expect the first two drawn black and the other
            // two gray.
            ConnectedAgents.Add(new ConnectionInformation { AgentID = "agent-1", Type = DirectorToAgentRequest.Attach });
            ConnectedAgents.Add(new ConnectionInformation { AgentID = "agent-2", Type = DirectorToAgentRequest.Connect });
            ConnectedAgents.Add(new ConnectionInformation { AgentID = "agent-4", Type = DirectorToAgentRequest.Disconnect });
            // The agents tests expect Desktop01, agent-2, to be preselected and to be kept when
            // nothing is selected.
            CurrentWorkflowItem = new WorkFlowItemConstruct { AgentID = "agent-2" };
        }

        public BindingList<AgentConstruct> Agents { get; } = new BindingList<AgentConstruct>();
        public List<ConnectionInformation> ConnectedAgents { get; } = new List<ConnectionInformation>();

        public WorkFlowConstruct CurrentWorkflow { get; set; }
        public WorkFlowItemConstruct CurrentWorkflowItem { get; set; }
        /// <summary>
        /// CurrentWorkflowLink and CurrentVariable stay null until set. DecisionForm.BindData reads
        /// the link's ResultType at once, so the link must be set before that dialog binds.
        /// </summary>
        public WorkFlowLinkConstruct CurrentWorkflowLink { get; set; }
        public VariableConstruct CurrentVariable { get; set; }

        public event AutoMate.SMC.Managers.OperationManager.ShowPropertyPanelRequestedDelegate ShowPropertyPanelRequested;

        /// <summary>
        /// One word of letters, digits and underscores, not starting with a digit.
        /// </summary>
        public bool IsValidVariableName(string VariableName)
        {
            // The null test comes first because Regex.IsMatch throws on null input. For example,
            // "_tmp1" and "Counter" match, while "1abc", "my var" and "" fail, as does any letter
            // outside A to Z.
            return VariableName != null && Regex.IsMatch(VariableName, @"^[A-Za-z_][A-Za-z0-9_]*$");
        }

        /// <summary>
        /// True, after telling the user, when another variable of the workflow has the name.
        /// </summary>
        public bool CheckForVariableNameConflict(VariableConstruct theVariable, string newName, GlobalDataType DataType)
        {
            // Names compare without case, so "counter" clashes with "Counter". The reference test
            // skips theVariable itself, so keeping a variable's own name is no conflict, and an
            // empty list gives false.
            foreach (VariableConstruct other in CurrentWorkflow.Variables)
            {
                if (other != theVariable && string.Equals(other.Name, newName, StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show("A variable named " + newName + " already exists.", "Name conflict",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
            }
            return false;
        }

        public Font SystemFont { get { throw new NotSupportedException(); } }
        public void CreateNewTask(TaskConstruct Task) { throw new NotSupportedException(); }
        public DialogResult ShowAddTriggerForm(string ParentID) { throw new NotSupportedException(); }
        public void ClearEvent_ShowPropertyPanelRequested() { ShowPropertyPanelRequested = null; }
        public void RaiseConstructEditRequested() { throw new NotSupportedException(); }

        /// <summary>
        /// A small prompt in place of the designer's expression builder: the user edits the
        /// expression; Cancel gives an empty string.
        /// </summary>
        public string ShowExpressionBuilder(string Expression, Form ParentForm)
        {
            using (Form prompt = new Form())
            {
                TextBox txtExpression = new TextBox { Name = "txtExpression", Text = Expression, Location = new Point(12, 12), Width = 336 };
                // Because DialogResult is set, clicking OK closes the modal prompt without a
                // handler. Enter and Esc reach OK and Cancel through AcceptButton and
                // CancelButton.
                Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 44) };
                Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 44) };
                prompt.Text = "Expression builder";
                prompt.ClientSize = new Size(360, 80);
                prompt.Controls.AddRange(new Control[] { txtExpression, btnOK, btnCancel });
                prompt.AcceptButton = btnOK;
                prompt.CancelButton = btnCancel;
                // The text is read while still inside the using block. Cancel, Esc and the close
                // box all give an empty string, which a caller cannot tell apart from OK on an
                // empty box.
                return prompt.ShowDialog(ParentForm) == DialogResult.OK ? txtExpression.Text : string.Empty;
            }
        }
    }
}

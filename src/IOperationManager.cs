/*
 * Extends the base GUI operation manager contract with editing state for the current workflow,
 * workflow item, link and variable, plus calls for task creation, the trigger and expression
 * dialogs, and variable-name checks.
 */
using AutoMate.SMC.GUI;
using System.Drawing;

using AutoMate.Constructs.v11;

namespace AutoMate.WFD.Forms
{
    public interface IOperationManager : global::AutoMate.SMC.GUI.IOperationManager
    {
        global::AutoMate.Constructs.v11.WorkFlowConstruct CurrentWorkflow { get; set; }
        WorkFlowItemConstruct CurrentWorkflowItem { get; set; }
        WorkFlowLinkConstruct CurrentWorkflowLink { get; set; }

        VariableConstruct CurrentVariable { get; set; }

        Font SystemFont { get; }

        void CreateNewTask(TaskConstruct Task);

        System.Windows.Forms.DialogResult ShowAddTriggerForm(string ParentID);
        void ClearEvent_ShowPropertyPanelRequested();

        void RaiseConstructEditRequested();

        bool IsValidVariableName(string VariableName);
        bool CheckForVariableNameConflict(VariableConstruct theVariable, string newName, GlobalDataType DataType);

        /// <summary>
        /// The new modifier hides the base interface's event of the same name, so callers using
        /// this interface bind to this declaration and implementers must supply it separately.
        /// </summary>
        new event global::AutoMate.SMC.Managers.OperationManager.ShowPropertyPanelRequestedDelegate
            ShowPropertyPanelRequested;

        string ShowExpressionBuilder(string Expression, System.Windows.Forms.Form ParentForm);
    }
}

using System;
using System.Windows.Forms;

using AutoMate.Constructs.v11;
using AutoMate.WFD.Forms;

namespace Example
{
    /// <summary>
    /// Opens one dialog as the designer does: hands it the operation manager, binds, shows it, and
    /// on OK unbinds and prints what the dialog wrote.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string mode = args.Length > 0 ? args[0] : "variable";
            ExampleOperationManager manager = new ExampleOperationManager();

            switch (mode)
            {
                case "variable":
                case "array":
                case "dataset":
                    VariableConstruct variable = NewVariable(manager, mode);
                    Console.WriteLine(Edit(new VariableForm(), manager) ? Describe(variable) : "cancelled");
                    return 0;
                case "evaluation":
                    WorkFlowConditionConstruct condition = NewCondition(manager, args.Length > 1 ? args[1] : "");
                    Console.WriteLine(Edit(new EvaluationForm(), manager) ? "Expression=" + condition.Expression : "cancelled");
                    return 0;
                case "decision":
                    WorkFlowLinkConstruct link = NewLink(manager, args.Length > 1 ? args[1] : "True");
                    Console.WriteLine(Edit(new DecisionForm(), manager)
                        ? string.Format("ResultType={0} Value={1}", link.ResultType, link.Value) : "cancelled");
                    return 0;
                case "wizard":
                    WizardForm wizard = new WizardForm();
                    wizard.RootNode = ObjectTree();
                    Console.WriteLine(Edit(wizard, manager) ? Describe(wizard.AssignedConstructInfo) : "cancelled");
                    return 0;
                case "agents":
                    Console.WriteLine(Edit(new AgentsDialog(), manager) ? "AgentID=" + manager.CurrentWorkflowItem.AgentID : "cancelled");
                    return 0;
                default:
                    Console.Error.WriteLine("usage: Example.exe variable|array|dataset|evaluation [expression]|decision [True|False|Default|text]|wizard|agents");
                    return 2;
            }
        }

        /// <summary>
        /// A new variable of the mode's data type, added to the workflow and made current.
        /// </summary>
        public static VariableConstruct NewVariable(ExampleOperationManager manager, string mode)
        {
            VariableConstruct variable = new VariableConstruct { Name = "", InitalValue = "", Description = "" };
            variable.DataType = mode == "array" ? GlobalDataType.Array
                : mode == "dataset" ? GlobalDataType.DataSet : GlobalDataType.Variable;
            manager.CurrentWorkflow.Variables.Add(variable);
            manager.CurrentVariable = variable;
            return variable;
        }

        /// <summary>
        /// The workflow's condition item, holding the expression, made current.
        /// </summary>
        public static WorkFlowConditionConstruct NewCondition(ExampleOperationManager manager, string expression)
        {
            WorkFlowConditionConstruct condition = new WorkFlowConditionConstruct { Expression = expression };
            manager.CurrentWorkflowItem = condition;
            return condition;
        }

        /// <summary>
        /// The workflow's link with the result True, False, Default or any other text, made current.
        /// </summary>
        public static WorkFlowLinkConstruct NewLink(ExampleOperationManager manager, string result)
        {
            WorkFlowLinkConstruct link = new WorkFlowLinkConstruct { Value = result };
            link.ResultType = result == "True" ? ResultType.RESULT_TYPE_TRUE
                : result == "False" ? ResultType.RESULT_TYPE_FALSE
                : result == "Default" ? ResultType.RESULT_TYPE_DEFAULT : ResultType.RESULT_TYPE_OTHER;
            manager.CurrentWorkflowLink = link;
            return link;
        }

        /// <summary>
        /// True when the user chose OK; the dialog has then written its fields back.
        /// </summary>
        public static bool Edit(FormBase form, IOperationManager manager)
        {
            using (form)
            {
                form.OperationManager = manager;
                form.BindData();
                // Unbinds as the dialog closes with OK, while its controls still hold the choice:
                // under Mono a tree view's selection is gone once the dialog's window is.
                form.FormClosed += (sender, e) =>
                {
                    if (form.DialogResult == DialogResult.OK)
                        form.UnbindData();
                };
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// A folder holding a workflow, a task and a file, with image indexes into WizardForm's list.
        /// </summary>
        public static TreeNode ObjectTree()
        {
            TreeNode folder = ObjectNode("Examples", ConstructType.Folder, 0);
            folder.Nodes.Add(ObjectNode("Nightly backup", ConstructType.WorkFlow, 22));
            folder.Nodes.Add(ObjectNode("Copy reports", ConstructType.Task, 2));
            folder.Nodes.Add(ObjectNode("report.csv", ConstructType.AutomationObjectFile, 3));
            return folder;
        }

        static TreeNode ObjectNode(string name, ConstructType type, int image)
        {
            return new TreeNode(name, image, image) { Tag = new AutomationObjectInfoConstruct { AutomationObjectType = type, Name = name } };
        }

        public static string Describe(AutomationObjectInfoConstruct info)
        {
            return string.Format("AutomationObjectType={0} Name={1}", info.AutomationObjectType, info.Name);
        }

        public static string Describe(VariableConstruct v)
        {
            return string.Format("Name={0} InitalValue={1} Description={2} DataType={3} VariableType={4} Private={5} Parameter={6}",
                v.Name, v.InitalValue, v.Description, v.DataType, v.VariableType, v.Private, v.Parameter);
        }
    }
}

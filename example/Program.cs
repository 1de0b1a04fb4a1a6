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
                default:
                    Console.Error.WriteLine("usage: Example.exe variable|array|dataset");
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
        /// True when the user chose OK; the dialog has then written its fields back.
        /// </summary>
        public static bool Edit(FormBase form, IOperationManager manager)
        {
            using (form)
            {
                form.OperationManager = manager;
                form.BindData();
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                form.UnbindData();
                return true;
            }
        }

        public static string Describe(VariableConstruct v)
        {
            return string.Format("Name={0} InitalValue={1} Description={2} DataType={3} VariableType={4} Private={5} Parameter={6}",
                v.Name, v.InitalValue, v.Description, v.DataType, v.VariableType, v.Private, v.Parameter);
        }
    }
}

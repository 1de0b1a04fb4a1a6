// Stand-in for the designer's constructs assembly (AutoMate.Constructs.v11), which can't be had here:
// only the members that the dialogs and the example call, as plain data holders.
using System.Collections.Generic;

namespace AutoMate.Constructs.v11
{
    public enum GlobalDataType { Variable, Array, DataSet, Boolean }

    public enum VariableType { String, Double, Date }

    public enum ResultType { RESULT_TYPE_TRUE, RESULT_TYPE_FALSE, RESULT_TYPE_OTHER, RESULT_TYPE_DEFAULT }

    public enum ConstructType { Folder, WorkFlow, Task, AutomationObjectFile }

    public enum DirectorToAgentRequest { Attach, Connect, Disconnect }

    public class ObjectConstruct
    {
        public string ID { get; set; }
    }

    public class AgentConstruct : ObjectConstruct
    {
        public string Name { get; set; }
    }

    public class VariableConstruct
    {
        public string Name { get; set; }
        public string InitalValue { get; set; }
        public string Description { get; set; }
        public GlobalDataType DataType { get; set; }
        public VariableType VariableType { get; set; }
        public bool Private { get; set; }
        public bool Parameter { get; set; }
    }

    public class WorkFlowConstruct
    {
        public List<VariableConstruct> Variables { get; } = new List<VariableConstruct>();
    }

    public class WorkFlowItemConstruct
    {
        public string AgentID { get; set; }
    }

    public class WorkFlowConditionConstruct : WorkFlowItemConstruct
    {
        public string Expression { get; set; }
    }

    public class WorkFlowLinkConstruct
    {
        public ResultType ResultType { get; set; }
        public string Value { get; set; }
    }

    public class TaskConstruct
    {
    }

    public class AutomationObjectInfoConstruct
    {
        public ConstructType AutomationObjectType { get; set; }
        public string Name { get; set; }
    }

    public class ConnectionInformation
    {
        public DirectorToAgentRequest Type { get; set; }
        public string AgentID { get; set; }
    }
}

// Stand-in for the designer's shared GUI assembly (AutoMate.SMC), which can't be had here: the base
// operation manager interface and the delegate type its event uses, with only what the dialogs call.
using System.Collections.Generic;
using System.ComponentModel;
using AutoMate.Constructs.v11;

namespace AutoMate.SMC.Managers
{
    public class OperationManager
    {
        public delegate void ShowPropertyPanelRequestedDelegate();
    }
}

namespace AutoMate.SMC.GUI
{
    public interface IOperationManager
    {
        BindingList<AgentConstruct> Agents { get; }
        List<ConnectionInformation> ConnectedAgents { get; }

        event AutoMate.SMC.Managers.OperationManager.ShowPropertyPanelRequestedDelegate ShowPropertyPanelRequested;
    }
}

// Stand-in for the designer's utilities assembly (AutoMate.Utilities.v11), which can't be had here:
// errors go to a message box, and the help viewer is replaced by a line on standard output.
using System;
using System.Windows.Forms;

namespace AutoMate.Utilities.v11
{
    public enum HelpTopics
    {
        AUTOMATEWFDUSERSGUIDE_CREATINGVARIABLES_TOPIC,
        AUTOMATEWFDUSERSGUIDE_CREATINGVARIABLESTOREARRAYDATA_TOPIC,
        CREATINGVARIABLESTOREDATASETDATA_TOPIC,
        WorkFlowEvaluation,
        WorkFlowDecision
    }

    public static class ExceptionManager
    {
        public static void HandleException(string title, Exception ex)
        {
            MessageBox.Show(ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public static class HelpManager
    {
        public static void OpenTopic(HelpTopics topic)
        {
            Console.WriteLine("help topic: " + topic);
        }
    }
}

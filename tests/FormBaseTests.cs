/*
 * Tests that FormBase passes its operation manager and each of its bind, validate and unbind steps
 * to its panels in list order. Validation stops at the first panel that fails. Recording panels
 * append to a shared log, and the tests compare that log with the expected sequence of calls.
 */
using System.Collections.Generic;

using Example;
using Xunit;

namespace AutoMate.WFD.Forms.Tests
{
    public class FormBaseTests
    {
        /// <summary>
        /// A panel that writes each step it is given, and whether it had the manager then.
        /// </summary>
        class RecordingPanel : PanelBase
        {
            readonly string name;
            readonly bool valid;
            readonly List<string> log;

            public RecordingPanel(string name, bool valid, List<string> log)
            {
                this.name = name;
                this.valid = valid;
                this.log = log;
            }

            /// <summary>
            /// Logging whether m_OperationManager was set shows that the form hands the manager to
            /// each panel before binding or unbinding it.
            /// </summary>
            public override void BindData() { log.Add(name + " bind " + (m_OperationManager != null)); }
            public override void UnbindData() { log.Add(name + " unbind " + (m_OperationManager != null)); }
            public override bool ValidateData() { log.Add(name + " validate"); return valid; }
        }

        class PanelForm : FormBase
        {
            /// <summary>
            /// Filling m_Panels directly is how a FormBase subclass supplies its panels.
            /// </summary>
            public PanelForm(params PanelBase[] panels) { m_Panels = new List<PanelBase>(panels); }
        }

        [Fact]
        public void TheManagerAndEachStepGoToThePanelsInListOrder()
        {
            List<string> log = new List<string>();
            using (PanelForm form = new PanelForm(new RecordingPanel("first", true, log), new RecordingPanel("second", true, log)))
            {
                form.OperationManager = new ExampleOperationManager();
                form.BindData();
                Assert.True(form.ValidateData());
                form.UnbindData();
            }
            Assert.Equal(new[] { "first bind True", "second bind True", "first validate", "second validate",
                "first unbind True", "second unbind True" }, log);
        }

        [Fact]
        public void ValidationStopsAtTheFirstPanelThatFails()
        {
            List<string> log = new List<string>();
            using (PanelForm form = new PanelForm(new RecordingPanel("first", false, log), new RecordingPanel("second", true, log)))
                Assert.False(form.ValidateData());
            // The second panel is never asked, so ValidateData short-circuits on the first false.
            Assert.Equal(new[] { "first validate" }, log);
        }
    }
}

/*
 * Builds in code a dialog holding one AgentsPanel, which is the form's only entry in m_Panels,
 * above a button strip. OK closes with DialogResult.OK only when ValidateData returns true, while
 * Cancel closes through its own DialogResult without that check.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AutoMate.WFD.Forms;

namespace Example
{
    /// <summary>
    /// The designer's dialog around the agents panel: a FormBase whose one panel is an AgentsPanel;
    /// OK closes only when the panels validate.
    /// </summary>
    public class AgentsDialog : FormBase
    {
        public AgentsDialog()
        {
            AgentsPanel agents = new AgentsPanel { Dock = DockStyle.Fill };
            m_Panels = new List<PanelBase> { agents };

            Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(126, 10) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(207, 10) };
            btnOK.Click += (sender, e) =>
            {
                if (ValidateData())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });

            Text = "Agent";
            ClientSize = new Size(294, 240);
            // Coming first in Controls puts the panel on top of the z-order, so it is docked last
            // and fills whatever space the bottom strip leaves.
            Controls.AddRange(new Control[] { agents, buttons });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}

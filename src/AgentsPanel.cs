/*
 * Shows every agent from the operation manager in a one-column list, greys out agents without a
 * live connection, preselects the agent of the current workflow item, and writes the user's choice
 * back. FormBase drives the calls: it sets OperationManager first, then calls BindData to load the
 * list. Before UnbindData saves the choice, ValidateData must pass, so at most one agent ID is
 * written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AutoMate.Constructs.v11;

namespace AutoMate.WFD.Forms
{
    public class AgentsPanel : PanelBase
    {
        private ColumnHeader columnHeader1;

        /// <summary>
        /// Each item's Tag holds the AgentConstruct it shows. BindData and UnbindData read the ID
        /// back through that Tag rather than from the item text.
        /// </summary>
        protected ListView lstAgents;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AgentsPanel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public override void BindData()
        {
            BindingList<AgentConstruct> agents = m_OperationManager.Agents;
            List<ConnectionInformation> connectedAgents = m_OperationManager.ConnectedAgents;
            WorkFlowItemConstruct wfi = m_OperationManager.CurrentWorkflowItem;

            // clear the list
            lstAgents.Items.Clear();

            foreach (AgentConstruct agent in agents)
            {
                ListViewItem item = new ListViewItem();
                item.Text = agent.Name;
                item.Tag = agent;
                // Every agent starts gray, and only the connection loop below turns it black. An
                // agent with no Attach or Connect entry stays gray.
                item.ForeColor = System.Drawing.Color.Gray;
                lstAgents.Items.Add(item);
            }

            foreach (ConnectionInformation connInfo in connectedAgents)
            {
                // Only Attach and Connect entries count as live. Each such entry scans all items.
                // Example: with agents A, B and C and a single Connect entry for B, only B ends up
                // black.
                if (connInfo.Type == DirectorToAgentRequest.Attach ||
                    connInfo.Type == DirectorToAgentRequest.Connect)
                {
                    foreach (ListViewItem item in lstAgents.Items)
                    {
                        ObjectConstruct agent = (ObjectConstruct)item.Tag;
                        if (agent.ID == connInfo.AgentID)
                            item.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }

            // Selects the first item whose ID matches the workflow item's AgentID and stops there.
            // If none matches, nothing is selected.
            foreach (ListViewItem item in lstAgents.Items)
            {
                ObjectConstruct agent = (ObjectConstruct)item.Tag;
                if (agent.ID == wfi.AgentID)
                {
                    item.Selected = true;
                    break;
                }
            }
        }

        public override void UnbindData()
        {
            WorkFlowItemConstruct wfi = m_OperationManager.CurrentWorkflowItem;

            // With no selection, the workflow item's AgentID keeps its previous value.
            if (lstAgents.SelectedItems.Count == 1)
            {
                ListViewItem item = lstAgents.SelectedItems[0];
                ObjectConstruct agent = (ObjectConstruct)item.Tag;
                wfi.AgentID = agent.ID;
            }
        }

        public override bool ValidateData()
        {
            // Rejects more than one selected agent before UnbindData runs. Zero selections pass,
            // and UnbindData then leaves AgentID alone.
            if (lstAgents.SelectedItems.Count > 1)
            {
                MessageBox.Show(Resources.AGENTPANEL_VALIDATIONERROR);
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentsPanel));
            this.lstAgents = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lstAgents
            // 
            resources.ApplyResources(this.lstAgents, "lstAgents");
            this.lstAgents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstAgents.FullRowSelect = true;
            this.lstAgents.HideSelection = false;
            this.lstAgents.MultiSelect = false;
            this.lstAgents.Name = "lstAgents";
            this.lstAgents.UseCompatibleStateImageBehavior = false;
            this.lstAgents.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // AgentsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstAgents);
            this.Name = "AgentsPanel";
            this.Controls.SetChildIndex(this.lstAgents, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Base dialog that owns a list of panels and forwards the operation manager and each data step to
 * them in list order. Derived forms fill m_Panels, then set OperationManager, then call BindData
 * to load, ValidateData to check and UnbindData to save. If the panel list is null, each step does
 * nothing and validation succeeds.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AutoMate.WFD.Forms
{
    public class FormBase : Form
    {
        protected IOperationManager m_OperationManager;
        protected List<PanelBase> m_Panels;
        public IOperationManager OperationManager
        {
            set
            {
                m_OperationManager = value;
                // The manager reaches panels only at the moment it is assigned. A panel added to
                // m_Panels afterwards has no manager until the property is set again.
                if (m_Panels != null)
                {
                    foreach (PanelBase panel in m_Panels)
                        panel.OperationManager = value;
                }
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormBase()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public virtual void BindData()
        {
            if (m_Panels != null)
            {
                foreach (PanelBase panel in m_Panels)
                    panel.BindData();
            }
        }
        public virtual void UnbindData()
        {
            if (m_Panels != null)
            {
                foreach (PanelBase panel in m_Panels)
                    panel.UnbindData();
            }
        }
        public virtual bool ValidateData()
        {
            if (m_Panels != null)
            {
                // Stops at the first panel that fails. Later panels are then neither checked nor
                // able to show their own messages.
                foreach (PanelBase panel in m_Panels)
                    if (!panel.ValidateData())
                        return false;
            }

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
            this.SuspendLayout();
            // 
            // FormBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }
        #endregion
    }
}

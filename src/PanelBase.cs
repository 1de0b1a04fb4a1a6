using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AutoMate.WFD.Forms
{
    /// <summary>
    /// Base for the panels a FormBase drives; the defaults bind nothing and always validate.
    /// </summary>
    public class PanelBase : UserControl
    {
        protected IOperationManager m_OperationManager;
        /// <summary>
        /// Write-only; subclasses read m_OperationManager and expect it set before BindData or
        /// UnbindData.
        /// </summary>
        public IOperationManager OperationManager
        {
            set { m_OperationManager = value; }
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PanelBase()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public virtual void BindData()
        {
        }
        public virtual void UnbindData()
        {
        }
        public virtual bool ValidateData()
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelBase));
            this.SuspendLayout();
            // 
            // PanelBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelBase";
            this.ResumeLayout(false);

        }
        #endregion
    }
}

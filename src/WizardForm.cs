/*
 * Lets the user pick one existing automation object from a tree and records the pick. The caller
 * fills the tree through RootNode and Images before showing the form. Each selection change
 * enables OK only for nodes whose tagged info is not a file object. OK and double-click both run
 * ValidateData and close with DialogResult.OK. UnbindData then copies the selected node's info
 * into AssignedConstructInfo, which stays null until it runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AutoMate.Utilities.v11;
using AutoMate.Constructs.v11;

namespace AutoMate.WFD.Forms
{
    public class WizardForm : FormBase
    {
        private AutomationObjectInfoConstruct m_AssignedConstructInfo;

        public AutomationObjectInfoConstruct AssignedConstructInfo
        {
            get
            {
                return m_AssignedConstructInfo;
            }
        }

        /// <summary>
        /// Clears any earlier nodes first, so the tree always shows just this one root, already
        /// expanded.
        /// </summary>
        public TreeNode RootNode
        {
            set
            {
                treeExistingObjects.Nodes.Clear();
                treeExistingObjects.Nodes.Add(value);
                value.Expand();
            }
        }

        /// <summary>
        /// Replaces the designer's image list, so node image indexes refer to the caller's list.
        /// </summary>
        public ImageList Images
        {
            set
            {
                treeExistingObjects.ImageList = value;
            }
        }

        private System.ComponentModel.IContainer components = null;

        private Button btnOK;
        private Button btnCancel;
        private System.Windows.Forms.TreeView treeExistingObjects;
        private System.Windows.Forms.ImageList Images16x16;
        private System.Windows.Forms.Label lblExistingObjects;

        public WizardForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Left empty because the tree content arrives through RootNode.
        /// </summary>
        public override void BindData()
        {

        }

        /// <summary>
        /// Expects a selected node whose Tag is an AutomationObjectInfoConstruct, so call it only
        /// after ValidateData returns true; a null selection throws here.
        /// </summary>
        public override void UnbindData()
        {
            TreeNode selNode = treeExistingObjects.SelectedNode;
            AutomationObjectInfoConstruct info = (AutomationObjectInfoConstruct)selNode.Tag;
            m_AssignedConstructInfo = info;
        }

        /// <summary>
        /// With no selection this shows the error box and returns false; otherwise the result comes
        /// from ValidateTreeSelection, which also updates the OK button.
        /// </summary>
        public override bool ValidateData()
        {
            TreeNode selNode = treeExistingObjects.SelectedNode;

            if (selNode == null)
            {
                string szTitle = global::AutoMate.AutoMate.WFD.Forms.Resources.WIZARDFORM_VALIDATIONTITLE;
                string szMessage = global::AutoMate.AutoMate.WFD.Forms.Resources.WIZARDFORM_VALIDATIONERROR;

                MessageBox.Show(szMessage, szTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            else if (!ValidateTreeSelection())
                return false;
            else
                return true;
        }

        /// <summary>
        /// Keeps OK enabled in step with the current node; for example, selecting a node tagged as
        /// AutomationObjectFile disables OK and returns false, while any other type enables it.
        /// </summary>
        private bool ValidateTreeSelection()
        {
            TreeNode selNode = treeExistingObjects.SelectedNode;

            if (selNode != null)
            {
                AutomationObjectInfoConstruct info = (AutomationObjectInfoConstruct)selNode.Tag;

                if (info.AutomationObjectType != ConstructType.AutomationObjectFile)
                {
                    btnOK.Enabled = true;

                    return true;
                }
            }
            
            // Reached when nothing is selected or the selection is a file object.
            btnOK.Enabled = false;

            return false;
        }

        private void treeExistingObjects_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-click follows the same checks as OK, so a file node or empty selection
                // leaves the form open.
                if (ValidateData())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleException("Automate WFD 2022", ex);
            }
        }

        private void treeExistingObjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The return value is ignored; only the OK button state matters here.
                ValidateTreeSelection();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleException("Automate WFD 2022", ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateData())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleException("Automate WFD 2022", ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also gives this button DialogResult.Cancel, so the form closes with
                // Cancel whichever path runs.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleException("Automate WFD 2022", ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the designer image list, so disposing it frees those images.
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.treeExistingObjects = new System.Windows.Forms.TreeView();
            this.components = new System.ComponentModel.Container();
            this.Images16x16 = new System.Windows.Forms.ImageList(this.components);
            this.lblExistingObjects = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // treeExistingObjects
            // 
            this.treeExistingObjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.treeExistingObjects, "treeExistingObjects");
            this.treeExistingObjects.ImageList = this.Images16x16;
            this.treeExistingObjects.Name = "treeExistingObjects";
            this.treeExistingObjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeExistingObjects_AfterSelect);
            this.treeExistingObjects.DoubleClick += new System.EventHandler(this.treeExistingObjects_DoubleClick);
            // 
            // Images16x16
            // 
            this.Images16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Images16x16.ImageStream")));
            this.Images16x16.TransparentColor = System.Drawing.Color.Transparent;
            this.Images16x16.Images.SetKeyName(0, "folder_48x48_xp.ico");
            this.Images16x16.Images.SetKeyName(1, "folder_48x48_xp.ico");
            this.Images16x16.Images.SetKeyName(2, "");
            this.Images16x16.Images.SetKeyName(3, "");
            this.Images16x16.Images.SetKeyName(4, "");
            this.Images16x16.Images.SetKeyName(5, "");
            this.Images16x16.Images.SetKeyName(6, "");
            this.Images16x16.Images.SetKeyName(7, "");
            this.Images16x16.Images.SetKeyName(8, "");
            this.Images16x16.Images.SetKeyName(9, "");
            this.Images16x16.Images.SetKeyName(10, "");
            this.Images16x16.Images.SetKeyName(11, "");
            this.Images16x16.Images.SetKeyName(12, "");
            this.Images16x16.Images.SetKeyName(13, "");
            this.Images16x16.Images.SetKeyName(14, "");
            this.Images16x16.Images.SetKeyName(15, "");
            this.Images16x16.Images.SetKeyName(16, "");
            this.Images16x16.Images.SetKeyName(17, "");
            this.Images16x16.Images.SetKeyName(18, "");
            this.Images16x16.Images.SetKeyName(19, "");
            this.Images16x16.Images.SetKeyName(20, "");
            this.Images16x16.Images.SetKeyName(21, "");
            this.Images16x16.Images.SetKeyName(22, "flowchart_doc_48.ico");
            this.Images16x16.Images.SetKeyName(23, "");
            this.Images16x16.Images.SetKeyName(24, "");
            this.Images16x16.Images.SetKeyName(25, "");
            // 
            // lblExistingObjects
            // 
            resources.ApplyResources(this.lblExistingObjects, "lblExistingObjects");
            this.lblExistingObjects.Name = "lblExistingObjects";
            // 
            // WizardForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lblExistingObjects);
            this.Controls.Add(this.treeExistingObjects);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "WizardForm";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

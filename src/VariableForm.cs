/*
 * Dialog that edits the operation manager's CurrentVariable. BindData copies the variable's fields
 * into the controls and adapts the titles and the Advanced tab to its data type. UnbindData copies
 * the controls back, and ValidateData enforces name rules and a conflict check before asking the
 * base panels. The OK button closes with OK only after validation passes, and errors inside the
 * button and help handlers go to the exception manager. The General and Advanced labels act as
 * tabs that swap two panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using AD = AutoMate.Constructs.v11;
using AutoMate.Utilities.v11;

namespace AutoMate.WFD.Forms
{
    public class VariableForm : FormBase
    {
        private Button btnOK;
        private Button btnCancel;
        protected Panel pnlHeader;
        protected Label lblCaption;
        protected PictureBox picIcon;
        private TextBox txtVariableDescription;
        private TextBox txtVariableName;
        private Label lblVariableDescription;
        private Label lblInitialValue;
        private Label lblVariableName;
        private TextBox txtInitialValue;
        private CheckBox chkIsParameter;
        private CheckBox chkIsPrivate;
        /// <summary>
        /// Items 0, 1 and 2 stand for String, Double and Date in both BindData and UnbindData, so
        /// the resource item order must keep that sequence.
        /// </summary>
        private ComboBox cboVariableType;
        private Label lblVariableType;
        private GroupBox groupBox1;
        protected PictureBox picHelp;
        private Panel pnlAdvanced;
        private Panel pnlGeneral;
        private Panel panel3;
        /// <summary>
        /// Acts as the Advanced tab. BindData hides it for arrays and datasets, so for those types
        /// the Advanced panel cannot be opened by clicking it.
        /// </summary>
        private Label lblAdvanced;
        private Label lblGeneral;
        private Panel panel1;
        /// <summary>
        /// Header title. BindData sets it, together with the window caption, from the variable's
        /// DataType.
        /// </summary>
        protected Label label1;

        /// <summary>
        /// Created in the constructor and released in Dispose or the finalizer. A field stays null
        /// if its font could not be created.
        /// </summary>
        Font SegoeUI = null;
        Font SegoeUILight = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer controls first, because the image and font steps below need picIcon
        /// and picHelp to exist.
        /// </summary>
        public VariableForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Images
            picIcon.Image = AutoMate.WFD.Resources.more_64;
            picHelp.Image = AutoMate.WFD.Resources.help_24x24;

            // A font that cannot be created leaves its field null instead of stopping the form
            // from opening. Both disposal paths test for null.
            try
            {
                SegoeUI = new System.Drawing.Font("Segoe UI", 12F);
                SegoeUILight = new System.Drawing.Font("Segoe UI Light", 12F);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Releases the fonts of a form that was never disposed; Dispose releases them otherwise.
        /// </summary>
        ~VariableForm()
        {
            if (SegoeUI != null)
                SegoeUI.Dispose();
            if (SegoeUILight != null)
                SegoeUILight.Dispose();
        }

        /// <summary>
        /// Fills the controls from CurrentVariable, then runs the panels' BindData, then puts focus
        /// in the name box.
        /// </summary>
        public override void BindData()
        {
            AD.VariableConstruct variable = m_OperationManager.CurrentVariable;
            txtVariableName.Text = variable.Name;
            txtInitialValue.Text = variable.InitalValue;
            txtVariableDescription.Text = variable.Description;

            // A DataType outside these three cases leaves the title, header text and initial-value
            // box as the designer set them.
            switch (variable.DataType)
            {
                case AD.GlobalDataType.Variable:
                    txtInitialValue.Enabled = true;

                    // titles
                    this.Text = Resources.VARIABLEFORM_VARIABLETYPE;
                    label1.Text = Resources.VARIABLEFORM_VARIABLETYPE;
                    break;
                case AD.GlobalDataType.Array:
                    // Arrays and datasets take no initial value, so the box is disabled. Its text
                    // is still written back by UnbindData.
                    txtInitialValue.Enabled = false;

                    // titles
                    this.Text = Resources.VARIABLEFORM_ARRAYTYPE;
                    label1.Text = Resources.VARIABLEFORM_ARRAYTYPE;

                    // hide the advanced info
                    lblAdvanced.Hide();

                    break;
                case AD.GlobalDataType.DataSet:
                    txtInitialValue.Enabled = false;

                    // titles
                    this.Text = Resources.VARIABLEFORM_DATASETTYPE;
                    label1.Text = Resources.VARIABLEFORM_DATASETTYPE;

                    // hide the advanced info
                    lblAdvanced.Hide();

                    break;
            }
            // Example: a Double variable selects index 1. An unlisted VariableType leaves the
            // combo's current selection as it is.
            switch (variable.VariableType)
            {
                case AD.VariableType.String:
                    cboVariableType.SelectedIndex = 0;
                    break;
                case AD.VariableType.Double:
                    cboVariableType.SelectedIndex = 1;
                    break;
                case AD.VariableType.Date:
                    cboVariableType.SelectedIndex = 2;
                    break;
            }
            chkIsPrivate.Checked = variable.Private;
            chkIsParameter.Checked = variable.Parameter;
            base.BindData();
            txtVariableName.Select();
        }

        /// <summary>
        /// The name is copied exactly as typed; the name rules are enforced only in ValidateData.
        /// </summary>
        public override void UnbindData()
        {
            AD.VariableConstruct variable = m_OperationManager.CurrentVariable;
            variable.Name = txtVariableName.Text;
            variable.InitalValue = txtInitialValue.Text;
            variable.Description = txtVariableDescription.Text;

            // Index -1 (nothing chosen), or any index above 2, keeps the variable's existing
            // VariableType.
            switch (cboVariableType.SelectedIndex)
            {
                case 0:
                    variable.VariableType = AD.VariableType.String;
                    break;
                case 1:
                    variable.VariableType = AD.VariableType.Double;
                    break;
                case 2:
                    variable.VariableType = AD.VariableType.Date;
                    break;
            }

            variable.Private = chkIsPrivate.Checked;
            variable.Parameter = chkIsParameter.Checked;
            base.UnbindData();
        }

        /// <summary>
        /// Checks run in order, and the first failure shows its own message and returns false.
        /// Example: "my var.x" passes the empty check and fails on the space with message 2, so the
        /// period check is never reached.
        /// </summary>
        public override bool ValidateData()
        {
            if (txtVariableName.Text == string.Empty)
            {
                string Title = Resources.VARIABLEFORM_VALIDATIONTITLE;
                string ErrMsg = Resources.VARIABLEFORM_VALIDATIONERROR1;
                MessageBox.Show(ErrMsg, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Only the space character is tested; tabs and other whitespace pass.
            if (txtVariableName.Text.Contains(" "))
            {
                string Title = Resources.VARIABLEFORM_VALIDATIONTITLE;
                string ErrMsg = Resources.VARIABLEFORM_VALIDATIONERROR2;
                MessageBox.Show(ErrMsg, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (txtVariableName.Text.Contains("."))
            {
                string Title = Resources.VARIABLEFORM_VALIDATIONTITLE;
                string ErrMsg = Resources.VARIABLEFORM_VALIDATIONERROR3;
                MessageBox.Show(ErrMsg, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // variable names may not contain %
            if (txtVariableName.Text.Contains("%"))
            {
                string Title = Resources.VARIABLEFORM_VALIDATIONTITLE;
                string ErrMsg = Resources.VARIABLEFORM_VALIDATIONERROR4;
                MessageBox.Show(ErrMsg, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The current variable, the typed name and its DataType go to the manager. A conflict
            // returns false here without any message from this method.
            if (m_OperationManager.CheckForVariableNameConflict(m_OperationManager.CurrentVariable, txtVariableName.Text,
                m_OperationManager.CurrentVariable.DataType))
                return false;

            // Panel checks run only after every name rule has passed.
            return base.ValidateData();
        }

        /// <summary>
        /// A failed validation keeps the dialog open with the user's edits in place. Exceptions are
        /// handed to the exception manager instead of escaping the click handler.
        /// </summary>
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
                // call the exception manager
                ExceptionManager.HandleException("Automate WFD 2022", ex);
            }
        }
        /// <summary>
        /// The designer also gives btnCancel a Cancel DialogResult and makes it the form's
        /// CancelButton, so Escape ends the dialog the same way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                // call the exception manager
                ExceptionManager.HandleException("Automate WFD 2022", ex);
            }
        }

        /// <summary>
        /// Also wired to the header icon's click. Opens the help topic that matches the variable's
        /// DataType; any other data type opens nothing.
        /// </summary>
        private void picHelp_Click(object sender, EventArgs e)
        {
            try
            {
                AD.VariableConstruct variable = m_OperationManager.CurrentVariable;

                switch (variable.DataType)
                {
                    case AD.GlobalDataType.Variable:
                        HelpManager.OpenTopic(HelpTopics.AUTOMATEWFDUSERSGUIDE_CREATINGVARIABLES_TOPIC);
                        break;
                    case AD.GlobalDataType.Array:
                        HelpManager.OpenTopic(HelpTopics.AUTOMATEWFDUSERSGUIDE_CREATINGVARIABLESTOREARRAYDATA_TOPIC);
                        break;
                    case AD.GlobalDataType.DataSet:
                        HelpManager.OpenTopic(HelpTopics.CREATINGVARIABLESTOREDATASETDATA_TOPIC);
                        break;
                }
            }
            catch (Exception ex)
            {
                // call the exception manager
                ExceptionManager.HandleException("Automate WFD 2022", ex);
            }
        }

        /// <summary>
        /// The two labels work as tabs. The active label turns black and the other dim gray, and
        /// its panel is raised in z-order and shown while the other panel is hidden.
        /// </summary>
        private void lblGeneral_Click(object sender, EventArgs e)
        {
            lblGeneral.ForeColor = Color.Black;
            lblAdvanced.ForeColor = Color.DimGray;

            pnlGeneral.BringToFront();
            pnlGeneral.Show();
            pnlAdvanced.Hide();
        }

        private void lblAdvanced_Click(object sender, EventArgs e)
        {
            lblAdvanced.ForeColor = Color.Black;
            lblGeneral.ForeColor = Color.DimGray;

            pnlAdvanced.BringToFront();
            pnlAdvanced.Show();
            pnlGeneral.Hide();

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
            // Both fonts are released here only when disposing is true. A null field means its
            // creation failed in the constructor.
            if (disposing)
            {
                if (SegoeUI != null)
                    SegoeUI.Dispose();
                if (SegoeUILight != null)
                    SegoeUILight.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlGeneral = new System.Windows.Forms.Panel();
            this.txtVariableDescription = new System.Windows.Forms.TextBox();
            this.lblVariableName = new System.Windows.Forms.Label();
            this.txtVariableName = new System.Windows.Forms.TextBox();
            this.lblVariableDescription = new System.Windows.Forms.Label();
            this.lblInitialValue = new System.Windows.Forms.Label();
            this.txtInitialValue = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblAdvanced = new System.Windows.Forms.Label();
            this.lblGeneral = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkIsParameter = new System.Windows.Forms.CheckBox();
            this.chkIsPrivate = new System.Windows.Forms.CheckBox();
            this.cboVariableType = new System.Windows.Forms.ComboBox();
            this.lblVariableType = new System.Windows.Forms.Label();
            this.pnlGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
            this.panel3.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlAdvanced.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.BackColor = System.Drawing.Color.White;
            this.pnlGeneral.Controls.Add(this.txtVariableDescription);
            this.pnlGeneral.Controls.Add(this.lblVariableName);
            this.pnlGeneral.Controls.Add(this.txtVariableName);
            this.pnlGeneral.Controls.Add(this.lblVariableDescription);
            this.pnlGeneral.Controls.Add(this.lblInitialValue);
            this.pnlGeneral.Controls.Add(this.txtInitialValue);
            resources.ApplyResources(this.pnlGeneral, "pnlGeneral");
            this.pnlGeneral.Name = "pnlGeneral";
            // 
            // txtVariableDescription
            // 
            this.txtVariableDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtVariableDescription, "txtVariableDescription");
            this.txtVariableDescription.Name = "txtVariableDescription";
            // 
            // lblVariableName
            // 
            resources.ApplyResources(this.lblVariableName, "lblVariableName");
            this.lblVariableName.Name = "lblVariableName";
            // 
            // txtVariableName
            // 
            this.txtVariableName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtVariableName, "txtVariableName");
            this.txtVariableName.Name = "txtVariableName";
            // 
            // lblVariableDescription
            // 
            resources.ApplyResources(this.lblVariableDescription, "lblVariableDescription");
            this.lblVariableDescription.Name = "lblVariableDescription";
            // 
            // lblInitialValue
            // 
            resources.ApplyResources(this.lblInitialValue, "lblInitialValue");
            this.lblInitialValue.Name = "lblInitialValue";
            // 
            // txtInitialValue
            // 
            this.txtInitialValue.AcceptsReturn = true;
            this.txtInitialValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtInitialValue, "txtInitialValue");
            this.txtInitialValue.Name = "txtInitialValue";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picHelp);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // picHelp
            // 
            resources.ApplyResources(this.picHelp, "picHelp");
            this.picHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHelp.Name = "picHelp";
            this.picHelp.TabStop = false;
            this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lblAdvanced);
            this.panel3.Controls.Add(this.lblGeneral);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblAdvanced
            // 
            resources.ApplyResources(this.lblAdvanced, "lblAdvanced");
            this.lblAdvanced.ForeColor = System.Drawing.Color.DimGray;
            this.lblAdvanced.Name = "lblAdvanced";
            this.lblAdvanced.Click += new System.EventHandler(this.lblAdvanced_Click);
            // 
            // lblGeneral
            // 
            resources.ApplyResources(this.lblGeneral, "lblGeneral");
            this.lblGeneral.Name = "lblGeneral";
            this.lblGeneral.Click += new System.EventHandler(this.lblGeneral_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.label1);
            this.pnlHeader.Controls.Add(this.lblCaption);
            this.pnlHeader.Controls.Add(this.picIcon);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(100)))), ((int)(((byte)(170)))));
            this.label1.Name = "label1";
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.BackColor = System.Drawing.Color.White;
            this.lblCaption.ForeColor = System.Drawing.Color.DimGray;
            this.lblCaption.Name = "lblCaption";
            // 
            // picIcon
            // 
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            this.picIcon.Click += new System.EventHandler(this.picHelp_Click);
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.BackColor = System.Drawing.Color.White;
            this.pnlAdvanced.Controls.Add(this.groupBox1);
            this.pnlAdvanced.Controls.Add(this.cboVariableType);
            this.pnlAdvanced.Controls.Add(this.lblVariableType);
            resources.ApplyResources(this.pnlAdvanced, "pnlAdvanced");
            this.pnlAdvanced.Name = "pnlAdvanced";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkIsParameter);
            this.groupBox1.Controls.Add(this.chkIsPrivate);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkIsParameter
            // 
            resources.ApplyResources(this.chkIsParameter, "chkIsParameter");
            this.chkIsParameter.Name = "chkIsParameter";
            this.chkIsParameter.UseVisualStyleBackColor = true;
            // 
            // chkIsPrivate
            // 
            resources.ApplyResources(this.chkIsPrivate, "chkIsPrivate");
            this.chkIsPrivate.Name = "chkIsPrivate";
            this.chkIsPrivate.UseVisualStyleBackColor = true;
            // 
            // cboVariableType
            // 
            this.cboVariableType.FormattingEnabled = true;
            this.cboVariableType.Items.AddRange(new object[] {
            resources.GetString("cboVariableType.Items"),
            resources.GetString("cboVariableType.Items1"),
            resources.GetString("cboVariableType.Items2")});
            resources.ApplyResources(this.cboVariableType, "cboVariableType");
            this.cboVariableType.Name = "cboVariableType";
            // 
            // lblVariableType
            // 
            resources.ApplyResources(this.lblVariableType, "lblVariableType");
            this.lblVariableType.Name = "lblVariableType";
            // 
            // VariableForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlGeneral);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlAdvanced);
            this.Name = "VariableForm";
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlAdvanced.ResumeLayout(false);
            this.pnlAdvanced.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Edits the ResultType and Value of the operation manager's CurrentWorkflowLink through four radio
 * buttons. BindData checks the button matching ResultType and, for RESULT_TYPE_OTHER, also fills
 * txtOther. UnbindData writes the checked choice back, with a fixed Value for True, False and
 * Default. txtOther's Enabled follows Other each time Other's check changes, and OK closes only
 * after ValidateData succeeds. Both help images open the decision topic, and each handler passes
 * exceptions to ExceptionManager.
 */
using System;
using System.Windows.Forms;

using AutoMate.Constructs.v11;
using AutoMate.Utilities.v11;
using FormResources = AutoMate.AutoMate.WFD.Forms.Resources;

namespace AutoMate.WFD.Forms
{
	public class DecisionForm : FormBase
	{
		private Button btnCancel;
		private Button btnOK;
		private RadioButton radTrue;
		private RadioButton radFalse;
		private RadioButton radOther;
		private System.Windows.Forms.TextBox txtOther;
		protected System.Windows.Forms.Panel pnlHeader;
		protected System.Windows.Forms.Label lblCaption;
		protected System.Windows.Forms.PictureBox picIcon;
		private RadioButton radDefault;
		protected PictureBox picHelp;
		private Panel panel1;
		protected Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DecisionForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// These are set after InitializeComponent, which creates the picture boxes; assigning
			// them earlier would meet null fields.
			picIcon.Image = Resources.arrow_blue_64x64;
			picHelp.Image = Resources.help_24x24;
		}
		public override void BindData()
		{
			WorkFlowLinkConstruct wflink = m_OperationManager.CurrentWorkflowLink;

			// The four radio buttons share the form as their container, so checking one clears the
			// others, including radTrue, which the designer checked. A ResultType outside the four
			// cases leaves radTrue checked and txtOther unchanged.
			switch(wflink.ResultType)
			{
				case ResultType.RESULT_TYPE_TRUE:
					radTrue.Checked = true;
					break;
				case ResultType.RESULT_TYPE_FALSE:
					radFalse.Checked = true;
					break;
				case ResultType.RESULT_TYPE_OTHER:
					radOther.Checked = true;
					txtOther.Text = wflink.Value;
					break;
				case ResultType.RESULT_TYPE_DEFAULT:
					radDefault.Checked = true;
					break;
			}

			base.BindData();
		}
		public override void UnbindData()
		{
			WorkFlowLinkConstruct wflink = m_OperationManager.CurrentWorkflowLink;

			// Only one button can be checked, so only one branch runs. True and False store "True"
			// and "False" from Boolean's strings, Default stores the localized
			// DECISIONFORM_DEFAULT text, and Other stores txtOther as typed. For example, a link
			// with Value "Retry" and RESULT_TYPE_OTHER binds and unbinds unchanged.
			if(radTrue.Checked)
			{
				wflink.ResultType = ResultType.RESULT_TYPE_TRUE;
				wflink.Value = Boolean.TrueString;
			}
			if(radFalse.Checked)
			{
				wflink.ResultType = ResultType.RESULT_TYPE_FALSE;
				wflink.Value = Boolean.FalseString;
			}
			if(radOther.Checked)
			{
				wflink.ResultType = ResultType.RESULT_TYPE_OTHER;
				wflink.Value = txtOther.Text;
			}
            if(radDefault.Checked)
            {
                wflink.ResultType = ResultType.RESULT_TYPE_DEFAULT;
                wflink.Value = FormResources.DECISIONFORM_DEFAULT;
            }

			base.UnbindData();
		}

		/// <summary>
		/// Disabling keeps the typed text, which is written back only if Other is checked again
		/// before OK.
		/// </summary>
		private void radOther_CheckedChanged(object sender, System.EventArgs e)
		{

			try
			{
				if(!radOther.Checked)
					txtOther.Enabled = false;
				else
					txtOther.Enabled = true;

			}
			catch(Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}

		/// <summary>
		/// btnOK has no DialogResult in the designer, so this handler alone decides. A failed
		/// ValidateData leaves the dialog open and its DialogResult unchanged.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(ValidateData())
				{
					DialogResult = DialogResult.OK;

					Close();
				}
			}
			catch(Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult = DialogResult.Cancel;

				Close();
			}
			catch(Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}
		private void picIcon_Click(object sender, System.EventArgs e)
		{
			try
			{
				HelpManager.OpenTopic(HelpTopics.WorkFlowDecision);			
			}
			catch(Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}

		private void picHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				HelpManager.OpenTopic(HelpTopics.WorkFlowDecision);
			}
			catch(Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecisionForm));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.radTrue = new System.Windows.Forms.RadioButton();
			this.radFalse = new System.Windows.Forms.RadioButton();
			this.radOther = new System.Windows.Forms.RadioButton();
			this.txtOther = new System.Windows.Forms.TextBox();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.radDefault = new System.Windows.Forms.RadioButton();
			this.picHelp = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// radTrue
			// 
			resources.ApplyResources(this.radTrue, "radTrue");
			this.radTrue.Checked = true;
			this.radTrue.Name = "radTrue";
			this.radTrue.TabStop = true;
			this.radTrue.UseVisualStyleBackColor = true;
			// 
			// radFalse
			// 
			resources.ApplyResources(this.radFalse, "radFalse");
			this.radFalse.Name = "radFalse";
			this.radFalse.UseVisualStyleBackColor = true;
			// 
			// radOther
			// 
			resources.ApplyResources(this.radOther, "radOther");
			this.radOther.Name = "radOther";
			this.radOther.UseVisualStyleBackColor = true;
			this.radOther.CheckedChanged += new System.EventHandler(this.radOther_CheckedChanged);
			// 
			// txtOther
			// 
			this.txtOther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtOther, "txtOther");
			this.txtOther.Name = "txtOther";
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
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.SteelBlue;
			this.label1.Name = "label1";
			// 
			// lblCaption
			// 
			resources.ApplyResources(this.lblCaption, "lblCaption");
			this.lblCaption.BackColor = System.Drawing.Color.Transparent;
			this.lblCaption.ForeColor = System.Drawing.Color.DimGray;
			this.lblCaption.Name = "lblCaption";
			// 
			// picIcon
			// 
			resources.ApplyResources(this.picIcon, "picIcon");
			this.picIcon.BackColor = System.Drawing.Color.Transparent;
			this.picIcon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picIcon.Name = "picIcon";
			this.picIcon.TabStop = false;
			this.picIcon.Click += new System.EventHandler(this.picIcon_Click);
			// 
			// radDefault
			// 
			resources.ApplyResources(this.radDefault, "radDefault");
			this.radDefault.Name = "radDefault";
			this.radDefault.UseVisualStyleBackColor = true;
			// 
			// picHelp
			// 
			resources.ApplyResources(this.picHelp, "picHelp");
			this.picHelp.BackColor = System.Drawing.Color.Transparent;
			this.picHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picHelp.Name = "picHelp";
			this.picHelp.TabStop = false;
			this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.picHelp);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// DecisionForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.radDefault);
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.txtOther);
			this.Controls.Add(this.radOther);
			this.Controls.Add(this.radFalse);
			this.Controls.Add(this.radTrue);
			this.Name = "DecisionForm";
			this.pnlHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

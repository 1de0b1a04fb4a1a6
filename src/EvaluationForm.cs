/*
 * A dialog for editing the expression of the current workflow condition item in one of three
 * modes: a simple comparison of two operands, a Boolean workflow variable, or free-form complex
 * text. BindData reads the item's expression, classifies it, and fills the matching controls.
 * UnbindData rebuilds the expression from whichever radio button is checked. The OK button closes
 * the dialog only after ValidateData passes. The expression-builder link writes its result into
 * whichever input last had focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using AutoMate.SMC.GUI;
using AutoMate.Constructs.v11;
using AutoMate.Utilities.v11;
using AutoMate.AutoMate.WFD;
using AutoMate.SMC.Managers;
using FormResources = AutoMate.AutoMate.WFD.Forms.Resources;

namespace AutoMate.WFD.Forms
{
	public class EvaluationForm : FormBase
	{
		private Button btnCancel;
		private Button btnOK;
		protected Panel pnlHeader;
		protected Label lblCaption;
		protected PictureBox picIcon;
		private TextBox txtComplex;
		private RadioButton radSimple;
		private RadioButton radComplex;
		private RadioButton radValue;
		private TextBox txtSimpleParam1;
		private TextBox txtSimpleParam2;
		private ComboBox cboSimpleOperator;
		private LinkLabel lnkExpressionBuilder;
		private ComboBox cboValue;
		protected PictureBox picHelp;
		protected Label label1;
		private Panel panel1;

		/// <summary>
		/// Holds whichever of the four input controls was last entered. The expression builder
		/// writes its result here; while this is null the result goes to txtComplex.
		/// </summary>
		private Control m_LastFocusedTextBox = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		public EvaluationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Picks a default operator so a new item never shows an empty operator box. Indexes 0
			// to 5 must keep the same order as the operator mapping in BindData and UnbindData.
			cboSimpleOperator.SelectedIndex = 0;

			picIcon.Image = Resources.evaluation_64x64;
			picHelp.Image = Resources.help_24x24;
		}
		public override void BindData()
		{
			// Fills the variable list before classifying the expression, so cboValue already holds
			// its items when its Text is set below.
			WorkFlowConditionConstruct wfci = (WorkFlowConditionConstruct)m_OperationManager.CurrentWorkflowItem;

			PopulateVariableList();

			// Order matters: an expression counts as variable mode only if it is not simple, and
			// falls back to complex mode otherwise. An empty expression counts as simple, so a new
			// item opens in simple mode with blank fields.
			if (IsExpressionSimple(wfci.Expression))
			{
				radSimple.Checked = true;

				if (!string.IsNullOrEmpty(wfci.Expression))
				{
					// DetermineOperand tries the two-character operators first, so "a >= b" maps
					// to index 4 and not to "=".
					string operand = DetermineOperand(wfci.Expression);
					if (operand == "=") cboSimpleOperator.SelectedIndex = 0;
					if (operand == "<>") cboSimpleOperator.SelectedIndex = 1;
					if (operand == ">") cboSimpleOperator.SelectedIndex = 2;
					if (operand == "<") cboSimpleOperator.SelectedIndex = 3;
					if (operand == ">=") cboSimpleOperator.SelectedIndex = 4;
					if (operand == "<=") cboSimpleOperator.SelectedIndex = 5;

					// The split uses the same operator order. IsExpressionSimple has already
					// ensured a single comparison, so this yields two parts. Trimming undoes the
					// spaces UnbindData puts around the operator.
					string[] section = SplitExpression(wfci.Expression);
					txtSimpleParam1.Text = section[0].Trim();
					txtSimpleParam2.Text = section[1].Trim();
				}
			}
			else if (IsExpressionVariable(wfci.Expression))
			{
				radValue.Checked = true;
				cboValue.Text = wfci.Expression;
			}
			else
			{
				radComplex.Checked = true;
				txtComplex.Text = wfci.Expression;
			}

			SetVisualStates();
			//call the base class to set the rest of the shared data
			base.BindData();
		}
		public override void UnbindData()
		{
			WorkFlowConditionConstruct wfci = (WorkFlowConditionConstruct)m_OperationManager.CurrentWorkflowItem;

			// Exactly one radio button is expected to be checked, so only one of the three
			// branches writes the expression.
			if (radValue.Checked)
			{
				wfci.Expression = cboValue.Text;
			}

			if (radSimple.Checked)
			{
				string operand = string.Empty;
				switch (cboSimpleOperator.SelectedIndex)
				{
					case 0:
						operand = " = ";
						break;
					case 1:
						operand = " <> ";
						break;
					case 2:
						operand = " > ";
						break;
					case 3:
						operand = " < ";
						break;
					case 4:
						operand = " >= ";
						break;
					case 5:
						operand = " <= ";
						break;
				}

				// Example: "x", index 0 and "5" produce "x = 5". BindData later splits this back
				// into "x" and "5".
				wfci.Expression = txtSimpleParam1.Text + operand + txtSimpleParam2.Text;
			}

			if (radComplex.Checked)
			{
				wfci.Expression = txtComplex.Text;
			}

			//call the base class to unbind shared data
			base.UnbindData();
		}
		public override bool ValidateData()
		{
			// On failure, the method shows one message, moves focus to the first offending control
			// and returns false. Only the first problem is reported.
			bool result = false;

			if(radSimple.Checked)
			{
				//-----------------------------------------------------
				if(string.IsNullOrEmpty(txtSimpleParam1.Text))
				{
					MessageBox.Show(FormResources.CONDITIONFORM_VALIDATIONERROR1);
					txtSimpleParam1.Select();
				}
				else if(string.IsNullOrEmpty(cboSimpleOperator.Text))
				{
					MessageBox.Show(FormResources.CONDITIONFORM_VALIDATIONERROR2);
					cboSimpleOperator.Select();
				}
				else
					result = true;
				
			}
			else if(radComplex.Checked)
			{
				//------------------------------------------------------
				if(string.IsNullOrEmpty(txtComplex.Text))
				{
					MessageBox.Show(FormResources.CONDITIONFORM_VALIDATIONERROR3);
					txtComplex.Select();
				}
				else
					result = true;

			}
			else if(radValue.Checked)
			{
				if (string.IsNullOrEmpty(cboValue.Text))
				{
					MessageBox.Show(FormResources.CONDITIONFORM_VALIDATIONERROR4);
					cboValue.Select();
				}
				else
					result = true;
			}

			return result;
		}

		private bool IsExpressionSimple(string Expression)
		{
			//empty expression is considered simple..
			if (string.IsNullOrEmpty(Expression))
				return true;

			//if there is only 1 evaluation operand and no math operands
			else if (CountEvaluationOperands(Expression) == 1 && CountMathOperands(Expression) == 0)
			{
				return true;
			}
			else
				return false;
		}
		private bool IsExpressionVariable(string Expression)
		{
			//IsValidVariableName checks to see if a variable name exists in the dictionary
			//of the workflow. For this check to work properly it must have one complete word
			//not wrapped in quotes...otherwise it will be considered a constant text string.

			return m_OperationManager.IsValidVariableName(Expression);
		}
		/// <summary>
		/// Enables only the controls of the checked mode. It is called after binding and whenever a
		/// radio button becomes checked.
		/// </summary>
		private void SetVisualStates()
		{
			txtSimpleParam1.Enabled = radSimple.Checked;
			cboSimpleOperator.Enabled = radSimple.Checked;
			txtSimpleParam2.Enabled = radSimple.Checked;

			txtComplex.Enabled = radComplex.Checked;

			cboValue.Enabled = radValue.Checked;
		}
		private void PopulateVariableList()
		{
			WorkFlowConstruct wfc = m_OperationManager.CurrentWorkflow;

			// Clears the list first so binding again does not duplicate entries. Only Boolean
			// variables are offered, since a variable on its own must evaluate to true or false.
			cboValue.Items.Clear();

			foreach (VariableConstruct vc in wfc.Variables)
			{
				if (vc.DataType == GlobalDataType.Boolean)
				{
					cboValue.Items.Add(vc.Name);
				}
			}
		}
		private int CountEvaluationOperands(string Expression)
		{
			//use a while loop to count backwards until it searches the entire string
			//remove each occurence as it counts the operand
			//subtract 1 from the total count at the end to get the actual # of operands

			if (string.IsNullOrEmpty(Expression)) return 0;

			int result = 0;
			List<string> ops = new List<string>();
			ops.Add("<>");
			ops.Add(">=");
			ops.Add("<=");
			ops.Add("=");
			ops.Add(">");
			ops.Add("<");

			// Each occurrence is removed once counted, and compound operators come first. This
			// keeps the "=" inside ">=" from being counted again. Trace for "a >= b": "<>" gives
			// 0. ">=" is found and removed, giving 1. The rest find nothing in "a  b", so the
			// total is 1.
			foreach (string op in ops)
			{
				int pos = -1;
				do
				{
					pos = Expression.LastIndexOf(op);
					if (pos != -1) Expression = Expression.Remove(pos, op.Length);
					// The counter rises once more on the final failed search, and the decrement
					// after the loop cancels that extra step.
					result++;
				} while (pos != -1);
				result--;
			}

			return result;
		}
		private int CountMathOperands(string Expression)
		{
			//use a while loop to count backwards until it searches the entire string
			//remove each occurence as it counts the operand
			//subtract 1 from the total count at the end to get the actual # of operands

			if (string.IsNullOrEmpty(Expression)) return 0;

			int result = 0;
			List<string> ops = new List<string>();
			ops.Add("+");
			ops.Add("-");
			ops.Add("*");
			ops.Add("/");

			foreach (string op in ops)
			{
				int pos = -1;
				do
				{
					// Same counting scheme as CountEvaluationOperands, applied to the four
					// arithmetic symbols.
					pos = Expression.LastIndexOf(op);
					if (pos != -1) Expression = Expression.Remove(pos, op.Length);
					result++;
				} while (pos != -1);
				result--;
			}

			return result;
		}
		private string DetermineOperand(string Expression)
		{
			List<string> ops = new List<string>();
			ops.Add("<>");
			ops.Add(">=");
			ops.Add("<=");
			ops.Add("=");
			ops.Add(">");
			ops.Add("<");

			foreach (string op in ops)
			{
				// The first operator in list order that occurs anywhere wins. Returns an empty
				// string when none is found, which leaves the combo box selection unchanged.
				if (Expression.IndexOf(op) > -1) return op;
			}

			return string.Empty;
		}
		private string[] SplitExpression(string Expression)
		{
			List<string> ops = new List<string>();
			ops.Add("<>");
			ops.Add(">=");
			ops.Add("<=");
			ops.Add("=");
			ops.Add(">");
			ops.Add("<");

			foreach (string op in ops)
			{
				if (Expression.IndexOf(op) > -1)
				{
					// Splits on every occurrence of the chosen operator, so the number of parts
					// grows with repeated occurrences.
					return Expression.Split(new string[] { op }, StringSplitOptions.None);
				}
			}
			return null;
		}

		private void txtSimpleParam1_Enter(object sender, System.EventArgs e)
		{
			try
			{
				// Recording the control here lets the expression builder result replace this
				// field's text.
				m_LastFocusedTextBox = txtSimpleParam1;
			}
			catch (Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}
		private void txtSimpleParam2_Enter(object sender, System.EventArgs e)
		{
			try
			{
				m_LastFocusedTextBox = txtSimpleParam2;
			}
			catch (Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}
		private void txtComplex_Enter(object sender, System.EventArgs e)
		{
			try
			{
				m_LastFocusedTextBox = txtComplex;
			}
			catch (Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}
		private void cboValue_Enter(object sender, System.EventArgs e)
		{
			try
			{
				m_LastFocusedTextBox = cboValue;
			}
			catch (Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}
		private void radSimple_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// CheckedChanged fires for both the button losing the check and the one gaining
				// it. The guard makes only the newly checked button act. Select then moves focus,
				// which runs the Enter handler and updates m_LastFocusedTextBox.
				if(radSimple.Checked)
				{
					SetVisualStates();
					txtSimpleParam1.Select();
				}
			}
			catch(Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}
		private void radComplex_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(radComplex.Checked)
				{
					SetVisualStates();
					txtComplex.Select();
				}
			}
			catch(Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}
		private void radValue_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radValue.Checked)
				{
					SetVisualStates();
					cboValue.Select();
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}
		private void lnkExpressionBuilder_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// The builder always starts from txtComplex.Text, whichever field will receive the
				// result. An empty result leaves every field unchanged.
				string result = m_OperationManager.ShowExpressionBuilder(txtComplex.Text, this);

				if (!string.IsNullOrEmpty(result))
				{
					if (m_LastFocusedTextBox == null)
						txtComplex.Text = result;
					else
						m_LastFocusedTextBox.Text = result;
				}
			}
			catch(Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}
		
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog stays open when validation fails, so the user can correct the field
				// that ValidateData focused.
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
				// Also set by the designer on btnCancel, and the form's CancelButton routes Esc to
				// this button.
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
				// The icon and the help picture open the same help topic.
				HelpManager.OpenTopic(HelpTopics.WorkFlowEvaluation);
			}
			catch(Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}
		private void picHelp_Click(object sender, EventArgs e)
		{
			try
			{
				HelpManager.OpenTopic(HelpTopics.WorkFlowEvaluation);
			}
			catch(Exception ex)
			{
				ExceptionManager.HandleException("Automate WFD 2022", ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not during
			// finalization.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvaluationForm));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cboValue = new System.Windows.Forms.ComboBox();
			this.txtComplex = new System.Windows.Forms.TextBox();
			this.radComplex = new System.Windows.Forms.RadioButton();
			this.cboSimpleOperator = new System.Windows.Forms.ComboBox();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.radSimple = new System.Windows.Forms.RadioButton();
			this.radValue = new System.Windows.Forms.RadioButton();
			this.txtSimpleParam1 = new System.Windows.Forms.TextBox();
			this.txtSimpleParam2 = new System.Windows.Forms.TextBox();
			this.lnkExpressionBuilder = new System.Windows.Forms.LinkLabel();
			this.picHelp = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
			this.panel1.SuspendLayout();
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
			// cboValue
			// 
			resources.ApplyResources(this.cboValue, "cboValue");
			this.cboValue.FormattingEnabled = true;
			this.cboValue.Name = "cboValue";
			this.cboValue.Enter += new System.EventHandler(this.cboValue_Enter);
			// 
			// txtComplex
			// 
			this.txtComplex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtComplex, "txtComplex");
			this.txtComplex.Name = "txtComplex";
			this.txtComplex.Enter += new System.EventHandler(this.txtComplex_Enter);
			// 
			// radComplex
			// 
			resources.ApplyResources(this.radComplex, "radComplex");
			this.radComplex.Name = "radComplex";
			this.radComplex.TabStop = true;
			this.radComplex.UseVisualStyleBackColor = true;
			this.radComplex.CheckedChanged += new System.EventHandler(this.radComplex_CheckedChanged);
			// 
			// cboSimpleOperator
			// 
			this.cboSimpleOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboSimpleOperator, "cboSimpleOperator");
			this.cboSimpleOperator.FormattingEnabled = true;
			this.cboSimpleOperator.Items.AddRange(new object[] {
            resources.GetString("cboSimpleOperator.Items"),
            resources.GetString("cboSimpleOperator.Items1"),
            resources.GetString("cboSimpleOperator.Items2"),
            resources.GetString("cboSimpleOperator.Items3"),
            resources.GetString("cboSimpleOperator.Items4"),
            resources.GetString("cboSimpleOperator.Items5")});
			this.cboSimpleOperator.Name = "cboSimpleOperator";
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
			this.label1.ForeColor = System.Drawing.Color.SteelBlue;
			this.label1.Name = "label1";
			// 
			// lblCaption
			// 
			resources.ApplyResources(this.lblCaption, "lblCaption");
			this.lblCaption.ForeColor = System.Drawing.Color.DimGray;
			this.lblCaption.Name = "lblCaption";
			// 
			// picIcon
			// 
			resources.ApplyResources(this.picIcon, "picIcon");
			this.picIcon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picIcon.Name = "picIcon";
			this.picIcon.TabStop = false;
			this.picIcon.Click += new System.EventHandler(this.picIcon_Click);
			// 
			// radSimple
			// 
			resources.ApplyResources(this.radSimple, "radSimple");
			this.radSimple.Checked = true;
			this.radSimple.Name = "radSimple";
			this.radSimple.TabStop = true;
			this.radSimple.UseVisualStyleBackColor = true;
			this.radSimple.CheckedChanged += new System.EventHandler(this.radSimple_CheckedChanged);
			// 
			// radValue
			// 
			resources.ApplyResources(this.radValue, "radValue");
			this.radValue.Name = "radValue";
			this.radValue.TabStop = true;
			this.radValue.UseVisualStyleBackColor = true;
			this.radValue.CheckedChanged += new System.EventHandler(this.radValue_CheckedChanged);
			// 
			// txtSimpleParam1
			// 
			this.txtSimpleParam1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtSimpleParam1, "txtSimpleParam1");
			this.txtSimpleParam1.Name = "txtSimpleParam1";
			this.txtSimpleParam1.Enter += new System.EventHandler(this.txtSimpleParam1_Enter);
			// 
			// txtSimpleParam2
			// 
			this.txtSimpleParam2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtSimpleParam2, "txtSimpleParam2");
			this.txtSimpleParam2.Name = "txtSimpleParam2";
			this.txtSimpleParam2.Enter += new System.EventHandler(this.txtSimpleParam2_Enter);
			// 
			// lnkExpressionBuilder
			// 
			resources.ApplyResources(this.lnkExpressionBuilder, "lnkExpressionBuilder");
			this.lnkExpressionBuilder.Name = "lnkExpressionBuilder";
			this.lnkExpressionBuilder.TabStop = true;
			this.lnkExpressionBuilder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkExpressionBuilder_LinkClicked);
			// 
			// picHelp
			// 
			resources.ApplyResources(this.picHelp, "picHelp");
			this.picHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picHelp.Name = "picHelp";
			this.picHelp.TabStop = false;
			this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.picHelp);
			this.panel1.Controls.Add(this.lnkExpressionBuilder);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// EvaluationForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.cboValue);
			this.Controls.Add(this.txtComplex);
			this.Controls.Add(this.radComplex);
			this.Controls.Add(this.cboSimpleOperator);
			this.Controls.Add(this.txtSimpleParam2);
			this.Controls.Add(this.txtSimpleParam1);
			this.Controls.Add(this.radValue);
			this.Controls.Add(this.radSimple);
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.panel1);
			this.Name = "EvaluationForm";
			this.pnlHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

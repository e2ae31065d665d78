/*
 * A modal disclaimer dialog that shows its text read-only inside a group box and hands the caller
 * OK or Cancel, depending on which button ends it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace App
{
	/// <summary>
	/// Accept returns OK. Decline and Esc return Cancel through the button's DialogResult and
	/// CancelButton. Enter triggers Accept.
	/// </summary>
	internal sealed class DisclaimerForm : Form
	{
		private GroupBox groupBox1;
		private RichTextBox richTextBox1;
		private Button btnAccept;
		private Button btnDecline;

		private IContainer components = null;

		public DisclaimerForm()
		{
			InitializeComponent();
		}

		private void btnAccept_Click(object sender, EventArgs e)
		{
			// Accept has no DialogResult of its own, so OK is set here; Close then ends the form.
			DialogResult = DialogResult.OK;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DisclaimerForm));
			this.groupBox1 = new GroupBox();
			this.richTextBox1 = new RichTextBox();
			this.btnAccept = new Button();
			this.btnDecline = new Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.richTextBox1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// richTextBox1
			// 
			resources.ApplyResources(this.richTextBox1, "richTextBox1");
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			// 
			// btnAccept
			// 
			resources.ApplyResources(this.btnAccept, "btnAccept");
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.UseVisualStyleBackColor = true;
			this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
			// 
			// btnDecline
			// 
			resources.ApplyResources(this.btnDecline, "btnDecline");
			this.btnDecline.DialogResult = DialogResult.Cancel;
			this.btnDecline.Name = "btnDecline";
			this.btnDecline.UseVisualStyleBackColor = true;
			// 
			// DisclaimerForm
			// 
			this.AcceptButton = this.btnAccept;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnDecline;
			this.Controls.Add(this.btnDecline);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.groupBox1);
			this.Name = "DisclaimerForm";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

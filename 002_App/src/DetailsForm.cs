using System;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Modal-style dialog that shows error details in a read-only box; it is fixed-size and cannot
	/// be minimised or maximised.
	/// </summary>
	public sealed class DetailsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button obtn_Ok;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RichTextBox otxt_Details;

		private string _details;
		
		/// <summary>
		/// The Constructor of the Exception Details Window
		/// </summary>
		/// <param name="details">Details of the exception to be displayed</param>
		public DetailsForm(string details)
		{
			InitializeComponent();
			// Only stored here; the text box is filled on Load, so a later change to Details is
			// not shown.
			Details = details;
		}
		/// <summary>
		/// Details of the Exception
		/// </summary>
		public string Details
		{
			get{return _details;}
			set{_details=value;}
		}

		/// <summary>
		/// Fills the title and the details text when the window is loaded
		/// </summary>
		/// <param name="sender">Sender form</param>
		/// <param name="e">Load event arguments</param>
		private void DetailsForm_Load(object sender, EventArgs e)
		{
			// The string from StringTable is used as a format with two slots: product name, then
			// product version.
			this.Text=string.Format(StringTable.ReadString(8635), Application.ProductName, Application.ProductVersion);
			// The text opens with a blank line, then name and OS version run together with no
			// separator before the details.
			string details=string.Concat(Environment.NewLine, Application.ProductName, Environment.OSVersion.ToString(), Details);
			otxt_Details.Text=details;
		}

		/// <summary>
		/// Close button clicked
		/// </summary>
		/// <param name="sender">Okay button sender</param>
		/// <param name="e">Okay button event arguments</param>
		private void obtn_Ok_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not from the
			// finaliser.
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
		private System.ComponentModel.IContainer components = null;
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsForm));
			panel1 = new System.Windows.Forms.Panel();
			label1 = new System.Windows.Forms.Label();
			obtn_Ok = new System.Windows.Forms.Button();
			groupBox1 = new System.Windows.Forms.GroupBox();
			otxt_Details = new System.Windows.Forms.RichTextBox();
			panel1.SuspendLayout();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(panel1, "panel1");
			panel1.BackColor = System.Drawing.Color.White;
			panel1.Controls.Add(label1);
			panel1.Name = "panel1";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.ForeColor = System.Drawing.Color.Maroon;
			label1.Name = "label1";
			// 
			// obtn_Ok
			// 
			resources.ApplyResources(obtn_Ok, "obtn_Ok");
			obtn_Ok.Name = "obtn_Ok";
			obtn_Ok.UseVisualStyleBackColor = true;
			obtn_Ok.Click += new System.EventHandler(obtn_Ok_Click);
			// 
			// groupBox1
			// 
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(otxt_Details);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// otxt_Details
			// 
			resources.ApplyResources(otxt_Details, "otxt_Details");
			otxt_Details.BorderStyle = System.Windows.Forms.BorderStyle.None;
			otxt_Details.Name = "otxt_Details";
			otxt_Details.ReadOnly = true;
			// 
			// DetailsForm
			// 
			AcceptButton = obtn_Ok;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(groupBox1);
			Controls.Add(obtn_Ok);
			Controls.Add(panel1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Name = "DetailsForm";
			MaximizeBox = false;
			MinimizeBox = false;
			Load += new System.EventHandler(DetailsForm_Load);
			panel1.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}

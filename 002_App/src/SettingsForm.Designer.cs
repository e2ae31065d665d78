#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Beldelix.DataExport.Mt4;

#endregion

namespace App
{
	/// <summary>
	/// SharpDevelop generated partial class for 'SettingsForm.Designer.cs'.
	/// You can make additional partial classes for this class.
	/// </summary>
	public sealed partial class SettingsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.TabPage tabMt4;
		private System.Windows.Forms.GroupBox grpMt4Terminal;
		private System.Windows.Forms.Label lblMt4Dir;
		private System.Windows.Forms.Button btnMt4Select;
		private System.Windows.Forms.Button btnMt4Browse;
		private System.Windows.Forms.Label lblMt4Exe;
		private System.Windows.Forms.Label lblMt4DirCaption;
		private System.Windows.Forms.Label lblMt4ExeCaption;
		private System.Windows.Forms.GroupBox grpOutput;
		private System.Windows.Forms.Label lblOutputNote;
		private System.Windows.Forms.Button btnOutputDirectoryBrowse;
		private System.Windows.Forms.TextBox txtOutputDirectory;
		private System.Windows.Forms.Label lblOutputDirectory;
		private System.Windows.Forms.GroupBox grpProxy;
		private System.Windows.Forms.TextBox txtProxyDomain;
		private System.Windows.Forms.Label lblProxyDomain;
		private System.Windows.Forms.Label lblProxyTestResult;
		private System.Windows.Forms.Button btnProxyTest;
		private System.Windows.Forms.TextBox txtProxyPassword;
		private System.Windows.Forms.TextBox txtProxyUsername;
		private System.Windows.Forms.TextBox txtProxyPort;
		private System.Windows.Forms.TextBox txtProxyHost;
		private System.Windows.Forms.CheckBox chkUseProxy;
		private System.Windows.Forms.Label lblProxyHost;
		private System.Windows.Forms.Label lblProxyPort;
		private System.Windows.Forms.Label lblProxyUsername;
		private System.Windows.Forms.Label lblProxyPassword;
		private System.Windows.Forms.Label lblMt4Note;
		private System.Windows.Forms.Button btnMt4Edit;
		private System.Windows.Forms.Label lblMt4ExpertDir;
		private System.Windows.Forms.Label lblMt4ExpertDirCaption;
		private System.Windows.Forms.GroupBox grpHistoryCenter;
		private System.Windows.Forms.TextBox txtHistoryCenterDirectory;
		private System.Windows.Forms.Label lblHistoryCenterDirectory;
		private System.Windows.Forms.CheckBox chkHistoryCenter;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.grpOutput = new System.Windows.Forms.GroupBox();
			this.lblOutputNote = new System.Windows.Forms.Label();
			this.btnOutputDirectoryBrowse = new System.Windows.Forms.Button();
			this.txtOutputDirectory = new System.Windows.Forms.TextBox();
			this.lblOutputDirectory = new System.Windows.Forms.Label();
			this.grpProxy = new System.Windows.Forms.GroupBox();
			this.txtProxyDomain = new System.Windows.Forms.TextBox();
			this.lblProxyDomain = new System.Windows.Forms.Label();
			this.lblProxyTestResult = new System.Windows.Forms.Label();
			this.btnProxyTest = new System.Windows.Forms.Button();
			this.txtProxyPassword = new System.Windows.Forms.TextBox();
			this.txtProxyUsername = new System.Windows.Forms.TextBox();
			this.txtProxyPort = new System.Windows.Forms.TextBox();
			this.txtProxyHost = new System.Windows.Forms.TextBox();
			this.chkUseProxy = new System.Windows.Forms.CheckBox();
			this.lblProxyHost = new System.Windows.Forms.Label();
			this.lblProxyPort = new System.Windows.Forms.Label();
			this.lblProxyUsername = new System.Windows.Forms.Label();
			this.lblProxyPassword = new System.Windows.Forms.Label();
			this.tabMt4 = new System.Windows.Forms.TabPage();
			this.grpHistoryCenter = new System.Windows.Forms.GroupBox();
			this.chkHistoryCenter = new System.Windows.Forms.CheckBox();
			this.txtHistoryCenterDirectory = new System.Windows.Forms.TextBox();
			this.lblHistoryCenterDirectory = new System.Windows.Forms.Label();
			this.grpMt4Terminal = new System.Windows.Forms.GroupBox();
			this.btnMt4Edit = new System.Windows.Forms.Button();
			this.lblMt4ExpertDir = new System.Windows.Forms.Label();
			this.lblMt4Dir = new System.Windows.Forms.Label();
			this.lblMt4DirCaption = new System.Windows.Forms.Label();
			this.lblMt4ExpertDirCaption = new System.Windows.Forms.Label();
			this.lblMt4Note = new System.Windows.Forms.Label();
			this.btnMt4Select = new System.Windows.Forms.Button();
			this.btnMt4Browse = new System.Windows.Forms.Button();
			this.lblMt4Exe = new System.Windows.Forms.Label();
			this.lblMt4ExeCaption = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.tabControl.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.grpOutput.SuspendLayout();
			this.grpProxy.SuspendLayout();
			this.tabMt4.SuspendLayout();
			this.grpHistoryCenter.SuspendLayout();
			this.grpMt4Terminal.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			resources.ApplyResources(this.tabControl, StringTable.ReadString(1970));
			this.tabControl.Controls.Add(this.tabGeneral);
			this.tabControl.Controls.Add(this.tabMt4);
			this.tabControl.Name = StringTable.ReadString(1970);
			this.tabControl.SelectedIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.grpOutput);
			resources.ApplyResources(this.tabGeneral, StringTable.ReadString(1993));
			this.tabGeneral.Name = StringTable.ReadString(1993);
			this.tabGeneral.UseVisualStyleBackColor = true;
			// 
			// grpOutput
			// 
			resources.ApplyResources(this.grpOutput, StringTable.ReadString(20));
			this.grpOutput.Controls.Add(this.lblOutputNote);
			this.grpOutput.Controls.Add(this.btnOutputDirectoryBrowse);
			this.grpOutput.Controls.Add(this.txtOutputDirectory);
			this.grpOutput.Controls.Add(this.lblOutputDirectory);
			this.grpOutput.Controls.Add(this.grpProxy);
			this.grpOutput.Name = StringTable.ReadString(20);
			this.grpOutput.TabStop = false;
			// 
			// lblOutputNote
			// 
			resources.ApplyResources(this.lblOutputNote, StringTable.ReadString(275));
			this.lblOutputNote.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblOutputNote.Name = StringTable.ReadString(275);
			// 
			// btnOutputDirectoryBrowse
			// 
			resources.ApplyResources(this.btnOutputDirectoryBrowse, StringTable.ReadString(38954));
			this.btnOutputDirectoryBrowse.Name = StringTable.ReadString(38954);
			this.btnOutputDirectoryBrowse.UseVisualStyleBackColor = true;
			this.btnOutputDirectoryBrowse.Click += new System.EventHandler(this.BtnOutputDirectoryBrowseClick);
			// 
			// txtOutputDirectory
			// 
			resources.ApplyResources(this.txtOutputDirectory, StringTable.ReadString(38999));
			this.txtOutputDirectory.Name = StringTable.ReadString(38999);
			// 
			// lblOutputDirectory
			// 
			resources.ApplyResources(this.lblOutputDirectory, StringTable.ReadString(433));
			this.lblOutputDirectory.Name = StringTable.ReadString(433);
			// 
			// grpProxy
			// 
			resources.ApplyResources(this.grpProxy, StringTable.ReadString(1951));
			this.grpProxy.Controls.Add(this.txtProxyDomain);
			this.grpProxy.Controls.Add(this.lblProxyDomain);
			this.grpProxy.Controls.Add(this.lblProxyTestResult);
			this.grpProxy.Controls.Add(this.btnProxyTest);
			this.grpProxy.Controls.Add(this.txtProxyPassword);
			this.grpProxy.Controls.Add(this.txtProxyUsername);
			this.grpProxy.Controls.Add(this.txtProxyPort);
			this.grpProxy.Controls.Add(this.txtProxyHost);
			this.grpProxy.Controls.Add(this.chkUseProxy);
			this.grpProxy.Controls.Add(this.lblProxyHost);
			this.grpProxy.Controls.Add(this.lblProxyPort);
			this.grpProxy.Controls.Add(this.lblProxyUsername);
			this.grpProxy.Controls.Add(this.lblProxyPassword);
			this.grpProxy.Name = StringTable.ReadString(1951);
			this.grpProxy.TabStop = false;
			// 
			// txtProxyDomain
			// 
			resources.ApplyResources(this.txtProxyDomain, StringTable.ReadString(39032));
			this.txtProxyDomain.Name = StringTable.ReadString(39032);
			// 
			// lblProxyDomain
			// 
			resources.ApplyResources(this.lblProxyDomain, StringTable.ReadString(193));
			this.lblProxyDomain.Name = StringTable.ReadString(193);
			// 
			// lblProxyTestResult
			// 
			resources.ApplyResources(this.lblProxyTestResult, StringTable.ReadString(39061));
			this.lblProxyTestResult.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblProxyTestResult.Name = StringTable.ReadString(39061);
			// 
			// btnProxyTest
			// 
			resources.ApplyResources(this.btnProxyTest, StringTable.ReadString(39088));
			this.btnProxyTest.Name = StringTable.ReadString(39088);
			this.btnProxyTest.UseVisualStyleBackColor = true;
			this.btnProxyTest.Click += new System.EventHandler(this.BtnProxyTestClick);
			// 
			// txtProxyPassword
			// 
			resources.ApplyResources(this.txtProxyPassword, StringTable.ReadString(39103));
			this.txtProxyPassword.Name = StringTable.ReadString(39103);
			// 
			// txtProxyUsername
			// 
			resources.ApplyResources(this.txtProxyUsername, StringTable.ReadString(39136));
			this.txtProxyUsername.Name = StringTable.ReadString(39136);
			// 
			// txtProxyPort
			// 
			resources.ApplyResources(this.txtProxyPort, StringTable.ReadString(39169));
			this.txtProxyPort.Name = StringTable.ReadString(39169);
			// 
			// txtProxyHost
			// 
			resources.ApplyResources(this.txtProxyHost, StringTable.ReadString(39194));
			this.txtProxyHost.Name = StringTable.ReadString(39194);
			// 
			// chkUseProxy
			// 
			resources.ApplyResources(this.chkUseProxy, StringTable.ReadString(39223));
			this.chkUseProxy.Name = StringTable.ReadString(39223);
			this.chkUseProxy.UseVisualStyleBackColor = true;
			this.chkUseProxy.Click += new System.EventHandler(this.ChkUseProxyClick);
			// 
			// lblProxyHost
			// 
			resources.ApplyResources(this.lblProxyHost, StringTable.ReadString(236));
			this.lblProxyHost.Name = StringTable.ReadString(236);
			// 
			// lblProxyPort
			// 
			resources.ApplyResources(this.lblProxyPort, StringTable.ReadString(394));
			this.lblProxyPort.Name = StringTable.ReadString(394);
			// 
			// lblProxyUsername
			// 
			resources.ApplyResources(this.lblProxyUsername, StringTable.ReadString(407));
			this.lblProxyUsername.Name = StringTable.ReadString(407);
			// 
			// lblProxyPassword
			// 
			resources.ApplyResources(this.lblProxyPassword, StringTable.ReadString(420));
			this.lblProxyPassword.Name = StringTable.ReadString(420);
			// 
			// tabMt4
			// 
			this.tabMt4.Controls.Add(this.grpHistoryCenter);
			this.tabMt4.Controls.Add(this.grpMt4Terminal);
			resources.ApplyResources(this.tabMt4, StringTable.ReadString(18111));
			this.tabMt4.Name = StringTable.ReadString(18111);
			this.tabMt4.UseVisualStyleBackColor = true;
			// 
			// grpHistoryCenter
			// 
			resources.ApplyResources(this.grpHistoryCenter, StringTable.ReadString(2957));
			this.grpHistoryCenter.Controls.Add(this.chkHistoryCenter);
			this.grpHistoryCenter.Controls.Add(this.txtHistoryCenterDirectory);
			this.grpHistoryCenter.Controls.Add(this.lblHistoryCenterDirectory);
			this.grpHistoryCenter.Name = StringTable.ReadString(2957);
			this.grpHistoryCenter.TabStop = false;
			// 
			// chkHistoryCenter
			// 
			resources.ApplyResources(this.chkHistoryCenter, StringTable.ReadString(39244));
			this.chkHistoryCenter.Name = StringTable.ReadString(39244);
			this.chkHistoryCenter.UseVisualStyleBackColor = true;
			// 
			// txtHistoryCenterDirectory
			// 
			resources.ApplyResources(this.txtHistoryCenterDirectory, StringTable.ReadString(39263));
			this.txtHistoryCenterDirectory.Name = StringTable.ReadString(39263);
			// 
			// lblHistoryCenterDirectory
			// 
			resources.ApplyResources(this.lblHistoryCenterDirectory, StringTable.ReadString(249));
			this.lblHistoryCenterDirectory.Name = StringTable.ReadString(249);
			// 
			// grpMt4Terminal
			// 
			resources.ApplyResources(this.grpMt4Terminal, StringTable.ReadString(39));
			this.grpMt4Terminal.Controls.Add(this.btnMt4Edit);
			this.grpMt4Terminal.Controls.Add(this.lblMt4ExpertDir);
			this.grpMt4Terminal.Controls.Add(this.lblMt4Dir);
			this.grpMt4Terminal.Controls.Add(this.lblMt4DirCaption);
			this.grpMt4Terminal.Controls.Add(this.lblMt4ExpertDirCaption);
			this.grpMt4Terminal.Controls.Add(this.lblMt4Note);
			this.grpMt4Terminal.Controls.Add(this.btnMt4Select);
			this.grpMt4Terminal.Controls.Add(this.btnMt4Browse);
			this.grpMt4Terminal.Controls.Add(this.lblMt4Exe);
			this.grpMt4Terminal.Controls.Add(this.lblMt4ExeCaption);
			this.grpMt4Terminal.Name = StringTable.ReadString(39);
			this.grpMt4Terminal.TabStop = false;
			// 
			// btnMt4Edit
			// 
			resources.ApplyResources(this.btnMt4Edit, StringTable.ReadString(39298));
			this.btnMt4Edit.Name = StringTable.ReadString(39298);
			this.btnMt4Edit.UseVisualStyleBackColor = true;
			this.btnMt4Edit.Click += new System.EventHandler(this.BtnMt4EditClick);
			// 
			// lblMt4ExpertDir
			// 
			this.lblMt4ExpertDir.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			resources.ApplyResources(this.lblMt4ExpertDir, StringTable.ReadString(39343));
			this.lblMt4ExpertDir.Name = StringTable.ReadString(39343);
			// 
			// lblMt4Dir
			// 
			resources.ApplyResources(this.lblMt4Dir, StringTable.ReadString(17779));
			this.lblMt4Dir.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblMt4Dir.Name = StringTable.ReadString(17779);
			// 
			// lblMt4DirCaption
			// 
			resources.ApplyResources(this.lblMt4DirCaption, StringTable.ReadString(11120));
			this.lblMt4DirCaption.Name = StringTable.ReadString(11120);
			// 
			// lblMt4ExpertDirCaption
			// 
			resources.ApplyResources(this.lblMt4ExpertDirCaption, StringTable.ReadString(221));
			this.lblMt4ExpertDirCaption.Name = StringTable.ReadString(221);
			// 
			// lblMt4Note
			// 
			this.lblMt4Note.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			resources.ApplyResources(this.lblMt4Note, StringTable.ReadString(262));
			this.lblMt4Note.Name = StringTable.ReadString(262);
			// 
			// btnMt4Select
			// 
			resources.ApplyResources(this.btnMt4Select, StringTable.ReadString(17812));
			this.btnMt4Select.Name = StringTable.ReadString(17812);
			this.btnMt4Select.UseVisualStyleBackColor = true;
			this.btnMt4Select.Click += new System.EventHandler(this.BtnMt4SelectClick);
			// 
			// btnMt4Browse
			// 
			resources.ApplyResources(this.btnMt4Browse, StringTable.ReadString(17849));
			this.btnMt4Browse.Name = StringTable.ReadString(17849);
			this.btnMt4Browse.UseVisualStyleBackColor = true;
			this.btnMt4Browse.Click += new System.EventHandler(this.BtnMt4BrowseClick);
			// 
			// lblMt4Exe
			// 
			resources.ApplyResources(this.lblMt4Exe, StringTable.ReadString(17888));
			this.lblMt4Exe.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblMt4Exe.Name = StringTable.ReadString(17888);
			// 
			// lblMt4ExeCaption
			// 
			resources.ApplyResources(this.lblMt4ExeCaption, StringTable.ReadString(17921));
			this.lblMt4ExeCaption.Name = StringTable.ReadString(17921);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, StringTable.ReadString(446));
			this.btnOK.Name = StringTable.ReadString(446);
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.OkButtonClick);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, StringTable.ReadString(1478));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = StringTable.ReadString(1478);
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// SettingsForm
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, StringTable.ReadString(457));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = StringTable.ReadString(39370);
			this.Load += new System.EventHandler(this.SettingsFormLoad);
			this.tabControl.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.grpOutput.ResumeLayout(false);
			this.grpOutput.PerformLayout();
			this.grpProxy.ResumeLayout(false);
			this.grpProxy.PerformLayout();
			this.tabMt4.ResumeLayout(false);
			this.grpHistoryCenter.ResumeLayout(false);
			this.grpHistoryCenter.PerformLayout();
			this.grpMt4Terminal.ResumeLayout(false);
			this.grpMt4Terminal.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

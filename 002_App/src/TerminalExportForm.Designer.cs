namespace App
{
    partial class TerminalExportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalExportForm));
            this.groupBoxSources = new System.Windows.Forms.GroupBox();
            this.lblCurrentTerminalLocation = new System.Windows.Forms.Label();
            this.txtCurrentTerminalLocation = new System.Windows.Forms.TextBox();
            this.listViewMt4Terminals = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxSources.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSources
            // 
            resources.ApplyResources(this.groupBoxSources, "groupBoxSources");
            this.groupBoxSources.Controls.Add(this.lblCurrentTerminalLocation);
            this.groupBoxSources.Controls.Add(this.txtCurrentTerminalLocation);
            this.groupBoxSources.Controls.Add(this.listViewMt4Terminals);
            this.groupBoxSources.Name = "groupBoxSources";
            this.groupBoxSources.TabStop = false;
            // 
            // lblCurrentTerminalLocation
            // 
            resources.ApplyResources(this.lblCurrentTerminalLocation, "lblCurrentTerminalLocation");
            this.lblCurrentTerminalLocation.Name = "lblCurrentTerminalLocation";
            // 
            // txtCurrentTerminalLocation
            // 
            resources.ApplyResources(this.txtCurrentTerminalLocation, "txtCurrentTerminalLocation");
            this.txtCurrentTerminalLocation.Name = "txtCurrentTerminalLocation";
            // 
            // listViewMt4Terminals
            // 
            resources.ApplyResources(this.listViewMt4Terminals, "listViewMt4Terminals");
            this.listViewMt4Terminals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLocation});
            this.listViewMt4Terminals.FullRowSelect = true;
            this.listViewMt4Terminals.HideSelection = false;
            this.listViewMt4Terminals.MultiSelect = false;
            this.listViewMt4Terminals.Name = "listViewMt4Terminals";
            this.listViewMt4Terminals.UseCompatibleStateImageBehavior = false;
            this.listViewMt4Terminals.View = System.Windows.Forms.View.Details;
            this.listViewMt4Terminals.SelectedIndexChanged += new System.EventHandler(this.listViewMt4Terminals_SelectedIndexChanged);
            this.listViewMt4Terminals.DoubleClick += new System.EventHandler(this.listViewMt4Terminals_DoubleClick);
            // 
            // columnHeaderLocation
            // 
            resources.ApplyResources(this.columnHeaderLocation, "columnHeaderLocation");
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
            // 
            // TerminalExportForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxSources);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TerminalExportForm";
            this.groupBoxSources.ResumeLayout(false);
            this.groupBoxSources.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSources;
        private System.Windows.Forms.ListView listViewMt4Terminals;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColumnHeader columnHeaderLocation;
        private System.Windows.Forms.Label lblCurrentTerminalLocation;
        private System.Windows.Forms.TextBox txtCurrentTerminalLocation;

    }
}

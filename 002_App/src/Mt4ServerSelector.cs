using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Beldelix.DataExport.Mt4;

namespace App
{
    /// <summary>
    /// Dialog for choosing the trade server of an MT4 terminal.
    /// </summary>
    public sealed class Mt4ServerSelector : Form
    {
        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="Mt4ServerSelector"/> class.
        /// </summary>
        public Mt4ServerSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list with the servers of the terminal.
        /// </summary>
        /// <param name="terminal">The terminal.</param>
        public void Populate(Mt4Terminal terminal)
        {
            // The terminal's current server drives the preselection.
            Populate(terminal.Servers, terminal.ServerName);
        }

        /// <summary>
        /// Fills the list with the symbols and selects the given one.
        /// </summary>
        /// <param name="symbols">The symbols.</param>
        /// <param name="selectedSymbol">The symbol to select.</param>
        public void Populate(List<string> symbols, string selectedSymbol)
        {
            foreach (var symbol in symbols)
            {
                var item = listViewSymbols.Items.Add(symbol);
                // Matching ignores case, so "eurusd" selects "EURUSD". If several entries match,
                // MultiSelect is false and only the last one stays selected.
                if (string.Equals(symbol.ToUpper(), selectedSymbol.ToUpper()))
                    item.Selected = true;
            }

            // With no matching symbol (or an empty name), the first row is preselected so the
            // dialog never opens with nothing chosen; an empty list stays unselected.
            if (listViewSymbols.SelectedItems.Count == 0 && listViewSymbols.Items.Count > 0)
                listViewSymbols.Items[0].Selected = true;
        }

        /// <summary>
        /// Stores the selected server in the terminal.
        /// </summary>
        /// <param name="terminal">The terminal.</param>
        public void ExportSelected(Mt4Terminal terminal)
        {
            // An empty selection clears the terminal's server to an empty string rather than
            // leaving the old value in place.
            if (listViewSymbols.SelectedItems.Count > 0)
                terminal.ServerName = listViewSymbols.SelectedItems[0].Text;
            else
                terminal.ServerName = "";
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Handles the Click event of the buttonOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            ConfirmSelection();
        }

        /// <summary>
        /// Handles the DoubleClick event of the listViewSymbols control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void listViewSymbols_DoubleClick(object sender, EventArgs e)
        {
            ConfirmSelection();
        }

        /// <summary>
        /// Closes the dialog if a symbol is selected.
        /// </summary>
        private void ConfirmSelection()
        {
            // Setting DialogResult closes the modal dialog, so OK and double-click both close it
            // only with a selection; otherwise the dialog stays open.
            if (listViewSymbols.SelectedItems.Count > 0)
                DialogResult = DialogResult.OK;
            else
            {
                MessageBox.Show(this, "Please select up to 20 currency pairs.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Mt4ServerSelector));
            this.groupBoxSymbols = new System.Windows.Forms.GroupBox();
            this.listViewSymbols = new System.Windows.Forms.ListView();
            this.columnHeaderSymbol = new System.Windows.Forms.ColumnHeader();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxSymbols.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.groupBoxSymbols, "cd73a32d626db9bd8b519711030358e07");
            this.groupBoxSymbols.Controls.Add(this.listViewSymbols);
            this.groupBoxSymbols.Name = "cd73a32d626db9bd8b519711030358e07";
            this.groupBoxSymbols.TabStop = false;
            resources.ApplyResources(this.listViewSymbols, "cec570a4ef8b80eaaf2f3e823244c3744");
            this.listViewSymbols.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSymbol});
            this.listViewSymbols.FullRowSelect = true;
            this.listViewSymbols.HideSelection = false;
            this.listViewSymbols.MultiSelect = false;
            this.listViewSymbols.Name = "cec570a4ef8b80eaaf2f3e823244c3744";
            this.listViewSymbols.UseCompatibleStateImageBehavior = false;
            this.listViewSymbols.View = System.Windows.Forms.View.Details;
            this.listViewSymbols.DoubleClick += new System.EventHandler(this.listViewSymbols_DoubleClick);
            resources.ApplyResources(this.columnHeaderSymbol, "c8913e571ef3e582866c91d200f87cc05");
            resources.ApplyResources(this.buttonOk, "cdab7e9f6c22b2ca8b3be99d008bad594");
            this.buttonOk.Name = "cdab7e9f6c22b2ca8b3be99d008bad594";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            resources.ApplyResources(this.buttonCancel, "c154f8d647d75cd4bf88b187f2813a6a5");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "c154f8d647d75cd4bf88b187f2813a6a5";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxSymbols);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "c8b61162cce518d0f5dcbb5911bab606b";
            this.groupBoxSymbols.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxSymbols;
        private System.Windows.Forms.ListView listViewSymbols;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ColumnHeader columnHeaderSymbol;
    }
}

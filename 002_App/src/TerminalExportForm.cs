/*
 * Lets the user pick a terminal folder from a list of known locations or type one directly, with
 * the text box holding the chosen path. AppendLog fills the list and selects the row matching the
 * current location, and selecting a row copies its text into the box. OK or a double-click closes
 * the dialog with OK only when the box names an existing directory. BindTerminal writes the box
 * text back to the terminal unchecked, so it belongs after an OK result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Beldelix.DataExport.Mt4;

namespace App
{
    public sealed partial class TerminalExportForm : Form
    {
        public TerminalExportForm()
        {
            InitializeComponent();
        }

        public void AppendLog(Mt4Terminal terminal)
        {
            AppendLog(terminal.TerminalLocations, terminal.TerminalLocation);
        }

        public void AppendLog(List<string> locations, string currentLocation)
        {
            txtCurrentTerminalLocation.Text = currentLocation;
            foreach (string location in locations)
            {
                ListViewItem item = listViewMt4Terminals.Items.Add(location);
                // The match ignores case, so "C:\MT4" selects a listed "c:\mt4".
                if (string.Equals(location.ToLower(), currentLocation.ToLower()))
                {
                    item.Selected = true;
                }
            }
        }

        public void BindTerminal(Mt4Terminal terminal)
        {
            terminal.TerminalLocation = txtCurrentTerminalLocation.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ConfirmSelection();
        }

        private void listViewMt4Terminals_DoubleClick(object sender, EventArgs e)
        {
            ConfirmSelection();
        }

        private void ConfirmSelection()
        {
            // Setting DialogResult closes the modal dialog, and on failure the dialog stays open
            // for another choice.
            if (!string.IsNullOrEmpty(txtCurrentTerminalLocation.Text) && Directory.Exists(txtCurrentTerminalLocation.Text))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "Please select a valid MT4 terminal location.", "Please select a valid MT4 terminal location.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void listViewMt4Terminals_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselecting also raises this event with nothing selected, and the box then keeps its
            // last path.
            if (listViewMt4Terminals.SelectedItems.Count > 0)
            {
                txtCurrentTerminalLocation.Text = listViewMt4Terminals.SelectedItems[0].Text;
            }
        }
    }
}

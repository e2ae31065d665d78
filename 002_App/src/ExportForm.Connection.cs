/*
 * Partial form logic that lets the user pick a server in a modal Mt4ServerSelector, copy the
 * choice into the shared terminal field and pass it to SetConfig, and that reacts to the time-zone
 * combo. Zone handlers cast the combo's selected item to TimeZoneInfo, so the combo must hold only
 * such values.
 */
using System;
using System.Windows.Forms;
using Beldelix.DataExport.Mt4;

namespace App
{
    public sealed partial class ExportForm : Form
    {
        /// <summary>
        /// Copies the login box into ConnectionName and the log box into ConnectionServer.
        /// </summary>
        private void ApplyTerminalCredentials(Mt4Terminal terminal)
        {
            terminal.ConnectionName = this.loginTextBox.Text;

            terminal.ConnectionServer = this.logBox.Text;
        }

        private void OnConnectClick(object sender, EventArgs m)
        {
            using (Mt4ServerSelector exportForm = new Mt4ServerSelector())
            {

                exportForm.Populate(terminal);

                // Cancel or close skips both calls, so the terminal keeps its earlier settings; on
                // OK, ExportSelected runs before SetConfig.
                if (exportForm.ShowDialog() == DialogResult.OK)
                {
                    exportForm.ExportSelected(terminal);

                    SetConfig(terminal);
                }
            }
        }

        private void OnTimeZoneChanged(object sender, EventArgs m)
        {
            // With nothing selected the label keeps its previous text instead of being cleared.
            if (intervalCombo.SelectedItem != null)
            {
                TimeZoneInfo tz = (TimeZoneInfo)intervalCombo.SelectedItem;

                // Zones without daylight saving blank the label; otherwise local and UTC now fill
                // the resource format.
                statsLabel.Text = tz.SupportsDaylightSavingTime
                    ? string.Format(StringTable.ReadString(9731), DateTime.Now, DateTime.UtcNow)
                    : string.Empty;
            }
        }

        private void OnShowZoneDialogClick(object sender, EventArgs e)
        {
            if (intervalCombo.SelectedItem != null)
            {
                TimeZoneInfo tz = (TimeZoneInfo)intervalCombo.SelectedItem;

                using (TimeZoneViewerForm picker = new TimeZoneViewerForm())
                {

                    picker.DefaultDateTime = tz;

                    DialogResult result = picker.ShowDialog(this);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

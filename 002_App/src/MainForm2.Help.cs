/*
 * Handles the form's help actions and a license-timing check. Both help handlers open a modal
 * InputDialog and then refresh the form. CheckLicense runs a chain of comparisons against integers
 * read from BinaryResource and stops at the first match; only when none match does it store the
 * current time in settings and call OnLicenseCheckDue.
 */
using System;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainForm2 : Form
    {
        private void CheckLicense()
        {
            // Each step compares a runtime value with a stored integer, and equality ends the
            // method early.
            bool skip = (HostHooks.IsHookEnabled() ? 1 : 0) == BinaryResource.ReadInt(14992);
            if (!skip)
            {
                skip = (int)HostHooks.Hook.State == BinaryResource.ReadInt(14996);
                if (!skip)
                {
                    // Details is enabled or disabled before the next comparison, so it changes
                    // even when that comparison returns early.
                    Details.Enabled = BinaryResource.ReadInt(15000) != 0;
                    skip = (ClefToken.Run(HistoryTracker.Invoke(SettingsAccessor.Invoke(CurrentSettings)), DateTime.MinValue) ? 1 : 0) == BinaryResource.ReadInt(15004);
                    if (!skip)
                    {
                        // The timestamp is written before OnLicenseCheckDue runs.
                        SettingsWriter.Invoke(SettingsAccessor.Invoke(CurrentSettings), CurrentTimeGetter.Run());
                        OnLicenseCheckDue();
                    }
                }
            }
        }

        private void ShowAboutDialog()
        {
            InputDialog dialog = new InputDialog();
            // ShowDialog blocks, so UpdateAfterDialog runs only after the dialog closes.
            dialog.ShowDialog(this);
            UpdateAfterDialog();
        }

        private void OnHelpButtonClick(object sender, EventArgs e)
        {
            ShowAboutDialog();
        }

        private void OnHelpMenuClick(object sender, EventArgs e)
        {
            ShowAboutDialog();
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

/*
 * A Windows Forms dialog that shows one time zone's id, display name and a table of its
 * daylight-saving adjustment rules. The constructor builds the controls and adds five columns,
 * then assigns the local zone through SelectedTimeZone. That setter stores the zone and calls
 * PopulateAdjustmentRules to refill the labels and the table. Each row's start and end transitions
 * are turned into text by TransitionTimeToString, using the current culture's month and day names.
 */
#pragma warning disable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed class TimeZoneViewerForm : Form
    {
        private GroupBox grpZone;
        private Label lblName;
        private Label lblID;
        private Label lblCaption1;
        private Label lblCaption2;
        private GroupBox grpRules;
        private ListView lvBaseUtcOffset;

        /// <summary>
        /// The SelectedTimeZone setter writes this field; assigning the field directly leaves the
        /// labels and table unchanged.
        /// </summary>
        public TimeZoneInfo TimeZone = null;

        private IContainer components = null;

        public TimeZoneViewerForm()
        {
            InitializeComponent();
            lvBaseUtcOffset.Columns.Add("From", 90);
            lvBaseUtcOffset.Columns.Add("To", 90);
            lvBaseUtcOffset.Columns.Add("UtcOffset", 106);
            lvBaseUtcOffset.Columns.Add("Start", 230);
            lvBaseUtcOffset.Columns.Add("End", 230);

            // Must come after InitializeComponent and the column setup, because the setter fills
            // the list view at once.
            SelectedTimeZone = TimeZoneInfo.Local;
        }

        private string TransitionTimeToString(TimeZoneInfo.TransitionTime e)
        {
            string rt = string.Empty;
            System.Globalization.DateTimeFormatInfo dti = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            // DayOfWeek counts from Sunday as 0, the same order as DayNames. A fixed-date rule
            // never uses this name.
            string dn = dti.DayNames[(int)e.DayOfWeek];
            // A fixed-date rule names its day of the month; Week and DayOfWeek only serve the
            // floating rules.
            if (e.IsFixedDateRule == true)
                rt = String.Format("at {2} on {1} {0}", dti.GetMonthName(e.Month), e.Day, e.TimeOfDay.TimeOfDay.ToString());
            else
            {
                string month = dti.GetMonthName(e.Month);
                // With an English culture, week 2, Sunday, 02:00 and March give "at 02:00:00 on
                // Sunday of week 2 in March".
                rt = String.Format("at {2} on {1} of week {0} in {3}", e.Week, dn, e.TimeOfDay.TimeOfDay.ToString(), month);
            }

            return rt;
        }

        protected void PopulateAdjustmentRules(TimeZoneInfo e)
        {
            // Clearing first keeps rows from the previous zone from staying in the table.
            lvBaseUtcOffset.Items.Clear();

            // A null zone leaves the labels empty along with the table.
            lblID.Text = e?.Id;
            lblName.Text = e?.DisplayName;

            if (e != null)
            {
                TimeZoneInfo.AdjustmentRule[] ara = e.GetAdjustmentRules();
                // Each adjustment rule gets a row; a zone with none leaves the table empty.
                if (ara.Count() > 0)
                {
                    foreach (TimeZoneInfo.AdjustmentRule ar in ara)
                    {
                        var li = lvBaseUtcOffset.Items.Add(ar.DateStart.ToShortDateString());
                        li.SubItems.Add(ar.DateEnd.ToShortDateString());
                        // The third column holds the rule's daylight delta as a TimeSpan, such as
                        // "01:00:00".
                        li.SubItems.Add(ar.DaylightDelta.ToString());
                        li.SubItems.Add(TransitionTimeToString(ar.DaylightTransitionStart));
                        li.SubItems.Add(TransitionTimeToString(ar.DaylightTransitionEnd));
                    }
                }
            }
        }

        public TimeZoneInfo SelectedTimeZone
        {
            get { return TimeZone; }
            set
            {
                TimeZone = value;
                PopulateAdjustmentRules(TimeZone);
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

        /// <summary>
        /// Layout stays suspended while the form's resources set each control's text, size and
        /// position.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TimeZoneViewerForm));
            grpZone = new GroupBox();
            lblName = new Label();
            lblID = new Label();
            lblCaption1 = new Label();
            lblCaption2 = new Label();
            grpRules = new GroupBox();
            lvBaseUtcOffset = new ListView();
            grpZone.SuspendLayout();
            grpRules.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(grpZone, "grpZone");
            grpZone.Controls.Add(lblName);
            grpZone.Controls.Add(lblID);
            grpZone.Controls.Add(lblCaption1);
            grpZone.Controls.Add(lblCaption2);
            grpZone.Name = "grpZone";
            grpZone.TabStop = false;

            resources.ApplyResources(lblName, "lblName");
            lblName.ForeColor = SystemColors.HotTrack;
            lblName.Name = "lblName";

            resources.ApplyResources(lblID, "lblID");
            lblID.ForeColor = SystemColors.HotTrack;
            lblID.Name = "lblID";

            resources.ApplyResources(lblCaption1, "lblCaption1");
            lblCaption1.Name = "lblCaption1";

            resources.ApplyResources(lblCaption2, "lblCaption2");
            lblCaption2.Name = "lblCaption2";

            resources.ApplyResources(grpRules, "grpRules");
            grpRules.Controls.Add(lvBaseUtcOffset);
            grpRules.Name = "grpRules";
            grpRules.TabStop = false;

            resources.ApplyResources(lvBaseUtcOffset, "lvBaseUtcOffset");
            lvBaseUtcOffset.Name = "lvBaseUtcOffset";
            lvBaseUtcOffset.UseCompatibleStateImageBehavior = false;
            lvBaseUtcOffset.View = View.Details;

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grpRules);
            Controls.Add(grpZone);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "TimeZoneViewerForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            grpZone.ResumeLayout(false);
            grpZone.PerformLayout();
            grpRules.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Shows the form modally, lets act work on it once it is up, and returns how it closed.
        /// </summary>
        private static DialogResult ShowAndClose(Form form, Action act)
        {
            form.Shown += (s, e) => form.BeginInvoke(act);
            return form.ShowDialog();
        }

        [Fact]
        public void DownloadDataFormRangeDefaultsToLastWeekAndOkKeepsTheChosenStart()
        {
            using (DownloadDataForm form = new DownloadDataForm())
            {
                Assert.Equal(DateTime.Today.AddDays(-7), form.FromDate.Date);
                Assert.Equal(DateTime.Today.AddDays(-1), form.ToDate.Date);
                DateTime lastDate = new DateTime(2020, 3, 4);
                DialogResult result = ShowAndClose(form, () =>
                {
                    form.FromDate = lastDate;
                    ((Button)form.AcceptButton).PerformClick();
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(lastDate, form.FromDate.Date);
            }
            using (DownloadDataForm form = new DownloadDataForm())
            {
                Assert.Equal(DialogResult.Cancel, ShowAndClose(form, () => ((Button)form.CancelButton).PerformClick()));
            }
        }

        [Fact]
        public void ScreensOpenFromTheirOwnResourcesAndTheDisclaimerClosesByItsButtons()
        {
            foreach (Form form in new Form[] { new TimeZoneViewerForm(), new Mt4ServerSelector(), new TerminalExportForm() })
            {
                using (form)
                {
                    form.Show();
                    Assert.True(form.Visible);
                }
            }
            Assert.NotNull(Resources2.img_lock);
            // These two read the hidden tables once shown, so they are only built.
            foreach (Form form in new Form[] { new DetailsForm("x"), new ViewDataForm() })
            {
                using (form)
                {
                    Assert.NotEmpty(form.Controls);
                }
            }
            using (DisclaimerForm form = new DisclaimerForm())
            {
                Assert.Equal(DialogResult.OK, ShowAndClose(form, () => ((Button)form.AcceptButton).PerformClick()));
            }
            using (DisclaimerForm form = new DisclaimerForm())
            {
                Assert.Equal(DialogResult.Cancel, ShowAndClose(form, () => ((Button)form.CancelButton).PerformClick()));
            }
        }

        [Fact]
        public void TimeZoneViewerListsASingleRuleAndTakesNoZone()
        {
            TimeZoneInfo.TransitionTime start = TimeZoneInfo.TransitionTime.CreateFloatingDateRule(new DateTime(1, 1, 1, 2, 0, 0), 3, 5, DayOfWeek.Sunday);
            TimeZoneInfo.TransitionTime end = TimeZoneInfo.TransitionTime.CreateFloatingDateRule(new DateTime(1, 1, 1, 3, 0, 0), 10, 5, DayOfWeek.Sunday);
            TimeZoneInfo.AdjustmentRule rule = TimeZoneInfo.AdjustmentRule.CreateAdjustmentRule(DateTime.MinValue.Date, DateTime.MaxValue.Date, TimeSpan.FromHours(1), start, end);
            TimeZoneInfo zone = TimeZoneInfo.CreateCustomTimeZone("one", TimeSpan.FromHours(1), "One", "One", "One Summer", new[] { rule });
            using (TimeZoneViewerForm form = new TimeZoneViewerForm())
            {
                ListView rules = (ListView)typeof(TimeZoneViewerForm).GetField("lvBaseUtcOffset", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                form.SelectedTimeZone = zone;
                Assert.Single(rules.Items);
                form.SelectedTimeZone = null;
                Assert.Empty(rules.Items);
            }
        }
    }
}

using System;
using Xunit;

namespace App.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void DescriptionValuesAreSplitByNameAndDelimiter()
        {
            Assert.Equal("ann", ActivationKey.ParseKeyValues("user=ann;days=30", ";")["user"]);
            Assert.Equal("30", ActivationKey.ParseKeyValues("user=ann;days=30", ";")["days"]);
        }

        [Fact]
        public void AnUnreadableTrialStoreLeavesTheTrialUsedUp()
        {
            TrialTracker tracker = new TrialTracker(new ActivationKey());
            Assert.ThrowsAny<Exception>(() => tracker.UsageCount);
            Assert.Equal(short.MaxValue, tracker.UsageCount);
            Assert.Equal(short.MaxValue, tracker.DesignTimeCount);
            Assert.Equal(32767, tracker.UseDays);
        }
    }
}

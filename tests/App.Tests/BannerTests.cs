using System;
using Xunit;

namespace App.Tests
{
    public class BannerTests
    {
        [Fact]
        public void BannerClickOpensTheEntryLinkElseTheDefault()
        {
            Assert.Equal("http://a.example/x", BannerControl.ClickUrl(new BannerEntry { Link = "http://a.example/x" }, "http://d.example"));
            Assert.Equal("http://d.example", BannerControl.ClickUrl(new BannerEntry { Link = "" }, "http://d.example"));
            Assert.Equal("http://d.example", BannerControl.ClickUrl(null, "http://d.example"));
        }

        [Fact]
        public void TrackingEventNeedsCategoryAndAction()
        {
            new SessionHandle("machine", "AppStart", "", null).Validate();
            Assert.Equal("Category", Assert.Throws<ArgumentNullException>(() => new SessionHandle(null, "AppStart", "", 1).Validate()).ParamName);
            Assert.Equal("Action", Assert.Throws<ArgumentNullException>(() => new SessionHandle("machine", null, "", 1).Validate()).ParamName);
        }
    }
}

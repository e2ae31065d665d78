using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Beldelix;
using Beldelix.Model;
using Xunit;

namespace App.Tests
{
    public class BaseTests
    {
        private static Configuration Open(string path)
        {
            // Opened the way MainForm.OpenConfiguration opens the program's settings file.
            ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = path;
            return ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
        }

        [Fact]
        public void ConfigurationSectionsSurviveSaveAndReload()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            try
            {
                Configuration config = Open(path);
                AppConfig record = new AppConfig();
                record.DukascopyConfig.StoreLocation = "/data/store";
                record.DukascopyConfig.UseProxy = true;
                record.DukascopyConfig.ProxyPort = 8080;
                record.GeneralConfig.DisclaimerAccepted = true;
                record.GeneralConfig.LastRunDirectory = "/opt/app";
                record.Mt4Config.InstallDir = "/mt4";
                record.Mt4Config.ServerName = "Demo";
                record.FileExportConfig.FromDate = new DateTime(2020, 1, 2);
                TimeZoneInfo zone = TimeZoneInfo.GetSystemTimeZones()[0];
                record.FileExportConfig.TimeZone = zone;
                record.FileExportConfig.IncludeHeader = true;
                config.Sections.Add("DukascopySettings", record.DukascopyConfig);
                config.Sections.Add("GeneralSettings", record.GeneralConfig);
                config.Sections.Add("Mt4Settings", record.Mt4Config);
                config.Sections.Add("FileExportSettings", record.FileExportConfig);
                config.Save(ConfigurationSaveMode.Full);

                Configuration reloaded = Open(path);
                DukascopyConfigSection dukascopy = (DukascopyConfigSection)reloaded.GetSection("DukascopySettings");
                GeneralConfigSection general = (GeneralConfigSection)reloaded.GetSection("GeneralSettings");
                Mt4ConfigSection mt4 = (Mt4ConfigSection)reloaded.GetSection("Mt4Settings");
                FileExportConfigSection export = (FileExportConfigSection)reloaded.GetSection("FileExportSettings");
                Assert.Equal("/data/store", dukascopy.StoreLocation);
                Assert.True(dukascopy.UseProxy);
                Assert.Equal(8080, dukascopy.ProxyPort);
                Assert.True(general.DisclaimerAccepted);
                Assert.Equal("/opt/app", general.LastRunDirectory);
                Assert.Equal("/mt4", mt4.InstallDir);
                Assert.Equal("Demo", mt4.ServerName);
                Assert.Equal(new DateTime(2020, 1, 2), export.FromDate);
                Assert.Same(zone, export.TimeZone);
                Assert.True(export.IncludeHeader);
                Assert.Null(((FileExportConfigSection)Open(path + ".none").GetSection("FileExportSettings")));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FreshFileExportSectionRestoresNoTimeZoneAndNoTimeframe()
        {
            FileExportConfigSection fresh = new FileExportConfigSection();
            Assert.Null(fresh.TimeZone);
            Assert.Null(Timeframes.GetList().Find(t => t.Period == fresh.TimeframeId));
        }

        [Fact]
        public void ListViewItemSorterOrdersByChosenColumnAndReverses()
        {
            ListViewItem a = new ListViewItem(new[] { "1", "beta" });
            ListViewItem b = new ListViewItem(new[] { "2", "Alpha" });
            ListViewItemSorter sorter = new ListViewItemSorter();
            sorter.SortColumn = 1;
            sorter.Order = SortOrder.Ascending;
            Assert.True(sorter.Compare(a, b) > 0);
            sorter.Order = SortOrder.Descending;
            Assert.True(sorter.Compare(a, b) < 0);
            sorter.Order = SortOrder.None;
            Assert.Equal(0, sorter.Compare(a, b));
            sorter.SortColumn = 0;
            sorter.Order = SortOrder.Ascending;
            Assert.True(sorter.Compare(a, b) < 0);
        }

        private static Tick TickAt(int minute, int second, double bid, double ask)
        {
            Tick tick = new Tick();
            tick.Timestamp = new DateTime(2020, 3, 2, 10, minute, second, DateTimeKind.Utc);
            tick.Bid = bid;
            tick.Ask = ask;
            tick.BidVolume = 1;
            tick.AskVolume = 2;
            return tick;
        }

        [Fact]
        public void BarAggregatorBuildsBarsFromTicks()
        {
            Ticks ticks = new Ticks();
            ticks.Add(TickAt(7, 30, 1.5, 1.6));
            ticks.Add(TickAt(8, 0, 1.7, 1.8));
            ticks.Add(TickAt(9, 0, 1.2, 1.3));
            ticks.Add(TickAt(10, 1, 1.4, 1.5));
            Bars bars = new Bars();
            Bar last = BarAggregator.BuildBar(ticks, bars, 300, false);

            Assert.Equal(2, bars.Count);
            Bar first = bars[new DateTime(2020, 3, 2, 10, 5, 0)];
            Assert.Equal(new DateTime(2020, 3, 2, 10, 10, 0), first.EndTime);
            Assert.Equal(1.5m, first.Open);
            Assert.Equal(1.7m, first.High);
            Assert.Equal(1.2m, first.Low);
            Assert.Equal(1.2m, first.Close);
            Assert.Equal(3.0, first.Volume);
            Assert.Equal(new DateTime(2020, 3, 2, 10, 10, 0), last.Timestamp);
            Assert.Equal(1.4m, last.Open);
        }

        [Fact]
        public void BarAggregatorContinuesTheLastBarOnAskInAZone()
        {
            Bars bars = new Bars();
            Ticks first = new Ticks();
            first.Add(TickAt(7, 30, 1.5, 1.6));
            Bar last = BarAggregator.BuildBar(first, bars, 300, true);
            Ticks second = new Ticks();
            second.Add(TickAt(8, 0, 1.7, 1.9));
            TimeZoneInfo plusTwo = TimeZoneInfo.CreateCustomTimeZone("plus2", TimeSpan.FromHours(2), "plus2", "plus2");
            last = BarAggregator.BuildBar(second, bars, last, 300, true, null);
            Assert.Single(bars);
            Assert.Equal(1.9m, last.High);
            Assert.Equal(4.0, last.Volume);

            Bars zoned = new Bars();
            Bar zonedBar = BarAggregator.BuildBar(second, zoned, null, 300, true, plusTwo);
            Assert.Equal(new DateTime(2020, 3, 2, 12, 5, 0), zonedBar.Timestamp);
        }

        [Fact]
        public void EqualValueKeysFindEachOtherAsKeys()
        {
            HashSet<ValueKey> keys = new HashSet<ValueKey> { new ValueKey(3) };
            Assert.Contains(new ValueKey(3), keys);
            Assert.DoesNotContain(new ValueKey(4), keys);
        }

        [Fact]
        public void StripTimeKeepsTheDay()
        {
            Assert.Equal(new DateTime(2020, 3, 17), DateTimeExtensions.StripTime(new DateTime(2020, 3, 17, 15, 30, 0)));
        }
    }
}

using System;
using System.IO;
using System.Linq;
using Beldelix.DataExport.Mt4;
using Xunit;

namespace App.Tests
{
    public class Mt4ExportTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "mt4export-" + Guid.NewGuid().ToString("N"));

        public Mt4ExportTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ASavedMt4ConfigLoadsWithItsValues()
        {
            ConfigItem saved = new ConfigItem { Description = "Demo <account> & co" };
            saved.AccountInfo.AccountCompany = "Broker";
            saved.AccountInfo.Leverage = 100;
            saved.AccountInfo.BaseCommission = 0.35;
            saved.AccountInfo.GtcPendings = true;
            saved.AccountInfo.CommissionType = new CommissionTypeCode(2);
            string path = Path.Combine(dir, "a.mt4config");
            saved.Save(path);

            ConfigItem loaded = new ConfigItem();
            loaded.Load(path);
            Assert.Equal("Demo <account> & co", loaded.Description);
            Assert.Equal("Broker", loaded.AccountInfo.AccountCompany);
            Assert.Equal(100, loaded.AccountInfo.Leverage);
            Assert.Equal(0.35, loaded.AccountInfo.BaseCommission);
            Assert.True(loaded.AccountInfo.GtcPendings);
            Assert.Equal(2, loaded.AccountInfo.CommissionType.Value);
            Assert.Empty(loaded.MarketInfos.Keys);
        }

        [Fact]
        public void TheShippedDefaultMt4ConfigLoadsBesideTheProgram()
        {
            // The MT4 export dialog loads it from the program's folder when it opens.
            ConfigItem loaded = new ConfigItem();
            loaded.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mt4.Default.mt4config"));
            Assert.Empty(loaded.MarketInfos.Keys);
        }

        [Fact]
        public void LoadingAMissingMt4ConfigFails()
        {
            Assert.ThrowsAny<IOException>(() => new ConfigItem().Load(Path.Combine(dir, "none.mt4config")));
        }

        [Fact]
        public void ExportFoldersComeFromTheDataFolderOrElseTheInstallFolder()
        {
            Mt4Terminal terminal = new Mt4Terminal("inst", "data", "Srv", "");
            Assert.Equal(Path.Combine("data", "history", "Srv"), terminal.HstDir);
            Assert.Equal(Path.Combine("data", "tester", "history"), terminal.FxtDir);
            Assert.Equal(Path.Combine("data", "experts"), terminal.ExpertsDir);
            Assert.Equal(Path.Combine("inst", "history", "Srv"), new Mt4Terminal("inst", "", "Srv", "").HstDir);

            terminal.HstDir = "own";
            Assert.Equal("own", terminal.Copy().HstDir);
            Assert.Equal(string.Empty, new Mt4Terminal("inst", "data", "", "").HstDir);
            Assert.Equal(string.Empty, new Mt4Terminal().FxtDir);
        }

        [Fact]
        public void ATerminalIsValidOnlyWithItsProgramAndTakesItsFirstServer()
        {
            Assert.False(new Mt4Terminal(dir).IsValid);
            Assert.False(new Mt4Terminal().IsValid);

            File.WriteAllText(Path.Combine(dir, "terminal.exe"), "");
            Directory.CreateDirectory(Path.Combine(dir, "history", "Alpha-Demo"));
            Mt4Terminal terminal = new Mt4Terminal(dir);
            Assert.True(terminal.IsValid);
            Assert.Equal(0, terminal.TerminalBuildNo);
            Assert.Equal(dir, terminal.TerminalLocations[0]);
            Assert.Equal("Alpha-Demo", terminal.ServerName);
            Assert.Equal(Path.Combine(dir, "history", "Alpha-Demo"), terminal.HstDir);
        }

        [Fact]
        public void NewExportSettingsTargetTheFirstOfferedTerminal()
        {
            TerminalVersion first = TerminalVersions.Instance.First();
            ExportSettings settings = new ExportSettings();
            Assert.Same(TerminalVersion.ClassicTerminal, first);
            Assert.Equal(first.HstVersion, settings.HstVersion);
            Assert.Equal(first.FxtVersion, settings.FxtVersion);
            Assert.Same(TerminalVersion.ModernTerminal, TerminalVersions.Instance.Last());
        }

        [Fact]
        public void BarsStartOnTheirPeriodBoundary()
        {
            DateTime time = new DateTime(2024, 5, 16, 13, 47, 12);
            Assert.Equal(new DateTime(2024, 5, 16, 13, 45, 0), HistoryExporter.BarStart(time, 5));
            Assert.Equal(new DateTime(2024, 5, 16, 12, 0, 0), HistoryExporter.BarStart(time, 240));
            Assert.Equal(new DateTime(2024, 5, 16), HistoryExporter.BarStart(time, 1440));
            Assert.Equal(new DateTime(2024, 5, 12), HistoryExporter.BarStart(time, 10080));
            Assert.Equal(new DateTime(2024, 5, 1), HistoryExporter.BarStart(time, 43200));
        }
    }
}

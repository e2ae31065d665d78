/*
 * Groups the application's settings into four section objects that callers read and replace
 * through public setters.
 */
using Beldelix;

namespace App
{
    public sealed class AppConfig
    {
        /// <summary>
        /// Creates every section up front, so no section is null until a setter assigns one.
        /// </summary>
        public AppConfig()
        {
            DukascopyConfig = new DukascopyConfigSection();
            GeneralConfig = new GeneralConfigSection();
            Mt4Config = new Mt4ConfigSection();
            FileExportConfig = new FileExportConfigSection();
        }

        public DukascopyConfigSection DukascopyConfig { get; set; }
        public GeneralConfigSection GeneralConfig { get; set; }
        public Mt4ConfigSection Mt4Config { get; set; }
        public FileExportConfigSection FileExportConfig { get; set; }
    }
}

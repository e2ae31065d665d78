/*
 * Opens a chosen configuration file, makes sure four settings sections exist in it, copies the
 * Dukascopy settings onto two detail objects, and fills the symbol list view. PopulateSymbolList
 * adds one row per stored symbol key, then AddSymbolItem fills that row's date columns and updates
 * its Tag state. AddSymbolItem only works after its row exists and the row's Tag holds a
 * SymbolDownloadState, since it indexes and casts without checks.
 */
using Beldelix.Code;
using Beldelix.Data;
using Beldelix.Model;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using Store = Beldelix.Store;

namespace App {
public sealed partial class MainForm2 : Form {

        /// <summary>
        /// Both ref arguments are overwritten: config receives the newly opened file, and
        /// appConfig's four section fields are set from it.
        /// </summary>
        private void LoadUserConfig(string file, ref AppConfig appConfig, ref System.Configuration.Configuration config) {
    ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();
    configMap.ExeConfigFilename = file;
    config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);

    // ensure each settings section exists
    appConfig.Dukascopy = (DukascopyConfigSection)config.GetSection(StringTable.ReadString(19226));
    // A null section means the file lacks it, so a default section is added and SaveSettings is
    // called right away, once for each missing section.
    if(appConfig.Dukascopy == null) {
        appConfig.Dukascopy = new DukascopyConfigSection();
        config.Sections.Add(StringTable.ReadString(19226), appConfig.Dukascopy);
        SaveSettings();
    }

    appConfig.General = (GeneralConfigSection)config.GetSection(StringTable.ReadString(19261));
    if(appConfig.General == null) {
        appConfig.General = new GeneralConfigSection();
        config.Sections.Add(StringTable.ReadString(19261), appConfig.General);
        SaveSettings();
    }

    appConfig.Mt4 = (Mt4ConfigSection)config.GetSection(StringTable.ReadString(19292));
    if(appConfig.Mt4 == null) {
        appConfig.Mt4 = new Mt4ConfigSection();
        config.Sections.Add(StringTable.ReadString(19292), appConfig.Mt4);
        SaveSettings();
    }

    appConfig.FileExport = (FileExportConfigSection)config.GetSection(StringTable.ReadString(19315));
    if(appConfig.FileExport == null) {
        appConfig.FileExport = new FileExportConfigSection();
        config.Sections.Add(StringTable.ReadString(19315), appConfig.FileExport);
        SaveSettings();
    }
}
        /// <summary>
        /// The path joins three string table entries, and all six settings are copied before
        /// Load(path) is called.
        /// </summary>
        private void ShowSymbolDetails() {
    string path = string.Concat(StringTable.ReadString(8695), StringTable.ReadString(19352), StringTable.ReadString(19401));

    Details.Placement = CurrentSettings.Dukascopy.Placement;
    Details.Channel = CurrentSettings.Dukascopy.Channel;
    Details.RetryCount = CurrentSettings.Dukascopy.RetryCount;
    Details.ResourcePath = CurrentSettings.Dukascopy.ResourcePath;
    Details.Zone = CurrentSettings.Dukascopy.Zone;
    Details.FallbackEnabled = CurrentSettings.Dukascopy.FallbackEnabled;
    Details.Load(path);
}
        /// <summary>
        /// Copies the same six Dukascopy values as ShowSymbolDetails onto DetailSettings, without
        /// loading anything.
        /// </summary>
        private void UpdateDetailLabels() {
    DetailSettings.Placement = CurrentSettings.Dukascopy.Placement;
    DetailSettings.Channel = CurrentSettings.Dukascopy.Channel;
    DetailSettings.RetryCount = CurrentSettings.Dukascopy.RetryCount;
    DetailSettings.ResourcePath = CurrentSettings.Dukascopy.ResourcePath;
    DetailSettings.Zone = CurrentSettings.Dukascopy.Zone;
    DetailSettings.FallbackEnabled = CurrentSettings.Dukascopy.FallbackEnabled;
}
        private void PopulateSymbolList() {
    // Setup symbol list
    List<Symbol> syms = Store.DataStore.GetSymbols();
    foreach (Symbol s in syms) {
        // Rows are keyed by s.ToString(), so symbols with the same text share one row. The three
        // empty subitems reserve columns 3 to 5 for later updates.
        if(fileList.Items.IndexOfKey(s.ToString()) == -1) {
            ListViewItem item = fileList.Items.Add(s.ToString(), s.ToString(), 0);

            item.SubItems.Add(s.Multiplier.ToString());
            item.SubItems.Add(s.Description);
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("");

            item.Tag = new SymbolDownloadState(s);
        }

        // Runs for every symbol, including ones whose row already existed, so their date columns
        // are refreshed.
        AddSymbolItem(s);
    }
}
        private void AddSymbolItem(Symbol s) {
    // MinValue marks an unknown date. If GetSymbolDateRange leaves it unchanged, the column shows
    // an empty string.
    DateTime last0 = DateTime.MinValue;
    DateTime last1 = DateTime.MinValue;

    GetSymbolDateRange(s, ref last0, ref last1);

    string tick = "";
    if(last0 != DateTime.MinValue) {
        // The month abbreviation comes from the current culture.
        tick = last0.ToString("MMM dd, yyyy");
    }

    string last = "";
    if(last1 != DateTime.MinValue) {
        last = last1.ToString("MMM dd, yyyy");
    }

    (fileList.Items[s.ToString()]).SubItems[3].Text = last;
    (fileList.Items[s.ToString()]).SubItems[4].Text = tick;
    // Indexes count the item text as SubItems[0], so index 3 is the first empty column added above.
    SymbolDownloadState state = (SymbolDownloadState)(fileList.Items[s.ToString()]).Tag;
    // MinValue is stored as-is when no date was found.
    state.EndDate = last1;
    state.StartDate = last0;
}
    }
}

// Joins the names that the readable copy of the program (ns4, ns5, ns8, ns10) uses for classes that
// the App copy holds under other names. Each name is joined once here for every file that uses it.
global using UnhandledExceptionForm = App.DetailsForm;
global using Class58 = App.SymbolRow;
global using Class47 = App.SymbolKey;
global using DonateForm = App.CredentialsForm;
global using AboutForm = App.AboutForm;
global using Enum9 = App.DownloadDataType;
global using Enum10 = App.DownloadPriceType;
global using Class27 = App.LocalizedStrings;
global using Class32 = App.BarAggregator;
global using Class71 = App.ListViewItemSorter;
global using Class72 = App.AppConfig;
global using Class76 = Beldelix.Model.Bar;
global using Class77 = Beldelix.Model.Bars;
global using Class81 = Beldelix.Model.Symbol;
global using Class82 = Beldelix.Model.Symbols;
global using Class83 = Beldelix.Model.Tick;
global using Class84 = Beldelix.Model.Ticks;
global using Class85 = Beldelix.Model.Timeframe;
global using Class86 = Beldelix.Model.Timeframes;
global using Class94 = App.Resources2;
global using Class40 = App.Timeframe2;

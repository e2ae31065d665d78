// The names that the main window and the MT4 export dialog use for the licence facade and for
// classes that are held under other names. Each name is joined once here for every file that uses it.
global using Class29 = App.HostHooks;
global using RegistrationForm = App.InputDialog;
global using Mt4ServerSelector = App.Mt4ExportForm;
global using ExportFileDataForm = App.ExportForm2;
global using SettingsForm = App.ExportForm3;

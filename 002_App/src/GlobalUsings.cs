// The names that the main window uses for the licence facade and the licence dialog.
global using Class29 = App.HostHooks;
global using RegistrationForm = App.InputDialog;

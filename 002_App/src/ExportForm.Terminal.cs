/*
 * Handles the terminal part of the export form. The private LoadTerminal overload fills several
 * controls from a terminal and stores it in the terminal field. PopulateTerminal writes control
 * state, that field and currentConfig into an ExportSettings. ExportData builds a source path and
 * a target path and passes them to InstanceHolder07, reporting the outcome in message boxes.
 * PopulateTerminal and OnSaveConfig both run CollectControls on currentConfig before using it. The
 * browse handlers and OnOkClick's validation act on the log and login text boxes.
 */
#pragma warning disable 1591

namespace App
{
    using System;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    public sealed partial class ExportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parses pageTitleBox as a double and offsetBox as an int, each with a second argument
        /// read from the resource. It may then divide the double, picks one of two suffixes from
        /// the value's range, and writes text built from a string-table entry, the value and the
        /// suffix into serverLabel.
        /// </summary>
        private void UpdateServerLabel()
        {
            var value = ParseDouble(ControlTextGetter.Invoke(pageTitleBox), BinaryResource.ReadInt(13016));
            var offset = ParseInt(ControlTextGetter.Invoke(offsetBox), BinaryResource.ReadInt(13020));
            // The remainder test becomes 1 or 0, and that is compared with another resource value.
            // The division runs only when this comparison is false.
            if (!((offset % BinaryResource.ReadInt(13024) == BinaryResource.ReadInt(13028) ? 1 : 0) == BinaryResource.ReadInt(13032)))
            {
                value /= BinaryResource.ReadDouble(13036);
            }
            string suffix;
            // The bounds form the range (lower, upper]. A value at or below the lower bound, or
            // above the upper one, gets StaticHolder742's suffix. A NaN value makes both
            // comparisons false and so also takes that suffix.
            if (!(value <= BinaryResource.ReadDouble(13044)) || !(value > BinaryResource.ReadDouble(13052))) suffix = StaticHolder742.Call(); else suffix = AlternateSuffix.Call();
            var unit = suffix;
            ControlTextSetter.Invoke(serverLabel, StaticHolder1342.Call(StringTable.ReadString(1932), value, TaskSlot.Invoke(unit)));
        }

        /// <summary>
        /// Both text boxes route to UpdateServerLabel, so the label always combines the current
        /// text of both boxes, whichever one changed.
        /// </summary>
        private void OnPageTitleChanged(object sender, System.EventArgs e)
        {
            UpdateServerLabel();
        }

        private void OnOffsetChanged(object sender, System.EventArgs e)
        {
            UpdateServerLabel();
        }

        private void OnIgnoredEvent(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Creates a folder dialog and sets one flag on it from the resource. The dialog goes to
        /// SingletonHolder090, and Holder134's path is copied into logBox only on the branch chosen
        /// by comparing the int result with resource values. On the other branch logBox keeps its
        /// text.
        /// </summary>
        private void OnBrowseLogFolder(object sender, System.EventArgs e)
        {
            var dialog = FolderDialogFactory.Call();
            Holder034.Invoke(dialog, BinaryResource.ReadInt(13060) != 0);
            var result = SingletonHolder090.Invoke(dialog);
            if (!(((int)result == BinaryResource.ReadInt(13064) ? 1 : 0) == BinaryResource.ReadInt(13068)))
            {
                var selectedPath = Holder134.Invoke(dialog);
                ControlTextSetter.Invoke(logBox, selectedPath);
            }
        }

        /// <summary>
        /// CollectControls runs before Save so the file at configFilePath gets the controls'
        /// present values, not those from an earlier collection.
        /// </summary>
        private void OnSaveConfig(object sender, System.EventArgs e)
        {
            CollectControls(currentConfig);
            currentConfig.Save(configFilePath);
        }

        /// <summary>
        /// Same steps as OnBrowseLogFolder, with its own resource reads, writing to loginTextBox
        /// instead.
        /// </summary>
        private void OnBrowseLoginFolder(object sender, System.EventArgs e)
        {
            var dialog = FolderDialogFactory.Call();
            Holder034.Invoke(dialog, BinaryResource.ReadInt(13072) != 0);
            var result = SingletonHolder090.Invoke(dialog);
            if (!(((int)result == BinaryResource.ReadInt(13076) ? 1 : 0) == BinaryResource.ReadInt(13080)))
            {
                var selectedPath = Holder134.Invoke(dialog);
                ControlTextSetter.Invoke(loginTextBox, selectedPath);
            }
        }

        /// <summary>
        /// Converts settings through TerminalArgConverter and delegates to the private overload,
        /// which fills the controls and replaces the terminal field.
        /// </summary>
        public void LoadTerminal(ExportSettings settings)
        {
            LoadTerminal(TerminalArgConverter.Invoke(settings));
        }

        /// <summary>
        /// currentConfig is collected first and handed to StaticHolder352 last, so settings receive
        /// the config as updated by this call.
        /// </summary>
        public void PopulateTerminal(ExportSettings settings)
        {
            CollectControls(currentConfig);
            StaticHolder28.Invoke(settings, TimeZoneCast.ToTimeZone(SelectedItemGetter.Invoke(intervalCombo)));
            StaticHolder04.Invoke(settings, ChannelSlot.Invoke(verboseCheck));
            SingletonHolder089.Invoke(Holder081.Invoke(settings));
            int comment;
            // Each include checkbox adds at most one Mt4Timeframe preset, always in the order
            // Preset01 to Preset08.
            var skip = (ChannelSlot.Invoke(includeSessionCheck) ? 1 : 0) == BinaryResource.ReadInt(13084);
            // skip is true when the checkbox's 0/1 state equals the resource value, so that value
            // decides whether a checked box adds or omits its preset.
            if (!skip) StaticHolder125.Invoke(Holder081.Invoke(settings), Mt4Timeframe.Preset01);
            skip = (ChannelSlot.Invoke(includeSymbolCheck) ? 1 : 0) == BinaryResource.ReadInt(13088);
            if (!skip) StaticHolder125.Invoke(Holder081.Invoke(settings), Mt4Timeframe.Preset02);
            skip = (ChannelSlot.Invoke(includeFlagsCheck) ? 1 : 0) == BinaryResource.ReadInt(13092);
            if (!skip) StaticHolder125.Invoke(Holder081.Invoke(settings), Mt4Timeframe.Preset03);
            skip = (ChannelSlot.Invoke(includeAskCheck) ? 1 : 0) == BinaryResource.ReadInt(13096);
            if (!skip) StaticHolder125.Invoke(Holder081.Invoke(settings), Mt4Timeframe.Preset04);
            skip = (ChannelSlot.Invoke(includeBidCheck) ? 1 : 0) == BinaryResource.ReadInt(13100);
            if (!skip) StaticHolder125.Invoke(Holder081.Invoke(settings), Mt4Timeframe.Preset05);
            skip = (ChannelSlot.Invoke(includeSpreadCheck) ? 1 : 0) == BinaryResource.ReadInt(13104);
            if (!skip) StaticHolder125.Invoke(Holder081.Invoke(settings), Mt4Timeframe.Preset06);
            skip = (ChannelSlot.Invoke(includeVolumeCheck) ? 1 : 0) == BinaryResource.ReadInt(13108);
            if (!skip) StaticHolder125.Invoke(Holder081.Invoke(settings), Mt4Timeframe.Preset07);
            skip = (ChannelSlot.Invoke(includeTimeCheck) ? 1 : 0) == BinaryResource.ReadInt(13112);
            if (!skip) StaticHolder125.Invoke(Holder081.Invoke(settings), Mt4Timeframe.Preset08);
            // ApplyTerminalCredentials runs on the terminal field before StaticHolder124 reads it,
            // so settings receive the terminal after that update. In this file, LoadTerminal is
            // what sets the field.
            ApplyTerminalCredentials(terminal);
            SingletonHolder010.Invoke(settings, StaticHolder124.Invoke(terminal));
            ListBinder.Invoke(settings, BoxToken.Invoke(startDatePicker));
            TooltipHost.Invoke(settings, BoxToken.Invoke(endDatePicker));
            StartDateBinder.Invoke(settings, ChannelSlot.Invoke(appendCheck));
            Holder063.Invoke(settings, ChannelSlot.Invoke(overwriteCheck));
            UpdateChecker.Invoke(settings, ChannelSlot.Invoke(quietCheck));
            SymbolBinder.Invoke(settings, ChannelSlot.Invoke(compressCheck));
            StaticHolder19.Invoke(settings, ChannelSlot.Invoke(debugCheck));
            // ParseInt here takes only the text, unlike the two-argument calls in
            // UpdateServerLabel. Whatever it returns is passed to ServerSlot unchanged.
            comment = ParseInt(ControlTextGetter.Invoke(commentBox));
            ServerSlot.Invoke(settings, comment);
            // The selected mode item is cast with RowCast separately for each setter. Nothing
            // between the two calls changes modeCombo, so both see the same selection.
            Holder104.Invoke(settings, SharedHolder61.Invoke(RowCast.ToRow(SelectedItemGetter.Invoke(modeCombo))));
            BranchTracker.Invoke(settings, TickConverter.Invoke(RowCast.ToRow(SelectedItemGetter.Invoke(modeCombo))));
            StaticHolder352.Invoke(settings, currentConfig);
        }

        private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The start info comes from the clicked link's data through Holder099, Holder058 and
            // CultureHolder. The using block disposes what ScreenCapture returns as soon as the
            // call returns.
            var startInfo = ProcessInfoFactory.Call(CultureHolder.Invoke(Holder058.Invoke(Holder099.Invoke(e))));
            using (var process = ScreenCapture.Call(startInfo))
            {
            }
        }

        protected void ExportData()
        {
            // Both paths end in string-table entry 17107: sourcePath starts from
            // InstanceHolder57's result, and targetPath starts from the chosen folder.
            var sourcePath = StringPairConcatenator.Call(InstanceHolder57.Call(), StringTable.ReadString(17107));
            var proceed = BinaryResource.ReadInt(13116) != 0;
            var folder = string.Empty;
            // Everything below depends on ProcessRunningChecker's answer for sourcePath. The final
            // else branch only shows a message box.
            if (!((ProcessRunningChecker.Call(sourcePath) ? 1 : 0) == BinaryResource.ReadInt(13120)))
            {
                // FruitToken on the terminal decides whether the folder comes from Holder125 or
                // from a folder dialog.
                if (!((FruitToken.Invoke(terminal) ? 1 : 0) == BinaryResource.ReadInt(13124)))
                {
                    folder = Holder125.Invoke(terminal);
                }
                else
                {
                    var dialog = FolderDialogFactory.Call();
                    Holder034.Invoke(dialog, BinaryResource.ReadInt(13128) != 0);
                    var result = SingletonHolder090.Invoke(dialog);
                    if (!(((int)result == BinaryResource.ReadInt(13132) ? 1 : 0) == BinaryResource.ReadInt(13136)))
                    {
                        folder = Holder134.Invoke(dialog);
                    }
                    else
                    {
                        // On this dialog branch, folder stays empty, so targetPath becomes just
                        // the string-table entry. proceed takes another resource value, which can
                        // stop the call below.
                        proceed = BinaryResource.ReadInt(13140) != 0;
                    }
                }
                var targetPath = StringPairConcatenator.Call(folder, StringTable.ReadString(17107));
                // This check runs even when folder was left empty by the dialog branch.
                if (!((ProcessRunningChecker.Call(targetPath) ? 1 : 0) == BinaryResource.ReadInt(13144)))
                {
                    // The message box's result is compared with resource values. On the matching
                    // branch proceed changes, so the answer given there can stop the call below.
                    if (!(((int)StaticHolder128.Call(this, PanelMarker.Call(), MessageTextProvider.Call(), (System.Windows.Forms.MessageBoxButtons)BinaryResource.ReadInt(13148), (System.Windows.Forms.MessageBoxIcon)BinaryResource.ReadInt(13152)) == BinaryResource.ReadInt(13156) ? 1 : 0) == BinaryResource.ReadInt(13160)))
                    {
                        proceed = BinaryResource.ReadInt(13164) != 0;
                    }
                }
                if (!((proceed ? 1 : 0) == BinaryResource.ReadInt(13168)))
                {
                    // Any exception from InstanceHolder07, or from the message box after it, is
                    // caught and shown using SharedHolder21's text for it. No exception leaves
                    // this block.
                    try
                    {
                        InstanceHolder07.Call(sourcePath, targetPath, BinaryResource.ReadInt(13172) != 0);
                        var doneResult = StaticHolder128.Call(this, MessageFormatter.Call(OverwriteMessageProvider.Call(), targetPath), ButtonHolder.Call(), (System.Windows.Forms.MessageBoxButtons)BinaryResource.ReadInt(13176), (System.Windows.Forms.MessageBoxIcon)BinaryResource.ReadInt(13180));
                    }
                    catch (System.Exception ex)
                    {
                        var errorResult = StaticHolder128.Call(this, MessageFormatter.Call(AuditHolder.Call(), SharedHolder21.Invoke(ex)), CaptionProvider.Call(), (System.Windows.Forms.MessageBoxButtons)BinaryResource.ReadInt(13184), (System.Windows.Forms.MessageBoxIcon)BinaryResource.ReadInt(13188));
                    }
                }
            }
            else
            {
                var missingResult = StaticHolder128.Call(this, CalendarGrid.Call(), RevisionHistory.Call(), (System.Windows.Forms.MessageBoxButtons)BinaryResource.ReadInt(13192), (System.Windows.Forms.MessageBoxIcon)BinaryResource.ReadInt(13196));
            }
        }

        private void OnExportClick(object sender, System.EventArgs e)
        {
            ExportData();
        }

        private void OnOkClick(object sender, System.EventArgs e)
        {
            // The dialog result is set and the form closed only on the branch chosen by comparing
            // ValidateFolders' return with a resource value.
            if (!((ValidateFolders() ? 1 : 0) == BinaryResource.ReadInt(13200)))
            {
                VerseToken.Call(this, (System.Windows.Forms.DialogResult)BinaryResource.ReadInt(13204));
                FormCloser.Call(this);
            }
        }

        /// <summary>
        /// logBox is checked first, and loginTextBox only when logBox passes, so at most one
        /// failure branch runs per call. On a failure, valid takes a resource value, the box itself
        /// goes to FileExistsChecker, and FormValidator is called with that box's message.
        /// </summary>
        private bool ValidateFolders()
        {
            var valid = BinaryResource.ReadInt(13208) != 0;
            var exists = FolderExists(ControlTextGetter.Invoke(logBox));
            if (!exists)
            {
                valid = BinaryResource.ReadInt(13212) != 0;
                var focused = FileExistsChecker.Invoke(logBox);
                var answer = FormValidator.Call(this, QuoteMarker.Call(), ConfirmCaptionProvider.Call(), (System.Windows.Forms.MessageBoxButtons)BinaryResource.ReadInt(13216));
            }
            else
            {
                exists = FolderExists(ControlTextGetter.Invoke(loginTextBox));
                if (!exists)
                {
                    valid = BinaryResource.ReadInt(13220) != 0;
                    var focused = FileExistsChecker.Invoke(loginTextBox);
                    var answer = FormValidator.Call(this, DurationMarker.Call(), ConfirmCaptionProvider.Call(), (System.Windows.Forms.MessageBoxButtons)BinaryResource.ReadInt(13224));
                }
            }
            return valid;
        }

        /// <summary>
        /// The bare catch turns any exception from SignalMarker or FileExistsChecker, such as one
        /// from a malformed or null path, into a resource value. The exception does not propagate.
        /// </summary>
        private bool FolderExists(string path)
        {
            var exists = BinaryResource.ReadInt(13228) != 0;
            try
            {
                var directory = SignalMarker.Call(path);
                if (!FileExistsChecker.Invoke(directory))
                {
                    exists = BinaryResource.ReadInt(13232) != 0;
                }
            }
            catch
            {
                exists = BinaryResource.ReadInt(13236) != 0;
            }
            return exists;
        }

        /// <summary>
        /// Copies four terminal values into linkHintLabel, statusLabel, loginTextBox and logBox,
        /// then selects a mode from the terminal's version.
        /// </summary>
        private void LoadTerminal(Beldelix.DataExport.Mt4.Mt4Terminal mt4Terminal)
        {
            ControlTextSetter.Invoke(linkHintLabel, SessionHolder.Invoke(mt4Terminal));
            ControlTextSetter.Invoke(statusLabel, PointHolder.Invoke(mt4Terminal));
            ControlTextSetter.Invoke(loginTextBox, SharedHolder23.Invoke(mt4Terminal));
            ControlTextSetter.Invoke(logBox, AvatarCache.Invoke(mt4Terminal));
            // A version not below the resource threshold selects ModernTerminal. A lower version
            // selects ClassicTerminal.
            if (!(TerminalVersionReader.Invoke(mt4Terminal) < BinaryResource.ReadInt(13264)))
            {
                SelectedItemSetter.Invoke(modeCombo, TerminalVersion.ModernTerminal);
            }
            else
            {
                SelectedItemSetter.Invoke(modeCombo, TerminalVersion.ClassicTerminal);
            }
            // The terminal is stored only after the controls are filled. PopulateTerminal and
            // ExportData read this field.
            terminal = mt4Terminal;
        }
    }
}
#pragma warning restore 1591

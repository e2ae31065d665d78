/*
 * Moves one SymbolInfo record at a time between a ConfigItem and the export form's controls.
 * LoadPage finds or creates the record under key m in the collection that MarketInfosGetter
 * returns for the ConfigItem, then writes its fields into the check box, the compression combo and
 * many text boxes. SavePage, and SaveSelectedPage for the key shown in recordSelector, read those
 * same controls back and parse them into the record. ValidatePage builds a list of messages from
 * checks on selected fields and can show it in a message box. All field access goes through
 * delegate fields such as MarketInfosGetter, ControlTextSetter and the per-field getters and
 * setters.
 */
namespace App {
    using System;
    using System.Windows.Forms;
    
    
    public sealed partial class ExportForm : Form {
        
        /// <summary>
        /// Fills the controls from the record keyed by m, creating that record first if needed, so
        /// that a later SavePage with the same key finds an entry to write into.
        /// </summary>
        private void LoadPage(ConfigItem e, string m) {
            // If the collection has no entry for m, a new SymbolInfo is created, given m through
            // SymbolSetter, and added. The lookup below then finds it instead of starting from a
            // missing key.
            if ((!MarketInfosGetter.Invoke(e).Contains(m))) {
                SymbolInfo r = new SymbolInfo();
                SymbolSetter.Invoke(r, m);
                MarketInfosGetter.Invoke(e).Add(r);
            }
            // The entry is compared by reference with the ItemFactory.None marker, and no control
            // is touched when they match.
            SymbolInfo v = MarketInfosGetter.Invoke(e)[m];
            if ((!ReferenceEquals(v, ItemFactory.None))) {
                // These locals are passed by ref to the formatters and reused for every field, so
                // each one is reassigned just before the call that reads it.
                int intValue;
                double doubleValue;
                object[] args;
                CheckedSetter.Invoke(this.isActiveCheck, SingletonHolder034.Invoke(v));
                ControlTextSetter.Invoke(this.helpBox, InstanceHolder17.Invoke(v));
                ControlTextSetter.Invoke(this.compressionCombo, v.Compression);
                intValue = DigitsGetter.Invoke(v);
                // Integer fields go through InstanceHolder46 and most double fields through
                // DoubleFormatter, and both are given the result of NotifyBadge.Call() as a second
                // argument.
                ControlTextSetter.Invoke(this.offsetBox, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                doubleValue = FreezeLevelGetter.Invoke(v);
                ControlTextSetter.Invoke(this.pageFourteenthBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = PageWidthGetter.Invoke(v);
                ControlTextSetter.Invoke(this.pageWidthBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                // Three fields (pageSecondBox, pageHeightBox and lastUpdatedBox) are formatted
                // through TextFormatter with string 1909 from StringTable. The size of the
                // argument array and the slot that gets the value are read from BinaryResource.
                args = ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(12844));
                args[BinaryResource.ReadInt(12848)] = PageSecondGetter.Invoke(v);
                ControlTextSetter.Invoke(this.pageSecondBox, TextFormatter.Call(NotifyBadge.Call(), StringTable.ReadString(1909), args));
                intValue = PageTenthGetter.Invoke(v);
                ControlTextSetter.Invoke(this.pageTenthBox, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                doubleValue = PageFifteenthGetter.Invoke(v);
                ControlTextSetter.Invoke(this.pageFifteenthBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = IntervalGetter.Invoke(v);
                ControlTextSetter.Invoke(this.intervalBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = MarginMaintenanceGetter.Invoke(v);
                ControlTextSetter.Invoke(this.pageNinthBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = MarginDividerGetter.Invoke(v);
                ControlTextSetter.Invoke(this.notesBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = MaxLotGetter.Invoke(v);
                ControlTextSetter.Invoke(this.pageSlugBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = PageTagsGetter.Invoke(v);
                // pageTagsBox is the only field formatted with PlainDoubleFormatter, which takes
                // no NotifyBadge argument.
                ControlTextSetter.Invoke(this.pageTagsBox, PlainDoubleFormatter.Call(ref doubleValue));
                args = ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(12852));
                args[BinaryResource.ReadInt(12856)] = SymbolInfoPointGetter.Invoke(v);
                ControlTextSetter.Invoke(this.pageHeightBox, TextFormatter.Call(NotifyBadge.Call(), StringTable.ReadString(1909), args));
                intValue = SymbolInfoProfitCalcModeGetter.Invoke(v);
                ControlTextSetter.Invoke(this.notesBox2, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                doubleValue = SpreadGetter.Invoke(v);
                ControlTextSetter.Invoke(this.pageTitleBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = StopLevelGetter.Invoke(v);
                ControlTextSetter.Invoke(this.pageFifthBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                intValue = SwapEnableGetter.Invoke(v);
                ControlTextSetter.Invoke(this.accountBox, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                doubleValue = SwapLongGetter.Invoke(v);
                ControlTextSetter.Invoke(this.maxRowsBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = SwapShortGetter.Invoke(v);
                ControlTextSetter.Invoke(this.minRowsBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                intValue = SwapTypeGetter.Invoke(v);
                ControlTextSetter.Invoke(this.brokerBox, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                intValue = SwapRolloverDaysGetter.Invoke(v);
                ControlTextSetter.Invoke(this.pageEleventhBox, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                args = ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(12860));
                args[BinaryResource.ReadInt(12864)] = TickSizeGetter.Invoke(v);
                ControlTextSetter.Invoke(this.lastUpdatedBox, TextFormatter.Call(NotifyBadge.Call(), StringTable.ReadString(1909), args));
                doubleValue = ExchangeGetter.Invoke(v);
                ControlTextSetter.Invoke(this.exchangeBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
            }
        }
        
        /// <summary>
        /// Uses the current text of recordSelector as the record key, so the saved record is the
        /// one whose key matches that text, and SavePage skips the save when the text is empty.
        /// </summary>
        private void SaveSelectedPage(ConfigItem e) {
            string m = ControlTextGetter.Invoke(this.recordSelector);
            this.SavePage(e, m);
        }
        
        /// <summary>
        /// Collects one message for each field check that fires, and shows them all in a single
        /// message box titled for key m.
        /// </summary>
        private void ValidatePage(ConfigItem e, string m) {
            // x starts empty and only grows by appending, so its final value is the fired messages
            // in check order: digits, page width, point, tick size, exchange.
            string x = string.Empty;
            // A null or empty key ends the method at once, with no lookup and no message box.
            if ((!NullOrEmptyChecker.Call(m))) {
                SymbolInfo v = MarketInfosGetter.Invoke(e)[m];
                if ((!ReferenceEquals(v, ItemFactory.None))) {
                    // Every check below reads fields of v, so all of them sit inside the guard
                    // against the ItemFactory.None marker.
                    if ((((DigitsGetter.Invoke(v) == BinaryResource.ReadInt(12868)) ? 1 : 0) != BinaryResource.ReadInt(12872))) {
                        x = StringPairConcatenator.Call(x, StaticHolder1372.Call());
                    }
                    // As in the digits check, each test turns a comparison into 1 or 0 and
                    // compares that with an int from BinaryResource. Whether a message is appended
                    // on equality or on inequality therefore depends on that stored value.
                    if ((((PageWidthGetter.Invoke(v) == BinaryResource.ReadDouble(12876)) ? 1 : 0) != BinaryResource.ReadInt(12884))) {
                        x = StringPairConcatenator.Call(x, SharedHolder63.Call());
                    }
                    if ((((SymbolInfoPointGetter.Invoke(v) == BinaryResource.ReadDouble(12888)) ? 1 : 0) != BinaryResource.ReadInt(12896))) {
                        x = StringPairConcatenator.Call(x, SharedHolder53.Call());
                    }
                    if ((((TickSizeGetter.Invoke(v) == BinaryResource.ReadDouble(12900)) ? 1 : 0) != BinaryResource.ReadInt(12908))) {
                        x = StringPairConcatenator.Call(x, SharedHolder03.Call());
                    }
                    if ((((ExchangeGetter.Invoke(v) == BinaryResource.ReadDouble(12912)) ? 1 : 0) != BinaryResource.ReadInt(12920))) {
                        x = StringPairConcatenator.Call(x, SingletonHolder111.Call());
                    }
                }
                // This test runs even when v is the None marker, and in that case x is still the
                // empty string. Holder064's result on x and string.Empty is compared with a stored
                // int to decide whether the box is shown.
                if ((((Holder064.Call(x, string.Empty)) ? 1 : 0) != BinaryResource.ReadInt(12924))) {
                    // The message text is built from the ValidationFormat pattern, the key m and
                    // the collected messages.
                    string mb = StaticHolder1342.Call(ValidationFormat.Call(), m, x);
                    // The owner is this form, and the caption comes from SingletonHolder038. The
                    // buttons and icon are enum values cast from ints read from BinaryResource.
                    StaticHolder128.Call(this, mb, SingletonHolder038.Call(), ((MessageBoxButtons)(BinaryResource.ReadInt(12928))), ((MessageBoxIcon)(BinaryResource.ReadInt(12932))));
                }
            }
        }
        
        /// <summary>
        /// Writes the controls back into the record keyed by m, the reverse of LoadPage. It does
        /// nothing for an empty key or for the None marker.
        /// </summary>
        private void SavePage(ConfigItem e, string m) {
            if ((!NullOrEmptyChecker.Call(m))) {
                // Unlike LoadPage, this method adds no entry, so the key is expected to be in the
                // collection already, normally through an earlier LoadPage call.
                SymbolInfo r = MarketInfosGetter.Invoke(e)[m];
                if ((!ReferenceEquals(r, ItemFactory.None))) {
                    // The check box state is read through ChannelSlot, while the compression
                    // combo's text is assigned straight to the Compression property below.
                    EmbedRealSpreadSetter.Invoke(r, ChannelSlot.Invoke(this.isActiveCheck));
                    SymbolMapsToSetter.Invoke(r, ControlTextGetter.Invoke(this.helpBox));
                    r.Compression = ControlTextGetter.Invoke(this.compressionCombo);
                    // Each text is parsed with ParseInt or ParseDouble before it reaches its
                    // setter, so the value stored is whatever those helpers make of the box's
                    // current text.
                    DigitsSetter.Invoke(r, this.ParseInt(ControlTextGetter.Invoke(this.offsetBox)));
                    FreezeLevelSetter.Invoke(r, this.ParseInt(ControlTextGetter.Invoke(this.pageFourteenthBox)));
                    SymbolInfoLotSizeSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.pageWidthBox)));
                    LotStepSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.pageSecondBox)));
                    SymbolInfoMarginCalcModeSetter.Invoke(r, this.ParseInt(ControlTextGetter.Invoke(this.pageTenthBox)));
                    MarginHedgedSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.pageFifteenthBox)));
                    IntervalSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.intervalBox)));
                    MarginMaintenanceSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.pageNinthBox)));
                    NotesSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.notesBox)));
                    SymbolInfoMaxLotSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.pageSlugBox)));
                    PageTagsSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.pageTagsBox)));
                    SymbolInfoPointSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.pageHeightBox)));
                    ProfitCalcModeSetter.Invoke(r, this.ParseInt(ControlTextGetter.Invoke(this.notesBox2)));
                    PageTitleSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.pageTitleBox)));
                    PageFifthSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.pageFifthBox)));
                    AccountSetter.Invoke(r, this.ParseInt(ControlTextGetter.Invoke(this.accountBox)));
                    SwapLongSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.maxRowsBox)));
                    SwapShortSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.minRowsBox)));
                    SymbolInfoSwapTypeSetter.Invoke(r, this.ParseInt(ControlTextGetter.Invoke(this.brokerBox)));
                    SymbolInfoSwapRolloverDaysSetter.Invoke(r, this.ParseInt(ControlTextGetter.Invoke(this.pageEleventhBox)));
                    LastUpdatedSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.lastUpdatedBox)));
                    SymbolInfoTickValueSetter.Invoke(r, this.ParseDouble(ControlTextGetter.Invoke(this.exchangeBox)));
                }
            }
        }
    }
}

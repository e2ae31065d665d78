namespace App {
    using System;
    using System.Windows.Forms;
    
    
    public sealed partial class ExportForm : Form {
        
        private void LoadPage(ConfigItem e, string m) {
            // Make sure the record has an entry under this name, so the indexed lookup below finds
            // one even for an instrument with nothing stored yet.
            if ((!StaticHolder55.Invoke(e).Contains(m))) {
                SymbolInfo r = new SymbolInfo();
                StaticHolder77.Invoke(r, m);
                StaticHolder55.Invoke(e).Add(r);
            }
            SymbolInfo v = StaticHolder55.Invoke(e)[m];
            // When the lookup gives back the ItemFactory.None marker, the fields keep their
            // current contents and are not cleared.
            if ((!ReferenceEquals(v, ItemFactory.None))) {
                int intValue;
                double doubleValue;
                // These locals are reused for every field; each is reassigned just before it is
                // formatted, so no value carries over from one field to the next.
                object[] args;
                CheckedSetter.Invoke(this.isActiveCheck, SingletonHolder034.Invoke(v));
                SigmaToken.Invoke(this.helpBox, InstanceHolder17.Invoke(v));
                SigmaToken.Invoke(this.compressionCombo, v.Compression);
                intValue = GraphEdge.Invoke(v);
                SigmaToken.Invoke(this.offsetBox, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                doubleValue = StaticHolder882.Invoke(v);
                SigmaToken.Invoke(this.pageFourteenthBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = PageWidthGetter.Invoke(v);
                SigmaToken.Invoke(this.pageWidthBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                // A fresh argument array is built for each composite-format field, because the
                // formatter receives the array itself and the single slot is overwritten per
                // field.
                args = ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(12844));
                args[BinaryResource.ReadInt(12848)] = PageSecondGetter.Invoke(v);
                // This field goes through a shared format string instead of the number formatter,
                // so its shown text follows that format.
                SigmaToken.Invoke(this.pageSecondBox, TextFormatter.Call(NotifyBadge.Call(), StringTable.ReadString(1909), args));
                intValue = PageTenthGetter.Invoke(v);
                SigmaToken.Invoke(this.pageTenthBox, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                doubleValue = PageFifteenthGetter.Invoke(v);
                SigmaToken.Invoke(this.pageFifteenthBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = IntervalGetter.Invoke(v);
                SigmaToken.Invoke(this.intervalBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = AudioMixer.Invoke(v);
                SigmaToken.Invoke(this.pageNinthBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = TieToken.Invoke(v);
                SigmaToken.Invoke(this.notesBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = StaticHolder192.Invoke(v);
                SigmaToken.Invoke(this.pageSlugBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                // Unlike the other numeric fields, this one is formatted without the culture
                // object passed elsewhere.
                doubleValue = PageTagsGetter.Invoke(v);
                SigmaToken.Invoke(this.pageTagsBox, PlainDoubleFormatter.Call(ref doubleValue));
                args = ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(12852));
                args[BinaryResource.ReadInt(12856)] = PrimaryToken.Invoke(v);
                SigmaToken.Invoke(this.pageHeightBox, TextFormatter.Call(NotifyBadge.Call(), StringTable.ReadString(1909), args));
                intValue = SharedHolder29.Invoke(v);
                SigmaToken.Invoke(this.notesBox2, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                doubleValue = StaticHolder1132.Invoke(v);
                SigmaToken.Invoke(this.pageTitleBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = StaticHolder952.Invoke(v);
                SigmaToken.Invoke(this.pageFifthBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                intValue = SingletonHolder086.Invoke(v);
                SigmaToken.Invoke(this.accountBox, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                doubleValue = SingletonHolder019.Invoke(v);
                SigmaToken.Invoke(this.maxRowsBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                doubleValue = ChiToken.Invoke(v);
                SigmaToken.Invoke(this.minRowsBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
                intValue = CellSlot.Invoke(v);
                SigmaToken.Invoke(this.brokerBox, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                intValue = Holder014.Invoke(v);
                SigmaToken.Invoke(this.pageEleventhBox, InstanceHolder46.Call(ref intValue, NotifyBadge.Call()));
                args = ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(12860));
                args[BinaryResource.ReadInt(12864)] = SubscriberSlot.Invoke(v);
                SigmaToken.Invoke(this.lastUpdatedBox, TextFormatter.Call(NotifyBadge.Call(), StringTable.ReadString(1909), args));
                doubleValue = ExchangeGetter.Invoke(v);
                SigmaToken.Invoke(this.exchangeBox, DoubleFormatter.Call(ref doubleValue, NotifyBadge.Call()));
            }
        }
        
        /// <summary>
        /// Saves the record named by the selector's current text, so read the selector before it
        /// moves to another instrument.
        /// </summary>
        private void SaveSelectedPage(ConfigItem e) {
            string m = SidebarNav.Invoke(this.recordSelector);
            this.SavePage(e, m);
        }
        
        /// <summary>
        /// Collects one message per failed check into a single text, then shows at most one warning
        /// box for the whole record.
        /// </summary>
        private void ValidatePage(ConfigItem e, string m) {
            string x = string.Empty;
            // An empty or rejected name ends the method without any checks and without a warning.
            if ((!InstanceHolder97.Call(m))) {
                SymbolInfo v = StaticHolder55.Invoke(e)[m];
                if ((!ReferenceEquals(v, ItemFactory.None))) {
                    // Every check below reads fields of v, so all of them sit inside the guard
                    // against the ItemFactory.None marker.
                    if ((((GraphEdge.Invoke(v) == BinaryResource.ReadInt(12868)) ? 1 : 0) != BinaryResource.ReadInt(12872))) {
                        // Each failed check appends its message to x, so the warning lists every
                        // problem in the order the checks run.
                        x = ShadowHolder.Call(x, StaticHolder1372.Call());
                    }
                    if ((((PageWidthGetter.Invoke(v) == BinaryResource.ReadDouble(12876)) ? 1 : 0) != BinaryResource.ReadInt(12884))) {
                        x = ShadowHolder.Call(x, SharedHolder63.Call());
                    }
                    if ((((PrimaryToken.Invoke(v) == BinaryResource.ReadDouble(12888)) ? 1 : 0) != BinaryResource.ReadInt(12896))) {
                        x = ShadowHolder.Call(x, SharedHolder53.Call());
                    }
                    if ((((SubscriberSlot.Invoke(v) == BinaryResource.ReadDouble(12900)) ? 1 : 0) != BinaryResource.ReadInt(12908))) {
                        x = ShadowHolder.Call(x, SharedHolder03.Call());
                    }
                    if ((((ExchangeGetter.Invoke(v) == BinaryResource.ReadDouble(12912)) ? 1 : 0) != BinaryResource.ReadInt(12920))) {
                        x = ShadowHolder.Call(x, SingletonHolder111.Call());
                    }
                }
                // The warning is shown only when this comparison of the collected text with an
                // empty string passes.
                if ((((Holder064.Call(x, string.Empty)) ? 1 : 0) != BinaryResource.ReadInt(12924))) {
                    // The warning text combines the record name with the collected messages.
                    string mb = StaticHolder1342.Call(ValidationFormat.Call(), m, x);
                    StaticHolder128.Call(this, mb, SingletonHolder038.Call(), ((MessageBoxButtons)(BinaryResource.ReadInt(12928))), ((MessageBoxIcon)(BinaryResource.ReadInt(12932))));
                }
            }
        }
        
        /// <summary>
        /// Writes every field back to the record named m. Parsing and storing happen field by
        /// field, so nothing is rolled back if a later field does not parse.
        /// </summary>
        private void SavePage(ConfigItem e, string m) {
            // An empty or rejected name leaves the record untouched.
            if ((!InstanceHolder97.Call(m))) {
                SymbolInfo r = StaticHolder55.Invoke(e)[m];
                if ((!ReferenceEquals(r, ItemFactory.None))) {
                    StaticHolder113.Invoke(r, ChannelSlot.Invoke(this.isActiveCheck));
                    StaticHolder462.Invoke(r, SidebarNav.Invoke(this.helpBox));
                    // Compression is stored as the combo's raw text, with no parsing.
                    r.Compression = SidebarNav.Invoke(this.compressionCombo);
                    // Each numeric field is read as text and parsed on save, so what gets stored
                    // depends on the ParseInt and ParseDouble rules for that text.
                    Holder100.Invoke(r, this.ParseInt(SidebarNav.Invoke(this.offsetBox)));
                    Holder116.Invoke(r, this.ParseInt(SidebarNav.Invoke(this.pageFourteenthBox)));
                    ParserSlot.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.pageWidthBox)));
                    Holder037.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.pageSecondBox)));
                    ProgressTracker.Invoke(r, this.ParseInt(SidebarNav.Invoke(this.pageTenthBox)));
                    StaticHolder1222.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.pageFifteenthBox)));
                    IntervalSetter.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.intervalBox)));
                    NodeSlot.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.pageNinthBox)));
                    NotesSetter.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.notesBox)));
                    SingletonHolder005.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.pageSlugBox)));
                    PageTagsSetter.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.pageTagsBox)));
                    SharedHolder47.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.pageHeightBox)));
                    InstanceHolder95.Invoke(r, this.ParseInt(SidebarNav.Invoke(this.notesBox2)));
                    PageTitleSetter.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.pageTitleBox)));
                    PageFifthSetter.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.pageFifthBox)));
                    AccountSetter.Invoke(r, this.ParseInt(SidebarNav.Invoke(this.accountBox)));
                    StaticHolder7.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.maxRowsBox)));
                    StaticHolder332.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.minRowsBox)));
                    SharedHolder57.Invoke(r, this.ParseInt(SidebarNav.Invoke(this.brokerBox)));
                    ProfileStore.Invoke(r, this.ParseInt(SidebarNav.Invoke(this.pageEleventhBox)));
                    LastUpdatedSetter.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.lastUpdatedBox)));
                    SettingsHolder.Invoke(r, this.ParseDouble(SidebarNav.Invoke(this.exchangeBox)));
                }
            }
        }
    }
}

/*
 * Holds per-operation state for the main form. Each nested class carries the values one list-view
 * action needs, such as the form, a list item or progress key, a date range or export settings,
 * and most expose one method that runs that action later. The download states read a
 * SymbolDownloadState from their item, build a TickDataCache with BuildRequest, wire its events to
 * the form's handlers and then start Download. The removal and delete states find a file-list row
 * by a key taken from a ProgressReport and rewrite its sub-items. On failure, the quote and trade
 * paths wrap the exception in a small object whose ReportError writes the message into the item's
 * sub-item.
 */
namespace App
{
  using System;
  using System.Windows.Forms;

  public sealed partial class MainForm2 : Form
  {
    public delegate void ActionCallback();

    /// <summary>
    /// Returns whatever SingletonHolder063.Call yields for the given string paired with
    /// HostHooks.HookName; no other check is made here.
    /// </summary>
    static bool IsSymbolName (
      string e) =>
      SingletonHolder063.Call (
        e,
        HostHooks.HookName);

    /// <summary>
    /// Wraps a TimeRange in a reference type so several ItemOpenState objects can point at one
    /// range. Connect reads Start and End only when it starts the download, so a change made before
    /// then is seen.
    /// </summary>
    sealed class SelectionContext
    {
      public TimeRange Range;

      public SelectionContext ()
      {
      }
    }

    /// <summary>
    /// Carries the item, form and selection context for one Connect call; all three must be set
    /// first, as each is dereferenced there.
    /// </summary>
    sealed class ItemOpenState
    {
      public MainForm2.SelectionContext
        Context;
      public ListViewItem Item;
      public MainForm2 Owner;

      public ItemOpenState ()
      {
      }

      public void Connect ()
      {
        SymbolDownloadState e;
        Beldelix.Model.Symbol m;
        TickDataCache x;

        // The download state is read from the list item at call time rather than stored on this
        // object.
        e =
          SymbolDownloadStateCast.AsDelegate (
            LocaleTable.Invoke (
              Item));
        m = ToolHolder.Invoke (e);
        x = MainForm2.BuildRequest ();
        // Order here: the state flag is set, the cache is attached through StaticHolder86, and the
        // form refreshes; only then are handlers attached and the download started.
        RingToken.Invoke (e, BinaryResource.ReadInt (24624) != 0);
        StaticHolder86.Invoke (e, x);
        this.Owner.InvokeOnUi ();
        // Handlers are subscribed before Download so events the download raises reach the form.
        // Unlike the quote and trade paths, no DataReceived handler is attached here.
        x.ProgressChanged +=
          new TickDataCache.ProgressEventHandler (
            this.Owner.PostMessage);
        x.ErrorOccurred +=
          new TickDataCache.ErrorEventHandler (
            this.Owner.SetStatus);
        x.InfoReceived +=
          new TickDataCache.InfoEventHandler (
            this.Owner.InvokeSafely);
        // Date bounds come from the shared SelectionContext as it stands at this moment, not when
        // the state was created.
        x.Download (
          m,
          this.Context.Range.Start,
          this.Context.Range.End,
          (LineStyle) BinaryResource.ReadInt (24628),
          (ToggleState) BinaryResource.ReadInt (24632));
      }
    }

    sealed class ItemRemovalState
    {
      public MainForm2 Owner;
      public ProgressReport Key;

      public ItemRemovalState ()
      {
      }

      /// <summary>
      /// Looks up the file-list row whose key comes from the ProgressReport. When a row is found,
      /// it updates one sub-item. If the row's SingletonHolder120 value differs from
      /// SelectionHolder.Selection, it calls CloseWriters on that value, passes
      /// SelectionHolder.Selection to ItemSetter and writes a second sub-item. AddSymbolItem and
      /// the UI refresh run whether or not a row was found.
      /// </summary>
      public void RemoveItem ()
      {
        ListViewItem e;
        SymbolDownloadState m;

        e =
          RectangleHolder.Invoke (
            StemToken.Invoke (Owner.fileList),
            IdleToken.Invoke (
              TracerHolder.Invoke (Key)));
        // EmptyItemHolder.Value marks that no row matched; all sub-item work is skipped then.
        if (e != EmptyItemHolder.Value)
        {
          m = SymbolDownloadStateCast.AsDelegate (LocaleTable.Invoke (e));
          RingToken.Invoke (m, BinaryResource.ReadInt (24636) != 0);
          StaticHolder632.Invoke (
            SubItemAccessor.Invoke (
              Holder070.Invoke (
                e), BinaryResource.ReadInt (24640)), SharedInstance24.Invoke (Key));
          // The comparison keeps CloseWriters from running on an item whose value is already
          // SelectionHolder.Selection.
          if (SingletonHolder120.Invoke (m) != SelectionHolder.Selection)
          {
            SingletonHolder120.Invoke (m).CloseWriters ();
            ItemSetter.Invoke (m, SelectionHolder.Selection);
            StaticHolder632.Invoke (
              SubItemAccessor.Invoke (
                Holder070.Invoke (
                  e), BinaryResource.ReadInt (24644)),
              Holder120.Call ());
          }
        }
        Owner.AddSymbolItem (
          TracerHolder.Invoke (Key));
        Owner.InvokeOnUi ();
      }
    }

    sealed class ItemAddState
    {
      public MainForm2 Owner;
      public string Text;

      public ItemAddState ()
      {
      }

      /// <summary>
      /// Formats the current time through TertiaryToken with a format string from StringTable. It
      /// hands that string, detailList's items and an index from BinaryResource to SignerHolder,
      /// then writes Text into the returned row's sub-items through TextEncoder.
      /// </summary>
      public void AddItem ()
      {
        MainForm2 x = Owner;
        ListView.ListViewItemCollection items = StemToken.Invoke (x.detailList);
        int index = BinaryResource.ReadInt (24648);
        // The time is held in a local because TertiaryToken takes it by ref.
        DateTime time = CurrentTimeGetter.Call ();
        ListViewItem e =
          SignerHolder.Invoke (
            items,
            index,
            TertiaryToken.Call (ref time, StringTable.ReadString (45803)));
        TextEncoder.Invoke (
          Holder070.Invoke (
            e),
          this.Text);
      }
    }

    sealed class ItemDeleteState
    {
      public MainForm2 Owner;
      public ProgressReport Key;

      public ItemDeleteState ()
      {
      }

      /// <summary>
      /// Uses the same lookup as RemoveItem but returns early when nothing matches and makes a
      /// single sub-item update. No state change, AddSymbolItem call or refresh follows.
      /// </summary>
      public void RemoveSymbol ()
      {
        ListViewItem e;

        e =
          RectangleHolder.Invoke (
            StemToken.Invoke (this.Owner.fileList),
            IdleToken.Invoke (
              TracerHolder.Invoke (this.Key)));
        if (e == EmptyItemHolder.Value) return;
        StaticHolder632.Invoke (
          SubItemAccessor.Invoke (
            Holder070.Invoke (
              e), BinaryResource.ReadInt (24652)), SharedInstance24.Invoke (this.Key));
      }
    }

    /// <summary>
    /// Wraps ExportSettings in a reference type that AsyncQuoteState and its QuoteErrorState both
    /// hold.
    /// </summary>
    sealed class DataSourceHolder
    {
      public ExportSettings Feed;

      public DataSourceHolder ()
      {
      }
    }

    sealed class AsyncQuoteState
    {
      public MainForm2.DataSourceHolder
        Holder;
      public ListViewItem Item;
      public MainForm2 Owner;

      public AsyncQuoteState ()
      {
      }

      public void SubscribeQuotes ()
      {
        SymbolDownloadState e;
        Beldelix.Model.Symbol m;

        // e and m are read outside the try block, so a failure here leaves the method without the
        // error report below.
        e =
          SymbolDownloadStateCast.AsDelegate (
            LocaleTable.Invoke (
              this.Item));
        m = ToolHolder.Invoke (e);
        try
        {
          // The exporter built from Feed is stored on the download state through ItemSetter and
          // DockManager before ExportAll runs. The handlers are wired after that and before
          // Download.
          TickDataCache x = MainForm2.BuildRequest ();
          HistoryExporter ticks = MainForm2.CreateItemView (this.Holder.Feed);
          RingToken.Invoke (e, BinaryResource.ReadInt (24656) != 0);
          StaticHolder86.Invoke (e, x);
          ItemSetter.Invoke (e, ticks);
          DockManager.Invoke (
            SingletonHolder120.Invoke (
              e), m);
          this.Owner.InvokeOnUi ();
          SingletonHolder120.Invoke (e).ExportAll ();
          x.ProgressChanged +=
            new TickDataCache.ProgressEventHandler (
              this.Owner.PostMessage);
          x.ErrorOccurred +=
            new TickDataCache.ErrorEventHandler (
              this.Owner.SetStatus);
          x.DataReceived += new TickDataCache.DataEventHandler (this.Owner.OnStatus);
          x.InfoReceived +=
            new TickDataCache.InfoEventHandler (
              this.Owner.InvokeSafely);
          // Start and end arguments come from KeyHolder and ContextSlot applied to Holder.Feed.
          x.Download (
            m,
            KeyHolder.Invoke (
              Holder.Feed),
            ContextSlot.Invoke (
              Holder.Feed),
            (LineStyle) BinaryResource.ReadInt (24660),
            (ToggleState) BinaryResource.ReadInt (24664));
        }
        catch (Exception ex)
        {
          // The exception is packed with the parent and holder into a separate object. ReportError
          // can then run through ToolboxCatalog.Call using only its own fields.
          AsyncQuoteState.QuoteErrorState errorState =
            new AsyncQuoteState.QuoteErrorState ();
          errorState.Parent = this;
          errorState.Holder = this.Holder;
          errorState.Error = ex;
          bool skip;
          // When StateCheck holds, skip is true only if SingletonHolder055 gives
          // InstanceHolder64.Target; otherwise the low byte of a BinaryResource value decides.
          // ApplyLoggingSetting runs only when skip is false.
          if (StateCheck.Invoke (e))
            skip = SingletonHolder055.Invoke (e) == InstanceHolder64.Target;
          else
            skip = (BinaryResource.ReadInt (24668) & 0xFF) != 0;
          if (!skip)
            SingletonHolder055.Invoke (e).ApplyLoggingSetting ();
          RingToken.Invoke (e, BinaryResource.ReadInt (24672) != 0);
          ToolboxCatalog.Call (
            this.Owner,
            new MethodInvoker (errorState.ReportError));
        }
      }

      sealed class QuoteErrorState
      {
        public MainForm2.AsyncQuoteState
          Parent;
        public MainForm2.DataSourceHolder
          Holder;
        public Exception Error;

        public QuoteErrorState ()
        {
        }

        /// <summary>
        /// Writes into the parent item's sub-item the text MessageFormat builds from
        /// StaticHolder842's result and SharedHolder21's value for the stored exception. Parent
        /// must be set because its Item is read.
        /// </summary>
        public void ReportError ()
        {
          StaticHolder632.Invoke (
            SubItemAccessor.Invoke (
              Holder070.Invoke (
                this.Parent.Item), BinaryResource.ReadInt (24676)), MessageFormat.Call (StaticHolder842.Call (), SharedHolder21.Invoke (this.Error)));
        }
      }
    }

    /// <summary>
    /// Wraps ExportOptions so AsyncTradeState and TradeErrorState share one reference.
    /// </summary>
    sealed class ChartHolder
    {
      public ExportOptions Feed;

      public ChartHolder ()
      {
      }
    }

    sealed class AsyncTradeState
    {
      public MainForm2.ChartHolder
        Holder;
      public ListViewItem Item;
      public MainForm2 Owner;

      public AsyncTradeState ()
      {
      }

      /// <summary>
      /// Mirrors SubscribeQuotes step for step but builds a TickBarExporter from ExportOptions and
      /// takes the range from the export from and to date getters. Its catch block reads its own
      /// BinaryResource values.
      /// </summary>
      public void SubscribeTrades ()
      {
        SymbolDownloadState e;
        Beldelix.Model.Symbol m;

        e =
          SymbolDownloadStateCast.AsDelegate (
            LocaleTable.Invoke (
              this.Item));
        m = ToolHolder.Invoke (e);
        try
        {
          TickDataCache x = MainForm2.BuildRequest ();
          TickBarExporter ticks = MainForm2.CreateItemView (this.Holder.Feed);
          RingToken.Invoke (e, BinaryResource.ReadInt (24680) != 0);
          StaticHolder86.Invoke (e, x);
          ItemSetter.Invoke (e, ticks);
          DockManager.Invoke (
            SingletonHolder120.Invoke (
              e), m);
          this.Owner.InvokeOnUi ();
          SingletonHolder120.Invoke (e).ExportAll ();
          x.ProgressChanged +=
            new TickDataCache.ProgressEventHandler (
              this.Owner.PostMessage);
          x.ErrorOccurred +=
            new TickDataCache.ErrorEventHandler (
              this.Owner.SetStatus);
          x.DataReceived += new TickDataCache.DataEventHandler (this.Owner.OnStatus);
          x.InfoReceived +=
            new TickDataCache.InfoEventHandler (
              this.Owner.InvokeSafely);
          x.Download (
            m,
            ExportFromDateGetter.Invoke (
              Holder.Feed),
            ExportToDateGetter.Invoke (
              Holder.Feed),
            (LineStyle) BinaryResource.ReadInt (24684),
            (ToggleState) BinaryResource.ReadInt (24688));
        }
        catch (Exception ex)
        {
          MainForm2.AsyncTradeState.TradeErrorState errorState =
            new MainForm2.AsyncTradeState.TradeErrorState ();
          errorState.Parent = this;
          errorState.Holder = this.Holder;
          errorState.Error = ex;
          bool skip;
          if (StateCheck.Invoke (e))
            skip = SingletonHolder055.Invoke (e) == InstanceHolder64.Target;
          else
            skip = (BinaryResource.ReadInt (24692) & 0xFF) != 0;
          if (!skip)
            SingletonHolder055.Invoke (e).ApplyLoggingSetting ();
          RingToken.Invoke (e, BinaryResource.ReadInt (24696) != 0);
          ToolboxCatalog.Call (
            this.Owner,
            new MethodInvoker (errorState.ReportError));
        }
      }

      sealed class TradeErrorState
      {
        public MainForm2.AsyncTradeState
          Parent;
        public MainForm2.ChartHolder
          Holder;
        public Exception Error;

        public TradeErrorState ()
        {
        }

        public void ReportError ()
        {
          StaticHolder632.Invoke (
            SubItemAccessor.Invoke (
              Holder070.Invoke (
                this.Parent.Item), BinaryResource.ReadInt (24700)), MessageFormat.Call (StaticHolder842.Call (), SharedHolder21.Invoke (this.Error)));
        }
      }
    }

    /// <summary>
    /// Groups a tick request, a tick, a list item, its download state, the form and a symbol
    /// request. It has no method, so callers set and read the fields directly.
    /// </summary>
    sealed class ItemState
    {
      public TickRequest Source;
      public Beldelix.Model.Ticks Tick;
      public ListViewItem Item;
      public SymbolDownloadState Symbol;
      public MainForm2 Owner;
      public SymbolRequest Key;

      public ItemState ()
      {
      }
    }
  }
}

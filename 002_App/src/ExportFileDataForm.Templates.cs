/*
 * Fills the export form from saved options and renders user-entered templates against sample
 * market data, so the form can show what an exported line would look like. ApplyConfiguration and
 * UpdateControlStates push option values into the combo boxes, text boxes, check box and date
 * pickers, and UpdateControlStates also picks a timeframe and calls RefreshPreview. The rendering
 * path gathers a culture, a sample tick, a sample bar and a symbol and hands them to
 * RenderTemplate. RenderTemplate translates the template into expression source, compiles it with
 * System.Linq.Dynamic.Core and invokes it. The Try methods wrap that path, add each rendered line
 * to a caller's list and report the outcome as a bool instead of throwing.
 */
namespace App
{
  using System;
  using System.Windows.Forms;
  using System.Collections.Generic;
  using System.IO;
  using Beldelix.Model;

  using System.Xml.XPath;
  using System.Linq.Dynamic.Core;

  public sealed partial class ExportFileDataForm : System.Windows.Forms.Form {

    /// <summary>
    /// Copies each stored option into its control. The include-header flag and both format strings
    /// come from the nested format options, which FormatOptionReader reads from e once for each of
    /// the three setters.
    /// </summary>
    public void ApplyConfiguration ( ExportOptions e )

    {
      SelectedItemSetter.Invoke(symbolComboBox, AdjustTimeZoneGetter.Invoke(e)); // Symbol
      SelectedItemSetter.Invoke(timeframeComboBox, TimeframeGetter.Invoke(e)); // Timeframe
      ControlTextSetter.Invoke(filePathTextBox, OutputFilenameGetter.Invoke(e));
      CheckedSetter.Invoke(includeHeaderCheckBox, IncludeHeaderGetter.Invoke(FormatOptionReader.Invoke(e)));
      ControlTextSetter.Invoke(fileNameTextBox, HeaderFormatGetter.Invoke(FormatOptionReader.Invoke(e)));
      ControlTextSetter.Invoke(formatTextBox, DataFormatGetter.Invoke(FormatOptionReader.Invoke(e)));
      DateTimePickerValueSetter.Invoke(startDatePicker, ExportFromDateGetter.Invoke(e));
      DateTimePickerValueSetter.Invoke(endDatePicker, ExportToDateGetter.Invoke(e));
    }

    /// <summary>
    /// Builds the symbol handed to templates from a string-table entry, and every render path below
    /// calls this.
    /// </summary>
    Symbol ResolveSymbol ()

    {
      Symbol m = SymbolFactory.Create(StringTable.ReadString(9072));
      return m;
    }

    /// <summary>
    /// Returns one of two fixed sample ticks whose timestamp, ask, bid and volumes are read from
    /// the binary resource. The first set is used only when index equals the stored comparison
    /// value, and any other index gets the second set.
    /// </summary>
    Tick CreateSampleTick ( int index )

    {
      Tick result = LatestTickHolder.LatestTick;
      if (index == BinaryResource.ReadInt(8652)) {
          Tick tbid = TickFactory.Create();
          // The seven ints feed DateTime(year, month, day, hour, minute, second, millisecond).
          // Out-of-range values make that constructor throw ArgumentOutOfRangeException, which the
          // Try callers catch.
          TickTimestampSetter.Invoke(tbid, new System.DateTime(BinaryResource.ReadInt(8656), BinaryResource.ReadInt(8660), BinaryResource.ReadInt(8664), BinaryResource.ReadInt(8668), BinaryResource.ReadInt(8672), BinaryResource.ReadInt(8676), BinaryResource.ReadInt(8680)));
          TickAskSetter.Invoke(tbid, BinaryResource.ReadDouble(8684));
          TickBidSetter.Invoke(tbid, BinaryResource.ReadDouble(8692));
          TickAskVolumeSetter.Invoke(tbid, BinaryResource.ReadDouble(8700));
          BidVolumeSetter.Invoke(tbid, BinaryResource.ReadDouble(8708));
          result = tbid;
      } else {
          Tick task = TickFactory.Create();
          TickTimestampSetter.Invoke(task, new System.DateTime(BinaryResource.ReadInt(8716), BinaryResource.ReadInt(8720), BinaryResource.ReadInt(8724), BinaryResource.ReadInt(8728), BinaryResource.ReadInt(8732), BinaryResource.ReadInt(8736), BinaryResource.ReadInt(8740)));
          TickAskSetter.Invoke(task, BinaryResource.ReadDouble(8744));
          TickBidSetter.Invoke(task, BinaryResource.ReadDouble(8752));
          TickAskVolumeSetter.Invoke(task, BinaryResource.ReadDouble(8760));
          BidVolumeSetter.Invoke(task, BinaryResource.ReadDouble(8768));
          result = task;
      }
      return result;
    }

    Bar CreateSampleBar ( int index )

    {
      Bar result = SharedBarHolder.CurrentBar;
      // With no timeframe selected, the bar falls back to FifteenMinute, so PeriodGetter always
      // receives a defined timeframe.
      Timeframe ct = (SelectedItemGetter.Invoke(timeframeComboBox) != null) ? TimeframeDirectCast.ToTimeframe(SelectedItemGetter.Invoke(timeframeComboBox)) : Timeframe.FifteenMinute;
      if (index == BinaryResource.ReadInt(8776)) {
          DateTime fifteenMinute = CurrentTimeGetter.Create();
          DateTime openTime = CurrentTimeGetter.Create();
          // Both times start from CurrentTimeGetter, and the second is passed by reference to
          // DateTimeSecondsAdder with the timeframe's period. Each price uses decimal(lo, mid, hi,
          // isNegative, scale): for example, (12345, 0, 0, false, 2) gives 123.45. A scale above
          // 28 throws ArgumentOutOfRangeException.
          result = BarFactory.Create(fifteenMinute,
          DateTimeSecondsAdder.Create(ref openTime, PeriodGetter.Invoke(ct)), new decimal(BinaryResource.ReadInt(8780), BinaryResource.ReadInt(8784), BinaryResource.ReadInt(8788), BinaryResource.ReadInt(8792) != 0, (byte)BinaryResource.ReadInt(8796)), new decimal(BinaryResource.ReadInt(8800),
          BinaryResource.ReadInt(8804), BinaryResource.ReadInt(8808), BinaryResource.ReadInt(8812) != 0, (byte)BinaryResource.ReadInt(8816)), new decimal(BinaryResource.ReadInt(8820), BinaryResource.ReadInt(8824),
          BinaryResource.ReadInt(8828), BinaryResource.ReadInt(8832) != 0, (byte)BinaryResource.ReadInt(8836)), new decimal(BinaryResource.ReadInt(8840), BinaryResource.ReadInt(8844), BinaryResource.ReadInt(8848), BinaryResource.ReadInt(8852) != 0, (byte)BinaryResource.ReadInt(8856)), BinaryResource.ReadDouble(8860));
      } else {
          DateTime hour = CurrentTimeGetter.Create();
          DateTime openTime2 = CurrentTimeGetter.Create();
          result = BarFactory.Create(hour,
          DateTimeSecondsAdder.Create(ref openTime2, PeriodGetter.Invoke(ct)), new decimal(BinaryResource.ReadInt(8868), BinaryResource.ReadInt(8872), BinaryResource.ReadInt(8876), BinaryResource.ReadInt(8880) != 0, (byte)BinaryResource.ReadInt(8884)), new decimal(BinaryResource.ReadInt(8888),
          BinaryResource.ReadInt(8892), BinaryResource.ReadInt(8896), BinaryResource.ReadInt(8900) != 0, (byte)BinaryResource.ReadInt(8904)), new decimal(BinaryResource.ReadInt(8908), BinaryResource.ReadInt(8912), BinaryResource.ReadInt(8916), BinaryResource.ReadInt(8920) != 0, (byte)BinaryResource.ReadInt(8924)),
          new decimal(BinaryResource.ReadInt(8928), BinaryResource.ReadInt(8932), BinaryResource.ReadInt(8936), BinaryResource.ReadInt(8940) != 0, (byte)BinaryResource.ReadInt(8944)), BinaryResource.ReadDouble(8948));
      }
      return result;
    }

    /// <summary>
    /// Each sample tick and bar is rendered through the header template and the result is appended
    /// to expectedCalculations. Any exception from building or running the expression is swallowed,
    /// and the method then returns the flag it started with.
    /// </summary>
    bool TryRenderTicks ( string header, List<string> expectedCalculations )

    {
      // m keeps this starting value whenever anything inside the try throws.
      bool m = BinaryResource.ReadInt(8956) != 0;
      try {
        Symbol symbol = ResolveSymbol();
        string template = header;
        // These slot indices must line up with the ones RenderTemplate uses for culture, tick, bar
        // and symbol, because DynamicInvoke binds arguments by position.
        Object[] values = ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(8960));
        values[BinaryResource.ReadInt(8964)] = FormatCultureGetter.Create(this);
        values[BinaryResource.ReadInt(8968)] = CreateSampleTick(BinaryResource.ReadInt(8972));
        values[BinaryResource.ReadInt(8976)] = CreateSampleBar(BinaryResource.ReadInt(8980));
        values[BinaryResource.ReadInt(8984)] = symbol;
        string line = RenderTemplate(template, values);
        StringListAdder.Invoke(expectedCalculations, line);
        // Reached only if the render did not throw.
        m = true;
      } catch (Exception e) {
      }
      return m;
    }

    /// <summary>
    /// Builds the same four sample values as the Try methods but catches nothing, so parse and
    /// invoke errors reach the caller.
    /// </summary>
    string RenderTemplate ( string expression )

    {
      string template = expression;
      Object[] values = ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(8988));
      values[BinaryResource.ReadInt(8992)] = FormatCultureGetter.Create(this);
      values[BinaryResource.ReadInt(8996)] = CreateSampleTick(BinaryResource.ReadInt(9000));
      values[BinaryResource.ReadInt(9004)] = CreateSampleBar(BinaryResource.ReadInt(9008));
      values[BinaryResource.ReadInt(9012)] = ResolveSymbol();
      return RenderTemplate(template, values);
    }

    string RenderTemplate ( string expression, Object[] parameters )

    {
      // TemplateParser, driven by a Tokenizer and a string-table argument, turns the user template
      // into expression source that Dynamic LINQ can parse.
      TemplateParser text = new TemplateParser(expression);
      string source = text.Translate(new Tokenizer(), StringTable.ReadString(8748));
      // Each parameter gets the Tick, Bar, Symbol or CultureInfo type and a name from the string
      // table, and identifiers in the parsed source are resolved against these names.
      System.Linq.Expressions.ParameterExpression tickParameter = ParameterFactory.Create(TypeFromHandleResolver.Create(TickTypeHandle.GetTickHandle()), StringTable.ReadString(7845));
      System.Linq.Expressions.ParameterExpression barParameter = ParameterFactory.Create(TypeFromHandleResolver.Create(BarTypeHandle.GetTypeHandle()), StringTable.ReadString(8751));
      System.Linq.Expressions.ParameterExpression symbolParameter = ParameterFactory.Create(TypeFromHandleResolver.Create(SymbolTypeHandle.GetTypeHandle()), StringTable.ReadString(7680));
      System.Linq.Expressions.ParameterExpression cultureParameter = ParameterFactory.Create(TypeFromHandleResolver.Create(CultureInfoTypeHandle.GetTypeHandle()), StringTable.ReadString(8758));
      System.Linq.Expressions.LambdaExpression lambda;
      System.Delegate compiled;
      string rendered;
      System.Linq.Expressions.ParameterExpression[] lambdaParameters = ParameterExpressionArrayFactory.CreateParameterExpressionArray(BinaryResource.ReadInt(9016));
      lambdaParameters[BinaryResource.ReadInt(9020)] = cultureParameter;
      lambdaParameters[BinaryResource.ReadInt(9024)] = tickParameter;
      lambdaParameters[BinaryResource.ReadInt(9028)] = barParameter;
      lambdaParameters[BinaryResource.ReadInt(9032)] = symbolParameter;
      // A null result type lets ParseLambda infer the return type from the expression. Bad syntax
      // or an unknown identifier raises ParseException at this point.
      lambda = DynamicExpressionParser.ParseLambda(lambdaParameters, (System.Type)null, source, ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(9036)));
      compiled = LambdaCompiler.Invoke(lambda);
      // DynamicInvoke passes the array positionally. A wrong element count throws
      // TargetParameterCountException, and an element of the wrong type throws ArgumentException.
      rendered = StringDirectCast.ToString(DelegateDynamicInvoker.Invoke(compiled, parameters));
      return rendered;
    }

    /// <summary>
    /// Renders the same header twice, each time with a freshly built value array, and appends each
    /// line. If the second render throws after the first succeeded, the list keeps the first line
    /// while the method returns the initial flag.
    /// </summary>
    bool TryRenderBoth ( string header, List<string> expectedCalculations )

    {
      bool m = BinaryResource.ReadInt(9040) != 0;
      try {
        Symbol symbol = ResolveSymbol();
        string template = header;
        Object[] values = ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(9044));
        values[BinaryResource.ReadInt(9048)] = FormatCultureGetter.Create(this);
        values[BinaryResource.ReadInt(9052)] = CreateSampleTick(BinaryResource.ReadInt(9056));
        values[BinaryResource.ReadInt(9060)] = CreateSampleBar(BinaryResource.ReadInt(9064));
        values[BinaryResource.ReadInt(9068)] = symbol;
        string line = RenderTemplate(template, values);
        StringListAdder.Invoke(expectedCalculations, line);
        string template2 = header;
        // A new array is built rather than reusing the first one, so the second invocation gets
        // its own tick and bar instances.
        values = ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(9072));
        values[BinaryResource.ReadInt(9076)] = FormatCultureGetter.Create(this);
        values[BinaryResource.ReadInt(9080)] = CreateSampleTick(BinaryResource.ReadInt(9084));
        values[BinaryResource.ReadInt(9088)] = CreateSampleBar(BinaryResource.ReadInt(9092));
        values[BinaryResource.ReadInt(9096)] = symbol;
        string line2 = RenderTemplate(template2, values);
        StringListAdder.Invoke(expectedCalculations, line2);
        // Reached only when both renders complete; the success value itself comes from the
        // resource.
        m = BinaryResource.ReadInt(9100) != 0;
      } catch (Exception e) {
      }
      return m;
    }

    /// <summary>
    /// Syncs the dependent controls with the selected export format. With nothing selected, nothing
    /// changes, and the preview is not refreshed either.
    /// </summary>
    void UpdateControlStates ()

    {
      // The selection is compared against NullObjectHolder.Resource rather than against null.
      bool valid = SelectedItemGetter.Invoke(formatComboBox) != NullObjectHolder.Resource;
      if (valid) {
        ExportFormat format = ExportFormatCast.AsC3ed(SelectedItemGetter.Invoke(formatComboBox));
        CheckedSetter.Invoke(includeHeaderCheckBox, IncludeHeaderGetter.Invoke(format));
        ControlTextSetter.Invoke(fileNameTextBox, HeaderFormatGetter.Invoke(format));
        ControlTextSetter.Invoke(formatTextBox, DataFormatGetter.Invoke(format));
        // The flag is reused here: it now records whether the single-file radio's checked state,
        // as 0 or 1, equals the stored value. The timeframe combo is changed only on a mismatch.
        valid = (CheckedReader.Invoke(singleFileRadioButton) ? 1 : 0) == BinaryResource.ReadInt(9104);
        if (!valid) {
          // The format's output type is compared as an int. When that check fails the timeframe is
          // forced to Tick; otherwise the selectedTimeframe field is restored.
          valid = ((int)OutputTypeReader.Invoke(format) == BinaryResource.ReadInt(9108) ? 1 : 0) == BinaryResource.ReadInt(9112);
          if (!valid) {
            SelectedItemSetter.Invoke(timeframeComboBox, Timeframe.Tick);
          }
          else {
            SelectedItemSetter.Invoke(timeframeComboBox, selectedTimeframe);
          }
        }
        // The preview refresh runs after the text boxes are updated, so it renders with the new
        // format strings.
        RefreshPreview();
      }
    }
  }
}

/*
 * Keeps adaptive coding tables for values split into three ranges and caches a per-value total for
 * each. CodecTables sends a value through one or two choice entries to a low or mid row selected
 * by x, or to one shared high row, subtracting a range offset before each deeper step. FillOutput
 * sums the entry and row values along those same paths. SequentialCodecTables stores those sums in
 * a flat array and recomputes a row after a counted number of updates. All limits, sizes and steps
 * are read from BinaryResource.
 */
namespace App
{
    using System.Runtime.CompilerServices;

    public sealed partial class PrefixCodec : IStreamCopier, IBatchProcessor, IWeightSource
    {
        private class CodecTables
        {
            /// <summary>
            /// Written on every ScatterValue call; separates the low range from the two higher
            /// ones.
            /// </summary>
            private SettingsEntry firstChoice;
            /// <summary>
            /// Written only for values past the first range; separates mid from high.
            /// </summary>
            private SettingsEntry secondChoice;
            private DataRow[] lowCoders;
            private DataRow[] midCoders;
            private DataRow highCoder;
            /// <summary>
            /// The loop fills lowCoders[num] and midCoders[num] together over a table-defined index
            /// range, so both arrays must cover that range.
            /// </summary>
            public CodecTables()
            {
                SettingsEntryResetter.ResetStructA(ref this.firstChoice);
                SettingsEntryResetter.ResetStructA(ref this.secondChoice);
                this.lowCoders = DataRowArrayFactory.CreateArray((int) ((ulong) BinaryResource.ReadInt(0x11cc)));
                this.midCoders = DataRowArrayFactory.CreateArray((int) ((ulong) BinaryResource.ReadInt(0x11d0)));
                this.highCoder = new DataRow(BinaryResource.ReadInt(0x11d4));
                for (uint num = (uint) BinaryResource.ReadInt(0x11d8); num < (uint) BinaryResource.ReadInt(0x11e8); num += (uint) BinaryResource.ReadInt(0x11e4))
                {
                    ref DataRow reference2 = ref this.lowCoders[num];
                    reference2 = new DataRow(BinaryResource.ReadInt(0x11dc));
                    ref DataRow reference = ref this.midCoders[num];
                    reference = new DataRow(BinaryResource.ReadInt(0x11e0));
                }
            }

            /// <summary>
            /// Resets both choice entries, the low and mid rows from the table start index up to e,
            /// and the high row; e must not exceed either row array's length.
            /// </summary>
            public void ClearRange(uint e)
            {
                this.firstChoice.Initialize();
                this.secondChoice.Initialize();
                for (uint i = (uint) BinaryResource.ReadInt(0x1164); i < e; i += (uint) BinaryResource.ReadInt(0x1168))
                {
                    this.lowCoders[i].Initialize();
                    this.midCoders[i].Initialize();
                }
                this.highCoder.Initialize();
            }

            public void ScatterValue(Visitor e, uint m, uint x)
            {
                // flag is true when the comparison of m with a table limit, as 1 or 0, equals
                // another table value. Which branch is taken therefore follows those table values.
                bool flag = ((m < (uint) BinaryResource.ReadInt(0x116c)) ? 1 : 0) == BinaryResource.ReadInt(0x1170);
                if (!flag)
                {
                    this.firstChoice.ScatterValue(e, (uint) BinaryResource.ReadInt(0x1174));
                    this.lowCoders[x].ScatterValue(e, m);
                }
                else
                {
                    // The range offset is removed before the second test, so mid and high rows see
                    // values relative to their own range.
                    m -= (uint) BinaryResource.ReadInt(0x1178);
                    this.firstChoice.ScatterValue(e, (uint) BinaryResource.ReadInt(0x117c));
                    flag = ((m < (uint) BinaryResource.ReadInt(0x1180)) ? 1 : 0) == BinaryResource.ReadInt(0x1184);
                    if (!flag)
                    {
                        this.secondChoice.ScatterValue(e, (uint) BinaryResource.ReadInt(0x1188));
                        this.midCoders[x].ScatterValue(e, m);
                    }
                    else
                    {
                        this.secondChoice.ScatterValue(e, (uint) BinaryResource.ReadInt(0x118c));
                        this.highCoder.ScatterValue(e, m - (uint) BinaryResource.ReadInt(0x1190));
                    }
                }
            }

            /// <summary>
            /// Writes totals into x starting at y for each value from the table start up to m. The
            /// first range adds firstChoice's zero value to the low row, the next adds
            /// firstChoice's one value and secondChoice's zero value to the mid row, and the rest
            /// add both one values to the high row. It returns once the index reaches m, leaving
            /// later slots untouched.
            /// </summary>
            public void FillOutput(uint e, uint m, uint[] x, uint y)
            {
                uint num = this.firstChoice.GetZeroValue();
                uint num2 = this.firstChoice.GetOneValue();
                // num3 and num4 already include firstChoice's one value, so each stored total
                // covers the whole path.
                uint num3 = num2 + this.secondChoice.GetZeroValue();
                uint num4 = num2 + this.secondChoice.GetOneValue();
                uint num5 = (uint) BinaryResource.ReadInt(0x1198);
                for (; num5 < (uint) BinaryResource.ReadInt(0x11a0); num5 += (uint) BinaryResource.ReadInt(0x119c))
                {
                    if (num5 >= m)
                    {
                        return;
                    }
                    x[y + num5] = num + this.lowCoders[e].GetValue(num5);
                }
                for (; num5 < (uint) BinaryResource.ReadInt(0x11ac); num5 += (uint) BinaryResource.ReadInt(0x11a8))
                {
                    if (num5 >= m)
                    {
                        return;
                    }
                    x[y + num5] = num3 + this.midCoders[e].GetValue(num5 - (uint) BinaryResource.ReadInt(0x11a4));
                }
                for (; num5 < m; num5 += (uint) BinaryResource.ReadInt(0x11b8))
                {
                    x[y + num5] = num4 + this.highCoder.GetValue((num5 - (uint) BinaryResource.ReadInt(0x11b0)) - (uint) BinaryResource.ReadInt(0x11b4));
                }
            }
        }

        private sealed class SequentialCodecTables : PrefixCodec.CodecTables
        {
            /// <summary>
            /// Count of values per row that RebuildEntry writes; SetPosition must set it before
            /// RebuildTo runs or ScatterValue triggers a rebuild.
            /// </summary>
            private uint tableSize;
            /// <summary>
            /// Flat cache of totals with one block per row index.
            /// </summary>
            private uint[] prices = UIntArrayFactory.CreateArray((int) ((ulong) BinaryResource.ReadInt(0x11f8)));
            /// <summary>
            /// Per-row countdown until that row is rebuilt.
            /// </summary>
            private uint[] counters = UIntArrayFactory.CreateArray((int) ((ulong) BinaryResource.ReadInt(0x11fc)));

            public void SetPosition(uint e)
            {
                this.tableSize = e;
            }

            /// <summary>
            /// Reads the cached total for value m of row e at position m times a table width plus
            /// e.
            /// </summary>
            public uint GetValue(uint e, uint m)
            {
                return this.prices[(uint) ((((int) m) * BinaryResource.ReadInt(0x11dc)) + ((int) e))];
            }

            /// <summary>
            /// Refills row e's block through FillOutput, starting at e times a table stride, and
            /// restarts its countdown at tableSize.
            /// </summary>
            private void RebuildEntry(uint e)
            {
                this.FillOutput(e, this.tableSize, this.prices, e * (uint) BinaryResource.ReadInt(0x11e0));
                this.counters[e] = this.tableSize;
            }

            public void RebuildTo(uint e)
            {
                // Rebuilds rows from the table start index up to e, stepping by a table value.
                for (uint i = (uint) BinaryResource.ReadInt(0x11e4); i < e; i += (uint) BinaryResource.ReadInt(0x11e8))
                {
                    this.RebuildEntry(i);
                }
            }

            /// <summary>
            /// Updates the coders through the base method, then lowers row x's counter by a table
            /// step. When the comparison with a table value selects it, that row's totals are
            /// recomputed. This method hides the base one rather than overriding it, so it runs
            /// only when called through a SequentialCodecTables reference.
            /// </summary>
            public void ScatterValue(Visitor e, uint m, uint x)
            {
                base.ScatterValue(e, m, x);
                uint num = this.counters[x];
                int num2 = ((int) num) - BinaryResource.ReadInt(0x11ec);
                this.counters[x] = (uint) num2;
                if (((num2 == BinaryResource.ReadInt(0x11f0)) ? 1 : 0) != BinaryResource.ReadInt(0x11f4))
                {
                    this.RebuildEntry(x);
                }
            }
        }

        private sealed class CodecState
        {
            public RangeMath.RangeState state;
            public bool isActive;
            public bool isDone;
            public uint first;
            public uint second;
            public uint third;
            public uint fourth;
            public uint phase;
            public uint fifth;
            public uint sixth;
            public uint seventh;
            public uint eighth;

            /// <summary>
            /// Sets phase and isActive together from table values; BeginPhaseTwo does the same from
            /// other entries.
            /// </summary>
            public void BeginPhaseOne()
            {
                this.phase = (uint) BinaryResource.ReadInt(0x1200);
                this.isActive = BinaryResource.ReadInt(0x1204) != 0;
            }

            public void BeginPhaseTwo()
            {
                this.phase = (uint) BinaryResource.ReadInt(0x1208);
                this.isActive = BinaryResource.ReadInt(0x120c) != 0;
            }

            /// <summary>
            /// Compares only phase with a table value; isActive is not consulted.
            /// </summary>
            public bool IsPhaseZero()
            {
                return (((int) this.phase) == BinaryResource.ReadInt(0x1210));
            }
        }

        private enum CodecMode
        {
            Standard = 0,
            Alternate = 1
        }
    }
}

/*
 * Each limit setter stores a short and keeps a matching bit in Flags in step with it: a value from
 * 1 to 32766 sets the bit, and any other value clears it. The Has methods read those bits. The
 * Used accessors go through UsageTracker only while UsageTracked is set in Flags. The Remaining
 * methods subtract used from limit and clamp the result at zero. The setters throw unless the key
 * is already initialized.
 */
namespace App
{
    public sealed partial class ActivationKey
    {
        public void SetFirstLimit(short e)
        {
            // The setter checks IsInitialized directly, where the getters call Validate. The
            // message comes from StringTable entry 47710, the same entry each limit setter here
            // uses.
            if (!IsInitialized) throw new System.InvalidOperationException(StringTable.ReadString(47710));
            firstLimit = e;
            // Zero, negatives and 32767 all mean "no first limit". The value is still stored
            // above, so FirstLimit can return it even though HasFirstLimit is false. For a
            // short, ">= 32767" matches only 32767.
            if (firstLimit <= 0 || firstLimit >= 32767)
            {
                // ANDing with this mask keeps only the bits it names. FirstLimitSet is left out,
                // so it is dropped while the named limit and feature flags survive, and any bit
                // the mask does not name is cleared as well.
                Flags &= KeyFlags.Feature01 | KeyFlags.Enabled | KeyFlags.Feature02 | KeyFlags.Feature03 | KeyFlags.Feature04 | KeyFlags.Feature05 | KeyFlags.Feature06 | KeyFlags.Feature07
                    | KeyFlags.SecondLimitSet | KeyFlags.ThirdLimitSet | KeyFlags.FourthLimitSet | KeyFlags.FifthLimitSet
                    | KeyFlags.Feature08 | KeyFlags.Feature09 | KeyFlags.Feature10
                    | KeyFlags.Feature11 | KeyFlags.Feature12 | KeyFlags.Feature13 | KeyFlags.Feature14 | KeyFlags.Feature15 | KeyFlags.Feature16 | KeyFlags.Feature17 | KeyFlags.Feature18
                    | KeyFlags.Feature19 | KeyFlags.Feature20 | KeyFlags.Feature21 | KeyFlags.Feature22 | KeyFlags.Feature23 | KeyFlags.Feature24 | KeyFlags.Feature25 | KeyFlags.Feature26;
                // Returning here skips the OR below, which would otherwise set the flag again
                // right after it was cleared.
                return;
            }
            Flags |= KeyFlags.FirstLimitSet;
        }

        public short GetFirstUsed()
        {
            Validate();
            // Without UsageTracked the count reads as 0, so the remaining figure equals the whole
            // limit. The tracker's count is narrowed to short by a cast.
            if ((Flags & KeyFlags.UsageTracked) != 0) return (short)UsageTracker.FirstCount;
            return 0;
        }

        public void SetFirstUsed(short e)
        {
            Validate();
            // When UsageTracked is clear the new value is dropped without any error, and
            // GetFirstUsed keeps returning 0.
            if ((Flags & KeyFlags.UsageTracked) != 0) UsageTracker.FirstCount = e;
        }

        public short GetFirstRemaining()
        {
            // Example: a limit of 10 with 3 used gives 7, and with 12 used gives -2, which is
            // clamped to 0 below. The difference is computed as an int and then cast, so a limit
            // of 32000 with -1000 used gives 33000, which wraps to -32536 and is also clamped to
            // 0.
            short remaining = (short)(FirstLimit - GetFirstUsed());
            if (remaining < 0) remaining = 0;
            return remaining;
        }

        public bool HasFirstLimit()
        {
            Validate();
            // SetFirstLimit sets this bit for values 1 to 32766 and clears it for any other value.
            return (Flags & KeyFlags.FirstLimitSet) != 0;
        }

        public short GetSecondLimit()
        {
            Validate();
            // Returns the stored value even when HasSecondLimit is false, for example 0 or 32767.
            return secondLimit;
        }

        public void SetSecondLimit(short e)
        {
            if (!IsInitialized) throw new System.InvalidOperationException(StringTable.ReadString(47710));
            secondLimit = e;
            // For a short, "== 32767" covers the same values as the first limit's check, so all
            // the limits follow one rule.
            if (secondLimit <= 0 || secondLimit == 32767)
            {
                // This is the same pattern as the first limit's mask, but it names FirstLimitSet
                // and leaves out SecondLimitSet, so the only limit bit removed is the second one.
                Flags &= KeyFlags.Feature01 | KeyFlags.Enabled | KeyFlags.Feature02 | KeyFlags.Feature03 | KeyFlags.Feature04 | KeyFlags.Feature05 | KeyFlags.Feature06 | KeyFlags.Feature07
                    | KeyFlags.ThirdLimitSet | KeyFlags.FourthLimitSet | KeyFlags.FifthLimitSet
                    | KeyFlags.Feature08 | KeyFlags.Feature09 | KeyFlags.Feature10 | KeyFlags.FirstLimitSet
                    | KeyFlags.Feature11 | KeyFlags.Feature12 | KeyFlags.Feature13 | KeyFlags.Feature14 | KeyFlags.Feature15 | KeyFlags.Feature16 | KeyFlags.Feature17 | KeyFlags.Feature18
                    | KeyFlags.Feature19 | KeyFlags.Feature20 | KeyFlags.Feature21 | KeyFlags.Feature22 | KeyFlags.Feature23 | KeyFlags.Feature24 | KeyFlags.Feature25 | KeyFlags.Feature26;
                return;
            }
            Flags |= KeyFlags.SecondLimitSet;
        }

        public bool HasSecondLimit()
        {
            Validate();
            return (Flags & KeyFlags.SecondLimitSet) != 0;
        }

        public short GetThirdLimit()
        {
            Validate();
            return thirdLimit;
        }

        public void SetThirdLimit(short e)
        {
            if (!IsInitialized) throw new System.InvalidOperationException(StringTable.ReadString(47710));
            thirdLimit = e;
            if (thirdLimit <= 0 || thirdLimit == 32767)
            {
                // The mask leaves out ThirdLimitSet, so clearing it keeps the other four limit
                // bits as they were.
                Flags &= KeyFlags.Feature01 | KeyFlags.Enabled | KeyFlags.Feature02 | KeyFlags.Feature03 | KeyFlags.Feature04 | KeyFlags.Feature05 | KeyFlags.Feature06 | KeyFlags.Feature07
                    | KeyFlags.SecondLimitSet | KeyFlags.FourthLimitSet | KeyFlags.FifthLimitSet
                    | KeyFlags.Feature08 | KeyFlags.Feature09 | KeyFlags.Feature10 | KeyFlags.FirstLimitSet
                    | KeyFlags.Feature11 | KeyFlags.Feature12 | KeyFlags.Feature13 | KeyFlags.Feature14 | KeyFlags.Feature15 | KeyFlags.Feature16 | KeyFlags.Feature17 | KeyFlags.Feature18
                    | KeyFlags.Feature19 | KeyFlags.Feature20 | KeyFlags.Feature21 | KeyFlags.Feature22 | KeyFlags.Feature23 | KeyFlags.Feature24 | KeyFlags.Feature25 | KeyFlags.Feature26;
                return;
            }
            Flags |= KeyFlags.ThirdLimitSet;
        }

        public short GetThirdUsed()
        {
            Validate();
            // With tracking off this returns 0, and GetThirdRemaining then reports the full third
            // limit.
            if ((Flags & KeyFlags.UsageTracked) != 0) return (short)UsageTracker.ThirdCount;
            return 0;
        }

        public void SetThirdUsed(short e)
        {
            Validate();
            // The write is ignored without error unless UsageTracked is set.
            if ((Flags & KeyFlags.UsageTracked) != 0) UsageTracker.ThirdCount = e;
        }

        public short GetThirdRemaining()
        {
            // The stored limit is used even when HasThirdLimit is false, so a cleared limit of 0
            // yields 0 remaining, and a negative limit is clamped to 0 as well.
            short remaining = (short)(GetThirdLimit() - GetThirdUsed());
            if (remaining < 0) remaining = 0;
            return remaining;
        }

        public bool HasThirdLimit()
        {
            Validate();
            return (Flags & KeyFlags.ThirdLimitSet) != 0;
        }

        public short GetFourthLimit()
        {
            Validate();
            return fourthLimit;
        }

        public void SetFourthLimit(short e)
        {
            if (!IsInitialized) throw new System.InvalidOperationException(StringTable.ReadString(47710));
            fourthLimit = e;
            if (fourthLimit <= 0 || fourthLimit == 32767)
            {
                // The mask leaves out FourthLimitSet, and the other limit bits are kept.
                Flags &= KeyFlags.Feature01 | KeyFlags.Enabled | KeyFlags.Feature02 | KeyFlags.Feature03 | KeyFlags.Feature04 | KeyFlags.Feature05 | KeyFlags.Feature06 | KeyFlags.Feature07
                    | KeyFlags.SecondLimitSet | KeyFlags.ThirdLimitSet | KeyFlags.FifthLimitSet
                    | KeyFlags.Feature08 | KeyFlags.Feature09 | KeyFlags.Feature10 | KeyFlags.FirstLimitSet
                    | KeyFlags.Feature11 | KeyFlags.Feature12 | KeyFlags.Feature13 | KeyFlags.Feature14 | KeyFlags.Feature15 | KeyFlags.Feature16 | KeyFlags.Feature17 | KeyFlags.Feature18
                    | KeyFlags.Feature19 | KeyFlags.Feature20 | KeyFlags.Feature21 | KeyFlags.Feature22 | KeyFlags.Feature23 | KeyFlags.Feature24 | KeyFlags.Feature25 | KeyFlags.Feature26;
                return;
            }
            Flags |= KeyFlags.FourthLimitSet;
        }

        public short GetFourthUsed()
        {
            Validate();
            // This follows the same rule as the other Used getters: 0 unless UsageTracked is set.
            if ((Flags & KeyFlags.UsageTracked) != 0) return (short)UsageTracker.FourthCount;
            return 0;
        }

        public void SetFourthUsed(short e)
        {
            Validate();
            if ((Flags & KeyFlags.UsageTracked) != 0) UsageTracker.FourthCount = e;
        }

        public short GetFourthRemaining()
        {
            // Example: a limit of 5 with 2 used gives 3. With 8 used it gives -3, which is clamped
            // to 0.
            short remaining = (short)(GetFourthLimit() - GetFourthUsed());
            if (remaining < 0) remaining = 0;
            return remaining;
        }

        public bool HasFourthLimit()
        {
            Validate();
            return (Flags & KeyFlags.FourthLimitSet) != 0;
        }

        public short GetFifthLimit()
        {
            Validate();
            return fifthLimit;
        }

        public void SetFifthLimit(short e)
        {
            if (!IsInitialized) throw new System.InvalidOperationException(StringTable.ReadString(47710));
            fifthLimit = e;
            if (fifthLimit <= 0 || fifthLimit == 32767)
            {
                // The mask leaves out FifthLimitSet, and the other limit bits are kept.
                Flags &= KeyFlags.Feature01 | KeyFlags.Enabled | KeyFlags.Feature02 | KeyFlags.Feature03 | KeyFlags.Feature04 | KeyFlags.Feature05 | KeyFlags.Feature06 | KeyFlags.Feature07
                    | KeyFlags.SecondLimitSet | KeyFlags.ThirdLimitSet | KeyFlags.FourthLimitSet
                    | KeyFlags.Feature08 | KeyFlags.Feature09 | KeyFlags.Feature10 | KeyFlags.FirstLimitSet
                    | KeyFlags.Feature11 | KeyFlags.Feature12 | KeyFlags.Feature13 | KeyFlags.Feature14 | KeyFlags.Feature15 | KeyFlags.Feature16 | KeyFlags.Feature17 | KeyFlags.Feature18
                    | KeyFlags.Feature19 | KeyFlags.Feature20 | KeyFlags.Feature21 | KeyFlags.Feature22 | KeyFlags.Feature23 | KeyFlags.Feature24 | KeyFlags.Feature25 | KeyFlags.Feature26;
                return;
            }
            Flags |= KeyFlags.FifthLimitSet;
        }

        public short GetFifthUsed()
        {
            Validate();
            if ((Flags & KeyFlags.UsageTracked) != 0) return (short)UsageTracker.FifthCount;
            return 0;
        }

        public void SetFifthUsed(short e)
        {
            Validate();
            // The value is stored in UsageTracker.FifthCount only while tracking is on.
            if ((Flags & KeyFlags.UsageTracked) != 0) UsageTracker.FifthCount = e;
        }

        public short GetFifthRemaining()
        {
            // Example: a limit of 100 with 40 used gives 60. With tracking off, used is 0 and the
            // result is the full 100.
            short remaining = (short)(GetFifthLimit() - GetFifthUsed());
            if (remaining < 0) remaining = 0;
            return remaining;
        }

        public bool HasFifthLimit()
        {
            Validate();
            return (Flags & KeyFlags.FifthLimitSet) != 0;
        }

        public bool IsEnabled()
        {
            Validate();
            // Reads the Enabled bit, which the limit setters' masks keep when they clear a limit
            // flag.
            return (Flags & KeyFlags.Enabled) != 0;
        }
    }
}

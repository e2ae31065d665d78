/*
 * Exposes the parts of an activation key as properties that guard writes and keep a presence flag
 * in step with each part. Every setter first requires IsInitialized and throws
 * InvalidOperationException otherwise. Most setters then store the value in a backing member and
 * set or clear one KeyFlags bit: ReadOnly for feature bits, Empty2 for the edition, Delete2 for
 * expiration, Indexed for lifetime, Hidden for remarks and Rename for extra data. Every getter
 * calls EnsureLoaded first and discards its result. HasLifetime, HasExpiration, HasRemarks and
 * HasData read those bits, while HasFeatureBits and HasEditionType test the stored values
 * directly.
 */
#nullable enable

using System;

namespace App
{
    /// <summary>
    /// Holds the data of an activation key and tracks, through its flags,
    /// which of its parts have been set.
    /// </summary>
    public sealed partial class ActivationKey
    {
        /// <summary>
        /// Write-only; HasFeatureBits reports whether the stored FeatureBits hold anything.
        /// </summary>
        internal byte[]? FeatureData
        {
            set
            {
                if (!IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));

                // For null the lifted comparison is false, so null passes; 255 bytes are accepted
                // and 256 throw.
                if (value?.Length > 255)
                    throw new Exception(StringTable.ReadString(48303));

                // The stored bytes come from StringUtil.CloneBytes, and the flag below follows
                // what was stored, not the raw value.
                FeatureBits = StringUtil.CloneBytes(value);
                // The mask in the else branch keeps only the flags it lists; ReadOnly is left out,
                // so it is cleared, and so is any bit not named there, such as Inherited, which
                // ReferenceDate reads. The other setters clear their bits with masks built the
                // same way.
                if (!StringUtil.IsNullOrEmpty(FeatureBits))
                    Flags |= KeyFlags.ReadOnly;
                else
                    Flags &= (KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write |
                              KeyFlags.Append | KeyFlags.Execute | KeyFlags.Delete2 |
                              KeyFlags.Rename | KeyFlags.Hidden | KeyFlags.Archived |
                              KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary |
                              KeyFlags.Shared | KeyFlags.Expiring | KeyFlags.Timed |
                              KeyFlags.Locked | KeyFlags.Disabled | KeyFlags.Pinned |
                              KeyFlags.Persistent | KeyFlags.Replicated | KeyFlags.Volatile |
                              KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.Tracked |
                              KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned |
                              KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned |
                              KeyFlags.Frozen);
            }
        }

        /// <summary>
        /// True if the feature bits are present and hold at least one byte.
        /// </summary>
        internal bool HasFeatureBits
        {
            get
            {
                // Null and a zero-length array both give false.
                var _ = EnsureLoaded();
                if (FeatureBits != null)
                    return FeatureBits.Length > 0;
                return false;
            }
        }

        /// <summary>
        /// The edition granted by the key.
        /// </summary>
        public EditionLevel EditionType
        {
            get
            {
                var _ = EnsureLoaded();
                return Edition;
            }

            set
            {
                if (!IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));

                Edition = value;
                // Any edition other than the default sets Empty2; the default clears it with a
                // mask that leaves out Empty2.
                if (Edition != default(EditionLevel))
                    Flags |= KeyFlags.Empty2;
                else
                    Flags &= (KeyFlags.Read | KeyFlags.Write | KeyFlags.Append |
                              KeyFlags.Execute | KeyFlags.Delete2 | KeyFlags.Rename |
                              KeyFlags.Hidden | KeyFlags.Archived | KeyFlags.Compressed |
                              KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared |
                              KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked |
                              KeyFlags.Disabled | KeyFlags.Pinned | KeyFlags.Persistent |
                              KeyFlags.Replicated | KeyFlags.Volatile | KeyFlags.Sealed |
                              KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked |
                              KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned |
                              KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned |
                              KeyFlags.Frozen);
            }
        }

        /// <summary>
        /// True if the key carries an edition.
        /// </summary>
        public bool HasEditionType
        {
            get
            {
                var _ = EnsureLoaded();
                // Compares the stored edition with EditionLevel.None instead of reading the Empty2
                // flag that the setter keeps.
                return !(Edition == EditionLevel.None);
            }
        }

        /// <summary>
        /// The time the key was created.
        /// </summary>
        public DateTime Created
        {
            get
            {
                var _ = EnsureLoaded();
                // CreatedFileTime's setter writes the same CreatedAt value that this returns.
                return CreatedAt;
            }
        }

        /// <summary>
        /// The creation time as a Windows file time, or 0 when it is not set.
        /// </summary>
        public long CreatedFileTime
        {
            get
            {
                var _ = EnsureLoaded();
                // DateTime.MinValue means unset and is reported as 0. Any other value goes through
                // ToFileTime, which converts it to UTC first and throws
                // ArgumentOutOfRangeException for a time before the file-time epoch.
                if (CreatedAt == DateTime.MinValue)
                    return 0L;
                return CreatedAt.ToFileTime();
            }

            set
            {
                if (!IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));
                // FromFileTime returns local time and throws ArgumentOutOfRangeException for a
                // negative value. It maps 0 to the file-time epoch, not to DateTime.MinValue, so
                // writing back the 0 the getter reports does not restore the unset state. No flag
                // is changed here.
                CreatedAt = DateTime.FromFileTime(value);
            }
        }

        /// <summary>
        /// The time the key expires.
        /// </summary>
        public DateTime Expiration
        {
            get
            {
                var _ = EnsureLoaded();
                return ExpirationDate;
            }

            set
            {
                if (!IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));
                ExpirationDate = value;
                // DateTime.MaxValue stands for no expiration and clears Delete2; any earlier
                // value, MinValue included, sets it.
                if (ExpirationDate < DateTime.MaxValue)
                    Flags |= KeyFlags.Delete2;
                else
                    Flags &= (KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write |
                              KeyFlags.Append | KeyFlags.Execute | KeyFlags.Rename |
                              KeyFlags.Hidden | KeyFlags.Archived | KeyFlags.Compressed |
                              KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared |
                              KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked |
                              KeyFlags.Disabled | KeyFlags.Pinned | KeyFlags.Persistent |
                              KeyFlags.Replicated | KeyFlags.Volatile | KeyFlags.Sealed |
                              KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked |
                              KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned |
                              KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned |
                              KeyFlags.Frozen);
            }
        }

        /// <summary>
        /// How long the key stays valid.
        /// </summary>
        public TimeSpan Lifetime
        {
            get
            {
                var _ = EnsureLoaded();
                return LifetimeSpan;
            }

            set
            {
                if (!IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));
                LifetimeSpan = value;
                // Only exactly zero ticks clears Indexed; a negative span sets it just as a
                // positive one does.
                if (LifetimeSpan.Ticks == 0)
                    Flags &= (KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write |
                              KeyFlags.Append | KeyFlags.Execute | KeyFlags.Delete2 |
                              KeyFlags.Rename | KeyFlags.Hidden | KeyFlags.Archived |
                              KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary |
                              KeyFlags.Shared | KeyFlags.Expiring | KeyFlags.Timed |
                              KeyFlags.Locked | KeyFlags.Disabled | KeyFlags.Pinned |
                              KeyFlags.Persistent | KeyFlags.Replicated | KeyFlags.Volatile |
                              KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.ReadOnly |
                              KeyFlags.Tracked | KeyFlags.Validated | KeyFlags.Versioned |
                              KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned |
                              KeyFlags.Frozen);
                else
                    Flags |= KeyFlags.Indexed;
            }
        }

        /// <summary>
        /// Returns true if the key has a lifetime.
        /// </summary>
        public bool HasLifetime
        {
            get
            {
                var _ = EnsureLoaded();
                // Reads the Indexed bit kept by the Lifetime setter rather than testing
                // LifetimeSpan.
                return !((Flags & KeyFlags.Indexed) == 0);
            }
        }

        /// <summary>
        /// The date the key's recorded use started, or <c>DateTime.MinValue</c>
        /// when there is none.
        /// </summary>
        public DateTime ReferenceDate
        {
            get
            {
                var _ = EnsureLoaded();
                // The usage record is read only when the Inherited flag is set.
                if ((Flags & KeyFlags.Inherited) != 0)
                    return Countdown.StartUsage;
                // Without Inherited, Countdown is not touched and the result is DateTime.MinValue.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns true if the key has an expiration time.
        /// </summary>
        public bool HasExpiration
        {
            get
            {
                var _ = EnsureLoaded();
                // Reads the Delete2 bit kept by the Expiration setter, so it is false until an
                // expiration below DateTime.MaxValue has been set.
                return !((Flags & KeyFlags.Delete2) == 0);
            }
        }

        /// <summary>
        /// The description of the key.
        /// </summary>
        public string? Remarks
        {
            get
            {
                var _ = EnsureLoaded();
                return Description;
            }

            set
            {
                if (!IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));

                // The limit is 0xFFFF, that is 65535 characters. Null and the empty string pass
                // this check, and both clear Hidden below.
                if (value != null)
                    if (value.Length > 0xFFFF)
                        throw new ArgumentException(StringTable.ReadString(48408));
                Description = value;
                if (Description != null && (Description.Length > 0))
                    Flags |= KeyFlags.Hidden;
                else
                    Flags &= (KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write |
                              KeyFlags.Append | KeyFlags.Execute | KeyFlags.Delete2 |
                              KeyFlags.Rename | KeyFlags.Archived | KeyFlags.Compressed |
                              KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared |
                              KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked |
                              KeyFlags.Disabled | KeyFlags.Pinned | KeyFlags.Persistent |
                              KeyFlags.Replicated | KeyFlags.Volatile | KeyFlags.Sealed |
                              KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked |
                              KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned |
                              KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned |
                              KeyFlags.Frozen);
            }
        }

        /// <summary>
        /// Returns true if the key has a non-empty description.
        /// </summary>
        public bool HasRemarks
        {
            get
            {
                var _ = EnsureLoaded();
                // Reads the Hidden bit, which the Remarks setter sets only for a non-empty
                // description.
                return !((Flags & KeyFlags.Hidden) == 0);
            }
        }

        /// <summary>
        /// Any extra data attached to the key.
        /// </summary>
        public byte[]? Data
        {
            get
            {
                var _ = EnsureLoaded();
                return DataBytes;
            }

            set
            {
                if (!IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));
                // Null and a zero-length array are both stored as null and clear Rename, so a set
                // never leaves an empty array in DataBytes.
                if (value == null || (value.Length == 0))
                {
                    DataBytes = null;
                    Flags &= (KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write |
                              KeyFlags.Append | KeyFlags.Execute | KeyFlags.Delete2 |
                              KeyFlags.Hidden | KeyFlags.Archived | KeyFlags.Compressed |
                              KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared |
                              KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked |
                              KeyFlags.Disabled | KeyFlags.Pinned | KeyFlags.Persistent |
                              KeyFlags.Replicated | KeyFlags.Volatile | KeyFlags.Sealed |
                              KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked |
                              KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned |
                              KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned |
                              KeyFlags.Frozen);
                    return;
                }
                // The caller's array is stored by reference, unlike FeatureData, so later changes
                // the caller makes to it show through Data and DataAsBase64.
                DataBytes = value;
                Flags |= KeyFlags.Rename;
            }
        }

        /// <summary>
        /// The extra data of the key, expressed as a Base64 string.
        /// </summary>
        /// <remarks>
        /// Setting a null or empty string leaves the extra data unchanged.
        /// </remarks>
        public string DataAsBase64
        {
            get
            {
                var _ = EnsureLoaded();
                // HasData tests the Rename flag, which the Data setter sets only together with a
                // non-null array; the null-forgiving dereference depends on that pairing. For
                // example, the bytes {1, 2, 3} come out as "AQID".
                if (HasData)
                    return System.Convert.ToBase64String(DataBytes!);
                return String.Empty;
            }

            set
            {
                if (!IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));

                // Null or empty input returns early and leaves the current data and its flag as
                // they are; it never clears them.
                if (value == null || value.Length == 0)
                    return;

                // Convert.FromBase64String throws FormatException on invalid input before anything
                // is stored; "AQID" decodes to {1, 2, 3}.
                var b = System.Convert.FromBase64String(value);
                // Assigning through the Data setter applies its rules, so a string that decodes to
                // zero bytes clears the data and Rename, and any other string stores the decoded
                // array and sets Rename.
                Data = b;
            }
        }

        /// <summary>
        /// True if the extra data is present.
        /// </summary>
        public bool HasData
        {
            get
            {
                var _ = EnsureLoaded();
                // Reads the Rename bit instead of testing DataBytes.
                return !((Flags & KeyFlags.Rename) == 0);
            }
        }
    }
}

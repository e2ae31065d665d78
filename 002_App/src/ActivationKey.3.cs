/*
 * Exposes single bits of the key's Flags as boolean properties, and adds validation, disposal and
 * a view of the loaded feature bits. Each getter calls EnsureLoaded before testing Flags, so
 * reading a property can trigger loading. Setters do not load: they require IsInitialized, throw
 * InvalidOperationException otherwise, and then change Flags directly. TryValidate checks the
 * required strings before handing off to KeyDerivation.VerifyKey. Dispose runs a fixed shutdown
 * sequence unless Availability is AccessFlags.Read.
 */
using System;

namespace App
{
    public sealed partial class ActivationKey
    {
        /// <summary>
        /// Write-only toggle for KeyFlags.Read.
        /// </summary>
        public bool Read
        {
            set
            {
                // Setters are refused until the key is initialized; unlike the getters, they never
                // call EnsureLoaded.
                if (!this.IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));
                if (value)
                {
                    this.Flags |= KeyFlags.Read;
                    // Setting a bit that is already set changes nothing; returning here skips the
                    // clearing mask.
                    return;
                }
                // Clears Read by ANDing with a mask that lists the other named flags. Any bit not
                // named in the mask is also cleared, so a new KeyFlags member must be added to
                // every property's mask to survive a false assignment. Example: with Read and
                // Write set, assigning false leaves only Write.
                this.Flags &= KeyFlags.Empty2 | KeyFlags.Write | KeyFlags.Append | KeyFlags.Execute
                    | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden | KeyFlags.Archived
                    | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared
                    | KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked | KeyFlags.Disabled
                    | KeyFlags.Pinned | KeyFlags.Persistent | KeyFlags.Replicated | KeyFlags.Volatile
                    | KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked
                    | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed
                    | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen;
            }
        }

        /// <summary>
        /// Reports KeyFlags.Write as it stands after loading.
        /// </summary>
        public bool Write
        {
            get
            {
                this.EnsureLoaded();
                return (this.Flags & KeyFlags.Write) != 0;
            }
            set
            {
                if (!this.IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));
                if (value)
                {
                    this.Flags |= KeyFlags.Write;
                    return;
                }
                // Same mask as the Read setter, except that Read is kept and Write is left out.
                this.Flags &= KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Append | KeyFlags.Execute
                    | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden | KeyFlags.Archived
                    | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared
                    | KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked | KeyFlags.Disabled
                    | KeyFlags.Pinned | KeyFlags.Persistent | KeyFlags.Replicated | KeyFlags.Volatile
                    | KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked
                    | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed
                    | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen;
            }
        }

        /// <summary>
        /// Reports KeyFlags.Shared after loading; the setter follows the same guard, set and clear
        /// steps as the other properties.
        /// </summary>
        public bool Shared
        {
            get
            {
                this.EnsureLoaded();
                return (this.Flags & KeyFlags.Shared) != 0;
            }
            set
            {
                if (!this.IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));
                if (value)
                {
                    this.Flags |= KeyFlags.Shared;
                    return;
                }
                // Shared is the only flag absent from this mask. Example: with Shared and Locked
                // set, assigning false leaves Locked.
                this.Flags &= KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write | KeyFlags.Append
                    | KeyFlags.Execute | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden
                    | KeyFlags.Archived | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary
                    | KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked | KeyFlags.Disabled
                    | KeyFlags.Pinned | KeyFlags.Persistent | KeyFlags.Replicated | KeyFlags.Volatile
                    | KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked
                    | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed
                    | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen;
            }
        }

        /// <summary>
        /// Toggles KeyFlags.Pinned, with EnsureLoaded run before each read.
        /// </summary>
        public bool Pinned
        {
            get
            {
                this.EnsureLoaded();
                return (this.Flags & KeyFlags.Pinned) != 0;
            }
            set
            {
                if (!this.IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));
                if (value)
                {
                    this.Flags |= KeyFlags.Pinned;
                    return;
                }
                // Pinned is left out of this list, so it is the only named bit cleared.
                this.Flags &= KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write | KeyFlags.Append
                    | KeyFlags.Execute | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden
                    | KeyFlags.Archived | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary
                    | KeyFlags.Shared | KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked
                    | KeyFlags.Disabled | KeyFlags.Persistent | KeyFlags.Replicated | KeyFlags.Volatile
                    | KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked
                    | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed
                    | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen;
            }
        }

        /// <summary>
        /// Toggles KeyFlags.Persistent under the same rules as the other properties.
        /// </summary>
        public bool Persistent
        {
            get
            {
                this.EnsureLoaded();
                return (this.Flags & KeyFlags.Persistent) != 0;
            }
            set
            {
                if (!this.IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));
                if (value)
                {
                    this.Flags |= KeyFlags.Persistent;
                    return;
                }
                // Persistent is the only named flag missing from this mask.
                this.Flags &= KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write | KeyFlags.Append
                    | KeyFlags.Execute | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden
                    | KeyFlags.Archived | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary
                    | KeyFlags.Shared | KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked
                    | KeyFlags.Disabled | KeyFlags.Pinned | KeyFlags.Replicated | KeyFlags.Volatile
                    | KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked
                    | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed
                    | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen;
            }
        }

        /// <summary>
        /// Toggles KeyFlags.Sealed; reads load first, and writes need IsInitialized.
        /// </summary>
        public bool Sealed
        {
            get
            {
                this.EnsureLoaded();
                return (this.Flags & KeyFlags.Sealed) != 0;
            }
            set
            {
                if (!this.IsInitialized)
                    throw new InvalidOperationException(StringTable.ReadString(47710));
                if (value)
                {
                    this.Flags |= KeyFlags.Sealed;
                    return;
                }
                // Sealed is omitted here while Volatile and Exclusive are kept, so only the Sealed
                // bit drops.
                this.Flags &= KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write | KeyFlags.Append
                    | KeyFlags.Execute | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden
                    | KeyFlags.Archived | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary
                    | KeyFlags.Shared | KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked
                    | KeyFlags.Disabled | KeyFlags.Pinned | KeyFlags.Persistent | KeyFlags.Replicated
                    | KeyFlags.Volatile | KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked
                    | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed
                    | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen;
            }
        }

        /// <summary>
        /// A missing license key is reported before culture or public key. KeyDerivation.VerifyKey
        /// runs only when all three are non-empty, and its result is returned as is.
        /// </summary>
        internal bool TryValidate(ref string error)
        {
            if (StringUtil.IsNullOrEmpty(this.LicenseKey))
            {
                error = StringTable.ReadString(47795);
                return false;
            }
            // Culture and PublicKey share one message, so the caller cannot tell which of them was
            // empty.
            if (StringUtil.IsNullOrEmpty(this.Culture) || StringUtil.IsNullOrEmpty(this.PublicKey))
            {
                error = StringTable.ReadString(48091);
                return false;
            }
            // error is not assigned on this path, so when VerifyKey returns false the caller's
            // error keeps the value it passed in.
            return KeyDerivation.VerifyKey(this, this.PublicKey);
        }

        /// <summary>
        /// Public entry point: performs managed cleanup through Dispose(true), then suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime not to finalize this object, since cleanup has already run.
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            // Every exception from the shutdown steps is swallowed, so Dispose never throws. A
            // failing step also skips all the steps after it.
            try
            {
                if (disposing)
                {
                    // When Availability equals AccessFlags.Read, none of the shutdown steps run.
                    if (this.Availability != AccessFlags.Read)
                    {
                        // Steps run in this order: stream, activation timer, expiry timer, worker,
                        // expiry worker, then the trial-state check.
                        this.CloseStream(true);
                        this.StopActivationTimer();
                        this.StopExpiryTimer();
                        this.StopWorker();
                        this.StopExpiryWorker(true);
                        this.CheckTrialState();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Gives the feature bits only after EnsureLoaded has run on this access.
        /// </summary>
        internal byte[] LoadedFeatureBits
        {
            get
            {
                this.EnsureLoaded();
                return this.FeatureBits;
            }
        }
    }
}

/*
 * Exposes a key's settings as properties backed by two flag sets, Flags and Debug, plus a
 * Generation count, an expiry time and raw key bytes. Getters call EnsureLoaded first, and setters
 * throw InvalidOperationException until IsInitialized is true. Edits to the string hints stored on
 * _Builder always invalidate its signature. Two background loops use this state: the refresh loop
 * waits about Generation minutes between TryValidate calls and raises Refreshed, while the expiry
 * loop watches ExpiresAt, calls Clear and raises Expired once that time passes.
 */
using System;

namespace App
{
    public sealed partial class ActivationKey
    {
        /// <summary>
        /// Each of these three flag properties sets or clears only its own bit, leaving the other
        /// bits of Flags unchanged.
        /// </summary>
        public bool IsExpired2 { get { EnsureLoaded(); return (Flags & KeyFlags.Tracked) != 0; } set { if (!IsInitialized) throw new InvalidOperationException(StringTable.ReadString(47710)); if (value) { Flags |= KeyFlags.Tracked; } else { Flags &= ~KeyFlags.Tracked; } } }
        public bool IsValidated { get { EnsureLoaded(); return !((Flags & KeyFlags.Validated) == 0); } set { if (!IsInitialized) throw new InvalidOperationException(StringTable.ReadString(47710)); if (value) { Flags |= KeyFlags.Validated; } else { Flags &= ~KeyFlags.Validated; } } }
        [System.Runtime.InteropServices.ComVisible(false)] public bool Signed { get { EnsureLoaded(); return !((Flags & KeyFlags.Signed) == 0); } set { if (!IsInitialized) throw new InvalidOperationException(StringTable.ReadString(47710)); if (!value) { Flags &= ~KeyFlags.Signed; } else { Flags |= KeyFlags.Signed; } } }
        public void SetValue(string key, string value) { if (key == null) throw new ArgumentNullException(StringTable.ReadString(52169)); _Builder.Hints[key] = value; _Builder.InvalidateSignature(); }
        /// <summary>
        /// Returns true whenever the key exists, even if the stored object is not a string, in
        /// which case value comes back null.
        /// </summary>
        public bool TryGetValue(string key, out string value) { if (key == null) throw new ArgumentNullException(StringTable.ReadString(52169)); value = null; if (_Builder.Hints.ContainsKey(key)) { value = _Builder.Hints[key] as string; return true; } return false; }
        public void RemoveValue(string key) { if (key == null) throw new ArgumentNullException(StringTable.ReadString(52169)); _Builder.Hints.Remove(key); _Builder.InvalidateSignature(); }
        public void ClearValues() { _Builder.Hints.Clear(); _Builder.InvalidateSignature(); }
        internal void OnRefreshed(FailureEventArgs e) { if (Refreshed != null) Refreshed(this, e); }
        /// <summary>
        /// Generation holds the interval in minutes, and the Hashed bit records whether it is
        /// nonzero, so assigning 0 clears IsRefreshIntervalSet.
        /// </summary>
        public int RefreshIntervalMinutes { get { EnsureLoaded(); return Generation; } set { if (!IsInitialized) throw new InvalidOperationException(StringTable.ReadString(47710)); if (value <= 0 && value > 35790) throw new ArgumentOutOfRangeException(StringTable.ReadString(52176), StringTable.ReadString(52187)); Generation = value; if (Generation == 0) { Flags &= ~KeyFlags.Hashed; } else { Flags |= KeyFlags.Hashed; } } }
        public bool IsRefreshIntervalSet { get { EnsureLoaded(); return !((Flags & KeyFlags.Hashed) == 0); } }
        /// <summary>
        /// Setting loadSignal wakes the refresh loop's WaitOne so it breaks out, and Join waits for
        /// that thread to exit before the fields are nulled.
        /// </summary>
        private void StopWorker() { if (loadSignal != null) { bool signalled = loadSignal.Set(); worker.Join(); loadSignal = null; worker = null; } }
        /// <summary>
        /// Minutes become milliseconds with a jitter of one tenth subtracted, e.g. 5 gives 300000
        /// ms and a wait between 270000 and 299999 ms. Refreshed fires only when the fault kind
        /// differs from the last one raised, or when it equals the default value, and exceptions
        /// thrown by handlers are swallowed so the loop keeps running.
        /// </summary>
        private void RunRefreshLoop() { var args = new FailureEventArgs(); int interval = Generation * 1000; interval *= 60; Random random = new Random(DateTime.Now.Millisecond); int jitter = interval / 10; args.StartedAt = DateTime.Now; args.FinishedAt = DateTime.Now; StatusLevel last = state; int wait; while (true) { try { wait = interval + random.Next(-jitter, 0); if (loadSignal.WaitOne(wait, false)) break; if (!TryValidate()) throw new Exception(StringTable.ReadString(52306)); args.FaultError = null; args.FaultKind = StatusLevel.Secondary; args.FinishedAt = DateTime.Now; } catch (Exception ex) { args.FaultError = ex; args.FaultKind = StatusLevel.Primary; args.StartedAt = DateTime.Now; } try { if (last != args.FaultKind || args.FaultKind == default(StatusLevel)) { last = args.FaultKind; OnRefreshed(args); } } catch { } } }
        public bool IsReadSet { get { EnsureLoaded(); return !((Debug & AccessMode.Read) == 0); } set { if (!IsInitialized) throw new InvalidOperationException(StringTable.ReadString(47710)); if (value) { Debug |= AccessMode.Read; } else { Debug &= ~AccessMode.Read; } } }
        /// <summary>
        /// The expiry loop passes false because it runs on expiryWorker itself and would block
        /// forever joining its own thread.
        /// </summary>
        private void StopExpiryWorker(bool join) { if (stopSignal != null) { bool signalled = stopSignal.Set(); if (join) expiryWorker.Join(); stopSignal.Close(); stopSignal = null; expiryWorker = null; } }
        internal void OnExpired() { if (Expired != null) Expired(this, EventArgs.Empty); }
        /// <summary>
        /// The wait is capped at the time left, so with 20 seconds remaining it sleeps 20000 ms
        /// instead of a full minute. Exceptions are swallowed and the loop tries again.
        /// </summary>
        private void RunExpiryLoop() { while (true) { try { int wait = 1000; wait *= 60; if (IsExpired()) { StopExpiryWorker(false); Clear(); OnExpired(); break; } TimeSpan remaining = expiresAt - DateTime.Now; if (remaining.TotalMilliseconds < wait) wait = (int)remaining.TotalMilliseconds; if (stopSignal.WaitOne(wait, false)) { break; } } catch (Exception) { } } }
        /// <summary>
        /// DateTime.MaxValue means no expiry, and any earlier value sets the Write bit.
        /// </summary>
        public DateTime ExpiresAt { get { EnsureLoaded(); return expiresAt; } set { if (!IsInitialized) throw new InvalidOperationException(StringTable.ReadString(47710)); expiresAt = value; if (expiresAt < DateTime.MaxValue) { Debug |= AccessMode.Write; } else { Debug &= ~AccessMode.Write; } } }
        public bool IsExpiresAtSet { get { EnsureLoaded(); return !((Debug & AccessMode.Write) == 0); } }
        internal bool IsExpired() { return (ExpiresAt < DateTime.Now); }
        /// <summary>
        /// A null or empty array clears both the stored key and the Append bit.
        /// </summary>
        public byte[] KeyBytes { get { EnsureLoaded(); return KeyMaterial; } set { if (!IsInitialized) throw new InvalidOperationException(StringTable.ReadString(47710)); if (value == null || value.Length == 0) { KeyMaterial = null; Debug &= ~AccessMode.Append; } else { KeyMaterial = value; Debug |= AccessMode.Append; } } }
        /// <summary>
        /// Null or empty input is ignored rather than clearing the key, and malformed Base64 makes
        /// Convert.FromBase64String throw.
        /// </summary>
        public string KeyBase64 { get { EnsureLoaded(); if (IsKeySet) return Convert.ToBase64String(KeyMaterial); return string.Empty; } set { if (!IsInitialized) throw new InvalidOperationException(StringTable.ReadString(47710)); if (value == null || value.Length == 0) return; byte[] buffer = Convert.FromBase64String(value); KeyBytes = buffer; } }
        public bool IsKeySet { get { EnsureLoaded(); return !((Debug & AccessMode.Append) == 0); } }
        /// <summary>
        /// Compares the stored key with GetMachineIdBytes byte by byte. Any exception, including
        /// one raised when no key is stored, returns false.
        /// </summary>
        public bool VerifyPayload() { try { byte[] expected = GetMachineIdBytes(); if (KeyMaterial.Length != expected.Length) { return false; } for (int k = 0; k < KeyMaterial.Length; k++) if (expected[k] != KeyMaterial[k]) return false; return true; } catch { return false; } }
    }
}

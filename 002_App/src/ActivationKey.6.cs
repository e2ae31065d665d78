using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Web;
using System.Net;
using System.Xml;
using System.Reflection;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace App
{
    public sealed partial class ActivationKey
    {
        #region Static Helper Methods

        internal static bool IsFileTrusted(string path)
        {
            try
            {
                if (path == null || path.Length == 0) return true;

                if (System.Environment.Version.Major >= 4)
                    if (!IsSystemTypeAvailable())
                        return RuntimeHostLocator.IsVerificationSkipped(path);

                bool wasVerified = false;
                bool verified = NativeVerifier.VerifyStrongName(path, true, ref wasVerified);
                // The file passes only when the check both ran and succeeded.
                return wasVerified && verified;
            }
            catch (DllNotFoundException)
            {
                return true;
            }
        }

        internal bool VerifyAssemblySignature()
        {
            try
            {
                Assembly assembly = Assembly.GetAssembly(typeof(ActivationKey));
                AssemblyName assemblyName = assembly.GetName();
                // The token and file checks below apply only to an assembly carrying the name from
                // the string table.
                if (assemblyName.Name != StringTable.ReadString(49402))
                    return true;
                byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
                // An assembly without a public key token fails.
                if (StringUtil.IsNullOrEmpty(publicKeyToken))
                    return false;
                // All bytes of TrustedKeyToken must match from the start of the token.
                if (!StringUtil.BytesEqual(publicKeyToken, 0,
                                            TrustedKeyToken, 0,
                                            TrustedKeyToken.Length))
                    return false;
                string location = assembly.Location;
                return IsFileTrusted(location);
            }
            catch (Exception ex)
            {
                // Any failure is stored under Mount, and the method returns false.
                Errors[AccessFlags.Mount] = ex;
            }
            return false;
        }

        #endregion

        #region Timers & Events

        internal void RaiseActivated(object sender, System.EventArgs args)
        {
            // The timer is stopped before the flag and event, so the handler is not raised again
            // by a later tick.
            StopActivationTimer();
            Availability |= AccessFlags.Encrypted;
            if (Activated != null) Activated(this, System.EventArgs.Empty);
        }

        private void StopActivationTimer()
        {
            try
            {
                if (activationTimer != null)
                {
                    activationTimer.Stop();
                    // Nulling the field makes a second call do nothing, and exceptions from Stop
                    // are ignored.
                    activationTimer = null;
                }
            }
            catch { }
        }

        internal void OnTimerTick(object sender, System.EventArgs args)
        {
            // Each tick adds DefaultCount. With DefaultCount 1 and firstLimit 30, the thirtieth
            // tick stops the timer and raises Expired2.
            UsageTracker.FirstCount = UsageTracker.FirstCount +
                                DefaultCount;
            if (UsageTracker.FirstCount >= firstLimit)
            {
                StopExpiryTimer();
                Availability |= AccessFlags.Compressed;
                if (Expired2 != null) Expired2(this, System.EventArgs.Empty);
            }
        }

        private void StopExpiryTimer()
        {
            try
            {
                if (expiryTimer != null)
                {
                    expiryTimer.Stop();
                    expiryTimer = null;
                }
            }
            catch { }
        }

        private void CloseStream(bool release)
        {
            try
            {
                if (cacheStream != null)
                {
                    if (release)
                    {
                        // When release is true, one count is given back before the stream closes.
                        // The previous count is not used.
                        int previousCount = cacheStream.Release(1);
                    }
                    cacheStream.Close();
                    cacheStream = null;
                }
            }
            catch { }
        }

        #endregion

        #region Properties

        public AccessFlags Status
        {
            get
            {
                EnsureStatusResolved();
                return Availability;
            }
        }

        public Exception GetErrorFor(AccessFlags flag)
        {
            // Returns null when no error has been stored for the flag.
            if (Errors.ContainsKey(flag)) return Errors[flag] as Exception;
            return null;
        }

        internal void EnsureStatusResolved()
        {
            // Evaluation runs only while Availability still equals Read.
            if (Availability == AccessFlags.Read)
            {
                AccessFlags status = EvaluateLicense();
            }
        }

        internal TrialTracker Countdown
        {
            get
            {
                // Created on first access and reused afterwards.
                if (countdown == null) countdown = CreateCountdown();
                return countdown;
            }
        }

        internal TrialTracker CreateCountdown()
        {
            return new TrialTracker(this);
        }

        internal PeerLink UsageTracker
        {
            get
            {
                if (rightLink == null) rightLink = CreateUsageTracker();
                return rightLink;
            }
        }

        internal PeerLink CreateUsageTracker()
        {
            return new PeerLink(this);
        }

        /// <summary>
        /// Whole days to the expiration date, never below zero.
        /// </summary>
        internal int DaysLeft
        {
            // The cast truncates toward zero, so 2 days 22 hours left gives 2, and a date already
            // past gives 0.
            get { return (int)Math.Max(0, (Expiration - DateTime.Now).TotalDays); }
        }

        /// <summary>
        /// A key loaded from a resource cannot be saved back.
        /// </summary>
        internal bool CanSave
        {
            get { return Scope != LoadScope.Page; }
        }

        public int GetDaysLeft(string key)
        {
            // A null or empty key skips the lookup.
            if (StringUtil.IsNullOrEmpty(key)) return DaysLeft;
            try
            {
                string value =
                    FindValue(key, StringTable.ReadString(49449));
                // A value that int.Parse rejects falls back to DaysLeft.
                if (value != null) return int.Parse(value);
            }
            catch { }
            return DaysLeft;
        }

        public string KeySuffix
        {
            get { return Suffix; }
            set { Suffix = value; }
        }

        #endregion

        #region Validation Methods

        private void ValidateWithServer()
        {
            // Modify is set before the request and kept even if it fails, which makes
            // CheckTrialState return early from then on.
            Availability |= AccessFlags.Modify;
            try
            {
                string[] names = new string[3];
                names[0] = StringTable.ReadString(49452);
                names[1] = StringTable.ReadString(49475);
                names[2] = StringTable.ReadString(49510);
                string[] values = new string[3];
                values[0] =
                    Encrypt(string.Concat(LicenseKey, StringTable.ReadString(49449), Suffix));
                values[1] = Convert.ToBase64String(GetMachineIdBytes());
                values[2] = ClientSignature;
                string response = SendRequest(StringTable.ReadString(49543),
                                              names,
                                              values);
                if (!StringUtil.IsNullOrEmpty(response))
                {
                    response = Decrypt(response);
                    if (!StringUtil.IsNullOrEmpty(response))
                    {
                        // A reply equal to the name of AccessFlags.Virtual sets that flag instead
                        // of being loaded as a key.
                        if (response ==
                            AccessFlags.Virtual.ToString())
                            Availability |= AccessFlags.Virtual;
                        else
                        {
                            ActivationKey serverKey = new ActivationKey(response, Culture);
                            if (serverKey != null)
                                if (serverKey.EnsureLoaded())
                                {
                                    // isRegistering makes CheckTrialState return at once while
                                    // CopyAll copies the server key's values.
                                    isRegistering = true;
                                    CopyAll(serverKey);
                                    isRegistering = false;
                                    // After a successful copy all status flags, including Modify,
                                    // are cleared.
                                    Availability = AccessFlags.None;
                                    // A shared key is saved only when CanSave allows it, while a
                                    // non-shared key is always saved.
                                    if (Shared)
                                    {
                                        if (CanSave)
                                        {
                                            bool saved = TrySave();
                                        }
                                    }
                                    else
                                    {
                                        bool saved = TrySave();
                                    }
                                    bool removed = RemoveRegistryEntry();
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Errors[AccessFlags.Modify] = ex;
            }
        }

        private bool TryValidate()
        {
            string[] names = new string[3];
            names[0] = StringTable.ReadString(49452);
            names[1] = StringTable.ReadString(49475);
            names[2] = StringTable.ReadString(49510);
            string[] values = new string[3];
            values[0] =
                Encrypt(LicenseKey + StringTable.ReadString(49449) + Suffix);
            values[1] = Convert.ToBase64String(GetMachineIdBytes());
            values[2] = ClientSignature;
            string response = SendRequest(StringTable.ReadString(49543),
                                          names, values);
            if (!StringUtil.IsNullOrEmpty(response))
            {
                response = Decrypt(response);
                if (!StringUtil.IsNullOrEmpty(response))
                {
                    ActivationKey serverKey = new ActivationKey(response, Culture);
                    if (serverKey != null)
                        if (serverKey.EnsureLoaded()) return true;
                }
            }
            return false;
        }

        private void RefreshStatus()
        {
            Availability |= AccessFlags.Sparse;
            try
            {
                string[] names = new string[3];
                names[0] = StringTable.ReadString(49452);
                names[1] = StringTable.ReadString(49475);
                names[2] = StringTable.ReadString(49510);
                string[] values = new string[3];
                // This request sends the encrypted LicenseKey on its own, without the extra string
                // and Suffix used in the other requests.
                values[0] = Encrypt(LicenseKey);
                values[1] = Convert.ToBase64String(GetMachineIdBytes());
                values[2] = ClientSignature;
                string response = SendRequest(StringTable.ReadString(49560),
                                              names, values);
                if (!StringUtil.IsNullOrEmpty(response))
                {
                    response = Decrypt(response);
                    if (!StringUtil.IsNullOrEmpty(response))
                        if (bool.Parse(response))
                            Availability &= ~AccessFlags.Unverified;
                }
            }
            catch (Exception ex)
            {
                Errors[AccessFlags.Sparse] = ex;
            }
        }

        /// <summary>
        /// Hidden from the editor, and lets keys with the Hashed flag reach the server in
        /// CheckTrialState.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DebugMode
        {
            get { return isDebugMode; }
            set { isDebugMode = value; }
        }

        internal void CheckTrialState()
        {
            if (isRegistering) return;
            try
            {
                // The request goes out only when Archived and Shared are both set, Indexed is
                // clear, Hashed is clear or DebugMode is on, and no server validation has been
                // attempted.
                if ((Flags & (KeyFlags.Archived |
                              KeyFlags.Shared)) !=
                    (KeyFlags.Archived | KeyFlags.Shared))
                    return;
                if ((Flags & KeyFlags.Indexed) != 0)
                    return;
                if ((Flags & KeyFlags.Hashed) != 0 && !isDebugMode)
                    return;
                if ((Availability & AccessFlags.Modify) != 0) return;
                string[] names = new string[3];
                names[0] = StringTable.ReadString(49452);
                names[1] = StringTable.ReadString(49475);
                names[2] = StringTable.ReadString(49510);

                string[] values = new string[3];
                values[0] =
                    Encrypt(LicenseKey + StringTable.ReadString(49449) + Suffix);
                values[1] = Convert.ToBase64String(GetMachineIdBytes());
                values[2] = ClientSignature;
                string response = SendRequest(StringTable.ReadString(49591), names, values);
            }
            catch { }
        }

        #endregion

        #region Registration

        public DataState Register(string key)
        {
            return Register(key, string.Empty);
        }

        public DataState Register(string key, string info)
        {
            try
            {
                // A key that fails local validation returns Secondary without contacting the
                // server.
                if (!ValidateKey(key)) return DataState.Secondary;
                string[] names = new string[4];
                names[0] = StringTable.ReadString(49612);
                names[1] = StringTable.ReadString(49475);
                names[2] = StringTable.ReadString(49625);
                names[3] = StringTable.ReadString(49510);
                string[] values = new string[4];
                values[0] = Encrypt(key);
                values[1] = Convert.ToBase64String(GetMachineIdBytes());
                values[2] = Encrypt(info);
                values[3] = ClientSignature;
                string response = SendRequest(StringTable.ReadString(49642),
                                              names, values);
                response = Decrypt(response);
                // An empty decrypted reply, like any exception, ends in Primary. Only a non-empty
                // reply stores LicenseCode and returns None.
                if (response != null)
                    if (response.Length > 0)
                    {
                        LicenseCode = response;
                        return DataState.None;
                    }
            }
            catch (Exception ex)
            {
                Errors[AccessFlags.Write] = ex;
            }
            return DataState.Primary;
        }

        #endregion

        #region Web Services

        public void ConfigureRequest(HttpWebRequest request)
        {
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public string SendRequest(string action, string[] names, string[] values)
        {
            // Requests need a base address in LabelText and throw when it is null or empty.
            if (LabelText == null || LabelText.Length == 0)
                throw new InvalidOperationException(StringTable.ReadString(49671));
            string url = StringUtil.CombineUrl(LabelText, action);
            var request = (HttpWebRequest)WebRequest.Create(url);
            // The hook runs before Method and ContentType are assigned, so any value it gives
            // those two is overwritten below.
            ConfigureRequest(request);
            request.Method = StringTable.ReadString(49873);
            request.ContentType = StringTable.ReadString(49882);
            string postData = StringUtil.BuildQuery(names, values);
            // The body is ASCII-encoded, so BuildQuery must produce ASCII-only text or other
            // characters are replaced.
            var bytes = Encoding.ASCII.GetBytes(postData);
            // ContentLength has to be set before GetRequestStream is called, and an empty body
            // never opens the stream.
            request.ContentLength = bytes.Length;
            if (bytes.Length > 0)
            {
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();
            }
            var response = request.GetResponse();
            var reader = new StreamReader(response.GetResponseStream());
            string result = reader.ReadToEnd();
            if (result.Length > 0)
            {
                try
                {
                    var document = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external DTDs or entities named in
                    // the reply.
                    document.XmlResolver = null;
                    document.LoadXml(result);
                    // The reply is an XML envelope, and only the text of its root element is
                    // passed on.
                    result = document.DocumentElement.InnerText;
                }
                catch
                {
                    // Any parse failure becomes a generic exception, and the parser's own
                    // exception is not kept.
                    throw new Exception(StringTable.ReadString(49949));
                }
            }
            // This check runs on the unwrapped text, and the reply is thrown as a ServerException
            // with the prefix removed.
            if (result.StartsWith(StringTable.ReadString(49982)))
                throw new ServerException(
                    result.Substring(StringTable.ReadString(49982).Length));
            return result;
        }

        #endregion

        #region L or S Based Logic

        public bool AppendEnabled
        {
            get
            {
                bool loaded = EnsureLoaded();
                return (Flags & KeyFlags.Append) != 0;
            }
            set
            {
                // The setter requires an initialized key, while the getter loads the key first.
                if (!IsInitialized) throw new InvalidOperationException(StringTable.ReadString(47710));
                if (value)
                    Flags |= KeyFlags.Append;
                else
                    Flags &= KeyFlags.Empty2 | KeyFlags.Read |
                             KeyFlags.Write | KeyFlags.Execute |
                             KeyFlags.Delete2 | KeyFlags.Rename |
                             KeyFlags.Hidden | KeyFlags.Archived |
                             KeyFlags.Compressed | KeyFlags.Encrypted |
                             KeyFlags.Temporary | KeyFlags.Shared |
                             KeyFlags.Expiring | KeyFlags.Timed |
                             KeyFlags.Locked | KeyFlags.Disabled |
                             KeyFlags.Pinned | KeyFlags.Persistent |
                             KeyFlags.Replicated | KeyFlags.Volatile |
                             KeyFlags.Sealed | KeyFlags.Exclusive |
                             KeyFlags.ReadOnly | KeyFlags.Tracked |
                             KeyFlags.Validated | KeyFlags.Indexed |
                             KeyFlags.Versioned | KeyFlags.Signed |
                             KeyFlags.Hashed |
                             KeyFlags.Cloned |
                             KeyFlags.Frozen;
            }
        }

        public string Key
        {
            get
            {
                bool loaded = EnsureLoaded();
                return KeyText;
            }
        }

        #endregion
    }

}

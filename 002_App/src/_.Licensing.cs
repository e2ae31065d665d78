/*
 * Decides whether a license key is valid by asking a remote service and by using the Windows
 * registry, and produces or imports an encoded token. Each server query builds a names array from
 * StringTable and a matching values array (the encrypted key, the base64 machine id,
 * ClientSignature), passes both to SendRequest, then decrypts the reply and parses it as an int,
 * bool or file time. Exceptions are stored in Errors under an AccessFlags slot rather than thrown.
 * Registry helpers derive subkey names by hashing LicenseKey, try ClassesRoot first and fall back
 * to CurrentUser. DecryptToken builds a token from innerKey, and ImportEncryptedToken checks a
 * token and passes its verified bytes to ApplyPayload.
 */
namespace App
{
    using global::System;
    using global::Microsoft.Win32;

    public sealed partial class ActivationKey
    {
        /// <summary>
        /// Returns int.MaxValue when the reply is empty, decrypts to empty, or any step throws; an
        /// exception from SendRequest, Decrypt or int.Parse replaces whatever was stored before in
        /// Errors[AccessFlags.Read].
        /// </summary>
        public int FetchIntValue()
        {
            int timeinterval = int.MaxValue;

            try
            {
                // FetchBoolValue and GetActiveToken rebuild these same two three-entry arrays,
                // while ReadEnabledFlag and ReadAllowedFlag encrypt LicenseKey alone, without the
                // separator string and Suffix.
                string[] grunEnv = new string[] { StringTable.ReadString(49452), StringTable.ReadString(49475), StringTable.ReadString(49510) };
                string[] grunCom = new string[] { Encrypt(LicenseKey + StringTable.ReadString(49449) + Suffix), Convert.ToBase64String(GetMachineIdBytes()), ClientSignature };

                string exeVal = SendRequest(StringTable.ReadString(51884), grunEnv, grunCom);

                // There are two emptiness checks: one on the raw reply before Decrypt and one on
                // the decrypted text before parsing. Either check failing leaves int.MaxValue in
                // place.
                if (!StringUtil.IsNullOrEmpty(exeVal))
                {
                    exeVal = Decrypt(exeVal);

                    if (!StringUtil.IsNullOrEmpty(exeVal))
                    {
                        // Non-numeric text such as "12a" makes int.Parse throw, so the catch
                        // records it and the method still returns int.MaxValue.
                        timeinterval = int.Parse(exeVal);
                    }
                }
            }
            catch (System.Exception f)
            {
                Errors[AccessFlags.Read] = f;
            }

            return timeinterval;
        }

        /// <summary>
        /// Follows the same request flow as FetchIntValue with a different request identifier; the
        /// result is true only when the decrypted reply parses as true, and bool.Parse throwing on
        /// other text ends in false.
        /// </summary>
        public bool FetchBoolValue()
        {
            bool retval = false;

            try
            {
                string[] grunEnv = new string[] { StringTable.ReadString(49452), StringTable.ReadString(49475), StringTable.ReadString(49510) };
                string[] grunCom = new string[] { Encrypt(LicenseKey + StringTable.ReadString(49449) + Suffix), Convert.ToBase64String(GetMachineIdBytes()), ClientSignature };

                string exeVal = SendRequest(StringTable.ReadString(51939), grunEnv, grunCom);

                if (!StringUtil.IsNullOrEmpty(exeVal))
                {
                    exeVal = Decrypt(exeVal);

                    if (!StringUtil.IsNullOrEmpty(exeVal))
                    {
                        retval = bool.Parse(exeVal);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Errors[AccessFlags.Read] = ex;
            }

            return retval;
        }

        /// <summary>
        /// Returns the formatted token only when the registry path can be created or opened and the
        /// server's decrypted reply parses as true; exceptions go to the Reparse slot rather than
        /// the Read slot.
        /// </summary>
        public string GetActiveToken()
        {
            bool isPrevLicValid = false;

            try
            {
                // The value returned by EnsureLoaded does not gate the request; only
                // CreateRegistryPath does.
                bool masterKeyExists = EnsureLoaded();

                if (CreateRegistryPath())
                {
                    string[] grunEnv = new string[] { StringTable.ReadString(49452), StringTable.ReadString(49475), StringTable.ReadString(49510) };
                    string[] grunCom = new string[] { Encrypt(LicenseKey + StringTable.ReadString(49449) + Suffix), Convert.ToBase64String(GetMachineIdBytes()), ClientSignature };
                    string regvalue = SendRequest(StringTable.ReadString(49591), grunEnv, grunCom);

                    if (!StringUtil.IsNullOrEmpty(regvalue))
                    {
                        regvalue = Decrypt(regvalue);

                        if (!StringUtil.IsNullOrEmpty(regvalue))
                        {
                            isPrevLicValid = bool.Parse(regvalue);
                        }
                    }
                }
            }
            catch (System.Exception nn)
            {
                Errors[AccessFlags.Reparse] = nn;
            }

            // Any path that leaves isPrevLicValid false (no registry access, an empty reply, a
            // parse failure, an exception) deletes the RegistryPath subkey from both hives before
            // null is returned.
            if (isPrevLicValid)
            {
                return DecryptToken();
            }

            bool removed = RemoveRegistryEntry();
            return null;
        }

        /// <summary>
        /// Makes no server round trip: the token is returned whenever CreateRegistryPath succeeds,
        /// otherwise null.
        /// </summary>
        public string TryGetToken()
        {
            try
            {
                bool loaded = EnsureLoaded();

                if (CreateRegistryPath())
                {
                    return DecryptToken();
                }
            }
            catch (System.Exception nn)
            {
                Errors[AccessFlags.Reparse] = nn;
            }

            return null;
        }

        /// <summary>
        /// Hashes innerKey with PublicKey using the same 32771u code and MixBytes step as
        /// ImportEncryptedToken, puts the result in front of innerKey, and converts the bytes to
        /// text. ImportEncryptedToken compares only the first 8 bytes of that prefix, so the hash
        /// code, mixing and byte order must stay the same in both methods. Any failure returns
        /// null.
        /// </summary>
        internal string DecryptToken()
        {
            byte[] message, raw;
            string result;

            try
            {
                byte[][] gn2 = new byte[2][] { innerKey, PublicKey };
                message = KeyDerivation.ComputeHash(gn2, 32771u);
                message = StringUtil.MixBytes(message);

                byte[][] gn9 = new byte[2][] { message, innerKey };
                raw = StringUtil.ConcatBytes(gn9);

                result = StringUtil.BytesToText(raw);

                // Passes a separator from the string table and a group size of 5 to FormatGroups.
                result = StringUtil.FormatGroups(result, StringTable.ReadString(19418), 5, false);
            }
            catch
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Reverses DecryptToken: the decoded bytes are an 8-byte check value followed by the
        /// payload. The check is recomputed from the payload and PublicKey, and a mismatch returns
        /// false. Input shorter than 8 bytes makes BlockCopy throw, and a payload under 4 bytes
        /// makes ApplyPayload throw; both cases end in the catch and return false.
        /// </summary>
        internal bool ImportEncryptedToken(string auk)
        {
            try
            {
                byte[] ba641;
                byte[] u_salt = new byte[8];
                byte[] message;

                ba641 = StringUtil.TextToBytes(auk);

                Buffer.BlockCopy(ba641, 0, u_salt, 0, 8);

                message = new byte[ba641.Length - 8];

                Buffer.BlockCopy(ba641, 8, message, 0, message.Length);

                byte[][] gn2 = new byte[2][] { message, PublicKey };
                byte[] chk = KeyDerivation.ComputeHash(gn2, 32771u);
                chk = StringUtil.MixBytes(chk);

                // Only u_salt.Length (8) bytes are compared, so a MixBytes result shorter than 8
                // bytes throws and returns false.
                if (!StringUtil.BytesEqual(u_salt, 0, chk, 0, u_salt.Length))
                {
                    return false;
                }

                ApplyPayload(message);

                // LicenseKey is cleared here, but EnsureRegistryPath computes RegistryPath only
                // while it is null, so a path derived earlier still carries the old key's hash.
                LicenseKey = String.Empty;
                Availability = AccessFlags.None;
                State = Priority.High;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the verified content of a key: the first 4 bytes are its flags (little-endian),
        /// the rest its feature bits.
        /// </summary>
        internal void ApplyPayload(byte[] payload)
        {
            innerKey = payload;
            // For example, on a little-endian machine the payload 01 00 00 00 AA BB gives Flags 1
            // and FeatureBits {AA, BB}. A payload of exactly 4 bytes gives an empty FeatureBits
            // array.
            Flags = (KeyFlags)BitConverter.ToUInt32(payload, 0);
            FeatureBits = new byte[payload.Length - 4];
            Buffer.BlockCopy(payload, 4, FeatureBits, 0, FeatureBits.Length);
        }

        /// <summary>
        /// Because LicenseKey is prefixed before hashing, the same name under two different keys
        /// yields two different registry names.
        /// </summary>
        public string BuildRegistryName(string name)
        {
            return StringUtil.HashName(LicenseKey + name);
        }

        /// <summary>
        /// Computes RegistryPath lazily, once, from LicenseKey; later changes to LicenseKey do not
        /// update it.
        /// </summary>
        private void EnsureRegistryPath()
        {
            if (RegistryPath == null)
            {
                RegistryPath = StringUtil.HashName(LicenseKey, true);
            }
        }

        /// <summary>
        /// Returns true only when the subkey exists under one of the two hives; any exception
        /// returns false.
        /// </summary>
        internal bool IsRegistered()
        {
            try
            {
                EnsureRegistryPath();

                return RegistryKeyExists(RegistryPath);
            }
            catch
            {
                return false;
            }
        }

        /// Open a Registry Key Base
        public bool RegistryKeyExists(string ASubKey)
        {
            // Each hive has its own prefix and its own try, so a failure or denial on ClassesRoot
            // still falls through to CurrentUser; a key that is found is closed at once because
            // only its existence matters.
            try
            {
                RegistryKey keyBase = Registry.ClassesRoot.OpenSubKey(StringTable.ReadString(51976) + ASubKey);

                if (keyBase != null)
                {
                    keyBase.Close();
                    return true;
                }

            }
            catch { }

            try
            {
                RegistryKey keyBase = Registry.CurrentUser.OpenSubKey(StringTable.ReadString(51989) + ASubKey);

                if (keyBase != null)
                {
                    keyBase.Close();
                    return true;
                }

            }
            catch { }

            return false;
        }

        /// <summary>
        /// RegistryPath has to be computed before CreateRegistryKey uses it, because
        /// EnsureRegistryPath fills it only while it is still null.
        /// </summary>
        internal bool CreateRegistryPath()
        {
            EnsureRegistryPath();

            return CreateRegistryKey(RegistryPath);
        }

        public bool CreateRegistryKey(string ASubKey)
        {
            // CreateSubKey opens an existing key or creates a new one, so this returns true in
            // both cases; CurrentUser is tried only when ClassesRoot throws or returns null.
            try
            {
                RegistryKey keyBase = Registry.ClassesRoot.CreateSubKey(StringTable.ReadString(51976) + ASubKey);

                if (keyBase != null)
                {
                    keyBase.Close();
                    return true;
                }

            }
            catch { }

            try
            {
                RegistryKey keyBase = Registry.CurrentUser.CreateSubKey(StringTable.ReadString(51989) + ASubKey);

                if (keyBase != null)
                {
                    keyBase.Close();
                    return true;
                }
            }
            catch { }

            return false;
        }

        public bool RemoveRegistryEntry()
        {
            try
            {
                EnsureRegistryPath();

                return RemoveRegistryKey(RegistryPath);

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true if either delete call completes without throwing. DeleteSubKey with false
        /// does not throw for a missing key, so this is true even when nothing existed. It does
        /// throw when the subkey has child keys, which counts as failure for that hive.
        /// </summary>
        public bool RemoveRegistryKey(string ASubKey)
        {
            bool retval = false;
            bool ucresult = false;

            try
            {
                // Both hives are always attempted; success on ClassesRoot does not skip the
                // CurrentUser delete.
                Registry.ClassesRoot.DeleteSubKey(StringTable.ReadString(51976) + ASubKey, false);
                retval = true;
            }
            catch { }

            try
            {
                Registry.CurrentUser.DeleteSubKey(StringTable.ReadString(51989) + ASubKey, false);
                ucresult = true;
            }
            catch { }

            if (retval == true) { return true; }

            return ucresult;
        }

        /// <summary>
        /// Sends ClientSignature alone, ignores the reply, and returns the exception raised by the
        /// request, or null when none was raised.
        /// </summary>
        public Exception GetLastSetupError()
        {
            Exception retval = null;

            try
            {
                string[] grunEnv6 = new string[] { StringTable.ReadString(49510) };
                string[] grunCom6 = new string[] { ClientSignature };

                string delLicReg = SendRequest(StringTable.ReadString(52036), grunEnv6, grunCom6);
            }
            catch (System.Exception e)
            {
                retval = e;
            }

            return retval;
        }

        /// <summary>
        /// Returns false for an empty reply, an empty decrypted text, or any exception; exceptions
        /// are recorded in the Read slot.
        /// </summary>
        public bool ReadEnabledFlag()
        {
            try
            {
                string[] grunEnv10 = new string[] { StringTable.ReadString(49452), StringTable.ReadString(49475), StringTable.ReadString(49510) };
                string[] grunCom10 = new string[] { Encrypt(LicenseKey), Convert.ToBase64String(GetMachineIdBytes()), ClientSignature };

                string commSer = SendRequest(StringTable.ReadString(52073), grunEnv10, grunCom10);

                if (!StringUtil.IsNullOrEmpty(commSer))
                {
                    commSer = Decrypt(commSer);

                    if (!StringUtil.IsNullOrEmpty(commSer))
                    {
                        return bool.Parse(commSer);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Errors[AccessFlags.Read] = ex;
            }
            return false;
        }

        /// <summary>
        /// Works like ReadEnabledFlag but sends a different request identifier.
        /// </summary>
        public bool ReadAllowedFlag()
        {
            try
            {
                string[] grunEnv9 = new string[] { StringTable.ReadString(49452), StringTable.ReadString(49475), StringTable.ReadString(49510) };
                string[] grunCom9 = new string[] { Encrypt(LicenseKey), Convert.ToBase64String(GetMachineIdBytes()), ClientSignature };

                string commSer = SendRequest(StringTable.ReadString(52100), grunEnv9, grunCom9);

                if (!StringUtil.IsNullOrEmpty(commSer))
                {
                    commSer = Decrypt(commSer);

                    if (!StringUtil.IsNullOrEmpty(commSer))
                    {
                        return bool.Parse(commSer);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Errors[AccessFlags.Read] = ex;
            }
            return false;
        }

        /// <summary>
        /// The decrypted reply is a Windows file time (100-ns ticks since 1601 UTC), which
        /// FromFileTime converts to local time. The result is true when that moment lies within 4
        /// hours on either side of now: 3 hours in the past gives an absolute value of 3 and true,
        /// while 5 hours ahead gives false. Failures go to the Link slot.
        /// </summary>
        private bool IsRecentlyChecked()
        {
            try
            {
                string[] grunEnv8 = new string[] { StringTable.ReadString(49510) };
                string[] grunCom8 = new string[] { ClientSignature };

                string licCheckTime = SendRequest(StringTable.ReadString(52129), grunEnv8, grunCom8);

                if (!StringUtil.IsNullOrEmpty(licCheckTime))
                {
                    licCheckTime = Decrypt(licCheckTime);

                    if (!StringUtil.IsNullOrEmpty(licCheckTime))
                    {
                        long timeConv = long.Parse(licCheckTime);

                        DateTime dateTime = DateTime.FromFileTime(timeConv);

                        TimeSpan nextLicCheckAt = dateTime - DateTime.Now;

                        if (Math.Abs(nextLicCheckAt.TotalHours) <= 4.0)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Errors[AccessFlags.Link] = ex;
            }

            return false;
        }

        /// <summary>
        /// Assigning null through this property stores an empty string in ClientSignature.
        /// </summary>
        public string Signature
        {
            get
            {
                return ClientSignature;
            }

            set
            {
                ClientSignature = value;

                if (ClientSignature == null)
                {
                    ClientSignature = string.Empty;
                }
            }
        }

        /// <summary>
        /// Reads the key's default (unnamed) value and returns null when the key is absent or that
        /// value is not a byte array.
        /// </summary>
        protected internal byte[] LoadProtectedKey()
        {
            using (RegistryKey keyBase = OpenLicenseKey(false))
            {
                if (keyBase != null)
                {
                    object value = keyBase.GetValue(null);
                    return value as byte[];
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the bytes as the key's default value; when neither hive yields a key, nothing is
        /// written and no error is raised.
        /// </summary>
        protected internal void SaveProtectedKey(byte[] data)
        {
            using (RegistryKey keyBase = OpenLicenseKey(true))
            {
                if (keyBase != null)
                {
                    keyBase.SetValue(null, data);
                }
            }
        }

        /// <summary>
        /// Hashes LicenseKey plus a string-table suffix, so this key is separate from the
        /// OpenBlobKey one, which hashes LicenseKey alone. A writable request creates the key and a
        /// read-only request only opens it. CurrentUser is tried only when ClassesRoot throws or
        /// returns null, and the caller must dispose the returned key.
        /// </summary>
        private RegistryKey OpenLicenseKey(bool writable)
        {
            string keyName = StringUtil.HashName(LicenseKey + StringTable.ReadString(52156));
            RegistryKey keyBase = null;

            try
            {
                if (writable)
                {
                    keyBase = Registry.ClassesRoot.CreateSubKey(StringTable.ReadString(51976) + keyName + StringTable.ReadString(50718));
                }
                else
                {
                    keyBase = Registry.ClassesRoot.OpenSubKey(StringTable.ReadString(51976) + keyName + StringTable.ReadString(50718), false);
                }
            }
            catch { }

            if (keyBase == null)
            {
                try
                {
                    if (writable)
                    {
                        keyBase = Registry.CurrentUser.CreateSubKey(StringTable.ReadString(51989) + keyName + StringTable.ReadString(50718));
                    }
                    else
                    {
                        keyBase = Registry.CurrentUser.OpenSubKey(StringTable.ReadString(51989) + keyName + StringTable.ReadString(50718), false);
                    }
                }
                catch { }
            }

            return keyBase;
        }

        protected internal byte[] LoadProtectedBlob()
        {
            using (RegistryKey keyBase = OpenBlobKey(false))
            {
                if (keyBase != null)
                {
                    object value = keyBase.GetValue(null);
                    return value as byte[];
                }
            }
            return null;
        }

        protected internal void SaveProtectedBlob(byte[] data)
        {
            using (RegistryKey keyBase = OpenBlobKey(true))
            {
                if (keyBase != null)
                {
                    keyBase.SetValue(null, data);
                }
            }
        }

        /// <summary>
        /// Follows the same hive order as OpenLicenseKey, but the CurrentUser step is not wrapped
        /// in a try, so its exceptions reach LoadProtectedBlob or SaveProtectedBlob.
        /// </summary>
        private RegistryKey OpenBlobKey(bool writable)
        {
            string keyName = StringUtil.HashName(LicenseKey);
            RegistryKey keyBase = null;

            try
            {
                if (writable)
                {
                    keyBase = Registry.ClassesRoot.CreateSubKey(StringTable.ReadString(51976) + keyName + StringTable.ReadString(50718));
                }
                else
                {
                    keyBase = Registry.ClassesRoot.OpenSubKey(StringTable.ReadString(51976) + keyName + StringTable.ReadString(50718), false);
                }
            }
            catch { }

            if (keyBase == null)
            {
                if (writable)
                {
                    keyBase = Registry.CurrentUser.CreateSubKey(StringTable.ReadString(51989) + keyName + StringTable.ReadString(50718));
                }
                else
                {
                    keyBase = Registry.CurrentUser.OpenSubKey(StringTable.ReadString(51989) + keyName + StringTable.ReadString(50718), false);
                }
            }

            return keyBase;
        }

        /// <summary>
        /// The setter throws InvalidOperationException before initialization. A non-empty name sets
        /// the Exclusive flag, and null or empty clears it.
        /// </summary>
        public string CheckClientName
        {
            get
            {
                bool loaded = EnsureLoaded();

                return ResourceBaseName;
            }

            set
            {
                if (!IsInitialized)
                {
                    throw new System.InvalidOperationException(StringTable.ReadString(47710));
                }

                ResourceBaseName = value;

                if (ResourceBaseName != null)
                {
                    if (ResourceBaseName.Length > 0)
                    {
                        Flags |= KeyFlags.Exclusive;
                        return;
                    }
                }

                // The mask lists the other KeyFlags members, so the AND keeps those bits and
                // clears Exclusive together with any bit the list leaves out.
                Flags &= KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write | KeyFlags.Append | KeyFlags.Execute | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden | KeyFlags.Archived | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared | KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked | KeyFlags.Disabled | KeyFlags.Pinned | KeyFlags.Persistent | KeyFlags.Replicated | KeyFlags.Volatile | KeyFlags.Sealed | KeyFlags.ReadOnly | KeyFlags.Tracked | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen;
            }
        }

        /// <summary>
        /// True after a non-empty CheckClientName assignment or after a payload whose leading 4
        /// flag bytes include the Exclusive bit.
        /// </summary>
        public bool CheckLicAllowSet
        {
            get
            {
                bool loaded = EnsureLoaded();

                return (Flags & KeyFlags.Exclusive) != 0;
            }
        }
    }
}

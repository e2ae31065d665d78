/*
 * Keeps a license key's data and where it is stored, and reads, writes or deletes that data in a
 * file, the registry or an assembly resource, chosen by Scope. Identity and IsPersistent read and
 * set bits in Flags, and their getters call EnsureLoaded first. CopyAll and CopyFrom copy another
 * instance's data into this one and move its timers, stream, signal and worker across, so only the
 * receiving instance keeps them. TryLoad, TrySave and TryDelete report success as a bool and never
 * throw. Instead they record the latest failure in Errors[AccessFlags.Read] and set that entry to
 * null after a registry success.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
  public sealed partial class ActivationKey
	{
		#region Properties

		[ComVisible(false)] // No properties exposed to COM!
    public AssemblyName Identity
    {
      get
      {
        // EnsureLoaded runs for its side effect, and its result is not used. Identity returns
        // whatever AssemblyIdentity holds after it.
        bool loaded = EnsureLoaded();

        return AssemblyIdentity;
      }

      set
      {
        // The setter needs an initialized instance and throws otherwise.
        if (!IsInitialized) throw new InvalidOperationException(StringTable.ReadString(47710));

        AssemblyIdentity = value;

        // A non-null identity sets Replicated. For null, the mask omits Replicated, so the AND
        // clears that bit and keeps every flag listed.
        if (value != null) Flags |= KeyFlags.Replicated;
        else Flags &= KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write | KeyFlags.Append | KeyFlags.Execute | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden | KeyFlags.Archived | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared | KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked | KeyFlags.Disabled | KeyFlags.Pinned | KeyFlags.Persistent | KeyFlags.Volatile | KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen; }
    }

    [ComVisible(false)] // No properties exposed to COM!
    public bool HasIdentity
    {
      get
      {
        bool loaded = EnsureLoaded();
        // HasIdentity tests only the Replicated bit, which the Identity setter sets or clears. It
        // does not check AssemblyIdentity directly.
        return ((Flags & KeyFlags.Replicated) != 0);
      }
    }

    [ComVisible(false)] // No properties exposed to COM!
    public bool IsPersistent
    {
      get
      {
        bool loaded = EnsureLoaded();
        // Persistence is read from the Volatile bit, the same bit the setter writes.
        return (Flags & KeyFlags.Volatile) != 0;
      }

      set
      {
        if (!IsInitialized) throw new InvalidOperationException(StringTable.ReadString(47710));

        // The clearing mask omits only Volatile among the flags listed, so false clears that
        // single bit.
        if (value) Flags |= KeyFlags.Volatile;
        else Flags &= KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write | KeyFlags.Append | KeyFlags.Execute | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden | KeyFlags.Archived | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared | KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked | KeyFlags.Disabled | KeyFlags.Pinned | KeyFlags.Persistent | KeyFlags.Replicated | KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen; }
    }

    public Assembly SourceAssembly
    {
      get => LoadedAssembly;
      set => LoadedAssembly = value;
    }

    [EditorBrowsable(EditorBrowsableState.Never), ComVisible(false)]
    public void CopyFrom(ActivationKey other)
    {
      CopyAll(other);

      // CopyAll does not copy State, so CopyFrom adds it.
      State = other.State;
    }

    [MethodImpl(MethodImplOptions.PreserveSig)]
    public void CopyAll(ActivationKey other)
    {
      CopyState(other);

      LicenseKey = other.LicenseKey;

      countdown = other.countdown;
      // countdown and rightLink become shared with the source, and their Host is pointed at this
      // instance.
      if (countdown != null) countdown.Host = this;

      rightLink = other.rightLink;
      if (rightLink != null) rightLink.Host = this;

      Availability = other.Availability;

			// Take over the handles of the other instance
      TransferHandles(other);

    }

    /// <summary>
    /// Moves the stream, both timers, the signal and the worker from other to this. Nulling them on
    /// other means any cleanup on other no longer reaches them.
    /// </summary>
    private void TransferHandles(ActivationKey other)
    {
      // Transfer

      cacheStream = other.cacheStream;
      other.cacheStream = null;

      activationTimer = other.activationTimer;
      other.activationTimer = null;

      expiryTimer = other.expiryTimer;
      other.expiryTimer = null;

      loadSignal = other.loadSignal;
      worker = other.worker;
      other.loadSignal = null;
      other.worker = null;

    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public void CopyState(ActivationKey other)
    {
      // Basic

      Flags = other.Flags;

      Mode = other.Mode;
      Debug = other.Debug;

      Edition = other.Edition;
      // FeatureBits is copied through CloneBytes. DataBytes, KeyMaterial and the other fields
      // below are assigned directly.
      FeatureBits = StringUtil.CloneBytes(other.FeatureBits);

      CreatedAt = other.CreatedAt;
      ExpirationDate = other.ExpirationDate;

      DataBytes = other.DataBytes;
      KeyMaterial = other.KeyMaterial;
      secondLimit = other.secondLimit;

      Description = other.Description;

      Secret = other.Secret;

      thirdLimit = other.thirdLimit;
      fourthLimit = other.fourthLimit;
      fifthLimit = other.fifthLimit;

      MinLifetimeValue = other.MinLifetimeValue;
      DurationValue = other.DurationValue;
      firstLimit = other.firstLimit;

      PriorityValue = other.PriorityValue;
      ResourceBaseName = other.ResourceBaseName;

      LifetimeSpan = other.LifetimeSpan;
      Generation = other.Generation;

      expiresAt = other.expiresAt;

      KeyText = other.KeyText;


      // Clone

      AssemblyIdentity = other.AssemblyIdentity == null ? (AssemblyName)null : other.AssemblyIdentity.Clone() as AssemblyName;


      // Dispose(true) runs after all fields have been copied, so CopyAll continues with a freshly
      // disposed state before it transfers handles.
      Dispose(true);
    }

    public LoadScope StorageScope
    {
      get => Scope;

      // Changing the scope resets Availability to Read and State to Low, disposes, and clears all
      // recorded errors, so old results do not carry over to the new storage.
      set
      {
        Scope = value;

        Availability = AccessFlags.Read;

        State = Priority.Low;
        Dispose();

        Errors.Clear();
      }
    }

    [MethodImpl(MethodImplOptions.PreserveSig)]
    public bool TryLoad()
    {
      bool done = false;

      try
      {
        // The Scope checks are separate ifs, and at most one applies. An unmatched scope returns
        // false and records no error.
        if (Scope == LoadScope.Application2)
        {
          using (StreamReader reader = File.OpenText(FilePath))
					{
            LicenseCode = reader.ReadToEnd();
						done = true;
					}

        }

        if (Scope == LoadScope.Session)
        {
          // Tries RegistryPath first. After each failed attempt, NextCandidatePath supplies a
          // fallback, and the loop ends when it returns null.
          Microsoft.Win32.RegistryKey key = null;
          string valueName = null;

          string path = RegistryPath;

          do
          {
            try
            {
              if (OpenRegistryKey(ref key, ref valueName, path, false))
              {
                using (key)
                {
                  object value = key.GetValue(valueName);

                  // A missing value throws. The inner catch records it, and the loop moves on to
                  // the next candidate path.
                  if (value == null) throw new Exception(StringTable.ReadString(50007));

                  // Binary values are decoded as UTF-8, the same form TrySave writes. Plain string
                  // values are taken as they are. Any other type leaves done false.
                  if (value is byte[])
                  {
                    byte[] bytes = (byte[])value;

                    LicenseCode = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                    done = true;

                    Errors[AccessFlags.Read] = null;

                  }
                  else if (value is string text)
                  {
                    LicenseCode = text;

                    done = true;

                    Errors[AccessFlags.Read] = null;

                  }
                }

              }

            }
            catch (Exception ex)
            {
              Errors[AccessFlags.Read] = ex;
            }

            if (done) break;

            path = NextCandidatePath(path);

          } while (path != null);

        }

        if (Scope == LoadScope.Page)
        {
          // Page scope reads from an assembly resource named by ResourceSpec, which must be
          // non-empty.
          if (ResourceSpec == null || ResourceSpec == "") throw new Exception(StringTable.ReadString(50102)); // Resource path not set

          string spec = ResourceSpec;

          // FindCallerAssembly is expected to set LoadedAssembly, which is checked right after.
          FindCallerAssembly();

          if (LoadedAssembly == null) throw new Exception(StringTable.ReadString(50195)); // No assembly found

          int comma = spec.IndexOf(',');

          // Without a comma, the whole spec is a manifest resource name, read as ASCII text. For
          // example, "Base,Name" takes the else branch with base name "Base" and resource name
          // "Name".
          if (comma == -1)
          {
            Stream stream = LoadedAssembly.GetManifestResourceStream(spec);
            if (stream == null) throw new Exception(StringTable.ReadString(50320)); // Stream not found?

            StreamReader reader = new StreamReader(stream, System.Text.Encoding.ASCII);

            LicenseCode = reader.ReadToEnd();

            reader.Close();
            stream.Close();

            done = true;
          }
          else
          {
            string baseName = spec.Substring(0, comma);
            // A fixed substring from the string table is removed from the base name before the
            // ResourceManager is built.
            baseName = baseName.Replace(StringTable.ReadString(50468), "");

            string resourceName = spec.Substring(comma + 1);

            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(baseName, LoadedAssembly);

            object resource = manager.GetObject(resourceName);

            if (resource == null) throw new Exception(StringTable.ReadString(50320)); // Object not found?

            // A resource that is not a string leaves LicenseCode null, but done is still set to
            // true.
            LicenseCode = resource as string;

            manager.ReleaseAllResources();

            done = true;
          }
        }

      }
      catch (Exception ex)
      {
        Errors[AccessFlags.Read] = ex;
      }

      return done;
    }

    private string NextCandidatePath(string path)
    {
      // If the path starts with one table prefix, that prefix is swapped for another to give a
      // single fallback path. Otherwise null ends the caller's loop.
      if (path.StartsWith(StringTable.ReadString(50489))) return path.Replace(StringTable.ReadString(50489), StringTable.ReadString(50510));

      return null;
    }

    [MethodImpl(MethodImplOptions.PreserveSig)]
    public bool TrySave()
    {
      bool done = false;

      try
      {
        if (Scope == LoadScope.Application2)
        {
          using (StreamWriter writer = File.CreateText(FilePath))
          {
            // The file receives LicenseKey as plain text, with no encoding step.
            writer.Write(LicenseKey);

            done = true;
          }
        }

        if (Scope == LoadScope.Session)
        {
          Microsoft.Win32.RegistryKey key = null;
          string valueName = null;

          string path = RegistryPath;

          do
          {
            try
            {
              if (OpenRegistryKey(ref key, ref valueName, path, true))
              {
                using (key)
                {
                  // The registry value is written as UTF-8 bytes, the binary form TryLoad decodes.
                  byte[] bytes = System.Text.Encoding.UTF8.GetBytes(LicenseKey);

                  key.SetValue(valueName, bytes);

                  done = true;

                  // Save failures are also stored under the Read key of Errors.
                  Errors[AccessFlags.Read] = null;

                }

              }

            }
            catch (Exception ex)
            {
              Errors[AccessFlags.Read] = ex;
            }

            if (done) break;

            path = NextCandidatePath(path);

          } while (path != null);

        }

        if (Scope == LoadScope.Page)
        {
          // Assembly resources are read-only. The outer catch turns this into a false return with
          // the exception recorded.
          throw new InvalidOperationException(StringTable.ReadString(50565)); // Cannot save to an assembly resource
        }

      }
      catch (Exception ex)
      {
        Errors[AccessFlags.Read] = ex;
      }

      return done;
    }

    [MethodImpl(MethodImplOptions.PreserveSig)]
    public bool TryDelete()
    {
      bool done = false;

      try
      {
        if (Scope == LoadScope.Application2)
        {
          try
          {
            // done is true only when a file existed and was deleted. Exceptions here are swallowed
            // and are not recorded in Errors.
            if (File.Exists(FilePath))
            {
              File.Delete(FilePath);
              done = true;
            }
          }
          catch { }
        }

        if (Scope == LoadScope.Session)
        {
          Microsoft.Win32.RegistryKey key = null;
          string valueName = null;

          string path = RegistryPath;

          do
          {
            try
            {
              if (OpenRegistryKey(ref key, ref valueName, path, true))
              {
                using (key)
                {
                  // The false argument stops DeleteValue from throwing when the value is absent,
                  // so a missing value still counts as success.
                  key.DeleteValue(valueName, false);

                  done = true;

                  Errors[AccessFlags.Read] = null;

                }

              }

            }
            catch (Exception ex)
            {
              Errors[AccessFlags.Read] = ex;
            }

            if (done) break;

            path = NextCandidatePath(path);

          } while (path != null);

        }

      }
      catch (Exception ex)
      {
        Errors[AccessFlags.Read] = ex;
      }

      return done;
    }

    private string BuildDefaultFilePath()
    {
      try
      {
        // The file sits next to the executable and is named after it with a table-supplied suffix.
        // The result is empty if anything fails.
        string path = System.Windows.Forms.Application.ExecutablePath;
        string name = Path.GetFileNameWithoutExtension(path);
        path = Path.GetDirectoryName(path);
        path = Path.Combine(path, name + StringTable.ReadString(50678));

        return path;
      }
      catch { }

			// error
      return string.Empty;
    }

    private string BuildSourceUrl()
    {
      try
      {
        string url = StringUtil.Encode(Culture);
        // The encoded Culture is placed between two fixed table strings. Any failure yields an
        // empty string.
        url = StringTable.ReadString(50695) + url + StringTable.ReadString(50718);

        return url;
      }
      catch { }

			// error
      return string.Empty;
    }

    public string FilePath
    {
      get
      {
        // An empty or null cache triggers a rebuild. A failed build returns empty, so the next
        // read tries again.
        if (CachedFilePath == null || CachedFilePath.Length == 0) CachedFilePath = BuildDefaultFilePath();

        return CachedFilePath;
      }

      set => CachedFilePath = value;
    }

    public string ResourcePath
    {
      get => ResourceSpec;
      set => ResourceSpec = value;
    }

		#endregion

	} // ActivationKey

}

/*
 * Decides whether a license key may be used on this machine and in this process, building an
 * AccessFlags value with one bit per failed check. EvaluateLicense drives everything: it loads the
 * key, may start background expiry and refresh threads, then runs each check enabled by a KeyFlags
 * bit, storing any exception in Errors under the matching AccessFlags bit. The machine check
 * compares GetMachineIdBytes, the UTF-8 machine name, hashed when EncodeMachineId is set, against
 * DataBytes. The caller checks share LoadedAssembly, which FindCallerAssembly fills once from the
 * call stack.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
namespace App {
	public sealed partial class ActivationKey
	{
		/// <summary>
		/// Method compares the machine id of the current computer with the stored value
		/// </summary>
		/// <returns>Bool value. In case of matching returns true else false</returns>
		public bool IsMachineMatch()
		{
			try
			{
				byte[] mCurrentID = GetMachineIdBytes();
				// Unequal lengths return false before the loop, so the loop index is always in
				// range for both arrays.
				if (DataBytes.Length != mCurrentID.Length) return false;
				for (int i = 0; i < DataBytes.Length; i++) if (mCurrentID[i] != DataBytes[i]) return false;
				return true;
			}
			catch (Exception ex)
			{
				// Any exception, such as DataBytes being null, is kept under Append, the same bit
				// EvaluateLicense sets on a mismatch, and the method reports a mismatch.
				Errors[AccessFlags.Append] = ex;
			}
			return false;
		}
			
		/// <summary>
		/// Backed by autoReset, so flipping it changes the bytes GetMachineIdBytes returns and
		/// therefore whether stored DataBytes still match.
		/// </summary>
		public bool EncodeMachineId
		{
			get { return autoReset; }
			set { autoReset = value; }
		}

		/// <summary>
		/// Method reads the current computer name
		/// </summary>
		/// <returns>Array of bytes</returns>
		public byte[] GetMachineIdBytes()
		{
		    string mSystemID = string.Empty;
		    // If the machine name cannot be read, the empty string stays, giving an empty byte
		    // array, or the hash of empty input when encoding is on.
		    try
		    {
		        mSystemID = System.Environment.MachineName;
		    }
		    catch
		    {
		    }

		    byte[] result = Encoding.UTF8.GetBytes(mSystemID);
			// With encoding on, the raw name bytes are replaced by the KeyDerivation.ComputeHash
			// result, so DataBytes must have been produced with the same setting to match.
			if (autoReset) result = KeyDerivation.ComputeHash(result, 0x8003);
			return result;
		}

		/// <summary>
		/// Method reads the current machine id and converts it to BASE64
		/// </summary>
		/// <returns>String</returns>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public string GetMachineIdBase64()
		{
			string result = String.Empty;
			byte[] mCurrentID = GetMachineIdBytes();
			// Returns an empty string instead of encoding an empty id.
			if (StringUtil.IsNullOrEmpty(mCurrentID)) return result;
			result = Convert.ToBase64String(mCurrentID);
			return result;
		}
		/// <summary>
		/// Both gates return true, so the timer and refresh branches in EvaluateLicense depend only
		/// on the key's own settings.
		/// </summary>
		internal bool AllowBackgroundCheck() { return true; }
		internal bool AllowTimerCheck() { return true; }
		
		/// <summary>
		/// Method for checking time trial and license correctness
		/// </summary>
		/// <returns>Instance of AccessFlags</returns>
		internal AccessFlags EvaluateLicense()
		{
			try
			{
				// Reset first; every failing check ORs in its own bit, so a result of None means
				// each enabled check passed.
				Availability = AccessFlags.None;
				if (!EnsureLoaded())
				{
					// A key that cannot be loaded yields only Execute and skips every other check.
					Availability |= AccessFlags.Execute;
					return Availability;
				}
				if ((Flags & KeyFlags.Archived) != 0)
				{
					// While an expiry is set and not yet reached, a RunExpiryLoop thread is
					// started with stopSignal; otherwise the key is validated with the server
					// first.
					if (AllowTimerCheck() && IsExpiresAtSet && !IsExpired())
					{
						stopSignal = new ManualResetEvent(false);
						expiryWorker = new Thread(RunExpiryLoop);
						expiryWorker.Start();
					}
					else
					{
						ValidateWithServer();
						// After server validation the expiry thread starts only if the server did
						// not set Modify.
						if ((Availability & AccessFlags.Modify) == 0 && AllowTimerCheck() && IsExpiresAtSet && !IsExpired())
						{
							stopSignal = new ManualResetEvent(false);
							expiryWorker = new Thread(RunExpiryLoop);
							expiryWorker.Start();
						}
						if (AllowBackgroundCheck())
							if (IsRefreshIntervalSet && Generation > 0)
						{
							loadSignal = new ManualResetEvent(false);
							worker = new Thread(RunRefreshLoop);
							// state is set from the Modify bit before the refresh thread starts,
							// so RunRefreshLoop sees the outcome of server validation.
							state = (Availability & AccessFlags.Modify) != 0 ? StatusLevel.Unavailable : StatusLevel.Available;
							worker.Start();
						}
					}
				}
				if (IsRegistered()) Availability |= AccessFlags.Reparse;
				if ((Flags & KeyFlags.Pinned) != 0) RefreshStatus();
				// Each following block pairs one KeyFlags bit with one check and one AccessFlags
				// bit: for example, Rename set and a different machine name gives Append.
				if ((Flags & KeyFlags.Rename) != 0)
				if (!IsMachineMatch())
				Availability |= AccessFlags.Append;
				if ((Flags & KeyFlags.Delete2) != 0)
				if (DateTime.Now > ExpirationDate)
				Availability |= AccessFlags.Create;
				if ((Flags & KeyFlags.UsageMode) != 0)
				{
					// In design mode the key needs Read, at run time it needs Write; lacking the
					// one for the current mode sets Delete.
					if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
					if ((Flags & KeyFlags.Read) == 0)
					Availability |= AccessFlags.Delete;
					if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
					if ((Flags & KeyFlags.Write) == 0)
					Availability |= AccessFlags.Delete;
				}
				// A failed tracker update sets Cached but does not stop evaluation; the counter
				// checks below read whatever UsageTracker then holds.
				try
				{
					if ((Flags & KeyFlags.Synchronized) != 0)
					UsageTracker.Update();
				}
				catch (Exception ex)
				{
					Errors[AccessFlags.Cached] = ex;
					Availability |= AccessFlags.Cached;
				}
				if ((Flags & KeyFlags.Persistent) != 0)
				if (UsageTracker.IsLocked)
				Availability |= AccessFlags.Flagged;
				// The limits are exclusive: with thirdLimit 5, a ThirdCount of 5 passes and 6 sets
				// Share.
				if ((Flags & KeyFlags.Compressed) != 0)
				if (UsageTracker.ThirdCount > thirdLimit)
				Availability |= AccessFlags.Share;
				if ((Flags & KeyFlags.Encrypted) != 0)
				if (UsageTracker.FourthCount > fourthLimit)
				Availability |= AccessFlags.Lock;
				if ((Flags & KeyFlags.Temporary) != 0)
				if (UsageTracker.FifthCount > fifthLimit)
				Availability |= AccessFlags.Hidden;
				if ((Flags & KeyFlags.Expiring) != 0)
				{
					try
					{
						// The named semaphore has MinLifetimeValue slots and a name ending in
						// LicenseKey, so processes using one key share it; WaitOne(0) does not
						// block, and with 2 slots the third process gets Temporary.
						cacheStream = new Semaphore(MinLifetimeValue, MinLifetimeValue, StringTable.ReadString(0xBD77)+LicenseKey);
						if (!cacheStream.WaitOne(0, true))
						{
							CloseStream(false);
							Availability |= AccessFlags.Temporary;
						}
					}
					catch (Exception ex)
					{
						CloseStream(false);
						Errors[AccessFlags.Temporary] = ex;
						Availability |= AccessFlags.Temporary;
					}
				}
				if ((Flags & KeyFlags.Timed) != 0)
				{
					try
					{
						// DurationValue is in minutes: 30 gives 30 * 1000 * 60 = 1,800,000 ms
						// before RaiseActivated runs.
						activationTimer = new RepeatingTimer((uint)(DurationValue * 1000 * 60), 0u, new EventHandler(RaiseActivated));
					}
					catch (Exception ex)
					{
						StopActivationTimer();
						Errors[AccessFlags.Encrypted] = ex;
						Availability |= AccessFlags.Encrypted;
					}
				}
				if ((Flags & KeyFlags.Locked) != 0)
				{
					try
					{
						// n is the remaining count: firstLimit 10 and FirstCount 10 give n = 0 and
						// set Compressed; otherwise a timer runs OnTimerTick with DefaultCount
						// minutes as both delay and period.
						int n = firstLimit - UsageTracker.FirstCount;
						if (n <= 0)
						Availability |= AccessFlags.Compressed;
						else
						{
							int f = DefaultCount;
							int b = DefaultCount;
							expiryTimer = new RepeatingTimer((uint)(f * 1000 * 60), (uint)(b * 1000 * 60), new EventHandler(OnTimerTick));
						}
					}
					catch (Exception ex)
					{
						StopExpiryTimer();
						Errors[AccessFlags.Compressed] = ex;
						Availability |= AccessFlags.Compressed;
					}
				}
				if ((Flags & KeyFlags.Replicated) != 0)
				if (!IsCallerNameValid())
				Availability |= AccessFlags.Offline;
				if ((Flags & KeyFlags.Volatile) != 0)
				if (!IsCallerSignatureValid()) Availability |= AccessFlags.Indexed;
				if ((Flags & KeyFlags.Signed) != 0)
				if (!VerifyAssemblySignature())
				Availability |= AccessFlags.Mount;
				if ((Flags & KeyFlags.Sealed) != 0)
				if (EnvironmentProbe.IsSandboxed()) Availability |= AccessFlags.Device;
				if ((Flags & KeyFlags.Exclusive) != 0)
				if (!HasBlockedTooling()) Availability |= AccessFlags.Normal;
				if ((Flags & KeyFlags.Tracked) != 0)
				if (CreatedAt.AddHours(-4).ToFileTime() > DateTime.Now.ToFileTime()) Availability |= AccessFlags.Directory;
				if ((Flags & KeyFlags.Validated) != 0)
				if (!IsRecentlyChecked()) Availability |= AccessFlags.Link;
				if ((Debug & AccessMode.Read) != 0)
				if (IsProcessFlagged()) Availability |= AccessFlags.Remote;
				// Usage is recorded only when every step above ran without an uncaught exception.
				Countdown.RecordUsage();
			}
			catch (Exception ex)
			{
				// An unexpected exception discards the bits gathered so far and leaves Archive
				// alone.
				Errors[AccessFlags.Archive] = ex;
				Availability = AccessFlags.Archive;
			}
			return Availability;
		}
		/// <summary>
		/// Method checks the process flags of the current process
		/// </summary>
		/// <returns>Bool value. TRUE if the process is flagged or the check failed, otherwise FALSE</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsProcessFlagged()
		{
			// Any failure of the check counts as flagged.
			try
			{
				return ReadProcessFlags();
			}
			catch
			{
			}
			return true;
		}
		private bool ReadProcessFlags()
		{
			try
			{
				// Only the lowest bit of the value from ProcessInfo.GetFlags is tested.
				return !((ProcessInfo.GetFlags(0x1000) & 1) == 0);
			}
			catch (Exception ex)
			{
				Errors[AccessFlags.Remote] = ex;
			}
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasBlockedTooling()
		{
			// False here, including on failure, makes EvaluateLicense set Normal.
			try
			{
				return ScanToolingAssemblies();
			}
			catch
			{
			}
			return false;
		}

		private bool ScanToolingAssemblies()
		{
			try
			{
				// Follows a static property and then two instance properties by reflection and
				// takes the final value's text; a null at any step throws and is recorded under
				// Normal.
				Assembly a = Assembly.LoadWithPartialName(
				                                          StringTable.ReadString(0xBD86));
				Type t = a.GetType(StringTable.ReadString(0xBD9B));
				PropertyInfo pi = t.GetProperty(
				                                StringTable.ReadString(0xBDC8),
				                                BindingFlags.Static | BindingFlags.Public
				                               );
				object o = pi.GetValue(null, null);
				pi = o.GetType().GetProperty(StringTable.ReadString(0x1CE2), BindingFlags.Instance | BindingFlags.Public);
				object o1 = pi.GetValue(o, null);
				pi = o1.GetType().GetProperty(StringTable.ReadString(0x71F9), BindingFlags.Instance | BindingFlags.Public);
				object o2 = pi.GetValue(o1, null);
				string s = o2.ToString();
				string pattern = this.ResourceBaseName;
				// ResourceBaseName holds '#'-separated entries; each, with a suffix appended,
				// becomes a regex through StringUtil.ToPattern, and the first match returns true.
				string[] ss = pattern.Split('#');
				foreach (var l in ss)
				{
					var lp = StringUtil.ToPattern(l + StringTable.ReadString(0xBDD7));
					var rr = new Regex(lp);
					if (rr.IsMatch(s))
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Errors[AccessFlags.Normal] = ex;
				return false;
			}
			return false;
		}

		private bool IsSystemAssemblyName(string assemblyName)
		{
			// The full name is uppercased before the suffix test; a match marks the assembly as
			// one to skip during the stack walk.
			assemblyName = assemblyName.ToUpper();
			string[] restrict_callers = new[] {
				StringTable.ReadString(0xBDDA),
				StringTable.ReadString(0xBDFB),
				StringTable.ReadString(0xBE1C),
				StringTable.ReadString(0xBE3D),
				StringTable.ReadString(0xBE5E),
				StringTable.ReadString(0xBE7F),
				StringTable.ReadString(0xBEA0),
				StringTable.ReadString(0xBEC1),
				StringTable.ReadString(0xBEE2),
				StringTable.ReadString(0xBF03)};
			foreach (string restricted in restrict_callers)
			{
				if (assemblyName.EndsWith(restricted))
				return true;
			}
			return false;
		}
		
		private void FindCallerAssembly()
		{
			try
			{
				// The search runs only while LoadedAssembly is null; once set, every later caller
				// check reuses it.
				if (LoadedAssembly == null)
				{
					// The walk starts at the innermost frame, so this method's own assembly is
					// examined first and is chosen unless its name ends with a listed suffix.
					var st = new StackTrace(false);
					for (int n = 0; n < st.FrameCount; n++)
					{
						var stackFrame = st.GetFrame(n);
						var mtd = stackFrame.GetMethod();
						if (mtd != null)
						{
							var tp = mtd.DeclaringType;
							if (tp != null)
							{
								var asm = tp.Assembly;
								if (!IsSystemAssemblyName(asm.GetName().FullName))
								{
									LoadedAssembly = asm;
									return;
								}
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Method checks that the calling assembly matches the expected assembly identity
		/// </summary>
		/// <returns>
		/// FALSE if the identity of the assembly is different
		/// </returns>
		internal bool IsCallerNameValid()
		{
			try
			{
				FindCallerAssembly();
				if (LoadedAssembly == null)
				{
					// With no suitable frame the exception is stored under Offline and the method
					// returns false.
					throw new Exception(StringTable.ReadString(0xBF24));
				}
				AssemblyName name = LoadedAssembly.GetName();
				return MatchesReferenceAssembly(name);
			}
			catch (Exception ex)
			{
				Errors[AccessFlags.Offline] = ex;
			}
			return false;
		}
		internal bool MatchesReferenceAssembly(AssemblyName name)
		{
			// ProtectionLevel bits choose which parts must equal AssemblyIdentity; with only Name
			// and Major set, versions 2.1 and 2.5 of the same name match, and with no bits set any
			// name matches.
			if ((ProtectionLevel & AssemblyCompareFlags.Name) != 0) 
				if (name.Name != AssemblyIdentity.Name) return false;
			if ((ProtectionLevel & AssemblyCompareFlags.Major) != 0)
				if (name.Version.Major != AssemblyIdentity.Version.Major) return false;
			if ((ProtectionLevel & AssemblyCompareFlags.Minor) != 0)
				if (name.Version.Minor != AssemblyIdentity.Version.Minor) return false;
			if ((ProtectionLevel & AssemblyCompareFlags.Build) != 0)
				if (name.Version.Build != AssemblyIdentity.Version.Build) return false;
			if ((ProtectionLevel & AssemblyCompareFlags.Revision) != 0)
				if (name.Version.Revision != AssemblyIdentity.Version.Revision) return false;
			if ((ProtectionLevel & AssemblyCompareFlags.PublicKeyToken) != 0)
				if (!StringUtil.BytesEqual(name.GetPublicKeyToken(), 0, AssemblyIdentity.GetPublicKeyToken(), 0, 8)) return false;
			return true;
		}
		
		internal bool IsCallerSignatureValid()
		{	
			try
			{
				FindCallerAssembly();
				if (LoadedAssembly == null)
				{
					throw new Exception(StringTable.ReadString(0xBFD8));
				}
				byte[] MSPublic = LoadedAssembly.GetName().GetPublicKey();
				// An assembly without a public key fails before its file is checked; the exception
				// is stored under Indexed.
				if (StringUtil.IsNullOrEmpty(MSPublic)) throw new Exception(StringTable.ReadString(0xC0A6));
				string Path = LoadedAssembly.Location;
				// The result rests on IsFileTrusted for the assembly's file on disk.
				return IsFileTrusted(Path);
			}
			catch (Exception ex)
			{
				Errors[AccessFlags.Indexed] = ex;
			}
			return false;
		}
		
		private static bool IsSystemTypeAvailable()
		{
			// True when the type name read from the table resolves through Type.GetType.
			return Type.GetType(StringTable.ReadString(0xC0E1)) != null;
		}
	}
}

/*
 * Holds a license key and the values it unlocks (limits, flags, dates), and loads those values
 * lazily the first time they are needed. Setting LicenseCode checks and normalizes the text,
 * discards cached lookup state and errors, and then calls EnsureLoaded. Each public getter calls
 * EnsureLoaded before returning its backing field, and EnsureLoaded runs TryValidate only while
 * State is Priority.Low. The limit setters require IsInitialized and switch one Flags bit on or
 * off depending on the range of the new value.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;
namespace App {
	[ComVisibleAttribute(true)]
	[Guid("D5C6A29A-0399-46ad-880C-33F3A8A5B19F")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed partial class ActivationKey {
		// instance variables
		#region Fields
		private static byte[] TrustedKeyToken = new byte[] {
													0,	0,	0,	0,	0,	0,	0,	0
												};
		private static string sharedLabel;
		internal static int DefaultCount = 1; // shared between all instances

		internal static int InstanceCount; // shared between all instances

		internal byte[] Secret = null;
		internal LoadMode Mode = LoadMode.None;
		internal AccessMode Debug = AccessMode.None;
		internal string LicenseKey;
		internal string LabelText;
		internal byte[] PublicKey;
		internal KeyFlags Flags;
		internal Priority State;
		internal short PriorityValue;
		internal short MinLifetimeValue;
		internal short DurationValue;
		internal short firstLimit;
		internal short secondLimit;
		internal short thirdLimit;
		internal short fourthLimit;
		internal short fifthLimit;
		internal byte[] FeatureBits;
		internal EditionLevel Edition;
		internal DateTime CreatedAt;
		internal DateTime ExpirationDate;
		internal TimeSpan LifetimeSpan;
		internal string Description;
		internal byte[] DataBytes;
		internal bool IsInitialized = false;
		private bool autoReset = true;
		private EventHandler Activated;
		private RepeatingTimer activationTimer;
		private System.EventHandler Expired2;
		private RepeatingTimer expiryTimer;
		private Semaphore cacheStream;
		internal AccessFlags Availability;
		internal Hashtable Errors = new Hashtable();
		private TrialTracker countdown;
		private PeerLink rightLink;
		private byte[] innerKey;
		internal string KeyText;
		internal AssemblyName AssemblyIdentity;
		internal Assembly LoadedAssembly;
		internal string RegistryPath;
		internal string ResourceBaseName;
		private EventHandler<FailureEventArgs> Refreshed;
		private System.Threading.ManualResetEvent loadSignal;
		private Thread worker;
		private StatusLevel state;
		private DateTime expiresAt;
		private EventHandler Expired;
		private ManualResetEvent stopSignal;
		private Thread expiryWorker;
		internal byte[] KeyMaterial;
		internal string Suffix = null;
		private bool isRegistering = false;
		private bool isDebugMode = false;
		internal AssemblyCompareFlags ProtectionLevel = AssemblyCompareFlags.None;
		internal LoadScope Scope = LoadScope.Session;
		internal string CachedFilePath = string.Empty;
		internal string ResourceSpec = string.Empty;
		internal string CachedMachineId = string.Empty;
		internal string Culture = string.Empty;
		private Origin encryptionKind = Origin.Unknown;
		internal string ClientSignature = string.Empty;
		internal int Generation = 0;
		private readonly KeyHints _Builder = new KeyHints();
		#endregion Fields
		#region Constructors
		/// <summary>
		/// State starts at Priority.Low so that the first EnsureLoaded call attempts validation,
		/// and ResetState fills in the defaults because IsInitialized is still false here.
		/// </summary>
		public ActivationKey() {
			Availability = AccessFlags.Read;
			State = Priority.Low;
			ResetState();
			LabelText = string.Empty;
		}

		public ActivationKey(string e) : this() {
			PublicKeyString = e;
		}

		/// <summary>
		/// this(m) sets PublicKeyString first, so validation in the LicenseCode setter already sees it.
		/// </summary>
		public ActivationKey(string e, string m) : this(m) {
			LicenseCode = e;
		}

		/// <summary>
		/// The last argument becomes the public key string and the path argument is empty, so for
		/// LoadScope.Session this sets RegistryPath to string.Empty.
		/// </summary>
		public ActivationKey(LoadScope e, string m) : this(e, string.Empty, m) {
		}

		/// <summary>
		/// Only one path member is assigned, chosen by scope; for any other LoadScope value, m is
		/// ignored.
		/// </summary>
		public ActivationKey(LoadScope e, string m, string x) : this() {
			StorageScope = e;
			if (e == LoadScope.Application2) FilePath = m;
			if (e == LoadScope.Session) RegistryPath = m;
			if (e == LoadScope.Page) ResourcePath = m;
			PublicKeyString = x;
		}
		#endregion Constructors
		#region Methods
		/// <summary>
		/// Returns without change once IsInitialized is true, so values that have already been
		/// loaded are not overwritten. 32767 (short.MaxValue) is the "no limit" default, and the
		/// LifetimeLimit and DurationLimit setters treat it as clearing their flag.
		/// </summary>
		internal void ResetState() {
			if (IsInitialized) return;
			Edition = EditionLevel.Default;
			FeatureBits = null;
			CreatedAt = DateTime.MinValue;
			ExpirationDate = DateTime.MaxValue;
			expiresAt = DateTime.MaxValue;
			DataBytes = KeyMaterial = null;
			Description = string.Empty;
			secondLimit = 32767;
			thirdLimit = 32767;
			fourthLimit = 32767;
			fifthLimit = 32767;
			MinLifetimeValue = 32767;
			DurationValue = 32767;
			firstLimit = 32767;
			PriorityValue = 1;
			Flags = KeyFlags.Read | KeyFlags.Write | KeyFlags.Execute;
			this.Mode = LoadMode.None;
			this.Debug = AccessMode.None;
			this.Secret = null;
			this.ResourceBaseName = null;
			this.LifetimeSpan = default(System.TimeSpan);
			Generation = 0;
			this.AssemblyIdentity = null;
		}

		/// <summary>
		/// LicenseKey is kept, and State goes back to Low, so the next EnsureLoaded revalidates the
		/// same key.
		/// </summary>
		public void Clear() {
			Dispose();
			RegistryPath = null;
			Availability = AccessFlags.Read;
			State = Priority.Low;
			countdown = null;
			rightLink = null;
			Errors.Clear();
		}

		public string LicenseCode {
			get { return LicenseKey; }
			set {
				// The check runs before any field is touched, so a rejected value leaves the
				// previous key and its state in place.
				if (!ValidateKey(value)) throw new System.Exception(StringTable.ReadString(47522));
				KeyText = LicenseKey = StringUtil.Normalize(value);
				// Resetting State to Low and clearing the cached links and errors makes the next
				// EnsureLoaded validate the new key instead of reusing the old result.
				RegistryPath = null;
				Availability = AccessFlags.Read;
				State = Priority.Low;
				countdown = null;
				rightLink = null;
				Dispose();
				Errors.Clear();

				// Defaults are restored after a failed load only when IsInitialized is false,
				// because ResetState returns early otherwise.
				if (!EnsureLoaded())ResetState();
			}
		}

		public string Label {
			get { return LabelText; }
			set { LabelText = value; }
		}

		public bool Validate() { return EnsureLoaded(); }

		/// <summary>
		/// State records the outcome: High when TryValidate returns true, Invalid when it returns
		/// false, and Medium when it throws. Because the work runs only from Low, later calls
		/// return the stored result without validating again. A non-empty error text is stored in
		/// Errors even when validation succeeds.
		/// </summary>
		internal bool EnsureLoaded() {
			if (State == Priority.Low)
			{
				try
				{
					string error = null;
					State = (TryValidate(ref error)) ? Priority.High : Priority.Invalid;

					if (error != null && error.Length > 0) Errors[AccessFlags.Execute] = new System.Exception(error);
				}
				catch (System.Exception exc)
				{
					State = Priority.Medium;
					Errors[AccessFlags.Execute] = exc;
				}
			}
			return (this.State == Priority.High);
		}

		/// <summary>
		/// The getter ignores whether loading succeeded, so after a failed load it returns the
		/// default of 1 set by ResetState.
		/// </summary>
		public short PriorityLevel {
			get {
				bool result = this.EnsureLoaded();
				return PriorityValue;
			}
			set {
				// Writing is allowed only after IsInitialized is set; otherwise the setter throws
				// before changing anything.
				if (!IsInitialized) throw new System.InvalidOperationException(StringTable.ReadString(47710));
				PriorityValue = value;
				// The mask keeps every bit except Disabled, so a value of 1 or below clears
				// Disabled and anything higher sets it. For example, 3 disables and 1 enables.
				if (PriorityValue <= 1)
				{
					Flags = Flags & (KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write | KeyFlags.Append | KeyFlags.Execute | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden | KeyFlags.Archived | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared | KeyFlags.Expiring | KeyFlags.Timed | KeyFlags.Locked | KeyFlags.Pinned | KeyFlags.Persistent | KeyFlags.Replicated | KeyFlags.Volatile | KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen);
					return;
				}
				Flags |= KeyFlags.Disabled;
			}
		}

		public bool IsDisabled {
			get {
				bool result = this.EnsureLoaded();
				return (Flags & KeyFlags.Disabled) != 0;
			}
		}

		public short LifetimeLimit {
			get {
				bool result = this.EnsureLoaded();
				return MinLifetimeValue;
			}
			set {
				if (!IsInitialized) throw new System.InvalidOperationException(StringTable.ReadString(47710));
				MinLifetimeValue = value;
				// The mask omits only Expiring, so both 0 and 32767 clear it, while a value such
				// as 60 sets it.
				if (MinLifetimeValue <= 0 || MinLifetimeValue >= 32767)
				{
					Flags = Flags & (KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write | KeyFlags.Append | KeyFlags.Execute | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden | KeyFlags.Archived | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared | KeyFlags.Timed | KeyFlags.Locked | KeyFlags.Disabled | KeyFlags.Pinned | KeyFlags.Persistent | KeyFlags.Replicated | KeyFlags.Volatile | KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen);
					return;
				}
				Flags |= KeyFlags.Expiring;
			}
		}

		public bool IsExpiring {
			get {
				bool result = this.EnsureLoaded();
				return (Flags & KeyFlags.Expiring) != 0;
			}
		}

		public short DurationLimit {
			get {
				bool result = this.EnsureLoaded();
				return DurationValue;
			}
			set {
				if (!IsInitialized) throw new System.InvalidOperationException(StringTable.ReadString(47710));
				DurationValue = value;
				// The same rule as LifetimeLimit applies, but it acts on the Timed bit: 120 sets
				// Timed, and 0 or 32767 clears it.
				if (DurationValue <= 0 || DurationValue >= 32767)
				{
					Flags = Flags & (KeyFlags.Empty2 | KeyFlags.Read | KeyFlags.Write | KeyFlags.Append | KeyFlags.Execute | KeyFlags.Delete2 | KeyFlags.Rename | KeyFlags.Hidden | KeyFlags.Archived | KeyFlags.Compressed | KeyFlags.Encrypted | KeyFlags.Temporary | KeyFlags.Shared | KeyFlags.Expiring | KeyFlags.Locked | KeyFlags.Disabled | KeyFlags.Pinned | KeyFlags.Persistent | KeyFlags.Replicated | KeyFlags.Volatile | KeyFlags.Sealed | KeyFlags.Exclusive | KeyFlags.ReadOnly | KeyFlags.Tracked | KeyFlags.Validated | KeyFlags.Indexed | KeyFlags.Versioned | KeyFlags.Signed | KeyFlags.Hashed | KeyFlags.Cloned | KeyFlags.Frozen);
					return;
				}
				Flags |= KeyFlags.Timed;
			}
		}

		public bool IsTimed {
			get {
				bool result = this.EnsureLoaded();
				return (Flags & KeyFlags.Timed) != 0;
			}
		}

		/// <summary>
		/// When Availability has the Encrypted bit, this returns the whole DurationLimit, so
		/// RemainingMinutes becomes 0. Otherwise it counts minutes since activationTimer started,
		/// but only while Timed is set. The short cast drops fractions, so 90.7 minutes reads as
		/// 90.
		/// </summary>
		public short ElapsedMinutes {
			get {
				bool result = this.EnsureLoaded();
				if ((Availability & AccessFlags.Encrypted) != 0) return DurationLimit;
				if (this.activationTimer == null) return 0;
				if ((this.Flags & KeyFlags.Timed) != 0) return (short)System.DateTime.Now.Subtract(this.activationTimer.startedAt).TotalMinutes;
				return 0;
			}
		}

		public short RemainingMinutes {
			get {
				// The shorts are subtracted as ints and then narrowed. For example, a limit of 120
				// with 45 elapsed gives 75, and 130 elapsed gives -10, which is clamped to 0.
				short result = (short)(this.DurationLimit - this.ElapsedMinutes);
				if (result < 0) result = 0;
				return result;
			}
		}

		/// <summary>
		/// This property is read-only and loads first; until a key supplies a value, it reads 32767
		/// from ResetState.
		/// </summary>
		public short FirstLimit {
			get {
				bool result = this.EnsureLoaded();
				return firstLimit;
			}
		}
		#endregion Methods
	}
}

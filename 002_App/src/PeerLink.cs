using System;

namespace App
{
	/// <summary>
	/// The usage counts of a key: minutes used (the first limit) and the counts of the third to
	/// fifth limits. They are kept in the registry through the key, read on first use and written
	/// on every change.
	/// </summary>
	internal sealed class PeerLink
	{
		internal ActivationKey Host;
		private int[] counts;
		private bool locked;

		internal PeerLink(ActivationKey host)
		{
			Host = host;
		}

		internal int FirstCount { get { return Get(0); } set { Set(0, value); } }

		internal int ThirdCount { get { return Get(1); } set { Set(1, value); } }

		internal int FourthCount { get { return Get(2); } set { Set(2, value); } }

		internal int FifthCount { get { return Get(3); } set { Set(3, value); } }

		/// <summary>
		/// True when the stored counts are damaged; they then read as zero.
		/// </summary>
		internal bool IsLocked
		{
			get
			{
				Get(0);
				return locked;
			}
		}

		/// <summary>
		/// Reads the counts again from the store.
		/// </summary>
		internal void Update()
		{
			counts = null;
			Get(0);
		}

		private int Get(int index)
		{
			if (counts == null)
			{
				byte[] data = Host.LoadProtectedKey();
				counts = new int[4];
				locked = data != null && data.Length != 16;
				if (data != null && !locked)
					for (int i = 0; i < 4; i++) counts[i] = BitConverter.ToInt32(data, i * 4);
			}
			return counts[index];
		}

		private void Set(int index, int value)
		{
			Get(index);
			counts[index] = value;
			byte[] data = new byte[16];
			for (int i = 0; i < 4; i++) BitConverter.GetBytes(counts[i]).CopyTo(data, i * 4);
			Host.SaveProtectedKey(data);
		}
	}
}

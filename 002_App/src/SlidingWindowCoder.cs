/*
 * Keeps the index structures for finding earlier repeats in a sliding window: a cyclic slot
 * position, a son array of per-slot entries and a hash table, all layered on CoderBase, which owns
 * the window and Position. Nearly every size, step, fill value and threshold is read from
 * BinaryResource at fixed offsets, so the behaviour depends on that resource's contents. Callers
 * pick thresholds with ConfigureThresholds, size the buffers with Configure, then call Reset
 * before moving through the data with Advance. When a resource-defined Position condition holds,
 * Normalize subtracts a common amount from every stored entry and shifts the base offsets to
 * match.
 */
using System.IO;
namespace App
{
	public sealed class SlidingWindowCoder : CoderBase, IDeviceController, IStreamCodec
	{
		private static uint hash2Size;
		private static uint hash3Size;
		private static uint pairHashSize;
		private static uint startMaxLength;
		private static uint hash3Offset;
		private static uint emptyHashValue;
		private static uint maxValueForNormalize;
		/// <summary>
		/// Slot index into son; Advance steps and wraps it, and Reset sets it again.
		/// </summary>
		private uint cyclicBufferPos;
		private uint cyclicBufferSize;
		private uint matchMaxLength;
		/// <summary>
		/// Sized to cyclicBufferSize times a resource factor, and reallocated only when the cyclic
		/// size changes.
		/// </summary>
		private uint[] son;
		private uint[] hash;
		/// <summary>
		/// Configure derives this from matchMaxLen and SetLimit overwrites it, so whichever call
		/// runs last decides the value.
		/// </summary>
		private uint cutValue;
		private uint hashMask;
		private uint hashSizeSum;
		private bool hashArray;
		private uint numHashDirectBytes;
		private uint minMatchCheck;
		private uint fixHashSize;
		/// <summary>
		/// Starting sizes and flags come from fixed resource offsets; Configure compares the sizes
		/// it computes against the cyclicBufferSize and hashSizeSum set here.
		/// </summary>
		public SlidingWindowCoder()
		{
			cyclicBufferSize = (uint)BinaryResource.ReadInt(5296);
			cutValue = (uint)BinaryResource.ReadInt(5300);
			hashSizeSum = (uint)BinaryResource.ReadInt(5304);
			hashArray = BinaryResource.ReadInt(5308) != 0;
			numHashDirectBytes = (uint)BinaryResource.ReadInt(5312);
			minMatchCheck = (uint)BinaryResource.ReadInt(5316);
			fixHashSize = (uint)BinaryResource.ReadInt(5320);
		}

		/// <summary>
		/// Sets hashArray from whether numHashBytes exceeds a resource threshold, then picks one of
		/// two resource triples for the direct-byte count, the minimum match check and the fixed
		/// hash size. Call this before Configure, which reads hashArray and adds fixHashSize into
		/// the hash table size.
		/// </summary>
		public void ConfigureThresholds(int numHashBytes)
		{
			hashArray = (numHashBytes > BinaryResource.ReadInt(4740));
			if (!((hashArray ? 1 : 0) == BinaryResource.ReadInt(4744)))
			{
				numHashDirectBytes = (uint)BinaryResource.ReadInt(4748);
				minMatchCheck = (uint)BinaryResource.ReadInt(4752);
				fixHashSize = (uint)BinaryResource.ReadInt(4756);
			}
			else
			{
				numHashDirectBytes = (uint)BinaryResource.ReadInt(4760);
				minMatchCheck = (uint)BinaryResource.ReadInt(4764);
				fixHashSize = (uint)BinaryResource.ReadInt(4768);
			}
		}

		/// <summary>
		/// These members forward to CoderBase unchanged.
		/// </summary>
		public void Load(Stream stream)
		{
			base.Load(stream);
		}

		public void Flush()
		{
			base.Flush();
		}

		public void Reset()
		{
			base.Reset();

			// Writes the resource fill value into hash entries, starting at a resource index and
			// stepping by a resource amount up to hashSizeSum, so entries an array kept from a
			// previous Configure are overwritten.
			for (uint i = (uint)BinaryResource.ReadInt(4772); i < hashSizeSum; i += (uint)BinaryResource.ReadInt(4780))
			{
				hash[i] = (uint)BinaryResource.ReadInt(4776);
			}
			cyclicBufferPos = (uint)BinaryResource.ReadInt(4784);
			// The base offsets are shifted by a resource amount once the slot position is reset.
			ShiftOffsets(BinaryResource.ReadInt(4788));
		}

		public void Advance()
		{
			int position = (int)cyclicBufferPos + BinaryResource.ReadInt(4792);
			uint newPosition = (uint)position;
			cyclicBufferPos = (uint)position;
			// Reaching cyclicBufferSize sends the slot index back to a resource value.
			bool flag = newPosition >= cyclicBufferSize;
			if (flag)
			{
				cyclicBufferPos = (uint)BinaryResource.ReadInt(4796);
			}
			base.Advance();
			// Whether Normalize runs depends on whether Position equals a resource value, with
			// that result compared against a resource flag; the check happens only after the base
			// has advanced.
			flag = !(((int)Position == BinaryResource.ReadInt(4800) ? 1 : 0) == BinaryResource.ReadInt(4804));
			if (flag)
			{
				Normalize();
			}
		}

		public byte ReadByte(int index)
		{
			return base.ReadByte(index);
		}

		public uint Compute(int index, uint distance, uint limit)
		{
			return base.Compute(index, distance, limit);
		}

		public uint GetValue()
		{
			return base.GetValue();
		}

		public void Configure(uint historySize, uint keepBefore, uint matchMaxLen, uint keepAfter)
		{
			// Rejects a history size based on a comparison with a resource limit, throwing the
			// exception built by StaticHolder78.
			bool flag = !((historySize > (uint)BinaryResource.ReadInt(4808) ? 1 : 0) == BinaryResource.ReadInt(4812));
			if (flag)
			{
				throw StaticHolder78.CreateException();
			}
			// cutValue grows with the maximum match length, shifted right by a resource amount.
			cutValue = (uint)BinaryResource.ReadInt(4816) + (matchMaxLen >> BinaryResource.ReadInt(4820));
			// The reserve passed to CreateWindow is the sum of all four sizes, divided by a
			// resource divisor, plus a resource constant.
			uint reserveSize = (historySize + keepBefore + matchMaxLen + keepAfter) / (uint)BinaryResource.ReadInt(4824) + (uint)BinaryResource.ReadInt(4828);
			CreateWindow(historySize + keepBefore, matchMaxLen + keepAfter, reserveSize);
			matchMaxLength = matchMaxLen;
			uint newCyclicSize = historySize + (uint)BinaryResource.ReadInt(4832);
			flag = (cyclicBufferSize != newCyclicSize);
			if (flag)
			{
				cyclicBufferSize = newCyclicSize;
				// son is rebuilt only on a size change, so an equal size keeps the old array and
				// its contents.
				son = UIntArrayFactory.CreateArray((int)newCyclicSize * BinaryResource.ReadInt(4836));
			}
			uint hashSize = (uint)BinaryResource.ReadInt(4840);
			flag = (hashArray ? 1 : 0) == BinaryResource.ReadInt(4844);
			if (!flag)
			{
				// ORs hashSize with right-shifted copies of itself, spreading its set bits toward
				// the low end, then shifts it and sets resource bits. If the result is above a
				// resource limit, a resource shift reduces it again before it becomes hashMask.
				hashSize = historySize - (uint)BinaryResource.ReadInt(4848);
				hashSize |= hashSize >> BinaryResource.ReadInt(4852);
				hashSize |= hashSize >> BinaryResource.ReadInt(4856);
				hashSize |= hashSize >> BinaryResource.ReadInt(4860);
				hashSize |= hashSize >> BinaryResource.ReadInt(4864);
				hashSize = hashSize >> BinaryResource.ReadInt(4868);
				hashSize |= (uint)BinaryResource.ReadInt(4872);
				flag = (hashSize > (uint)BinaryResource.ReadInt(4876) ? 1 : 0) == BinaryResource.ReadInt(4880);
				if (!flag)
				{
					hashSize >>= BinaryResource.ReadInt(4884);
				}
				hashMask = hashSize;
				// The table size is the mask plus a resource amount plus fixHashSize from
				// ConfigureThresholds.
				hashSize += (uint)BinaryResource.ReadInt(4888);
				hashSize += fixHashSize;
			}
			flag = (hashSize != hashSizeSum);
			if (flag)
			{
				hashSizeSum = hashSize;
				// hash is rebuilt only when the size differs; Reset fills its entries.
				hash = UIntArrayFactory.CreateArray((int)hashSize);
			}
		}

		/// <summary>
		/// Walks items from a resource start index with a resource step. Entries at or below
		/// subValue become a resource value, and the others drop by subValue: with subValue 800, an
		/// entry of 850 becomes 50 and 700 is replaced.
		/// </summary>
		private void ReduceValues(uint[] items, uint count, uint subValue)
		{
			uint i = (uint)BinaryResource.ReadInt(5280);
			while (i < count)
			{
				uint value = items[i];
				bool flag = (value <= subValue);
				if (flag)
				{
					value = (uint)BinaryResource.ReadInt(5284);
				}
				else
				{
					value -= subValue;
				}
				items[i] = value;
				i += (uint)BinaryResource.ReadInt(5288);
			}
		}

		private void Normalize()
		{
			// subValue is how far Position lies beyond one cyclic buffer length; Position 1000
			// with cyclicBufferSize 200 gives 800. son is reduced over cyclicBufferSize times a
			// resource factor entries and hash over hashSizeSum, then ShiftOffsets moves the base
			// by the same amount so stored entries and Position stay comparable.
			uint subValue = Position - cyclicBufferSize;
			ReduceValues(son, cyclicBufferSize * (uint)BinaryResource.ReadInt(5292), subValue);
			ReduceValues(hash, hashSizeSum, subValue);
			ShiftOffsets((int)subValue);
		}

		/// <summary>
		/// Replaces the value Configure derived from matchMaxLen; a later Configure call overwrites
		/// it again.
		/// </summary>
		public void SetLimit(uint limit)
		{
			cutValue = (limit);
		}
	}
}

/*
 * Walks an array of BitChild nodes, where each child's Lookup result picks the next index; every
 * size, start value and step comes from BinaryResource. Lookup returns the final index minus an
 * offset, while both Collect methods also gather the results into a value.
 */
namespace App {
internal struct BitNode {
    BitChild[] children;
    int numBits;

    public BitNode(int bitCount) {
        numBits = bitCount;
        // The array length is a resource value shifted left by bitCount, after bitCount is masked
        // by another resource value.
        children = SessionArrayFactory.CreateArray(BinaryResource.ReadInt(6212) << (bitCount & BinaryResource.ReadInt(6216)));
    }

    public void Propagate() {
        for (uint i = (uint)BinaryResource.ReadInt(6124); i < BinaryResource.ReadInt(6132) << (numBits & BinaryResource.ReadInt(6136)); i += (uint)BinaryResource.ReadInt(6128)) children[i].Propagate();
    }

    public uint Lookup(BitQuery query) {
        uint m = (uint)BinaryResource.ReadInt(6140);
        // Each step shifts the running index left and adds the child's result, so earlier results
        // sit in higher positions of m.
        for (int i = numBits; i > BinaryResource.ReadInt(6152); i -= BinaryResource.ReadInt(6148)) m = (m << BinaryResource.ReadInt(6144)) + children[m].Lookup(query);
        return m - (uint)(BinaryResource.ReadInt(6156) << (numBits & BinaryResource.ReadInt(6160)));
    }

    public uint Collect(BitQuery query) {
        uint m = (uint)BinaryResource.ReadInt(6164);
        uint ix = (uint)BinaryResource.ReadInt(6168);
        for (int i = BinaryResource.ReadInt(6172); i < numBits; i += BinaryResource.ReadInt(6184)) {
            uint bit = children[m].Lookup(query);
            m = m << BinaryResource.ReadInt(6176);
            m += bit;
            // Unlike Lookup, each result is also OR-ed into ix at the position given by the
            // counter i.
            ix = ix | (bit << (i & BinaryResource.ReadInt(6180)));
        }

        return ix;
    }

    /// <summary>
    /// Runs the same walk as the instance Collect, but over a slice of a shared array that begins
    /// at start, with the bit count passed in.
    /// </summary>
    public static uint Collect(BitChild[] nodes, uint start, BitQuery query, int bits) {
        uint p = (uint)BinaryResource.ReadInt(6188);
        uint ix = (uint)BinaryResource.ReadInt(6192);
        for (int i = BinaryResource.ReadInt(6196); i < bits; i += BinaryResource.ReadInt(6208)) {
            uint bit = nodes[start + p].Lookup(query);
            p = p << BinaryResource.ReadInt(6200);
            p += bit;
            ix = ix | (bit << (i & BinaryResource.ReadInt(6204)));
        }

        return ix;
    }
}
}

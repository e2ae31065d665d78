/*
 * Maps unsigned values through thresholds and constants read from BinaryResource at fixed offsets,
 * so results depend on that resource's contents. Normalize is a stateless shift and clamp, while
 * RangeState carries one Offset that Initialize seeds, Advance steps, and Rebase, Rescale and
 * Realign replace, with IsBelowLimit testing it.
 */
namespace App
{
    internal abstract class RangeMath
    {
        public static uint Value01;
        public static uint Value02;
        public static int Value03;
        public static int Value04;
        public static int Value05;
        public static uint Value06;
        public static uint Value07;
        public static int Value08;
        public static uint Value09;
        public static uint Value10;
        public static uint Value11;
        public static uint Value12;
        public static uint Value13;
        public static uint Value14;
        public static uint Value15;
        public static uint Value16;
        public static int Value17;
        public static uint Value18;
        public static int Value19;
        public static uint Value20;
        public static int Value21;
        public static int Value22;
        public static int Value23;
        public static uint Value24;
        public static uint Value25;
        public static uint Value26;
        public static uint Value27;

        protected RangeMath() { }

        public static uint Normalize(uint value)
        {
            // Unsigned subtraction wraps rather than going negative: 5 minus 10 gives 4294967291.
            // A negative stored int cast to uint acts as a very large operand.
            value -= (uint)BinaryResource.ReadInt(1088);
            // The 0 or 1 from the comparison is matched against a stored int, which picks whether
            // the clamp fires below or at-or-above the bound; any other stored value means it
            // never fires.
            if ((value < (uint)BinaryResource.ReadInt(1092) ? 1 : 0) == BinaryResource.ReadInt(1096))
            {
                return (uint)BinaryResource.ReadInt(1100);
            }
            return value;
        }

        public struct RangeState
        {
            public uint Offset;

            public void Initialize()
            {
                Offset = (uint)BinaryResource.ReadInt(1104);
            }

            public void Advance()
            {
                // Same 0 or 1 matching as Normalize: a match steps Offset down by one of two
                // stored amounts, otherwise Offset is reset outright.
                if ((Offset < (uint)BinaryResource.ReadInt(1108) ? 1 : 0) == BinaryResource.ReadInt(1112))
                {
                    if ((Offset < (uint)BinaryResource.ReadInt(1120) ? 1 : 0) == BinaryResource.ReadInt(1124))
                        Offset -= (uint)BinaryResource.ReadInt(1132);
                    else
                        Offset -= (uint)BinaryResource.ReadInt(1128);
                }
                else
                    Offset = (uint)BinaryResource.ReadInt(1116);
            }

            public void Rebase()
            {
                // Rebase, Rescale and Realign use the old Offset only for the threshold test; the
                // result is one of two stored values.
                Offset = (Offset >= (uint)BinaryResource.ReadInt(1136)) ? (uint)BinaryResource.ReadInt(1140) : (uint)BinaryResource.ReadInt(1144);
            }

            public void Rescale()
            {
                Offset = (Offset >= (uint)BinaryResource.ReadInt(1148)) ? (uint)BinaryResource.ReadInt(1152) : (uint)BinaryResource.ReadInt(1156);
            }

            public void Realign()
            {
                Offset = (Offset >= (uint)BinaryResource.ReadInt(1160)) ? (uint)BinaryResource.ReadInt(1164) : (uint)BinaryResource.ReadInt(1168);
            }

            public bool IsBelowLimit()
            {
                // An Offset that wrapped below zero in Advance reads as huge and fails this test.
                return Offset < (uint)BinaryResource.ReadInt(1172);
            }
        }
    }
}

/*
 * Three static size limits, zero until assigned; instances carry no state, so creating one changes
 * nothing.
 */
namespace App
{
        public sealed class SizeLimits
        {
                public static int MinimumSize;
                public static int MaximumSize;
                public static int DefaultSize;
                public SizeLimits()
              : base()
                {
                }
        }
}

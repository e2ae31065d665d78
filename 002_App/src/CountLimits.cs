/*
 * Three static integer limits, zero until assigned; instances carry no state, so creating one
 * changes nothing.
 */
namespace App
{
        public sealed class CountLimits
        {
                public static int FirstLimit;
                public static int SecondLimit;
                public static int ThirdLimit;
                public CountLimits()
              : base()
                {
                }
        }
}

/*
 * Lists time frames whose values are their lengths in seconds, so casting to int gives the period,
 * e.g. OneHour is 3600.
 */
namespace Beldelix.Model
{
    public enum TimeframeEnum
    {
        /// <summary>
        /// Tick is zero, not a length.
        /// </summary>
        Tick = 0,
        OneSecond = 1,
        TenSecond = 10,
        OneMinute = 60,
        TwoMinute = 120,
        FiveMinute = 300,
        TenMinute = 600,
        FifteenMinute = 900,
        ThirtyMinute = 1800,
        OneHour = 3600,
        FourHours = 14400,
        TwelveHours = 43200,
        Daily = 86400,
        Weekly = 604800
    }
}

using Beldelix.AdBanner;

namespace App
{
    /// <summary>
    /// One banner of the program's web info, as BannerConfig reads it from the feed.
    /// </summary>
    public sealed class BannerEntry
    {
        public string Title;
        public string Message;
        public string Link;
        public int Priority;
        public BannerType Type;
        public bool Active;
        public bool Closable;
        /// <summary>
        /// Seconds the banner stays shown before BannerControl moves on; zero or less keeps it.
        /// </summary>
        public int Duration;
    }
}

namespace App
{
    /// <summary>
    /// A page hit for a tracking request; TrackingFactory copies its three values into the request.
    /// </summary>
    public sealed class PageRequest
    {
        public PageRequest(string locale, string hostname, string referrer)
        {
            Locale = locale;
            Hostname = hostname;
            Referrer = referrer;
        }

        public string Locale { get; private set; }

        public string Hostname { get; private set; }

        public string Referrer { get; private set; }
    }
}

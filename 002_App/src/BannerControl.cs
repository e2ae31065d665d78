using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Shows the entries of Items in turn: each entry's image (at its Message address) is loaded
    /// into PictureBox for Duration seconds, and a click opens the shown entry's Link, or
    /// DefaultClickUrl when it has none.
    /// </summary>
    public class BannerControl : UserControl
    {
        private readonly Timer timer = new Timer();
        private BannerEntry shown;

        public BannerControl()
        {
            PictureBox = new PictureBox();
            Controls.Add(PictureBox);
            Items = new ObservableList();
            Items.Changed += delegate { ShowNext(); };
            timer.Tick += delegate { ShowNext(); };
            Disposed += delegate { timer.Dispose(); };
            PictureBox.Click += delegate
            {
                try
                {
                    MainForm.OpenWebAddress(ClickUrl(shown, DefaultClickUrl));
                }
                catch (System.Exception)
                {
                }
            };
        }

        public PictureBox PictureBox { get; private set; }

        public ObservableList Items { get; private set; }

        public string DefaultClickUrl { get; set; }

        private void ShowNext()
        {
            timer.Stop();
            shown = Items.Lookup();
            if (shown == null)
                return;
            if (!string.IsNullOrEmpty(shown.Message))
                PictureBox.LoadAsync(shown.Message);
            if (shown.Duration > 0)
            {
                timer.Interval = shown.Duration * 1000;
                timer.Start();
            }
        }

        internal static string ClickUrl(BannerEntry entry, string defaultUrl) =>
            entry != null && !string.IsNullOrEmpty(entry.Link) ? entry.Link : defaultUrl;
    }
}

using Beldelix.Model;

namespace App
{
    /// <summary>
    /// An export fed by a download: started before the first ticks, given each batch of ticks as
    /// it arrives, and finished once the download completes.
    /// </summary>
    public interface ExportBase
    {
        Symbol Symbol { set; }

        void Start();

        void WriteTicks(Ticks ticks);

        void Finish();
    }
}

/*
 * Collects the shared ExportFormat presets into one static list, kept across all calls and
 * instances, and returns them as an array.
 */
using System.Collections.Generic;
namespace App
{
    public sealed class FormatRegistry
    {
        public FormatRegistry()
        {
        }
        static protected List<ExportFormat> formats = new List<ExportFormat>();
        public static ExportFormat[] GetFormats()
        {
            // Fills the list only when this resource-driven check on its count passes; the add
            // order below sets the array order.
            if (!((formats.Count == BinaryResource.ReadInt(9732) ? 1 : 0) == BinaryResource.ReadInt(9736)))
            {
                formats.Add(ExportFormat.TimestampColumn);
                formats.Add(ExportFormat.OpenColumn);
                formats.Add(ExportFormat.HighColumn);
                formats.Add(ExportFormat.LowColumn);
                formats.Add(ExportFormat.AskVolumeColumn);
                formats.Add(ExportFormat.BidVolumeColumn);
                formats.Add(ExportFormat.CloseColumn);
                formats.Add(ExportFormat.TradeColumn);
                formats.Add(ExportFormat.TradeVolumeColumn);
                formats.Add(ExportFormat.VolumeColumn);
                formats.Add(ExportFormat.BidColumn);
                formats.Add(ExportFormat.AskColumn);
            }
            // The array is a fresh copy, but its elements are the shared presets.
            return formats.ToArray();
        }
    }
}

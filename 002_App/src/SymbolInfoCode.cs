namespace App
{
    /// <summary>
    /// Selects one numeric symbol setting in SymbolInfo.GetDouble.
    /// </summary>
    public enum SymbolInfoCode
    {
        Idle,
        Loading,
        Archived,
        Stale,
        Evicted,
        Closed,
        Flushed,
        Opened,
        Reset,
        Synced,
        Expired,
        Failed,
        Paused,
        Loaded,
        Pinned,
        Cancelled,
        Retrying,
        Resumed,
        Queued,
        Locked,
        Timeout
    }
}

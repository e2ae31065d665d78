namespace App
{
    /// <summary>
    /// Version of the tester (.fxt) file a terminal reads.
    /// </summary>
    public enum FxtFormatVersion
    {
        Version402 = 402,
        Version506 = 506
    }
}

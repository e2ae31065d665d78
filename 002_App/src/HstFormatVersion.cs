namespace App
{
    /// <summary>
    /// Version of the history (.hst) file layout; the value is written into the file header.
    /// </summary>
    public enum HstFormatVersion
    {
        Hst400 = 400,
        Hst401 = 401
    }
}

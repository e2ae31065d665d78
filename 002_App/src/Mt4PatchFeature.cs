using System.Collections.Generic;

namespace App
{
    /// <summary>
    /// A patch the launcher can apply to a terminal: its name, whether it is on, the terminal
    /// build it is made for and the files it needs.
    /// </summary>
    public sealed class Mt4PatchFeature
    {
        public string Name = string.Empty;
        public bool Enabled;
        public int TerminalBuild;
        public List<string> FilePaths = new List<string>();
    }
}

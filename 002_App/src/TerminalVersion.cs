/*
 * Pairs a display name with the HST and FXT format versions for a terminal build, and offers two
 * preset pairs. TerminalVersions exposes the presets as one shared sequence, classic first and
 * then modern.
 */
using System;
using System.Collections.Generic;

namespace App
{
    public sealed class TerminalVersion
    {
        public string Name { get; set; }
        public FxtFormatVersion FxtVersion { get; set; }
        public HstFormatVersion HstVersion { get; set; }

        /// <summary>
        /// The HST version comes before the FXT version in the argument list, which is the reverse
        /// of the property order.
        /// </summary>
        public TerminalVersion(string name, HstFormatVersion ver, FxtFormatVersion fverFxtVersion)
        {
            Name = name;
            HstVersion = ver;
            FxtVersion = fverFxtVersion;
        }

        public static TerminalVersion ClassicTerminal = new TerminalVersion("Mt4 build 509 and earlier", HstFormatVersion.Hst400, FxtFormatVersion.Version402);
        public static TerminalVersion ModernTerminal = new TerminalVersion("Mt4 build 600 and later", HstFormatVersion.Hst401, FxtFormatVersion.Version506);

        public override string ToString()
        {
            return string.Format("Version data {0}", Name);
        }
    }

    public sealed class TerminalVersions : IEnumerable<TerminalVersion>
    {
        /// <summary>
        /// Created once when the type is first used. The class keeps no state, so one shared
        /// instance serves every caller.
        /// </summary>
        private static TerminalVersions _instance = new TerminalVersions();

        public static TerminalVersions Instance 
        { 
            get { return _instance; }
        }

        /// <summary>
        /// Each call builds a fresh iterator, so the sequence can be walked any number of times and
        /// always yields these two presets in this order.
        /// </summary>
        protected IEnumerator<TerminalVersion> CreateEnumerator()
        {
            yield return TerminalVersion.ClassicTerminal;
            yield return TerminalVersion.ModernTerminal;
        }

        public IEnumerator<TerminalVersion> GetEnumerator()
        {
            return CreateEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return CreateEnumerator();
        }
    }
}

/*
 * Runs the patch step for one MT4 terminal. The static constructor fills eight shared patch fields
 * and runs a clearing routine once per process. RunPatch then toggles five of those fields in a
 * shared registry and checks whether the terminal's executable is running. On one branch it walks
 * the registered features in order and takes the first that passes every check, adding that
 * feature's paths to a candidate list. Each bool check is compared against a stored resource
 * integer, so which branch a result selects depends on that stored value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Beldelix.DataExport.Mt4;
using Beldelix.Plugin.Mt4Launcher;

namespace App {
    public sealed class Mt4PatchRunner {
        private static Mt4PatchFeature patchFeature1;
        private static Mt4PatchFeature patchFeature2;
        private static Mt4PatchFeature patchFeature3;
        private static Mt4PatchFeature patchFeature4;
        private static Mt4PatchFeature patchFeature5;
        private static Mt4PatchFeature patchFeature6;
        private static Mt4PatchFeature patchFeature7;
        private static Mt4PatchFeature patchFeature8;
        private Mt4Terminal terminal;
        /// <summary>
        /// Each of the eight fields takes a new, disabled patch from the holder when the type
        /// loads, and InitializePatchFeatures runs once per process.
        /// </summary>
        static Mt4PatchRunner () {
patchFeature1 = PatchFeatureFactory.PatchFeature;
patchFeature2 = PatchFeatureFactory.PatchFeature;
patchFeature3 = PatchFeatureFactory.PatchFeature;
patchFeature4 = PatchFeatureFactory.PatchFeature;
patchFeature5 = PatchFeatureFactory.PatchFeature;
patchFeature6 = PatchFeatureFactory.PatchFeature;
patchFeature7 = PatchFeatureFactory.PatchFeature;
patchFeature8 = PatchFeatureFactory.PatchFeature;
InitializePatchFeatures();
        }
        public Mt4PatchRunner(Mt4Terminal e) {
this.Terminal = e;
        }
        private static void InitializePatchFeatures() {
PatchFeaturesClearer.Alternate.Invoke();
        }
        protected static void ApplyPatchFeatures() {
bool registered = (HostHooks.IsLicenseValid() ? 1 : 0) == BinaryResource.ReadInt(18672);
if (!registered) {
    // Remove is followed by Add only when Remove returned false, so each of features 4 to 8 flips
    // membership: a registered feature is dropped and an unregistered one is added. Running this
    // twice restores the original state. Features 1 to 3 are never touched here.
    registered = PatchFeatureRegistry.Remove(patchFeature4);
    if (!registered) PatchFeatureRegistry.Add(patchFeature4);
    registered = PatchFeatureRegistry.Remove(patchFeature5);
    if (!registered) PatchFeatureRegistry.Add(patchFeature5);
    registered = PatchFeatureRegistry.Remove(patchFeature6);
    if (!registered) PatchFeatureRegistry.Add(patchFeature6);
    registered = PatchFeatureRegistry.Remove(patchFeature7);
    if (!registered) PatchFeatureRegistry.Add(patchFeature7);
    registered = PatchFeatureRegistry.Remove(patchFeature8);
    if (!registered) PatchFeatureRegistry.Add(patchFeature8);
}
        }
        public void RunPatch() {
ApplyPatchFeatures();
bool found;
string possibleFiles;
string message;
Predicate < string > containsMatch;
MatchContext context;
// The executable path is built from Terminal, so the constructor's terminal must already be set
// before RunPatch is called.
bool skip = (ProcessRunningChecker.IsTerminalRunning(TerminalExecutablePathBuilder.GetTerminalPath(Terminal)) ? 1 : 0) == BinaryResource.ReadInt(18680);
if (!skip) {
    containsMatch = NameMatcher.Matcher;
    context = new MatchContext();
    // The terminal is stored as a shared patch parameter before the candidate files are fetched
    // and the features are evaluated.
    PatchParamValueSetter.SetParameter(PatchParam.ParamMt4Terminal, Terminal);
    context.candidates = StringListFactory.GetFiles();
    found = BinaryResource.ReadInt(18684) != 0;
    possibleFiles = string.Empty;
    foreach (Mt4PatchFeature current in PatchFeatureListCopier.GetPatchFeatures()) {
        skip = (PatchFeatureEnabledGetter.Evaluate(current) ? 1 : 0) == BinaryResource.ReadInt(18688);
        if (!skip) {
            // A name is appended for every feature that passes the first check, even if a later
            // check rejects it, so the error message lists all of those names.
            possibleFiles = string.Concat(possibleFiles, StringTable.ReadString(38420), PatchFeatureNameGetter.GetDisplayName(current), StringTable.ReadString(19989));
            skip = (PatchFilesChecker.Evaluate(current) ? 1 : 0) == BinaryResource.ReadInt(18692);
            if (!skip) {
                List < string > list = current.FilePaths;
                // containsMatch starts as NameMatcher.Matcher, and a delegate bound to context is
                // created only if that is null; it is then reused for the remaining features.
                if (containsMatch == null) containsMatch = new Predicate < string > (context.ContainsMatch);
                // The feature is skipped as soon as any one of its paths matches a candidate.
                skip = list.Exists(containsMatch);
                if (!skip) {
                    skip = (FeatureBuildMatcher.Evaluate(current) ? 1 : 0) == BinaryResource.ReadInt(18696);
                    if (!skip) {
                        context.candidates.AddRange(current.FilePaths);
                        found = BinaryResource.ReadInt(18700) != 0;
                        break;
                    }
                }
            }
        }
    }
    if (!found) {
        message = string.Concat(StringTable.ReadString(38429), string.Empty);
        message = string.Concat(message, StringTable.ReadString(38575), possibleFiles);
        MessageBox.Show(message, StringTable.ReadString(38620), MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }
        } else
{
message = string.Format(MessageTexts.TerminalNotRunning(), ObjectArrayFactory.CreateObjectArray(BinaryResource.ReadInt(18712)));
MessageBox.Show(message, StringTable.ReadString(38620), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
        public Mt4Terminal Terminal {
            get => terminal;
            set => terminal = value;
        }
        private sealed class MatchContext {
        public List < string > candidates;
            public MatchContext () {        }
            /// <summary>
            /// Returns true when any candidate ends with the given path. For example, the candidate
            /// "C:\mt4\experts\a.ex4" matches the path "experts\a.ex4".
            /// </summary>
            public bool ContainsMatch(string e) {
        var m = new ValueMatchScope();
        m. owner = this;
        m. expectedValue = e;
        return candidates.Exists(new Predicate < string > (m. MatchesValue));
            }
            private sealed class ValueMatchScope {
        public Mt4PatchRunner .MatchContext owner;
            public string expectedValue;
                public ValueMatchScope () {            }
                /// <summary>
                /// EndsWith(string) uses a case-sensitive, culture-sensitive comparison.
                /// </summary>
                public bool MatchesValue(string e) => e .EndsWith (expectedValue);
            }
        }
    }
}

/*
 * Splits source text into tokens with a regular expression whose pattern comes from StringTable.
 * Each match becomes the TemplateToken stored in TokenMap under its text, or a new TemplateToken
 * wrapping that text. TokenMap is filled when the object is constructed, from the entries
 * CreateEntries yields, filtered by a selector. Each enumeration of CreateEntries builds new token
 * objects, so separate Tokenizer instances never share entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace App
{
    public sealed partial class Tokenizer
    {
        /// <summary>
        /// The default selector keeps only entries whose IsEnabled is true. Only the first entry in
        /// CreateEntries sets IsEnabled itself; the others keep whatever value TemplateToken starts
        /// with.
        /// </summary>
        public Tokenizer() : this(item => item.IsEnabled) {
        }

        // Inicializa la lista de palabras reservadas.
        public Tokenizer(Func<TemplateToken, bool> selector) {
            TokenMap = new Dictionary<string, TemplateToken>();
            // The indexer assignment overwrites rather than throws, so when two entries share the
            // same Text, the later one in CreateEntries order wins.
            foreach (var item in Tokenizer.CreateEntries().Where(selector)) {
                TokenMap[item.Text] = item;
            }
        }

        /// <summary>
        /// Keys are the exact token text under the default string comparer, so lookups are
        /// case-sensitive.
        /// </summary>
        public Dictionary<string, TemplateToken> TokenMap { get; protected set; }

        public IEnumerable<TemplateToken> Tokenize(string source) {
            var result = new List<TemplateToken>();
            // The pattern is read and compiled again on every call. Matches come back left to
            // right, and any text the pattern does not cover is dropped from the output.
            string Pattern = StringTable.ReadString(45283);
            var reg = new Regex(Pattern);
            // The cast to Match works whether m is typed as object or as Match.
            foreach (var m in reg.Matches(source)) {
                var item = ToToken((Match)m);
                result.Add(item);
            }
            // The list is built eagerly, so enumerating the result again does not rerun the regex.
            return result;
        }

        // A match that is no known token stands for its own text.
        private TemplateToken ToToken(Match m) {
            TemplateToken token;
            // For example, if the match is "x" and "x" is not a key, a new TemplateToken("x") is
            // made on each call. Known tokens return the one shared instance from TokenMap, so any
            // change to it shows up in every result.
            return TokenMap.TryGetValue(m.Value, out token) ? token : new TemplateToken(m.Value);
        }

        public static IEnumerable<TemplateToken> CreateEntries() {
            // Each entry is created and passed to ExpressionSetter.Invoke before being yielded, so
            // consumers only ever get entries after that call.
            var entry1 = new TemplateToken(StringTable.ReadString(45836));
            ExpressionSetter.Invoke(entry1, StringTable.ReadString(19986));
            // A nonzero resource value gives true and zero gives false. With zero, the default
            // constructor leaves this entry out of TokenMap.
            entry1.IsEnabled = BinaryResource.ReadInt(24780) != 0;
            entry1.IsHidden = BinaryResource.ReadInt(24784) != 0;
            yield return entry1;

            // From this entry on, neither IsEnabled nor IsHidden is set here.
            var entry2 = new TemplateToken(StringTable.ReadString(45843));
            ExpressionSetter.Invoke(entry2, StringTable.ReadString(45860));
            yield return entry2;

            var entry3 = new TemplateToken(StringTable.ReadString(45905));
            ExpressionSetter.Invoke(entry3, StringTable.ReadString(45924));
            yield return entry3;

            var entry4 = new TemplateToken(StringTable.ReadString(45981));
            ExpressionSetter.Invoke(entry4, StringTable.ReadString(45998));
            yield return entry4;

            var entry5 = new TemplateToken(StringTable.ReadString(46043));
            ExpressionSetter.Invoke(entry5, StringTable.ReadString(46062));
            yield return entry5;

            var entry6 = new TemplateToken(StringTable.ReadString(15431));
            ExpressionSetter.Invoke(entry6, StringTable.ReadString(46119));
            yield return entry6;

            var entry7 = new TemplateToken(StringTable.ReadString(15516));
            ExpressionSetter.Invoke(entry7, StringTable.ReadString(46176));
            yield return entry7;

            var entry8 = new TemplateToken(StringTable.ReadString(46231));
            ExpressionSetter.Invoke(entry8, StringTable.ReadString(46250));
            yield return entry8;

            var entry9 = new TemplateToken(StringTable.ReadString(46307));
            ExpressionSetter.Invoke(entry9, StringTable.ReadString(46330));
            yield return entry9;

            var entry10 = new TemplateToken(StringTable.ReadString(46383));
            ExpressionSetter.Invoke(entry10, StringTable.ReadString(46408));
            yield return entry10;

            var entry11 = new TemplateToken(StringTable.ReadString(46463));
            ExpressionSetter.Invoke(entry11, StringTable.ReadString(46484));
            yield return entry11;

            var entry12 = new TemplateToken(StringTable.ReadString(46535));
            ExpressionSetter.Invoke(entry12, StringTable.ReadString(46544));
            yield return entry12;

            var entry13 = new TemplateToken(StringTable.ReadString(46589));
            ExpressionSetter.Invoke(entry13, StringTable.ReadString(46598));
            yield return entry13;

            var entry14 = new TemplateToken(StringTable.ReadString(46643));
            ExpressionSetter.Invoke(entry14, StringTable.ReadString(46650));
            yield return entry14;

            var entry15 = new TemplateToken(StringTable.ReadString(46693));
            ExpressionSetter.Invoke(entry15, StringTable.ReadString(46704));
            yield return entry15;

            var entry16 = new TemplateToken(StringTable.ReadString(46751));
            ExpressionSetter.Invoke(entry16, StringTable.ReadString(46764));
            yield return entry16;
        }
    }
}

/*
 * Builds an in-memory tree from XML by reading elements with XmlReader, recording each element's
 * name and attributes and linking it under the node on top of a stack. ParseXml returns a nameless
 * holder node whose children are the top-level elements, and Root and Last reach into that list.
 * Callers then walk the tree with Child and FindChildren and read attribute values through the
 * GetAttribute overloads, which fall back to a supplied default.
 */
using System;
using System.Collections;
using System.Xml;
using System.Globalization;

namespace App {
    internal sealed class ConfigNode {
        /// <summary>
        /// Null on the holder node that ParseXml returns, so ToString returns null there.
        /// </summary>
        internal string Name;
        internal System.Collections.Hashtable AttributeTable; // ATTRIBUTES
        internal System.Collections.ArrayList ChildList; // CHILDREN
        internal ConfigNode() {
        }
        public override string ToString() {
            return Name;
        }
        /// <summary>
        /// Checks the list without creating it, unlike Child, which allocates an empty list on
        /// first access.
        /// </summary>
        internal bool HasChildren { get { if (ChildList == null) return false; return ChildList.Count > 0; } }
        internal System.Collections.ArrayList Child { get { if (ChildList == null) ChildList = new System.Collections.ArrayList(); return ChildList; } }
        // Convenience accessor in the tree to the root node
        internal ConfigNode Root { get { if (ChildList == null || ChildList.Count < 1) return null; return ChildList[0] as ConfigNode; } }
        // Convenience accessor in the tree to the last node
        internal ConfigNode Last { get { if (ChildList == null || ChildList.Count < 1) return null; return ChildList[ChildList.Count - 1] as ConfigNode; } }
        internal System.Collections.Hashtable Attribute { get { if (AttributeTable == null) AttributeTable = new System.Collections.Hashtable(); return AttributeTable; } }
        internal static ConfigNode ParseXml(XmlReader reader) {
            // Index 0 holds the holder node; each non-empty start tag pushes and each EndElement
            // pops, so for well-formed input the holder is the only node left when reading ends.
            System.Collections.ArrayList stack = new System.Collections.ArrayList();
            int rootNodeIndex = stack.Add(new ConfigNode());
            ConfigNode parentNode;

            while (reader.Read()) {

                // Only start and end tags are handled; text, comments and whitespace are skipped,
                // so element content is not stored.
                switch (reader.NodeType) {
                    case XmlNodeType.Element:
                        // Read before moving to the attributes, because IsEmptyElement is false
                        // once the reader sits on an attribute.
                        bool isEmpty = reader.IsEmptyElement;
                        ConfigNode thisNode = new ConfigNode();
                        thisNode.Name = reader.Name;

                        if (reader.HasAttributes) {
                            bool retval = reader.MoveToFirstAttribute();
                            // Hashtable.Add throws ArgumentException when two attributes share a
                            // local name under different prefixes.
                            thisNode.Attribute.Add(reader.LocalName, reader.Value);
                            while (reader.MoveToNextAttribute()) thisNode.Attribute.Add(reader.LocalName, reader.Value);
                        }

                        parentNode = stack[stack.Count - 1] as ConfigNode;
                        int childIndex = parentNode.Child.Add(thisNode);
                        // An empty element such as <a/> produces no EndElement, so it is attached
                        // but not pushed; pushing it would make the next EndElement pop the wrong
                        // node.
                        if (isEmpty)
                            continue;
                            
                        int stackIndex = stack.Add(thisNode);
                        break;
                    case XmlNodeType.EndElement:
                        stack.RemoveAt(stack.Count - 1);
                        break;
                }
            }

            return stack[0] as ConfigNode;
        }
        // This method returns a list with all children with a particular name
        internal System.Collections.ArrayList FindChildren(string child) {
            // Always returns a new list, empty when there are no children; the name match is exact
            // and case-sensitive, and document order is kept.
            System.Collections.ArrayList r = new System.Collections.ArrayList();

            if (ChildList == null) return r;

            foreach (ConfigNode n in ChildList)
                if (n.Name == child) r.Add(n);

            return r;
        }
        // These methods query an attribute
        internal int GetAttribute(string named, int def) {
            // A missing table or key, or a value int.Parse rejects such as "abc" or "1.5", yields
            // def; the invariant format makes "-42" parse the same in every culture.
            int ret = def;
            try {
                if (AttributeTable != null) {
                    object o = AttributeTable[named];
                    if (o != null) ret = int.Parse((string)o, NumberFormatInfo.InvariantInfo);
                }
            }
            catch {
            }
            return ret;
        }
        internal long GetAttribute(string named, long def) {
            long ret = def;
            try {
                if (AttributeTable != null) {
                    object o = AttributeTable[named];
                    if (o != null) ret = long.Parse((string)o, NumberStyles.Integer, NumberFormatInfo.InvariantInfo);
                }
            }
            catch {
            }
            return ret;
        }
        internal float GetAttribute(string named, float def) {
            float ret = def;
            try {
                if (AttributeTable != null) {
                    object o = AttributeTable[named];
                    // The invariant format means "1.5" parses as 1.5 even where the current
                    // culture uses a comma decimal.
                    if (o != null) ret = float.Parse((string)o, NumberFormatInfo.InvariantInfo);
                }
            }
            catch {
            }
            return ret;
        }
        internal DateTime GetAttribute(string named, DateTime def) {
            DateTime ret = def;
            try {
                if (AttributeTable != null) {
                    object o = AttributeTable[named];
                    if (o != null) {
                        // The attribute holds a raw tick count: "0" gives DateTime.MinValue, and a
                        // negative or out-of-range count throws inside the try and returns def.
                        long l = long.Parse((string)o, NumberStyles.Integer, NumberFormatInfo.InvariantInfo);
                        ret = new DateTime(l);
                    }
                }
            }
            catch {
            }
            return ret;
        }
        internal bool GetAttribute(string named, bool def) {
            bool ret = def;
            try {
                if (AttributeTable != null) {
                    object o = AttributeTable[named];
                    // bool.Parse accepts "true" or "False" in any letter case, but "1" or "yes"
                    // throw, so def is returned.
                    if (o != null) ret = bool.Parse((string)o);
                }
            }
            catch {
            }
            return ret;
        }
        internal string GetAttribute(string named, string def) {
            string ret = def;
            try {
                if (AttributeTable != null) {
                    object o = AttributeTable[named];
                    if (o != null) ret = (string)o;
                }
            }
            catch {
            }
            return ret;
        }
    }
}

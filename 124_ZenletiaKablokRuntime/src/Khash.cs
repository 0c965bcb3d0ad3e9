using System;
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.parser.sexpressions.atoms
{
    /// <summary>
    /// A hash table value. compID tells how keys compare: 0 (makehash) as eq? does, 1
    /// (makehash-equal) structurally. Subclasses may put other KeyObjects in hashTable.
    /// </summary>
    [Serializable]
    public class Khash : Atom
    {
        /// <summary>
        /// The comparison kinds: EQ compares keys as eq? does, EQUAL compares them structurally.
        /// </summary>
        public const int EQ = 0;
        public const int EQUAL = 1;

        protected Dictionary<KeyObject, Sexp> hashTable;
        protected int compID;

        public Khash() : this(EQ) { }

        public Khash(int compID)
        {
            this.compID = compID;
            hashTable = new Dictionary<KeyObject, Sexp>();
        }

        public virtual void put(Sexp key, Sexp value)
        {
            // A key that compares equal under compID replaces the value stored under it.
            hashTable[new KeyObject(key, compID)] = value;
        }

        /// <summary>The value stored under key, or null.</summary>
        public virtual Sexp get(Sexp key)
        {
            Sexp value;
            // A value stored as null can't be told apart from a missing key.
            return hashTable.TryGetValue(new KeyObject(key, compID), out value) ? value : null;
        }

        internal bool remove(Sexp key) { return hashTable.Remove(new KeyObject(key, compID)); }

        internal void clear() { hashTable.Clear(); }

        /// <summary>A copy of the entries, so that callers may change the table while going through them.</summary>
        internal List<KeyValuePair<Sexp, Sexp>> entries()
        {
            List<KeyValuePair<Sexp, Sexp>> r = new List<KeyValuePair<Sexp, Sexp>>();
            foreach (KeyValuePair<KeyObject, Sexp> e in hashTable)
                r.Add(new KeyValuePair<Sexp, Sexp>(e.Key.getKey(), e.Value));
            return r;
        }

        public override string ToString() { return "#<hash-table " + hashTable.Count + ">"; }

        /// <summary>A key as the table compares it.</summary>
        [Serializable]
        public class KeyObject
        {
            protected Sexp key;
            protected int compID;

            public KeyObject(Sexp key, int compID)
            {
                this.key = key;
                this.compID = compID;
            }

            /// <summary>
            /// Changing the key or compID of a KeyObject already in a table changes its hash, and
            /// lookups for it will then fail.
            /// </summary>
            public void setKey(Sexp key) { this.key = key; }

            public void setCompID(int compID) { this.compID = compID; }

            internal Sexp getKey() { return key; }

            public override bool Equals(object obj)
            {
                KeyObject o = obj as KeyObject;
                if (o == null)
                    return false;
                // The table's compID decides the comparison. The values are never compared.
                return compID == EQUAL ? Equality.equalp(key, o.key) : Builtins.eq(key, o.key);
            }

            public override int GetHashCode()
            {
                if (key == null)
                    return 0;
                // Numbers, characters, strings and symbols hash by value. Any other key under EQ
                // hashes by identity, so two distinct but structurally equal lists hash apart.
                if (compID == EQUAL || key is IntegerAtom || key is FloatAtom || key is CharacterAtom || key is StringAtom || key is SymbolAtom)
                    return key.GetHashCode();
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(key);
            }
        }
    }
}

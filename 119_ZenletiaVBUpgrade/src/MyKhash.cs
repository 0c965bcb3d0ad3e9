using System.Collections.Generic;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// Hash table whose key equality is decided by a user-supplied comparison function.
    /// </summary>
    class MyKhash : Khash
    {
        protected Sexp function;
        protected Globals g;

        public MyKhash(Sexp function, Globals g)
        {
            this.hashTable = new Dictionary<KeyObject, Sexp>();
            this.function = function;
            // One key shared by every instance since the field is static; each construction
            // replaces it, and get builds its own key per call.
            tmpKey = new MyKeyObject(null, function, g);
            this.g = g;
        }

        public override void put(Sexp key, Sexp thevalue)
        {
            MyKeyObject keyObject = new MyKeyObject(key, function,g);
            hashTable[keyObject] = thevalue;
        }

        static MyKeyObject tmpKey;
        public override Sexp get(Sexp key)
        {
            MyKeyObject tmpKey = new MyKeyObject(key, function, g);
            // Each lookup uses its own key bound to this table's function and globals.
            tmpKey.setCompID(compID); //  necessary to avoid retries on fail
            Sexp result = null;
            hashTable.TryGetValue(tmpKey, out result);
            return result;
        }

        class MyKeyObject : Khash.KeyObject
        {
            private Sexp function;
            private Globals g;
            public MyKeyObject(Sexp key, Sexp function, Globals g) : base(key, 0)
            {
                this.g = g;
                this.function = function;
            }
            public override bool Equals(object obj)
            {
                // Keys are equal when the function applied to both keys returns TRUE.
                if (function.apply(new Compound(key, new Compound(((MyKeyObject)obj).key, Compound.nil)), null, g).getHead() ==
                     Globals.TRUE)
                    return true;
                return false;
            }

            public override int GetHashCode()
            {
                // Uses the base hash, so keys the function calls equal are matched only if this
                // hash also agrees.
                return base.GetHashCode();
            }
        }
    }
}

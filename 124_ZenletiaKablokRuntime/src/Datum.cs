using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.parser.sexpressions.datums
{
    /// <summary>
    /// An s-expression read as plain data. The compiled rules cast the expression they match to it
    /// and on to a Compound (<c>((Compound)((Datum)exp)).cdr</c>); it hands back the same expression,
    /// so a list comes back as itself and anything else fails the cast as a direct cast would.
    /// </summary>
    [Serializable]
    public sealed class Datum
    {
        private readonly Sexp sexp;

        public Datum(Sexp sexp) { this.sexp = sexp; }

        public static implicit operator Datum(Sexp s) { return s == null ? null : new Datum(s); }

        public static implicit operator Sexp(Datum d) { return d == null ? null : d.sexp; }

        public static explicit operator Compound(Datum d) { return d == null ? null : (Compound)d.sexp; }

        public override bool Equals(object obj) { return obj is Datum && Equals(((Datum)obj).sexp, sexp); }
        public override int GetHashCode() { return sexp == null ? 0 : sexp.GetHashCode(); }
        public override string ToString() { return sexp == null ? "" : sexp.ToString(); }
    }
}

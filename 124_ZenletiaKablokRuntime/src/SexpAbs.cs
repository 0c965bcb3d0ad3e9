using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Kablok.Runtime.parser.sexpressions
{
    /// <summary>
    /// An s-expression seen abstractly. The compiled rules cast symbols to it where they bind a
    /// name (<c>new Binding((SexpAbs)(Symbols.X), v)</c>); it hands back the same expression, and as a
    /// binding key the same interned SymbolAtom (a non-symbol fails the cast, as any such cast does).
    /// </summary>
    [Serializable]
    public sealed class SexpAbs
    {
        private readonly Sexp sexp;

        public SexpAbs(Sexp sexp) { this.sexp = sexp; }

        public static implicit operator SexpAbs(Sexp s) { return s == null ? null : new SexpAbs(s); }

        public static implicit operator Sexp(SexpAbs s) { return s == null ? null : s.sexp; }

        public static implicit operator SymbolAtom(SexpAbs s) { return s == null ? null : (SymbolAtom)s.sexp; }

        public override bool Equals(object obj) { return obj is SexpAbs && Equals(((SexpAbs)obj).sexp, sexp); }
        public override int GetHashCode() { return sexp == null ? 0 : sexp.GetHashCode(); }
        public override string ToString() { return sexp == null ? "" : sexp.ToString(); }
    }
}

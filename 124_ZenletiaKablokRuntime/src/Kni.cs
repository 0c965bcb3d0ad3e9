using System;
using System.Globalization;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Kablok.Runtime.kni
{
    /// <summary>Conversions between Kablok values and .NET values.</summary>
    public static class ImportUtils
    {
        public static int unWrapAsInt(Flowable f)
        {
            Sexp s = f == null ? null : f.getHead();
            // The conversion is checked, so an integer outside the int range throws
            // OverflowException instead of wrapping.
            if (s is IntegerAtom) return checked((int)((IntegerAtom)s).getValue());
            // A real is truncated toward zero: 2.7 gives 2, and -2.7 gives -2.
            if (s is FloatAtom) return (int)((FloatAtom)s).getValue();
            // A character gives its UTF-16 code.
            if (s is CharacterAtom) return ((CharacterAtom)s).getValue();
            if (s is NativeTypedExpression) return Convert.ToInt32(((NativeTypedExpression)s).getNativeInstance(), CultureInfo.InvariantCulture);
            // A null Flowable also ends here, and its message reads "Integer expected: ".
            throw new UnknownErrorException("Integer expected: " + s);
        }

        public static string unWrapAsString(Flowable f)
        {
            Sexp s = f == null ? null : f.getHead();
            if (s == null) return null;
            if (s is NativeTypedExpression) return Convert.ToString(((NativeTypedExpression)s).getNativeInstance(), CultureInfo.InvariantCulture);
            return s.toUnquotedString();
        }

        public static bool unWrapAsBoolean(Flowable f)
        {
            Sexp s = f == null ? null : f.getHead();
            if (s is NativeTypedExpression && ((NativeTypedExpression)s).getNativeInstance() is bool)
                return (bool)((NativeTypedExpression)s).getNativeInstance();
            // Only the FALSE object counts as false. The empty list, and a null Flowable, give
            // true.
            return s != Globals.FALSE;
        }

        /// <summary>The .NET value: a wrapped object itself, an atom's value, an environment value's Environment.</summary>
        public static object unWrapAsObject(Flowable f)
        {
            Sexp s = f == null ? null : f.getHead();
            if (s is NativeTypedExpression) return ((NativeTypedExpression)s).getNativeInstance();
            // An environment value gives its Environment, not the atom.
            if (s is ObjectAtom) return ((ObjectAtom)s).objectEnv;
            // Symbols are also StringAtoms, but they are kept as Sexps rather than turned into
            // strings.
            if (s is StringAtom && !(s is SymbolAtom)) return ((StringAtom)s).getValue();
            if (s is IntegerAtom) return ((IntegerAtom)s).getValue();
            if (s is FloatAtom) return ((FloatAtom)s).getValue();
            if (s is CharacterAtom) return ((CharacterAtom)s).getValue();
            if (s is BooleanAtom) return ((BooleanAtom)s).getValue();
            return s;
        }

        /// <summary>An int, string or bool as the matching atom; anything else as a native value.</summary>
        public static Flowable wrapObject(object o)
        {
            if (o == null) return Compound.nil;
            // A Flowable is returned unchanged, before any type test.
            if (o is Flowable) return (Flowable)o;
            if (o is string) return new StringAtom((string)o);
            // Only these four integer types become integers, widened to long. uint, ulong, sbyte,
            // ushort and decimal become native values.
            if (o is int || o is long || o is short || o is byte) return new IntegerAtom(Convert.ToInt64(o, CultureInfo.InvariantCulture));
            if (o is double || o is float) return new FloatAtom(Convert.ToDouble(o, CultureInfo.InvariantCulture));
            if (o is bool) return (bool)o ? Globals.TRUE : Globals.FALSE;
            if (o is char) return new CharacterAtom((char)o);
            return new NativeTypedExpression(o);
        }

        public static Flowable wrapObject(int i) { return new IntegerAtom(i); }

        /// <summary>
        /// Unlike wrapString, a null string gives the empty list rather than a StringAtom holding
        /// null.
        /// </summary>
        public static Flowable wrapObject(string s) { return s == null ? Compound.nil : new StringAtom(s); }

        public static Flowable wrapString(string s) { return new StringAtom(s); }

        public static Flowable wrapNetObject(object o) { return new NativeTypedExpression(o); }

        /// <summary>A Kablok value as itself; an environment as an environment value.</summary>
        public static Flowable wrapSexp(object o)
        {
            // An Environment may also be a Flowable, so it is tested first.
            if (o is Environment) return ((Environment)o).optimize();
            if (o is Flowable) return (Flowable)o;
            return new NativeTypedExpression(o);
        }
    }
}

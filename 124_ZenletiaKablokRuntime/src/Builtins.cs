using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Kablok.Runtime.evaluator
{
    /// <summary>A core primitive: a name, its argument counts and a .NET body.</summary>
    [Serializable]
    internal sealed class BuiltinPrimitive : Primitive
    {
        private readonly string name;
        private readonly int required;
        private readonly int optional;
        private readonly Func<Sexp[], Flowable> body;

        public BuiltinPrimitive(string name, int required, int optional, Func<Sexp[], Flowable> body)
        {
            this.name = name;
            this.required = required;
            this.optional = optional;
            this.body = body;
        }

        public override int getNumberParameters() { return required; }
        public override int getNumberOptionalParameters() { return optional; }

        public override Flowable apply(Compound args, Flowable exp)
        {
            List<Sexp> a = new List<Sexp>();
            for (Compound c = args; c != Compound.nil; c = c.cdr)
                a.Add(c.car);
            return body(a.ToArray());
        }

        public override string ToString() { return name; }
    }

    /// <summary>A marker such as :variant: applied to arguments, it gives the form headed by its own symbol.</summary>
    [Serializable]
    internal sealed class FormMarker : Primitive
    {
        private readonly SymbolAtom marker;

        public FormMarker(SymbolAtom marker) { this.marker = marker; }

        public override int getNumberOptionalParameters() { return -1; }

        public override Flowable apply(Compound args, Flowable exp) { return new Compound(marker, args); }

        public override string ToString() { return marker.getName(); }
    }

    /// <summary>The core primitives of THE_USER_ENVIRONMENT.</summary>
    internal static class Builtins
    {
        private static Flowable truth(bool b) { return b ? Globals.TRUE : Globals.FALSE; }

        internal static bool eq(Sexp a, Sexp b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a is IntegerAtom || a is FloatAtom || a is CharacterAtom || a is StringAtom)
                return a.equalp(b);
            return false;
        }

        private static bool isNumber(Sexp x) { return x is IntegerAtom || x is FloatAtom; }

        private static double number(Sexp x)
        {
            if (x is IntegerAtom) return ((IntegerAtom)x).getValue();
            if (x is FloatAtom) return ((FloatAtom)x).getValue();
            throw new UnknownErrorException("Number expected: " + x);
        }

        private static long integer(Sexp x)
        {
            if (x is IntegerAtom) return ((IntegerAtom)x).getValue();
            if (x is FloatAtom && Math.Floor(((FloatAtom)x).getValue()) == ((FloatAtom)x).getValue()) return (long)((FloatAtom)x).getValue();
            throw new UnknownErrorException("Integer expected: " + x);
        }

        private static string text(Sexp x)
        {
            if (x is StringAtom) return ((StringAtom)x).getValue();
            throw new UnknownErrorException("String expected: " + x);
        }

        private static char character(Sexp x)
        {
            if (x is CharacterAtom) return ((CharacterAtom)x).getValue();
            throw new UnknownErrorException("Character expected: " + x);
        }

        private static Compound list(Sexp x)
        {
            return StreamUtils.toList(x);
        }

        private static Khash hash(Sexp x)
        {
            if (x is Khash) return (Khash)x;
            throw new UnknownErrorException("Hash table expected: " + x);
        }

        private static Flowable arith(Sexp[] a, long unit, Func<long, long, long> onLong, Func<double, double, double> onDouble)
        {
            bool allInt = true;
            foreach (Sexp x in a)
            {
                number(x);
                allInt &= x is IntegerAtom;
            }
            if (a.Length == 0)
                return new IntegerAtom(unit);
            if (allInt)
            {
                long r = ((IntegerAtom)a[0]).getValue();
                if (a.Length == 1) return new IntegerAtom(onLong(unit, r));
                for (int i = 1; i < a.Length; i++) r = onLong(r, ((IntegerAtom)a[i]).getValue());
                return new IntegerAtom(r);
            }
            double d = number(a[0]);
            if (a.Length == 1) return new FloatAtom(onDouble(unit, d));
            for (int i = 1; i < a.Length; i++) d = onDouble(d, number(a[i]));
            return new FloatAtom(d);
        }

        private static Flowable compare(Sexp[] a, Func<double, double, bool> test)
        {
            for (int i = 0; i + 1 < a.Length; i++)
                if (!test(number(a[i]), number(a[i + 1])))
                    return Globals.FALSE;
            return Globals.TRUE;
        }

        private static Flowable numberValue(double d)
        {
            if (Math.Floor(d) == d && Math.Abs(d) < 9e18) return new IntegerAtom((long)d);
            return new FloatAtom(d);
        }

        private static Sexp parseNumber(string s)
        {
            long l;
            if (long.TryParse(s.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l)) return new IntegerAtom(l);
            double d;
            if (double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return new FloatAtom(d);
            return Globals.FALSE;
        }

        private static Compound fromList(List<Sexp> items) { return Compound.list(items.ToArray()); }

        private static List<Sexp> items(Sexp x)
        {
            List<Sexp> r = new List<Sexp>();
            for (Compound c = list(x); c != Compound.nil; c = c.cdr) r.Add(c.car);
            return r;
        }

        private static Sexp segment(Compound c) { return new SegmentAtom(c, Compound.nil); }

        public static void install(Environment env, Globals globals)
        {
            Action<string, int, int, Func<Sexp[], Flowable>> def =
                (name, required, optional, body) => env.defineVariable(SymbolTable.getSymbol(name), new BuiltinPrimitive(name, required, optional, body));

            // Arithmetic and comparison.
            def("+", 0, -1, a => arith(a, 0, (x, y) => checked(x + y), (x, y) => x + y));
            def("-", 1, -1, a => arith(a, 0, (x, y) => checked(x - y), (x, y) => x - y));
            def("*", 0, -1, a => arith(a, 1, (x, y) => checked(x * y), (x, y) => x * y));
            def("/", 1, -1, a =>
            {
                double d = a.Length == 1 ? 1 / number(a[0]) : number(a[0]);
                for (int i = 1; i < a.Length; i++) d /= number(a[i]);
                bool allInt = Array.TrueForAll(a, x => x is IntegerAtom);
                return allInt ? numberValue(d) : new FloatAtom(d);
            });
            def("=", 1, -1, a => compare(a, (x, y) => x == y));
            def("<", 1, -1, a => compare(a, (x, y) => x < y));
            def(">", 1, -1, a => compare(a, (x, y) => x > y));
            def("<=", 1, -1, a => compare(a, (x, y) => x <= y));
            def(">=", 1, -1, a => compare(a, (x, y) => x >= y));
            def("<>", 2, 0, a => truth(number(a[0]) != number(a[1])));
            def("min", 1, -1, a => { Sexp m = a[0]; foreach (Sexp x in a) if (number(x) < number(m)) m = x; return m; });
            def("max", 1, -1, a => { Sexp m = a[0]; foreach (Sexp x in a) if (number(x) > number(m)) m = x; return m; });
            def("round", 1, 0, a => a[0] is IntegerAtom ? a[0] : numberValue(Math.Round(number(a[0]), MidpointRounding.ToEven)));
            def("floor", 1, 0, a => a[0] is IntegerAtom ? a[0] : numberValue(Math.Floor(number(a[0]))));
            def("ceiling", 1, 0, a => a[0] is IntegerAtom ? a[0] : numberValue(Math.Ceiling(number(a[0]))));
            def("remainder", 2, 0, a => new IntegerAtom(integer(a[0]) % integer(a[1])));
            def("number?", 1, 0, a => truth(a[0] is IntegerAtom || a[0] is FloatAtom));
            def("integer?", 1, 0, a => truth(a[0] is IntegerAtom || (a[0] is FloatAtom && Math.Floor(number(a[0])) == number(a[0]))));
            def("number->string", 1, 0, a => new StringAtom(a[0].ToString()));
            def("string->number", 1, 0, a => parseNumber(text(a[0])));
            def("string-to-number", 1, 0, a => parseNumber(text(a[0])));

            // Strings and characters.
            def("string-append", 0, -1, a =>
            {
                StringBuilder sb = new StringBuilder();
                foreach (Sexp x in a) sb.Append(x.toUnquotedString());
                return new StringAtom(sb.ToString());
            });
            def("string?", 1, 0, a => truth(a[0] is StringAtom && !(a[0] is SymbolAtom)));
            def("string=?", 2, 0, a => truth(text(a[0]) == text(a[1])));
            def("string<?", 2, 0, a => truth(string.CompareOrdinal(text(a[0]), text(a[1])) < 0));
            def("string-ci=?", 2, 0, a => truth(string.Equals(text(a[0]), text(a[1]), StringComparison.OrdinalIgnoreCase)));
            def("string-ci<?", 2, 0, a => truth(string.Compare(text(a[0]), text(a[1]), StringComparison.OrdinalIgnoreCase) < 0));
            def("string-ci<=?", 2, 0, a => truth(string.Compare(text(a[0]), text(a[1]), StringComparison.OrdinalIgnoreCase) <= 0));
            def("string-length", 1, 0, a => new IntegerAtom(text(a[0]).Length));
            def("string-downcase", 1, 0, a => new StringAtom(text(a[0]).ToLowerInvariant()));
            def("string-upcase", 1, 0, a => new StringAtom(text(a[0]).ToUpperInvariant()));
            def("substring", 2, 1, a =>
            {
                string s = text(a[0]);
                int start = (int)integer(a[1]);
                int end = a.Length > 2 ? (int)integer(a[2]) : s.Length;
                return new StringAtom(s.Substring(start, end - start));
            });
            def("string-contains?", 2, 0, a => truth(text(a[0]).Contains(text(a[1]))));
            def("starts-with?", 2, 0, a => truth(text(a[0]).StartsWith(text(a[1]), StringComparison.Ordinal)));
            def("ends-with?", 2, 0, a => truth(text(a[0]).EndsWith(text(a[1]), StringComparison.Ordinal)));
            def("replace", 3, 0, a => new StringAtom(text(a[0]).Replace(text(a[1]), text(a[2]))));
            def("->string", 1, 0, a => new StringAtom(a[0].toUnquotedString()));
            def("symbol->string", 1, 0, a => new StringAtom(a[0].toUnquotedString()));
            def("read-from-string", 1, 0, a =>
            {
                List<Sexp> read = new Reader(text(a[0])).readAll();
                if (read.Count == 0) throw new UnknownErrorException("Nothing to read in " + a[0]);
                return read[0];
            });
            def("string-split", 2, 0, a => fromList(new List<string>(text(a[0]).Split(new string[] { a[1].toUnquotedString() }, StringSplitOptions.None)).ConvertAll(s => (Sexp)new StringAtom(s))));
            def("char?", 1, 0, a => truth(a[0] is CharacterAtom));
            def("char-upcase", 1, 0, a => new CharacterAtom(char.ToUpperInvariant(character(a[0]))));
            def("char-downcase", 1, 0, a => new CharacterAtom(char.ToLowerInvariant(character(a[0]))));
            def("char-alphabetic?", 1, 0, a => truth(char.IsLetter(character(a[0]))));
            def("char-numeric?", 1, 0, a => truth(char.IsDigit(character(a[0]))));
            def("char->integer", 1, 0, a => new IntegerAtom(character(a[0])));

            // Lists.
            def("cons", 2, 0, a => new Compound(a[0], list(a[1])));
            def("car", 1, 0, a => list(a[0]).car);
            def("cdr", 1, 0, a => list(a[0]).cdr);
            def("list", 0, -1, a => Compound.list(a));
            def("list*", 1, -1, a =>
            {
                Sexp last = a[a.Length - 1];
                // A last argument that is not a list ends the list as its final element.
                Compound r = last is Compound || last is SegmentAtom || last is ListAtom || last is KStream ? list(last) : new Compound(last, Compound.nil);
                for (int i = a.Length - 2; i >= 0; i--) r = new Compound(a[i], r);
                return r;
            });
            def("empty?", 1, 0, a => truth(a[0] == Compound.nil || (a[0] is SegmentAtom && ((SegmentAtom)a[0]).isEmpty())));
            def("not", 1, 0, a => truth(a[0] == Globals.FALSE));

            // Predicates and equality.
            def("eq?", 2, 0, a => truth(eq(a[0], a[1])));
            def("boolean?", 1, 0, a => truth(a[0] is BooleanAtom));
            def("symbol?", 1, 0, a => truth(a[0] is SymbolAtom));
            def("typed?", 1, 0, a => truth(a[0].typedExpressionp()));
            def("segment?", 1, 0, a => truth(a[0] is SegmentAtom));
            def("defined?", 1, 1, a =>
            {
                Sexp name = a[0] is QuotedAtom ? ((QuotedAtom)a[0]).getDatum() : a[0];
                return truth(name is SymbolAtom && (a.Length > 1 ? environment(a[1]) : env).isBound((SymbolAtom)name));
            });
            def("null?", 1, 0, a => truth(a[0] == Compound.nil || (a[0] is SegmentAtom && ((SegmentAtom)a[0]).isEmpty())));

            // Hash tables.
            def("makehash", 0, 1, a => new Khash(Khash.EQ));
            def("makehash-equal", 0, 1, a => new Khash(Khash.EQUAL));
            def("gethash", 2, 1, a =>
            {
                Sexp v = hash(a[1]).get(a[0]);
                return v != null ? v : a.Length > 2 ? a[2] : Compound.nil;
            });
            def("hash-table", 0, -1, a => hashTable(Khash.EQ, a));
            def("hash-table-equal", 0, -1, a => hashTable(Khash.EQUAL, a));
            def("puthash", 3, 0, a => { hash(a[1]).put(a[0], a[2]); return a[2]; });
            def("remhash", 2, 0, a => truth(hash(a[1]).remove(a[0])));
            def("clrhash", 1, 0, a => { hash(a[0]).clear(); return a[0]; });
            def("maphash", 2, 0, a =>
            {
                foreach (KeyValuePair<Sexp, Sexp> e in hash(a[1]).entries())
                    a[0].apply(Compound.list(e.Key, e.Value), null, globals).forceAllSolutions();
                return Compound.nil;
            });
            def("hashtable->segment", 1, 0, a =>
            {
                List<Sexp> r = new List<Sexp>();
                foreach (KeyValuePair<Sexp, Sexp> e in hash(a[0]).entries())
                    r.Add(Compound.list(e.Key, e.Value));
                return segment(fromList(r));
            });

            // Segments.
            def("segment", 0, -1, a => segment(fromList(new List<Sexp>(a))));
            def("cons-segment", 2, 0, a => segment(new Compound(a[0], list(a[1]))));
            def("append-segment", 0, -1, a =>
            {
                Compound r = Compound.nil;
                for (int i = a.Length - 1; i >= 0; i--) r = a[i].crossAppend(r);
                return segment(r);
            });
            def("segment-ref", 2, 0, a =>
            {
                Compound c = list(a[0]);
                for (long i = integer(a[1]); i > 0 && c != Compound.nil; i--) c = c.cdr;
                if (c == Compound.nil) throw new UnknownErrorException("Index out of range: " + a[1]);
                return c.car;
            });
            def("segment-reverse", 1, 0, a => segment(list(a[0]).reverse()));
            // (map-segment f s1 s2 ...): the segment of f applied to the i-th items of the segments, up to the shortest.
            def("map-segment", 2, -1, a =>
            {
                List<List<Sexp>> lists = new List<List<Sexp>>();
                int count = int.MaxValue;
                for (int i = 1; i < a.Length; i++) { lists.Add(items(a[i])); count = Math.Min(count, lists[i - 1].Count); }
                List<Sexp> r = new List<Sexp>();
                for (int k = 0; k < count; k++)
                    r.Add(a[0].apply(Compound.list(lists.ConvertAll(l => l[k]).ToArray()), null, globals).getHead());
                return segment(fromList(r));
            });
            def("segment-flatten", 1, 0, a =>
            {
                List<Sexp> r = new List<Sexp>();
                flatten(list(a[0]), r);
                return segment(fromList(r));
            });
            def("segment-unique", 1, 0, a =>
            {
                List<Sexp> r = new List<Sexp>();
                foreach (Sexp x in items(a[0])) if (!r.Exists(y => Equality.equalp(x, y))) r.Add(x);
                return segment(fromList(r));
            });
            def("segment-minus", 2, 0, a =>
            {
                List<Sexp> remove = items(a[1]);
                return segment(fromList(items(a[0]).FindAll(x => !remove.Exists(y => Equality.equalp(x, y)))));
            });
            def("segment-includes?", 2, 0, a => truth(items(a[1]).Exists(y => Equality.equalp(a[0], y))));
            def("string->segment", 1, 0, a => segment(((StringAtom)a[0]).toCharList()));

            // Control.
            def("throw", 1, 1, a => { throw new UserThrownKablokException(a[0], a.Length > 1 ? a[1] : null); });
            def("error", 1, -1, a =>
            {
                StringBuilder sb = new StringBuilder();
                foreach (Sexp x in a) sb.Append(x.toUnquotedString());
                throw new UserDefinedErrorException(sb.ToString());
            });
            def("load-compiled", 1, 1, a => loadCompiled(ImportUtils.unWrapAsString(a[0]), a.Length > 1 ? environment(a[1]) : env, globals));
            // The environment the primitives stand in, as a value (the programs build their own environments over it).
            def("system-environment", 0, 0, a => ImportUtils.wrapSexp(env));

            // Markers the typer's prelude applies at start-up.
            env.defineVariable(SymbolTable.getSymbol(":variant"), new FormMarker(SymbolTable.getSymbol(":variant")));

            // IO.
            def("probe-file", 1, 0, a => truth(File.Exists(text(a[0])) || Directory.Exists(text(a[0]))));
            def("kablok-make-file?", 2, 0, a =>
            {
                string source = text(a[0]), target = text(a[1]);
                return truth(!File.Exists(target) || File.GetLastWriteTimeUtc(source) > File.GetLastWriteTimeUtc(target));
            });
            def("jprint", 0, -1, a =>
            {
                foreach (Sexp x in a) Console.Out.Write(x.toUnquotedString());
                Console.Out.WriteLine();
                return Compound.nil;
            });
        }

        /// <summary>The Environment an environment value (ImportUtils.wrapSexp of one) stands for.</summary>
        private static Environment environment(Sexp x)
        {
            Environment e = ImportUtils.unWrapAsObject(x) as Environment;
            if (e == null) throw new UnknownErrorException("Environment expected: " + x);
            return e;
        }

        /// <summary>A table holding each entry (key value) of entries, keys compared as compID says.</summary>
        private static Khash hashTable(int compID, Sexp[] entries)
        {
            Khash h = new Khash(compID);
            foreach (Sexp e in entries)
            {
                Compound entry = list(e);
                h.put(entry.car, entry.cdr == Compound.nil ? Compound.nil : entry.cdr.car);
            }
            return h;
        }

        private static void flatten(Compound c, List<Sexp> into)
        {
            for (; c != Compound.nil; c = c.cdr)
            {
                if (c.car is Compound || c.car is SegmentAtom)
                    flatten(list(c.car), into);
                else
                    into.Add(c.car);
            }
        }

        /// <summary>
        /// Loads "&lt;assembly&gt;:&lt;namespace&gt;" (the assembly as a file path or a name found
        /// beside this runtime) and runs &lt;namespace&gt;.mainclass in env.
        /// </summary>
        internal static Flowable loadCompiled(string spec, Environment env, Globals globals)
        {
            int colon = spec.LastIndexOf(':');
            if (colon <= 0 || colon == spec.Length - 1)
                throw new UnknownErrorException("load-compiled expects \"<assembly>:<namespace>\": " + spec);
            string assemblyName = spec.Substring(0, colon);
            string ns = spec.Substring(colon + 1);
            Assembly asm = loadAssembly(assemblyName);
            Type type = asm.GetType(ns + ".mainclass", false);
            if (type == null || !typeof(MainBase).IsAssignableFrom(type))
                throw new UnknownErrorException("No " + ns + ".mainclass in " + asm.GetName().Name);
            MainBase main = (MainBase)Activator.CreateInstance(type);
            main.initialize(env, globals);
            return Globals.TRUE;
        }

        private static Assembly loadAssembly(string name)
        {
            bool isPath = name.IndexOf('/') >= 0 || name.IndexOf('\\') >= 0 || name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase);
            if (isPath)
                return Assembly.LoadFrom(name);
            string beside = Path.Combine(Path.GetDirectoryName(typeof(Builtins).Assembly.Location), name + ".dll");
            if (File.Exists(beside))
                return Assembly.LoadFrom(beside);
            return Assembly.Load(name);
        }
    }
}

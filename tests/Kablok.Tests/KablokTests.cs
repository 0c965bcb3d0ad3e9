using System;
using System.Collections.Generic;
using Xunit;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Kablok.Tests
{
    /// <summary>A delayed-call target: label 0 doubles a number, label 1 yields the numbers in state.</summary>
    class Steps : DelayedCallInterface
    {
        public List<long> seen = new List<long>();

        public Flowable call(int label, object[] state, Sexp arg)
        {
            if (label == 0)
            {
                long v = ((IntegerAtom)arg).getValue();
                seen.Add(v);
                return new IntegerAtom(v * 2);
            }
            Flowable s = KStream.theEmptyStream;
            for (int i = state.Length - 1; i >= 0; i--)
                s = new IntegerAtom((int)state[i]).interleave(s);
            return s;
        }
    }

    /// <summary>Matches (pair A B), binding a and b.</summary>
    class PairMatcher : SchMatcherFunc
    {
        public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable.getSymbol("pair"))) == null)
                return KStream.theEmptyStream;
            Compound args = ((Compound)exp).cdr;
            if (args.Length() != 2)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolTable.getSymbol("a"), args.car));
            return cframe.addBinding(new Binding(SymbolTable.getSymbol("b"), args.cdr.car));
        }
    }

    /// <summary>A rule clause: matches one argument equal to its key and returns its answer.</summary>
    class KeyRule : ClosureAtom
    {
        readonly Sexp key, answer;
        public KeyRule(Sexp key, Sexp answer) { this.key = key; this.answer = answer; }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            if (args != Compound.nil && args.car.equalp(key))
                return answer;
            if (exp == SymbolTable.getSymbol("callxoperator")) return KStream.theEmptyStream;
            if (exp is SymbolAtom) return exp;
            throw new OutOfTheLanguageException(exp);
        }
    }

    /// <summary>A property of the lists whose head is the given symbol.</summary>
    class HeadProperty : Property
    {
        readonly Sexp head;
        public HeadProperty(Sexp head) { this.head = head; }
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            return exp is Compound && exp != Compound.nil && ((Compound)exp).car == head ? (Flowable)PairFrame.nil : KStream.theEmptyStream;
        }
    }

    /// <summary>An Id type: its one argument is the IdName slot of the object.</summary>
    class IdType : TypeConstructor
    {
        public IdType() : base(SymbolTable.getSymbol("Id")) { env = new Environment(); }
        public override Flowable match(Compound args, Environment env, Globals globals)
        {
            return PairFrame.nil.addBinding(new Binding(SymbolTable.getSymbol("IdName"), args.car));
        }
    }

    public class KablokTests
    {
        static SymbolAtom S(string n) { return SymbolTable.getSymbol(n); }

        static List<string> Items(Flowable s)
        {
            List<string> r = new List<string>();
            for (; s != KStream.theEmptyStream; s = s.tail())
                r.Add(s.getHead().ToString());
            return r;
        }

        [Fact]
        public void StreamsKeepSolutionOrderThroughFlatmapAndInterleave()
        {
            Steps steps = new Steps();
            Flowable s = new IntegerAtom(1).interleave(new GenericPromise(steps, 1, 2, 3));
            Assert.False(s.isSingletonStream());
            Flowable doubled = s.flatmap(new GenericInternalFunction(steps, 0));
            Assert.Equal(new[] { 1L }, steps.seen);          // lazy: only the first solution so far
            doubled.forceAllSolutions();
            Assert.Equal(new[] { 1L, 2L, 3L }, steps.seen);
            Assert.Equal(new[] { "2", "4", "6" }, Items(doubled));
            // interleave alternates between the two streams
            Flowable a = new IntegerAtom(1).interleave(new IntegerAtom(3).interleave(new IntegerAtom(5)));
            Flowable b = new IntegerAtom(2).interleave(new IntegerAtom(4));
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Items(a.interleave(b)));
            Assert.Same(KStream.theEmptyStream, KStream.theEmptyStream.flatmap(new GenericInternalFunction(steps, 0)));
        }

        [Fact]
        public void EnvironmentsLookupDefineAndSet()
        {
            Environment outer = new Environment();
            outer.defineVariable(S("x"), new IntegerAtom(1));
            outer.defineVariable(S("y"), new IntegerAtom(2));
            Frame f = PairFrame.nil.addBinding(new Binding(S("x"), new IntegerAtom(10)));
            Frame f2 = f.addBinding(new Binding(S("x"), new IntegerAtom(20)));
            Assert.Null(PairFrame.nil.getValue(S("x")));                    // addBinding leaves the frame as it was
            Environment inner = outer.adjoin(f2);
            Assert.Equal("20", inner.lookupVariable(S("x")).ToString());    // newest binding of the inner frame first
            Assert.Equal("2", inner.lookupVariable(S("y")).ToString());     // then the outer environment
            Assert.Equal("1", outer.lookupVariable(S("x")).ToString());
            inner.setVariable(S("y"), new IntegerAtom(3));                   // set updates the nearest binding
            Assert.Equal("3", outer.lookupVariable(S("y")).ToString());
            inner.setVariable(S("unbound-g"), Globals.TRUE);                  // set of a name bound nowhere makes a global
            Assert.Same(Globals.TRUE, outer.lookupVariable(S("unbound-g")));
            inner.defineVariable(S("unbound-z"), Globals.TRUE);              // define binds in the inner scope only
            Assert.Same(Globals.TRUE, inner.lookupVariable(S("unbound-z")));
            Assert.Throws<UnknownErrorException>(() => outer.lookupVariable(S("unbound-z")));
        }

        [Fact]
        public void EqualpOnAtomsCompoundsAndSegments()
        {
            Assert.True(new StringAtom("ab").equalp(new StringAtom("ab")));
            Assert.False(new StringAtom("ab").equalp(S("ab")));
            Assert.True(new IntegerAtom(2).equalp(new FloatAtom(2.0)));
            Assert.True(S("q").equalp(S("q")));
            Compound l = Compound.list(S("a"), new StringAtom("b"), Compound.list(new IntegerAtom(1)));
            Assert.True(l.equalp(Compound.list(S("a"), new StringAtom("b"), Compound.list(new IntegerAtom(1)))));
            Assert.False(l.equalp(Compound.list(S("a"), new StringAtom("b"))));
            SegmentAtom seg = new SegmentAtom(l, l.cdr.cdr);
            Assert.True(seg.equalp(Compound.list(S("a"), new StringAtom("b"))));
            Assert.False(Globals.FALSE.equalp(Compound.nil));
        }

        [Fact]
        public void SegmentEndChangesInPlace()
        {
            Compound l = Compound.list(new CharacterAtom('a'), new CharacterAtom('b'), new CharacterAtom('c'));
            SegmentAtom seg = new SegmentAtom(l, l);
            Frame f = PairFrame.nil.addBinding(new Binding(S("seg"), seg));
            Assert.True(seg.isEmpty());
            seg.setEnd(l.cdr.cdr);
            Sexp bound = f.getBinding(S("seg")).firstValue();
            Assert.Equal("(#\\a #\\b)", bound.segmentValue().ToString());
            Assert.Equal("(#\\a #\\b x)", seg.crossAppend(S("x").crossCons(Compound.nil)).ToString());
        }

        [Fact]
        public void MatcherStepBindsFrameOrGivesEmptyStream()
        {
            SchMatcherFuncList fs = new SchMatcherFuncList(new PairMatcher(), null);
            Environment env = new Environment();
            Flowable r = new MatchSchArgs().apply(fs, Compound.list(S("pair"), new IntegerAtom(1), new IntegerAtom(2)), PairFrame.nil, env, null)
                .flatmap(new SchMatcherInternalFunction(S("sch"), fs, null, env));
            Assert.True(r.isSingletonStream());
            Environment matched = env.adjoin(r.getHead());
            Assert.Equal("2", matched.lookupVariable(S("b")).ToString());
            Assert.Same(KStream.theEmptyStream, new MatchSchArgs().apply(fs, Compound.list(S("other"), new IntegerAtom(1)), PairFrame.nil, env, null));
            Assert.Null(WfeHelper.wfeCheckExpression(S("atom")));
        }

        [Fact]
        public void SchThePartMustEqualTheSlotOfTheObject()
        {
            Flowable id = new IdType().apply(new StringAtom("Form1").crossCons(Compound.nil), null, null);
            Frame f = PairFrame.nil.addBinding(new Binding(S("UserTypes"), Compound.nil));
            Compound path = S("IdName").crossCons(Compound.nil);
            Assert.Same(f, SchTheMHelper.matchingSchThe(path, 1, id, new StringAtom("Form1"), f, null));
            Assert.Same(KStream.theEmptyStream, SchTheMHelper.matchingSchThe(path, 1, id, new StringAtom("Form2"), f, null));
            Assert.Same(KStream.theEmptyStream, SchTheMHelper.matchingSchThe(S("NoSlot").crossCons(Compound.nil), 1, id, new StringAtom("Form1"), f, null));
        }

        [Fact]
        public void MethodClausesAreTriedLatestRegisteredFirst()
        {
            Environment env = new Environment();
            env.defineMethod(S("m"), new KeyRule(S("k1"), new StringAtom("first")));
            env.defineMethod(S("m"), new KeyRule(S("k1"), new StringAtom("second")));
            env.defineMethod(S("m"), new KeyRule(S("k2"), new StringAtom("third")));
            Flowable m = env.lookupVariable(S("m"));
            Assert.Equal("\"second\"", m.apply(S("k1").crossCons(Compound.nil), null, null).ToString());
            Assert.Equal("\"third\"", m.apply(S("k2").crossCons(Compound.nil), null, null).ToString());
            Assert.Equal(new[] { "\"second\"", "\"first\"" }, Items(m.apply(S("k1").crossCons(Compound.nil), S("callxoperator"), null)));
            Assert.Throws<OutOfTheLanguageException>(() => m.apply(S("k3").crossCons(Compound.nil), null, null));
            Assert.Same(S("keep"), m.apply(S("k3").crossCons(Compound.nil), S("keep"), null));
        }

        [Fact]
        public void PropertiesRegisteredUnderOneNameAreAllTried()
        {
            Environment env = new Environment();
            env.defineVariable(S("t"), new HeadProperty(S("a")));
            env.defineVariable(S("t"), new HeadProperty(S("b")));
            Assert.True(AMHelper.isType(S("t"), S("a").crossCons(Compound.nil), env, null));
            Assert.True(AMHelper.isType(S("t"), S("b").crossCons(Compound.nil), env, null));
            Assert.False(AMHelper.isType(S("t"), S("c").crossCons(Compound.nil), env, null));
        }

        [Fact]
        public void EvaluateReadsAndRunsSourceText()
        {
            TextProgram p = new TextProgram();
            p.initialize();
            p.evaluate("; a procedure\n(define (twice x) (* 2 x))\n(define r (twice (+ 1 2)))\n(define s (string-append \"n=\" (number->string r)))");
            Assert.Equal("6", p.env.lookupVariable(S("r")).ToString());
            Assert.Equal("n=6", p.env.lookupVariable(S("s")).getHead().toUnquotedString());
            Assert.Same(p.env, Globals.actualenv);
            UnknownErrorException e = Assert.Throws<UnknownErrorException>(() => p.evaluate("(define t 1) (twice"));
            Assert.Contains("Syntax error", e.Message);
            Assert.Throws<UnknownErrorException>(() => p.env.lookupVariable(S("t")));   // nothing of a malformed text runs
            Assert.Throws<UnknownErrorException>(() => p.evaluate("(twice 1 2)"));
        }

        // map-segment maps over one segment or several side by side (up to the shortest); segment-includes? is membership.
        [Fact]
        public void MapSegmentAndSegmentIncludesTakeTheArgumentsOfTheRules()
        {
            TextProgram p = new TextProgram();
            p.initialize();
            p.evaluate("(define one (map-segment (lambda (x) (* 2 x)) (segment 1 2)))\n(define two (map-segment + (segment 1 2 3) (segment 10 20)))\n" +
                "(define yes (segment-includes? 20 (segment 10 20)))\n(define no (segment-includes? 5 (segment 10 20)))");
            Assert.Equal("@(2 4)", p.env.lookupVariable(S("one")).ToString());
            Assert.Equal("@(11 22)", p.env.lookupVariable(S("two")).ToString());
            Assert.Same(Globals.TRUE, p.env.lookupVariable(S("yes")));
            Assert.Same(Globals.FALSE, p.env.lookupVariable(S("no")));
        }

        [Fact]
        public void HashTableAndListBuiltinsTakeTheArgumentsOfTheRules()
        {
            TextProgram p = new TextProgram();
            p.initialize();
            p.evaluate("(define h (hash-table-equal (list* \"a\" 1) (list* \"b\" (cons 2 '()))))\n(puthash \"c\" h 3)\n" +
                "(define r (cons (gethash \"a\" h) (cons (gethash \"b\" h) (cons (gethash \"c\" h) '()))))\n" +
                "(define missing (null? (gethash \"zz\" h)))\n(define present (null? (gethash \"a\" h)))");
            Assert.Equal("(1 2 3)", p.env.lookupVariable(S("r")).ToString());   // entries (key value); puthash takes key, table, value
            Assert.Same(Globals.TRUE, p.env.lookupVariable(S("missing")));    // gethash gives nil for a missing key
            Assert.Same(Globals.FALSE, p.env.lookupVariable(S("present")));
            Flowable isDefined = p.env.lookupVariable(S("defined?"));
            Environment inner = p.env.adjoin(PairFrame.nil.addBinding(new Binding(S("only-inner"), Globals.TRUE)));
            Assert.Same(Globals.TRUE, isDefined.apply(Compound.list(new QuotedAtom(S("only-inner")), (Sexp)inner.optimize()), null, p.globals));
            Assert.Same(Globals.FALSE, isDefined.apply(Compound.list(new QuotedAtom(S("only-inner")), (Sexp)p.env.optimize()), null, p.globals));
        }

        [Fact]
        public void LoadCompiledRunsTheMainclassInTheEnvironment()
        {
            Globals g = new Globals();
            g.reinitializeKablok();
            Environment env = g.THE_USER_ENVIRONMENT;
            Flowable load = env.lookupVariable(S("load-compiled"));
            Assert.Same(Globals.TRUE, load.apply(new StringAtom("Preprocess:Preprocess").crossCons(Compound.nil), null, g));
            Assert.Throws<UnknownErrorException>(() => env.lookupVariable(S("*command-line-arguments*")));
            string path = typeof(KablokTests).Assembly.Location;
            load.apply(new StringAtom(path + ":Kablok.Tests.Loaded").crossCons(Compound.nil), null, g);
            Assert.Equal("\"loaded\"", env.lookupVariable(S("loaded-marker")).ToString());
            Assert.Throws<UnknownErrorException>(() => load.apply(new StringAtom("Preprocess:No.Such").crossCons(Compound.nil), null, g));
        }
    }

    class TextProgram : MainBase { }
}

namespace Kablok.Tests.Loaded
{
    public class mainclass : MainBase
    {
        public override Flowable mainmethod(SegmentAtom args)
        {
            return env.defineVariable(SymbolTable.getSymbol("loaded-marker"), new StringAtom("loaded"));
        }
    }
}

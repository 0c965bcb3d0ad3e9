/*
 * Sets up a program environment and supplies a closure type used inside it.
 * FormsKernelFile.initialize first runs DefineBaseVariables, which binds a few base names and then
 * applies a variable that must already exist. It then binds a run of closures and pattern
 * constructors under symbols, forcing each result before the next step. SegmentFile.initialize
 * only applies the variable named "segment". ClosureStream is one closure class whose closureid
 * picks one of four bodies: apply matches the argument list against a fixed shape, binds the parts
 * as names on top of the captured environment and calls looked-up operators with them, and on a
 * failed match it falls back to a check on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq {
    using System;
    using System.Runtime.CompilerServices;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    /// <summary>
    /// Fills an environment with bindings in a fixed order; initialize is the entry point and calls
    /// DefineBaseVariables itself.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class FormsKernelFile : Zenletia.Kablok.Runtime.utils.FileBase {
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The base bindings and the stream from applying m10458 are forced here, so they are
            // complete before any closure below is bound.
            DefineBaseVariables(env, globals).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.z110459, (Flowable)(new QueryClosure(3, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.m10486, (Flowable)(new StreamClosure(0, env, globals))))).forceAllSolutions();
            // Pattern constructors register through their own Register calls rather than
            // defineVariable, placed between the closure definitions in this fixed order.
            ThreePartPatternConstructor.Register(Symbols.m10542, env, globals).forceAllSolutions();
            EmptyPatternConstructor.Register(Symbols.m10554, env, globals).forceAllSolutions();
            NilPatternConstructor.Register(Symbols.m10566, env, globals).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.z110567, (Flowable)(new StreamClosure(2, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.z110579, (Flowable)(new StreamClosure(3, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.z110579, (Flowable)(new PatternMatchClosure(0, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.z110579, (Flowable)(new PatternMatchClosure(1, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.z110657, (Flowable)(new PatternMatchClosure(2, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.m10696, (Flowable)(new PatternMatchClosure(3, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.z110903, (Flowable)(new RuleClosure(0, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.z110953, (Flowable)(new RuleClosure(1, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.z110975, (Flowable)(new RuleClosure(2, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.m11014, (Flowable)(new RuleClosure(4, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.m11028, (Flowable)(new LogicRuleClosure(0, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.m11036, (Flowable)(new LogicRuleClosure(1, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.z111059, (Flowable)(new LogicRuleClosure(2, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.m11080, (Flowable)(new LogicRuleClosure(3, env, globals))))).forceAllSolutions();
            // The return value is fixed at 1 and does not reflect what the definitions produced.
            return 1;
        }
        /// <summary>
        /// Binds m10428 and two closures under m10430, then applies the variable m10458 with an
        /// empty argument list and a null exp. It returns that stream unforced, so the caller
        /// decides when it runs; m10458 must already be resolvable in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBaseVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Sexp)(env.defineVariable(Symbols.m10428, (Flowable)(FormStateAtoms.EmptyString)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.m10430, (Flowable)(new QueryClosure(0, env, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.m10430, (Flowable)(new QueryClosure(1, env, globals))))).forceAllSolutions();
            return env.lookupVariable(Symbols.m10458).apply(Compound.nil, (Flowable)(null), globals);
        }
        public FormsKernelFile() {
            return;
        }
    }
}
namespace Zenletia.VBUpgrade.Interpreter.Segments {
    using System;
    using System.Runtime.CompilerServices;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    /// <summary>
    /// Holds the symbol that SegmentFile looks up, interned once when the class is first used.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class SegmentSymbols {
        public SegmentSymbols() {
            return;
        }
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    }
    /// <summary>
    /// Has no members besides its constructor.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class SegmentAtoms {
        public SegmentAtoms() {
            return;
        }
    }
    /// <summary>
    /// Runs one call: the variable named "segment" must already be bound in env. It is applied with
    /// an empty argument list, its stream is forced, and 1 is returned whatever the outcome.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class SegmentFile : Zenletia.Kablok.Runtime.utils.FileBase {
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SegmentSymbols.SegmentSymbol).apply(Compound.nil, (Flowable)(null), globals).forceAllSolutions();
            return 1;
        }
    }
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_hfofsbm_mtq {
    using System;
    using System.Runtime.CompilerServices;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    /// <summary>
    /// Dispatches on closureid to one of four match-then-apply pairs. Each Match method returns a
    /// frame of bindings or KStream.theEmptyStream, and each Apply method reads those bindings back
    /// from the adjoined environment by symbol.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class ClosureStream : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts exactly one argument, which it checks by requiring a non-nil list whose cdr is
        /// nil. For example, args (a) binds X to a, while () or (a b) return the empty stream,
        /// which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleX(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((Sexp)exp) != Compound.nil && ((Sexp)exp.cdr) == Compound.nil)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.XSymbol, exp.car));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Looks up X, wraps it as a one-element list with crossCons onto nil, and passes it to
        /// ResultArrow. That result, wrapped the same way, becomes the sole argument to
        /// DotWithBang.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDotWithBang(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KnownSymbols.DotWithBangSymbol).apply(env.lookupVariable(KnownSymbols.ResultArrowSymbol).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Accepts exactly two arguments, using Length() == 2. For example, args (a b) bind X to a
        /// and Y to b; one or three arguments return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXAndY(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.XSymbol, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.YSymbol, exp.car));
                exp = exp.cdr;
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls DotBang with two arguments. The first is ResultArrow applied to X. The second
        /// depends on IsString applied to Y: if the head of that result is Globals.FALSE, Y goes
        /// through ResultArrow, otherwise through Id. So a string Y reaches DotBang via Id and
        /// anything else via ResultArrow.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDotBang(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KnownSymbols.DotBangSymbol).apply(env.lookupVariable(KnownSymbols.ResultArrowSymbol).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(((((Sexp)(env.lookupVariable(KnownSymbols.IsStringSymbol).apply(env.lookupVariable(KnownSymbols.YSymbol).crossCons(Compound.nil), null, globals).getHead())) == ((Sexp)Globals.FALSE) ? env.lookupVariable(KnownSymbols.ResultArrowSymbol).apply(env.lookupVariable(KnownSymbols.YSymbol).crossCons(Compound.nil), null, globals) : env.lookupVariable(KnownSymbols.IdSymbol).apply(env.lookupVariable(KnownSymbols.YSymbol).crossCons(Compound.nil), null, globals))).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same one-argument check as MatchSingleX, but the single argument is bound to Obj instead
        /// of X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleObj(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((Sexp)exp) != Compound.nil && ((Sexp)exp.cdr) == Compound.nil)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ObjSymbol, exp.car));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls Seq with an empty argument list. Obj is bound in env at this point but is not
        /// passed explicitly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySeq(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KnownSymbols.SeqSymbol).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Two-argument match binding Obj to the first element and Statement to the second. For
        /// example, (o s) gives Obj=o and Statement=s.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjAndStatement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ObjSymbol, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.StatementSymbol, exp.car));
                exp = exp.cdr;
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls With with a two-element list: ResultArrow applied to Obj, then ResultArrow applied
        /// to Statement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWith(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KnownSymbols.WithSymbol).apply(env.lookupVariable(KnownSymbols.ResultArrowSymbol).apply(env.lookupVariable(KnownSymbols.ObjSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.ResultArrowSymbol).apply(env.lookupVariable(KnownSymbols.StatementSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Selects the body apply runs: 3 for the X form, 2 for X and Y, 1 for Obj, 0 for Obj and
        /// Statement. It is set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only env reaches the base class, which is why getcopy can pass
        /// null for it.
        /// </summary>
        public ClosureStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Matches args for the chosen closureid; on success it runs the paired Apply in an
        /// environment extended by the match frame and returns that stream. On failure, exp decides
        /// the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempFlow = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            bool condition;
            switch (closureid) {
                case 3:
                    // A non-empty match result holds the frame; its head is cast back to Frame and
                    // adjoined to the captured env, so the Apply method's lookups of X and the
                    // other names find these arguments.
                    tempFlow = this.MatchSingleX(args, this.env, globals);
                    condition = ((Sexp)tempFlow) == KStream.theEmptyStream;
                    if (!condition) {
                        result = this.ApplyDotWithBang((this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Sexp)tempFlow).getHead())))))), globals);
                    }
                    break;
                case 2:
                    tempFlow = this.MatchXAndY(args, this.env, globals);
                    condition = ((Sexp)tempFlow) == KStream.theEmptyStream;
                    if (!condition) {
                        result = this.ApplyDotBang((this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Sexp)tempFlow).getHead())))))), globals);
                    }
                    break;
                case 1:
                    tempFlow = this.MatchSingleObj(args, this.env, globals);
                    condition = ((Sexp)tempFlow) == KStream.theEmptyStream;
                    if (!condition) {
                        result = this.ApplySeq((this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Sexp)tempFlow).getHead())))))), globals);
                    }
                    break;
                case 0:
                    tempFlow = this.MatchObjAndStatement(args, this.env, globals);
                    condition = ((Sexp)tempFlow) == KStream.theEmptyStream;
                    if (!condition) {
                        result = this.ApplyWith((this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Sexp)tempFlow).getHead())))))), globals);
                    }
                    break;
            }
            // Reached with no match, for example when args (a b) are given to id 3, or (a) to id
            // 2.
            condition = ((Sexp)tempFlow) != KStream.theEmptyStream;
            if (!condition) {
                // When exp is CallXOperatorSymbol, the failed match yields the empty stream
                // instead of an error.
                condition = ((Sexp)exp) != KnownSymbols.CallXOperatorSymbol;
                if (!condition) {
                    result = KStream.theEmptyStream;
                }
                else {
                    // Any other symbol exp is returned unchanged as the result.
                    condition = !(exp is SymbolAtom);
                    if (!condition) {
                        result = exp;
                    }
                    else {
                        // A non-symbol exp with unmatched arguments raises
                        // OutOfTheLanguageException carrying exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a new closure with the same closureid that captures the given env instead of this
        /// one's.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ClosureStream(this.closureid, env, null);
        }
    }
}

/*
 * Implements a translation rule that rewrites an assignment between two values when both are typed
 * as VB strings. FactTypeConstructor matches a two-argument fact, binds its arguments to VarA and
 * VarB, and registers two LogicClosureAtom methods in its environment. The closure with id 1 looks
 * up both operand types through the symbol table and stores them in TypeVarA and TypeVarB. It then
 * tests them with HasSolution, FindMatch and CheckArity. On success it builds an assignment whose
 * right side calls the VbRSetMethod and VbLenMethod helpers. Otherwise it builds a sequence
 * holding a logged warning, a remarked call and a not-supported statement.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
    
    [System.SerializableAttribute()]
    public class LogicClosureAtom : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the behaviour of apply: 0 runs EmptyResult and 1 runs SolveQuery. No other value
        /// has a case, so any other id leaves the result at its default.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Runs the body only when called with no arguments, on the closure environment extended by
        /// the head of an empty frame. Any other arguments set exp3 to the empty stream, which
        /// sends control to the fallback below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retorno = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp3 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
                switch (closureid) {
                    case 1:
                        // Both ids accept only the nil argument list, so a call such as (GetStr)
                        // runs the body while (GetStr x) does not.
                        if ((args == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                            exp3 = Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            retorno = SolveQuery(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)(exp3).getHead()), globals);
                        }
                        else {
                            exp3 = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    case 0:
                        if ((args == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                            exp3 = Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            retorno = EmptyResult(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)(object)(exp3).getHead()), globals);
                        }
                        else {
                            exp3 = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                }
                // exp3 is the empty stream only on the wrong-arguments path, because the success
                // path sets it to PairFrame.nil.
                if ((exp3 == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // The CallXOperator marker yields no solution rather than an error.
                    if ((exp == (MigrationSymbols.CallXOperator))) {
                        retorno = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        // A plain symbol is returned as it is, unevaluated.
                        retorno = exp;
                    }
                    else {
                        // Any other expression is outside what this closure handles, so an
                        // exception is raised instead of returning.
                        throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
                return retorno;
        }
        
        /// <summary>
        /// The globals argument is not stored or used here; only the environment reaches the base
        /// class.
        /// </summary>
        public LogicClosureAtom(int cid, Kablok.Runtime.evaluator.environments.Environment global, Globals globals) : 
                base(global) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Copies keep the same closureid but are bound to the given environment.
        /// </summary>
        public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env) {
            return new LogicClosureAtom(closureid, env, null);
        }
        
        /// <summary>
        /// The GetStr method ignores its environment and always yields the shared empty string
        /// atom.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return SexpressionAtoms.EmptyString;
        }
        
        /// <summary>
        /// The two defineVariable calls must run before HasSolution, because HasSolution reads
        /// TypeVarA and TypeVarB. forceAllSolutions makes each type lookup evaluate fully at that
        /// point.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable SolveQuery(Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            ((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TypeVarA, Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply((env.lookupVariable(MigrationSymbols.VarA).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            ((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TypeVarB, Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply((env.lookupVariable(MigrationSymbols.VarB).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // Taken when both operand types are VB strings, as decided through HasSolution.
            if ((HasSolution(env, globals).getHead() != Kablok.Runtime.evaluator.Globals.FALSE)) {
                // The single-element name lists are built on first use and cached in static
                // SexpressionAtoms slots, so later calls reuse the same Compound.
                Compound rsetName = SexpressionAtoms.CompoundSlot06;
                if (rsetName == null) {
                    rsetName = new Compound((Sexp)SexpressionAtoms.VbRSetMethod, Compound.nil);
                    SexpressionAtoms.CompoundSlot06 = rsetName;
                }
                Compound lenName = SexpressionAtoms.CompoundSlot09;
                if (lenName == null) {
                    lenName = new Compound((Sexp)SexpressionAtoms.VbLenMethod, Compound.nil);
                    SexpressionAtoms.CompoundSlot09 = lenName;
                }
                Flowable target = env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarA).crossCons(Compound.nil), null, globals);
                Flowable rsetId = env.lookupVariable(MigrationSymbols.IdKeyword).apply(rsetName, null, globals);
                Flowable source = env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarB).crossCons(Compound.nil), null, globals);
                Flowable lenId = env.lookupVariable(MigrationSymbols.IdKeyword).apply(lenName, null, globals);
                // Builds a call of the length helper on VarA's result. That result is computed
                // again here, not taken from target.
                Flowable lenCall = env.lookupVariable(MigrationSymbols.FuncallKeyword).apply(lenId.crossCons(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarA).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                Flowable rsetCall = env.lookupVariable(MigrationSymbols.FuncallKeyword).apply(rsetId.crossCons(source.crossCons(lenCall.crossCons(Compound.nil))), null, globals);
                // The resulting shape is Assign(target, Funcall(RSet, source, Funcall(Len,
                // target))).
                return env.lookupVariable(MigrationSymbols.AssignKeyword).apply(target.crossCons(rsetCall.crossCons(Compound.nil)), null, globals);
            }
            // This condition tests the head of Globals.TRUE rather than a computed value, so it is
            // reached when the string check above fails.
            if ((((Kablok.Runtime.parser.sexpressions.Sexp)(Kablok.Runtime.evaluator.Globals.TRUE)).getHead() != Kablok.Runtime.evaluator.Globals.FALSE)) {
                Compound rsetKeyword = SexpressionAtoms.CompoundSlot07;
                if (rsetKeyword == null) {
                    rsetKeyword = new Compound((Sexp)SexpressionAtoms.RSetKeyword, Compound.nil);
                    SexpressionAtoms.CompoundSlot07 = rsetKeyword;
                }
                // Logs the diagnostic for this statement, with the RSet keyword as its argument,
                // and keeps the returned node so it becomes the first element of the sequence.
                Flowable warning = env.lookupVariable(MigrationSymbols.LogAndGetEwi).apply(env.lookupVariable(MigrationSymbols.LogmEliminateUdtAssignmentUsingLset).crossCons(((Sexp)SexpressionAtoms.RSetKeyword).crossCons(Compound.nil)), null, globals);
                Flowable rsetId = env.lookupVariable(MigrationSymbols.IdSymbolPrefixed).apply(rsetKeyword, null, globals);
                // Each operand is resolved with the WithoutMapSlot option and then wrapped by
                // ResArrowBack before becoming a parameter.
                Flowable targetParam = env.lookupVariable(MigrationSymbols.ResArrowBack).apply(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarA).crossCons(env.lookupVariable(MigrationSymbols.WithoutMapSlot).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                Flowable sourceParam = env.lookupVariable(MigrationSymbols.ResArrowBack).apply(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarB).crossCons(env.lookupVariable(MigrationSymbols.WithoutMapSlot).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                Flowable parameters = env.lookupVariable(MigrationSymbols.ParamSymbol).apply(targetParam.crossCons(sourceParam.crossCons(Compound.nil)), null, globals);
                Flowable call = env.lookupVariable(MigrationSymbols.CallSymbol).apply(rsetId.crossCons(parameters.crossCons(Compound.nil)), null, globals);
                Flowable remark = env.lookupVariable(MigrationSymbols.RemKeyword).apply(env.lookupVariable(MigrationSymbols.PretranslatedKeyword).apply(call.crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
                Flowable notSupported = env.lookupVariable(MigrationSymbols.PretranslatedKeyword).apply(env.lookupVariable(MigrationSymbols.GenerateNotSupportedStatement).apply(rsetKeyword, null, globals).crossCons(Compound.nil), null, globals);
                // Emits, in order, the warning, a remark holding the pretranslated call, and the
                // pretranslated not-supported statement.
                return env.lookupVariable(MigrationSymbols.SeqKeyword).apply(warning.crossCons(remark.crossCons(notSupported.crossCons(Compound.nil))), null, globals);
            }
            // Reached only if neither branch above returns.
            return Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Builds an EPair of the two stored types and reports TRUE when FindMatch gives anything
        /// other than the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable HasSolution(Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Sexp pair = env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.TypeVarA).crossCons(env.lookupVariable(MigrationSymbols.TypeVarB).crossCons(Compound.nil)), null, globals).getHead();
            Frame frame = PairFrame.nil;
            if (FindMatch(pair, frame, env, globals) != KStream.theEmptyStream) {
                return Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        public Kablok.Runtime.evaluator.streams.Flowable FindMatch(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Returns null unless exp is a compound headed by the EPair functor, in which case its
            // argument list is checked next.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.EPair);
            if (exp != null) {
                return CheckArity(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds by returning the incoming frame unchanged. For example, a list of two VB string
        /// types returns cframe, while three elements or a non-string first element yields the
        /// empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable CheckArity(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp.Length() != 2) {
                return KStream.theEmptyStream;
            }
            // The first element is checked before stepping to the second through cdr.
            if (!AMHelper.isType(MigrationSymbols.VbStringType, exp.car, env, globals)) {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!AMHelper.isType(MigrationSymbols.VbStringType, exp.car, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
    }
    
    /// <summary>
    /// Type constructor for the fact that carries the two operands of the assignment. It
    /// pattern-matches fact arguments and provides the GetStr and ToRes methods.
    /// </summary>
    [System.SerializableAttribute()]
    public class FactTypeConstructor : Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds functor in env to a new constructor. The constructor itself also binds
        /// VbAssignment in the same environment.
        /// </summary>
        public static Kablok.Runtime.evaluator.streams.Flowable DefineFactType(Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return env.defineVariable(functor, new FactTypeConstructor(env, globals));
        }
        
        public override void execbody(Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // The guard keeps the two methods from being defined again on an environment that is
            // already initialized.
            if (!env.IsInitialized()) {
                env.defineMethod(MigrationSymbols.GetStr, new LogicClosureAtom(0, env, globals));
                env.defineMethod(MigrationSymbols.ToRes, new LogicClosureAtom(1, env, globals));
            }
        }
        
        /// <summary>
        /// Accepts exactly two arguments and returns a frame binding VarA to the first and VarB to
        /// the second. For example, (x y) gives VarA=x and VarB=y, while (x) or (x y z) gives the
        /// empty stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                {
                    frame_match = frame_match.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.VarA, exp.car));
                    exp = exp.cdr;
                    frame_match = frame_match.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.VarB, exp.car));
                    exp = exp.cdr;
                    return frame_match;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public FactTypeConstructor(Kablok.Runtime.evaluator.environments.Environment e, Globals g) : 
                base(MigrationSymbols.RsetMarker) {
            env = e;
            globals = g;
            // The type is set to VbAssignment, while the base receives RsetMarker.
            this.type = MigrationSymbols.VbAssignment;
            // Registering itself under VbAssignment makes this constructor reachable by that
            // symbol in e, besides any functor name from DefineFactType.
            e.defineVariable(MigrationSymbols.VbAssignment, this);
        }
    }
}

/*
 * Defines two closure types whose behaviour is chosen by an integer closure id, plus a pattern
 * matcher nested in ConditionalAtom. For each id, apply first runs a binder that checks the
 * argument list and returns either a new Frame or KStream.theEmptyStream. On a frame, apply
 * adjoins it to the captured env and runs the matching body with that extended environment. On the
 * empty stream, apply falls back to a shared rule that maps exp to the empty stream, to exp
 * itself, or to an OutOfTheLanguageException. SyntaxClosure bodies create further SyntaxClosure
 * instances over their own extended env, which lets later bodies read the bindings that earlier
 * binders added.
 */
using System;


using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
    public partial class ConditionalAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Resumes a suspended step chosen by label, casting the saved state slots back to their
        /// types. Labels 12, 11, 9, 8, 5 and 0 take their Frame from arg and read state[0..2].
        /// Labels 13, 7 and 6 read five slots. Labels 10 and 1 read four slots and ignore arg.
        /// Labels 3 and 2 treat arg as the Sexp to process. A label outside 0 to 13 returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Stays null unless a case assigns it, so an unmatched label yields null rather than
            // an empty stream.
            Flowable __result = null;
            switch (label)
            {
                // Passes the cdr of the Compound in state[0], so the callee starts at that list's
                // second element; labels 7 and 6 do the same.
                case 13:
                    __result = ExpandAllSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Compound) (state[0])).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
                    break;
                case 12:
                    __result = ExpandList((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 11:
                    __result = AddSegmentBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 10:
                    __result = MatchEntry((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
                    break;
                case 9:
                    __result = BeginTailBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 8:
                    __result = EvaluateOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 7:
                    __result = ProcessRestClauses((Compound) ((Compound) (state[0])).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
                    break;
                case 6:
                    __result = ProcessRestForms((Compound) ((Compound) (state[0])).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
                    break;
                case 5:
                    __result = EvaluateHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 4:
                    // Acts as a guard: any arg other than Globals.FALSE passes through the
                    // Flowable saved in state[0], and FALSE yields the empty stream. For example,
                    // TRUE returns state[0] unchanged.
                    if (arg != Globals.FALSE)
                        __result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 3:
                    __result = ReduceCondition((Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Globals) state[1]);
                    break;
                case 2:
                    __result = SimplifyCondition((Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Globals) state[1]);
                    break;
                case 1:
                    __result = DispatchMatch((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
                    break;
                case 0:
                    __result = ExpandListSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
            }
            return __result;
        }

        /// <summary>
        /// Selects which binder and body pair apply runs; getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the id and, through the base constructor, the
        /// environment are kept.
        /// </summary>
        public ConditionalAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Binds args with the binder for this id, and if a frame comes back, runs the body in env
        /// extended by that frame. An id other than 0 to 3 leaves both temporaries null, so the
        /// method returns null without reaching the fallback.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable tempReturn = null;
            Flowable tempFlowable = null;
            {
                switch (this.closureid)
                {
                    case 3:
                        tempFlowable = ValidateSingleArgument(args, env, globals);
                        if (tempFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            // The binder's frame is taken as the Flowable's head and adjoined to
                            // the captured env, so the body sees the new bindings on top of the
                            // closure's environment.
                            tempReturn = SetUpEnvironment(env.adjoin(((Frame) (tempFlowable.getHead()))), globals);
                        }
                        break;
                    case 2:
                        tempFlowable = BindFirstArgument(args, env, globals);
                        if (tempFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            tempReturn = RunExpansion(env.adjoin(((Frame) (tempFlowable.getHead()))), globals);
                        }
                        break;
                    case 1:
                        tempFlowable = BindSingleArgument(args, env, globals);
                        if (tempFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            tempReturn = AssignLookupResult(env.adjoin(((Frame) (tempFlowable.getHead()))), globals);
                        }
                        break;
                    case 0:
                        tempFlowable = BindTwoArguments(args, env, globals);
                        if (tempFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            tempReturn = ApplyRule(env.adjoin(((Frame) (tempFlowable.getHead()))), globals);
                        }
                        break;
                }
                // Runs only when a binder rejected the arguments. If exp is the catalog symbol
                // m82258, the result is the empty stream. Any other symbol atom is returned as the
                // result, and every remaining exp is thrown inside an OutOfTheLanguageException.
                if (tempFlowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    if (exp == SymbolCatalog.m82258)
                        tempReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                        tempReturn = exp;
                    else
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return tempReturn;
        }

        /// <summary>
        /// Rebuilds the closure with the same id over a different environment and passes null for
        /// globals, which the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {return new ConditionalAtom(closureid, env, null);}

        /// <summary>
        /// Matches a form whose functor passes WfeHelper's check against z183875 and whose rest is
        /// exactly two elements, the first equal to KnownSymbols.ZeroValue. On success it returns
        /// cframe extended with one binding; otherwise it returns the empty stream.
        /// </summary>
        [Serializable()]
        public class SingleBindingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public SingleBindingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }

            /// <summary>
            /// Uses the expression returned by the functor check, not the original, and hands its
            /// cdr (the operands) to MatchBindingForm. A null from the check means no match.
            /// </summary>
            public Flowable MatchWrappedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.z183875)) != null)
                {
                    return MatchBindingForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe , env, globals);
                } 
                else 
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Expects the operand list to have two elements. For example, operands (ZeroValue X)
            /// produce cframe plus m83872 bound to X. Operands (Other X) or a three-element list
            /// produce the empty stream.
            /// </summary>
            public Flowable MatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (exp.Length() == 2)
                {
                    // Compares with equalp, so the first operand must be value-equal to ZeroValue,
                    // not merely the same reference.
                    if (exp.car.equalp(KnownSymbols.ZeroValue) == false)
                        return KStream.theEmptyStream;
                    exp = exp.cdr;
                    // Binds the second operand to m83872. addBinding returns the frame to keep, so
                    // the assignment back to cframe is required.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m83872, exp.car));
                    exp = exp.cdr;
                    return cframe;
                } 
                else 
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Entry point used by the matcher framework; the env argument passed here takes
            /// precedence over the stored field.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
                return MatchWrappedExpression(exp, cframe, env, globals);
            }
        }

    }

    /// <summary>
    /// Five bodies, selected by ids 0 to 4. Ids 4, 2 and 1 each take exactly one argument and bind
    /// it. Ids 3 and 0 accept only an empty argument list.
    /// </summary>
    [Serializable()]
    public class SyntaxClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Evaluates a condition for its effects only, forcing the result and discarding it. If
        /// m83582's head is FALSE, the inner value is FALSE, so the outer choice is TRUE and
        /// z183657 is never called. Otherwise m83658 is applied to m82488, and only a non-FALSE
        /// head from that call leads to z183657 being applied to z183641. The method then forces an
        /// executing call and returns z182619 applied to a new id-4 closure and z183641, without
        /// forcing that result.
        /// </summary>
        public Flowable RunBranchCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((env.lookupVariable(SymbolCatalog.m83582).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.m83658).apply(env.lookupVariable(SymbolCatalog.m82488).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolCatalog.z183657).apply(env.lookupVariable(SymbolCatalog.z183641).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // Wraps the value of z183587 with the_sexecuting under z183659 and applies it to the
            // two-element list (m82488 z183641). forceAllSolutions makes its effects happen before
            // the return step.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z183659, env.lookupVariable(SymbolCatalog.z183587)).apply(env.lookupVariable(SymbolCatalog.m82488).crossCons(env.lookupVariable(SymbolCatalog.z183641).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The id-4 closure captures this env, so when it runs later, DefineAndApply can still
            // read m82488 from this scope.
            return env.lookupVariable(SymbolCatalog.z182619).apply(new SyntaxClosure(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z183641).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Accepts a list of exactly one element: non-nil with a nil cdr. For example, args (v)
        /// give a fresh frame binding m82236 to v, while () or (a b) give the empty stream.
        /// </summary>
        public Flowable MakeArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame tempReturn = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Checking the cdr against nil rejects lists with two or more elements. Checking exp
            // first rejects the empty list.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {tempReturn = tempReturn.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82236, exp.car));
                return tempReturn;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Defines z183661 in env as m83662 applied to the m82236 binding from MakeArgumentFrame,
        /// then forces that definition. It then returns z183663 applied to (z183661 m82488), where
        /// m82488 comes from the environment captured when the closure was created.
        /// </summary>
        public Flowable DefineAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp) env.defineVariable(SymbolCatalog.z183661, env.lookupVariable(SymbolCatalog.m83662).apply(env.lookupVariable(SymbolCatalog.m82236).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Reads z183661 back through env, so it sees the definition made on the previous line.
            return env.lookupVariable(SymbolCatalog.z183663).apply(env.lookupVariable(SymbolCatalog.z183661).crossCons(env.lookupVariable(SymbolCatalog.m82488).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Same one-argument rule as MakeArgumentFrame, but the single argument is bound to z182883
        /// instead.
        /// </summary>
        public Flowable MakeValueFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame tempReturn = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {tempReturn = tempReturn.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182883, exp.car));
                return tempReturn;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes a new id-2 closure, together with z183641, to z182241. The new closure captures
        /// this env, which includes the z182883 binding from MakeValueFrame, and EvaluateWithHead
        /// later reads that binding.
        /// </summary>
        public Flowable ApplyLoopBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.z182241).apply(new SyntaxClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z183641).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Identical rule and binding name to MakeArgumentFrame: one argument, bound to m82236. It
        /// is used for id 2.
        /// </summary>
        public Flowable MakeExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame tempReturn = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {tempReturn = tempReturn.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82236, exp.car));
                return tempReturn;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Combines two binding levels. m82236 comes from this closure's own frame and is wrapped
        /// by the_sexecuting under m83308. z182883 comes from the enclosing id-1 closure's frame
        /// and is passed as the sole argument.
        /// </summary>
        public Flowable EvaluateWithHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m83308, env.lookupVariable(SymbolCatalog.m82236)).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Ignores env and returns KnownSymbols.EmptyString as the result for id 0.
        /// </summary>
        public Flowable ReturnUnspecified(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return KnownSymbols.EmptyString;
        }

        /// <summary>
        /// Chooses the binder and body in apply; it is copied by getcopy and set by the bodies that
        /// create id-2 and id-4 closures.
        /// </summary>
        public int closureid = 0;
        public SyntaxClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Same binder, adjoin and fallback pattern as ConditionalAtom.apply. Ids 3 and 0 skip the
        /// binder and test args for nil directly. An id outside 0 to 4 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable tempReturn = null;
            Flowable tempFlowable = null;
            {
                switch (this.closureid)
                {
                    // The case order in this switch is not numeric; each id is matched
                    // independently.
                    case 4:
                        tempFlowable = MakeArgumentFrame(args, env, globals);
                        if (tempFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            tempReturn = DefineAndApply(env.adjoin(((Frame) (tempFlowable.getHead()))), globals);
                        }
                        break;
                    case 2:
                        tempFlowable = MakeExpressionFrame(args, env, globals);
                        if (tempFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            tempReturn = EvaluateWithHead(env.adjoin(((Frame) (tempFlowable.getHead()))), globals);
                        }
                        break;
                    case 3:
                        // With no arguments, the empty PairFrame.nil stands in for the binder's
                        // frame, so the body's env gains no new bindings. Any argument at all
                        // sends control to the fallback.
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            tempFlowable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            tempReturn = RunBranchCondition(env.adjoin(((Frame) (tempFlowable.getHead()))), globals);
                        }
                        else
                        {
                            tempFlowable = KStream.theEmptyStream;
                        }
                        break;
                    case 1:
                        tempFlowable = MakeValueFrame(args, env, globals);
                        if (tempFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            tempReturn = ApplyLoopBody(env.adjoin(((Frame) (tempFlowable.getHead()))), globals);
                        }
                        break;
                    case 0:
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            tempFlowable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            tempReturn = ReturnUnspecified(env.adjoin(((Frame) (tempFlowable.getHead()))), globals);
                        }
                        else
                        {
                            tempFlowable = KStream.theEmptyStream;
                        }
                        break;
                }
                // The fallback is identical to ConditionalAtom's: m82258 gives the empty stream,
                // other symbols are returned, and anything else is thrown.
                if (tempFlowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    if (exp == SymbolCatalog.m82258)
                        tempReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                        tempReturn = exp;
                    else
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return tempReturn;
        }

        /// <summary>
        /// Copies keep the id but use the given environment, so bindings read by the bodies are
        /// resolved against the new env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {return new SyntaxClosure(closureid, env, null);}
    }

}

/*
 * Implements six curried rule closures, chosen by closureid, that match argument s-expressions
 * into binding frames and build rewritten expressions from those bindings. Closures 0, 2 and 4
 * check their argument count, bind the arguments into a frame, adjoin it to their environment and
 * return closure 1, 3 or 5 over that environment. Closures 1, 3 and 5 take one Expression and try
 * a fixed order of shapes against it, each recognised by WfeHelper.wfeFunctorCheckExpression with
 * a MappingSymbols functor such as AmpEquals, AmpDot, AmpCall, AmpId or AmpParamList. The first
 * shape that matches feeds operators looked up in the environment. A matcher returns a frame on
 * success and KStream.theEmptyStream on failure. Multi-step shapes are chained through flatmap and
 * interleave with numbered continuations, which call routes back into this class together with a
 * state array holding the remaining list, frame, environment and globals.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures18
{
    /// <summary>
    /// A ClosureAtom whose behaviour is selected by closureid, so one class holds the matching code
    /// for all six closures. It is also passed as the DelayedCallInterface target of every
    /// GenericInternalFunction and GenericPromise it creates. For that reason, call must keep a
    /// case for each label used in those constructions, and the state layout of that case must
    /// match the array the building method fills.
    /// </summary>
    [System.Serializable]
    public class RuleClosure5 : ClosureAtom
    {
        /// <summary>
        /// Selects the branch apply runs. Ids 0, 2 and 4 bind their arguments and return closure 1,
        /// 3 or 5 respectively. Ids 1, 3 and 5 bind one Expression and rewrite it. No case of apply
        /// handles any other value. getcopy carries this value over to the copy, so a copied
        /// closure keeps its role.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env reaches the base class and cid picks the branch. The globals argument is
        /// accepted but not stored, so getcopy can pass null for it. CreateFirstClosure,
        /// CreateThreeArgClosure, CreateStepClosure and getcopy all build instances through this
        /// constructor.
        /// </summary>
        public RuleClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds args into a fresh frame with the binder for this closureid. When the binder
        /// returns something other than theEmptyStream, the captured env is extended with the frame
        /// through adjoin, and the follow-up method for that id produces retval. Every result is
        /// compared by reference with KStream.theEmptyStream, the single failure value used
        /// throughout the class. For example, closure 2 applied to (n o r) binds NewFieldName=n,
        /// OriginalType=o and ReplacedType=r, then returns a closure 3 whose env holds those three
        /// bindings.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // retval stays null unless a case below or the failure handling after the switch
            // assigns it. cframe keeps the binder's result so that check can tell whether the
            // arguments fitted.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            switch (closureid)
            {
                // Closure 5 takes exactly one argument, bound as Expression. Its env was captured
                // when closure 4 created this instance, so it already holds TargetFunName,
                // OriginalFunName, CondFunc and Params, which ApplyAndDefineResult reads.
                case 5:
                {
                    cframe = BindSingleArg(args, env, globals);
                    if ((object) cframe != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The binder returned a Frame typed as Flowable. Its head is cast back to
                        // Frame and adjoined to the closure's env, so the new binding sits
                        // alongside those captured earlier without altering the env field itself.
                        retval = ApplyAndDefineResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
                    }
                    break;
                }

                // Closure 3 takes exactly one argument, bound as Expression. Its env, built by
                // closure 2, holds NewFieldName, OriginalType and ReplacedType, which each rewrite
                // in ResolveQueryBranches refers to.
                case 3:
                {
                    cframe = ExtractFirstSlot(args, env, globals);
                    if ((object) cframe != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        retval = ResolveQueryResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
                    }
                    break;
                }

                // Closure 1 takes exactly one argument, bound as Expression. Its env, built by
                // closure 0, holds NewFieldName, which every rewrite in ResolveSubgoals uses.
                // ApplyAndResolve also records the result under Result before returning it.
                case 1:
                {
                    cframe = ExtractFirstElement(args, env, globals);
                    if ((object) cframe != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        retval = ApplyAndResolve(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
                    }
                    break;
                }

                // Closure 4 takes three arguments, and the third must be an Epair form. See
                // ExpandPairGoal for how the arguments are split into TargetFunName,
                // OriginalFunName, CondFunc and Params.
                case 4:
                {
                    cframe = ExpandPairGoal(args, env, globals);
                    if ((object) cframe != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // exp is compared by reference with the CallXOperator symbol. For any
                        // other exp, one closure 5 is built directly from the binder's frame. For
                        // CallXOperator, the binder result is flatmapped with continuation 19
                        // instead, so the result is a stream built from it rather than a bare
                        // closure.
                        if ((object) exp != (object) MappingSymbols.CallXOperator)
                        {
                            retval = CreateStepClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply_fn = cframe;
                            RuleClosure5 closure = this;
                            int closureId = 19;
                            // fun_state holds only globals. Continuation 19 adjoins to this
                            // instance's env field, not to an environment carried in state, so
                            // nothing else has to travel with it.
                            object[] fun_state = new object[1];
                            fun_state[0] = globals;
                            // For each element the flatmap visits, label 19 in call performs the
                            // same adjoin and CreateStepClosure as the branch above.
                            retval = apply_fn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, closureId, fun_state));
                        }
                    }
                    break;
                }

                case 2:
                {
                    // Closure 2 requires exactly three arguments because BuildThreeSlotFrame tests
                    // Length. For example, (a b) or (a b c d) yields theEmptyStream and goes to
                    // the failure handling after the switch.
                    cframe = BuildThreeSlotFrame(args, env, globals);
                    if ((object) cframe != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        retval = CreateThreeArgClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
                    }
                    break;
                }

                case 0:
                {
                    // Closure 0 takes exactly one argument, bound as NewFieldName. It returns
                    // closure 1 over the extended env, so the later Expression rewrite can name
                    // that field.
                    cframe = ExtractStepSlot(args, env, globals);
                    if ((object) cframe != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        retval = CreateFirstClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
                    }
                    break;
                }
            }
            // Runs when the arguments did not fit the binder. With CallXOperator, theEmptyStream
            // is returned as a no-match result. Otherwise a SymbolAtom exp is returned as it is,
            // and any other exp raises OutOfTheLanguageException carrying exp.
            if ((object) cframe == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object) exp == (object) MappingSymbols.CallXOperator)
                {
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Example: closure 0 applied to two arguments fails ExtractStepSlot. If exp is
                    // a SymbolAtom, that symbol comes back in place of a closure; if exp is a
                    // compound, the exception is thrown.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Walks args one cons cell at a time. The first element becomes TargetFunName and the
        /// second OriginalFunName. The third must be the last element and is handed to
        /// MatchFunctorArgs. Any shortfall or surplus returns theEmptyStream. Example: with
        /// arguments t, o and an Epair form whose operands are c, p1, p2, the frame binds
        /// TargetFunName=t, OriginalFunName=o, CondFunc=c and Params as a segment over (p1 p2). Two
        /// arguments, or four, fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty argument list fails before any binding is made.
            bool test = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!test)
            {
                // addBinding returns the extended frame, so cframe is reassigned at each step.
                // Each reassignment layers one more binding onto the frame that started as
                // PairFrame.nil.
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.TargetFunName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first element is consumed, a list that held only one argument ends here
            // and returns theEmptyStream.
            test = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!test)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.OriginalFunName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Fails when nothing is left or when more than one element remains. So the Epair form
            // must be exactly the third and last argument.
            test = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!test)
            {
                return MatchFunctorArgs(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// wfeFunctorCheckExpression yields null when exp is not accepted for the Epair functor.
        /// Otherwise its result is treated as a Compound, and its cdr, the operand list, is passed
        /// on to BindHeadAndSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null)
            {
                return BindHeadAndSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first Epair operand becomes CondFunc. Every later operand, possibly none, goes into
        /// Params through BindRestSegment. An Epair form with no operands returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.CondFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed as both of BindRestSegment's list arguments, and the binding is built
            // from the first of them.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the remaining operands in a SegmentAtom terminated by Compound.nil and binds it as
        /// Params. This step never fails, so an Epair form with only a CondFunc operand gets an
        /// empty Params segment. The returned value is the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Returns closure 5 over env. It is called from apply case 4 and from continuation 19, in
        /// both cases with an env that includes the frame built by ExpandPairGoal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateStepClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return new RuleClosure5(5, env, globals);
        }

        /// <summary>
        /// Accepts exactly one argument, meaning a non-nil list whose cdr is Compound.nil, and
        /// binds it as Expression in a new frame. Zero arguments, or two or more, return
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies CondFunc to the Params values and takes the head of the returned stream. If that
        /// head is Globals.FALSE by reference, NewFunName is defined as TargetFunName; any other
        /// head defines it as OriginalFunName. forceAllSolutions is called on what defineVariable
        /// returns before ResolveGoalBranches runs, so the definition has been evaluated before the
        /// rewrites look up NewFunName. Example: if CondFunc yields FALSE, every rewrite below
        /// names TargetFunName's value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAndDefineResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MappingSymbols.NewFunName, (object) env.lookupVariable(MappingSymbols.CondFunc).apply(env.lookupVariable(MappingSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MappingSymbols.TargetFunName) : env.lookupVariable(MappingSymbols.OriginalFunName))).forceAllSolutions();
            // Must come after the definition above, because every rewrite except the fallback
            // looks up NewFunName.
            return ResolveGoalBranches(env, globals);
        }

        /// <summary>
        /// Reads the Expression bound by closure 5 and tries five shapes in order, each against a
        /// fresh PairFrame.nil. The shapes are: an AmpCall form of an AmpDot pair and one
        /// AmpParamList; the same followed by TRUE; an AmpDot form; an AmpId form; and an
        /// AmpParamList form. Only the head of the first non-empty match is adjoined, so a shape
        /// with several solutions contributes its first. If none match, ArrowRes is applied to
        /// Expression together with the result of WithoutMapArrow.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoalBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pevar = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(MappingSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the match stream, so the branch body can
            // take its head without matching again.
            if ((object) (aux_result = MatchRuleHead(pevar, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                // Builds FuncallKeyword over two parts. The first is DotKeyword(ArrowRes(SymbolA),
                // IdKeyword(NewFunName)). The second is ArrowRes applied to Params, joined with
                // crossAppend where the other parts use crossCons. Params is looked up in the
                // adjoined env, which holds both the AmpParamList operands bound by
                // BindRuleSegmentFrame and the Params captured from closure 4.
                return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // Reached only when MatchRuleHead failed. For an AmpCall form, that means the call
                // did not have exactly an AmpDot operand followed by one AmpParamList operand, for
                // example because a third operand follows.
                if ((object) (aux_result = MatchListFunctor2(pevar, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                    // Same shape as the first branch, but built with CallKeyword instead of
                    // FuncallKeyword. The trailing TRUE that MatchListFunctor2 required adds
                    // nothing to the output.
                    return env.lookupVariable(MappingSymbols.CallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else
                {
                    // An AmpDot form with exactly two operands, binding SymbolX and SymbolY.
                    if ((object) (aux_result = MatchAssertFunctor(pevar, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                        // Builds FuncallKeyword over DotKeyword(ArrowRes(SymbolX),
                        // IdKeyword(NewFunName)) with no further arguments, so only SymbolX from
                        // the match appears in the result.
                        return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    }
                    else
                    {
                        // An AmpId form with exactly one operand.
                        if ((object) (aux_result = MatchSingleFunctor(pevar, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                            // Builds FuncallKeyword over IdKeyword(NewFunName) alone. The operand
                            // bound as SymbolX is not part of the output.
                            return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                        }
                        else
                        {
                            // An AmpParamList form with any number of operands, all collected into
                            // SymbolS.
                            if ((object) (aux_result = MatchPatternTail(pevar, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            {
                                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                                // Builds FuncallKeyword over IdKeyword(NewFunName), followed by
                                // ArrowRes applied to SymbolS and joined with crossAppend.
                                return env.lookupVariable(MappingSymbols.FuncallKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolS).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                            }
                            else
                            {
                                // The fallback adjoins the head of PairFrame.nil, the same way the
                                // branches above adjoin the head of their match, before building
                                // the default rewrite.
                                aux_result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                                // Default rewrite: ArrowRes applied to the Expression followed by
                                // the result of calling WithoutMapArrow with no arguments.
                                return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matches an AmpParamList form and binds all of its operands, possibly none, as the
        /// segment SymbolS. Any other expression returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)
            {
                return BindTailSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes exp as both list arguments of BindTailSegmentFrame, which builds the segment
            // from the first.
            return BindTailSegmentFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolS to a SegmentAtom over exp terminated by Compound.nil. It cannot fail, so
        /// an AmpParamList with no operands still matches, with an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Matches an AmpId form with exactly one operand, which BindSingleElement binds as
        /// SymbolX.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId)) != null)
            {
                return BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand is required. (x) binds SymbolX=x, while () or (x y) return
        /// theEmptyStream and let ResolveGoalBranches move on to MatchPatternTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpDot form with exactly two operands, bound by BindPairOfTwo as SymbolX and
        /// SymbolY.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindPairOfTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Length() must be 2. The first operand binds SymbolX and the second SymbolY, so (p q)
        /// gives SymbolX=p and SymbolY=q. Because the length is checked first, the two cdr steps
        /// never run past the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOfTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpCall form and hands its operand list to FlatmapListElements. That chain
        /// expects an AmpDot operand, then an AmpParamList operand, then TRUE as the last operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListFunctor2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)
            {
                return FlatmapListElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first operand as an AmpDot form binding SymbolA and SymbolB, then flatmaps
        /// continuation 18 over the resulting stream. For each frame, call runs ProcessListRest
        /// with the remaining operands from fun_state[0], env from [1] and globals from [2]. An
        /// AmpCall with no operands fails immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapListElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The frame produced here already holds SymbolA and SymbolB. It arrives as arg in
                // call, so the later steps add to it instead of starting over.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable check_exp_list = MatchGoalHead(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 18;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                return check_exp_list.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reached through label 18 with the frame that holds SymbolA and SymbolB. The next operand
        /// must be an AmpParamList form whose operands become Params. Continuation 17 then checks
        /// what follows it. Running out of operands here returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_avs = MatchGoalTail(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 17;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                // Same state layout as label 18: the remaining list, env and globals. Label 17
                // reads the remaining operands after the AmpParamList.
                return test_avs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one operand remains and it is equalp to Globals.TRUE; the
        /// frame is then returned unchanged. Example: a remainder of (TRUE) passes, while (),
        /// (FALSE) or (TRUE TRUE) return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilOrFalse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpParamList form of any length and binds all of its operands as the Params
        /// segment. Any other expression returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)
            {
                return BindGoalSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes exp as both list arguments. The segment comes from the first, so every
            // AmpParamList operand lands in Params.
            return BindGoalSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Params to a SegmentAtom over the operands, terminated by Compound.nil. It
            // never fails, so an AmpParamList with no operands binds an empty segment.
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Matches an AmpDot form with exactly two operands, bound as SymbolA and SymbolB by
        /// BindPairSlots.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindPairSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires Length() == 2. (a b) binds SymbolA=a and SymbolB=b, while (a) or (a b c) return
        /// theEmptyStream. The length test comes first, so both car reads are on existing cells.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpCall form. FlatmapRuleBody then expects exactly two operands: an AmpDot
        /// form and an AmpParamList form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)
            {
                return FlatmapRuleBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first operand with MatchRuleTerm, then flatmaps continuation 16, which runs
        /// ProcessRuleSingle on the remaining operands for each frame produced. An AmpCall with no
        /// operands fails immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable get_virtual_elts = MatchRuleTerm(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 16;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                return get_virtual_elts.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand must remain, and it is matched as an AmpParamList form whose
        /// operands become Params. A call with a third operand fails here, which is what lets
        /// ResolveGoalBranches fall through to MatchListFunctor2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchRuleElement(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpParamList form of any length. The whole operand list is bound as Params.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)
            {
                return BindRuleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes exp as both list arguments to BindRuleSegmentFrame.
            return BindRuleSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Params to a SegmentAtom over exp terminated by Compound.nil. It cannot fail,
            // so an AmpParamList with no operands gives an empty segment.
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Matches an AmpDot form with exactly two operands, bound as SymbolA and SymbolB by
        /// BindRuleTermPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindRuleTermPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleTermPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length test keeps the two car reads within the list. Any other count, including
            // zero, returns theEmptyStream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires Length() == 3 and binds, in order, NewFieldName, OriginalType and ReplacedType.
        /// For example, (n o r) binds n, o and r respectively. Any other length returns
        /// theEmptyStream, which apply then routes to its failure handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThreeSlotFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                frame = frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.NewFieldName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                frame = frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.OriginalType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                frame = frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.ReplacedType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns closure 3 over env, so the three bindings from closure 2 stay visible when
        /// ResolveQueryBranches builds its rewrites.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateThreeArgClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return new RuleClosure5(3, env, globals);
        }

        /// <summary>
        /// Accepts exactly one argument and binds it as Expression. Zero arguments, or two or more,
        /// return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFirstSlot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Delegates directly to ResolveQueryBranches with the same environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQueryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ResolveQueryBranches(env, globals);
        }

        /// <summary>
        /// Tries four shapes in order. The first is an AmpEquals form whose first operand is an
        /// AmpDot target, optionally wrapped in an AmpCall with an empty AmpParamList, and whose
        /// single further operand is the value. The second is an AmpDot form or such an AmpCall,
        /// possibly followed by extra operands bound as StatementOpt. The third is an AmpId form or
        /// an AmpCall on one, and the last is the fallback. As in ResolveGoalBranches, only the
        /// head of the first non-empty match is adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQueryBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pevar = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(MappingSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchStepFunctor runs first, so an AmpEquals form is never tried against the later
            // shapes even if it resembles one.
            if ((object) (aux_result = MatchStepFunctor(pevar, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                // Builds AssignKeyword over two parts. The first is DotKeyword(ArrowRes(SymbolA),
                // IdKeyword(NewFieldName)). The second is ForceType(ReplacedType, OriginalType,
                // Value). Here ForceType gets ReplacedType first, the reverse of the two branches
                // below.
                return env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.ReplacedType).crossCons(env.lookupVariable(MappingSymbols.OriginalType).crossCons(env.lookupVariable(MappingSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                if ((object) (aux_result = InterleaveBranches(pevar, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                    // Builds ForceType(OriginalType, ReplacedType,
                    // PretranslatedExp(DotKeyword(ArrowRes(SymbolA), IdKeyword(NewFieldName)))).
                    // SymbolA comes from whichever InterleaveBranches alternative produced the
                    // head.
                    return env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.OriginalType).crossCons(env.lookupVariable(MappingSymbols.ReplacedType).crossCons(env.lookupVariable(MappingSymbols.PretranslatedExp).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                }
                else
                {
                    // Reached only when neither an AmpEquals form nor an AmpDot-based shape
                    // matched.
                    if ((object) (aux_result = InterleaveBranchAlternatives(pevar, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                        // Uses the same ForceType wrapping as the previous branch, but
                        // PretranslatedExp is applied only to IdKeyword(NewFieldName).
                        return env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.OriginalType).crossCons(env.lookupVariable(MappingSymbols.ReplacedType).crossCons(env.lookupVariable(MappingSymbols.PretranslatedExp).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                    }
                    else
                    {
                        // The fallback adjoins the head of PairFrame.nil, as the branches above do
                        // with their match, and then builds the default rewrite.
                        aux_result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                        // Default rewrite: ArrowRes applied to Expression followed by the result
                        // of calling WithoutMapArrow with no arguments, the same default as
                        // ResolveGoalBranches.
                        return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    }
                }
            }
        }

        /// <summary>
        /// Combines two alternatives lazily. The stream from MatchPromiseSingle, for a bare AmpId
        /// form with one operand, is interleaved with a GenericPromise. When that promise is
        /// forced, it runs continuation 15 on the same exp and starting frame, which tries the
        /// AmpCall alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveBranchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // prev_frame saves the caller's frame before any matching, so the delayed branch
            // starts from the same bindings as the first.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev_frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eval_clause_head = null;
            eval_clause_head = MatchPromiseSingle(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleave_side_value = eval_clause_head;
            RuleClosure5 gen_promise_function = this;
            int closureId = 15;
            object[] fun_state = new object[4];
            fun_state[0] = exp;
            fun_state[1] = prev_frame;
            fun_state[2] = env;
            fun_state[3] = globals;
            // The promise keeps exp, prev_frame, env and globals in that order. Label 15 in call
            // unpacks them by index, so this order must match that case.
            return interleave_side_value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) gen_promise_function, closureId, fun_state));
        }

        /// <summary>
        /// Target of label 15. The state held exp, prev_frame, env and globals; the arg passed to
        /// call is not read on this path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveMatch(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches an AmpCall form. Its first operand must be an AmpId form with one operand,
        /// followed by an empty AmpParamList and optional further operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)
            {
                return FlatmapInterleaveList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first operand as an AmpId form binding SymbolX, then flatmaps continuation
        /// 14 to check the remaining operands. An AmpCall with no operands fails immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapInterleaveList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_avs = MatchPromiseFunctor(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 14;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                return test_avs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// At least one more operand must follow. MatchPromiseGoal checks that it is an
        /// AmpParamList with no operands, and continuation 13 binds whatever follows as
        /// StatementOpt. Example: operands (an AmpId of x, an empty AmpParamList, s1, s2) bind
        /// SymbolX=x and StatementOpt to a segment over (s1 s2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapPromiseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable eval_clause_te = MatchPromiseGoal(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 13;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                // Continuation 13 receives the operands after the AmpParamList in fun_state[0],
                // and the frame holding SymbolX as arg.
                return eval_clause_te.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPromiseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes exp as both list arguments to BindPromiseSegmentFrame.
            return BindPromiseSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPromiseSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds StatementOpt to a SegmentAtom over the trailing operands, terminated by
            // Compound.nil. It cannot fail, so a call that ends at the AmpParamList gets an empty
            // StatementOpt.
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.StatementOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Matches an AmpParamList form. CheckPromiseNil then requires it to have no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPromiseGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)
            {
                return CheckPromiseNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns the frame unchanged only when the AmpParamList has no operands. Any operand
        /// makes the AmpCall alternative fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPromiseNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpId form with exactly one operand, bound as SymbolX by BindPromiseSingle.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPromiseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId)) != null)
            {
                return BindPromiseSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand is required. (x) binds SymbolX=x, while () or (x y) return
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPromiseSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of InterleaveBranchAlternatives: a bare AmpId form with one operand,
        /// bound as SymbolX.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPromiseSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId)) != null)
            {
                return BindPromiseSingleFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same single-operand rule as BindPromiseSingle, binding SymbolX on a fresh frame from the
        /// caller.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPromiseSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Interleaves two alternatives for the target. The first is the stream from MatchListHead,
        /// for a bare AmpDot form. The second is a GenericPromise for label 12, which when forced
        /// tries an AmpCall form on the same exp and starting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveBranches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev_frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eval_clause_head = null;
            eval_clause_head = MatchListHead(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleave_side_value = eval_clause_head;
            RuleClosure5 gen_promise_function = this;
            int closureId = 12;
            object[] fun_state = new object[4];
            fun_state[0] = exp;
            fun_state[1] = prev_frame;
            fun_state[2] = env;
            fun_state[3] = globals;
            // State order is exp, prev_frame, env, globals, matching what label 12 in call reads.
            return interleave_side_value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) gen_promise_function, closureId, fun_state));
        }

        /// <summary>
        /// Target of label 12. arg is not read; exp and the saved frame come from the promise
        /// state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDispatchTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveMatchTwo(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches an AmpCall form whose operands FlatmapInterleaveTwo checks: an AmpDot pair, an
        /// empty AmpParamList, then optional further operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatchTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)
            {
                return FlatmapInterleaveTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first operand as an AmpDot form binding SymbolA and SymbolB, then flatmaps
        /// continuation 11 over the remaining operands. An AmpCall with no operands fails
        /// immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapInterleaveTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest_subgoals = MatchListFunctor(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 11;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                return rest_subgoals.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The remaining list must be non-empty. Its first element must be an AmpParamList with no
        /// operands, and continuation 10 binds everything after it as StatementOpt. So an AmpCall
        /// with only an AmpDot operand fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapListTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable one_clause_te = MatchListSegmentGoal(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 10;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                // Label 10 receives the operands after the AmpParamList in fun_state[0] and the
                // frame holding SymbolA and SymbolB as arg.
                return one_clause_te.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes exp as both list arguments to BindListSegmentFrame.
            return BindListSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds StatementOpt to a SegmentAtom over the trailing operands. It cannot fail, so
            // no trailing operands gives an empty segment.
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.StatementOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Matches an AmpParamList form. CheckListNil then requires that it has no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListSegmentGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)
            {
                return CheckListNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns the frame unchanged only when the AmpParamList has no operands. Otherwise this
        /// alternative returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckListNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpDot form with exactly two operands, bound as SymbolA and SymbolB.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindListPairSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListPairSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() must be 2, so both car reads are on existing cells. Other counts return
            // theEmptyStream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of InterleaveBranches: a bare AmpDot form with two operands bound as
        /// SymbolA and SymbolB. Unlike the AmpCall alternative, it binds no StatementOpt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindListPairFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same two-operand rule: (a b) binds SymbolA=a and SymbolB=b.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpEquals form. Its first operand is the assignment target, and
        /// FlatmapStepList requires exactly one more operand as the value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStepFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpEquals)) != null)
            {
                return FlatmapStepList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the target through InterleaveStep, which can yield frames from either target
        /// shape. It then flatmaps continuation 9 so each frame gets Value from the single
        /// remaining operand. An AmpEquals with no operands fails immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapStepList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable clause_no = InterleaveStep(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 9;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                return clause_no.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand must remain and it is bound as Value. For example, operands (target
        /// v) bind Value=v, while (target) or (target v w) return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Interleaves the two target shapes for an AmpEquals. The first is a bare AmpDot form,
        /// through MatchStepTerm. The second is a GenericPromise for label 8, which tries an
        /// AmpCall of an AmpDot with an empty AmpParamList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev_frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eval_clause_head = null;
            eval_clause_head = MatchStepTerm(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleave_side_value = eval_clause_head;
            RuleClosure5 gen_promise_function = this;
            int closureId = 8;
            object[] fun_state = new object[4];
            fun_state[0] = exp;
            fun_state[1] = prev_frame;
            fun_state[2] = env;
            fun_state[3] = globals;
            // State order is exp, prev_frame, env, globals, as label 8 reads it.
            return interleave_side_value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) gen_promise_function, closureId, fun_state));
        }

        /// <summary>
        /// Target of label 8. It ignores arg and restarts from the saved frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveStepDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveStepMatch(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches an AmpCall form for the AmpEquals target. FlatmapStepSecond requires exactly an
        /// AmpDot operand and an empty AmpParamList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveStepMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)
            {
                return FlatmapStepSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first operand as an AmpDot form binding SymbolA and SymbolB, then flatmaps
        /// continuation 7 to check the rest. An AmpCall with no operands fails immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapStepSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable eval_clause = MatchStepHead(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 7;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                return eval_clause.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand must remain, matched by MatchStepElement. Unlike FlatmapListTwo, no
        /// further operands are allowed in this target position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckStepTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchStepElement(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpParamList form. CheckStepNil then requires it to have no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStepElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)
            {
                return CheckStepNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns the frame unchanged only for an AmpParamList with no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckStepNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpDot form with exactly two operands, bound as SymbolA and SymbolB, inside
        /// the AmpCall target shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStepHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindStepPairSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepPairSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() must be 2. Any other count returns theEmptyStream and ends this
            // alternative.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of InterleaveStep: a bare AmpDot target with two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStepTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindStepPairFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same two-operand rule: (a b) binds SymbolA=a and SymbolB=b.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly one argument and binds it as NewFieldName. Zero arguments, or two or
        /// more, return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractStepSlot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.NewFieldName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns closure 1 over env, so NewFieldName from closure 0 is visible to
        /// ResolveSubgoals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateFirstClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return new RuleClosure5(1, env, globals);
        }

        /// <summary>
        /// Accepts exactly one argument and binds it as Expression. Zero arguments, or two or more,
        /// return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Defines Result as the rewrite from ResolveSubgoals and forces it. Next, IsEnum is
        /// applied to Expression: when its head is not Globals.FALSE, MarkConstant is applied to
        /// Result and forced; otherwise Globals.TRUE takes that place in the conditional. Result is
        /// defined first because the MarkConstant branch looks it up. The value returned is Result
        /// as looked up from env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAndResolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MappingSymbols.Result, (ResolveSubgoals(env, globals)))).forceAllSolutions();
            ((env.lookupVariable(MappingSymbols.IsEnum).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(MappingSymbols.MarkConstant).apply(env.lookupVariable(MappingSymbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(MappingSymbols.Result);
        }

        /// <summary>
        /// Reads the Expression bound by closure 1 and tries an AmpEquals assignment first, then
        /// the AmpDot-based target shapes, then an AmpId form. Only the head of the first non-empty
        /// match is adjoined. If nothing matches, the rewrite is IdKeyword applied to NewFieldName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSubgoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pevar = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(MappingSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object) (aux_result = MatchSubgoalStep(pevar, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                // Builds AssignKeyword(IdKeyword(NewFieldName), ForceType(T, Value)). T is the
                // result of applying, to Ref, the value MUtils.the_sexecuting returns for GetType
                // and SymbolTable. Ref is the AmpDot form of the target: the target itself when
                // bare, or the first operand of the AmpCall that wraps it.
                return env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // The remaining branches all return IdKeyword applied to NewFieldName. Matching
                // still runs in order, but none of the bindings it makes appear in the result.
                if ((object) (aux_result = InterleaveSubgoal(pevar, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                    return env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }
                else
                {
                    if ((object) (aux_result = MatchSubgoalFunctor(pevar, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                        return env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    }
                    else
                    {
                        // The fallback adjoins the head of PairFrame.nil, as the branches above
                        // adjoin the head of their match, and gives the same IdKeyword rewrite.
                        aux_result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_result.getHead());
                        return env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    }
                }
            }
        }

        /// <summary>
        /// Matches an AmpId form with exactly one operand, bound as SymbolX by BindSubgoalSingle.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubgoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId)) != null)
            {
                return BindSubgoalSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubgoalSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one operand is required. () or (x y) return theEmptyStream, which leads
            // ResolveSubgoals to its fallback.
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Interleaves a bare AmpDot form, through MatchSubgoalTerm, with a GenericPromise for
        /// label 6. When forced, the promise tries an AmpCall of an AmpDot with an empty
        /// AmpParamList on the same exp and starting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSubgoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev_frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eval_clause_head = null;
            eval_clause_head = MatchSubgoalTerm(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleave_side_value = eval_clause_head;
            RuleClosure5 gen_promise_function = this;
            int closureId = 6;
            object[] fun_state = new object[4];
            fun_state[0] = exp;
            fun_state[1] = prev_frame;
            fun_state[2] = env;
            fun_state[3] = globals;
            // State order is exp, prev_frame, env, globals, as label 6 in call unpacks it.
            return interleave_side_value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) gen_promise_function, closureId, fun_state));
        }

        /// <summary>
        /// Target of label 6. arg is not read; the saved frame and exp come from the promise state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSubgoalDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveSubgoalMatch(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches an AmpCall form whose operands FlatmapSubgoalList checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSubgoalMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)
            {
                return FlatmapSubgoalList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first operand as an AmpDot form binding SymbolA and SymbolB, then flatmaps
        /// continuation 5 over the remaining operands. An AmpCall with no operands fails
        /// immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapSubgoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest_subgoals = MatchSubgoalHead(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 5;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                return rest_subgoals.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand must remain, and it must be an AmpParamList with no operands. So the
        /// AmpCall has exactly two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSubgoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchSubgoalElement(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpParamList form. CheckSubgoalNil requires it to have no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubgoalElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)
            {
                return CheckSubgoalNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns the frame unchanged only for an AmpParamList with no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSubgoalNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpDot form with exactly two operands inside the AmpCall shape of
        /// InterleaveSubgoal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubgoalHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindSubgoalPairSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubgoalPairSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() must be 2, so both car reads are on existing cells.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of InterleaveSubgoal: a bare AmpDot form with two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubgoalTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindSubgoalPairFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubgoalPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same two-operand rule: (a b) binds SymbolA=a and SymbolB=b.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpEquals form for closure 1. The target goes through InterleaveSubgoalHead,
        /// which also binds Ref, and exactly one further operand becomes Value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubgoalStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpEquals)) != null)
            {
                return FlatmapSubgoalStep(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the target with InterleaveSubgoalHead, then flatmaps continuation 4 so each
        /// resulting frame gets Value from the single remaining operand. An AmpEquals with no
        /// operands fails immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapSubgoalStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest_subgoals = InterleaveSubgoalHead(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 4;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                return rest_subgoals.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand must remain and it is bound as Value. For example, operands (target
        /// v) bind Value=v, while (target v w) returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Interleaves the two target shapes for closure 1's assignment. InterleaveFirstTerm
        /// handles a bare AmpDot form and binds Ref to it. The GenericPromise for label 3 handles
        /// an AmpCall of an AmpDot with an empty AmpParamList, binding Ref to that inner AmpDot
        /// form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSubgoalHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev_frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eval_clause_head = null;
            eval_clause_head = InterleaveFirstTerm(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable interleave_side_value = eval_clause_head;
            RuleClosure5 gen_promise_function = this;
            int closureId = 3;
            object[] fun_state = new object[4];
            fun_state[0] = exp;
            fun_state[1] = prev_frame;
            fun_state[2] = env;
            fun_state[3] = globals;
            // State order is exp, prev_frame, env, globals, matching label 3 in call.
            return interleave_side_value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) gen_promise_function, closureId, fun_state));
        }

        /// <summary>
        /// Target of label 3. It ignores arg and restarts from the saved frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchInterleaveTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchInterleaveTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches an AmpCall form for the target. FlatmapInterleaveTail requires an AmpDot operand
        /// followed by exactly one empty AmpParamList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaveTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)
            {
                return FlatmapInterleaveTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// ProcessInterleaveHead matches the first operand and binds Ref, then continuation 2
        /// checks the single remaining operand. An AmpCall with no operands fails immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapInterleaveTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable eval_clause = ProcessInterleaveHead(exp.car, cframe, env, globals);
                RuleClosure5 flatmap_function = this;
                int closureId = 2;
                object[] fun_state = new object[3];
                fun_state[0] = exp.cdr;
                fun_state[1] = env;
                fun_state[2] = globals;
                return eval_clause.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand must remain after the AmpDot form, and it must be an AmpParamList
        /// with no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckInterleaveTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchInterleaveHead(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an AmpParamList form. CheckInterleaveNil requires it to have no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)
            {
                return CheckInterleaveNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns the frame unchanged only for an AmpParamList with no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckInterleaveNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches exp as an AmpDot form, then flatmaps continuation 1, which binds Ref to exp
        /// itself. MatchInterleaveTerm reassigns only its own parameter, so fun_state[0] still
        /// holds the AmpDot form that Ref receives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessInterleaveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable check_exp_list = null;
            check_exp_list = MatchInterleaveTerm(exp, cframe, env, globals);
            RuleClosure5 flatmap_function = this;
            int closureId = 1;
            object[] fun_state = new object[3];
            fun_state[0] = exp;
            fun_state[1] = env;
            fun_state[2] = globals;
            return check_exp_list.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
        }

        /// <summary>
        /// Reached through label 1 with the frame holding SymbolA and SymbolB. It binds Ref to the
        /// whole AmpDot form, which ResolveSubgoals passes to the GetType function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInterleaveSlot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
            return cframe;
        }

        /// <summary>
        /// Matches an AmpDot form with exactly two operands, bound as SymbolA and SymbolB.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaveTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindInterleavePairFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInterleavePairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() must be 2. Other counts return theEmptyStream, and then continuation 1 adds
            // no Ref.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches exp as a bare AmpDot form, then flatmaps continuation 0 to bind Ref to exp.
        /// fun_state[0] keeps the caller's exp because MatchFirstTerm reassigns only its own
        /// parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable check_exp_list = null;
            check_exp_list = MatchFirstTerm(exp, cframe, env, globals);
            RuleClosure5 flatmap_function = this;
            int closureId = 0;
            object[] fun_state = new object[3];
            fun_state[0] = exp;
            fun_state[1] = env;
            fun_state[2] = globals;
            return check_exp_list.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) flatmap_function, closureId, fun_state));
        }

        /// <summary>
        /// Reached through label 0. It binds Ref to the bare AmpDot target that was matched. It
        /// never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSlot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
            return cframe;
        }

        /// <summary>
        /// Matches an AmpDot form with exactly two operands, bound as SymbolA and SymbolB.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindFirstPairFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same two-operand rule: (a b) binds SymbolA=a and SymbolB=b, and (a) fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Dispatcher for every continuation this class creates. Flatmap labels 0–2, 4, 5, 7, 9–11,
        /// 13, 14 and 16–18 receive the current frame as arg and read a list or expression, env and
        /// globals from state[0..2]. Promise labels 3, 6, 8, 12 and 15 ignore arg and read exp, the
        /// saved frame, env and globals from state[0..3]. Label 19 reads only globals. Changing a
        /// case's casts requires changing the array its building method fills.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Label 19 comes from apply case 4 with CallXOperator. It extends this closure's
                // env with the head of the frame in arg and builds closure 5 over it.
                case 19:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult and read back on the next line as the env for
                    // closure 5.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = CreateStepClosure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Labels 18 and 17 chain the MatchListFunctor2 shape: after the AmpDot operand
                // comes the AmpParamList, and then the TRUE check.
                case 18:
                    result = ProcessListRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 17:
                    result = CheckNilOrFalse((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Label 16 continues MatchRuleHead: the remaining operands must be exactly one
                // AmpParamList.
                case 16:
                    result = ProcessRuleSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Promise label: the AmpCall alternative of InterleaveBranchAlternatives,
                // restarted from the frame saved in state[1].
                case 15:
                    result = InterleaveDispatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                // Labels 14 and 13 continue the AmpCall of an AmpId: first the empty AmpParamList
                // check, then the StatementOpt segment.
                case 14:
                    result = FlatmapPromiseList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 13:
                    result = BindPromiseSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Promise label: the AmpCall alternative of InterleaveBranches.
                case 12:
                    result = InterleaveDispatchTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                // Labels 11 and 10 continue that AmpCall: the empty AmpParamList check, then the
                // StatementOpt segment.
                case 11:
                    result = FlatmapListTwo((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 10:
                    result = BindListSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Label 9 binds Value for closure 3's assignment once the target has matched.
                case 9:
                    result = BindStepSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Promise label: the AmpCall target alternative of InterleaveStep.
                case 8:
                    result = InterleaveStepDispatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                // Label 7 requires the single empty AmpParamList after the AmpDot operand in
                // closure 3's target.
                case 7:
                    result = CheckStepTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Promise label: the AmpCall alternative of InterleaveSubgoal.
                case 6:
                    result = InterleaveSubgoalDispatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                // Label 5 requires the single empty AmpParamList after the AmpDot operand in
                // InterleaveSubgoal's AmpCall shape.
                case 5:
                    result = CheckSubgoalTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Label 4 binds Value for closure 1's assignment once the target and Ref are
                // bound.
                case 4:
                    result = BindValueSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Promise label: the AmpCall target alternative of InterleaveSubgoalHead.
                case 3:
                    result = DispatchInterleaveTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                // Label 2 requires the single empty AmpParamList after the AmpDot operand whose
                // Ref was bound by label 1.
                case 2:
                    result = CheckInterleaveTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Labels 1 and 0 bind Ref. Here state[0] is the matched AmpDot expression, not a
                // remaining list, which is why it is cast to Sexp.
                case 1:
                    result = BindInterleaveSlot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 0:
                    result = BindFirstSlot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
            }
            // result stays null for a label with no case.
            return result;
        }

        /// <summary>
        /// Rebuilds the closure with the same closureid over the given env. globals is passed as
        /// null, which the constructor does not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure5(closureid, env, null);
        }
    }
}

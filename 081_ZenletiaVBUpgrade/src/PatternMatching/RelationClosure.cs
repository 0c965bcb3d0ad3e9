/*
 * A closure whose closureid picks one of four behaviours in apply. Each behaviour pairs a binder
 * with a body: the binder checks the argument list and returns a one-frame environment, or
 * KStream.theEmptyStream on a mismatch, and the body then runs in the closure's env adjoined with
 * that frame. Ids 3 and 1 return one of their arguments unchanged, and id 0 extends the Priorities
 * variable with an EntryPair result. Id 2 looks a function up by RuleId through GetHash, calls it
 * and hands the result with the remaining rules to ApplyRulesInternal. Its binder is spread over
 * CheckFunctorAndBind, BindHeadAndTail and AddTailSegment, and through call label 0 over
 * EvaluateWithFrame and AddSegmentBinding. When a binder rejects its arguments, apply falls back
 * on its exp argument.
 */
using System;
using Zenletia.VBUpgrade;

#pragma warning disable 162

namespace Zenletia.VBUpgrade.PatternMatching
{
	/// <summary>
	/// Instances differ only in closureid and in the environment given to the base ClosureAtom;
	/// getcopy keeps the id and swaps the environment.
	/// </summary>
	[Serializable()]
	public class RelationClosure
        : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
        /// <summary>
        /// Binder for id 3: accepts exactly two arguments and binds Rules to the second, ignoring
        /// the first; e.g. (x y) gives a frame with Rules = y, while (x) or (x y z) gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                exp = exp.cdr;
                binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Rules, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return binds;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Body for id 3: reads Rules back from the adjoined frame, so the call returns the
            // binder's second argument.
            return env.lookupVariable(RuleSymbols.Rules);
        }
        /// <summary>
        /// Binder for id 2, built in stages: BlockKeyword takes the first argument, and the second
        /// must pass CheckFunctorAndBind. The frames that check yields are continued through call
        /// label 0 with the arguments after the second, which adds RestRules. For (B, bag form of
        /// (r p1 p2), r2, r3) the final frame holds BlockKeyword = B, RuleId = r, ParamsKeyword =
        /// segment of (p1 p2) and RestRules = segment of (r2 r3).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // With only one argument there is no expression to check, so the call is rejected just
            // as for an empty list.
            if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The state handed to the continuation is, in order, the remaining arguments, env
                // and globals; call case 0 casts them back by these positions.
                return CheckFunctorAndBind(exp.car, binds, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation target of call label 0: cframe is a frame produced by CheckFunctorAndBind,
        /// and exp holds the arguments left after the checked expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestRules to a SegmentAtom over every remaining argument, so an empty remainder
        /// still yields a binding, over nil; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RestRules, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)));
        }
        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression with RuleSymbols.Bag returns
        /// non-null. The returned value is treated as a Compound, and BindHeadAndTail binds its
        /// cdr, the part after the head. Any other expression gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorAndBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Bag)) !=  null)
            {
                return BindHeadAndTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least one element: the first becomes RuleId and the rest go to AddTailSegment;
        /// an empty list is rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RuleId, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return AddTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ParamsKeyword to a SegmentAtom over the remaining elements, which may be nil, and
        /// returns the grown frame; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ParamsKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)));
        }
        /// <summary>
        /// Body for id 2, run in an environment that already holds BlockKeyword, RuleId,
        /// ParamsKeyword and RestRules. Each result stream is forced with forceAllSolutions so that
        /// the define or set step has run before the next lookup reads the variable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.PartialResult, env.lookupVariable(RuleSymbols.BlockKeyword))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.RuleFunction, env.lookupVariable(RuleSymbols.GetHash).apply(env.lookupVariable(RuleSymbols.RuleId).crossCons(env.lookupVariable(RuleSymbols.RulesTable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)), null, globals))).forceAllSolutions();
            // RuleFunction is the result of GetHash applied to (RuleId RulesTable). When
            // NullPredicate on it does not give FALSE, the function is called with BlockKeyword
            // followed by each ParamsKeyword element, and its result replaces PartialResult. For
            // RuleId r with params (p1 p2), the function gets (B p1 p2).
            if ((env.lookupVariable(RuleSymbols.NullPredicate).apply(env.lookupVariable(RuleSymbols.RuleFunction).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                env.setVariable(RuleSymbols.PartialResult, env.lookupVariable(RuleSymbols.RuleFunction).apply(env.lookupVariable(RuleSymbols.BlockKeyword).crossCons(env.lookupVariable(RuleSymbols.ParamsKeyword).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)), null, globals)).forceAllSolutions();
            }
            else
            {
                // On a missing entry, only a message with the RuleId is sent to
                // ReportErrorToConsole; PartialResult keeps the BlockKeyword value, so the run
                // goes on with it unchanged.
                env.lookupVariable(RuleSymbols.ReportErrorToConsole).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleMessages.ApplyRuleNotFoundMessage).crossCons(env.lookupVariable(RuleSymbols.RuleId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)), null, globals).forceAllSolutions();
            }
            // Whichever branch ran, ApplyRulesInternal receives PartialResult followed by each
            // RestRules element, e.g. (result r2 r3), and its stream is the call's result.
            return env.lookupVariable(RuleSymbols.ApplyRulesInternal).apply(env.lookupVariable(RuleSymbols.PartialResult).crossCons(env.lookupVariable(RuleSymbols.RestRules).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)), null, globals);
        }
        /// <summary>
        /// Binder for id 1: accepts exactly one argument and binds it as BlockKeyword; () and (v w)
        /// both give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return binds;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the single argument, so id 1 acts as identity on a one-element list.
            return env.lookupVariable(RuleSymbols.BlockKeyword);
        }
        /// <summary>
        /// Binder for id 0: takes exactly two arguments, binding the first as BeforeRule and the
        /// second as AfterRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BeforeRule, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.AfterRule, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return binds;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Body for id 0: EntryPair is applied to (BeforeRule AfterRule), and Segment is
            // applied to the current Priorities elements followed by that one result. The outcome
            // is stored back into Priorities. For Priorities (e1 e2) and arguments (a b), Segment
            // receives (e1 e2 pair), where pair is what EntryPair returned.
            return env.setVariable(RuleSymbols.Priorities, env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.Priorities).crossAppend((env.lookupVariable(RuleSymbols.EntryPair).apply(env.lookupVariable(RuleSymbols.BeforeRule).crossCons(env.lookupVariable(RuleSymbols.AfterRule).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)), null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)), null, globals));
        }
        /// <summary>
        /// Continuation entry used by GenericInternalFunction. Label 0 comes from BindAndFlatMap
        /// with state {remaining args, env, globals}; label 1 comes from apply's id 2 path with
        /// state {globals}.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 1 :
// Label 1 adjoins the frame at the head of arg to the closure's own env. The result passes through
// the static InternalFunction.addjoinresult field, which every closure shares, and is read
// straight back on the next line.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
result = SolveRelation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 0 :
// Here arg is the frame itself, not a stream of frames, so it is cast directly rather than through
// getHead.
result = EvaluateWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Chooses which binder and body apply runs: 3, 2, 1 or 0.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; getcopy passes null for it.
        /// </summary>
        public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
		{
            closureid = cid;
		}
        /// <summary>
        /// Each case runs a binder on args and, on success, runs the body in env adjoined with the
        /// head of the binder's result. exp is compared to CallXOperator and also serves as the
        /// fallback value.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __RESULT__ = null;
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable theenv = null;
                    switch (closureid)
                    {
                        case 3:                        
                        theenv = BuildBindingFrame(args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                        if (theenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            __RESULT__ = ReadVariable(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) theenv.getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                        }
                        break;
                        case 2:                        
                        theenv = BindAndFlatMap(args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                        if (theenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            // With CallXOperator, the body runs through flatmap on call label 1,
                            // once per frame in the binder's stream; otherwise only the head frame
                            // is used.
                            if (exp == RuleSymbols.CallXOperator)
                            {
                                __RESULT__ = theenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                            }
                            else
                            {
                                __RESULT__ = SolveRelation(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) theenv.getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                            }
                        }
                        break;
                        case 1:                        
                        theenv = BindSingleElement(args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                        if (theenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            __RESULT__ = ReadElement(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) theenv.getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                        }
                        break;
                        case 0:    
                        theenv = BindPair(args, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                        if (theenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            __RESULT__ = AppendResults(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) theenv.getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
                        }
                        break;
                     }
                    // For rejected arguments, the result under CallXOperator is the empty stream,
                    // a SymbolAtom exp is returned as it is, and anything else raises
                    // OutOfTheLanguageException.
                    if(theenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if(exp == RuleSymbols.CallXOperator)
                        {
                            __RESULT__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                                if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                                {
                                    __RESULT__ = exp;
                                }
                                        else
                                    {
                                        // This exception is being thrown if no most specific method (or closure) is found.
                                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                                    }
                        }
                    }
                    return __RESULT__;
        }	
        /// <summary>
        /// Keeps closureid and binds the copy to the given environment, so the copy dispatches the
        /// same way.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
            return new RelationClosure(this.closureid, env, null);
		}
	}
}

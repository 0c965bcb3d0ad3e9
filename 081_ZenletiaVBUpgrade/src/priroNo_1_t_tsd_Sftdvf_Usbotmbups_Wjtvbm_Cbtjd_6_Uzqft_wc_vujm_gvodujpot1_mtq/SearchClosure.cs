/*
 * Implements four pattern-matching closures for the Kablok runtime, chosen by closureid, that test
 * an argument list against a shape, gather bindings in a Frame and then compute a result in the
 * closure's environment extended by that frame. apply first runs the match step, which is
 * ResolveFirst, BindFirstArgument, CheckFunctor or BindSegmentFrame. If the match stream is not
 * theEmptyStream, apply runs the body on the first frame, or on every frame through flatmap when
 * exp is SymbolAtoms.Callxoperator. Deferred steps are GenericInternalFunction or GenericPromise
 * objects that carry a label and a state array and dispatch back into call, so the labels and
 * state layouts in call must match their creation sites.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    /// <summary>
    /// The closureid picks the behaviour. 3 applies SetIsConstantExpression to a one-argument
    /// head/rest compound and returns it. 2 returns its single argument. 1 pulls an operand out of
    /// a nested functor form. 0 returns the whole argument list as a segment after forcing AtSign.
    /// </summary>
    [System.Serializable]

    public class SearchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Match step for closureid 3. It accepts only a list of exactly one element, and that
        /// element is checked against a fresh empty PairFrame, so bindings start empty on each
        /// call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame apply0result = PairFrame.nil;
            // The condition reduces to exp != nil && exp.cdr == nil: (x) passes, while () and (x
            // y) both give theEmptyStream.
            if(!(((object)exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(((object)(exp.cdr)) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The single element, not the list, is what gets checked and later bound to Expr.
                return EvaluateThenBind(exp.car, apply0result, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Chains the structural check with binding Expr: each frame CheckExpression produces goes,
        /// through label 4, to BindExpression. state[0] is the exp received here, so Expr is bound
        /// to the caller's expression even when the check helper handed back a different object.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerResult281339 = null;
            innerResult281339 = CheckExpression(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = innerResult281339;
            // The state layout [exp, env, globals] must match the label 4 case in call.
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[] { exp, env, globals }));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Expr is the binding that ExecuteAndReturn later reads back from the adjoined
            // environment.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Expr, exp));
            return cframe;
        }

        /// <summary>
        /// wfeCheckExpression's result replaces exp only inside this method. A null result is a
        /// failed match and gives theEmptyStream; otherwise the result is cast to Compound, and its
        /// head and tail are matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))) != null)
            {
                return EvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the head with EvaluateInterleaved, then for each resulting frame binds the tail,
        /// exp.cdr carried under label 3, as Rest. An empty compound has no head and yields
        /// theEmptyStream. Example: for (IdKeyword a b) the head matches and the frame gains Rest
        /// bound to a segment of (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerResult35011 = EvaluateInterleaved(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = innerResult35011;
                // exp.cdr is captured now, so the tail that is bound is fixed when the
                // continuation is built, not when it runs.
                return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the remaining list as Rest by handing it to BindSegmentAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the whole remaining list, nil included, in a SegmentAtom under Rest. This step
        /// therefore never fails, and the returned frame is the single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Tries two alternatives for the head. The IdKeyword test runs at once, and the DotKeyword
        /// test is deferred as a GenericPromise under label 2. interleave merges both streams, so
        /// frames from either branch reach the caller. leftframeafter keeps the incoming frame for
        /// the deferred branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame leftframeafter = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerResult274318 = null;
            innerResult274318 = MatchSymbolDefault(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable leftresult = innerResult274318;
            //Interleaves the stream with a default promise
            return leftresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new Object[] { exp, leftframeafter, env, globals }));
        }

        /// <summary>
        /// Accepts DotKeyword itself, or a typed expression whose inner expression equalp
        /// DotKeyword. On success it returns the incoming frame unchanged as the single solution,
        /// and it adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(SymbolAtoms.DotKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.DotKeyword)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Same test as MatchSymbolGuard but for IdKeyword; this is the eager side of the
        /// interleave in EvaluateInterleaved.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(SymbolAtoms.IdKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.IdKeyword)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Body for closureid 3. It reads Expr, builds a call of SetIsConstantExpression over it
        /// and applies that to the one-element list (TRUE).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAndReturn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerResult42337 = env.lookupVariable(SymbolAtoms.Expr);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable defFunctorResult13929 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.SetIsConstantExpression, innerResult42337);
            // The (TRUE) list is built on first use and cached in
            // KnownNameAtoms.ReservedCompound19, so later calls reuse that same Compound object.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound apply1result = (KnownNameAtoms.ReservedCompound19 != null)?(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)KnownNameAtoms.ReservedCompound19:(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(KnownNameAtoms.ReservedCompound19=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyresult115 = defFunctorResult13929.apply(apply1result, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable trampoline82157823 = applyresult115;
            // Drives the whole result stream so the call's effects happen before this method
            // returns. The stream's values are discarded.
            trampoline82157823.forceAllSolutions();
            // The result is Expr looked up again, that is, the matched expression itself rather
            // than anything the call produced.
            return env.lookupVariable(SymbolAtoms.Expr);
        }

        /// <summary>
        /// Match step for closureid 2. For exactly one argument it binds Expr to that argument in a
        /// new frame, and any other length gives theEmptyStream. With LookupFirst, (x) returns x.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame apply2result = PairFrame.nil;
            if(!(((object)exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(((object)(exp.cdr)) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                apply2result = apply2result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Expr, exp.car));
                return apply2result;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 2; returns the value BindFirstArgument bound to Expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerResult47818 = env.lookupVariable(SymbolAtoms.Expr);
            return innerResult47818;
        }

        /// <summary>
        /// Match step for closureid 1. It requires exactly one argument and hands that argument to
        /// CheckFunctorExpression with an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame apply3result = PairFrame.nil;
            if(!(((object)exp) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(((object)(exp.cdr)) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return CheckFunctorExpression(exp.car, apply3result, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// If wfeFunctorCheckExpression accepts exp with AmpersandDot, the cdr of the returned
        /// compound goes on to BindTwoArguments; otherwise the result is theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDot))) != null)
            {
                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Expects exactly two elements: the first is bound to Act and the second must pass
        /// CheckSecondFunctor. For (a b), Act is a and b is checked. () fails at the first test,
        /// and (a) or (a b c) fail at the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool checkinitcond1result = ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if(!checkinitcond1result)
            {
                // Act is bound before the second element is examined, but when that check fails
                // the whole frame is dropped.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Act, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // True unless exactly one element remains after the first was consumed.
            checkinitcond1result = ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(((object)(exp.cdr)) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if(!checkinitcond1result)
            {
                return CheckSecondFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs the same helper with AmpersandId on the second element and passes the cdr of the
        /// returned compound to CheckSingleNotSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandId))) != null)
            {
                return CheckSingleNotSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when exp holds exactly one element that equalp
        /// KnownNameAtoms.ObjectTypeName, and returns the frame with Act still bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleNotSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Negated disjunction: the list must be non-empty, must have no second element, and
            // its sole element must match ObjectTypeName.
            if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(((object)(exp.cdr)) == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(KnownNameAtoms.ObjectTypeName)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 1; returns Act, the first operand bound in BindTwoArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerResult15594 = env.lookupVariable(SymbolAtoms.Act);
            return innerResult15594;
        }

        /// <summary>
        /// Match step for closureid 0. It always succeeds, binding Other to the whole argument list
        /// as a segment, including the empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame apply4result = PairFrame.nil;
            return BindSegmentVariable(exp, exp, apply4result, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Other, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Body for closureid 0. It looks up AtSign and forces every solution of that stream before
        /// it reads and returns Other; the AtSign values themselves are discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAndLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerResult47325 = env.lookupVariable(SymbolAtoms.AtSign);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable trampoline82157822 = innerResult47325;
            trampoline82157822.forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.Other);
        }

        /// <summary>
        /// Continuation dispatcher for the deferred functions this class creates. Labels 4 and 3
        /// get a Frame directly as arg. Labels 5, 1 and 0 take arg.getHead() as the frame, extend
        /// the closure's env with it and run the body for closure 3, 1 or 0. Label 2 reads its
        /// frame from state. Unknown labels return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label){
            case 5:
                // The extended environment passes through the static
                // InternalFunction.addjoinresult and is read back on the next line.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((arg.getHead())));
                result = ExecuteAndReturn(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                break;
            case 4:
                // state is [exp, env, globals] as built in EvaluateThenBind, and arg is the frame
                // from CheckExpression.
                result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 3:
                // state[0] is the tail captured in EvaluateCompound, and it becomes Rest in the
                // frame passed as arg.
                result = BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 2:
                // Deferred DotKeyword branch. Its state is [exp, frame, env, globals] from
                // EvaluateInterleaved, so the frame comes from state[1], not arg.
                result = MatchSymbolGuard((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                break;
            case 1:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((arg.getHead())));
                result = LookupVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                break;
            case 0:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((arg.getHead())));
                result = ForceAndLookup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                break;
            default:
                break;
            }
            return result;
        } //Method


        /// <summary>
        /// Selects which of the four match/body pairs apply runs; getcopy carries it over to the
        /// copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to ClosureAtom and becomes this.env, which every body runs against after it is
        /// adjoined with the matched frame.
        /// </summary>
        public SearchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base( env)
        {
            this.closureid = cid; 
        }
        
        /// <summary>
        /// args is the argument list, and exp is compared by reference with
        /// SymbolAtoms.Callxoperator to choose the mode. Normally only the first matching frame is
        /// used; with Callxoperator the body is mapped over every frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tst1result = null;
            bool checkinitcond1result;
            // Each case sets tst1result to the match stream. Failure is detected by reference
            // comparison with theEmptyStream, so match steps must return that exact instance when
            // they fail.
            switch(closureid){
            case 3:
                tst1result = ResolveFirst(args, this.env, (Zenletia.Kablok.Runtime.evaluator.Globals)((globals)));
                checkinitcond1result = ((object)tst1result != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if(checkinitcond1result)
                {
                    checkinitcond1result = ((object)exp != (object)SymbolAtoms.Callxoperator);
                    if(checkinitcond1result)
                    {
                        // Only the head frame is used here, so any further solutions from the
                        // interleaved head match are not evaluated in this mode.
                        result = ExecuteAndReturn(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((tst1result).getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals)((globals)));
                    }
                    else
                    {
                        // Callxoperator mode: label 5 re-enters call once per frame, and each
                        // entry runs ExecuteAndReturn in env adjoined with that frame.
                        result = tst1result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[] { (Zenletia.Kablok.Runtime.evaluator.Globals)((globals)) }));
                    }
                }
                break;
            // Closure 2 has no Callxoperator branch and always uses the head frame.
            case 2:
                tst1result = BindFirstArgument(args, this.env, (Zenletia.Kablok.Runtime.evaluator.Globals)((globals)));
                checkinitcond1result = ((object)tst1result != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if(checkinitcond1result)
                {
                    result = LookupFirst(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((tst1result).getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals)((globals)));
                }
                break;
            case 1:
                tst1result = CheckFunctor(args, this.env, (Zenletia.Kablok.Runtime.evaluator.Globals)((globals)));
                checkinitcond1result = ((object)tst1result != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if(checkinitcond1result)
                {
                    checkinitcond1result = ((object)exp != (object)SymbolAtoms.Callxoperator);
                    if(checkinitcond1result)
                    {
                        result = LookupVariable(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((tst1result).getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals)((globals)));
                    }
                    else
                    {
                        // Label 1 runs LookupVariable for each frame, so the result is a stream of
                        // Act values.
                        result = tst1result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[] { (Zenletia.Kablok.Runtime.evaluator.Globals)((globals)) }));
                    }
                }
                break;
            case 0:
                tst1result = BindSegmentFrame(args, this.env, (Zenletia.Kablok.Runtime.evaluator.Globals)((globals)));
                checkinitcond1result = ((object)tst1result != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if(checkinitcond1result)
                {
                    checkinitcond1result = ((object)exp != (object)SymbolAtoms.Callxoperator);
                    if(checkinitcond1result)
                    {
                        result = ForceAndLookup(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((tst1result).getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals)((globals)));
                    }
                    else
                    {
                        // Label 0 runs ForceAndLookup once per frame, so AtSign is forced again
                        // for each frame.
                        result = tst1result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[] { (Zenletia.Kablok.Runtime.evaluator.Globals)((globals)) }));
                    }
                }
                break;
            default:
                break;
            }
            // Shared failure handling. An unknown closureid leaves tst1result null, which is not
            // theEmptyStream, so this block is skipped and null is returned.
            checkinitcond1result = ((object)tst1result != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(!checkinitcond1result)
            {
                // Outside Callxoperator mode, a failed match yields theEmptyStream.
                checkinitcond1result = ((object)exp != (object)SymbolAtoms.Callxoperator);
                if(checkinitcond1result)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // In Callxoperator mode, a failed match returns the operator atom itself if it
                    // is a SymbolAtom; otherwise OutOfTheLanguageException is thrown carrying exp.
                    checkinitcond1result = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if(checkinitcond1result)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        } //Method
        /// <summary>
        /// Builds a closure with the same closureid bound to the given environment, so the same
        /// match and body run against new bindings.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SearchClosure(this.closureid, env, null);
        } //Method
    } //Kclass
} //Namespace

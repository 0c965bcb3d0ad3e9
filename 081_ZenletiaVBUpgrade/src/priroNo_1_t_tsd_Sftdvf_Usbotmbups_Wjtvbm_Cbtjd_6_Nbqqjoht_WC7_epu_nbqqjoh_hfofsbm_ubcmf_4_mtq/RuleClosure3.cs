/*
 * Rewrites single expressions of a rule language by pattern matching. apply picks one of four rule
 * bodies by closureid, binds the sole argument as Expression, and the chosen body matches it
 * against shapes built from DotMarker, CallMarker, ParamListMarker and AssignMarker. Matching runs
 * as a chain of Match, Bind and Chain methods that extend a frame with X, Y, Params, Expr or Z.
 * Multi-operand shapes flatmap over frame streams, and their continuations come back in through
 * call by a numeric label. On a match the body adjoins the first frame to the environment and
 * builds its output by applying functions looked up there; otherwise it yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq
{
    /// <summary>
    /// Marks the closure as serializable. Its own state is closureid plus the environment passed to
    /// the base ClosureAtom, which the bodies read as env.
    /// </summary>
    [Serializable()]
    public class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Arity check for closure 3. It succeeds only when args holds exactly one element and
        /// returns a fresh frame with Expression bound to that element. An empty list, or two or
        /// more elements, gives the empty stream, which apply treats as an arity failure and not as
        /// a pattern mismatch.
        /// </summary>
        public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(KnownSymbols.Expression, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for closure 3. env here already holds the Expression binding that apply adjoined.
        /// </summary>
        public Flowable EvaluateSingleOperand(Environment env, Globals globals)
        {
            return EvaluateSingleOperandBody(env, globals);
        }
        
        /// <summary>
        /// Matches Expression against (CallMarker (DotMarker X Y) (ParamListMarker ...) TRUE). On
        /// success it returns call(dot(this(), id(CaptionCompound))), where CaptionCompound is a
        /// one-element list holding FocusMember.
        /// </summary>
        public Flowable EvaluateSingleOperandBody(Environment env, Globals globals)
        {
            // getHead takes the first value of the Expression binding, which apply set to the
            // single argument.
            Sexp exp = env.lookupVariable(KnownSymbols.Expression).getHead();

            
            Flowable cframe_flowable = null;
            Frame cframe = PairFrame.nil;
            // Failure is signalled only by the empty-stream singleton, so the test is by
            // reference. Any other stream counts as a match, and only its first frame is adjoined
            // below.
            if ((object)(cframe_flowable = MatchSingleFunctor(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                // Adjoining puts X, Y and Params in a frame above the one holding Expression, so
                // the lookups below see both.
                env = env.adjoin((Frame)cframe_flowable.getHead());
                // The helper functions are resolved through env on every call rather than held by
                // the closure, so whatever the surrounding environment binds them to is what gets
                // applied.
                Flowable callFunction = env.lookupVariable(KnownSymbols.CallKeyword);
                Flowable dotFunction = env.lookupVariable(KnownSymbols.DotKeyword);
                // ThisKeyword is applied to an empty argument list, so thisValue is the result of
                // that call, not the function itself.
                Flowable thisValue = env.lookupVariable(KnownSymbols.ThisKeyword).apply(Compound.nil, null, globals);
                Flowable idFunction = env.lookupVariable(KnownSymbols.IdKeyword);
                Compound captionCompound;
                // The compound is built on the first call that finds the cache null and is stored
                // back in ControlExtenderSymbols, so later calls pass the same instance to id.
                if (ControlExtenderSymbols.CaptionCompound != null) captionCompound = ControlExtenderSymbols.CaptionCompound; else { captionCompound = new Compound((Sexp)ControlExtenderSymbols.FocusMember, (Compound)Compound.nil); ControlExtenderSymbols.CaptionCompound = captionCompound; }
                // Evaluated from the inside out: id of (FocusMember), then dot of (thisValue,
                // idResult), then call of a one-element list holding the dot result. Each
                // crossCons onto Compound.nil forms one argument list.
                return callFunction.apply(dotFunction.apply(thisValue.crossCons(idFunction.apply(captionCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            else
            {
                cframe_flowable = PairFrame.nil;
                // No shape matched. The body returns Compound.nil rather than the empty stream, so
                // apply's fallback does not run and the caller gets an empty list.
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Requires an expression headed by CallMarker. wfeFunctorCheckExpression returns null
        /// otherwise; on success its result is cast to Compound, so cdr yields the operand list.
        /// </summary>
        public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.CallMarker)) != null)
            {
                return MatchOperandList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand must match (DotMarker X Y). Each frame that match yields is passed
        /// through flatmap to label 5, which is ChainOperandList with the remaining operands. An
        /// empty operand list fails at once.
        /// </summary>
        public Flowable MatchOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                Flowable flowable = MatchLeadFunctor(exp.car, cframe, env, globals);
                var atomClosure = this;
                var label = 5;
                // This array becomes the state seen by call, so its order must match the casts
                // there: remaining operands at 0, env at 1 and globals at 2.
                Object[] arguments = new Object[] { exp.cdr, env, globals };
                return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(atomClosure, label, arguments));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second operand must be (ParamListMarker ...). Each resulting frame continues at
        /// label 4 with the operands after it.
        /// </summary>
        public Flowable ChainOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                Flowable flowable = MatchOperandFunctor(exp.car, cframe, env, globals);
                var atomClosure = this;
                var label = 4;
                Object[] arguments = new Object[] { exp.cdr, env, globals };
                return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(atomClosure, label, arguments));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only when exactly one operand remains and it is equalp to Globals.TRUE, and then
        /// returns the accumulated frame. For (CallMarker (DotMarker a b) (ParamListMarker p q)
        /// TRUE) the frame ends with X=a, Y=b and Params=(p q). A missing TRUE, or any operand
        /// after it, fails.
        /// </summary>
        public Flowable FinishOperandChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)(Globals.TRUE)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks for a ParamListMarker head. Unlike the dot pattern, it accepts any number of
        /// operands, including none.
        /// </summary>
        public Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.ParamListMarker)) != null)
            {
                return BindOperandRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindOperandRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentOperand(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Params to a SegmentAtom that wraps the operand list, so (ParamListMarker) with no
        /// operands binds an empty segment. The extended frame itself is returned as the single
        /// solution.
        /// </summary>
        public Flowable BindSegmentOperand(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(KnownSymbols.Params, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Checks for a DotMarker head, then passes its operands to the two-operand binder.
        /// </summary>
        public Flowable MatchLeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null)
            {
                return BindPairOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The length must be exactly 2. (DotMarker a b) binds X=a and then Y=b, while (DotMarker
        /// a) or (DotMarker a b c) gives the empty stream. Each addBinding result replaces cframe,
        /// so bindings from earlier steps of the chain are kept.
        /// </summary>
        public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp.Length() == 2)
            {

                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                exp = exp.cdr;

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The same exactly-one-argument rule as BindSingleOperand, applied for closure 2.
        /// </summary>
        public Flowable BindNegatedOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(KnownSymbols.Expression, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateNegatedOperand(Environment env, Globals globals)
        {
            return EvaluateNegatedOperandBody(env, globals);
        }
        
        /// <summary>
        /// Accepts a bare (DotMarker X Y) and returns call(dot(this(), id(ObjectCompound))), where
        /// ObjectCompound is a one-element list holding FindFormMember.
        /// </summary>
        public Flowable EvaluateNegatedOperandBody(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(KnownSymbols.Expression).getHead();

            
            Flowable cframe_flowable = null;
            Frame cframe = PairFrame.nil;
            if ((object)(cframe_flowable = MatchNegatedFunctor(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)cframe_flowable.getHead());
                Flowable callFunction = env.lookupVariable(KnownSymbols.CallKeyword);
                Flowable dotFunction = env.lookupVariable(KnownSymbols.DotKeyword);
                Flowable thisValue = env.lookupVariable(KnownSymbols.ThisKeyword).apply(Compound.nil, null, globals);
                Flowable idFunction = env.lookupVariable(KnownSymbols.IdKeyword);
                Compound objectCompound;
                // Uses the same lazy caching as CaptionCompound, kept in its own
                // ControlExtenderSymbols slot.
                if (ControlExtenderSymbols.ObjectCompound != null) objectCompound = ControlExtenderSymbols.ObjectCompound; else { objectCompound = new Compound((Sexp)ControlExtenderSymbols.FindFormMember, (Compound)Compound.nil); ControlExtenderSymbols.ObjectCompound = objectCompound; }
                return callFunction.apply(dotFunction.apply(thisValue.crossCons(idFunction.apply(objectCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            else
            {
                cframe_flowable = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Only a DotMarker expression with two operands passes.
        /// </summary>
        public Flowable MatchNegatedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null)
            {
                return BindNegatedPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X and Y from exactly two operands. Any other count fails.
        /// </summary>
        public Flowable BindNegatedPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp.Length() == 2)
            {

                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                exp = exp.cdr;

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The exactly-one-argument rule for closure 1, whose body is EvaluateAlternation.
        /// </summary>
        public Flowable BindSingleNegated(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(KnownSymbols.Expression, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateAlternation(Environment env, Globals globals)
        {
            return EvaluateAlternationBody(env, globals);
        }
        
        /// <summary>
        /// Tries three shapes in order and returns the result of the first that matches: a bare
        /// (DotMarker X Y), then (AssignMarker (DotMarker X Y) Z), then (CallMarker (DotMarker X Y)
        /// (ParamListMarker ...) TRUE). Each test starts from the same empty cframe, and env is
        /// extended only in the branch that matched.
        /// </summary>
        public Flowable EvaluateAlternationBody(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(KnownSymbols.Expression).getHead();

            
            Flowable cframe_flowable = null;
            Frame cframe = PairFrame.nil;
            if ((object)(cframe_flowable = MatchQueryLead(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)cframe_flowable.getHead());
                Flowable coordConvFunction = env.lookupVariable(KnownSymbols.CoordConv);
                // DotMarker is looked up as a function and applied to the bound X and Y, so the
                // pair is rebuilt through whatever DotMarker is bound to.
                Flowable dotValue = env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons(Compound.nil)), null, globals);
                Flowable dotFunction = env.lookupVariable(KnownSymbols.DotKeyword);
                Flowable thisValue = env.lookupVariable(KnownSymbols.ThisKeyword).apply(Compound.nil, null, globals);
                Flowable idFunction = env.lookupVariable(KnownSymbols.IdKeyword);
                Compound nameCompound;
                if (ControlExtenderSymbols.NameCompound != null) nameCompound = ControlExtenderSymbols.NameCompound; else { nameCompound = new Compound((Sexp)ControlExtenderSymbols.LeftMember, (Compound)Compound.nil); ControlExtenderSymbols.NameCompound = nameCompound; }
                // Calls CoordConv with six arguments in this order: dotValue, dot(this(),
                // id(NameCompound)), CoordPixel, GetScaleMode applied to a second DotMarker(X Y)
                // result, Compound.nil, and AxisY. NameCompound caches a one-element list holding
                // LeftMember.
                return coordConvFunction.apply(dotValue.crossCons(dotFunction.apply(thisValue.crossCons(idFunction.apply(nameCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.CoordPixel).crossCons(env.lookupVariable(KnownSymbols.GetScaleMode).apply(env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(Compound.nil)).crossCons(env.lookupVariable(KnownSymbols.AxisY).crossCons(Compound.nil)))))), null, globals);
            }
            else
            {

                // The second alternative. Its frame carries X, Y, Expr and Z, and
                // EvaluateDefinition reads Expr and Z through the adjoined env.
                if ((object)(cframe_flowable = MatchDefinitionFunctor(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)cframe_flowable.getHead());
                    return EvaluateDefinition(env, globals);
                }
                else
                {
                    // The third alternative matches the same call shape as closure 3, but it uses
                    // labels 3 and 2 and produces the CoordConv expression of the first
                    // alternative.
                    if ((object)(cframe_flowable = MatchAlternationFunctor(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
                    {
                        env = env.adjoin((Frame)cframe_flowable.getHead());

                        Flowable coordConvFunction = env.lookupVariable(KnownSymbols.CoordConv);
                        Flowable dotValue = env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons(Compound.nil)), null, globals);
                        Flowable dotFunction = env.lookupVariable(KnownSymbols.DotKeyword);
                        Flowable thisValue = env.lookupVariable(KnownSymbols.ThisKeyword).apply(Compound.nil, null, globals);
                        Flowable idFunction = env.lookupVariable(KnownSymbols.IdKeyword);
                        Compound nameCompound;
                        if (ControlExtenderSymbols.NameCompound != null) nameCompound = ControlExtenderSymbols.NameCompound; else { nameCompound = new Compound((Sexp)ControlExtenderSymbols.LeftMember, (Compound)Compound.nil); ControlExtenderSymbols.NameCompound = nameCompound; }
                        // This construction is identical to the one in the first branch, so a bare
                        // dot form and its call form give the same output.
                        return coordConvFunction.apply(dotValue.crossCons(dotFunction.apply(thisValue.crossCons(idFunction.apply(nameCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.CoordPixel).crossCons(env.lookupVariable(KnownSymbols.GetScaleMode).apply(env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(Compound.nil)).crossCons(env.lookupVariable(KnownSymbols.AxisY).crossCons(Compound.nil)))))), null, globals);
                    }
                    else
                    {
                        cframe_flowable = PairFrame.nil;
                        // None of the three shapes matched, so the result is Compound.nil.
                        return Compound.nil;
                    }
                
                }
            }
        }
        
        /// <summary>
        /// Checks for a CallMarker head and passes its operands to the label 3 and label 2 chain.
        /// </summary>
        public Flowable MatchAlternationFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.CallMarker)) != null)
            {
                return ChainAlternationOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand must be a dot pair. Each resulting frame continues at label 3 with the
        /// rest of the operands. An empty list fails.
        /// </summary>
        public Flowable ChainAlternationOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                Flowable flowable = MatchSequenceLead(exp.car, cframe, env, globals);
                var atomClosure = this;
                var label = 3;
                Object[] arguments = new Object[] { exp.cdr, env, globals };
                return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(atomClosure, label, arguments));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second operand must be a ParamListMarker expression. Each resulting frame continues
        /// at label 2.
        /// </summary>
        public Flowable ChainSequenceOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                Flowable flowable = MatchSequenceFunctor(exp.car, cframe, env, globals);
                var atomClosure = this;
                var label = 2;
                Object[] arguments = new Object[] { exp.cdr, env, globals };
                return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(atomClosure, label, arguments));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The same closing rule as FinishOperandChain: exactly one remaining operand, and it must
        /// be equalp to Globals.TRUE.
        /// </summary>
        public Flowable FinishSequenceChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)(Globals.TRUE)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks for a ParamListMarker head, with any number of operands.
        /// </summary>
        public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.ParamListMarker)) != null)
            {
                return BindSequenceRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSequenceSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Params to a SegmentAtom over the operand list, as BindSegmentOperand does.
        /// </summary>
        public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(KnownSymbols.Params, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Checks for a DotMarker head in the first operand of the alternation call shape.
        /// </summary>
        public Flowable MatchSequenceLead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null)
            {
                return BindSequencePair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X and Y from exactly two operands. Any other count fails.
        /// </summary>
        public Flowable BindSequencePair(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp.Length() == 2)
            {

                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                exp = exp.cdr;

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Defines NewValue as CoordConv(Expr, EvalTwipsToPixels(EmptyTextAtom, Z),
        /// GetScaleMode(Z), CoordPixel, GetScaleMode(Expr), AxisY) and forces all its solutions.
        /// Unless the head of GenerateCSharp is the FALSE singleton, it then replaces NewValue with
        /// Cast(NewValue, Integer()). Finally it returns assign(dot(this(), id(NameCompound)),
        /// NewValue). Because the cast test is by reference, any head other than Globals.FALSE
        /// enables the cast.
        /// </summary>
        public Flowable EvaluateDefinition(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(KnownSymbols.NewValue, env.lookupVariable(KnownSymbols.CoordConv).apply(env.lookupVariable(KnownSymbols.Expr).crossCons(env.lookupVariable(KnownSymbols.EvalTwipsToPixels).apply(((Sexp)(ControlExtenderSymbols.EmptyTextAtom)).crossCons(env.lookupVariable(KnownSymbols.Z).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.GetScaleMode).apply(env.lookupVariable(KnownSymbols.Z).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.CoordPixel).crossCons(env.lookupVariable(KnownSymbols.GetScaleMode).apply(env.lookupVariable(KnownSymbols.Expr).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.AxisY).crossCons(Compound.nil)))))), null, globals))).forceAllSolutions();
            ((object)env.lookupVariable(KnownSymbols.GenerateCSharp).getHead() == (object)(Globals.FALSE) ? Globals.TRUE : env.setVariable(KnownSymbols.NewValue, env.lookupVariable(KnownSymbols.CastKeyword).apply(env.lookupVariable(KnownSymbols.NewValue).crossCons(env.lookupVariable(KnownSymbols.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // NewValue is read back only after the optional cast, so the assignment receives the
            // cast value whenever casting ran.
            Flowable assignFunction = env.lookupVariable(KnownSymbols.AssignKeyword);
            Flowable dotFunction = env.lookupVariable(KnownSymbols.DotKeyword);
            Flowable thisValue = env.lookupVariable(KnownSymbols.ThisKeyword).apply(Compound.nil, null, globals);
            Flowable idFunction = env.lookupVariable(KnownSymbols.IdKeyword);
            Compound nameCompound;
            // This is the same NameCompound cache, holding LeftMember, that
            // EvaluateAlternationBody uses, so both produce the same member reference.
            if (ControlExtenderSymbols.NameCompound != null) nameCompound = ControlExtenderSymbols.NameCompound; else { nameCompound = new Compound((Sexp)ControlExtenderSymbols.LeftMember, (Compound)Compound.nil); ControlExtenderSymbols.NameCompound = nameCompound; }
            return assignFunction.apply(dotFunction.apply(thisValue.crossCons(idFunction.apply(nameCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.NewValue).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Checks for an AssignMarker head and passes its operands to ChainDefinitionOperands.
        /// </summary>
        public Flowable MatchDefinitionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.AssignMarker)) != null)
            {
                return ChainDefinitionOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand goes through ChainQueryOperand, which adds X, Y and Expr. Each
        /// resulting frame continues at label 1 to bind Z from the rest. For (AssignMarker
        /// (DotMarker a b) c) the result is X=a, Y=b, Expr=(DotMarker a b) and Z=c.
        /// </summary>
        public Flowable ChainDefinitionOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                Flowable flowable = ChainQueryOperand(exp.car, cframe, env, globals);
                var atomClosure = this;
                var label = 1;
                Object[] arguments = new Object[] { exp.cdr, env, globals };
                return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(atomClosure, label, arguments));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one remaining operand is bound as Z. No operand, or more than one, fails.
        /// </summary>
        public Flowable BindDefinitionName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(KnownSymbols.Z, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// After the dot-pair match, label 0 re-enters with the original operand saved in
        /// arguments. This makes Expr the whole (DotMarker a b) expression rather than its parts.
        /// There is no empty check here because exp is a single operand, not a list.
        /// </summary>
        public Flowable ChainQueryOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable flowable = null;
            flowable = MatchQueryFunctor(exp, cframe, env, globals);
            var atomClosure = this;
            var label = 0;
            Object[] arguments = new Object[] { exp, env, globals };
            return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(atomClosure, label, arguments));
        }
        
        /// <summary>
        /// Binds Expr to the operand exactly as it was received.
        /// </summary>
        public Flowable BindQueryExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KnownSymbols.Expr, (Flowable)exp));
            return cframe;
        }
        
        /// <summary>
        /// Checks for a DotMarker head on the assignment target.
        /// </summary>
        public Flowable MatchQueryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null)
            {
                return BindQueryPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X and Y from exactly two operands. Any other count fails.
        /// </summary>
        public Flowable BindQueryPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp.Length() == 2)
            {

                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                exp = exp.cdr;

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first alternative of EvaluateAlternationBody: a bare DotMarker expression with two
        /// operands.
        /// </summary>
        public Flowable MatchQueryLead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null)
            {
                return BindQueryOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X and Y from exactly two operands. Any other count fails.
        /// </summary>
        public Flowable BindQueryOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp.Length() == 2)
            {

                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                exp = exp.cdr;

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The exactly-one-argument rule for closure 0.
        /// </summary>
        public Flowable BindConditionalOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(KnownSymbols.Expression, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateConditional(Environment env, Globals globals)
        {
            return EvaluateConditionalBody(env, globals);
        }
        
        /// <summary>
        /// After matching (DotMarker X Y), asks BelongActivexSkeleton(X, HWndMember,
        /// IsAPropWithGet). If the head of that answer is anything but the FALSE singleton, it
        /// returns funcall(dot(ArrowRes(X), id(HWndCompound))); otherwise it returns Compound.nil.
        /// Y is bound, but the result depends on X alone.
        /// </summary>
        public Flowable EvaluateConditionalBody(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(KnownSymbols.Expression).getHead();

            
            Flowable cframe_flowable = null;
            Frame cframe = PairFrame.nil;
            if ((object)(cframe_flowable = MatchConditionalFunctor(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)cframe_flowable.getHead());
                Flowable result_flowable;
                // The comparison is by reference against Globals.FALSE, so nil or any other value
                // counts as true.
                if ((object)env.lookupVariable(KnownSymbols.BelongActivexSkeleton).apply(env.lookupVariable(KnownSymbols.X).crossCons(((Sexp)(ControlExtenderSymbols.HWndMember)).crossCons(env.lookupVariable(KnownSymbols.IsAPropWithGet).crossCons(Compound.nil))), null, globals).getHead() != (object)(Globals.FALSE))
                {
                    Flowable funcallFunction = env.lookupVariable(KnownSymbols.FuncallKeyword);
                    Flowable dotFunction = env.lookupVariable(KnownSymbols.DotKeyword);
                    Flowable arrowValue = env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons(Compound.nil), null, globals);
                    Flowable idFunction = env.lookupVariable(KnownSymbols.IdKeyword);
                    Compound hwndCompound;
                    // HWndCompound caches a one-element list holding HandleToInt32Member, using
                    // the same lazy scheme as the other compounds.
                    if (ControlExtenderSymbols.HWndCompound != null) hwndCompound = ControlExtenderSymbols.HWndCompound; else { hwndCompound = new Compound((Sexp)ControlExtenderSymbols.HandleToInt32Member, (Compound)Compound.nil); ControlExtenderSymbols.HWndCompound = hwndCompound; }
                    result_flowable = funcallFunction.apply(dotFunction.apply(arrowValue.crossCons(idFunction.apply(hwndCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                }
                else result_flowable = Compound.nil;
                return result_flowable;
            }
            else
            {
                cframe_flowable = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Checks for a DotMarker head with two operands.
        /// </summary>
        public Flowable MatchConditionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null)
            {
                return BindConditionalPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds X and Y from exactly two operands. Any other count fails.
        /// </summary>
        public Flowable BindConditionalPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp.Length() == 2)
            {

                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                exp = exp.cdr;

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Dispatches the continuations queued by flatmap. label selects the step, state is the
        /// arguments array captured when the step was queued, and arg is a frame produced by the
        /// previous match. Labels 5 and 4 serve closure 3's call pattern, 3 and 2 the alternation
        /// call pattern, and 1 and 0 the assignment pattern. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 5:
                    // arg is cast to Frame because every upstream match step yields frames.
                    result = ChainOperandList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    result = FinishOperandChain((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    result = ChainSequenceOperands((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    result = FinishSequenceChain((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = BindDefinitionName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    // Only label 0 casts state[0] to Sexp, since it holds one operand rather than
                    // an operand list.
                    result = BindQueryExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects which rule body apply runs. The constructor sets it and getcopy carries it over.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only cid and env are kept. env goes to the base ClosureAtom.
        /// </summary>
        public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the body chosen by closureid: 3 runs EvaluateSingleOperand, 2
        /// EvaluateNegatedOperand, 1 EvaluateAlternation and 0 EvaluateConditional. Each first
        /// requires exactly one argument. A body's result is returned unchanged, including
        /// Compound.nil when no shape matched.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable frame = null;
            Flowable cframe_flowable = null;
            switch (closureid)
            {
                case 3:
                    cframe_flowable = BindSingleOperand(args, env, globals);
                    if ((object)cframe_flowable != (object)KStream.theEmptyStream)
                    {
                        frame = EvaluateSingleOperand(env.adjoin((Frame)cframe_flowable.getHead()), globals);
                    }
                    break;
                case 2:
                    cframe_flowable = BindNegatedOperand(args, env, globals);
                    if ((object)cframe_flowable != (object)KStream.theEmptyStream)
                    {
                        frame = EvaluateNegatedOperand(env.adjoin((Frame)cframe_flowable.getHead()), globals);
                    }
                    break;
                case 1:
                    cframe_flowable = BindSingleNegated(args, env, globals);
                    if ((object)cframe_flowable != (object)KStream.theEmptyStream)
                    {
                        frame = EvaluateAlternation(env.adjoin((Frame)cframe_flowable.getHead()), globals);
                    }
                    break;
                case 0:
                    cframe_flowable = BindConditionalOperand(args, env, globals);
                    if ((object)cframe_flowable != (object)KStream.theEmptyStream)
                    {
                        frame = EvaluateConditional(env.adjoin((Frame)cframe_flowable.getHead()), globals);
                    }
                    break;
                    
            }
            // The fallback runs only when the argument count was wrong. If exp is CallXOperator
            // the result is the empty stream; any other SymbolAtom is returned unchanged; anything
            // else raises OutOfTheLanguageException carrying exp.
            if ((object)cframe_flowable == (object)KStream.theEmptyStream)
            {
                // This is a reference comparison, so only that exact symbol instance qualifies.
                if ((object)exp == (object)KnownSymbols.CallXOperator)
                {
                    frame = KStream.theEmptyStream;
                }
                else if ((object)exp is SymbolAtom)
                {
                    frame = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return frame;
        }

        /// <summary>
        /// Rebinds the same rule body to another environment. null is passed for globals because
        /// the constructor keeps only cid and env.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure3(closureid, env, null);
        }
    }
}

/*
 * Implements a closure whose closureid picks one of four matchers. Each matcher checks that its
 * single argument is a form headed by a given keyword symbol with nothing after it, then calls the
 * procedure bound to that keyword. apply starts with an Evaluate method, which binds the argument
 * under XSymbol in a fresh frame and flatmaps that frame through a GenericInternalFunction whose
 * label leads back into call. call then runs the Resume, Check and Finish chain, which yields the
 * frame or the empty stream. On a match, apply either calls the procedure once using the first
 * frame, or, when exp is CallXOperatorSymbol, does the same for every frame through a second
 * label. Every adjoin made by call is written to the static InternalFunction.addjoinresult before
 * use.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TfmSvmft_JtNjttjoh_mtq
{
    /// <summary>
    /// The variant comes from closureid, not from a subclass: 0 matches UintegerKeywordSymbol, 1
    /// DoubleKeywordSymbol, 2 DoubleValueKeywordSymbol and 3 SmallintKeywordSymbol.
    /// </summary>
    [Serializable]
    public class LazyFlowClosure : ClosureAtom
    {
        /// <summary>
        /// Must agree with the labels that call receives: variant n uses label 2n to resume
        /// matching and 2n+1 to apply the procedure, so variant 2 uses labels 4 and 5. No switch
        /// case matches a value outside 0 to 3.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only cid and env, which goes to the base, are kept.
        /// </summary>
        public LazyFlowClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret_1253294 = null;
            Flowable tmp_1253294 = null;
            bool __check1253294;

            // args is the argument list, and exp chooses the mode: CallXOperatorSymbol asks for a
            // call per matching frame, anything else for one call on the first frame.
            switch (closureid)
            {
						case 3:
							tmp_1253294 = EvaluateSequence(args, env, globals);
							// Compares by reference, since the empty stream is a shared singleton
							// whose identity marks a failed match.
							__check1253294 = (object)tmp_1253294 == (object)KStream.theEmptyStream;
							if (!__check1253294)
							{
												__check1253294 = (object)exp == (object)RuleSymbols.CallXOperatorSymbol;
												if (!__check1253294)
												{
													// Only the head frame is used, so the procedure runs
													// once with that frame's bindings adjoined to the
													// closure's environment.
													ret_1253294 = ApplySequenceProcedure(env.adjoin((Frame)tmp_1253294.getHead()), globals);
												}else{
													// Label 7 makes call adjoin each frame in turn and
													// apply the procedure for it, and flatmap merges the
													// results into one stream.
													ret_1253294 = ((Flowable) tmp_1253294).flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
												}
                }
                break;
						case 2:
							tmp_1253294 = EvaluateAlternate(args, env, globals);
							__check1253294 = (object)tmp_1253294 == (object)KStream.theEmptyStream;
							if (!__check1253294)
							{
												__check1253294 = (object)exp == (object)RuleSymbols.CallXOperatorSymbol;
												if (!__check1253294)
												{
													// Same two paths as variant 3, but with the
													// DoubleValueKeywordSymbol procedure; label 5
													// handles the per-frame path.
													ret_1253294 = ApplyAlternateProcedure(env.adjoin((Frame)tmp_1253294.getHead()), globals);
												}else{
													ret_1253294 = ((Flowable) tmp_1253294).flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
												}
                }
                break;
						case 1:
							tmp_1253294 = EvaluateBinding(args, env, globals);
							__check1253294 = (object)tmp_1253294 == (object)KStream.theEmptyStream;
							if (!__check1253294)
							{
												__check1253294 = (object)exp == (object)RuleSymbols.CallXOperatorSymbol;
												if (!__check1253294)
												{
													// Same pattern for the DoubleKeywordSymbol
													// procedure; label 3 is the per-frame path below.
													ret_1253294 = ApplyBindingProcedure(env.adjoin((Frame)tmp_1253294.getHead()), globals);
												}else{
													ret_1253294 = ((Flowable) tmp_1253294).flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
												}
                }
                break;
						case 0:
							tmp_1253294 = EvaluateDefinition(args, env, globals);
							__check1253294 = (object)tmp_1253294 == (object)KStream.theEmptyStream;
							if (!__check1253294)
							{
												__check1253294 = (object)exp == (object)RuleSymbols.CallXOperatorSymbol;
												if (!__check1253294)
												{
													// Same pattern for the UintegerKeywordSymbol
													// procedure; label 1 is the per-frame path below.
													ret_1253294 = ApplyDefinitionProcedure(env.adjoin((Frame)tmp_1253294.getHead()), globals);
												}else{
													ret_1253294 = ((Flowable) tmp_1253294).flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
												}
                }
                break;
            }

            // Reached for any variant whose matcher gave no frame. Because CallXOperatorSymbol is
            // tested first, it yields an empty result rather than the symbol or an error.
            if ((object)tmp_1253294 == (object)KStream.theEmptyStream)
            {
                __check1253294 = (object)exp == (object)RuleSymbols.CallXOperatorSymbol;

                if (__check1253294)
                {
                    ret_1253294 = KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol is returned unevaluated, while a non-symbol exp such as a
                    // compound raises OutOfTheLanguageException.
                    __check1253294 = (object)exp is SymbolAtom;

                    if (__check1253294)
                    {
                        ret_1253294 = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }

            return ret_1253294;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Rebinds the same variant to another environment; null is passed for globals because
            // the constructor ignores it.
            return new LazyFlowClosure(this.closureid, env, null);
        }

        /// <summary>
        /// Accepts only a one-element argument list: (a) continues with a and an empty frame, while
        /// () or (a b) gives the empty stream without any matching.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
        {
            Frame frame_1253346 = PairFrame.nil;

            if (!(
            (object)exp == (object)Compound.nil
            ||
            (object)exp.cdr != (object)Compound.nil
            ))
            {
                return BindAndFlattenSequence(((Compound)exp).car, frame_1253346, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindAndFlattenSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp_1253346 = null;
            // XSymbol is bound to the raw argument before the keyword is checked, so every frame
            // later adjoined for the procedure carries it.
            cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable)exp));
            tmp_1253346 = cframe;
            // The flatmap over this one-frame stream re-enters call with label 6. The state array
            // holds exp, env and globals at indices 0, 1 and 2, and call reads them back by index.
            return ((Flowable)tmp_1253346).flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
        }

        public Flowable CheckSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the form is not headed by SmallintKeywordSymbol. Otherwise the
            // result is cast to Compound, and its cdr is treated as whatever follows the keyword.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SmallintKeywordSymbol)) != null)
            {
                return FinishSequence(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a bare keyword form matches: (kw) yields the frame as a one-element stream,
            // while (kw 1) yields the empty stream.
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplySequenceProcedure(Environment env, Globals globals)
        {
            // The keyword's own binding is looked up in the given environment and applied with no
            // arguments and a null expression, so it must hold a closure or procedure that
            // tolerates both.
            return env.lookupVariable(RuleSymbols.SmallintKeywordSymbol).apply(Compound.nil, null, globals);
        }

        public Flowable ResumeSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Entry point for label 6; it forwards unchanged to the functor check, keeping the
            // frame from BindAndFlattenSequence.
            return CheckSequenceFunctor(exp, cframe, env, globals);
        }

        public Flowable BindAndFlattenAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp_1253334 = null;
            cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable)exp));
            tmp_1253334 = cframe;
            // Same as BindAndFlattenSequence, but label 4 routes to ResumeAlternate.
            return ((Flowable)tmp_1253334).flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
        }

        public Flowable EvaluateAlternate(Compound exp, Environment env, Globals globals)
        {
            Frame frame_1253334 = PairFrame.nil;

            if (!(
            (object)exp == (object)Compound.nil
            ||
            (object)exp.cdr != (object)Compound.nil
            ))
            {
                // Same single-argument guard as EvaluateSequence; a list of any other length gives
                // the empty stream.
                return BindAndFlattenAlternate(((Compound)exp).car, frame_1253334, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ResumeAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckAlternateFunctor(exp, cframe, env, globals);
        }

        public Flowable CheckAlternateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a form headed by DoubleValueKeywordSymbol; FinishAlternate then
            // rejects anything after the keyword.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DoubleValueKeywordSymbol)) != null)
            {
                return FinishAlternate(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable FinishAlternate(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                // A bare (kw) passes the frame on; extra elements give the empty stream.
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplyAlternateProcedure(Environment env, Globals globals)
        {
            // Called once per frame on the per-frame path, or once in total otherwise.
            return env.lookupVariable(RuleSymbols.DoubleValueKeywordSymbol).apply(Compound.nil, null, globals);
        }

        public Flowable ResumeBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckBindingFunctor(exp, cframe, env, globals);
        }

        public Flowable CheckBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binding variant: the required head is DoubleKeywordSymbol, and the rest follows the
            // Sequence chain.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DoubleKeywordSymbol)) != null)
            {
                return FinishBinding(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable FinishBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                // Any trailing element after DoubleKeywordSymbol makes the match fail.
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplyBindingProcedure(Environment env, Globals globals)
        {
            // The DoubleKeywordSymbol procedure takes no arguments and sees the frame only through
            // the adjoined environment.
            return env.lookupVariable(RuleSymbols.DoubleKeywordSymbol).apply(Compound.nil, null, globals);
        }

        public Flowable BindAndFlattenBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp_1253324 = null;
            cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable)exp));
            tmp_1253324 = cframe;
            // Label 2 resumes at ResumeBinding with exp, env and globals in state slots 0 to 2.
            return ((Flowable)tmp_1253324).flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
        }

        public Flowable EvaluateBinding(Compound exp, Environment env, Globals globals)
        {
            Frame frame_1253324 = PairFrame.nil;

            // Guard is identical across variants, so (a) proceeds and anything longer or empty
            // does not.
            if (!(
            (object)exp == (object)Compound.nil
            ||
            (object)exp.cdr != (object)Compound.nil
            ))
            {
                return BindAndFlattenBinding(((Compound)exp).car, frame_1253324, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ResumeDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckDefinitionFunctor(exp, cframe, env, globals);
        }

        public Flowable CheckDefinitionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Definition variant: the required head is UintegerKeywordSymbol.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.UintegerKeywordSymbol)) != null)
            {
                return FinishDefinition(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable FinishDefinition(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                // Returning cframe itself works because a Frame is a Flowable, here a stream of
                // one frame.
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplyDefinitionProcedure(Environment env, Globals globals)
        {
            // As with the other variants, lookup and call happen in the adjoined environment, not
            // the closure's own one.
            return env.lookupVariable(RuleSymbols.UintegerKeywordSymbol).apply(Compound.nil, null, globals);
        }

        public Flowable BindAndFlattenDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp_1253314 = null;
            cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable)exp));
            tmp_1253314 = cframe;
            // Label 0 is the resume entry for the Definition variant.
            return ((Flowable)tmp_1253314).flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }

        public Flowable EvaluateDefinition(Compound exp, Environment env, Globals globals)
        {
            Frame frame_1253314 = PairFrame.nil;

            if (!(
            (object)exp == (object)Compound.nil
            ||
            (object)exp.cdr != (object)Compound.nil
            ))
            {
                // For (a), matching continues on a with an empty frame; otherwise the empty stream
                // sends apply to its fallback.
                return BindAndFlattenDefinition(((Compound)exp).car, frame_1253314, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation dispatcher run by GenericInternalFunction. Even labels resume matching from
        /// the state captured in a BindAndFlatten method, while odd labels come from apply and
        /// carry only globals in state[0].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            var ret_1253294 = default(Flowable);

            switch (label)
            {
								case 7:
									// Adjoins the head of each element to the closure's own env
									// field, not to an environment from state. The result goes
									// through the static InternalFunction.addjoinresult, which
									// every instance shares.
									InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
									ret_1253294 = ApplySequenceProcedure(InternalFunction.addjoinresult, ((Globals)state[0]));
                break;
								case 6:
									// arg is the frame produced by flatmap, cast straight to
									// Frame; state was filled in BindAndFlattenSequence.
									ret_1253294 = ResumeSequence(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
								case 5:
									InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
									// Per-frame call of the DoubleValueKeywordSymbol procedure,
									// paired with label 4.
									ret_1253294 = ApplyAlternateProcedure(InternalFunction.addjoinresult, ((Globals)state[0]));
                break;
								case 4:
									ret_1253294 = ResumeAlternate(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
								case 3:
									InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
									// Per-frame call of the DoubleKeywordSymbol procedure, paired
									// with label 2.
									ret_1253294 = ApplyBindingProcedure(InternalFunction.addjoinresult, ((Globals)state[0]));
                break;
								case 2:
									ret_1253294 = ResumeBinding(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
								case 1:
									InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
									// Per-frame call of the UintegerKeywordSymbol procedure,
									// paired with label 0.
									ret_1253294 = ApplyDefinitionProcedure(InternalFunction.addjoinresult, ((Globals)state[0]));
                break;
								case 0:
									ret_1253294 = ResumeDefinition(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                break;
            }

            // An unknown label leaves the result at its default, null.
            return ret_1253294;
        }
    }
}

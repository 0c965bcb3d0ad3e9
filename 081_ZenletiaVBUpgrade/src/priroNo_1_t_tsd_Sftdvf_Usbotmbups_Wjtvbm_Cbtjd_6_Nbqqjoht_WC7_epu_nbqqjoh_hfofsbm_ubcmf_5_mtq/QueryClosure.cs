/*
 * Implements a callable closure that checks its single argument against two expression shapes and
 * builds a result by calling functions it looks up in the environment. The closure id given to the
 * constructor picks one of four pipelines, suffixed 0 to 3. The pipelines differ only in the label
 * each hands to GenericInternalFunction. Control runs from apply to BindHead, then
 * ResumeAfterHead, then EvaluateHead, which tries MatchSelector first and MatchOperator second.
 * Each matcher returns either a Frame of bindings or KStream.theEmptyStream for "no match". Later
 * steps adjoin those frames onto the environment and read the bindings back with lookupVariable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using QuerySymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq.QuerySymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq {
/// <summary>
/// Closure atom that dispatches on closureid. The only state it uses is closureid and the env
/// inherited from ClosureAtom, which apply extends with the frames the matchers build.
/// </summary>
[Serializable()]
public class QueryClosure:ClosureAtom
{
	/// <summary>
	/// Accepts the argument list only when it holds exactly one element. For (x) it returns a fresh
	/// frame binding z1230787 to x. For an empty list or (x y) it returns theEmptyStream, which
	/// apply treats as a rejected call and handles through its exp fallback.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead3(Compound exp, Environment env, 
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Starting from the empty frame means the result holds only the z1230787 binding, not any
		// caller bindings.
		Frame headFrame = PairFrame.nil;
		// With the double negation undone, this branch is taken when exp is non-nil and its cdr is
		// nil, that is, a one-element list.
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			headFrame = headFrame.addBinding(new Binding(QuerySymbols.z1230787, 
                            exp.car));
			return headFrame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Must be called with an environment already extended by BindHead3's frame, because
	/// EvaluateHead3 starts by looking up z1230787.
	/// </summary>
	public Flowable ResumeAfterHead3(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return EvaluateHead3(env, globals);
	}
	/// <summary>
	/// Tries the selector form first and the operator form second. It returns the selector result,
	/// the DefineSolutions3 result, or Compound.nil when neither form matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead3(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Recovers the single argument that BindHead3 bound.
		Sexp exp = env.lookupVariable(QuerySymbols.z1230787).getHead();
		Flowable matched = null;
		Frame cframe = PairFrame.nil;
		// The comparison is by reference against the shared empty-stream singleton, so every
		// matcher must return exactly KStream.theEmptyStream to signal failure.
		if (!Object.ReferenceEquals(matched = MatchSelector3(exp, cframe, env, globals), KStream.theEmptyStream))
		{
			// Adjoining the selector frame makes m230754 and m230788 visible to the lookups that
			// follow.
			env = env.adjoin(matched.getHead());
			
			// Applies m230792 to a two-element list. The first element is z1230819 applied to
			// (value of m230754). The second is m230794 applied to the one-element list
			// (ImeModeKey). That list is built on first use and cached in the static
			// VbMappingConstants.CompoundSlot03, which every pipeline and every instance shares.
			return (Flowable)env.lookupVariable(QuerySymbols.m230792).apply((Flowable)env.lookupVariable(QuerySymbols.z1230819).apply((Flowable)env.lookupVariable(QuerySymbols.m230754).crossCons(Compound.nil), null, 
                                globals).crossCons(((Flowable)env.lookupVariable(QuerySymbols.m230794).apply((Flowable)VbMappingConstants.CompoundSlot03 == null ? VbMappingConstants.CompoundSlot03 = new Compound(VbMappingConstants.ImeModeKey, Compound.nil) : VbMappingConstants.CompoundSlot03, null, 
                                globals)).crossCons(Compound.nil)), null, 
                        globals);
		}
		else
		{
			// Reached only when the selector form fails.
			if (!Object.ReferenceEquals(matched = MatchOperator3(exp, cframe, env, globals), KStream.theEmptyStream))
			{
				// getHead takes only the first frame of the flatmap stream, so later solutions of
				// the operand match are not used.
				env = env.adjoin(matched.getHead());
				// DefineSolutions3 needs m230754 and m230812 from this frame, so the adjoin must
				// come first.
				matched = DefineSolutions3(env, globals);
				return matched;
			}
			else
			{
				// Compound.nil is a different object from theEmptyStream, so apply still returns
				// it as a normal result rather than taking its fallback path.
				return Compound.nil;
			}
		}
	}
	/// <summary>
	/// First defines m231186 as z1231187 applied to (value of m230812) and calls forceAllSolutions
	/// on what defineVariable returns. It then returns m230818 applied to two arguments: the same
	/// m230792 expression the selector branch produces, and the value of m231186. The define must
	/// precede the return expression, which reads m231186 back from env.
	/// </summary>
	public Flowable DefineSolutions3(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Sexp)env.defineVariable(QuerySymbols.m231186, ((Flowable)env.lookupVariable(QuerySymbols.z1231187).apply((Flowable)env.lookupVariable(QuerySymbols.m230812).crossCons(Compound.nil), null, 
                    globals)))).forceAllSolutions();
		return env.lookupVariable(QuerySymbols.m230818).apply((Flowable)env.lookupVariable(QuerySymbols.m230792).apply((Flowable)env.lookupVariable(QuerySymbols.z1230819).apply((Flowable)env.lookupVariable(QuerySymbols.m230754).crossCons(Compound.nil), null, globals).crossCons(((Flowable)env.lookupVariable(QuerySymbols.m230794).apply((Flowable)VbMappingConstants.CompoundSlot03 == null ? VbMappingConstants.CompoundSlot03 = new Compound(VbMappingConstants.ImeModeKey, Compound.nil) : VbMappingConstants.CompoundSlot03, null, globals)).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.m231186).crossCons(Compound.nil)), null, globals);
	}
	/// <summary>
	/// wfeFunctorCheckExpression with z1230815 yields a non-null expression only for the operator
	/// form. That result is cast to Compound, and its cdr, the operands after the functor, is
	/// matched next.
	/// </summary>
	public Flowable MatchOperator3(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230815)) != null)
			return MapOperands3(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// For operands (c r...), matches c with MatchCombiner3. The GenericInternalFunction
	/// continuation, carrying label 3 and state (rest, env, globals), is flatmapped over the frames
	/// that match yields. call routes each frame to BindOperandRest3. Example: operands (c x)
	/// succeed when c matches, since the rest is (x). Operands (c) or (c x y) fail at the rest
	/// step, and an empty operand list fails here.
	/// </summary>
	public Flowable MapOperands3(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			return MatchCombiner3(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Continuation body: extends the combiner's frame with m230812 bound to the single remaining
	/// operand. Like BindHead3, it requires exactly one element.
	/// </summary>
	public Flowable BindOperandRest3(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230812, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Uses the same functor symbol z1230791 as MatchSelector3, so the combiner has the same
	/// two-part shape as the selector form.
	/// </summary>
	public Flowable MatchCombiner3(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null)
			return BindOperandPair3(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires exactly two elements (a b): it binds m230754 to a and m230788 to b on top of
	/// cframe. Example: (p q) yields a frame with m230754=p and m230788=q, while (p) or (p q r)
	/// yields theEmptyStream.
	/// </summary>
	public Flowable BindOperandPair3(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, 
                            exp.car));
			// Steps to the second element before binding m230788.
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Checks the whole argument against z1230791, the form handled before the operator form is
	/// tried.
	/// </summary>
	public Flowable MatchSelector3(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null)
			return BindSelectorPair3(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the same two symbols as BindOperandPair3, so m230754 means the same thing in both
	/// branches of EvaluateHead3.
	/// </summary>
	public Flowable BindSelectorPair3(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, 
                            exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pipeline 2 counterpart of BindHead3, with the same one-element rule and the same z1230787
	/// binding.
	/// </summary>
	public Flowable BindHead2(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame headFrame = PairFrame.nil;
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			headFrame = headFrame.addBinding(new Binding(QuerySymbols.z1230787, 
                            exp.car));
			return headFrame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Expects the environment already extended with BindHead2's frame.
	/// </summary>
	public Flowable ResumeAfterHead2(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return EvaluateHead2(env, globals);
	}
	/// <summary>
	/// Same selector-then-operator order as EvaluateHead3, using the pipeline 2 matchers.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead2(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Sexp exp = env.lookupVariable(QuerySymbols.z1230787).getHead();
		Flowable matched = null;
		Frame cframe = PairFrame.nil;
		// Selector match; failure is detected by reference equality with theEmptyStream.
		if (!Object.ReferenceEquals(matched = MatchSelector2(exp, cframe, env, globals), KStream.theEmptyStream))
		{
			env = env.adjoin(matched.getHead());
			
			return (Flowable)env.lookupVariable(QuerySymbols.m230792).apply((Flowable)env.lookupVariable(QuerySymbols.z1230819).apply((Flowable)env.lookupVariable(QuerySymbols.m230754).crossCons(Compound.nil), null, 
                                globals).crossCons(((Flowable)env.lookupVariable(QuerySymbols.m230794).apply((Flowable)VbMappingConstants.CompoundSlot03 == null ? VbMappingConstants.CompoundSlot03 = new Compound(VbMappingConstants.ImeModeKey, Compound.nil) : VbMappingConstants.CompoundSlot03, null, 
                                globals)).crossCons(Compound.nil)), null, 
                        globals);
		}
		else
		{
			// Operator fallback, reached only when the selector form does not match.
			if (!Object.ReferenceEquals(matched = MatchOperator2(exp, cframe, env, globals), KStream.theEmptyStream))
			{
				// Only the first frame of the operand match is adjoined.
				env = env.adjoin(matched.getHead());
				matched = DefineSolutions2(env, globals);
				return matched;
			}
			else
			{
				// No form matched; Compound.nil goes back to apply as the result.
				return Compound.nil;
			}
		}
	}
	/// <summary>
	/// Defines m231186 before the return expression reads it, exactly as DefineSolutions3 does.
	/// </summary>
	public Flowable DefineSolutions2(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Sexp)env.defineVariable(QuerySymbols.m231186, ((Flowable)env.lookupVariable(QuerySymbols.z1231187).apply((Flowable)env.lookupVariable(QuerySymbols.m230812).crossCons(Compound.nil), null, 
                    globals)))).forceAllSolutions();
		return env.lookupVariable(QuerySymbols.m230818).apply((Flowable)env.lookupVariable(QuerySymbols.m230792).apply((Flowable)env.lookupVariable(QuerySymbols.z1230819).apply((Flowable)env.lookupVariable(QuerySymbols.m230754).crossCons(Compound.nil), null, globals).crossCons(((Flowable)env.lookupVariable(QuerySymbols.m230794).apply((Flowable)VbMappingConstants.CompoundSlot03 == null ? VbMappingConstants.CompoundSlot03 = new Compound(VbMappingConstants.ImeModeKey, Compound.nil) : VbMappingConstants.CompoundSlot03, null, globals)).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.m231186).crossCons(Compound.nil)), null, globals);
	}
	/// <summary>
	/// Operator functor check with z1230815; the operands after the functor go to MapOperands2.
	/// </summary>
	public Flowable MatchOperator2(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230815)) != null)
			return MapOperands2(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches the first operand as a combiner, then continues on the rest through call with label
	/// 2.
	/// </summary>
	public Flowable MapOperands2(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			// Label 2 makes call route the continuation to BindOperandRest2.
			return MatchCombiner2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds m230812 only when exactly one operand remains after the combiner.
	/// </summary>
	public Flowable BindOperandRest2(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230812, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Combiner check with z1230791, followed by the two-element binding.
	/// </summary>
	public Flowable MatchCombiner2(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null)
			return BindOperandPair2(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly two elements are needed; they are bound to m230754 and m230788 in order.
	/// </summary>
	public Flowable BindOperandPair2(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, 
                            exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Selector check on the whole argument with z1230791.
	/// </summary>
	public Flowable MatchSelector2(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null)
			return BindSelectorPair2(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the selector's two parts to m230754 and m230788.
	/// </summary>
	public Flowable BindSelectorPair2(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, 
                            exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pipeline 1 head binding with the same one-element rule.
	/// </summary>
	public Flowable BindHead1(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame headFrame = PairFrame.nil;
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			headFrame = headFrame.addBinding(new Binding(QuerySymbols.z1230787, 
                            exp.car));
			return headFrame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Expects the environment already extended with BindHead1's frame.
	/// </summary>
	public Flowable ResumeAfterHead1(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return EvaluateHead1(env, globals);
	}
	/// <summary>
	/// Same selector-then-operator dispatch as the other pipelines, using the pipeline 1 matchers.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead1(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Sexp exp = env.lookupVariable(QuerySymbols.z1230787).getHead();
		Flowable matched = null;
		Frame cframe = PairFrame.nil;
		// A selector failure is signalled by the theEmptyStream singleton.
		if (!Object.ReferenceEquals(matched = MatchSelector1(exp, cframe, env, globals), KStream.theEmptyStream))
		{
			env = env.adjoin(matched.getHead());
			
			return (Flowable)env.lookupVariable(QuerySymbols.m230792).apply((Flowable)env.lookupVariable(QuerySymbols.z1230819).apply((Flowable)env.lookupVariable(QuerySymbols.m230754).crossCons(Compound.nil), null, 
                                globals).crossCons(((Flowable)env.lookupVariable(QuerySymbols.m230794).apply((Flowable)VbMappingConstants.CompoundSlot03 == null ? VbMappingConstants.CompoundSlot03 = new Compound(VbMappingConstants.ImeModeKey, Compound.nil) : VbMappingConstants.CompoundSlot03, null, 
                                globals)).crossCons(Compound.nil)), null, 
                        globals);
		}
		else
		{
			// Operator fallback.
			if (!Object.ReferenceEquals(matched = MatchOperator1(exp, cframe, env, globals), KStream.theEmptyStream))
			{
				// Only the first frame of the stream is adjoined.
				env = env.adjoin(matched.getHead());
				matched = DefineSolutions1(env, globals);
				return matched;
			}
			else
			{
				// Neither form matched.
				return Compound.nil;
			}
		}
	}
	/// <summary>
	/// Define, force, then build the m230818 call, in the same order as DefineSolutions3.
	/// </summary>
	public Flowable DefineSolutions1(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Sexp)env.defineVariable(QuerySymbols.m231186, ((Flowable)env.lookupVariable(QuerySymbols.z1231187).apply((Flowable)env.lookupVariable(QuerySymbols.m230812).crossCons(Compound.nil), null, 
                    globals)))).forceAllSolutions();
		return env.lookupVariable(QuerySymbols.m230818).apply((Flowable)env.lookupVariable(QuerySymbols.m230792).apply((Flowable)env.lookupVariable(QuerySymbols.z1230819).apply((Flowable)env.lookupVariable(QuerySymbols.m230754).crossCons(Compound.nil), null, globals).crossCons(((Flowable)env.lookupVariable(QuerySymbols.m230794).apply((Flowable)VbMappingConstants.CompoundSlot03 == null ? VbMappingConstants.CompoundSlot03 = new Compound(VbMappingConstants.ImeModeKey, Compound.nil) : VbMappingConstants.CompoundSlot03, null, globals)).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.m231186).crossCons(Compound.nil)), null, globals);
	}
	/// <summary>
	/// Operator check with z1230815.
	/// </summary>
	public Flowable MatchOperator1(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230815)) != null)
			return MapOperands1(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// The continuation carries label 1, so call routes it to BindOperandRest1.
	/// </summary>
	public Flowable MapOperands1(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			return MatchCombiner1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Exactly one remaining operand is bound to m230812.
	/// </summary>
	public Flowable BindOperandRest1(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230812, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Combiner check with z1230791.
	/// </summary>
	public Flowable MatchCombiner1(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null)
			return BindOperandPair1(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Two-element rule: m230754 takes the first part, m230788 the second.
	/// </summary>
	public Flowable BindOperandPair1(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, 
                            exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Selector check with z1230791.
	/// </summary>
	public Flowable MatchSelector1(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null)
			return BindSelectorPair1(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds m230754 and m230788 from a two-element list.
	/// </summary>
	public Flowable BindSelectorPair1(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, 
                            exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pipeline 0 head binding; an argument list that is not one element gives theEmptyStream.
	/// </summary>
	public Flowable BindHead0(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame headFrame = PairFrame.nil;
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			headFrame = headFrame.addBinding(new Binding(QuerySymbols.z1230787, 
                            exp.car));
			return headFrame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Expects the environment already extended with BindHead0's frame.
	/// </summary>
	public Flowable ResumeAfterHead0(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return EvaluateHead0(env, globals);
	}
	/// <summary>
	/// Selector first, operator second, using the pipeline 0 matchers.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead0(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Sexp exp = env.lookupVariable(QuerySymbols.z1230787).getHead();
		Flowable matched = null;
		Frame cframe = PairFrame.nil;
		// Reference check against theEmptyStream.
		if (!Object.ReferenceEquals(matched = MatchSelector0(exp, cframe, env, globals), KStream.theEmptyStream))
		{
			env = env.adjoin(matched.getHead());
			
			return (Flowable)env.lookupVariable(QuerySymbols.m230792).apply((Flowable)env.lookupVariable(QuerySymbols.z1230819).apply((Flowable)env.lookupVariable(QuerySymbols.m230754).crossCons(Compound.nil), null, 
                                globals).crossCons(((Flowable)env.lookupVariable(QuerySymbols.m230794).apply((Flowable)VbMappingConstants.CompoundSlot03 == null ? VbMappingConstants.CompoundSlot03 = new Compound(VbMappingConstants.ImeModeKey, Compound.nil) : VbMappingConstants.CompoundSlot03, null, 
                                globals)).crossCons(Compound.nil)), null, 
                        globals);
		}
		else
		{
			// Operator fallback.
			if (!Object.ReferenceEquals(matched = MatchOperator0(exp, cframe, env, globals), KStream.theEmptyStream))
			{
				// Only the first frame of the operand stream is adjoined.
				env = env.adjoin(matched.getHead());
				matched = DefineSolutions0(env, globals);
				return matched;
			}
			else
			{
				// No match returns Compound.nil, not theEmptyStream.
				return Compound.nil;
			}
		}
	}
	/// <summary>
	/// Same define-force-apply sequence as the other DefineSolutions methods.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSolutions0(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Sexp)env.defineVariable(QuerySymbols.m231186, ((Flowable)env.lookupVariable(QuerySymbols.z1231187).apply((Flowable)env.lookupVariable(QuerySymbols.m230812).crossCons(Compound.nil), null, 
                    globals)))).forceAllSolutions();
		return env.lookupVariable(QuerySymbols.m230818).apply((Flowable)env.lookupVariable(QuerySymbols.m230792).apply((Flowable)env.lookupVariable(QuerySymbols.z1230819).apply((Flowable)env.lookupVariable(QuerySymbols.m230754).crossCons(Compound.nil), null, globals).crossCons(((Flowable)env.lookupVariable(QuerySymbols.m230794).apply((Flowable)VbMappingConstants.CompoundSlot03 == null ? VbMappingConstants.CompoundSlot03 = new Compound(VbMappingConstants.ImeModeKey, Compound.nil) : VbMappingConstants.CompoundSlot03, null, globals)).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.m231186).crossCons(Compound.nil)), null, globals);
	}
	/// <summary>
	/// Operator check with z1230815.
	/// </summary>
	public Flowable MatchOperator0(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230815)) != null)
			return MapOperands0(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// The continuation carries label 0, so call routes it to BindOperandRest0.
	/// </summary>
	public Flowable MapOperands0(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			return MatchCombiner0(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Exactly one remaining operand is bound to m230812.
	/// </summary>
	public Flowable BindOperandRest0(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230812, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Combiner check with z1230791.
	/// </summary>
	public Flowable MatchCombiner0(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null)
			return BindOperandPair0(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Two-element rule binding m230754 and m230788.
	/// </summary>
	public Flowable BindOperandPair0(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, 
                            exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Selector check with z1230791.
	/// </summary>
	public Flowable MatchSelector0(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null)
			return BindSelectorPair0(((Compound)exp).cdr, cframe, env, globals);
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the selector's two parts.
	/// </summary>
	public Flowable BindSelectorPair0(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230754, 
                            exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(QuerySymbols.m230788, 
                            exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry point for the GenericInternalFunction continuations created in MapOperands. The label
	/// picks the pipeline. state is read back as (rest operands, environment, globals) in the order
	/// they were passed in. arg is a frame from the combiner match. A label outside 0 to 3 matches
	/// no case, and call returns null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
			case 3:
			{
				result = BindOperandRest3((Compound)state[0], (Frame)(arg), (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			case 2:
			{
				result = BindOperandRest2((Compound)state[0], (Frame)(arg), (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			case 1:
			{
				result = BindOperandRest1((Compound)state[0], (Frame)(arg), (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			case 0:
			{
				result = BindOperandRest0((Compound)state[0], (Frame)(arg), (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
		}
		return result;
	} // of call
	
	/// <summary>
	/// Chooses the pipeline in apply and is carried over by getcopy. Only the values 0 to 3 have
	/// cases.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only env goes to the base constructor, and cid is kept in closureid.
	/// </summary>
	public QueryClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		closureid = cid;
	}
	
	/// <summary>
	/// Runs the pipeline chosen by closureid on args. exp is consulted only when BindHead rejects
	/// args.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, 
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable result = null;
		Flowable unevaluatedVariable1 = null;
		bool unevaluatedEquals4;
		switch (closureid)
		{
			case 3:
			{
				// A successful head binding is adjoined to the inherited env before evaluation. A
				// rejected one leaves result null for the fallback below.
				if (!(unevaluatedEquals4 = Object.ReferenceEquals(unevaluatedVariable1 = BindHead3(args, env, globals), KStream.theEmptyStream)))
				{
					result = ResumeAfterHead3(env.adjoin(unevaluatedVariable1.getHead()), globals);
				}
				break;
			}
			case 2:
			{
				if (!(unevaluatedEquals4 = Object.ReferenceEquals(unevaluatedVariable1 = BindHead2(args, env, globals), KStream.theEmptyStream)))
				{
					result = ResumeAfterHead2(env.adjoin(unevaluatedVariable1.getHead()), globals);
				}
				break;
			}
			case 1:
			{
				if (!(unevaluatedEquals4 = Object.ReferenceEquals(unevaluatedVariable1 = BindHead1(args, env, globals), KStream.theEmptyStream)))
				{
					result = ResumeAfterHead1(env.adjoin(unevaluatedVariable1.getHead()), globals);
				}
				break;
			}
			case 0:
			{
				if (!(unevaluatedEquals4 = Object.ReferenceEquals(unevaluatedVariable1 = BindHead0(args, env, globals), KStream.theEmptyStream)))
				{
					result = ResumeAfterHead0(env.adjoin(unevaluatedVariable1.getHead()), globals);
				}
				break;
			}
		}
		// The flag now records whether BindHead succeeded, so the fallback runs only for a
		// rejected argument list.
		unevaluatedEquals4 = !Object.ReferenceEquals(unevaluatedVariable1, KStream.theEmptyStream);
		if (!unevaluatedEquals4)
		{
			// exp is compared by reference with the m230776 symbol. If it is that symbol, the call
			// yields theEmptyStream.
			unevaluatedEquals4 = !Object.ReferenceEquals(exp, QuerySymbols.m230776);
			if (!unevaluatedEquals4)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				// Any other symbol atom is returned unchanged. Example: args () with exp being a
				// symbol s returns s.
				unevaluatedEquals4 = !(exp is SymbolAtom);
				if (!unevaluatedEquals4)
				{
					result = exp;
				}
				else
				{
					// A rejected argument list with an exp that is not a symbol raises
					// OutOfTheLanguageException.
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Makes a closure with the same pipeline over a different environment. The globals argument is
	/// passed as null, and the constructor does not keep it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new QueryClosure(closureid,env,null);
	}
	
}
}

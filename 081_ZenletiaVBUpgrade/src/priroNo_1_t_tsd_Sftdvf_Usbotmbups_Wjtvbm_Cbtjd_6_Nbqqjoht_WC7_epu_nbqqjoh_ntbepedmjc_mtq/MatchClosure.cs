/*
 * Implements a closure whose closureid selects one of four bodies. Ids 1 to 3 each take a single
 * argument and apply the function bound to z1236293 to a one-element list holding a fixed key from
 * SstabConstantMappings. Id 0 pattern-matches the head of its single argument against two nested
 * call shapes and builds a result from the bindings it finds. Matching runs through chains of
 * Match and Bind methods that pass a Frame along and return either that frame or
 * KStream.theEmptyStream, and apply adjoins the frame to the captured environment before
 * evaluating. Matches that yield streams continue through flatmap callbacks that re-enter call
 * with a label and a state array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq
{
	/// <summary> Closure that maps the visibility setting and the cursor constants of a tab control.</summary>
	[Serializable]
	public class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses the body that apply runs and is carried into copies by getcopy. Only values 0 to
		/// 3 have a body; any other value leaves both match and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env is passed to the base closure; globals is not stored.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public Flowable MatchWaitCursorParameters(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Succeeds only for exactly one argument. For args (x) it returns a frame binding
			// m236248 to x, while () or (x y) give the empty stream, which apply treats as a
			// failed match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateWaitCursor(Environment env, Globals globals)
		{
			Flowable mapping = env.lookupVariable(PreludeNames.z1236293);
			Compound arguments;
			// The one-element list (CursorWaitCursorKey) is built on the first call and kept in a
			// static field, so later calls from any instance reuse the same Compound.
			if (SstabConstantMappings.PendingCompound041 != null)
			{
				arguments = SstabConstantMappings.PendingCompound041;
			}
			else
			{
				arguments = new Compound((Sexp)SstabConstantMappings.CursorWaitCursorKey, Compound.nil);
				SstabConstantMappings.PendingCompound041 = arguments;
			}
			return mapping.apply(arguments, null, globals);
		}

		public Flowable MatchHelpCursorParameters(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Follows the same one-argument rule as MatchWaitCursorParameters.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateHelpCursor(Environment env, Globals globals)
		{
			Flowable mapping = env.lookupVariable(PreludeNames.z1236293);
			Compound arguments;
			// Cached like the wait-cursor list, but in its own field, PendingCompound042.
			if (SstabConstantMappings.PendingCompound042 != null)
			{
				arguments = SstabConstantMappings.PendingCompound042;
			}
			else
			{
				arguments = new Compound((Sexp)SstabConstantMappings.CursorHelpKey, Compound.nil);
				SstabConstantMappings.PendingCompound042 = arguments;
			}
			return mapping.apply(arguments, null, globals);
		}

		public Flowable MatchArrowCursorParameters(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Follows the same one-argument rule as MatchWaitCursorParameters.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateArrowCursor(Environment env, Globals globals)
		{
			Flowable mapping = env.lookupVariable(PreludeNames.z1236293);
			Compound arguments;
			// Cached like the wait-cursor list, but in its own field, PendingCompound043.
			if (SstabConstantMappings.PendingCompound043 != null)
			{
				arguments = SstabConstantMappings.PendingCompound043;
			}
			else
			{
				arguments = new Compound((Sexp)SstabConstantMappings.CursorArrowKey, Compound.nil);
				SstabConstantMappings.PendingCompound043 = arguments;
			}
			return mapping.apply(arguments, null, globals);
		}

		public Flowable MatchVisibleParameters(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Unlike the cursor bodies, this binds the single argument to z1236281, which
				// EvaluateVisibleCases reads back.
				frame = frame.addBinding(new Binding(PreludeNames.z1236281, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateVisible(Environment env, Globals globals)
		{
			return EvaluateVisibleCases(env, globals);
		}

		public Flowable EvaluateVisibleCases(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched. The direct shape is tried first, so a
			// value of that form never reaches the outer-functor case.
			Sexp target = env.lookupVariable(PreludeNames.z1236281).getHead();
			Frame emptyFrame = PairFrame.nil;
			// Matches (z1236285 X (z1236287 VisibleKey)) and binds m236248 to X.
			Flowable match = MatchDirectCall(target, emptyFrame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable combine = env.lookupVariable(PreludeNames.z1236291);
				// owner is m236292 applied to the one-element list (X), where X is the value that
				// m236248 was bound to.
				Flowable owner = env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals);
				Flowable mapping = env.lookupVariable(PreludeNames.z1236293);
				Compound visibleArguments;
				if (SstabConstantMappings.PendingCompound055 != null)
				{
					visibleArguments = SstabConstantMappings.PendingCompound055;
				}
				else
				{
					// PendingCompound055 is shared by both shapes, so whichever branch runs first
					// creates the list for both.
					visibleArguments = new Compound((Sexp)SstabConstantMappings.VisibleKey, Compound.nil);
					SstabConstantMappings.PendingCompound055 = visibleArguments;
				}
				// The result is z1236291 applied to the two-element list made of owner and the
				// mapping result for VisibleKey.
				return combine.apply(owner.crossCons(mapping.apply(visibleArguments, null, globals).crossCons(Compound.nil)), null, globals);
			}

			// The second shape is (m236306 (z1236285 X (z1236287 VisibleKey)) V), which binds
			// m236248 to X and z1236481 to V.
			match = MatchOuterFunctor(target, emptyFrame, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable outer = env.lookupVariable(PreludeNames.z1236307);
				Flowable combine = env.lookupVariable(PreludeNames.z1236291);
				Flowable owner = env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals);
				Flowable mapping = env.lookupVariable(PreludeNames.z1236293);
				Compound visibleArguments;
				if (SstabConstantMappings.PendingCompound055 != null)
				{
					visibleArguments = SstabConstantMappings.PendingCompound055;
				}
				else
				{
					visibleArguments = new Compound((Sexp)SstabConstantMappings.VisibleKey, Compound.nil);
					SstabConstantMappings.PendingCompound055 = visibleArguments;
				}
				// Builds the same combined value as the direct case, then passes it and the
				// outcome of EvaluateMatchValue for V as the two arguments to z1236307.
				return outer.apply(combine.apply(owner.crossCons(mapping.apply(visibleArguments, null, globals).crossCons(Compound.nil)), null, globals).crossCons(EvaluateMatchValue(env, globals).crossCons(Compound.nil)), null, globals);
			}
			// When neither shape matches, nil is returned rather than an error.
			return Compound.nil;
		}

		public Flowable EvaluateMatchValue(Environment env, Globals globals)
		{
			// Cases are tested in order. A value equal to Int0Key gives FALSE; otherwise a value
			// for which the guard does not yield FALSE gives TRUE; anything else is bound to
			// z1237015 and passed to m236292.
			Sexp value = env.lookupVariable(PreludeNames.z1236481).getHead();
			Frame emptyFrame = PairFrame.nil;
			if (MatchIntZero(value, PairFrame.nil, env, globals) != KStream.theEmptyStream)
			{
				return Globals.FALSE;
			}
			// BindGuardValue always returns a frame, so the guard's result alone decides this
			// case.
			if (FilterByGuard(BindGuardValue(value, emptyFrame, env, globals), env, globals) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			Flowable match = BindOtherValue(value, PairFrame.nil, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.z1237015).crossCons(Compound.nil), null, globals);
			}
			throw new OutOfTheLanguageException((Flowable)SstabConstantMappings.MatchCaseKey);
		}

		public Flowable BindOtherValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Binds without any check, so this last case accepts any value.
			cframe = cframe.addBinding(new Binding(PreludeNames.z1237015, (Flowable)expr));
			return cframe;
		}

		public Flowable FilterByGuard(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty match is passed straight through without running the guard.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// The guard runs with the match frame adjoined, so it can read z1237371.
			Flowable result = EvaluateGuard(env.adjoin((Frame)matchresult), globals);
			if (result != KStream.theEmptyStream)
			{
				// A single FALSE rejects the match, and any other single value keeps the frame.
				// With several guard results, call label 1 yields the frame once for each result
				// that is not FALSE, so the output can repeat it.
				if (result.isSingletonStream())
				{
					if (result == Globals.FALSE)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						result = matchresult;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
				}
			}
			return result;
		}

		public Flowable EvaluateGuard(Environment env, Globals globals)
		{
			// Applies z1237329 to the one-element list holding the value bound to z1237371.
			return env.lookupVariable(PreludeNames.z1237329).apply(env.lookupVariable(PreludeNames.z1237371).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindGuardValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(PreludeNames.z1237371, (Flowable)exp));
			return cframe;
		}

		public Flowable MatchIntZero(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Compares with equalp, so being structurally equal to Int0Key is enough; on success
			// the frame is returned unchanged.
			if (!expr.equalp((Sexp)SstabConstantMappings.Int0Key))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchOuterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp lacks the expected functor;
			// otherwise the cdr of its result is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236306)) != null)
			{
				return MatchOuterArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchOuterArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The inner call may match as a stream, and flatmap hands each resulting frame to
				// call with label 0 to bind the remaining arguments.
				Flowable innerMatches = MatchInnerCall(exp.car, cframe, env, globals);
				// Keep the slots in this order: call casts state[0] to Compound, state[1] to
				// Environment and state[2] to Globals.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return innerMatches.flatmap(new GenericInternalFunction(this, 0, state));
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The rest of the outer arguments must hold exactly one element, which is bound to
			// z1236481.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchInnerCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285)) != null)
			{
				return MatchInnerCallArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchInnerCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// The first argument is bound before the second is checked; if the check fails, the
			// empty stream is returned and the frame is dropped.
			cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
			exp = exp.cdr;
			// Exactly two arguments are required, and the second must be a (z1236287 VisibleKey)
			// member form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchVisibleMember(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchVisibleMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236287)) != null)
			{
				return MatchVisibleKey(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchVisibleKey(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one member argument that equals VisibleKey under equalp; nothing is
			// bound here.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)SstabConstantMappings.VisibleKey))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDirectCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Checks the same shape as MatchInnerCall through its own chain of methods, which the
			// direct case uses.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285)) != null)
			{
				return MatchDirectCallArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDirectCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchDirectMember(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDirectMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236287)) != null)
			{
				return MatchDirectVisibleKey(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDirectVisibleKey(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)SstabConstantMappings.VisibleKey))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Callback for GenericInternalFunction. Label 1 comes from FilterByGuard, with state[0]
		/// holding the match frame, and label 0 comes from MatchOuterArguments; any other label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:
					// Here arg is one guard result.
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					result = (Flowable)state[0];
					break;
				case 0:
					// Here arg is one frame produced by MatchInnerCall.
					result = BindRemainingArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable match = null;
			// Each case matches the arguments first and evaluates its body only in the captured
			// environment extended by the match frame.
			switch (closureid)
			{
				case 3:
					match = MatchWaitCursorParameters(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						result = EvaluateWaitCursor(env.adjoin((Frame)(object)match.getHead()), globals);
					}
					break;
				case 2:
					match = MatchHelpCursorParameters(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						result = EvaluateHelpCursor(env.adjoin((Frame)(object)match.getHead()), globals);
					}
					break;
				case 1:
					match = MatchArrowCursorParameters(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						result = EvaluateArrowCursor(env.adjoin((Frame)(object)match.getHead()), globals);
					}
					break;
				case 0:
					match = MatchVisibleParameters(args, env, globals);
					if (match != KStream.theEmptyStream)
					{
						result = EvaluateVisible(env.adjoin((Frame)(object)match.getHead()), globals);
					}
					break;
			}
			// When the parameters did not match, exp decides the result: m236270 gives the empty
			// stream, any other symbol is returned as it is, and anything else raises
			// OutOfTheLanguageException.
			if (match == KStream.theEmptyStream)
			{
				if (exp == PreludeNames.m236270)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but captures the new environment; globals is passed as
			// null.
			return new MatchClosure(closureid, env, null);
		}
	}
}

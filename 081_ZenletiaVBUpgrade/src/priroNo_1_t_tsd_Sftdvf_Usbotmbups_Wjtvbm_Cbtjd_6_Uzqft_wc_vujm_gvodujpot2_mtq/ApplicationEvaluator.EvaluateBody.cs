/*
 * Builds a call expression from values kept in a shared Environment. It assembles an argument
 * segment and settles the complete functor name with a set or get suffix. It then looks that
 * name's type up in the symbol table. When the type has the expected function-type shape, it
 * rewrites the arguments so the last value becomes a named parameter. The Match* methods are
 * hand-written pattern matchers: each extends a Frame of bindings and returns either frames or
 * KStream.theEmptyStream when there is no match.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{

	public partial class ApplicationEvaluator : ClosureAtom
	{
		/// <summary>
		/// Each step stores its result in env and later steps read it back, so the order matters.
		/// ResArgs, FunctorId and FunctorCompleteName feed PropType, and PropType drives the match
		/// that may rewrite ResArgs. The value returned is the result of setting Res.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolAtoms.ResArgs, env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.ForceArgTypes).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(env.lookupVariable(SymbolAtoms.ApplyFixByRef).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(env.lookupVariable(SymbolAtoms.Params).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossAppend(BuildArgumentForms(env, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.FunctorId, ComputeFunctorId(env, globals))).forceAllSolutions();
			// When FunctorCompleteName does not already end with NameSeparator plus FunctorId's
			// original name, the left side from GetLeftSide gets that separator and name appended
			// instead.
			if (ReferenceEquals(env.lookupVariable(SymbolAtoms.EndsWith).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(((Sexp)Constants.NameSeparator).crossCons(MUtils.the_sexecuting(SymbolAtoms.OriginalName, env.lookupVariable(SymbolAtoms.FunctorId)).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.FunctorCompleteName).crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE))
			{
				env.setVariable(SymbolAtoms.FunctorCompleteName, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GetLeftSide).apply(env.lookupVariable(SymbolAtoms.FunctorCompleteName).crossCons(Compound.nil), null, globals).crossCons(((Sexp)Constants.NameSeparator).crossCons(MUtils.the_sexecuting(SymbolAtoms.OriginalName, env.lookupVariable(SymbolAtoms.FunctorId)).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			}
			// Appends SetSuffix when TranslatingASet holds anything but FALSE, otherwise
			// GetSuffix, joined by SuffixSeparator. This runs after the check above, so the suffix
			// never takes part in the EndsWith test.
			env.setVariable(SymbolAtoms.FunctorCompleteName, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.FunctorCompleteName).crossCons(((Sexp)Constants.SuffixSeparator).crossCons((!ReferenceEquals(env.lookupVariable(SymbolAtoms.TranslatingASet).getHead(), Globals.FALSE) ? (Flowable)Constants.SetSuffix : (Flowable)Constants.GetSuffix).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.PropType, MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.CompleteNameToDot).apply(env.lookupVariable(SymbolAtoms.FunctorCompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Needs PropType defined first; when PropType has no matching shape, ResArgs stays as
			// built above.
			ApplyPropTypePattern(env, globals).forceAllSolutions();
			// The head of the CallKeyword form is the ResArrow functor after
			// ChangeFunctorFromGetToSet with FromUser; the remaining elements come from ResArgs.
			return env.setVariable(SymbolAtoms.Res, env.lookupVariable(SymbolAtoms.CallKeyword).apply(env.lookupVariable(SymbolAtoms.ChangeFunctorFromGetToSet).apply(env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.FromUser).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ResArgs).crossAppend(Compound.nil)), null, globals));
		}

		/// <summary>
		/// Matches PropType against a FunTypeMarker form holding a return type and an argument
		/// segment. Each candidate frame is passed through internal function 13, and only the first
		/// surviving frame is adjoined to env before ApplyResArgsPattern. No match returns nil.
		/// </summary>
		public Flowable ApplyPropTypePattern(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(SymbolAtoms.PropType).getHead();
			Flowable alternative = null;
			Frame iframe = PairFrame.nil;
			Flowable rffs = MatchReturnTypePattern(sexp, iframe, env, globals);
			if (!ReferenceEquals(alternative = rffs.flatmap(new GenericInternalFunction(this, 13, new object[] { env, globals })), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)alternative.getHead());
				return ApplyResArgsPattern(env, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// Splits the ResArgs segment into Values, meaning everything before the last element, and
		/// LastValue. It then rebuilds ResArgs as Values followed by one NamedParameterKeyword form
		/// that pairs GenerateCasesensitiveValueString's result with LastValue. For example, (a b
		/// c) becomes a, b and the named form holding c.
		/// </summary>
		public Flowable ApplyResArgsPattern(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(SymbolAtoms.ResArgs).getHead();
			Flowable alternative = null;
			Frame iframe = PairFrame.nil;
			if (!ReferenceEquals(alternative = MatchValuesSegment(sexp, iframe, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)alternative.getHead());
				return env.setVariable(SymbolAtoms.ResArgs, env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Values).crossAppend(env.lookupVariable(SymbolAtoms.NamedParameterKeyword).apply(env.lookupVariable(SymbolAtoms.GenerateCasesensitiveValueString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.LastValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
			}
			return Compound.nil;
		}

		/// <summary>
		/// Only a SegmentAtom can match; its contents are then matched as a plain list.
		/// </summary>
		public Flowable MatchValuesSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchValuesList(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchValuesList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchValuesFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The Values segment starts empty at iseg and is bound before the loop. setEnd then moves
		/// its end forward in place, so the binding always covers the elements skipped so far.
		/// Trace for (a b c): the tails (a b c) and (b c) fail, and at (c) Values covers (a b).
		/// </summary>
		public Flowable MatchValuesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame parentFrame = cframe;
			Flowable alternative = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Values, (Flowable)segment));
			while (!ReferenceEquals(exp, Compound.nil))
			{
				if (!ReferenceEquals(alternative = MatchLastValue(exp, cframe, env, globals), KStream.theEmptyStream))
				{
					// A match is interleaved with continuation 14, which receives the current
					// tail, the segment start and the frame without the Values binding.
					return alternative.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, parentFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only with exp at nil, where MatchLastValue fails, so an empty list yields
			// the empty stream.
			return MatchLastValue(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only on a one-element list, binding LastValue and returning the extended frame
		/// itself as the result.
		/// </summary>
		public Flowable MatchLastValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.LastValue, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tests whether the ResArgs segment is shorter than PropTypeArgs, using the LessThan and
		/// SegmentLength values found in env.
		/// </summary>
		public Flowable CompareSegmentLengths(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.LessThan).apply(env.lookupVariable(SymbolAtoms.SegmentLength).apply(env.lookupVariable(SymbolAtoms.ResArgs).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SegmentLength).apply(env.lookupVariable(SymbolAtoms.PropTypeArgs).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		public Flowable MatchReturnTypePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunTypeMarker(exp, cframe, env, globals);
		}

		public Flowable MatchFunTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.FunTypeMarker);
			// A null result means exp is not a FunTypeMarker form; otherwise the elements after
			// the marker are matched.
			if (exp != null)
			{
				return MatchReturnTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two elements. The first is bound as ReturnType and the second goes to
		/// MatchPropTypeArgs. Zero, one, or three or more elements give the empty stream.
		/// </summary>
		public Flowable MatchReturnTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ReturnType, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				return MatchPropTypeArgs(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPropTypeArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchArgsS1Segment(exp, cframe, env, globals);
			// Each frame from the ArgsS1 match goes to internal function 11 together with the
			// original exp.
			return result.flatmap(new GenericInternalFunction(this, 11, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Binds PropTypeArgs to the whole argument expression, not to a part of it.
		/// </summary>
		public Flowable BindPropTypeArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.PropTypeArgs, (Flowable)exp));
			return cframe;
		}

		public Flowable MatchArgsS1Segment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchArgsS1List(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgsS1List(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgsS1From(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Uses the same scanning scheme as MatchValuesFrom: ArgsS1 is the prefix before an element
		/// that matches ArgMarker. Continuation 10 carries the search past that position.
		/// </summary>
		public Flowable MatchArgsS1From(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame parentFrame = cframe;
			Flowable alternative = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgsS1, (Flowable)segment));
			while (!ReferenceEquals(exp, Compound.nil))
			{
				if (!ReferenceEquals(alternative = MatchArgMarkerHead(exp, cframe, env, globals), KStream.theEmptyStream))
				{
					return alternative.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, parentFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchArgMarkerHead(exp, cframe, env, globals);
		}

		public Flowable MatchArgMarkerHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				// Once the head matches ArgMarker, internal function 9 continues with the elements
				// after it.
				return MatchArgMarker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgsS2List(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgsS2From(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// ArgsS2 grows like Values does, and a match needs exactly one element left, which becomes
		/// LastArg. Continuation 8 gets the same state for further alternatives.
		/// </summary>
		public Flowable MatchArgsS2From(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame parentFrame = cframe;
			Flowable alternative = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgsS2, (Flowable)segment));
			while (!ReferenceEquals(exp, Compound.nil))
			{
				if (!ReferenceEquals(alternative = MatchLastArg(exp, cframe, env, globals), KStream.theEmptyStream))
				{
					return alternative.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, parentFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchLastArg(exp, cframe, env, globals);
		}

		public Flowable MatchLastArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.LastArg, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Works like MatchFunTypeMarker but for ArgMarker forms, whose elements after the marker
		/// go to MatchArgMarkerArgs.
		/// </summary>
		public Flowable MatchArgMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ArgMarker);
			if (exp != null)
			{
				return MatchArgMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}

/*
 * Rewrites one expression by trying a fixed, ordered series of pattern matchers against it and
 * building the result from the first one that matches. The subject is the head of the value bound
 * to SymbolCatalog.Exp in the incoming environment. Each matcher gets that subject, a fresh
 * PairFrame.nil and the environment, and returns a stream of binding frames, which is
 * KStream.theEmptyStream when the pattern does not fit. On a match, the first frame is adjoined to
 * the environment, so the rule's result template can look up pattern variables and closures by
 * name and apply the closures to the variables. When nothing matches, IdTag is applied to a
 * one-element list that is built once and then cached in the static
 * VisualBasicNameTable.FallbackIdList, which is state shared across calls.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using IEnv = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	public partial class FlowClosure : ClosureAtom
	{
		/// <summary>
		/// Returns the Flowable built by the first rule whose matcher yields a non-empty stream.
		/// The matchers run strictly top to bottom and each branch returns at once, so moving a
		/// block changes which rule wins when several patterns fit the same subject.
		/// </summary>
		public Flowable EvaluateSpecialForm(IEnv env, Globals globals)
		{
			Flowable bindings;
			Frame frame;
			// Only the head of the Exp binding is matched; the rest of that value is not looked at
			// here.
			Sexp subject = env.lookupVariable(SymbolCatalog.Exp).getHead();
			bindings = null;
			frame = PairFrame.nil;
			// Every rule resets bindings and frame before its matcher runs, so a failed matcher's
			// result is never seen by the next one. A matcher signals no match by returning
			// KStream.theEmptyStream.
			if((bindings = EvaluateBindings(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				// Only the first frame of the binding stream is used, and any further frames are
				// dropped. The adjoined environment replaces env, and that is what makes the
				// pattern variables visible to the lookups that follow.
				env = env.adjoin((Frame)bindings.getHead());
				// This rule returns the bound StringExpression value as is, with no closure
				// applied.
				return env.lookupVariable(SymbolCatalog.StringExpression);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchAndThen(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// As in the first rule, the result is simply the bound value, here
				// NumericExpression.
				return env.lookupVariable(SymbolCatalog.NumericExpression);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchOptionalListRule(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// MeTag is applied to the empty argument list Compound.nil. Every apply call in
				// this method passes null as its second argument.
				return env.lookupVariable(SymbolCatalog.MeTag).apply(Compound.nil, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchOptionalRule(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// This rule builds the same MeTag call as the rule above, so a subject that fits
				// either pattern gives the same result.
				return env.lookupVariable(SymbolCatalog.MeTag).apply(Compound.nil, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchPairRule(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// Read from the inside out: S1 and S2 each pass through StringName and then
				// IdMarker. The two results form a two-element list for DotMarker, and DotMarker's
				// result is wrapped alone in a list for RescueToAmp. S1 and S2 reach StringName
				// through crossAppend, while every wrapping call uses crossCons.
				return env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil)
				, null, globals).crossCons(Compound.nil)
				, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil)
				, null, globals).crossCons(Compound.nil)
				, null, globals).crossCons(Compound.nil))
				, null, globals).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchListRule(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// IdName goes to IdTag directly as its only argument, without the StringName step
				// that most of the later rules use.
				return env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchFunctorTerminal(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// IdName first passes through StringName via crossAppend, and that single result
				// becomes IdTag's argument list.
				return env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.IdName).crossAppend(Compound.nil)
				, null, globals).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchFunctorSegment(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// This template matches the MatchFunctorTerminal rule above. The same template
				// appears for the qualified, with-args, nested and repeated rules below.
				return env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.IdName).crossAppend(Compound.nil)
				, null, globals).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchQualifiedFunctor(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				return env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.IdName).crossAppend(Compound.nil)
				, null, globals).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchBareFunctor(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// This has the same direct IdTag-on-IdName form as the MatchListRule rule.
				return env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchFunctorWithArgs(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				return env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.IdName).crossAppend(Compound.nil)
				, null, globals).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchNestedForm(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				return env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.IdName).crossAppend(Compound.nil)
				, null, globals).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchRepeatedForm(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				return env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.IdName).crossAppend(Compound.nil)
				, null, globals).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchScopedFunctor(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				return env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = MatchFunctorPattern(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// DotTag receives a two-element list: RescueToAmp applied to Item, then IdTag
				// applied to IdName.
				return env.lookupVariable(SymbolCatalog.DotTag).apply(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.Item).crossCons(Compound.nil)
				, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)
				, null, globals).crossCons(Compound.nil))
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateSingleTailFormAlt(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// This has the same nesting as the MatchPairRule result, except that
				// ConstructorDotMarker takes the place of DotMarker.
				return env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.ConstructorDotMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil)
				, null, globals).crossCons(Compound.nil)
				, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.StringName).apply(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil)
				, null, globals).crossCons(Compound.nil)
				, null, globals).crossCons(Compound.nil))
				, null, globals).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateSingleTailForm(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// Here TypeTag, not IdTag, wraps IdName as its only argument.
				return env.lookupVariable(SymbolCatalog.TypeTag).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateSegmentBindingForm(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// This mirrors the MatchFunctorPattern template, with TypeDotTag in place of
				// DotTag.
				return env.lookupVariable(SymbolCatalog.TypeDotTag).apply(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.Item).crossCons(Compound.nil)
				, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdTag).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)
				, null, globals).crossCons(Compound.nil))
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateRestBindingFormAlt(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// CallTag gets two arguments. The first is RescueToAmp applied to FunctionRef. The
				// second is ParamListTag applied to RescueToAmp-of-Params, which is passed through
				// crossAppend rather than wrapped as one element.
				return env.lookupVariable(SymbolCatalog.CallTag).apply(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.FunctionRef).crossCons(Compound.nil)
				, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamListTag).apply(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil)
				, null, globals).crossAppend(Compound.nil)
				, null, globals).crossCons(Compound.nil))
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateRestBindingForm(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// FunctionRef is consed onto the crossAppend of Params, so FunctionRef heads
				// CallMarker's argument list. The CallMarker result is then wrapped alone for
				// RescueToAmp.
				return env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.FunctionRef).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil))
				, null, globals).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateTwoNamedBindingForm(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// This has the same CallTag and ParamListTag shape as the rest-binding
				// alternative, but Item fills the callee slot. ParamListTag receives a one-element
				// list holding RescueToAmp applied to Index.
				return env.lookupVariable(SymbolCatalog.CallTag).apply(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.Item).crossCons(Compound.nil)
				, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamListTag).apply(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.Index).crossCons(Compound.nil)
				, null, globals).crossCons(Compound.nil)
				, null, globals).crossCons(Compound.nil))
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateSingleBindingForm(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// NSymbol is the only argument to StringTag.
				return env.lookupVariable(SymbolCatalog.StringTag).apply(env.lookupVariable(SymbolCatalog.NSymbol).crossCons(Compound.nil)
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateEmptyListForm(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// Like MeTag above, NothingTag is applied with no arguments.
				return env.lookupVariable(SymbolCatalog.NothingTag).apply(Compound.nil, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateTwoBindingFormFourth(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// The four two-binding rules share one template, in which XSymbol and YSymbol are
				// each wrapped by RescueToAmp to form a two-element list. They differ only in the
				// operator closure: AddTag here, then SubtractTag, MultiplyTag and DivideTag.
				return env.lookupVariable(SymbolCatalog.AddTag).apply(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil)
				, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.YSymbol).crossCons(Compound.nil)
				, null, globals).crossCons(Compound.nil))
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateTwoBindingFormThird(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// This is the same two-operand template, with SubtractTag as the operator.
				return env.lookupVariable(SymbolCatalog.SubtractTag).apply(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil)
				, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.YSymbol).crossCons(Compound.nil)
				, null, globals).crossCons(Compound.nil))
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateTwoBindingFormAlt(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// This is the same two-operand template, with MultiplyTag as the operator.
				return env.lookupVariable(SymbolCatalog.MultiplyTag).apply(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil)
				, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.YSymbol).crossCons(Compound.nil)
				, null, globals).crossCons(Compound.nil))
				, null, globals);
			}
			bindings = null;
			frame = PairFrame.nil;
			if((bindings = EvaluateTwoBindingForm(subject, frame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// This is the same two-operand template, with DivideTag as the operator. As the
				// last matcher, it is tried only after all the others have failed.
				return env.lookupVariable(SymbolCatalog.DivideTag).apply(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil)
				, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RescueToAmp).apply(env.lookupVariable(SymbolCatalog.YSymbol).crossCons(Compound.nil)
				, null, globals).crossCons(Compound.nil))
				, null, globals);
			}
			// This point is reached only when every matcher above returned the empty stream.
			bindings = PairFrame.nil;
			env = env.adjoin((Frame)bindings.getHead());
			// IdTag is looked up through the adjoined environment, in the same way as in the match
			// branches.
			Flowable idTag = env.lookupVariable(SymbolCatalog.IdTag);
			Compound fallbackArgs;
			// The fallback argument list is built on first use and stored in the static
			// VisualBasicNameTable.FallbackIdList. Later calls reuse that same Compound instead of
			// building a new one.
			if (VisualBasicNameTable.FallbackIdList != null)
			{
				fallbackArgs = VisualBasicNameTable.FallbackIdList;
			}
			else
			{
				// The list holds FallbackIdName as its single element, ended by Compound.nil. It
				// is stored at once so that the next call takes the branch above.
				fallbackArgs = new Compound(VisualBasicNameTable.FallbackIdName, Compound.nil);
				VisualBasicNameTable.FallbackIdList = fallbackArgs;
			}
			// IdTag is applied to the cached list, which gives the same single-argument IdTag call
			// shape used by the rules above.
			return idTag.apply(fallbackArgs, null, globals);
		}
	}
}

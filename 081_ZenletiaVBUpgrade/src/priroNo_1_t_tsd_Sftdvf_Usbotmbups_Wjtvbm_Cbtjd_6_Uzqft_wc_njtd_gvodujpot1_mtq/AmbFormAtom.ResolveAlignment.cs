/*
 * Matches and resolves an alignment value inside a rule-evaluation runtime where each result is a
 * stream of solution frames. ResolveAlignment reads the Align binding from the environment and
 * stores a computed constant in it. If that constant is an integer, it is passed to the get-align
 * rule; otherwise the alignment's type is forced against the type of the alignment constants. Each
 * of the five MatchAlign* groups (None, Top, Bottom, Left, Right) has the same shape. The entry
 * method tries a numeric literal and interleaves that result with a deferred promise built from
 * the same arguments. The Symbolic method hands off to the Identifier method, which takes only an
 * Id term and passes its argument list to the Arguments method. A successful match returns the
 * incoming frame unchanged as a single solution, and a failure returns the shared empty stream.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.utils;
	using ExtractedAtoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using ExtractedCompounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using ExtractedParser = Zenletia.Kablok.Runtime.parser;
	using ExtractedMatcher = Zenletia.Kablok.Runtime.matcher;
	using ExtractedEvaluator = Zenletia.Kablok.Runtime.evaluator;
	using ExtractedEnv = Zenletia.Kablok.Runtime.evaluator.environments;
	using ExtractedStreams = Zenletia.Kablok.Runtime.evaluator.streams;
	
	public partial class AmbFormAtom : ExtractedAtoms.ClosureAtom
	{
		/// <summary>
		/// Needs AlignSymbol and the rule symbols it uses to be already bound in env, because every
		/// value is fetched with lookupVariable. The method writes ConstValueSymbol into that same
		/// environment and then reads it back, so the define step must run before either branch.
		/// </summary>
		public ExtractedStreams.Flowable ResolveAlignment(ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			// When the ConstPredicate binding's head is Globals.FALSE, the value comes from the
			// enum-member rule; any other head sends it through GetConstValue. Both rules get the
			// one-element list (Align), and forceAllSolutions is called on the result of
			// defineVariable.
			env.defineVariable(RuleSymbols.ConstValueSymbol,
			                   (env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == ExtractedEvaluator.Globals.FALSE ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(ExtractedCompounds.Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(ExtractedCompounds.Compound.nil), null, globals)))
			       .forceAllSolutions();
			// Any head other than Globals.FALSE counts as success here, so a predicate result of
			// FALSE is the only thing that picks the else branch.
			if(env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(ExtractedCompounds.Compound.nil), null, globals).getHead() != ExtractedEvaluator.Globals.FALSE)
			{
				// The stored constant, not the raw Align value, is the single argument given to
				// the get-align rule.
				return env.lookupVariable(RuleSymbols.GetAlignSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(ExtractedCompounds.Compound.nil), null, globals);
			}
			else
			{
				// Builds the ForceType argument list by consing the Type rule's result onto
				// (Align). The list is two elements: the type of the alignment-constants list,
				// then the alignment itself.
				return env
				       .lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol)
				    	.apply(VbConstantMappings.CompoundRule176 != null ? VbConstantMappings.CompoundRule176 : VbConstantMappings.CompoundRule176 = new ExtractedCompounds.Compound(VbConstantMappings.AlignConstants, ExtractedCompounds.Compound.nil), null, globals)
				    	.crossCons(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(ExtractedCompounds.Compound.nil)), null, globals);
			}
;
		}
		/// <summary>
		/// Offers the literal match first. The deferred alternative, tagged 4, is merged in by
		/// interleave, so results from both sources can be drawn in turn.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignRight(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			ExtractedStreams.Flowable _retval;
			
			ExtractedEnv.Frame cframe1 = cframe;
			// MatchAlignRightNumber always returns a Flowable (either the frame or the empty
			// stream), so the type test below never produces null for this call.
			System.Object tmpParam = MatchAlignRightNumber(exp, cframe, env, globals);
			ExtractedStreams.Flowable tmpParam2 = (tmpParam is ExtractedStreams.Flowable)?(ExtractedStreams.Flowable)tmpParam:null;
			
			// cframe1 holds the same frame as cframe. It is packed with exp, env and globals into
			// the promise's argument array so the deferred branch starts from the frame the caller
			// passed in.
			_retval = tmpParam2.interleave(new GenericPromise(this, 4, new object[]{exp, cframe1, env, globals}));
			
			return _retval;
			
		}
		/// <summary>
		/// Has no logic of its own and simply delegates to the identifier matcher.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignRightSymbolic(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			return MatchAlignRightIdentifier(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when exp is equalp to FourValue, and then yields the frame with no new
		/// bindings. For example, FourValue gives one solution (cframe), while any other value
		/// gives theEmptyStream.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignRightNumber(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if (exp.equalp(VbConstantMappings.FourValue))
			{
				return cframe;
			}
			else
				return ExtractedStreams.KStream.theEmptyStream;
		}
		/// <summary>
		/// exp is reassigned to the functor-check result. A null result means exp is not an Id term
		/// and the match fails. A non-null result is treated as a Compound whose cdr is the
		/// argument list.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignRightIdentifier(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if((exp = ExtractedMatcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))!=null)
			{
				return MatchAlignRightArguments(((ExtractedCompounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return ExtractedStreams.KStream.theEmptyStream;
			}
;
		}
		/// <summary>
		/// Accepts an argument list of exactly one element equal to VbAlignRight. For example,
		/// Id(VbAlignRight) succeeds, while Id() fails because the list is nil, and
		/// Id(VbAlignRight, x) fails because cdr is not nil.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignRightArguments(ExtractedCompounds.Compound exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			// The negation of the combined failure test: an empty list, extra arguments or a car
			// that differs from the constant each fall into the empty-stream branch.
			if (!((exp == ExtractedCompounds.Compound.nil) || (exp.@cdr != ExtractedCompounds.Compound.nil || !exp.@car.equalp(VbConstantMappings.VbAlignRight))))
			{
				return cframe;
			}
			else
				return ExtractedStreams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same structure as MatchAlignRight, but it tests ThreeValue and tags its deferred promise
		/// with 3.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignLeft(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			ExtractedStreams.Flowable _retval;
			
			ExtractedEnv.Frame cframe1 = cframe;
			System.Object tmpParam3 = MatchAlignLeftNumber(exp, cframe, env, globals);
			ExtractedStreams.Flowable tmpParam4 = (tmpParam3 is ExtractedStreams.Flowable)?(ExtractedStreams.Flowable)tmpParam3:null;
			
			_retval = tmpParam4.interleave(new GenericPromise(this, 3, new object[]{exp, cframe1, env, globals}));
			
			return _retval;
			
		}
		public ExtractedStreams.Flowable MatchAlignLeftSymbolic(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			return MatchAlignLeftIdentifier(exp, cframe, env, globals);
		}
		/// <summary>
		/// Yields cframe only for a value equalp to ThreeValue, and the empty stream for anything
		/// else.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignLeftNumber(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if (exp.equalp(VbConstantMappings.ThreeValue))
			{
				return cframe;
			}
			else
				return ExtractedStreams.KStream.theEmptyStream;
		}
		public ExtractedStreams.Flowable MatchAlignLeftIdentifier(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if((exp = ExtractedMatcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))!=null)
			{
				return MatchAlignLeftArguments(((ExtractedCompounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return ExtractedStreams.KStream.theEmptyStream;
			}
;
		}
		/// <summary>
		/// Requires exactly one argument equalp to VbAlignLeft. Passing nil, or a list with two or
		/// more elements, gives the empty stream.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignLeftArguments(ExtractedCompounds.Compound exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if (!((exp == ExtractedCompounds.Compound.nil) || (exp.@cdr != ExtractedCompounds.Compound.nil || !exp.@car.equalp(VbConstantMappings.VbAlignLeft))))
			{
				return cframe;
			}
			else
				return ExtractedStreams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same structure as MatchAlignRight, but it tests TwoValue and tags its deferred promise
		/// with 2.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignBottom(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			ExtractedStreams.Flowable _retval;
			
			ExtractedEnv.Frame cframe1 = cframe;
			System.Object tmpParam5 = MatchAlignBottomNumber(exp, cframe, env, globals);
			ExtractedStreams.Flowable tmpParam6 = (tmpParam5 is ExtractedStreams.Flowable)?(ExtractedStreams.Flowable)tmpParam5:null;
			
			_retval = tmpParam6.interleave(new GenericPromise(this, 2, new object[]{exp, cframe1, env, globals}));
			
			return _retval;
			
		}
		public ExtractedStreams.Flowable MatchAlignBottomSymbolic(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			return MatchAlignBottomIdentifier(exp, cframe, env, globals);
		}
		/// <summary>
		/// Yields cframe only for a value equalp to TwoValue, and the empty stream for anything
		/// else.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignBottomNumber(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if (exp.equalp(VbConstantMappings.TwoValue))
			{
				return cframe;
			}
			else
				return ExtractedStreams.KStream.theEmptyStream;
		}
		public ExtractedStreams.Flowable MatchAlignBottomIdentifier(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if((exp = ExtractedMatcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))!=null)
			{
				return MatchAlignBottomArguments(((ExtractedCompounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return ExtractedStreams.KStream.theEmptyStream;
			}
;
		}
		/// <summary>
		/// Requires exactly one argument equalp to VbAlignBottom. Passing nil, or a list with two
		/// or more elements, gives the empty stream.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignBottomArguments(ExtractedCompounds.Compound exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if (!((exp == ExtractedCompounds.Compound.nil) || (exp.@cdr != ExtractedCompounds.Compound.nil || !exp.@car.equalp(VbConstantMappings.VbAlignBottom))))
			{
				return cframe;
			}
			else
				return ExtractedStreams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same structure as MatchAlignRight, but it tests OneValue and tags its deferred promise
		/// with 1.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignTop(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			ExtractedStreams.Flowable _retval;
			
			ExtractedEnv.Frame cframe1 = cframe;
			System.Object tmpParam7 = MatchAlignTopNumber(exp, cframe, env, globals);
			ExtractedStreams.Flowable tmpParam8 = (tmpParam7 is ExtractedStreams.Flowable)?(ExtractedStreams.Flowable)tmpParam7:null;
			
			_retval = tmpParam8.interleave(new GenericPromise(this, 1, new object[]{exp, cframe1, env, globals}));
			
			return _retval;
			
		}
		public ExtractedStreams.Flowable MatchAlignTopSymbolic(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			return MatchAlignTopIdentifier(exp, cframe, env, globals);
		}
		/// <summary>
		/// Yields cframe only for a value equalp to OneValue, and the empty stream for anything
		/// else.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignTopNumber(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if (exp.equalp(VbConstantMappings.OneValue))
			{
				return cframe;
			}
			else
				return ExtractedStreams.KStream.theEmptyStream;
		}
		public ExtractedStreams.Flowable MatchAlignTopIdentifier(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if((exp = ExtractedMatcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))!=null)
			{
				return MatchAlignTopArguments(((ExtractedCompounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return ExtractedStreams.KStream.theEmptyStream;
			}
;
		}
		/// <summary>
		/// Requires exactly one argument equalp to VbAlignTop. Passing nil, or a list with two or
		/// more elements, gives the empty stream.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignTopArguments(ExtractedCompounds.Compound exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if (!((exp == ExtractedCompounds.Compound.nil) || (exp.@cdr != ExtractedCompounds.Compound.nil || !exp.@car.equalp(VbConstantMappings.VbAlignTop))))
			{
				return cframe;
			}
			else
				return ExtractedStreams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same structure as MatchAlignRight, but it tests ZeroValue and tags its deferred promise
		/// with 0.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignNone(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			ExtractedStreams.Flowable _retval;
			
			ExtractedEnv.Frame cframe1 = cframe;
			System.Object tmpParam9 = MatchAlignNoneNumber(exp, cframe, env, globals);
			ExtractedStreams.Flowable tmpParam10 = (tmpParam9 is ExtractedStreams.Flowable)?(ExtractedStreams.Flowable)tmpParam9:null;
			
			_retval = tmpParam10.interleave(new GenericPromise(this, 0, new object[]{exp, cframe1, env, globals}));
			
			return _retval;
			
		}
		public ExtractedStreams.Flowable MatchAlignNoneSymbolic(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			return MatchAlignNoneIdentifier(exp, cframe, env, globals);
		}
		/// <summary>
		/// Yields cframe only for a value equalp to ZeroValue, and the empty stream for anything
		/// else.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignNoneNumber(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if (exp.equalp(VbConstantMappings.ZeroValue))
			{
				return cframe;
			}
			else
				return ExtractedStreams.KStream.theEmptyStream;
		}
		public ExtractedStreams.Flowable MatchAlignNoneIdentifier(ExtractedParser.sexpressions.Sexp exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if((exp = ExtractedMatcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))!=null)
			{
				return MatchAlignNoneArguments(((ExtractedCompounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return ExtractedStreams.KStream.theEmptyStream;
			}
;
		}
		/// <summary>
		/// Requires exactly one argument equalp to VbAlignNone. Passing nil, or a list with two or
		/// more elements, gives the empty stream.
		/// </summary>
		public ExtractedStreams.Flowable MatchAlignNoneArguments(ExtractedCompounds.Compound exp, ExtractedEnv.Frame cframe, ExtractedEnv.Environment env, ExtractedEvaluator.Globals globals)
		{
			
			if (!((exp == ExtractedCompounds.Compound.nil) || (exp.@cdr != ExtractedCompounds.Compound.nil || !exp.@car.equalp(VbConstantMappings.VbAlignNone))))
			{
				return cframe;
			}
			else
				return ExtractedStreams.KStream.theEmptyStream;
		}
	}
}

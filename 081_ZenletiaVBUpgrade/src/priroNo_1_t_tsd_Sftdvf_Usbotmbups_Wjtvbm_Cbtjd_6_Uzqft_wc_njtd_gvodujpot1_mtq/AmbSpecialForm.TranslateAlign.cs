/*
 * Translates the toolbar text-alignment value held in the Align variable into an output
 * expression. TranslateAlign first tries two pattern matchers on that value. A match on either one
 * builds a member access from nested dot calls over id nodes for RootNamespace, WindowsForms and
 * ToolBarTextAlign, ending in Underneath or Right. With no match, TranslateAlignValue tests
 * whether the value is a constant or an enum element, maps integer values through GetAlign, and
 * otherwise casts the value with ForceType. The matchers return streams of frames: the empty
 * stream means no match, and returning the input frame means success.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
public partial class AmbSpecialForm : ClosureAtom {
	/// <summary>
	/// Tries the first matcher, then the Right matcher, then the value rules, and returns from the
	/// first one that applies. Only the head frame of a successful match is used; adjoining it to
	/// env lets the later dot and id lookups see any bindings the match made.
	/// </summary>
	public Flowable TranslateAlign(Environment env, Globals globals) {
		// The expression being matched is the head of the Align variable's value, not the whole
		// stream.
		Sexp es = env.lookupVariable(RuleSymbols.AlignSymbol).getHead();
		Flowable fl = null;
		// Matching starts from an empty frame, so any bindings can only come from the matchers
		// themselves.
		Frame cframe = PairFrame.nil;
		if((( fl = InterleaveWithPromise(es, cframe, env, globals) ) != KStream.theEmptyStream)) {
			env = env.adjoin(((Frame)( fl.getHead() )));
			Flowable dot = env.lookupVariable(RuleSymbols.DotKeywordSymbol);
			Flowable id = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
			// Each one-element id argument list is built on first use and stored in a
			// VbConstantMappings field through ??=, so later calls reuse the same Compound.
			Flowable rootId = id.apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(((Sexp)( VbConstantMappings.RootNamespace )), ((Compound)( Compound.nil)))), ((Flowable)( null )), globals);
			Flowable formsId = id.apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(((Sexp)( VbConstantMappings.WindowsForms )), ((Compound)( Compound.nil)))), ((Flowable)( null )), globals);
			Flowable alignTypeId = id.apply(VbConstantMappings.CompoundRule187 ?? (VbConstantMappings.CompoundRule187 = new Compound(((Sexp)( VbConstantMappings.ToolBarTextAlign )), ((Compound)( Compound.nil)))), ((Flowable)( null )), globals);
			Flowable memberId = id.apply(VbConstantMappings.CompoundRule186 ?? (VbConstantMappings.CompoundRule186 = new Compound(((Sexp)( VbConstantMappings.Underneath )), ((Compound)( Compound.nil)))), ((Flowable)( null )), globals);
			// Builds dot(rootId, dot(formsId, dot(alignTypeId, memberId))). The innermost call
			// gets the two-element list (alignTypeId memberId), and each outer call pairs its id
			// with a one-element list holding the inner result. The result is shaped as
			// RootNamespace.WindowsForms.ToolBarTextAlign.Underneath.
			return ((Flowable)( dot.apply(rootId.crossCons(dot.apply(formsId.crossCons(dot.apply(alignTypeId.crossCons(memberId.crossCons(((Flowable)( Compound.nil )))), ((Flowable)( null )), globals).crossCons(((Flowable)( Compound.nil )))), ((Flowable)( null )), globals).crossCons(((Flowable)( Compound.nil )))), ((Flowable)( null )), globals) ));
		} else {
			// Reached only when the first matcher gives the empty stream.
			if((( fl = InterleaveWithPromiseRight(es, cframe, env, globals) ) != KStream.theEmptyStream)) {
				env = env.adjoin(((Frame)( fl.getHead() )));
				Flowable dot = env.lookupVariable(RuleSymbols.DotKeywordSymbol);
				Flowable id = env.lookupVariable(RuleSymbols.IdKeywordSymbol);
				Flowable rootId = id.apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(((Sexp)( VbConstantMappings.RootNamespace )), ((Compound)( Compound.nil)))), ((Flowable)( null )), globals);
				Flowable formsId = id.apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(((Sexp)( VbConstantMappings.WindowsForms )), ((Compound)( Compound.nil)))), ((Flowable)( null )), globals);
				Flowable alignTypeId = id.apply(VbConstantMappings.CompoundRule187 ?? (VbConstantMappings.CompoundRule187 = new Compound(((Sexp)( VbConstantMappings.ToolBarTextAlign )), ((Compound)( Compound.nil)))), ((Flowable)( null )), globals);
				// This is the only line that differs from the first branch: the member id is built
				// from Right and cached in CompoundRule185.
				Flowable memberId = id.apply(VbConstantMappings.CompoundRule185 ?? (VbConstantMappings.CompoundRule185 = new Compound(((Sexp)( VbConstantMappings.Right )), ((Compound)( Compound.nil)))), ((Flowable)( null )), globals);
				return ((Flowable)( dot.apply(rootId.crossCons(dot.apply(formsId.crossCons(dot.apply(alignTypeId.crossCons(memberId.crossCons(((Flowable)( Compound.nil )))), ((Flowable)( null )), globals).crossCons(((Flowable)( Compound.nil )))), ((Flowable)( null )), globals).crossCons(((Flowable)( Compound.nil )))), ((Flowable)( null )), globals) ));
			} else {
				// With neither match, env is extended from the empty frame, and translation moves
				// on to the value rules.
				fl = PairFrame.nil;
				env = env.adjoin(((Frame)( fl.getHead() )));
				return TranslateAlignValue(env, globals);
			}
		}
	}
	
	/// <summary>
	/// Defines IsConst(Align) and IsEnumElement(Align) as variables before testing them.
	/// forceAllSolutions evaluates each definition fully, so later lookups read settled values.
	/// </summary>
	public Flowable TranslateAlignValue(Environment env, Globals globals) {
		((Sexp)( env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(((Flowable)( Compound.nil ))), ((Flowable)( null )), globals)) )).forceAllSolutions();
		((Sexp)( env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(((Flowable)( Compound.nil ))), ((Flowable)( null )), globals)) )).forceAllSolutions();
		// The constant predicate is passed through delayed function 31 together with env and
		// globals. Any head other than FALSE selects TranslateConstantAlign.
		if(( env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(((InternalFunction)( new GenericInternalFunction((DelayedCallInterface)this, 31, new object[] {env, globals}) ))).getHead() != Globals.FALSE )) {
			return ((Flowable)( TranslateConstantAlign(env, globals) ));
		}
		// This is the fallback when the test gives FALSE. It applies ForceType to
		// (Type(ToolbarTextAlignConstants), Align), keeping the value but casting it to that type.
		// TranslateConstantAlign ends with the same expression.
		return ((Flowable)( env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule184 ?? (VbConstantMappings.CompoundRule184 = new Compound(((Sexp)( VbConstantMappings.ToolbarTextAlignConstants )), ((Compound)( Compound.nil)))), ((Flowable)( null )), globals).crossCons(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(((Flowable)( Compound.nil )))), ((Flowable)( null )), globals) ));
	}
	
	/// <summary>
	/// Acts as one link of a short-circuit or. A non-FALSE value is returned as it is, while FALSE
	/// defers to the EnumPredicate variable through delayed function 30. A symbolic argument cannot
	/// be decided to a constant here, so it raises UnknownErrorException.
	/// </summary>
	public Flowable OrEnumPredicate(Sexp arg, Environment env, Globals globals) {
		if(( arg.symbolicP() )) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if(( (arg == Globals.FALSE) )) {
			return ((Flowable)( env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(((InternalFunction)( new GenericInternalFunction((DelayedCallInterface)this, 30, new object[] {env, globals}) ))) ));
		}
		return ((Flowable)( arg ));
	}
	
	/// <summary>
	/// Acts as the last link of such a chain. FALSE yields FALSE and any other non-symbolic value
	/// yields itself; a symbolic argument raises.
	/// </summary>
	public Flowable OrLastPredicate(Sexp arg, Environment env, Globals globals) {
		if(( arg.symbolicP() )) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if(( (arg == Globals.FALSE) )) {
			return ((Flowable)( Globals.FALSE ));
		}
		return ((Flowable)( arg ));
	}
	
	/// <summary>
	/// Chooses where the constant comes from. When ConstPredicate's head is FALSE, the value is
	/// read with GetValueFromEnumMember; otherwise it is read with GetConstValue. The result is
	/// stored as ConstValue and forced before the test below.
	/// </summary>
	public Flowable TranslateConstantAlign(Environment env, Globals globals) {
		((Sexp)( env.defineVariable(RuleSymbols.ConstValueSymbol, ((env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Globals.FALSE) ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(((Flowable)( Compound.nil ))), ((Flowable)( null )), globals) : env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(((Flowable)( Compound.nil ))), ((Flowable)( null )), globals))) )).forceAllSolutions();
		// Only a ConstValue that passes IntegerPredicate is mapped through GetAlign. A non-integer
		// value falls through to the same ForceType cast used by TranslateAlignValue.
		if(( env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(((Flowable)( Compound.nil ))), ((Flowable)( null )), globals).getHead() != Globals.FALSE )) {
			return ((Flowable)( env.lookupVariable(RuleSymbols.GetAlignSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(((Flowable)( Compound.nil ))), ((Flowable)( null )), globals) ));
		}
		return ((Flowable)( env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule184 ?? (VbConstantMappings.CompoundRule184 = new Compound(((Sexp)( VbConstantMappings.ToolbarTextAlignConstants )), ((Compound)( Compound.nil)))), ((Flowable)( null )), globals).crossCons(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(((Flowable)( Compound.nil )))), ((Flowable)( null )), globals) ));
	}
	
	/// <summary>
	/// Combines the immediate OneValue check with alternatives that promise 29 produces later. The
	/// promise captures exp and the starting frame, so its matches begin from the same bindings.
	/// interleave merges both frame streams, and TranslateAlign reads only the head.
	/// </summary>
	public Flowable InterleaveWithPromiseRight(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame args = cframe;
		Flowable loops = null;
		loops = FrameIfOneValue(exp, cframe, env, globals);
		return ((Flowable)( loops.interleave(((Forzable)( new GenericPromise((DelayedCallInterface)this, 29, new object[] {exp, args, env, globals}) ))) ));
	}
	
	/// <summary>
	/// MatchDotPattern2 and the three AlternativeTail methods only forward to other matching
	/// routines, passing the same arguments.
	/// </summary>
	public Flowable MatchDotPattern2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchDotFunctor(exp, cframe, env, globals);
	}
	
	public Flowable AlternativeTailTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return DispatchFunctorTailTwo(exp, cframe, env, globals);
	}
	
	public Flowable AlternativeTailFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return DispatchFunctorTailFive(exp, cframe, env, globals);
	}
	
	public Flowable AlternativeTailEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return DispatchFunctorTailEight(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Succeeds only when exp is equalp to OneValue, and then returns the input frame unchanged.
	/// Any other exp gives the empty stream.
	/// </summary>
	public Flowable FrameIfOneValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ((exp.equalp(((Sexp)( VbConstantMappings.OneValue )))) ? ((Flowable)( cframe )) : KStream.theEmptyStream);
	}
	
	/// <summary>
	/// wfeFunctorCheckExpression yields null when exp is not headed by the Dot symbol. Otherwise
	/// the cdr of its result, the argument list, goes to MatchDotArguments2.
	/// </summary>
	public Flowable MatchDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ((( exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)( RuleSymbols.DotSymbol ))) ) != null) ? MatchDotArguments2(((Compound)( exp )).cdr, cframe, env, globals) : KStream.theEmptyStream);
	}
	
	/// <summary>
	/// An empty argument list fails. Otherwise the first argument must match an inner dot pattern,
	/// and each frame from that match is passed, with the remaining arguments, to delayed function
	/// 25.
	/// </summary>
	public Flowable MatchDotArguments2(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ((((Compound)( exp )) != Compound.nil) ? ((Flowable)( MatchInnerDotFunctor(exp.car, cframe, env, globals).flatmap(((InternalFunction)( new GenericInternalFunction((DelayedCallInterface)this, 25, new object[] {exp.cdr, env, globals}) ))) )) : KStream.theEmptyStream);
	}
	
	/// <summary>
	/// Requires exactly one argument. Nil fails, and so does a list whose cdr is not nil.
	/// </summary>
	public Flowable MatchSoleIdArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ((((((Compound)( exp )) == Compound.nil) || (!( ((Compound)( exp.cdr )) == Compound.nil )))) ? KStream.theEmptyStream : MatchIdFunctorRight2(exp.car, cframe, env, globals));
	}
	
	public Flowable MatchIdFunctorRight2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ((( exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)( RuleSymbols.IdSymbol ))) ) != null) ? FrameIfSoleRightMarker(((Compound)( exp )).cdr, cframe, env, globals) : KStream.theEmptyStream);
	}
	
	/// <summary>
	/// Accepts only a one-element list whose element is equalp to TbrTextAlignRight. For example,
	/// (TbrTextAlignRight) returns cframe, while () or (TbrTextAlignRight X) give the empty stream.
	/// </summary>
	public Flowable FrameIfSoleRightMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ((((((Compound)( exp )) == Compound.nil) || (( exp.cdr ) != Compound.nil) || (!( exp.car.equalp(((Sexp)( VbConstantMappings.TbrTextAlignRight ))) ))) ? KStream.theEmptyStream : ((Flowable)( cframe ))));
	}
	
	/// <summary>
	/// Uses the same Dot functor check as MatchDotFunctor, but leads to the inner argument matcher.
	/// </summary>
	public Flowable MatchInnerDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ((( exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)( RuleSymbols.DotSymbol ))) ) != null) ? MatchInnerDotArguments(((Compound)( exp )).cdr, cframe, env, globals) : KStream.theEmptyStream);
	}

	/// <summary>
	/// The first argument is matched by DispatchFunctorTailOne. Each frame from that match goes to
	/// delayed function 24 together with the remaining arguments, and an empty list fails.
	/// </summary>
	public Flowable MatchInnerDotArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ((((Compound)( exp )) != Compound.nil) ? ((Flowable)( DispatchFunctorTailOne(exp.car, cframe, env, globals).flatmap(((InternalFunction)( new GenericInternalFunction((DelayedCallInterface)this, 24, new object[] {exp.cdr, env, globals}) ))) )) : KStream.theEmptyStream);
	}
	
	/// <summary>
	/// Applies the same one-argument rule as MatchSoleIdArgument, then checks for an Id functor.
	/// FrameIfSoleMarkerOne decides on that functor's own argument list.
	/// </summary>
	public Flowable MatchSoleIdArgumentOne(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ((((((Compound)( exp )) == Compound.nil) || (( exp.cdr ) != Compound.nil))) ? KStream.theEmptyStream : MatchIdFunctorOne(exp.car, cframe, env, globals));
	}
	
	public Flowable MatchIdFunctorOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ((( exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)( RuleSymbols.IdSymbol ))) ) != null) ? FrameIfSoleMarkerOne(((Compound)( exp )).cdr, cframe, env, globals) : KStream.theEmptyStream);
	}
}
}

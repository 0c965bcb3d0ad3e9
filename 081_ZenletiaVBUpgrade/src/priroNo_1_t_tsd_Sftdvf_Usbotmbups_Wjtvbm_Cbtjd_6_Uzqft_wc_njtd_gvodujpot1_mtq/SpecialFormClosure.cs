/*
 * Maps one argument value onto a replacement expression tree, with the behaviour chosen by
 * closureid when the closure is applied. apply checks that exactly one argument was given, binds
 * it to PosSymbol, DragSymbol, NumberSymbol or NumSymbol, extends the captured environment with
 * that frame and runs the matching Evaluate*Entry method. Each body tries its patterns in a fixed
 * order against the bound value and returns the expression built for the first pattern whose match
 * is not theEmptyStream. Most patterns accept either a numeric constant or an IdSymbol form naming
 * a constant; the IdSymbol check is deferred through a GenericPromise that call later routes by
 * label number. When nothing matches, closures 3 and 2 fall back to constant and enum-member
 * lookups, closure 0 returns its unreduced argument through ArrowResSymbol and closure 1 returns
 * Compound.nil.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	/// <summary>
	/// Closure whose behaviour depends on closureid: 3 builds a SystemNamespace, WindowsForms,
	/// FormStartPosition member chain, 2 builds a DragConstants member, 1 yields a SystemColors
	/// identifier and 0 yields a VbLogEventType identifier. Labels 0 to 14, passed to
	/// GenericPromise and GenericInternalFunction throughout the class, must stay in step with the
	/// switch in call, because call is the only place that turns a label back into a method.
	/// </summary>
	[Serializable()]
        public class SpecialFormClosure : ClosureAtom {

            #region Methods

            /// <summary>
            /// Builds the argument frame for closureid 3: a fresh frame holding PosSymbol bound to
            /// the single argument, or theEmptyStream when the arity is wrong, which apply treats
            /// as a failed bind.
            /// </summary>
            public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
		Frame bindings = PairFrame.nil;
		// Passes only for a one-element list: for (x) exp is not nil and exp.cdr is nil, so the
		// negated test is true; () fails on the nil check and (x y) fails because cdr is not nil.
		if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			// The car is cast to Flowable so the value can be stored in the Binding; addBinding
			// returns the extended frame, which is why the result is assigned back.
			bindings = bindings.addBinding(new Binding(RuleSymbols.PosSymbol, (Flowable) exp.car));
			return bindings;
		} else {
			// Returning the shared empty stream instead of null lets apply spot the failure by
			// reference comparison and then try its symbol and CallXOperatorSymbol handling.
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry point for closureid 3, called by apply with the environment that already holds the
	/// PosSymbol binding; it adds no definitions of its own before the body runs.
	/// </summary>
	public Flowable EvaluateRuleEntry(Environment env, Globals globals) {
		return EvaluateRuleBody(env,globals);
	}
	/// <summary>
	/// Tries five patterns in the order ZeroValue, OneValue, TwoValue, ThreeValue, FourValue (each
	/// also accepting its IdSymbol form) and returns at the first match, so moving a block changes
	/// which result wins if two patterns ever overlap.
	/// </summary>
	public Flowable EvaluateRuleBody(Environment env, Globals globals) {
		// Only the head of the PosSymbol value is matched; any further solutions in that stream
		// are not looked at here.
		Sexp context_tree= env.lookupVariable(RuleSymbols.PosSymbol).getHead();
		Flowable unificationFlowable= null;
		// Every match starts from an empty frame, because the patterns bind no variables and only
		// report success or failure.
		Frame cframe= PairFrame.nil;
		// Matches ZeroValue or an IdSymbol form holding VbStartUpManual; any result other than
		// theEmptyStream counts as success, and its head is the frame adjoined below.
		if((unificationFlowable = CollectFourthRule(context_tree,cframe,env,globals)) != KStream.theEmptyStream) {
			// Adjoining the matched frame keeps the environment shape the same across all
			// branches, even though these patterns add no bindings.
			env= env.adjoin((Frame)unificationFlowable.getHead());
			// Builds a right-nested member chain: DotKeyword(Id(SystemNamespace),
			// DotKeyword(Id(WindowsForms), DotKeyword(Id(FormStartPosition), Id(Manual)))). Each
			// one-element argument Compound is created on first use and stored in its
			// VbConstantMappings field, so later calls reuse the same instance.
			return env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.SystemNamespace,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule117 ?? (VbConstantMappings.CompoundRule117 = new Compound(VbConstantMappings.FormStartPosition,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule116 ?? (VbConstantMappings.CompoundRule116 = new Compound(VbConstantMappings.Manual,Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
		}; 
		// Matches OneValue or an IdSymbol form holding VbStartUpOwner, giving the same chain as
		// above but ending in CenterParent.
		if((unificationFlowable = CollectThirdRule(context_tree,cframe,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.SystemNamespace,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule117 ?? (VbConstantMappings.CompoundRule117 = new Compound(VbConstantMappings.FormStartPosition,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule115 ?? (VbConstantMappings.CompoundRule115 = new Compound(VbConstantMappings.CenterParent,Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
		}; 
		// Matches TwoValue or an IdSymbol form holding VbStartUpScreen; the chain ends in
		// CenterScreen.
		if((unificationFlowable = CollectSecondRule(context_tree,cframe,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.SystemNamespace,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule117 ?? (VbConstantMappings.CompoundRule117 = new Compound(VbConstantMappings.FormStartPosition,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule114 ?? (VbConstantMappings.CompoundRule114 = new Compound(VbConstantMappings.CenterScreen,Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
		}; 
		// Matches ThreeValue or an IdSymbol form holding VbStartUpWindowsDefault; the chain ends
		// in WindowsDefaultLocation.
		if((unificationFlowable = CollectFirstRule(context_tree,cframe,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.SystemNamespace,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule117 ?? (VbConstantMappings.CompoundRule117 = new Compound(VbConstantMappings.FormStartPosition,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule113 ?? (VbConstantMappings.CompoundRule113 = new Compound(VbConstantMappings.WindowsDefaultLocation,Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
		}; 
		// Matches FourValue or an IdSymbol form holding VbStartUpWindowsDefaultBounds; the chain
		// ends in WindowsDefaultBounds.
		if((unificationFlowable = TryRuleAlternative(context_tree,cframe,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.SystemNamespace,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule117 ?? (VbConstantMappings.CompoundRule117 = new Compound(VbConstantMappings.FormStartPosition,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule112 ?? (VbConstantMappings.CompoundRule112 = new Compound(VbConstantMappings.WindowsDefaultBounds,Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals);
		}; 
		// No pattern matched: the fallback still runs in an environment extended by adjoin, in the
		// same way as the matched branches, before it makes its own definitions.
		unificationFlowable= PairFrame.nil;
		env= env.adjoin((Frame)unificationFlowable.getHead());
		// The fallback handles values that are not one of the five literal patterns, such as named
		// constants or enum members.
		return EvaluateFallbackCase(env,globals);
	}
	/// <summary>
	/// Computes IsConst(pos) or IsEnumElement(pos), with the second test consulted only when the
	/// first is FALSE. A true result leads to EvaluateNegatedTest; a FALSE result gives
	/// ForceType(Type(StartUpPositionConstants), pos) built on the original value.
	/// </summary>
	public Flowable EvaluateFallbackCase(Environment env, Globals globals) {
		// Stores the IsConst result under ConstPredicateSymbol so that both the test below and
		// EvaluateNegatedTest read the same value; forceAllSolutions is called on what
		// defineVariable returns.
		env.defineVariable(RuleSymbols.ConstPredicateSymbol,env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.PosSymbol).crossCons(Compound.nil),(Flowable)null,globals)).forceAllSolutions();
		// EnumPredicateSymbol is defined at once even when the const test alone decides, because
		// ApplyAlternativeIfFalse looks it up only later, through label 14.
		env.defineVariable(RuleSymbols.EnumPredicateSymbol,env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.PosSymbol).crossCons(Compound.nil),(Flowable)null,globals)).forceAllSolutions();
		// flatmap with label 14 runs ApplyAlternativeIfFalse on each IsConst solution; only the
		// head of the combined stream is compared with Globals.FALSE. Example: IsConst gives FALSE
		// and IsEnumElement gives a non-FALSE value, so the head is that value and
		// EvaluateNegatedTest runs.
		return env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(new GenericInternalFunction(this,14,new Object[]{env,globals})).getHead() != Globals.FALSE ?EvaluateNegatedTest(env,globals):env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule111 ?? (VbConstantMappings.CompoundRule111 = new Compound(VbConstantMappings.StartUpPositionConstants,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.PosSymbol).crossCons(Compound.nil)),(Flowable)null,globals);
	}
	/// <summary>
	/// Continuation for label 14: when IsConst gave FALSE it moves on to the enum-member test; any
	/// other constant value passes through as the result of the or.
	/// </summary>
	public Flowable ApplyAlternativeIfFalse(Sexp arg, Environment env, Globals globals) {
		// A symbolic result means the predicate could not be reduced to a constant, and the
		// rewrite stops with an exception rather than guessing a branch.
		if(arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		// flatmap with label 13 sends each IsEnumElement solution through KeepIfTrue, so the enum
		// test decides the outcome only when the const test failed.
		if(arg == Globals.FALSE) {
			return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(new GenericInternalFunction(this,13,new Object[]{env,globals}));
		} else { 
			// A non-FALSE IsConst value is returned unchanged, so the caller's head test sees it
			// as true.
			return arg;
		} //else
	}
	/// <summary>
	/// Continuation for label 13: checks that the enum-member result is a constant and returns
	/// FALSE or the value itself, which becomes the final answer of the or.
	/// </summary>
	public Flowable KeepIfTrue(Sexp arg, Environment env, Globals globals) {
		if(arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		// Returning the Globals.FALSE instance keeps the caller's reference comparison with
		// Globals.FALSE working.
		if(arg == Globals.FALSE) {
			return Globals.FALSE;
		} else { 
			return arg;
		} //else
	}
	/// <summary>
	/// Reached when the value is a constant or an enum member. It fetches the underlying value and,
	/// if that is an integer, turns it into a start-up position through GetStartupPositionSymbol;
	/// otherwise it gives the same ForceType wrapping as the fallback.
	/// </summary>
	public Flowable EvaluateNegatedTest(Environment env, Globals globals) {
		// ConstPredicateSymbol picks the lookup: FALSE means the value got here as an enum member,
		// so GetValueFromEnumMember is used; anything else means it is a constant, so
		// GetConstValue is used. The result is stored under ConstValueSymbol.
		env.defineVariable(RuleSymbols.ConstValueSymbol,env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Globals.FALSE ?env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.PosSymbol).crossCons(Compound.nil),(Flowable)null,globals): env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.PosSymbol).crossCons(Compound.nil),(Flowable)null,globals)).forceAllSolutions();
		// Only the head of IntegerPredicate(ConstValue) is tested; a FALSE head falls back to
		// ForceType on the original PosSymbol value, not on the looked-up value.
		return env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil),(Flowable)null,globals).getHead() == Globals.FALSE ?env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule111 ?? (VbConstantMappings.CompoundRule111 = new Compound(VbConstantMappings.StartUpPositionConstants,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.PosSymbol).crossCons(Compound.nil)),(Flowable)null,globals): env.lookupVariable(RuleSymbols.GetStartupPositionSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil),(Flowable)null,globals);
	}
	/// <summary>
	/// Pattern for FourValue: interleaves the direct comparison with a promise carrying label 12,
	/// which call routes to ForwardRuleMatch with the same four state values, so the IdSymbol form
	/// is checked only when that part of the stream is reached.
	/// </summary>
	public Flowable TryRuleAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame fr= cframe;
		Flowable unificationFlowable= null;
		// The direct comparison returns the incoming frame on equality and theEmptyStream
		// otherwise.
		unificationFlowable = MatchKeywordPresence(exp,cframe,env,globals);
		// fr holds the original frame so the deferred check starts from the same frame as the
		// direct comparison.
		return unificationFlowable.interleave(new GenericPromise(this,12,new Object[]{exp,fr,env,globals}));
	}
	/// <summary>
	/// Target of label 12; it forwards the saved expression, frame and environment to the IdSymbol
	/// check.
	/// </summary>
	public Flowable ForwardRuleMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckFunctorExpression(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when exp is equalp to FourValue, returning cframe unchanged as the match
	/// result.
	/// </summary>
	public Flowable MatchKeywordPresence(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!exp.equalp(VbConstantMappings.FourValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// Asks WfeHelper.wfeFunctorCheckExpression whether exp fits the IdSymbol functor; a null
	/// result is a failed match, otherwise the result is cast to Compound and its cdr is taken as
	/// the argument list.
	/// </summary>
	public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// exp is reassigned to the helper's result, so the cdr taken below belongs to the checked
		// expression and not necessarily to the original reference.
		if((exp= ((WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)))) != null) {
			return MatchEmptyArgumentList(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts an argument list of exactly one element that is equalp to
	/// VbStartUpWindowsDefaultBounds. Example: (VbStartUpWindowsDefaultBounds) returns cframe; ()
	/// or a list of two elements returns theEmptyStream.
	/// </summary>
	public Flowable MatchEmptyArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
		// The three negated tests are checked in order, so exp.car is read only after the list is
		// known to be non-empty with no tail.
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbStartUpWindowsDefaultBounds))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pattern for ThreeValue: combines the direct comparison with a label 11 promise that checks
	/// for an IdSymbol form holding VbStartUpWindowsDefault.
	/// </summary>
	public Flowable CollectFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame fr= cframe;
		Flowable unificationFlowable= null;
		unificationFlowable = MatchCondKeyword(exp,cframe,env,globals);
		return unificationFlowable.interleave(new GenericPromise(this,11,new Object[]{exp,fr,env,globals}));
	}
	/// <summary>
	/// Target of label 11; it passes the saved state to CheckFunctorForCond.
	/// </summary>
	public Flowable ForwardCollectRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckFunctorForCond(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when exp is equalp to ThreeValue, returning the incoming frame as the match.
	/// </summary>
	public Flowable MatchCondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!exp.equalp(VbConstantMappings.ThreeValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// Same IdSymbol functor check as CheckFunctorExpression, continuing with MatchEmptyBody on the
	/// argument list.
	/// </summary>
	public Flowable CheckFunctorForCond(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp= ((WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)))) != null) {
			return MatchEmptyBody(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts exactly one argument equalp to VbStartUpWindowsDefault; any other length or value
	/// yields theEmptyStream.
	/// </summary>
	public Flowable MatchEmptyBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbStartUpWindowsDefault))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pattern for TwoValue in closureid 3: combines the direct comparison with a label 10 promise
	/// for the IdSymbol form holding VbStartUpScreen.
	/// </summary>
	public Flowable CollectSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame fr= cframe;
		Flowable unificationFlowable= null;
		unificationFlowable = MatchElseKeyword(exp,cframe,env,globals);
		return unificationFlowable.interleave(new GenericPromise(this,10,new Object[]{exp,fr,env,globals}));
	}
	/// <summary>
	/// Target of label 10; it passes the saved state to CheckElseFunctor.
	/// </summary>
	public Flowable ForwardSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckElseFunctor(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when exp is equalp to TwoValue.
	/// </summary>
	public Flowable MatchElseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!exp.equalp(VbConstantMappings.TwoValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// IdSymbol functor check for the TwoValue pattern; a null helper result means no match.
	/// </summary>
	public Flowable CheckElseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp= ((WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)))) != null) {
			return MatchElseArgument(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts exactly one argument equalp to VbStartUpScreen.
	/// </summary>
	public Flowable MatchElseArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbStartUpScreen))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pattern for OneValue in closureid 3: combines the direct comparison with a label 9 promise
	/// for the IdSymbol form holding VbStartUpOwner.
	/// </summary>
	public Flowable CollectThirdRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame fr= cframe;
		Flowable unificationFlowable= null;
		unificationFlowable = MatchThenKeyword(exp,cframe,env,globals);
		return unificationFlowable.interleave(new GenericPromise(this,9,new Object[]{exp,fr,env,globals}));
	}
	/// <summary>
	/// Target of label 9; it passes the saved state to CheckThenFunctor.
	/// </summary>
	public Flowable ForwardThirdRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckThenFunctor(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when exp is equalp to OneValue.
	/// </summary>
	public Flowable MatchThenKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!exp.equalp(VbConstantMappings.OneValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// IdSymbol functor check for the OneValue pattern.
	/// </summary>
	public Flowable CheckThenFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp= ((WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)))) != null) {
			return MatchThenArgument(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts exactly one argument equalp to VbStartUpOwner.
	/// </summary>
	public Flowable MatchThenArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbStartUpOwner))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pattern for ZeroValue in closureid 3, tried first by EvaluateRuleBody: combines the direct
	/// comparison with a label 8 promise for the IdSymbol form holding VbStartUpManual.
	/// </summary>
	public Flowable CollectFourthRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame fr= cframe;
		Flowable unificationFlowable= null;
		unificationFlowable = MatchArrowKeyword(exp,cframe,env,globals);
		return unificationFlowable.interleave(new GenericPromise(this,8,new Object[]{exp,fr,env,globals}));
	}
	/// <summary>
	/// Target of label 8; it passes the saved state to CheckArrowFunctor.
	/// </summary>
	public Flowable ForwardFourthRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckArrowFunctor(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when exp is equalp to ZeroValue.
	/// </summary>
	public Flowable MatchArrowKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!exp.equalp(VbConstantMappings.ZeroValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// IdSymbol functor check for the ZeroValue pattern.
	/// </summary>
	public Flowable CheckArrowFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp= ((WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)))) != null) {
			return MatchArrowArgument(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts exactly one argument equalp to VbStartUpManual.
	/// </summary>
	public Flowable MatchArrowArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbStartUpManual))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Builds the argument frame for closureid 2, binding DragSymbol to the single argument; a
	/// wrong arity returns theEmptyStream for apply to handle.
	/// </summary>
	public Flowable BindAltSingleArgument(Compound exp, Environment env, Globals globals) {
		Frame bindings = PairFrame.nil;
		if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			// A new frame is built on each call, so bindings from one application do not leak into
			// the next.
			bindings = bindings.addBinding(new Binding(RuleSymbols.DragSymbol, (Flowable) exp.car));
			return bindings;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry point for closureid 2; it adds nothing before the body runs.
	/// </summary>
	public Flowable EvaluateAltEntry(Environment env, Globals globals) {
		return EvaluateAltBody(env,globals);
	}
	/// <summary>
	/// Tries ZeroValue (or Id VbCancel), then OneValue (or Id VbBeginDrag), then TwoValue (or Id
	/// VbEndDrag). Each result is wrapped by ArrowResSymbol around DotSymbol(Id(DragConstants),
	/// Id(member)), a flat two-part member reference.
	/// </summary>
	public Flowable EvaluateAltBody(Environment env, Globals globals) {
		// The DragSymbol value is matched by its head only.
		Sexp context_tree= env.lookupVariable(RuleSymbols.DragSymbol).getHead();
		Flowable unificationFlowable= null;
		Frame cframe= PairFrame.nil;
		// For a ZeroValue argument this branch returns ArrowRes(Dot(Id(DragConstants),
		// Id(VbCancel))).
		if((unificationFlowable = CollectPlainRule(context_tree,cframe,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			// The argument Compounds for DragConstants and the member are cached in
			// VbConstantMappings fields on first use and reused afterwards.
			return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.DotSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule121 ?? (VbConstantMappings.CompoundRule121 = new Compound(VbConstantMappings.DragConstants,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule120 ?? (VbConstantMappings.CompoundRule120 = new Compound(VbConstantMappings.VbCancel,Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals);
		}; 
		// Matches OneValue or the IdSymbol form holding VbBeginDrag.
		if((unificationFlowable = CollectTailRule(context_tree,cframe,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.DotSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule121 ?? (VbConstantMappings.CompoundRule121 = new Compound(VbConstantMappings.DragConstants,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule119 ?? (VbConstantMappings.CompoundRule119 = new Compound(VbConstantMappings.VbBeginDrag,Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals);
		}; 
		// Matches TwoValue or the IdSymbol form holding VbEndDrag.
		if((unificationFlowable = CollectAltRule(context_tree,cframe,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.DotSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule121 ?? (VbConstantMappings.CompoundRule121 = new Compound(VbConstantMappings.DragConstants,Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule118 ?? (VbConstantMappings.CompoundRule118 = new Compound(VbConstantMappings.VbEndDrag,Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals);
		}; 
		// No pattern matched; the fallback runs in an environment extended by adjoin, in the same
		// way as the matched branches.
		unificationFlowable= PairFrame.nil;
		env= env.adjoin((Frame)unificationFlowable.getHead());
		// The fallback can still return the argument unchanged, wrapped by ArrowResSymbol.
		return EvaluateAltFallback(env,globals);
	}
	/// <summary>
	/// Same const-or-enum test as EvaluateFallbackCase but on DragSymbol, using labels 7 and 6. The
	/// branches are arranged the other way round: a FALSE head returns ArrowRes(drag), and anything
	/// else goes on to EvaluateNegatedAlt.
	/// </summary>
	public Flowable EvaluateAltFallback(Environment env, Globals globals) {
		// ConstPredicateSymbol is defined in the environment so that EvaluateNegatedAlt can later
		// tell a constant from an enum member.
		env.defineVariable(RuleSymbols.ConstPredicateSymbol,env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.DragSymbol).crossCons(Compound.nil),(Flowable)null,globals)).forceAllSolutions();
		env.defineVariable(RuleSymbols.EnumPredicateSymbol,env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.DragSymbol).crossCons(Compound.nil),(Flowable)null,globals)).forceAllSolutions();
		// flatmap with label 7 sends each IsConst solution to ApplyFallbackIfFalse, which consults
		// EnumPredicateSymbol only when IsConst gave FALSE.
		return env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(new GenericInternalFunction(this,7,new Object[]{env,globals})).getHead() == Globals.FALSE ?env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.DragSymbol).crossCons(Compound.nil),(Flowable)null,globals): EvaluateNegatedAlt(env,globals);
	}
	/// <summary>
	/// Continuation for label 7: a FALSE const result moves on to the enum-member test through
	/// label 6, and any other constant value is returned as true.
	/// </summary>
	public Flowable ApplyFallbackIfFalse(Sexp arg, Environment env, Globals globals) {
		if(arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if(arg == Globals.FALSE) {
			// The enum predicate was already defined by EvaluateAltFallback, so this lookup
			// depends on that definition running first.
			return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(new GenericInternalFunction(this,6,new Object[]{env,globals}));
		} else { 
			return arg;
		} //else
	}
	/// <summary>
	/// Continuation for label 6: rejects a symbolic enum result and otherwise returns it, FALSE
	/// included, as the final value of the or.
	/// </summary>
	public Flowable KeepAltIfTrue(Sexp arg, Environment env, Globals globals) {
		if(arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if(arg == Globals.FALSE) {
			return Globals.FALSE;
		} else { 
			return arg;
		} //else
	}
	/// <summary>
	/// Looks up the underlying value of a constant or enum member and, when it is an integer, maps
	/// it through GetDragIdSymbol; otherwise it returns ArrowRes of the original DragSymbol value.
	/// </summary>
	public Flowable EvaluateNegatedAlt(Environment env, Globals globals) {
		// A FALSE ConstPredicateSymbol means the value reached here as an enum member, so
		// GetValueFromEnumMember is used; otherwise GetConstValue is used. The value is stored
		// under ConstValueSymbol for the test below.
		env.defineVariable(RuleSymbols.ConstValueSymbol,env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Globals.FALSE ?env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.DragSymbol).crossCons(Compound.nil),(Flowable)null,globals): env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.DragSymbol).crossCons(Compound.nil),(Flowable)null,globals)).forceAllSolutions();
		// Only the head of IntegerPredicate is checked. Example: a constant whose value is not an
		// integer gives a FALSE head, and the original DragSymbol value comes back wrapped by
		// ArrowResSymbol.
		return env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil),(Flowable)null,globals).getHead() == Globals.FALSE ?env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.DragSymbol).crossCons(Compound.nil),(Flowable)null,globals): env.lookupVariable(RuleSymbols.GetDragIdSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil),(Flowable)null,globals);
	}
	/// <summary>
	/// Pattern for TwoValue in closureid 2: combines the direct comparison with a label 5 promise
	/// for the IdSymbol form holding VbEndDrag.
	/// </summary>
	public Flowable CollectAltRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame fr= cframe;
		Flowable unificationFlowable= null;
		unificationFlowable = MatchAltKeyword(exp,cframe,env,globals);
		return unificationFlowable.interleave(new GenericPromise(this,5,new Object[]{exp,fr,env,globals}));
	}
	/// <summary>
	/// Target of label 5; it passes the saved state to CheckAltFunctor.
	/// </summary>
	public Flowable ForwardAltRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckAltFunctor(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when exp is equalp to TwoValue.
	/// </summary>
	public Flowable MatchAltKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!exp.equalp(VbConstantMappings.TwoValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// IdSymbol functor check for the VbEndDrag pattern.
	/// </summary>
	public Flowable CheckAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp= ((WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)))) != null) {
			return MatchAltArgument(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts exactly one argument equalp to VbEndDrag.
	/// </summary>
	public Flowable MatchAltArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbEndDrag))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pattern for OneValue in closureid 2: combines the direct comparison with a label 4 promise
	/// for the IdSymbol form holding VbBeginDrag.
	/// </summary>
	public Flowable CollectTailRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame fr= cframe;
		Flowable unificationFlowable= null;
		unificationFlowable = MatchTailKeyword(exp,cframe,env,globals);
		return unificationFlowable.interleave(new GenericPromise(this,4,new Object[]{exp,fr,env,globals}));
	}
	/// <summary>
	/// Target of label 4; it passes the saved state to CheckTailFunctor.
	/// </summary>
	public Flowable ForwardTailRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckTailFunctor(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when exp is equalp to OneValue.
	/// </summary>
	public Flowable MatchTailKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!exp.equalp(VbConstantMappings.OneValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// IdSymbol functor check for the VbBeginDrag pattern.
	/// </summary>
	public Flowable CheckTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp= ((WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)))) != null) {
			return MatchTailArgument(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts exactly one argument equalp to VbBeginDrag.
	/// </summary>
	public Flowable MatchTailArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbBeginDrag))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pattern for ZeroValue in closureid 2: combines the direct comparison with a label 3 promise
	/// for the IdSymbol form holding VbCancel.
	/// </summary>
	public Flowable CollectPlainRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame fr= cframe;
		Flowable unificationFlowable= null;
		unificationFlowable = MatchPlainKeyword(exp,cframe,env,globals);
		return unificationFlowable.interleave(new GenericPromise(this,3,new Object[]{exp,fr,env,globals}));
	}
	/// <summary>
	/// Target of label 3; it passes the saved state to CheckPlainFunctor.
	/// </summary>
	public Flowable ForwardPlainRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckPlainFunctor(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when exp is equalp to ZeroValue.
	/// </summary>
	public Flowable MatchPlainKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!exp.equalp(VbConstantMappings.ZeroValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// IdSymbol functor check for the VbCancel pattern.
	/// </summary>
	public Flowable CheckPlainFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp= ((WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)))) != null) {
			return MatchPlainArgument(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts exactly one argument equalp to VbCancel.
	/// </summary>
	public Flowable MatchPlainArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbCancel))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Builds the argument frame for closureid 1, binding NumberSymbol to the single argument, or
	/// returns theEmptyStream on a wrong arity.
	/// </summary>
	public Flowable BindAltArgument(Compound exp, Environment env, Globals globals) {
		Frame bindings = PairFrame.nil;
		if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			// The bound value is not checked here; EvaluateSecondBody compares it against the
			// known constants.
			bindings = bindings.addBinding(new Binding(RuleSymbols.NumberSymbol, (Flowable) exp.car));
			return bindings;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry point for closureid 1; it forwards straight to the body.
	/// </summary>
	public Flowable EvaluateSecondEntry(Environment env, Globals globals) {
		return EvaluateSecondBody(env,globals);
	}
	/// <summary>
	/// A lookup table written as a chain of tests: ZeroValue through FifteenValue map in order to
	/// ScrollBar, Desktop, ActiveCaption and so on up to Control, and nine further
	/// SystemColors*Value constants map to their named members. Unlike the other closures, no
	/// IdSymbol form is accepted and no promise is created.
	/// </summary>
	public Flowable EvaluateSecondBody(Environment env, Globals globals) {
		// Only the head of the NumberSymbol value is compared.
		Sexp context_tree= env.lookupVariable(RuleSymbols.NumberSymbol).getHead();
		Flowable unificationFlowable= null;
		Frame cframe= PairFrame.nil;
		// Each test passes a fresh PairFrame.nil; success returns that frame, which is adjoined
		// only so every branch has the same shape.
		if((unificationFlowable = MatchDefineKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			// Result is IdKeyword applied to a cached one-element Compound; for ZeroValue that is
			// the SystemColorsScrollBar identifier.
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule146 ?? (VbConstantMappings.CompoundRule146 = new Compound(VbConstantMappings.SystemColorsScrollBar,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchLambdaKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			// OneValue gives SystemColorsDesktop.
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule145 ?? (VbConstantMappings.CompoundRule145 = new Compound(VbConstantMappings.SystemColorsDesktop,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchLetKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule144 ?? (VbConstantMappings.CompoundRule144 = new Compound(VbConstantMappings.SystemColorsActiveCaption,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchIfKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule143 ?? (VbConstantMappings.CompoundRule143 = new Compound(VbConstantMappings.SystemColorsInactiveCaption,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchBeginKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule142 ?? (VbConstantMappings.CompoundRule142 = new Compound(VbConstantMappings.SystemColorsMenu,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchSetKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule141 ?? (VbConstantMappings.CompoundRule141 = new Compound(VbConstantMappings.SystemColorsWindow,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchQuasiKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule140 ?? (VbConstantMappings.CompoundRule140 = new Compound(VbConstantMappings.SystemColorsWindowFrame,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchDelayKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule139 ?? (VbConstantMappings.CompoundRule139 = new Compound(VbConstantMappings.SystemColorsMenuText,Compound.nil)),(Flowable)null,globals);
		}; 
		// EightValue gives SystemColorsWindowText; the tests for values zero to fifteen follow the
		// numeric order.
		if((unificationFlowable = MatchCaseKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule138 ?? (VbConstantMappings.CompoundRule138 = new Compound(VbConstantMappings.SystemColorsWindowText,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchWhenKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule137 ?? (VbConstantMappings.CompoundRule137 = new Compound(VbConstantMappings.SystemColorsActiveCaptionText,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchUnlessKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule136 ?? (VbConstantMappings.CompoundRule136 = new Compound(VbConstantMappings.SystemColorsActiveBorder,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchDoKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule135 ?? (VbConstantMappings.CompoundRule135 = new Compound(VbConstantMappings.SystemColorsInactiveBorder,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchLoopKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule134 ?? (VbConstantMappings.CompoundRule134 = new Compound(VbConstantMappings.SystemColorsAppWorkspace,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchOrKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule133 ?? (VbConstantMappings.CompoundRule133 = new Compound(VbConstantMappings.SystemColorsHighlight,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchAndKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule132 ?? (VbConstantMappings.CompoundRule132 = new Compound(VbConstantMappings.SystemColorsHighlightText,Compound.nil)),(Flowable)null,globals);
		}; 
		// FifteenValue gives SystemColorsControl; the tests after it compare against named
		// SystemColors*Value constants instead of the numeric constants.
		if((unificationFlowable = MatchNotKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule131 ?? (VbConstantMappings.CompoundRule131 = new Compound(VbConstantMappings.SystemColorsControl,Compound.nil)),(Flowable)null,globals);
		}; 
		// The tests from here on compare against named SystemColors*Value constants, each mapped
		// to its matching SystemColors identifier.
		if((unificationFlowable = MatchApplyKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule130 ?? (VbConstantMappings.CompoundRule130 = new Compound(VbConstantMappings.SystemColorsControlDark,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchQuoteKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule129 ?? (VbConstantMappings.CompoundRule129 = new Compound(VbConstantMappings.SystemColorsGrayText,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchVectorKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule128 ?? (VbConstantMappings.CompoundRule128 = new Compound(VbConstantMappings.SystemColorsControlText,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchRecordKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule127 ?? (VbConstantMappings.CompoundRule127 = new Compound(VbConstantMappings.SystemColorsInactiveCaptionText,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchMacroKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule126 ?? (VbConstantMappings.CompoundRule126 = new Compound(VbConstantMappings.SystemColorsControlLight,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchFutureKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule125 ?? (VbConstantMappings.CompoundRule125 = new Compound(VbConstantMappings.SystemColorsControlDarkDark,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchTryKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule124 ?? (VbConstantMappings.CompoundRule124 = new Compound(VbConstantMappings.SystemColorsControlLightLight,Compound.nil)),(Flowable)null,globals);
		}; 
		if((unificationFlowable = MatchCatchKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule123 ?? (VbConstantMappings.CompoundRule123 = new Compound(VbConstantMappings.SystemColorsInfoText,Compound.nil)),(Flowable)null,globals);
		}; 
		// The last pattern; a value equalp to none of the twenty-five constants reaches the
		// Compound.nil return below.
		if((unificationFlowable = MatchFinallyKeyword(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule122 ?? (VbConstantMappings.CompoundRule122 = new Compound(VbConstantMappings.SystemColorsInfo,Compound.nil)),(Flowable)null,globals);
		}; 
		// Returns the empty list rather than the argument, so an unknown value produces no
		// replacement expression.
		return Compound.nil;
	}
	/// <summary>
	/// Each of the following matchers compares against a single constant and returns the incoming
	/// frame on equality or theEmptyStream otherwise; they carry no state.
	/// </summary>
	public Flowable MatchFinallyKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.SystemColorsInfoValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchCatchKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.SystemColorsInfoTextValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchTryKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.SystemColorsControlLightLightValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchFutureKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.SystemColorsControlDarkDarkValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchMacroKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.SystemColorsControlLightValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchRecordKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.SystemColorsInactiveCaptionTextValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchVectorKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.SystemColorsControlTextValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchQuoteKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.SystemColorsGrayTextValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchApplyKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.SystemColorsControlDarkValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// Used by closureid 1 only for the FifteenValue test.
	/// </summary>
	public Flowable MatchNotKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.FifteenValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchAndKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.FourteenValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchOrKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.ThirteenValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchLoopKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.TwelveValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// The numeric matchers below are also reached only from EvaluateSecondBody and take no part in
	/// the deferred IdSymbol checks.
	/// </summary>
	public Flowable MatchDoKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.ElevenValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchUnlessKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.TenValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchWhenKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.NineValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchCaseKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.EightValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchDelayKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.SevenValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchQuasiKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.SixValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchSetKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.FiveValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchBeginKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.FourValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchIfKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.ThreeValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchLetKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.TwoValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	public Flowable MatchLambdaKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.OneValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// Tested first by EvaluateSecondBody.
	/// </summary>
	public Flowable MatchDefineKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if(!expr.equalp(VbConstantMappings.ZeroValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// Builds the argument frame for closureid 0, binding NumSymbol to the single argument, or
	/// returns theEmptyStream on a wrong arity.
	/// </summary>
	public Flowable BindFirstClauseArgument(Compound exp, Environment env, Globals globals) {
		Frame bindings = PairFrame.nil;
		if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			// NumSymbol keeps the raw argument; the reduced form is stored separately under
			// NumRedSymbol, so both stay available.
			bindings = bindings.addBinding(new Binding(RuleSymbols.NumSymbol, (Flowable) exp.car));
			return bindings;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry point for closureid 0: reduces the argument against VbrunLogEventTypeConstants before
	/// matching, so named constants can be matched by their reduced value.
	/// </summary>
	public Flowable EvaluateFirstEntry(Environment env, Globals globals) {
		// ReduceConstExp receives a two-element list (num VbrunLogEventTypeConstants); the result
		// is stored as NumRedSymbol and forced before the body reads it.
		env.defineVariable(RuleSymbols.NumRedSymbol,env.lookupVariable(RuleSymbols.ReduceConstExpSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(VbConstantMappings.VbrunLogEventTypeConstants.crossCons(Compound.nil)),(Flowable)null,globals)).forceAllSolutions();
		return EvaluateFirstBody(env,globals);
	}
	/// <summary>
	/// Matches the reduced value against OneValue (Error), FourValue (Information) and TwoValue
	/// (Warning) in that order, each also accepting its IdSymbol form, and wraps the chosen
	/// identifier with ArrowResSymbol.
	/// </summary>
	public Flowable EvaluateFirstBody(Environment env, Globals globals) {
		// The reduced value drives the matching, not the raw argument.
		Sexp context_tree= env.lookupVariable(RuleSymbols.NumRedSymbol).getHead();
		Flowable unificationFlowable= null;
		Frame cframe= PairFrame.nil;
		// OneValue, or Id holding VbLogEventTypeError, gives ArrowRes(Id(VbLogEventTypeError)).
		if((unificationFlowable = CollectStringRule(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule149 ?? (VbConstantMappings.CompoundRule149 = new Compound(VbConstantMappings.VbLogEventTypeError,Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals);
		}; 
		// FourValue, or Id holding VbLogEventTypeInformation, gives the Information identifier.
		if((unificationFlowable = CollectSymbolRule(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule148 ?? (VbConstantMappings.CompoundRule148 = new Compound(VbConstantMappings.VbLogEventTypeInformation,Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals);
		}; 
		// TwoValue, or Id holding VbLogEventTypeWarning, gives the Warning identifier.
		if((unificationFlowable = CollectLeadRule(context_tree,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env= env.adjoin((Frame)unificationFlowable.getHead());
			return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule147 ?? (VbConstantMappings.CompoundRule147 = new Compound(VbConstantMappings.VbLogEventTypeWarning,Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals);
		}; 
		// No pattern matched; the result is built in an environment extended by adjoin, in the
		// same way as the matched branches.
		unificationFlowable= PairFrame.nil;
		env= env.adjoin((Frame)unificationFlowable.getHead());
		// Returns ArrowRes of the original NumSymbol value, not the reduced one. Example: a
		// reduced value of ThreeValue matches nothing, and the unreduced argument comes back
		// wrapped.
		return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Compound.nil),(Flowable)null,globals);
	}
	/// <summary>
	/// Pattern for TwoValue in closureid 0: combines the direct comparison with a label 2 promise
	/// for the IdSymbol form holding VbLogEventTypeWarning.
	/// </summary>
	public Flowable CollectLeadRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame fr= cframe;
		Flowable unificationFlowable= null;
		unificationFlowable = MatchSymbolKeyword(exp,cframe,env,globals);
		// GenericPromise stores this closure, label 2 and the four state values that call later
		// unpacks by position.
		return unificationFlowable.interleave(new GenericPromise(this,2,new Object[]{exp,fr,env,globals}));
	}
	public Flowable ForwardLeadRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckSymbolFunctor(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when exp is equalp to TwoValue.
	/// </summary>
	public Flowable MatchSymbolKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!exp.equalp(VbConstantMappings.TwoValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// IdSymbol functor check for the Warning pattern.
	/// </summary>
	public Flowable CheckSymbolFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp= ((WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)))) != null) {
			return MatchSymbolArgument(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts exactly one argument equalp to VbLogEventTypeWarning.
	/// </summary>
	public Flowable MatchSymbolArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbLogEventTypeWarning))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pattern for FourValue in closureid 0: combines the direct comparison with a label 1 promise
	/// for the IdSymbol form holding VbLogEventTypeInformation.
	/// </summary>
	public Flowable CollectSymbolRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame fr= cframe;
		Flowable unificationFlowable= null;
		unificationFlowable = MatchNumberKeyword(exp,cframe,env,globals);
		// Label 1 resolves in call to ForwardSymbolRule.
		return unificationFlowable.interleave(new GenericPromise(this,1,new Object[]{exp,fr,env,globals}));
	}
	public Flowable ForwardSymbolRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckNumberFunctor(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when exp is equalp to FourValue.
	/// </summary>
	public Flowable MatchNumberKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!exp.equalp(VbConstantMappings.FourValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// IdSymbol functor check for the Information pattern.
	/// </summary>
	public Flowable CheckNumberFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp= ((WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)))) != null) {
			return MatchNumberArgument(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts exactly one argument equalp to VbLogEventTypeInformation.
	/// </summary>
	public Flowable MatchNumberArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbLogEventTypeInformation))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Pattern for OneValue in closureid 0, tried first by EvaluateFirstBody: combines the direct
	/// comparison with a label 0 promise for the IdSymbol form holding VbLogEventTypeError.
	/// </summary>
	public Flowable CollectStringRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame fr= cframe;
		Flowable unificationFlowable= null;
		unificationFlowable = MatchStringKeyword(exp,cframe,env,globals);
		// Label 0 resolves in call to ForwardStringRule.
		return unificationFlowable.interleave(new GenericPromise(this,0,new Object[]{exp,fr,env,globals}));
	}
	public Flowable ForwardStringRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return CheckStringFunctor(exp,cframe,env,globals);
	}
	/// <summary>
	/// Succeeds only when exp is equalp to OneValue.
	/// </summary>
	public Flowable MatchStringKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!exp.equalp(VbConstantMappings.OneValue)) {
			return KStream.theEmptyStream;
		}
		else return cframe;
	}
	/// <summary>
	/// IdSymbol functor check for the Error pattern.
	/// </summary>
	public Flowable CheckStringFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp= ((WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)))) != null) {
			return MatchStringArgument(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts exactly one argument equalp to VbLogEventTypeError.
	/// </summary>
	public Flowable MatchStringArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbLogEventTypeError))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	
		#endregion
        /// <summary>
        /// Selects the behaviour used by apply: 0, 1, 2 or 3. getcopy carries it over, so a copy
        /// behaves like the closure it came from.
        /// </summary>
        public int closureid= (int)0;
        /// <summary>
        /// The environment goes to the base class, where apply reads it as env; the globals
        /// argument is not stored.
        /// </summary>
        public SpecialFormClosure(int cid,Environment env, Globals globals): base(env) {
		closureid= cid;
	}
		/// <summary>
		/// Resumes deferred work by label: 14, 13, 7 and 6 are the predicate continuations that use
		/// arg together with an environment and Globals from state, while 0 to 5 and 8 to 12 are
		/// the IdSymbol checks that ignore arg and unpack expression, frame, environment and
		/// Globals from state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable outter_flow= null;
		// A label with no case leaves outter_flow null, so every label used in this class needs
		// its case here.
		switch(label) {
		// Label 14 is created in EvaluateFallbackCase for the IsConst result of closureid 3.
		case 14:
			outter_flow = ApplyAlternativeIfFalse(arg,(Environment)state[0],(Globals)state[1]);
			break;
		case 13:
			outter_flow = KeepIfTrue(arg,(Environment)state[0],(Globals)state[1]);
			break;
		// Labels 12 down to 8 are the deferred IdSymbol checks of closureid 3, one for each
		// pattern from FourValue down to ZeroValue.
		case 12:
			outter_flow = ForwardRuleMatch((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		case 11:
			outter_flow = ForwardCollectRule((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		case 10:
			outter_flow = ForwardSecondRule((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		case 9:
			outter_flow = ForwardThirdRule((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		case 8:
			outter_flow = ForwardFourthRule((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		// Labels 7 and 6 mirror 14 and 13 for closureid 2.
		case 7:
			outter_flow = ApplyFallbackIfFalse(arg,(Environment)state[0],(Globals)state[1]);
			break;
		case 6:
			outter_flow = KeepAltIfTrue(arg,(Environment)state[0],(Globals)state[1]);
			break;
		case 5:
			outter_flow = ForwardAltRule((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		// Labels 5, 4 and 3 are the IdSymbol checks of closureid 2, for TwoValue, OneValue and
		// ZeroValue.
		case 4:
			outter_flow = ForwardTailRule((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		case 3:
			outter_flow = ForwardPlainRule((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		// Labels 2, 1 and 0 are the IdSymbol checks of closureid 0, for TwoValue, FourValue and
		// OneValue.
		case 2:
			outter_flow = ForwardLeadRule((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		case 1:
			outter_flow = ForwardSymbolRule((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		case 0:
			outter_flow = ForwardStringRule((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		}; 
		// The result is whatever the chosen method returned, which may itself be an empty stream.
		return outter_flow;
	}
		/// <summary>
		/// Applies the closure to an argument list: binds the single argument through the
		/// closureid's Bind method, extends the captured environment with that frame and evaluates.
		/// If the bind fails, exp decides the outcome: CallXOperatorSymbol gives theEmptyStream,
		/// another SymbolAtom is returned as is, and anything else raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable outter_flow= null;
		Flowable inner_flow= null;
		// A closureid outside 0 to 3 runs no case, leaving inner_flow and outter_flow null; the
		// empty-stream test below is then false, and null is returned.
		switch(closureid) {
		case 3:
			// Closure 3 binds PosSymbol; a successful bind is a frame whose head is adjoined onto
			// env.
			inner_flow = BindSingleArgument(args,env,globals);
			// Evaluation runs only after a successful bind, so the entry methods can assume their
			// symbol is bound.
			if(inner_flow != KStream.theEmptyStream) {
				outter_flow = EvaluateRuleEntry(env.adjoin((Frame)inner_flow.getHead()),globals);
			}
			break;
		// Closure 2 binds DragSymbol and runs the DragConstants rewrite.
		case 2:
			inner_flow = BindAltSingleArgument(args,env,globals);
			if(inner_flow != KStream.theEmptyStream) {
				outter_flow = EvaluateAltEntry(env.adjoin((Frame)inner_flow.getHead()),globals);
			}
			break;
		// Closure 1 binds NumberSymbol and runs the SystemColors lookup.
		case 1:
			inner_flow = BindAltArgument(args,env,globals);
			if(inner_flow != KStream.theEmptyStream) {
				outter_flow = EvaluateSecondEntry(env.adjoin((Frame)inner_flow.getHead()),globals);
			}
			break;
		// Closure 0 binds NumSymbol and runs the log event reduction and matching.
		case 0:
			inner_flow = BindFirstClauseArgument(args,env,globals);
			if(inner_flow != KStream.theEmptyStream) {
				outter_flow = EvaluateFirstEntry(env.adjoin((Frame)inner_flow.getHead()),globals);
			}
			break;
		}; 
		// Reached only when the argument count was not one; a successful bind skips the exp
		// handling entirely.
		if(inner_flow == KStream.theEmptyStream) {
		// The reference comparison with CallXOperatorSymbol is tested before the general
		// SymbolAtom case, so that symbol gives an empty stream instead of being returned.
		if(exp == RuleSymbols.CallXOperatorSymbol) {
			outter_flow = KStream.theEmptyStream;
		}
		else if(exp is SymbolAtom) {
			// Any other symbol is returned unchanged as the result.
			outter_flow = exp;
		}
		else {
			// An exp that is neither symbol case cannot be handled, so the arity failure becomes
			// an exception carrying exp.
			throw new OutOfTheLanguageException(exp);
		}
		}; 
		return outter_flow;
	}
		/// <summary>
		/// Creates a closure with the same closureid over a different environment; passing null for
		/// globals makes no difference, since the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
		return new SpecialFormClosure(closureid,env,null);
	}
	}
}

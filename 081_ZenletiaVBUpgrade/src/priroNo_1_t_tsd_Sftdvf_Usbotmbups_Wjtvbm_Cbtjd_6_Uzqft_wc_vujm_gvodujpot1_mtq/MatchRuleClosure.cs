/*
 * Implements four rule closures for a pattern-matching evaluator, and closureid picks which one
 * apply runs: one judges a Modifiers segment, one rewrites a whole Decls list, one rewrites a
 * single Decl into a field plus property form, and one unwraps a coerce form. apply first binds
 * the call arguments into a fresh frame, then runs the chosen body in the closure's env adjoined
 * with that frame. Each pattern is spread over chains of small methods, and each of these returns
 * either a Frame of new bindings or KStream.theEmptyStream for no match. When a match can succeed
 * in more than one way, the rest of the work is packed into a GenericInternalFunction or
 * GenericPromise with a numeric label and a state array, and the runtime later hands these back to
 * call. The Decls body builds a closure 2 and maps it over the list, so closures 1 and 2 run
 * together.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

/// <summary>
/// Serializable ClosureAtom whose behavior depends only on closureid, which the constructor sets
/// and getcopy passes on. The env that apply extends is the Environment given to the base
/// constructor.
/// </summary>
[System.Serializable]
public class MatchRuleClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Argument binder for closure 3. It accepts exactly two arguments and binds the first to
	/// OutterCoerce and the second to Exp in a new frame built on PairFrame.nil. Any other count
	/// returns the empty stream, and apply then falls back to its symbol or exception handling. For
	/// arguments (T E) the frame holds OutterCoerce=T and Exp=E.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Length is checked before any car access, so lists with one or three elements never reach
		// the casts below.
		if ((exp.Length() == 2))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.OutterCoerce,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Exp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Entry point for closure 3. apply calls it with the argument frame already adjoined, and it
	/// only forwards to EvaluateDefinition.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitionEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return EvaluateDefinition(env,globals);
	}
	/// <summary>
	/// Two-case dispatch on the value bound to Exp. The first case matches a coerce form whose
	/// first argument EqualQuery accepts against OutterCoerce and which has exactly one more
	/// argument. It then calls ExtractCoerce with OutterExp and that argument, bound as X. The
	/// second case binds X to Exp itself and returns it, so an expression the first case rejects is
	/// passed through unchanged. Example: Exp with coerce arguments [T, v] and T accepted gives
	/// ExtractCoerce(OutterExp, v); arguments [T] alone fall to the second case.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolAtoms.Exp).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// cenv holds the solution stream. Every matcher in this class signals failure by returning
		// theEmptyStream, so a reference comparison with it is the success test.
		if ((cenv = MatchFunctorCdr(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{
			// getHead takes only the first solution frame; any further solutions in the match
			// stream are not consulted.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead()));
			// OutterExp is not bound by BindPairArguments or by the match frame. It is looked up
			// through env, so it must be visible from the environment this closure was created in.
			return env.lookupVariable(SymbolAtoms.ExtractCoerce).apply(env.lookupVariable(SymbolAtoms.OutterExp).crossCons(env.lookupVariable(SymbolAtoms.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		else {
			// The fallback pattern has no test of its own: BindResultFrame just binds X to the
			// whole expression, and the bound value is returned.
			if ((cenv = BindResultFrame(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead()));
				return env.lookupVariable(SymbolAtoms.X);
			}
			else {
				// Raised with KnownNameAtoms.MatchCaseMarker when neither case produces a frame.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(KnownNameAtoms.MatchCaseMarker);
			}
		}
	}
	/// <summary>
	/// Catch-all pattern for EvaluateDefinition. It adds a binding of X to the whole expression
	/// onto cframe without checking anything.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr)));
		return cframe;
	}
	/// <summary>
	/// First case of EvaluateDefinition. wfeFunctorCheckExpression returns null when exp fails the
	/// AmpersandCoerce functor check. Otherwise its result is cast to Compound, and the cdr, the
	/// argument list, goes to MatchArgumentList.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandCoerce)) != null)
		{
			return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Matches the coerce form's argument list. An empty list fails at once. Otherwise the first
	/// argument is bound to CoerceType and filtered by ApplyMatchContinuation. Each surviving frame
	/// then goes through label 13 of call, which needs exactly one argument left and binds it to X.
	/// Example: arguments [T, v] give CoerceType=T and then X=v if EqualQuery accepts T; arguments
	/// [T, v, w] fail at label 13 because two arguments remain.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			// The GenericInternalFunction carries exp.cdr, env and globals in its state array.
			// flatmap supplies each candidate frame as arg, and call casts it back to Frame.
			return ApplyMatchContinuation(BindFirstElement(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,13,new object[] { exp.cdr,env,globals}));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Continuation body for label 13. It succeeds only for a one-element list and binds that
	/// element to X on top of the frame from the previous step; an empty or longer list gives the
	/// empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Guard step: it runs InvokeMatcher in env extended with the candidate frame and keeps the
	/// frame only if the test result is not FALSE. An empty matchresult returns before the test
	/// runs. A single-value result is compared by reference with Globals.FALSE. A result with
	/// several values is flat-mapped through label 12, which yields matchresult once for each value
	/// other than FALSE. So a test that produces three non-FALSE values yields matchresult three
	/// times, and one that produces only FALSE yields nothing.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchContinuation(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable if_result_1374 = null;
		// matchresult is cast to Frame here, so callers must pass a frame or the empty stream, as
		// MatchArgumentList does with BindFirstElement's output.
		if_result_1374 = InvokeMatcher(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)),globals);
		if ((if_result_1374 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
		{
			if_result_1374 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
		else {
			// isSingletonStream separates a single value, which is decided inline, from a stream
			// of several values, which needs the flatmap below.
			if (if_result_1374.isSingletonStream())
			{
				// The cast to object makes this a reference comparison with the FALSE atom, so
				// only that exact object counts as false.
				if (((object)if_result_1374 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					if_result_1374 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
				}
				else {
					if_result_1374 = matchresult;
				}
			}
			else {
				// The state array holds only matchresult, which label 12 returns for each accepted
				// value.
				if_result_1374 = if_result_1374.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,12,new object[] { matchresult}));
			}
		}
		return if_result_1374;
	}
	/// <summary>
	/// Calls the function bound to EqualQuery with the two arguments CoerceType and OutterCoerce.
	/// Both are resolved in the env that ApplyMatchContinuation supplies, so CoerceType comes from
	/// the candidate frame and OutterCoerce from the closure 3 arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolAtoms.EqualQuery).apply(env.lookupVariable(SymbolAtoms.CoerceType).crossCons(env.lookupVariable(SymbolAtoms.OutterCoerce).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
	}
	/// <summary>
	/// Binds CoerceType to the first coerce argument without testing it. The test happens
	/// afterwards in ApplyMatchContinuation.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.CoerceType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
		return cframe;
	}
	/// <summary>
	/// Argument binder for closure 1. It needs exactly three arguments, bound in order to
	/// TranslatingInterfaceQuery, Modifiers and Decls. Any other count gives the empty stream and
	/// apply's fallback.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Example: arguments (F M D) give TranslatingInterfaceQuery=F, Modifiers=M and Decls=D;
		// the list (F M) fails this check.
		if ((exp.Length() == 3))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TranslatingInterfaceQuery,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Modifiers,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Decls,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Body of closure 1. When TranslatingInterfaceQuery is not FALSE, it calls the
	/// SetTranslatingInterface operation on InterfacesManager with FALSE, maps a new closure 2 over
	/// Decls into Res, and then calls the same operation with TRUE. When it is FALSE, both calls
	/// are replaced by the constant TRUE and only the mapping runs. forceAllSolutions is called on
	/// each step's result before the next step starts, which places the mapping between the two
	/// manager calls. The method returns the value bound to Res.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPredicateAndDefine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable if_result_1373 = null;
		// getHead is compared with Globals.FALSE by reference, so any other value, not only TRUE,
		// counts as true.
		if ((env.lookupVariable(SymbolAtoms.TranslatingInterfaceQuery).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ))
		{
			{
				// The one-element argument list (FALSE) is built the first time it is needed and
				// cached in KnownNameAtoms.ReservedCompound20, so later calls reuse the same
				// Compound.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound before_args = KnownNameAtoms.ReservedCompound20;
				if ((before_args == null))
				{
					before_args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					KnownNameAtoms.ReservedCompound20 = before_args;
				}
				// The callable that MUtils.the_sexecuting returns for SetTranslatingInterface and
				// the InterfacesManager value is applied to the cached list, with null as apply's
				// exp argument.
				if_result_1373 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.SetTranslatingInterface,env.lookupVariable(SymbolAtoms.InterfacesManager)).apply(before_args,null,globals);
			}
		}
		else
		{
			if_result_1373 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		// The mapping on the next statement passes new MatchRuleClosure(2, env, globals). That
		// closure captures this env, in which Modifiers and TranslatingInterfaceQuery are bound,
		// so MatchSequenceSteps and DefineMatchResults can read both while rewriting each Decl.
		// The mapped result is defined as Res and forced.
		if_result_1373.forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.Res,env.lookupVariable(SymbolAtoms.MapSegment).apply(new MatchRuleClosure(2,env,globals).crossCons(env.lookupVariable(SymbolAtoms.Decls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable if_result_1375 = null;
		if ((env.lookupVariable(SymbolAtoms.TranslatingInterfaceQuery).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ))
		{
			{
				// Same lazy caching as above, with the list (TRUE) kept in
				// KnownNameAtoms.ReservedCompound19.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound after_args = KnownNameAtoms.ReservedCompound19;
				if ((after_args == null))
				{
					after_args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					KnownNameAtoms.ReservedCompound19 = after_args;
				}
				if_result_1375 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.SetTranslatingInterface,env.lookupVariable(SymbolAtoms.InterfacesManager)).apply(after_args,null,globals);
			}
		}
		else
		{
			if_result_1375 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		if_result_1375.forceAllSolutions();
		// Res is read back from env after the second manager call; the results of both manager
		// calls are discarded after forcing.
		return env.lookupVariable(SymbolAtoms.Res);
	}
	/// <summary>
	/// Argument binder for closure 2. It accepts exactly one argument and binds it to Decl; zero or
	/// two or more arguments give the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Decl,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Entry point for closure 2; it forwards to MatchSequenceSteps.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchSequenceSteps(env,globals);
	}
	/// <summary>
	/// Rewrites one Decl. If Decl matches the AmpersandDim pattern that begins in
	/// MatchOptionalPrefix, the first solution frame is adjoined and DefineMatchResults builds the
	/// replacement. Otherwise the result is ArrowRes applied to the output of AmpersandDimList,
	/// called on the Modifiers value followed by Decl. In that case Decl itself is left unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSteps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolAtoms.Decl).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The pattern expects, after the AmpersandDim functor, a run of renames forms, then an
		// optional with-events marker, then a run of type elements, then exactly one name.
		// Example: arguments [R, W, T1, P], where R passes the AmpersandRenamesTo check, W is an
		// argument-free AmpersandWithEvents form, and T1 is the only one passing the VbType test.
		// They give RenamesQuery=[R], WithEventsQuery=TRUE, TypeQuery=[T1] and PropName=P.
		if ((cenv = MatchOptionalPrefix(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead()));
			return DefineMatchResults(env,globals);
		}
		else {
			// The fallback adjoins the head of PairFrame.nil, which adds no bindings before the
			// lookups below.
			cenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead()));
			// Example: if Modifiers holds [m1] and Decl D fails the pattern, AmpersandDimList
			// receives m1's list with D appended, and ArrowRes wraps that result.
			return env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.AmpersandDimList).apply(env.lookupVariable(SymbolAtoms.Modifiers).crossAppend(env.lookupVariable(SymbolAtoms.Decl).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
	}
	/// <summary>
	/// Defines three values in env, each forced before the next, then assembles the output. Type is
	/// the first element of TypeQuery when EmptySegmentQuery reports that segment as non-empty;
	/// otherwise it is ApplyDeftypes applied to PropName. NewVariableName is PropName with
	/// KnownNameAtoms.UnderscoreString prepended when TranslatingInterfaceQuery is FALSE, and
	/// otherwise PropName with KnownNameAtoms.MemberVariableSuffix appended. PropRenamed comes from
	/// SelectSegmentBranch. The output expression then reads all three through env.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMatchResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.Type,(env.lookupVariable(SymbolAtoms.EmptySegmentQuery).apply(env.lookupVariable(SymbolAtoms.TypeQuery).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.TypeQuery).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals) : env.lookupVariable(SymbolAtoms.ApplyDeftypes).apply(env.lookupVariable(SymbolAtoms.PropName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.NewVariableName,(env.lookupVariable(SymbolAtoms.TranslatingInterfaceQuery).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolAtoms.StringAppend).apply(KnownNameAtoms.UnderscoreString.crossCons(env.lookupVariable(SymbolAtoms.PropName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals) : env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.PropName).crossCons(KnownNameAtoms.MemberVariableSuffix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.PropRenamed,SelectSegmentBranch(env,globals))).forceAllSolutions();
		// Builds a SeqKeyword form with two parts. The first is a DefListKeyword holding a
		// DefKeyword that declares NewVariableName with ArrowRes of Type. The second is a
		// VbPropertyKeyword whose parts are ArrowRes of Modifiers, a VbSubDeclKeyword naming
		// PropRenamed, CurrentModuleName joined with DotString and PropRenamed, a getter sub named
		// GetKeyword plus PropRenamed whose body returns IdKeyword of NewVariableName, a setter
		// sub named SetKeyword plus PropRenamed with VoidKeyword result and one VbArgKeyword
		// parameter, and a trailing NopKeyword. The setter body assigns the parameter's value
		// identifier to NewVariableName with ColonEquals.
		return env.lookupVariable(SymbolAtoms.SeqKeyword).apply(env.lookupVariable(SymbolAtoms.DefListKeyword).apply(env.lookupVariable(SymbolAtoms.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.DefKeyword).apply(env.lookupVariable(SymbolAtoms.NewVariableName).crossCons(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolAtoms.VbPropertyKeyword).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.VbSubDeclKeyword).apply(env.lookupVariable(SymbolAtoms.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.PropRenamed).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals).crossCons(env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.CurrentModuleName).crossCons(KnownNameAtoms.DotString.crossCons(env.lookupVariable(SymbolAtoms.PropRenamed).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolAtoms.VbSubDeclKeyword).apply(env.lookupVariable(SymbolAtoms.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.StringAppend).apply(KnownNameAtoms.GetKeyword.crossCons(env.lookupVariable(SymbolAtoms.PropRenamed).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolAtoms.SeqKeyword).apply(env.lookupVariable(SymbolAtoms.ReturnKeyword).apply(env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.NewVariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals).crossCons(env.lookupVariable(SymbolAtoms.VbSubDeclKeyword).apply(env.lookupVariable(SymbolAtoms.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolAtoms.VoidKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolAtoms.StringAppend).apply(KnownNameAtoms.SetKeyword.crossCons(env.lookupVariable(SymbolAtoms.PropRenamed).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.VbArgKeyword).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.GenerateCasesensitiveValueString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolAtoms.SeqKeyword).apply(env.lookupVariable(SymbolAtoms.ColonEquals).apply(env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.NewVariableName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.GenerateCasesensitiveValueString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals).crossCons(env.lookupVariable(SymbolAtoms.NopKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
	}
	/// <summary>
	/// Chooses the name the generated property is exposed under. It takes the first element of
	/// RenamesQuery through SegmentFirst. If that element passes the AmpersandRenamesTo check and
	/// has at least one argument, the first argument, bound as NewName, is returned; otherwise
	/// PropName is returned. Example: a renames form with arguments [n, x] gives n, with the
	/// remaining [x] bound to VbctrlFlag in the match frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectSegmentBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.RenamesQuery).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The match is tried against an empty frame, so NewName and VbctrlFlag exist only in the
		// env built for this one lookup.
		if ((cenv = MatchSegmentHead(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead()));
			return env.lookupVariable(SymbolAtoms.NewName);
		}
		else {
			cenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead()));
			return env.lookupVariable(SymbolAtoms.PropName);
		}
	}
	/// <summary>
	/// Requires the AmpersandRenamesTo check to pass, then hands the argument list to
	/// BindSegmentHead.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandRenamesTo)) != null)
		{
			return BindSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Fails on an empty argument list. Otherwise it binds NewName to the first argument and passes
	/// the remaining list on.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NewName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
		return BindSegmentTail(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds VbctrlFlag to a SegmentAtom that runs from exp to Compound.nil, covering every
	/// remaining argument. An empty remainder gives an empty segment rather than a failure, so a
	/// renames form with exactly one argument still matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.VbctrlFlag,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))));
	}
	/// <summary>
	/// Top of the Decl pattern: the value must pass the AmpersandDim check, and its argument list
	/// then goes through MatchPrefixCdr.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDim)) != null)
		{
			return MatchPrefixCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Starts the renames run with both the segment start and the cursor at the first argument, so
	/// the run begins empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchPrefixSegments(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Greedy matcher for the leading run bound to RenamesQuery. The segment object starts empty at
	/// iseg, and its end moves past each element that MatchPrefixElement accepts. At the first
	/// rejected element, or at the end of the list, the rest goes to ContinuePrefixMatch together
	/// with cframe, the frame holding RenamesQuery. Shorter runs are never retried. Frames from
	/// accepted elements are threaded through old_cframe, so the S bound by the first renames form
	/// constrains later ones. If one element yields several frames, label 11 resumes the loop once
	/// for each.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		// old_cframe starts as the frame without RenamesQuery. Element tests run against it, while
		// cframe, the one with RenamesQuery, is what reaches ContinuePrefixMatch.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame old_cframe = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RenamesQuery,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment)));
		while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			if ((cenv = MatchPrefixElement(exp.car,old_cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				exp = exp.cdr;
				// With exactly one solution, its head frame becomes the base for the next element
				// and the loop continues in place.
				if (cenv.isSingletonStream())
				{
					old_cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead());
				}
				else {
					// state holds the already advanced exp and the original iseg, so label 11
					// rebuilds the segment from the same start over the elements consumed so far.
					return cenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,11,new object[] { exp,iseg,env,globals}));
				}
			}
			else {
				// A rejected element ends the run, and that element becomes the first one the
				// with-events and type stages see.
				return ContinuePrefixMatch(exp,cframe,env,globals);
			}
			// The segment's end is moved past the element just accepted, so an accepted [R1, R2]
			// leaves RenamesQuery spanning both.
			segment.setEnd(exp);
		}
		return ContinuePrefixMatch(exp,cframe,env,globals);
	}
	/// <summary>
	/// Each element of the renames run must satisfy MatchSubpattern.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchSubpattern(exp,cframe,env,globals);
	}
	/// <summary>
	/// Moves past the renames run into the with-events stage.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinuePrefixMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchChoiceAlternatives(exp,cframe,env,globals);
	}
	/// <summary>
	/// Handles the optional with-events marker. If the first remaining element passes
	/// MatchAtomicPattern, two outcomes are interleaved. Label 10 binds WithEventsQuery to TRUE and
	/// continues after that element, while BindChoiceElement with a FALSE head continues with the
	/// element left in place. If the element does not match, only the FALSE path is tried. Example:
	/// for [W, T, P] with W the marker, TRUE is tried over [T, P] and FALSE over [W, T, P].
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp))
		{
			// An empty remainder still reaches BindChoiceElement, which binds WithEventsQuery to
			// FALSE. FinishRepeatedMatch then rejects it because no name is left.
			return BindChoiceElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,exp),cframe,env,globals);
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable if_result_1369 = null;
		if_result_1369 = MatchChoiceElement(exp.car,cframe,env,globals);
		if ((if_result_1369 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
		{
			// Putting FALSE or TRUE in front of a list lets BindChoiceElement read the flag from
			// car and the elements still to match from cdr.
			return if_result_1369.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,10,new object[] { exp,env,globals})).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindChoiceElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,exp),cframe,env,globals));
		}
		else {
			return BindChoiceElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,exp),cframe,env,globals);
		}
	}
	/// <summary>
	/// The with-events marker test is delegated to MatchAtomicPattern.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchAtomicPattern(exp,cframe,env,globals);
	}
	/// <summary>
	/// Receives (flag . rest). It binds WithEventsQuery to the flag and then matches rest as a run
	/// of type elements followed by one name.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.WithEventsQuery,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
		return MatchRepeatedSegments(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Greedy run for TypeQuery. The segment's end advances over each leading element that
	/// CheckElementType accepts, and whatever follows goes to FinishRepeatedMatch, which needs
	/// exactly one element. The run never gives elements back, so a name that itself passes the
	/// VbType test is consumed and the match fails. Example: [T1, T2, P] with only P failing the
	/// test gives TypeQuery=[T1, T2] and PropName=P, while [T1, T2] with both passing fails. An
	/// empty TypeQuery later leads DefineMatchResults to ApplyDeftypes.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame old_cframe = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeQuery,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment)));
		while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			if ((cenv = CheckElementType(exp.car,old_cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				exp = exp.cdr;
				if (cenv.isSingletonStream())
				{
					old_cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead());
				}
				else {
					// Label 9 resumes this loop for each frame when an element test yields
					// several; CheckElementType returns a single frame, so this branch depends on
					// that test's result.
					return cenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,9,new object[] { exp,iseg,env,globals}));
				}
			}
			else {
				// The first element that fails the type test ends the run, and the rest must be
				// exactly the name.
				return FinishRepeatedMatch(exp,cframe,env,globals);
			}
			segment.setEnd(exp);
		}
		return FinishRepeatedMatch(exp,cframe,env,globals);
	}
	/// <summary>
	/// Accepts exp when AMHelper.isType reports it as VbType in env. On success the incoming frame
	/// is returned unchanged, so the run adds no per-element bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckElementType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolAtoms.VbType,exp,env,globals))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
		return cframe;
	}
	/// <summary>
	/// Tail of the Decl pattern: exactly one element must remain, and it is bound to PropName. Zero
	/// elements, or two or more, fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishRepeatedMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Matches the with-events marker: the AmpersandWithEvents check must pass and the form must
	/// carry no arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomicPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandWithEvents)) != null)
		{
			return CheckEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Returns the frame unchanged only for an empty argument list; any argument makes the marker
	/// form fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Element test for the renames run: the element must pass the AmpersandRenamesTo check, and
	/// its argument list goes to MatchSequenceWithBinding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubpattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandRenamesTo)) != null)
		{
			return MatchSequenceWithBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Decides whether to bind or compare S. If cframe already holds S, an earlier renames form in
	/// this run bound it, and MatchSegmentContents requires this form's arguments to equal it.
	/// Otherwise MatchSegmentWithBinding binds S to these arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceWithBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(cframe.getValue(SymbolAtoms.S))) != null))
		{
			return MatchSegmentContents(exp,cframe,env,globals);
		}
		else {
			return MatchSegmentWithBinding(exp,exp,cframe,env,globals);
		}
	}
	/// <summary>
	/// Binds S to a SegmentAtom over the argument list. ReturnIfEmptyTail succeeds only on an empty
	/// tail, so inside the loop it fails and the segment's end advances one element per pass. The
	/// call after the loop then returns cframe with S spanning every argument; for arguments [a,
	/// b], S covers [a, b]. old_cframe, the frame without S, is what label 8 resumes from, starting
	/// at exp.cdr.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentWithBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.environments.Frame old_cframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment)));
		while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			if ((cenv = ReturnIfEmptyTail(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return cenv.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,8,new object[] { exp,iseg,old_cframe,env,globals}));
			}
			else {
				exp = exp.cdr;
				segment.setEnd(exp);
			}
		}
		return ReturnIfEmptyTail(exp,cframe,env,globals);
	}
	/// <summary>
	/// Compares this form's arguments, one by one with equalp, with the elements of the bound S
	/// from the segment start up to but not including its end. A mismatch or a shorter argument
	/// list fails, and ReturnIfExhausted afterwards rejects a longer one. With S = [a, b],
	/// arguments [a, b] pass; [a], [a, b, c] and [a, c] fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentContents(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cursor = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp c = cframe.getBinding(SymbolAtoms.S).firstValue();
		if ((c is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) == true)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom spointer = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(c));
			end = spointer.getEnd();
			cursor = spointer.getStart();
		}
		else {
			// A value under S that is not a SegmentAtom is raised as a plain System.Exception.
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
		// The loop stops when cursor becomes end by reference, so end must be reachable by
		// following cdr from the segment start.
		while ((cursor != end))
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
			{
				if (!exp.car.equalp(cursor.car))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
				}
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
			cursor = cursor.cdr;
			exp = exp.cdr;
		}
		return ReturnIfExhausted(exp,cframe,env,globals);
	}
	/// <summary>
	/// Length check after MatchSegmentContents: cframe is passed through only if no arguments
	/// remain.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfExhausted(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Returns cframe for an empty tail and the empty stream otherwise; MatchSegmentWithBinding
	/// uses it as the condition for ending S.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Argument binder for closure 0: exactly one argument, bound to Modifiers; any other count
	/// triggers apply's fallback.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSubpattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Modifiers,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Body of closure 0, returning Globals.TRUE or Globals.FALSE for the Modifiers value. The
	/// result is FALSE when EmptySegmentQuery reports Modifiers empty. Otherwise, if an
	/// argument-free AmpersandPublic form is present, the result is TRUE unless an argument-free
	/// AmpersandConst form is also present. If no such public form is present, the result is TRUE
	/// only when neither an AmpersandFriend nor an AmpersandPrivate form occurs. Examples: public
	/// alone gives TRUE, public with const FALSE, friend FALSE, const alone TRUE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternDisjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.streams.Flowable if_result_1370 = null;
		if ((env.lookupVariable(SymbolAtoms.EmptySegmentQuery).apply(env.lookupVariable(SymbolAtoms.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ))
		{
			if_result_1370 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
		}
		else {
			// The const test sits only inside the public branch, which is why a Modifiers value
			// holding only const still yields TRUE.
			if ((TestSegmentPresence(env,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ))
			{
				if ((TestSegmentBinding(env,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable if_result_1373 = null;
					if_result_1373 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
					if_result_1370 = if_result_1373;
				}
				else {
					if_result_1370 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ;
				}
			}
			else {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable if_result_1371 = null;
				// if_result_1371 is the negation of TestAlternativeMatch. It is computed first so
				// that TestNegatedPattern runs only when no friend form was found.
				if ((TestAlternativeMatch(env,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable if_result_1373 = null;
					if_result_1373 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
					if_result_1371 = if_result_1373;
				}
				else {
					if_result_1371 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ;
				}
				// A friend form makes the result FALSE at once, and the private search is skipped.
				if ((if_result_1371.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ))
				{
					if ((TestNegatedPattern(env,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ))
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable if_result_1373 = null;
						if_result_1373 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
						if_result_1370 = if_result_1373;
					}
					else {
						if_result_1370 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ;
					}
				}
				else {
					if_result_1370 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
				}
			}
		}
		return if_result_1370;
	}
	/// <summary>
	/// Searches Modifiers for an argument-free AmpersandPublic form anywhere in the segment and
	/// turns match or no match into TRUE or FALSE; the bound frames are discarded. A Modifiers
	/// value that is not a SegmentAtom gives FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSegmentPresence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolAtoms.Modifiers).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Only emptiness of the returned stream is tested, so the first matching position is
		// enough and any later ones in the GenericPromise are not needed for the answer.
		if ((cenv = MatchSegmentValue(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ;
		}
		else {
			cenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
		}
	}
	/// <summary>
	/// Only a SegmentAtom is accepted. segmentValue supplies its elements as a Compound list to
	/// search.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) == true)
		{
			return MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(),cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Starts the public search with the Before segment empty at the first element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchSegmentItemsBinding(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Splits the list into Before, one matching element, and After. Before starts empty at iseg
	/// and grows by one element each time MatchRemainingItems fails at the cursor. At the first
	/// position where it succeeds, that solution is returned, interleaved with a GenericPromise
	/// under label 7. The promise resumes the search one element later from old_cframe, the frame
	/// without Before. Example: for [x, p, y] with p the public form, the first solution has
	/// Before=[x] and After=[y].
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItemsBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.environments.Frame old_cframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Before,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment)));
		while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			if ((cenv = MatchRemainingItems(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return cenv.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,7,new object[] { exp,iseg,old_cframe,env,globals}));
			}
			else {
				exp = exp.cdr;
				segment.setEnd(exp);
			}
		}
		// Reached only after every position failed; with the cursor at the empty end,
		// MatchRemainingItems returns the empty stream.
		return MatchRemainingItems(exp,cframe,env,globals);
	}
	/// <summary>
	/// At a non-empty cursor, the element must satisfy MatchLeadingItem, and each resulting frame
	/// goes through label 6, which binds After to everything past that element. An empty cursor
	/// fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			return MatchLeadingItem(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,6,new object[] { exp.cdr,env,globals}));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Continuation for label 6: starts the After segment at the element following the match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindSegmentRest(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds After to a SegmentAtom from exp to Compound.nil, the whole remainder. An empty
	/// remainder is an empty segment, not a failure, so a match on the last element still succeeds.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.After,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))));
	}
	/// <summary>
	/// Element test for the public search: the AmpersandPublic check must pass, and CheckEmptyTail
	/// then requires the form to have no arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandPublic)) != null)
		{
			return CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Succeeds with the frame unchanged only when the argument list is empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Same search as TestSegmentPresence, but for an argument-free AmpersandConst form, through
	/// MatchSegmentBinding and continuation labels 5 and 4. A non-segment Modifiers value gives
	/// FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSegmentBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolAtoms.Modifiers).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((cenv = MatchSegmentBinding(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ;
		}
		else {
			cenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
		}
	}
	/// <summary>
	/// Accepts only a SegmentAtom and searches its elements for the const form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) == true)
		{
			return MatchSegmentLookup(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(),cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Starts the const search with Before empty at the first element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLookup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchSegmentUntilMatch(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Before, match, After split for the const form. Before grows until MatchNextPatternElement
	/// succeeds. A success is interleaved with label 5, which restarts one element later from
	/// old_cframe; a list with no const form ends in the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentUntilMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.environments.Frame old_cframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Before,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment)));
		while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			if ((cenv = MatchNextPatternElement(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return cenv.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,5,new object[] { exp,iseg,old_cframe,env,globals}));
			}
			else {
				exp = exp.cdr;
				segment.setEnd(exp);
			}
		}
		return MatchNextPatternElement(exp,cframe,env,globals);
	}
	/// <summary>
	/// The element at the cursor must pass MatchLeadingPattern. Each resulting frame is extended by
	/// label 4 with After, the elements past it; an empty cursor fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNextPatternElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			return MatchLeadingPattern(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,4,new object[] { exp.cdr,env,globals}));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Continuation for label 4: the const element's tail becomes After.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindSegmentPattern(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds After to a SegmentAtom from exp to Compound.nil; an empty tail gives an empty segment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.After,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))));
	}
	/// <summary>
	/// Element test for the const search: the AmpersandConst check must pass, and the form must
	/// have no arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandConst)) != null)
		{
			return CheckPatternTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Succeeds only when the const form carries no arguments, returning the frame unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Same search again, for an argument-free AmpersandFriend form, through
	/// MatchAlternativeSegment and continuation labels 3 and 2.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestAlternativeMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolAtoms.Modifiers).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((cenv = MatchAlternativeSegment(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ;
		}
		else {
			cenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
		}
	}
	/// <summary>
	/// Accepts only a SegmentAtom and searches its elements for the friend form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) == true)
		{
			return MatchAlternativeItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(),cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Starts the friend search with Before empty at the first element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchAlternativeBranch(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Before, match, After split for the friend form. Before advances one element per failed
	/// position, and the first success is interleaved with label 3, which resumes from old_cframe
	/// one element later.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.environments.Frame old_cframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Before,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment)));
		while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			if ((cenv = MatchAlternativeList(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return cenv.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,3,new object[] { exp,iseg,old_cframe,env,globals}));
			}
			else {
				exp = exp.cdr;
				segment.setEnd(exp);
			}
		}
		return MatchAlternativeList(exp,cframe,env,globals);
	}
	/// <summary>
	/// The cursor element must pass MatchAlternativeElement, and label 2 then binds After; an empty
	/// cursor fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			return MatchAlternativeElement(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,2,new object[] { exp.cdr,env,globals}));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Continuation for label 2: starts After at the element following the friend form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindAlternativeSegment(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds After to a SegmentAtom from exp to Compound.nil, covering the whole remainder, which
	/// may be empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.After,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))));
	}
	/// <summary>
	/// Element test for the friend search: the AmpersandFriend check must pass, and the form must
	/// have no arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandFriend)) != null)
		{
			return CheckAlternativeEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Returns the frame only when the friend form has no arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternativeEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Same search a fourth time, for an argument-free AmpersandPrivate form, through
	/// MatchNegatedSegment and continuation labels 1 and 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNegatedPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolAtoms.Modifiers).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((cenv = MatchNegatedSegment(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ;
		}
		else {
			cenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
		}
	}
	/// <summary>
	/// Accepts only a SegmentAtom and searches its elements for the private form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) == true)
		{
			return MatchNegatedItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(),cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Starts the private search with Before empty at the first element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchNegatedBranch(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Before, match, After split for the private form. The first success is interleaved with label
	/// 1, which resumes the search one element further on from the frame saved without Before.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{		Zenletia.Kablok.Runtime.evaluator.environments.Frame old_cframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Before,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment)));
		while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			if ((cenv = MatchNegatedList(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return cenv.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,1,new object[] { exp,iseg,old_cframe,env,globals}));
			}
			else {
				exp = exp.cdr;
				segment.setEnd(exp);
			}
		}
		return MatchNegatedList(exp,cframe,env,globals);
	}
	/// <summary>
	/// The cursor element must pass MatchNegatedElement, and label 0 then adds After; an empty
	/// cursor fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			return MatchNegatedElement(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0,new object[] { exp.cdr,env,globals}));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Continuation for label 0: starts After right after the private form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindNegatedSegment(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds After to a SegmentAtom from exp to Compound.nil; a match on the last element gives an
	/// empty After.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.After,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))));
	}
	/// <summary>
	/// Element test for the private search: the AmpersandPrivate check must pass, and the form must
	/// have no arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandPrivate)) != null)
		{
			return CheckNegatedEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Returns the frame only when the private form has no arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegatedEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
		{
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
	}
	/// <summary>
	/// Continuation dispatcher shared by every GenericInternalFunction and GenericPromise created
	/// in this class. label picks the resume point, and state holds the values captured at
	/// creation, in the order each creator listed them. arg is the value the stream delivers;
	/// flatmap continuations cast it to Frame. Promise labels 8, 7, 5, 3 and 1 restart a segment
	/// search one element past state[0], from the frame saved without the Before or S binding. An
	/// unknown label returns null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		switch (label)
		{
		// Label 13, from MatchArgumentList: the coerce arguments left after the first must be
		// exactly one value, bound to X.
		case 13: return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
		// Label 12, from ApplyMatchContinuation: each non-FALSE test value yields the saved
		// candidate frame, and FALSE yields nothing.
		case 12: if((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ))
			{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
		// Label 11, from MatchPrefixSegments: resumes the renames run with arg as the frame for
		// the next element.
		case 11: return MatchPrefixSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
		// Label 10, from MatchChoiceAlternatives: state[0] is the list whose car was the
		// with-events marker. Its cdr skips the marker, and TRUE is put in front as the flag.
		case 10: return BindChoiceElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
		// Label 9, from MatchRepeatedSegments: resumes the type run with arg as the frame.
		case 9: return MatchRepeatedSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
		// Label 8, from MatchSegmentWithBinding: retries S one element past the earlier split,
		// from the frame without S.
		case 8: return MatchSegmentWithBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
		// Label 7, from MatchSegmentItemsBinding: continues the public search after the position
		// already returned.
		case 7: return MatchSegmentItemsBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
		// Label 6, from MatchRemainingItems: binds After for the public search on the matched
		// frame.
		case 6: return BindSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
		// Label 5, from MatchSegmentUntilMatch: continues the const search one element later.
		case 5: return MatchSegmentUntilMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
		// Label 4, from MatchNextPatternElement: binds After for the const search.
		case 4: return MatchSegmentPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
		// Label 3, from MatchAlternativeBranch: continues the friend search one element later.
		case 3: return MatchAlternativeBranch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
		// Label 2, from MatchAlternativeList: binds After for the friend search.
		case 2: return MatchAlternativeTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
		// Label 1, from MatchNegatedBranch: continues the private search one element later.
		case 1: return MatchNegatedBranch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
		// Label 0, from MatchNegatedList: binds After for the private search.
		case 0: return MatchNegatedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
		default: break;
		}
		return null ;
	}
	/// <summary>
	/// Selects the body apply runs: 0 for Modifiers, 1 for Decls, 2 for a single Decl, 3 for the
	/// coerce form.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The Environment goes to the ClosureAtom base and becomes the env that apply extends; the
	/// constructor does not store globals.
	/// </summary>
	public MatchRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Runs the body that closureid selects. The matching argument binder returns either a frame,
	/// which is adjoined to the closure's env before the body runs, or the empty stream. On the
	/// empty stream, the result depends on exp: the empty stream when exp is
	/// SymbolAtoms.Callxoperator, exp itself for any other SymbolAtom, and an
	/// OutOfTheLanguageException otherwise. Example: closure 0 called with two arguments fails
	/// BindSingleSubpattern, and with exp a SymbolAtom other than Callxoperator it returns exp. For
	/// a closureid outside 0 to 3 no case runs and null is returned.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
		switch(closureid)
		{
		case 2:
			if ((cenv = BindSingleFrame(args,env,globals)) != KStream.theEmptyStream)
			{
				result = MatchSequenceEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead())),globals);					
			}
			break;
		case 3:
			if ((cenv = BindPairArguments(args,env,globals)) != KStream.theEmptyStream)
			{
				result = EvaluateDefinitionEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead())),globals);					
			}
			break;
		case 1:
			if ((cenv = BindThreeArguments(args,env,globals)) != KStream.theEmptyStream)
			{
				result = RunPredicateAndDefine(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead())),globals);					
			}
			break;
		case 0:
			if ((cenv = BindSingleSubpattern(args,env,globals)) != KStream.theEmptyStream)
			{
				result = EvaluatePatternDisjunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenv.getHead())),globals);					
			}
			break;
		}
		// Only a binder's empty-stream result reaches this fallback; a body that itself yields the
		// empty stream is returned as it is.
		if ((cenv == KStream.theEmptyStream))
		{
			// exp is compared with the Callxoperator symbol by reference.
			if ((exp == SymbolAtoms.Callxoperator))
			{
				result = KStream.theEmptyStream;
			}
			else if((exp is SymbolAtom))
			{
				result = exp;
			}
			else {
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
	}
	/// <summary>
	/// Binds the same closure body to another Environment. globals is passed as null, which the
	/// constructor ignores.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new MatchRuleClosure(closureid,env,null);
	}
}
}

/*
 * Rewrites expression trees for six mapping rules, one per closureid value, run from apply. Rules
 * 0, 1, 2 and 5 bind their single argument into a fresh frame and match its shape with chained
 * Match and Bind methods. These methods return KStream.theEmptyStream or a frame of bindings,
 * linked by flatmap and promise continuations that call dispatches by label. A matched frame is
 * adjoined to the environment, and the Rewrite methods build the output by applying marker
 * functions looked up there. ApplyItem and ApplyRemove define flag and type variables before
 * matching, while rules 3 and 4 are zero-argument closures that RewriteBorder hands to
 * LogWasNotUpgraded.
 */
#pragma warning disable 0626
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{

	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
	/// <summary>
	/// One instance carries one rule, chosen by closureid from 0 to 5, plus the environment handed
	/// to the base ClosureAtom. apply runs the rule, call resumes the continuations its matchers
	/// create, and getcopy binds the same rule to another environment.
	/// </summary>
	[System.Serializable]
	public class MappingRuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	/// <summary>
	/// Argument check for rule 5: accepts exactly one argument and binds it to Expression in a new
	/// frame, which is returned as the one-solution result. Example: args (e) gives the frame
	/// {Expression = e}; () or (a b) give the empty stream, and apply then takes its fallback path.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
	// The negated test means exp is non-empty and its cdr is Compound.nil, that is, a list of
	// exactly one element.
	if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
		cframe_1 = cframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		return cframe_1;
		}
	else
		{
		// Any other arity fails with KStream.theEmptyStream, the value every matcher in this class
		// returns for no match.
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Rule 5 defines no variables before rewriting, unlike ApplyItem and ApplyRemove, so it goes
	/// straight to the rewrite.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDirList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return RewriteDirList(env, globals);
	}
	
	/// <summary>
	/// Matches the bound Expression against CallType(DotType(X, Y), ParamListType(Z)). On success
	/// it builds FuncallMarker(DotMarker(ArrowRes(X), IdMarker(DirList)), ForceType(IntegerType(),
	/// Z)). Example: a call whose callee is the dot pair (a, b) and whose parameter list holds only
	/// z yields a FuncallMarker over ArrowRes(a) with DirList, and z forced to IntegerType().
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteDirList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// getHead takes the single expression bound by MatchDirListArgs. Matching starts from the
	// empty PairFrame.nil, so the result frame carries only bindings made by this pattern.
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exprb = env.lookupVariable(SymbolCatalog.Expression).getHead() ;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresultb = default( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframeb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
	// Any non-empty result counts as a match, and only its first frame, taken with getHead, is
	// used below.
	if((matchresultb = MatchDirListCall(exprb, cframeb, env, globals)) != KStream.theEmptyStream)
		{
		// Adjoining the frame lets the lookups of X and Z in the tree below find the values this
		// match bound.
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
		// Each marker is a function looked up in the environment and applied to an argument list
		// built with crossCons and ending in Compound.nil. The DirList identifier list is built
		// into VbRuntimeNames.PendingCompound88 on first use, and later rewrites reuse that same
		// list.
		return env.lookupVariable( SymbolCatalog.FuncallMarker ).apply(env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound88 != null ? VbRuntimeNames.PendingCompound88 : (VbRuntimeNames.PendingCompound88 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.DirList, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.ForceType ).apply(env.lookupVariable( SymbolCatalog.IntegerType ).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.SymbolZ ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
		}
	else
		{
		matchresultb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
		// A shape mismatch returns Compound.nil rather than the empty stream. Because apply's
		// matched already holds the argument frame, apply returns this value as the rule's result
		// instead of taking its fallback.
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}
	
	/// <summary>
	/// Checks that exp has functor CallType. wfeFunctorCheckExpression returns null when it does
	/// not; otherwise its result is treated as a compound whose cdr is the call's part list, which
	/// is passed on with the frame built so far.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirListCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallType)) != null)
		{
		return MatchDirListCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Matches the call parts in order: the first part must be a DotType node, and
	/// MatchDirListParamTail checks the parts after it. An empty part list cannot match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirListCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		// flatmap feeds each frame from the dot match into a GenericInternalFunction with label 9.
		// call later casts that frame from arg and passes it, with the captured rest, env and
		// globals, to MatchDirListParamTail.
		return MatchDirListDot(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new System.Object[]{exp.cdr, env, globals}));
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Requires exactly one part after the callee and matches it as a parameter list. A call with
	/// nothing after the callee, or with a further part after the parameter list, fails here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirListParamTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
		return MatchDirListParamList(exp.car, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Requires functor ParamListType and hands the list's arguments to BindDirListParam.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirListParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)) != null)
		{
		return BindDirListParam(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Binds Z to the only parameter, adding it to the frame that already holds X and Y. Example: a
	/// parameter list (z) binds Z = z; an empty list or (z, w) gives the empty stream, so rule 5
	/// accepts only single-argument calls.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDirListParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		return cframe;
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Requires functor DotType on the callee and hands its operands to BindDirListDotParts.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirListDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null)
		{
		return BindDirListDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Accepts exactly two operands, binding the left to X and the right to Y. Length() counts the
	/// list elements, so a dot with one or three operands fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDirListDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(exp.Length() == 2)
		{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		exp = exp.cdr;
		return cframe;
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Argument check for rule 2, following the same one-argument rule as MatchDirListArgs. The
	/// argument is bound to Expression, and any other arity yields the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
	if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
		cframe_1 = cframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		return cframe_1;
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Rule 2 defines nothing before rewriting; the design-mode flag is read inside RewriteBorder
	/// instead.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBorder(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return RewriteBorder(env, globals);
	}
	
	/// <summary>
	/// Tries two shapes in turn on Expression: a plain DotType(X, Y) read, then
	/// AmpersandEqualsMarker(DotType(X, Y), Z). A node with another functor, such as the
	/// assignment, fails the dot test and reaches the second one. Either shape is rewritten when
	/// IsDesignMode is not FALSE, and is logged through LogWasNotUpgraded otherwise.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteBorder(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exprb = env.lookupVariable(SymbolCatalog.Expression).getHead() ;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresultb = default( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframeb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
	// MatchBorderDot binds X and Y without comparing Y to any name, so every two-operand dot
	// expression passed to rule 2 takes this branch.
	if((matchresultb = MatchBorderDot(exprb, cframeb, env, globals)) != KStream.theEmptyStream)
		{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
		// With IsDesignMode not FALSE, the read becomes DotMarker(ArrowRes(X),
		// IdMarker(BorderStyle)). Otherwise the else branch calls LogWasNotUpgraded with three
		// arguments: Appearance, a DotType node rebuilt from X and Y, and a new closure with id 3
		// that captures this environment. Calling that closure with no arguments runs
		// RewriteAppearanceGet against the captured X.
		if(env.lookupVariable( SymbolCatalog.IsDesignMode ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
		// PendingCompound93 holds the cached BorderStyle identifier list. RewriteBorderAssign and
		// ConvertBorderValue share it, so whichever of them runs first builds it.
		return env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound93 != null ? VbRuntimeNames.PendingCompound93 : (VbRuntimeNames.PendingCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderStyle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
		}
		else
			return env.lookupVariable( SymbolCatalog.LogWasNotUpgraded ).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Appearance).crossCons(env.lookupVariable( SymbolCatalog.DotType ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons(env.lookupVariable( SymbolCatalog.SymbolY ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(new MappingRuleClosure(3, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
		}
	else
		{
		// The assignment shape binds X and Y from the dot on the left and Z from the single value
		// on the right; Z is bound through the label 6 continuation.
		if((matchresultb = MatchBorderAssign(exprb, cframeb, env, globals)) != KStream.theEmptyStream)
			{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
			// The test is written the other way round from the dot branch, with the same outcome.
			// A FALSE design mode calls LogWasNotUpgraded with Appearance, an
			// AmpersandEqualsMarker node rebuilt from DotType(X, Y) and Z, and a closure with id 4
			// whose call runs RewriteAppearanceAssign. Any other value goes to
			// RewriteBorderAssign.
			return env.lookupVariable( SymbolCatalog.IsDesignMode ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable( SymbolCatalog.LogWasNotUpgraded ).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Appearance).crossCons(env.lookupVariable( SymbolCatalog.AmpersandEqualsMarker ).apply(env.lookupVariable( SymbolCatalog.DotType ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons(env.lookupVariable( SymbolCatalog.SymbolY ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.SymbolZ ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(new MappingRuleClosure(4, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals) : RewriteBorderAssign(env, globals);
			}
		else
			{
			// Neither shape matched, so, as in RewriteDirList, the result is Compound.nil.
			matchresultb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
	}
	
	/// <summary>
	/// Converts the assigned value through ConvertBorderValue, defines the result as Style in env
	/// and forces it before building anything. It then returns
	/// AssignOperator(DotMarker(ArrowRes(X), IdMarker(BorderStyle)), Style). Style has to be
	/// defined first, because the lookup in the returned tree reads it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteBorderAssign(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Style, ConvertBorderValue(env, globals))).forceAllSolutions();
	// ConvertBorderValue reads Z from this same env, so Style is derived from the Z that
	// MatchBorderAssign bound.
	return env.lookupVariable( SymbolCatalog.AssignOperator ).apply(env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound93 != null ? VbRuntimeNames.PendingCompound93 : (VbRuntimeNames.PendingCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderStyle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.Style ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
	}
	
	/// <summary>
	/// Maps the bound Z to a border-style tree. A value equal to VbRuntimeNames.ZeroAtomValue, or
	/// an IdType holding VbRuntimeNames.TransparentConstant, yields the dotted chain
	/// SystemNamespace, WindowsForms, BorderStyle, FixedSingle. A value equal to
	/// VbRuntimeNames.TextClipboardFormatId, or an IdType holding
	/// VbRuntimeNames.SolidBorderStyleConstant, yields the same chain ending in Fixed3D. Anything
	/// else comes back as ArrowRes(Z).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertBorderValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// Z was bound by BindBorderAssignValue. The FixedSingle test runs before the Fixed3D test, so
	// a value that passed both would map to FixedSingle.
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exprb = env.lookupVariable(SymbolCatalog.SymbolZ).getHead() ;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresultb = default( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframeb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
	// The value sub-matchers return the frame they were given, so the frame adjoined next is the
	// empty cframeb and adds no bindings.
	if((matchresultb = MatchFixedSingleValue(exprb, cframeb, env, globals)) != KStream.theEmptyStream)
		{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
		// The chain is right-nested: DotMarker(IdMarker(SystemNamespace),
		// DotMarker(IdMarker(WindowsForms), DotMarker(IdMarker(BorderStyle),
		// IdMarker(FixedSingle)))). Each identifier list comes from its own cached PendingCompound
		// field.
		return env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound92 != null ? VbRuntimeNames.PendingCompound92 : (VbRuntimeNames.PendingCompound92 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.SystemNamespace, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound91 != null ? VbRuntimeNames.PendingCompound91 : (VbRuntimeNames.PendingCompound91 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.WindowsForms, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound93 != null ? VbRuntimeNames.PendingCompound93 : (VbRuntimeNames.PendingCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderStyle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound90 != null ? VbRuntimeNames.PendingCompound90 : (VbRuntimeNames.PendingCompound90 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.FixedSingle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
		}
	else
		{
		// Second choice, tried only after the FixedSingle test produced nothing.
		if((matchresultb = MatchFixed3DValue(exprb, cframeb, env, globals)) != KStream.theEmptyStream)
			{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
			// Same right-nested chain as the FixedSingle case, with the last identifier taken from
			// PendingCompound89, built from VbRuntimeNames.Fixed3D.
			return env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound92 != null ? VbRuntimeNames.PendingCompound92 : (VbRuntimeNames.PendingCompound92 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.SystemNamespace, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound91 != null ? VbRuntimeNames.PendingCompound91 : (VbRuntimeNames.PendingCompound91 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.WindowsForms, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound93 != null ? VbRuntimeNames.PendingCompound93 : (VbRuntimeNames.PendingCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderStyle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound89 != null ? VbRuntimeNames.PendingCompound89 : (VbRuntimeNames.PendingCompound89 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Fixed3D, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
			}
		else
			{
			// No constant matched, so an empty frame is adjoined and the value is returned
			// unchanged as ArrowRes(Z). Example: a variable reference assigned to the border keeps
			// its own expression instead of becoming a named style.
			matchresultb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
			return env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolZ ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
			}
		}
	}
	
	/// <summary>
	/// Succeeds when exp is the literal VbRuntimeNames.TextClipboardFormatId or the identifier form
	/// checked by MatchFixed3DId. On either success the frame comes back unchanged, with no
	/// bindings added.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixed3DValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe_1 = cframe ;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresult_1 = default( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;
	matchresult_1 = MatchFixed3DNumber(exp, cframe, env, globals);
	// interleave joins the literal result with a GenericPromise labelled 8. The promise keeps exp,
	// the original frame, env and globals, so call can run MatchFixed3DIdDelayed with them.
	return matchresult_1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new System.Object[]{exp, cframe_1, env, globals}));
	}
	
	/// <summary>
	/// Target of promise label 8; it only forwards to MatchFixed3DId.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixed3DIdDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return MatchFixed3DId(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Compares exp with VbRuntimeNames.TextClipboardFormatId through equalp. It returns the frame
	/// unchanged on equality and the empty stream otherwise.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixed3DNumber(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(! exp . equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.TextClipboardFormatId))
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	return cframe;
	}
	
	/// <summary>
	/// Requires functor IdType and hands the identifier's parts to MatchFixed3DIdParts.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixed3DId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdType)) != null)
		{
		return MatchFixed3DIdParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Accepts exactly one part equal to VbRuntimeNames.SolidBorderStyleConstant. Example: an
	/// IdType holding only that constant matches, while an IdType with no parts, two parts or
	/// another name fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixed3DIdParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// The nil and length checks come first in the short-circuit chain, so exp.car is read only
	// when exactly one part exists.
	if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car . equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.SolidBorderStyleConstant)))
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	else
		{
		return cframe;
		}
	}
	
	/// <summary>
	/// FixedSingle counterpart of MatchFixed3DValue. It accepts the literal
	/// VbRuntimeNames.ZeroAtomValue or, through promise label 7, an IdType holding
	/// VbRuntimeNames.TransparentConstant.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixedSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe_1 = cframe ;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresult_1 = default( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;
	matchresult_1 = MatchFixedSingleNumber(exp, cframe, env, globals);
	// cframe_1 holds the same frame as cframe and is captured for the promise, so the identifier
	// test starts from the frame given to this method.
	return matchresult_1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new System.Object[]{exp, cframe_1, env, globals}));
	}
	
	/// <summary>
	/// Target of promise label 7; it forwards to MatchFixedSingleId.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixedSingleIdDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return MatchFixedSingleId(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Matches only when exp equalp VbRuntimeNames.ZeroAtomValue, and adds no bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixedSingleNumber(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(! exp . equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.ZeroAtomValue))
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	return cframe;
	}
	
	/// <summary>
	/// Requires functor IdType before checking the identifier's parts.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixedSingleId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdType)) != null)
		{
		return MatchFixedSingleIdParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Accepts exactly one part equal to VbRuntimeNames.TransparentConstant. As in
	/// MatchFixed3DIdParts, the emptiness and length checks guard the read of exp.car.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixedSingleIdParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car . equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.TransparentConstant)))
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	else
		{
		return cframe;
		}
	}
	
	/// <summary>
	/// Run by closure id 4 with the environment captured in RewriteBorder, where X, Y and Z are
	/// bound. It builds AssignOperator(DotMarker(ArrowRes(X), IdMarker(Appearance)), ArrowRes(Z)).
	/// The assigned value goes through as it is, without the BorderStyle conversion that
	/// RewriteBorderAssign applies.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteAppearanceAssign(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return env.lookupVariable( SymbolCatalog.AssignOperator ).apply(env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound94 != null ? VbRuntimeNames.PendingCompound94 : (VbRuntimeNames.PendingCompound94 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Appearance, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolZ ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
	}
	
	/// <summary>
	/// Requires functor AmpersandEqualsMarker and matches its parts as a dot target followed by one
	/// value.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpersandEqualsMarker)) != null)
		{
		return MatchBorderAssignParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The target must match MatchBorderAssignDot, and the parts after it go through continuation
	/// label 6 to BindBorderAssignValue. An empty part list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderAssignParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		// The label 6 function captures the parts after the target, and flatmap supplies each
		// frame from the dot match as arg.
		return MatchBorderAssignDot(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new System.Object[]{exp.cdr, env, globals}));
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Binds Z to the single value after the target. Example: parts (dot, v) leave (v) here and
	/// bind Z = v. Parts (dot) leave an empty list and (dot, v, w) leave two values, and both fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderAssignValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		return cframe;
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Requires functor DotType on the assignment target.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderAssignDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null)
		{
		return BindBorderAssignDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Same two-operand binding of X and Y as the other dot binders; the member operand bound to Y
	/// is not compared with any name.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderAssignDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(exp.Length() == 2)
		{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		exp = exp.cdr;
		return cframe;
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Run by closure id 3 with the environment captured in RewriteBorder's dot branch. It builds
	/// DotMarker(ArrowRes(X), IdMarker(Appearance)) and reads only X.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteAppearanceGet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound94 != null ? VbRuntimeNames.PendingCompound94 : (VbRuntimeNames.PendingCompound94 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Appearance, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
	}
	
	/// <summary>
	/// Requires functor DotType on the whole Expression given to rule 2.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null)
		{
		return BindBorderDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Binds X and Y from a two-operand dot. A dot with any other operand count fails, so
	/// RewriteBorder goes on to try the assignment shape.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(exp.Length() == 2)
		{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		exp = exp.cdr;
		return cframe;
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Argument check for rule 1, binding the single argument to Expression.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
	if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
		cframe_1 = cframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		return cframe_1;
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Before matching, defines IsCol2Native in env and forces it. Its value comes from applying,
	/// to SwFeatureCollectionToNative, the callable that MUtils.the_sexecuting gives for
	/// IsFeatureOn on the SwitchableFeatureManager value. FilterItemNumericKey and
	/// FilterItemStringKey read this variable, so it has to exist before RewriteItem runs.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.IsCol2Native, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOn, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable( SymbolCatalog.SwFeatureCollectionToNative ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))).forceAllSolutions();
	// RewriteItem reads IsCol2Native only through the two key filters.
	return RewriteItem(env, globals);
	}
	
	/// <summary>
	/// Matches Expression against CallType(DotType(X, IdType(Item)), ParamListType(IndexOrKey),
	/// F...) and hands the result to RewriteItemCall. Unlike rules 2 and 5, the member must be
	/// named VbRuntimeNames.Item. Extra call parts after the parameter list are allowed and are
	/// captured in F.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exprb = env.lookupVariable(SymbolCatalog.Expression).getHead() ;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresultb = default( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframeb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
	// As in the other rewrites, only the first frame of the match is used.
	if((matchresultb = MatchItemCall(exprb, cframeb, env, globals)) != KStream.theEmptyStream)
		{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
		return RewriteItemCall(env, globals);
		}
	else
		{
		// A call that does not have this shape yields Compound.nil.
		matchresultb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}
	
	/// <summary>
	/// Prepares two variables, then builds CastMarker(index expression, ArrowRes(inner collection
	/// type)). CollectionType is ReduceTypeDots applied to what GetTypeName, taken from the
	/// GlobalSymbolTable value, gives for X. It is defined here rather than in ApplyItem because X
	/// is bound only by the match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteItemCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.CollectionType, env.lookupVariable( SymbolCatalog.ReduceTypeDots ).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetTypeName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))).forceAllSolutions();
	// Replaces IndexOrKey in place with GetDefaultPropsToScalar applied to it. RewriteItemIndex
	// and every one of its branches read the replaced value, so this step has to come before that
	// call.
	env.setVariable(SymbolCatalog.IndexOrKey, env.lookupVariable( SymbolCatalog.GetDefaultPropsToScalar ).apply(env.lookupVariable( SymbolCatalog.IndexOrKey ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)).forceAllSolutions();
	// RewriteItemIndex runs while the CastMarker arguments are built, after both variables above
	// are in place. The cast target is ArrowRes of what MUtils.the_sexecuting gives for
	// InnerCollectionType on CollectionType.
	return env.lookupVariable( SymbolCatalog.CastMarker ).apply(RewriteItemIndex(env, globals).crossCons(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.InnerCollectionType, env.lookupVariable(SymbolCatalog.CollectionType)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
	}
	
	/// <summary>
	/// Chooses how to index X by the type of IndexOrKey, taken with GetOnlyType. When IsCol2Native
	/// passes, a numeric key becomes ValInArray(ArrowRes(X),
	/// SimplifyArithmeticExpression(MinusOperator(ForceType(LongType(), key),
	/// VbRuntimeNames.TextClipboardFormatId))). Under the same flag, a string key becomes
	/// ValInArray(ArrowRes(X), ForceType(StringType(), key)). All other cases go to
	/// RewriteItemByHelper.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteItemIndex(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exprb = env.lookupVariable( SymbolCatalog.GetOnlyType ).apply(env.lookupVariable( SymbolCatalog.IndexOrKey ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() ;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresultb = default( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframeb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
	// Each Filter call keeps the type match only when IsCol2Native is not FALSE. Example: with
	// IsCol2Native FALSE, a numeric key still passes the VbNumericType test, but the filter
	// returns the empty stream. The string branch is filtered the same way, so the helper path is
	// taken.
	if((matchresultb = FilterItemNumericKey(MatchItemNumericKey(exprb, cframeb, env, globals), env, globals)) != KStream.theEmptyStream)
		{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
		// The key is forced to LongType, and the constant VbRuntimeNames.TextClipboardFormatId is
		// subtracted from it. SimplifyArithmeticExpression receives the whole difference as its
		// single argument.
		return env.lookupVariable( SymbolCatalog.ValInArray ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.SimplifyArithmeticExpression ).apply(env.lookupVariable( SymbolCatalog.MinusOperator ).apply(env.lookupVariable( SymbolCatalog.ForceType ).apply(env.lookupVariable( SymbolCatalog.LongType ).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IndexOrKey ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.TextClipboardFormatId).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
		}
	else
		{
		// Tried only after the numeric branch produced nothing.
		matchresultb = FilterItemStringKey(MatchItemStringKey(exprb, cframeb, env, globals), env, globals) ;
		if(matchresultb != KStream.theEmptyStream)
			{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
			// String keys only go through ForceType with StringType() and need no arithmetic.
			return env.lookupVariable( SymbolCatalog.ValInArray ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.ForceType ).apply(env.lookupVariable( SymbolCatalog.StringType ).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IndexOrKey ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
			}
		else
			{
			// Fallback with an empty frame, in the same way as the last branch of
			// ConvertBorderValue.
			matchresultb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
			return RewriteItemByHelper(env, globals);
			}
		}
	}
	
	/// <summary>
	/// Calls the ScConstructor taken from the Helpers value with the cached CollectionHelper
	/// identifier list, forces it and discards its result. It then builds ValInArray(ArrowRes(X),
	/// ArrowRes(IndexOrKey)), with the key left as it is.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteItemByHelper(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScConstructor, env.lookupVariable(SymbolCatalog.Helpers)).apply((VbRuntimeNames.PendingCompound97 != null ? VbRuntimeNames.PendingCompound97 : (VbRuntimeNames.PendingCompound97 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.CollectionHelper, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
	return env.lookupVariable( SymbolCatalog.ValInArray ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.IndexOrKey ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
	}
	
	/// <summary>
	/// Keeps a string-key match only when IsCol2Native allows it, and an empty match stays empty.
	/// Otherwise the flag is read with the match frame adjoined to env. An empty flag stream
	/// rejects the match. A single value rejects it when FALSE and returns matchresult otherwise. A
	/// stream of several values is flatmapped through label 5, which maps each value the same way.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterItemStringKey(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(matchresult == KStream.theEmptyStream)
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	else
	{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  testresult = default( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;
	// matchresult is cast to a Frame here; MatchItemStringKey returns its frame directly, so the
	// cast holds.
	testresult = IsItemStringNative(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
	if(testresult == KStream.theEmptyStream)
	{
	testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	else
	if(testresult.isSingletonStream())
	{
	// This compares the flag stream itself with Globals.FALSE; the singleton check above limits it
	// to one-value streams.
	if(testresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	{
	testresult = matchresult;
	}
	else
	{
	testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	}
	else
	{
	// Label 5 captures matchresult. call returns it for each non-FALSE flag value and the empty
	// stream for FALSE.
	testresult = testresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new System.Object[]{matchresult}));
	}
	return testresult;
	}
	}
	
	/// <summary>
	/// Test used by FilterItemStringKey. It reads the IsCol2Native flag defined by ApplyItem, so it
	/// depends on ApplyItem having run on an environment this one extends.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsItemStringNative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return env.lookupVariable( SymbolCatalog.IsCol2Native );
	}
	
	/// <summary>
	/// Type test on the key's type: succeeds with the frame unchanged when AMHelper.isType reports
	/// VbStringType, and yields the empty stream otherwise.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemStringKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(! Zenletia.Kablok.Runtime.matcher.AMHelper.isType( SymbolCatalog.VbStringType , exp, env, globals))
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	return cframe;
	}
	
	/// <summary>
	/// Numeric-key twin of FilterItemStringKey, with the same three outcomes and label 4 for flag
	/// streams with several values.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterItemNumericKey(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(matchresult == KStream.theEmptyStream)
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	else
	{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  testresult = default( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;
	testresult = IsItemNumericNative(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
	if(testresult == KStream.theEmptyStream)
	{
	testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	else
	if(testresult.isSingletonStream())
	{
	if(testresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	{
	testresult = matchresult;
	}
	else
	{
	testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	}
	else
	{
	testresult = testresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new System.Object[]{matchresult}));
	}
	return testresult;
	}
	}
	
	/// <summary>
	/// Reads the same IsCol2Native flag as IsItemStringNative, so one feature check gates both key
	/// types.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsItemNumericNative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return env.lookupVariable( SymbolCatalog.IsCol2Native );
	}
	
	/// <summary>
	/// Succeeds with the frame unchanged when AMHelper.isType reports VbNumericType for the key's
	/// type.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemNumericKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(! Zenletia.Kablok.Runtime.matcher.AMHelper.isType( SymbolCatalog.VbNumericType , exp, env, globals))
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	return cframe;
	}
	
	/// <summary>
	/// Requires functor CallType on Expression before the callee and the arguments are matched.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallType)) != null)
		{
		return MatchItemCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The first part must be the DotType callee, and the parts after it go through label 3 to
	/// MatchItemParamTail. An empty part list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		return MatchItemDot(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new System.Object[]{exp.cdr, env, globals}));
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Requires at least one part after the callee, and that part must be a ParamListType node.
	/// Whatever follows it goes through label 2 to MatchItemRest, so, unlike MatchDirListParamTail,
	/// extra parts are accepted here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemParamTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		return MatchItemParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[]{exp.cdr, env, globals}));
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Always succeeds, binding whatever parts remain, including none.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return BindItemRest(exp, exp, cframe, env, globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// Binds SymbolF to a SegmentAtom built from the remaining parts and Compound.nil. Example:
	// parts (ParamListType(k)) leave an empty rest, and F still gets a segment over Compound.nil.
	// Parts (ParamListType(k), p) bind F to a segment over (p).
	return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolF, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	
	/// <summary>
	/// Requires functor ParamListType and binds its single argument through BindItemKey.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)) != null)
		{
		return BindItemKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Binds IndexOrKey to the only argument. Example: Item(k) binds IndexOrKey = k, while Item()
	/// or Item(k, j) fail, so calls with several indexes are not rewritten by rule 1.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IndexOrKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		return cframe;
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Requires functor DotType on the callee.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null)
		{
		return MatchItemDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Unlike the two-operand binders, this one checks the member side. X is bound to the first
	/// operand, and exactly one operand must follow, which MatchItemName must accept. Example: (c,
	/// IdType(Item)) matches with X = c, while (c) or (c, d, e) fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	// X is added before the remaining operands are checked. If they fail, only the empty stream is
	// returned, and the frame holding X is not passed on.
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
	exp = exp.cdr;
	// Fails when no operand, or more than one, follows X.
	if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	// The member has to be an IdType naming VbRuntimeNames.Item.
	return MatchItemName(exp.car, cframe, env, globals);
	}
	
	/// <summary>
	/// Requires functor IdType on the member operand.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdType)) != null)
		{
		return MatchItemNameId(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Accepts exactly one part equalp VbRuntimeNames.Item and adds no bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemNameId(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car . equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Item)))
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	else
		{
		return cframe;
		}
	}
	
	/// <summary>
	/// Argument check for rule 0. Unlike the other Args methods, it binds the single argument to
	/// Expr, which ApplyRemove and RewriteRemove read.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
	if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
		cframe_1 = cframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		return cframe_1;
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Defines three variables in env before matching. CollectionType comes from GetCollectionType
	/// on the whole Expr, and IsSpecialCollectionMaps from the feature check on
	/// SwFeatureCollectionSpecMaps. ArgTargetType is Globals.FALSE when that feature is off. When
	/// it is on, ArgTargetType is StringType() if IsEqual finds the collection's
	/// InnerCollectionType equal to StringType(), and VariantType() otherwise.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRemove(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.CollectionType, env.lookupVariable( SymbolCatalog.GetCollectionType ).apply(env.lookupVariable( SymbolCatalog.Expr ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))).forceAllSolutions();
	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.IsSpecialCollectionMaps, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOn, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable( SymbolCatalog.SwFeatureCollectionSpecMaps ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))).forceAllSolutions();
	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ArgTargetType, (env.lookupVariable(SymbolCatalog.IsSpecialCollectionMaps).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (env.lookupVariable(SymbolCatalog.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.InnerCollectionType, env.lookupVariable(SymbolCatalog.CollectionType)).crossCons(env.lookupVariable( SymbolCatalog.StringType ).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable( SymbolCatalog.VariantType ).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals) : env.lookupVariable( SymbolCatalog.StringType ).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))))).forceAllSolutions();
	// All three variables are in env before the match, and RewriteRemoveCall reads ArgTargetType
	// when the native feature is off.
	return RewriteRemove(env, globals);
	}
	
	/// <summary>
	/// Matches Expr against CallType(DotType(X, Y), ParamListType(KeyIndex), Rest...) and hands the
	/// result to RewriteRemoveCall. The member in Y is not compared with a name, so any two-operand
	/// dot call with one single-argument parameter list qualifies.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteRemove(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exprb = env.lookupVariable(SymbolCatalog.Expr).getHead() ;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresultb = default( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframeb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
	// Only the first frame is adjoined, which makes X, Y, KeyIndex and Rest visible to the
	// rewrite.
	if((matchresultb = MatchRemoveCall(exprb, cframeb, env, globals)) != KStream.theEmptyStream)
		{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
		return RewriteRemoveCall(env, globals);
		}
	else
		{
		// Shapes that do not match return Compound.nil.
		matchresultb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}
	
	/// <summary>
	/// Normalises KeyIndex, then chooses between the native rewrite and a call to Remove with the
	/// key forced to ArgTargetType.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteRemoveCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// Uses setVariable on the KeyIndex binding that came from the match frame and replaces it with
	// GetDefaultPropsToScalar applied to it. Both branches below read only the replaced value.
	env.setVariable(SymbolCatalog.KeyIndex, env.lookupVariable( SymbolCatalog.GetDefaultPropsToScalar ).apply(env.lookupVariable( SymbolCatalog.KeyIndex ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)).forceAllSolutions();
	// Runs the SwFeatureCollectionToNative check again here instead of reading a stored flag. When
	// it is on, RewriteRemoveNative chooses by key type. When it is off, the result is
	// CallMarker(DotMarker(ArrowRes(X), IdMarker(Remove)), ForceType(ArgTargetType, KeyIndex)),
	// where ArgTargetType is Globals.FALSE if the special-maps feature was off.
	if(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOn, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable( SymbolCatalog.SwFeatureCollectionToNative ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		return RewriteRemoveNative(env, globals);
	else
		return env.lookupVariable( SymbolCatalog.CallMarker ).apply(env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound99 != null ? VbRuntimeNames.PendingCompound99 : (VbRuntimeNames.PendingCompound99 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Remove, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.ForceType ).apply(env.lookupVariable( SymbolCatalog.ArgTargetType ).crossCons(env.lookupVariable( SymbolCatalog.KeyIndex ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
	}
	
	/// <summary>
	/// Chooses the native call by the type of KeyIndex, taken with GetOnlyType. Numeric keys become
	/// CallMarker(DotMarker(ArrowRes(X), IdMarker(RemoveAt)),
	/// SimplifyArithmeticExpression(MinusOperator(ForceType(LongType(), KeyIndex),
	/// VbRuntimeNames.TextClipboardFormatId))). String keys become a Remove call with
	/// ForceType(StringType(), KeyIndex), and other keys go to RewriteRemoveByHelper. No flag
	/// filter applies, since RewriteRemoveCall has already checked the feature.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteRemoveNative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exprb = env.lookupVariable(SymbolCatalog.GetOnlyType).apply(env.lookupVariable( SymbolCatalog.KeyIndex ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() ;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresultb = default( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframeb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
	// The type test starts from PairFrame.nil and adds nothing, so the adjoined frame is empty. X
	// and KeyIndex still resolve from the environment adjoined in RewriteRemove.
	if((matchresultb = MatchRemoveNumericKey(exprb, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
		// Same index arithmetic as the numeric branch of RewriteItemIndex, with RemoveAt as the
		// member.
		return env.lookupVariable( SymbolCatalog.CallMarker ).apply(env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound98 != null ? VbRuntimeNames.PendingCompound98 : (VbRuntimeNames.PendingCompound98 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.RemoveAt, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.SimplifyArithmeticExpression ).apply(env.lookupVariable( SymbolCatalog.MinusOperator ).apply(env.lookupVariable( SymbolCatalog.ForceType ).apply(env.lookupVariable( SymbolCatalog.LongType ).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.KeyIndex ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.TextClipboardFormatId).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
		}
	else
		{
		// String test, reached only after the numeric test failed.
		matchresultb = MatchRemoveStringKey(exprb, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) ;
		if(matchresultb != KStream.theEmptyStream)
			{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
			// The member stays Remove and shares the cached PendingCompound99 list with the
			// non-native call in RewriteRemoveCall.
			return env.lookupVariable( SymbolCatalog.CallMarker ).apply(env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound99 != null ? VbRuntimeNames.PendingCompound99 : (VbRuntimeNames.PendingCompound99 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Remove, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.ForceType ).apply(env.lookupVariable( SymbolCatalog.StringType ).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.KeyIndex ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
			}
		else
			{
			// Neither type matched, so the helper call is used with an empty frame adjoined.
			matchresultb = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresultb . getHead());
			return RewriteRemoveByHelper(env, globals);
			}
		}
	}
	
	/// <summary>
	/// Invokes the ScConstructor from Helpers with the CollectionHelper list, as
	/// RewriteItemByHelper does. It then builds CallMarker(DotMarker(ArrowRes(X),
	/// IdMarker(RemoveItem)), ArrowRes(KeyIndex)) with the key left unconverted.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteRemoveByHelper(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScConstructor, env.lookupVariable(SymbolCatalog.Helpers)).apply((VbRuntimeNames.PendingCompound97 != null ? VbRuntimeNames.PendingCompound97 : (VbRuntimeNames.PendingCompound97 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.CollectionHelper, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).forceAllSolutions();
	return env.lookupVariable( SymbolCatalog.CallMarker ).apply(env.lookupVariable( SymbolCatalog.DotMarker ).apply(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.SymbolX ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.IdMarker ).apply((VbRuntimeNames.PendingCompound96 != null ? VbRuntimeNames.PendingCompound96 : (VbRuntimeNames.PendingCompound96 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.RemoveItem, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons(env.lookupVariable( SymbolCatalog.ArrowRes ).apply(env.lookupVariable( SymbolCatalog.KeyIndex ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals);
	}
	
	/// <summary>
	/// Type test for string keys: the frame is returned unchanged when AMHelper.isType reports
	/// VbStringType for expr.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveStringKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(! Zenletia.Kablok.Runtime.matcher.AMHelper.isType( SymbolCatalog.VbStringType , expr, env, globals))
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	return cframe;
	}
	
	/// <summary>
	/// Type test for numeric keys, which RewriteRemoveNative checks before the string test.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveNumericKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(! Zenletia.Kablok.Runtime.matcher.AMHelper.isType( SymbolCatalog.VbNumericType , expr, env, globals))
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	return cframe;
	}
	
	/// <summary>
	/// Requires functor CallType on Expr.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallType)) != null)
		{
		return MatchRemoveCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The callee must match MatchRemoveDot, and the parts after it go through label 1 to
	/// MatchRemoveParamTail. An empty part list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		// flatmap runs label 1 once for each frame the dot match produces.
		return MatchRemoveDot(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[]{exp.cdr, env, globals}));
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Requires a ParamListType part after the callee and passes any later parts through label 0 to
	/// MatchRemoveRest, in the same way as MatchItemParamTail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveParamTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		return MatchRemoveParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Always succeeds, binding the remaining parts, including none.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return BindRemoveRest(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Binds Rest to a SegmentAtom over the remaining parts; an empty remainder still produces a
	/// binding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemoveRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	
	/// <summary>
	/// Requires functor ParamListType and binds its single argument through BindRemoveKey.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)) != null)
		{
		return BindRemoveKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Binds KeyIndex to the only argument. An empty list or two arguments fail, so Remove calls
	/// with more than one key are not rewritten.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemoveKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.KeyIndex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		return cframe;
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Requires functor DotType on the callee.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null)
		{
		return BindRemoveDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Binds X and Y from exactly two operands. Unlike MatchItemDotParts, the member side is not
	/// compared with a name.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemoveDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	if(exp.Length() == 2)
		{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		exp = exp.cdr;
		return cframe;
		}
	else
		{
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Resumes a continuation created in this class. label selects the step, state holds the values
	/// captured when the GenericInternalFunction or GenericPromise was built, and arg is the value
	/// from the previous stream. Labels 9, 6, 3, 2, 1 and 0 treat arg as the frame from the
	/// previous match. Labels 8 and 7 rerun an identifier match, and labels 5 and 4 test a flag
	/// value.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
		switch (label) {
			case 9:
				// Label 9: arg is the frame from MatchDirListDot, and state holds the parts after
				// the callee, env and globals.
				ret = MatchDirListParamTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 8:
				// Labels 8 and 7 come from promises, so arg is not read; the frame captured in
				// state[1] is used instead.
				ret = MatchFixed3DIdDelayed((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			case 7:
				ret = MatchFixedSingleIdDelayed((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			case 6:
				ret = BindBorderAssignValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 5:
				// Labels 5 and 4 come from the key filters, and state[0] is the captured match
				// result. A non-FALSE flag value returns that result, while FALSE returns the
				// empty stream at once.
				if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
				ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 4:
				if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
				ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			case 3:
				// Labels 3 and 2 continue the rule 1 pattern; labels 1 and 0 below continue the
				// rule 0 pattern in the same way.
				ret = MatchItemParamTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 2:
				ret = MatchItemRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 1:
				ret = MatchRemoveParamTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 0:
				ret = MatchRemoveRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
		}
		// A label not listed in the switch leaves ret null.
		return ret;
	}
	
	/// <summary>
	/// Selects which rule apply runs; RewriteBorder creates closures with ids 3 and 4.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// Stores the rule id and passes env to the base closure; globals is accepted but not stored.
	/// </summary>
	public MappingRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
	{
		closureid = cid;
	}
	
	/// <summary>
	/// Runs the rule chosen by closureid against args. For rules 0, 1, 2 and 5, the Args method
	/// binds the single argument, and the Apply method receives the environment extended with that
	/// frame. Rules 3 and 4 build their trees from the X and Z bound in the environment captured
	/// when RewriteBorder created them. An id outside 0 to 5 leaves both matched and result null,
	/// so apply returns null without the fallback.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
		switch (closureid) {
			case 4:
				// Rules 3 and 4 take no arguments. An empty args list matches with an empty frame,
				// and any argument sets matched to the empty stream so the fallback runs.
				if((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// env here is the environment stored in the base closure when RewriteBorder
					// created this instance; adjoining the empty frame adds nothing to it.
					result = RewriteAppearanceAssign(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
				}
				else
				{
				matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 3:
				if((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = RewriteAppearanceGet(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
				}
				else
				{
				matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 5:
				// For rules 5, 2, 1 and 0, the Args method both checks the arity and produces the
				// frame, and the Apply method runs only when that succeeded.
				matched = MatchDirListArgs(args, env, globals);
				if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				result = ApplyDirList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
				}
				break;
			case 2:
				matched = MatchBorderArgs(args, env, globals);
				if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				result = ApplyBorder(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
				}
				break;
			case 1:
				matched = MatchItemArgs(args, env, globals);
				if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				result = ApplyItem(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
				}
				break;
			case 0:
				matched = MatchRemoveArgs(args, env, globals);
				if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
				result = ApplyRemove(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
				}
				break;
		}
		// Reached only when the argument or arity check failed. If exp is the CallXOperator
		// symbol, the result is the empty stream. Any other symbol atom is returned unchanged, and
		// any other value throws OutOfTheLanguageException carrying exp.
		if(matched == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			if(exp == SymbolCatalog.CallXOperator)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				result = exp;
			}
			else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}
		// When a rule's argument matched but its Rewrite found no shape, result is Compound.nil
		// rather than the empty stream, because matched already holds the argument frame.
		return result;
	}
	
	/// <summary>
	/// Makes a closure for the same rule bound to env. globals is passed as null, and the
	/// constructor does not read globals, so this has no effect within this class.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new MappingRuleClosure(closureid, env, null);
	}
	}
}
#pragma warning restore 0626

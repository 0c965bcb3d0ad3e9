/*
 * Corrects the types of one subroutine declaration and rebuilds it. BindArguments binds the
 * declaration's name and old type into a frame. CorrectTypes then defines a chain of environment
 * variables, picks a new return type, may report an unexposed type, corrects arguments and the
 * body, and reassembles the declaration between S1 and S2. UpdateTypeState and BindTypeVariables
 * are called from CorrectTypes and work on the same environment, temporarily changing shared
 * variables such as NewVarDecls and SymbDeclsToIgnore. ReduceConstantCondition turns an evaluated
 * condition into a constant result, or throws when it is still symbolic.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace TyperCorrector
{
	public partial class BooleanFormAtom:ClosureAtom
	{
		/// <summary>
		/// Expects exp to be a two-element list. The first element is bound to SymbName and the
		/// second to OldType, each added to cframe in that order, and the extended frame is the
		/// result. Any other length yields the empty stream instead of a frame, so nothing is
		/// bound.
		/// </summary>
		public Flowable BindArguments(Compound exp, Frame  cframe, Environment env, Globals globals)
		{
		if ((exp.Length()==2))
		{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbName, ((Flowable)exp.car)));
		// Advance to the tail so that exp.car becomes the second element.
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolCatalog.OldType, ((Flowable)exp.car)));
		exp = exp.cdr;
		return cframe;
		}
else
		{
		// Example: a one- or three-element exp ends here, with neither SymbName nor OldType bound.
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
}
		/// <summary>
		/// Builds the corrected declaration by defining variables in env one after another. Each
		/// step's result is forced with forceAllSolutions, so its effect happens before the next
		/// step reads it. The method starts with IsATypeChanged as FALSE and with empty segments
		/// for ArgNames and PrevMsgs. It matches OldType against the patterns (Dynamic (Args
		/// GivenArgs)) and (Static Obj) into SolvedArgs and StaticRetType, and looks up
		/// ExternalSourceReturnType for SymbName. Truth tests throughout compare a result's head
		/// with Globals.FALSE, so any other head counts as true.
		/// </summary>
		public Flowable CorrectTypes(Environment env, Globals globals)
		{
		((((Sexp)env.defineVariable(SymbolCatalog.IsATypeChanged, ((Flowable)Globals.FALSE))) as Flowable)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.ArgNames, ((Flowable)env.lookupVariable(SymbolCatalog.Segment).apply(((Compound) Compound.nil), null, globals)))) as Flowable)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.SolvedArgs, ((Flowable)MUtils.theexecuting( new Compound(((Sexp)SymbolCatalog.Dynamic),
		new Compound(((Sexp)SymbolCatalog.Args),
		new Compound(((Sexp)SymbolCatalog.GivenArgs),
		Compound.nil))), env.lookupVariable(SymbolCatalog.OldType))))) as Flowable)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.ExternalSourceReturnType, ((Flowable)env.lookupVariable(SymbolCatalog.GetExternalReturnType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Compound) Compound.nil)), null, globals)))) as Flowable)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.StaticRetType, ((Flowable)MUtils.theexecuting( new Compound(((Sexp)SymbolCatalog.Static),
		new Compound(((Sexp)SymbolCatalog.Obj),
		Compound.nil)), env.lookupVariable(SymbolCatalog.OldType))))) as Flowable)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.PrevMsgs, ((Flowable)env.lookupVariable(SymbolCatalog.Segment).apply(((Compound) Compound.nil), null, globals)))) as Flowable)).forceAllSolutions();
		// IsExposedFunction is FALSE unless IsExposureCandidate passes. ChangedType is then chosen
		// in this order. A shared module whose Modifiers lack AmpPrivate, or a declaration
		// implementing an external interface, gets Type, or AmpVariant when IsType is FALSE. A
		// Type equal to AmpVoid becomes a one-element segment of AmpVoid. With a null external
		// return type, RunQueryLoop runs when IsType holds and CanRunTypeQuery passes, and
		// EvaluateConditionalBranches runs otherwise. In every other case
		// ResolveExternalReturnType decides. ReportUnexposedType runs only for an exposed function
		// whose checked type is not exposed in ParentEnv.
		env.setVariable(SymbolCatalog.CurrentPmeName, env.lookupVariable(SymbolCatalog.SymbName)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.IsExposedFunction, ((Flowable)(((Flowable)IsExposureCandidate(env, globals).getHead()) == Globals.FALSE 
		? Globals.FALSE 
		: env.lookupVariable(SymbolCatalog.Eval).apply(((Flowable)env.lookupVariable(SymbolCatalog.TyperIsExposedType).apply(((Flowable)env.lookupVariable(SymbolCatalog.AmpType).apply(((Flowable)env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Compound) Compound.nil))), null, globals).crossCons(((Compound) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(((Compound) Compound.nil)))), null, globals))))) as Flowable)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.ImplementsExtInterface, ((Flowable)env.lookupVariable(SymbolCatalog.ImplementsExternalInterface).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(((Compound) Compound.nil))), null, globals)))) as Flowable)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.ChangedType, ((Flowable)(((Flowable)(((Flowable)env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Compound) Compound.nil)), null, globals).getHead()) != Globals.FALSE 
		? (((Flowable)env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPrivate).apply(((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(((Compound) Compound.nil))), null, globals).getHead()) != Globals.FALSE 
		? Globals.FALSE 
		: Globals.TRUE) 
		: Globals.FALSE)).getHead() != Globals.FALSE 
		? (((Flowable)env.lookupVariable(SymbolCatalog.IsType).getHead()) == Globals.FALSE 
		? env.lookupVariable(SymbolCatalog.AmpVariant).apply(((Compound) Compound.nil), null, globals) 
		: env.lookupVariable(SymbolCatalog.Type)) 
		: ((Flowable)env.lookupVariable(SymbolCatalog.ImplementsExtInterface).getHead()) != Globals.FALSE 
		? (((Flowable)env.lookupVariable(SymbolCatalog.IsType).getHead()) == Globals.FALSE 
		? env.lookupVariable(SymbolCatalog.AmpVariant).apply(((Compound) Compound.nil), null, globals) 
		: env.lookupVariable(SymbolCatalog.Type)) 
		: ((Flowable)(((Flowable)env.lookupVariable(SymbolCatalog.IsType).getHead()) == Globals.FALSE 
		? Globals.FALSE 
		: env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(env.lookupVariable(SymbolCatalog.AmpVoid).apply(((Compound) Compound.nil), null, globals).crossCons(((Compound) Compound.nil))), null, globals))).getHead() != Globals.FALSE 
		? env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AmpVoid).apply(((Compound) Compound.nil), null, globals).crossCons(((Compound) Compound.nil)), null, globals) 
		: ((Flowable)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.ExternalSourceReturnType).crossCons(((Compound) Compound.nil)), null, globals).getHead()) != Globals.FALSE 
		? (((Flowable)(((Flowable)env.lookupVariable(SymbolCatalog.IsType).getHead()) == Globals.FALSE 
		? Globals.FALSE 
		: CanRunTypeQuery(env, globals))).getHead() == Globals.FALSE 
		? (((Flowable)(Globals.TRUE as Flowable)).getHead() == Globals.FALSE 
		? Globals.FALSE 
		: EvaluateConditionalBranches(env, globals)) 
		: RunQueryLoop(env, globals)) 
		: ResolveExternalReturnType(env, globals))))) as Flowable)).forceAllSolutions();
		(((((Flowable)(((Flowable)env.lookupVariable(SymbolCatalog.IsExposedFunction).getHead()) != Globals.FALSE 
		? (((Flowable)env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsExposedType).apply(ResolveCheckedType(env, globals).crossCons(((Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(((Compound) Compound.nil))), null, globals).getHead()) != Globals.FALSE 
		? Globals.FALSE 
		: Globals.TRUE) 
		: Globals.FALSE)).getHead() == Globals.FALSE 
		? Globals.TRUE 
		: ReportUnexposedType(env, globals)) as Flowable)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.IsBody, ((Flowable)(((Flowable)env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Statements).crossCons(((Compound) Compound.nil)), null, globals).getHead()) != Globals.FALSE 
		? Globals.FALSE 
		: Globals.TRUE)))) as Flowable)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.ChangedArgs, env.lookupVariable(SymbolCatalog.Args))) as Flowable)).forceAllSolutions();
		(((((Flowable)(((Flowable)(((Flowable)env.lookupVariable(SymbolCatalog.ImplementsExtInterface).getHead()) != Globals.FALSE 
		? Globals.FALSE 
		: Globals.TRUE)).getHead() != Globals.FALSE 
		? ((Flowable)(((Flowable)env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Compound) Compound.nil)), null, globals).getHead()) != Globals.FALSE 
		? Globals.FALSE 
		: Globals.TRUE)).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[] { env, globals })) 
		: Globals.FALSE)).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] { env, globals })).getHead() == Globals.FALSE 
		? env.lookupVariable(SymbolCatalog.MapSegment).apply(new BooleanFormAtom(1, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(((Compound) Compound.nil))), null, globals) 
		: CorrectArgumentTypes(env, globals)) as Flowable)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.ChangedStatements, env.lookupVariable(SymbolCatalog.Statements))) as Flowable)).forceAllSolutions();
		(((((Flowable)(((Flowable)env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.ChangedStatements).crossCons(((Compound) Compound.nil)), null, globals).getHead()) != Globals.FALSE 
		? Globals.FALSE 
		: Globals.TRUE)).getHead() == Globals.FALSE 
		? Globals.TRUE 
		: UpdateTypeState(env, globals)) as Flowable)).forceAllSolutions();
		(((((Flowable)env.lookupVariable(SymbolCatalog.IsATypeChanged).getHead()) == Globals.FALSE 
		? Globals.TRUE 
		: BindTypeVariables(env, globals)) as Flowable)).forceAllSolutions();
		// ChangedArgs and ChangedStatements start as Args and Statements. UpdateTypeState runs
		// only for a non-empty body, and BindTypeVariables runs only if IsATypeChanged's head is
		// no longer FALSE. The result splices S1 and PrevMsgs, then adds one AmpSubDecl, then
		// splices S2. AmpSubDecl gets Attributes, IsRenames, Modifiers and ChangedType spliced in,
		// then SymbName and the AmpArgList of ChangedArgs. The elements of LabelStatements and
		// ChangedStatements follow.
		return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.PrevMsgs).crossAppend(env.lookupVariable(SymbolCatalog.AmpSubDecl).apply(env.lookupVariable(SymbolCatalog.Attributes).crossAppend(env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.ChangedType).crossAppend(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.AmpArgList).apply(env.lookupVariable(SymbolCatalog.ChangedArgs).crossAppend(((Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.LabelStatements).crossAppend(env.lookupVariable(SymbolCatalog.ChangedStatements).crossAppend(((Compound) Compound.nil))))))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(((Compound) Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Records the type change under ElementCompleteName, which is StringAppend of
		/// CurrentModuleNameLower, ComAtomTable.DotSeparator and SymbName. OldTypeDecl is OldType
		/// when IsType is FALSE and Type otherwise. It is stored with the qualified ChangedType,
		/// and Args is stored with ChangedArgs, in the type-corrector info.
		/// </summary>
		public Flowable BindTypeVariables(Environment env, Globals globals)
		{
		((((Sexp)env.defineVariable(SymbolCatalog.OldTypeDecl, ((Flowable)(((Flowable)env.lookupVariable(SymbolCatalog.IsType).getHead()) == Globals.FALSE 
		? env.lookupVariable(SymbolCatalog.OldType) 
		: env.lookupVariable(SymbolCatalog.Type))))) as Flowable)).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.ElementCompleteName, ((Flowable)env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Sexp)ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Compound) Compound.nil)))), null, globals)))) as Flowable)).forceAllSolutions();
		((env.lookupVariable(SymbolCatalog.PpinfoAddChangedTypeInTypeCorrectorInfo).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.OldTypeDecl).crossCons(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.ChangedType).crossAppend(((Compound) Compound.nil)), null, globals).crossCons(((Compound) Compound.nil)))), null, globals) as Flowable)).forceAllSolutions();
		((env.lookupVariable(SymbolCatalog.PpinfoAddChangedArgsInTypeCorrectorInfo).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.ChangedArgs).crossCons(((Compound) Compound.nil)))), null, globals) as Flowable)).forceAllSolutions();
		// Stores, under the same name, an AmpFunType built from the qualified ChangedType and
		// ChangedArgs. It comes with Type, or with AmpVariant when IsType is FALSE, and the
		// PpinfoPutType call's result is returned.
		return env.lookupVariable(SymbolCatalog.PpinfoPutType).apply(env.lookupVariable(SymbolCatalog.ElementCompleteName).crossCons(env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.ChangedType).crossAppend(((Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ChangedArgs).crossCons(((Compound) Compound.nil))), null, globals).crossCons((((Flowable)env.lookupVariable(SymbolCatalog.IsType).getHead()) == Globals.FALSE 
		? env.lookupVariable(SymbolCatalog.AmpVariant).apply(((Compound) Compound.nil), null, globals) 
		: env.lookupVariable(SymbolCatalog.Type)).crossCons(((Compound) Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Runs CorrectAst on the body while NewVarDecls and SymbDeclsToIgnore are temporarily
		/// changed. The steps work in pairs. NewVarDecls is saved to TmpNewVarDecls before it is
		/// emptied and put back afterwards, and AddSymbol of SymbName is matched by RemoveSymbol.
		/// The restoring steps run only if CorrectAst returns normally.
		/// </summary>
		public Flowable UpdateTypeState(Environment env, Globals globals)
		{
		((((Sexp)env.defineVariable(SymbolCatalog.TmpNewVarDecls, env.lookupVariable(SymbolCatalog.NewVarDecls))) as Flowable)).forceAllSolutions();
		// The body's correction begins with an empty NewVarDecls segment.
		env.setVariable(SymbolCatalog.NewVarDecls, env.lookupVariable(SymbolCatalog.Segment).apply(((Compound) Compound.nil), null, globals)).forceAllSolutions();
		// SymbDeclsToIgnore holds ArgNames, which CorrectTypes defined as an empty segment, while
		// the correction runs.
		env.setVariable(SymbolCatalog.SymbDeclsToIgnore, env.lookupVariable(SymbolCatalog.ArgNames)).forceAllSolutions();
		// SymbName is added before SubBodyVars is taken from FrameOf(SymbolWord), so that lookup
		// happens after the registration.
		env.lookupVariable(SymbolCatalog.AddSymbol).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Compound) Compound.nil)), null, globals).forceAllSolutions();
		((((Sexp)env.defineVariable(SymbolCatalog.SubBodyVars, env.lookupVariable(SymbolCatalog.FrameOf).apply(env.lookupVariable(SymbolCatalog.SymbolWord).crossCons(((Compound) Compound.nil)), null, globals))) as Flowable)).forceAllSolutions();
		// Only the first element of ChangedStatements, taken by SegmentFirst, goes to CorrectAst
		// together with SubBodyVars. Segment then wraps the corrected result as a single element.
		env.setVariable(SymbolCatalog.ChangedStatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.CorrectAst).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.ChangedStatements).crossCons(((Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SubBodyVars).crossCons(((Compound) Compound.nil))), null, globals).crossCons(((Compound) Compound.nil)), null, globals)).forceAllSolutions();
		// Reset to an empty segment rather than to a saved value, unlike NewVarDecls.
		env.setVariable(SymbolCatalog.SymbDeclsToIgnore, env.lookupVariable(SymbolCatalog.Segment).apply(((Compound) Compound.nil), null, globals)).forceAllSolutions();
		// Put back the value saved before the correction.
		env.setVariable(SymbolCatalog.NewVarDecls, env.lookupVariable(SymbolCatalog.TmpNewVarDecls)).forceAllSolutions();
		// Undoes AddSymbol, and its result becomes the method's result.
		return env.lookupVariable(SymbolCatalog.RemoveSymbol).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Compound) Compound.nil)), null, globals);
		}
		/// <summary>
		/// Returns arg unchanged unless it is exactly Globals.FALSE. For FALSE the result is
		/// SegmentIncludes(AmpPrivate(), Modifiers), passed on through internal function 25. A
		/// symbolic arg has no constant value and throws instead.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
		bool isSymbolic = ((Sexp)arg).symbolicP();
		if (isSymbolic)	
		{
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		// This is an identity comparison, so only the Globals.FALSE instance takes the first
		// branch. Any other non-symbolic object is returned as it is.
		bool isFalse = object.ReferenceEquals(arg, Globals.FALSE);
		if (isFalse)	
		{
		return env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPrivate).apply(((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(((Compound) Compound.nil))), null, globals).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { env, globals }));
		}
		else
		{
		// Example: Globals.TRUE, or any other non-symbolic value, is passed straight through as a
		// Flowable.
		return ((Flowable)arg);
		}
}
}
}

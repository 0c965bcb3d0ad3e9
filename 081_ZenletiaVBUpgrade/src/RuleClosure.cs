/*
 * Runs five rule closures, chosen by closureid, that each check the shape of their argument list,
 * bind the parts to symbols in a fresh frame and evaluate a body that builds output by calling
 * functions looked up in the environment. Ids 0 and 1 turn declaration parts into a SubDecl form
 * or, by Kind, a PropGet, PropLet or PropSet form. Id 2 builds an event-interface entry from an
 * Events value. Id 3 walks the parameters of a method and hands id 4, the per-parameter step, to
 * IterN. Ids 3 and 4 share NumParams, MethodSymbol and ParamsResult, which id 3 sets up before
 * IterN runs and reads back after it.
 */
using System;
using AtomConstants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh3_mtq.AtomConstants;
using SymbolNames = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh3_mtq.SymbolNames;

[Serializable]
public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Succeeds only for a one-element list: binds that element to MethodSymbol in a fresh frame
	/// and returns the frame, which apply then reads back with getHead. An empty list, or one with
	/// two or more elements, gives KStream.theEmptyStream, which apply treats as a failed bind.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.MethodSymbol, exp.car));
			return frame;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Body for id 3. Defines NumParams from MethodInfoGetNumParams applied to the bound method,
	/// starts LoopIndex at ZeroValue and ParamsResult as an empty Segment, then calls IterN with
	/// NumParams and a new id-4 closure. Each step is followed by forceAllSolutions, and
	/// ParamsResult is read only after the IterN call has been forced, so the value returned holds
	/// whatever the id-4 steps stored there.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSetupClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env.defineVariable(SymbolNames.NumParams, env.lookupVariable(SymbolNames.MethodInfoGetNumParams).apply(env.lookupVariable(SymbolNames.MethodSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
		env.defineVariable(SymbolNames.LoopIndex, AtomConstants.ZeroValue).forceAllSolutions();
		env.defineVariable(SymbolNames.ParamsResult, env.lookupVariable(SymbolNames.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
		// The id-4 closure is built over env, this body's environment, not over the closure's own
		// outer one; that is how it sees MethodSymbol, NumParams and ParamsResult.
		env.lookupVariable(SymbolNames.IterN).apply(env.lookupVariable(SymbolNames.NumParams).crossCons(new RuleClosure(4, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolNames.ParamsResult);
	}
	
	/// <summary>
	/// Same one-element check as BindFirstArgument, binding the element to LoopIndex; because apply
	/// adjoins this frame to the id-4 closure's environment, it shadows the LoopIndex that
	/// RunSetupClauses defined as ZeroValue.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.LoopIndex, exp.car));
			return frame;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return ExecuteBranch(env, globals);
	}
	
	/// <summary>
	/// Per-parameter step. Looks up the parameter at position NumParams - LoopIndex - 1, so with
	/// NumParams 3 the indices 0, 1 and 2 select parameters 2, 1 and 0. It then builds one argument
	/// entry and stores ConsSegment(entry, ParamsResult) into ParamsResult with setVariable, aiming
	/// at the binding RunSetupClauses defined and later returns rather than defining a new one
	/// here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env.defineVariable(SymbolNames.ParamSymbol, env.lookupVariable(SymbolNames.MethodInfoGetParam).apply(env.lookupVariable(SymbolNames.MethodSymbol).crossCons(env.lookupVariable(SymbolNames.Minus).apply(env.lookupVariable(SymbolNames.NumParams).crossCons(env.lookupVariable(SymbolNames.LoopIndex).crossCons(AtomConstants.OneValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom targetSymbol = SymbolNames.ParamsResult;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable consSegment = env.lookupVariable(SymbolNames.ConsSegment);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable isParamArray;
		// ParamInfoIsParamArray is compared with zero: a zero flag makes isParamArray FALSE, any
		// other value makes it TRUE.
		if (env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.ParamInfoIsParamArray).apply(env.lookupVariable(SymbolNames.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(AtomConstants.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			isParamArray = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
			isParamArray = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		// A param-array parameter becomes ArgParamArray applied to the parameter's name; any other
		// goes through ExecuteAlternative. The chosen entry is placed in front of the current
		// ParamsResult, and the value of setVariable is what the closure returns.
		return targetEnv.setVariable(targetSymbol, consSegment.apply(((isParamArray.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?ExecuteAlternative(env, globals):env.lookupVariable(SymbolNames.ArgParamArray).apply(env.lookupVariable(SymbolNames.ParamInfoGetName).apply(env.lookupVariable(SymbolNames.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).crossCons(env.lookupVariable(SymbolNames.ParamsResult).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
	}
	
	/// <summary>
	/// Builds the entry for an ordinary parameter and defines it as ArgsResult: ArgMarker applied
	/// to an OptionalArg marker when the optional flag is nonzero, a ByValArg marker when the
	/// by-ref flag is zero, then the type from ElemDescToKtype and the parameter name. For example
	/// a required by-value parameter gives ArgMarker(ByValArg, type, name), and an optional by-ref
	/// one gives ArgMarker(OptionalArg, type, name). The in, out and pointer flags are then set on
	/// ArgsResult, which is returned.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom targetSymbol = SymbolNames.ArgsResult;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable argMarker = env.lookupVariable(SymbolNames.ArgMarker);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable isOptional;
		if (env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.ParamInfoIsOptional).apply(env.lookupVariable(SymbolNames.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(AtomConstants.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			isOptional = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
			isOptional = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		// An empty Segment stands in for the OptionalArg marker when the optional flag is zero.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable optionalPart = (isOptional.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolNames.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals):env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.OptionalArg).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable isByRef;
		if (env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.ParamInfoIsByRef).apply(env.lookupVariable(SymbolNames.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(AtomConstants.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			isByRef = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else
			isByRef = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		targetEnv.defineVariable(targetSymbol, argMarker.apply(optionalPart.crossAppend(((isByRef.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.ByValArg).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals):env.lookupVariable(SymbolNames.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(env.lookupVariable(SymbolNames.ElemDescToKtype).apply(env.lookupVariable(SymbolNames.ParamInfoGetParamType).apply(env.lookupVariable(SymbolNames.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.ParamInfoGetName).apply(env.lookupVariable(SymbolNames.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
		// These three steps test GreaterThan(flag, 0) rather than comparing with zero, so a
		// negative flag counts as not set here, while the param-array, optional and by-ref tests
		// above treat any nonzero flag as set. Each hands SetIsInParam, SetIsOutParam or
		// SetIsPtrParam and ArgsResult to MUtils.the_sexecuting and applies the result to that
		// comparison; the ArgsResult returned afterwards is the same looked-up value.
		Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.SetIsInParam, env.lookupVariable(SymbolNames.ArgsResult)).apply(env.lookupVariable(SymbolNames.GreaterThan).apply(env.lookupVariable(SymbolNames.ParamInfoIsInParam).apply(env.lookupVariable(SymbolNames.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(AtomConstants.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
		Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.SetIsOutParam, env.lookupVariable(SymbolNames.ArgsResult)).apply(env.lookupVariable(SymbolNames.GreaterThan).apply(env.lookupVariable(SymbolNames.ParamInfoIsOutParam).apply(env.lookupVariable(SymbolNames.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(AtomConstants.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
		Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.SetIsPtrParam, env.lookupVariable(SymbolNames.ArgsResult)).apply(env.lookupVariable(SymbolNames.GreaterThan).apply(env.lookupVariable(SymbolNames.ParamInfoIsPtrParam).apply(env.lookupVariable(SymbolNames.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(AtomConstants.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolNames.ArgsResult);
	}
	
	/// <summary>
	/// One-element check that binds the element to Events.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Events, exp.car));
			return frame;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Gives an empty Segment when Events equals zero or when InterfaceInfoGetNumMethods(Events) is
	/// not greater than zero. Otherwise it gives a one-item Segment holding EventInterfaceInfo
	/// applied to CurrentLibraryName, the StringAppend of CurrentLibraryName,
	/// AtomConstants.DotString and the interface's class name, and
	/// InterfaceInfoGetOriginalClassName(Events).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return (env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.Events).crossCons(AtomConstants.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((env.lookupVariable(SymbolNames.GreaterThan).apply(env.lookupVariable(SymbolNames.InterfaceInfoGetNumMethods).apply(env.lookupVariable(SymbolNames.Events).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(AtomConstants.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolNames.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals):env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.EventInterfaceInfo).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(AtomConstants.DotString.crossCons(env.lookupVariable(SymbolNames.InterfaceInfoGetClassName).apply(env.lookupVariable(SymbolNames.Events).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolNames.InterfaceInfoGetOriginalClassName).apply(env.lookupVariable(SymbolNames.Events).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)):env.lookupVariable(SymbolNames.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
	}
	
	/// <summary>
	/// Binds the first six elements, in order, to Kind, Renames, Modifiers, Type, Name and Params,
	/// returning the empty stream as soon as the list runs out, so fewer than six elements never
	/// match. Whatever follows the sixth element, including nothing, is bound as one segment to
	/// LastParam: a list of eight leaves its last two there, a list of six leaves LastParam empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		bool isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!(isEmpty))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Kind, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!(isEmpty))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Renames, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!(isEmpty))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Modifiers, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!(isEmpty))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Type, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!(isEmpty))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Name, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		isEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!(isEmpty))
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Params, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return AddSegmentBinding(exp, exp, frame, env, globals);
	}
	
	/// <summary>
	/// The SegmentAtom runs from exp to Compound.nil, so it covers the whole remaining tail of the
	/// argument list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.LastParam, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	
	/// <summary>
	/// Chooses the output by Kind: GetKeyword gives PropGet, LetKeyword gives PropLet, SetKeyword
	/// gives PropSet, and any other Kind gives Globals.FALSE. Each form gets, in order, a RenamesTo
	/// item when Renames differs from AtomConstants.EmptyString, then Modifiers, Type, Name and an
	/// ArgList. For Let and Set the ArgList receives Params followed by LastParam; for Get it
	/// receives Params alone, so LastParam is left out.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOption(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return (env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.Kind).crossCons(AtomConstants.GetKeyword.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.Kind).crossCons(AtomConstants.LetKeyword.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.Kind).crossCons(AtomConstants.SetKeyword.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(SymbolNames.PropSet).apply(((env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.Renames).crossCons(AtomConstants.EmptyString.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.RenamesTo).apply(env.lookupVariable(SymbolNames.Renames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals):env.lookupVariable(SymbolNames.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(env.lookupVariable(SymbolNames.Modifiers).crossAppend(env.lookupVariable(SymbolNames.Type).crossCons(env.lookupVariable(SymbolNames.Name).crossCons(env.lookupVariable(SymbolNames.ArgList).apply(env.lookupVariable(SymbolNames.Params).crossAppend(env.lookupVariable(SymbolNames.LastParam).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)):env.lookupVariable(SymbolNames.PropLet).apply(((env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.Renames).crossCons(AtomConstants.EmptyString.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.RenamesTo).apply(env.lookupVariable(SymbolNames.Renames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals):env.lookupVariable(SymbolNames.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(env.lookupVariable(SymbolNames.Modifiers).crossAppend(env.lookupVariable(SymbolNames.Type).crossCons(env.lookupVariable(SymbolNames.Name).crossCons(env.lookupVariable(SymbolNames.ArgList).apply(env.lookupVariable(SymbolNames.Params).crossAppend(env.lookupVariable(SymbolNames.LastParam).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)):env.lookupVariable(SymbolNames.PropGet).apply(((env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.Renames).crossCons(AtomConstants.EmptyString.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.RenamesTo).apply(env.lookupVariable(SymbolNames.Renames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals):env.lookupVariable(SymbolNames.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(env.lookupVariable(SymbolNames.Modifiers).crossAppend(env.lookupVariable(SymbolNames.Type).crossCons(env.lookupVariable(SymbolNames.Name).crossCons(env.lookupVariable(SymbolNames.ArgList).apply(env.lookupVariable(SymbolNames.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
	}
	
	/// <summary>
	/// Unlike BindSixArguments this needs exactly five elements (Length() == 5), bound to Renames,
	/// Modifiers, Type, Name and Args; four or six elements give the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp.Length() == 5)
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Renames, exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Modifiers, exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Type, exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Name, exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Args, exp.car));
			exp = exp.cdr;
			return frame;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Builds a SubDecl form whose first item is the RenamesTo segment, empty when Renames equals
	/// EmptyString, followed by Modifiers, Type, Name and ArgList(Args); no Kind check is made
	/// here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCommit(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolNames.SubDecl).apply(((env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.Renames).crossCons(AtomConstants.EmptyString.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.RenamesTo).apply(env.lookupVariable(SymbolNames.Renames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals):env.lookupVariable(SymbolNames.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons(env.lookupVariable(SymbolNames.Modifiers).crossAppend(env.lookupVariable(SymbolNames.Type).crossCons(env.lookupVariable(SymbolNames.Name).crossCons(env.lookupVariable(SymbolNames.ArgList).apply(env.lookupVariable(SymbolNames.Args).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
	}
	
	
	/// <summary>
	/// Continuation for id 1 when apply gets CallXOperator: apply flatmaps the bound frames through
	/// a GenericInternalFunction with label 0 and globals in state[0], and each frame arrives as
	/// arg's head. The frame is adjoined to the closure's environment, passed through the static
	/// InternalFunction.addjoinresult, and ResolveOption runs on it. Other labels return null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		switch(label)
		{
		case 0:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			return ResolveOption(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
		}
		return null;
	}
	
	
	/// <summary>
	/// Selects which rule apply runs (0 to 4); getcopy carries it into the copy.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only env, passed to the base class, and the id are kept; globals is not stored.
	/// </summary>
	public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		: base(env)
	{
		closureid = cid;
	}
	
	/// <summary>
	/// Each case binds args into a frame and, on success, runs its body in the closure's
	/// environment extended with that frame. Only id 1 treats exp == CallXOperator specially,
	/// deferring its body through flatmap and call. On a failed bind the result depends on exp:
	/// CallXOperator gives the empty stream, any other SymbolAtom is returned as is, and anything
	/// else raises OutOfTheLanguageException. An id outside 0 to 4 leaves v and result null, so
	/// null is returned.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
		switch (closureid)
		{
			case 4:
				v = BindSecondArgument(args, env, globals);
				if (v != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = EvaluateBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead()), globals);
				}
				break;
			case 3:
				v = BindFirstArgument(args, env, globals);
				if (v != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = RunSetupClauses(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead()), globals);
				}
				break;
			case 2:
				v = BindThirdArgument(args, env, globals);
				if (v != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = SelectClause(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead()), globals);
				}
				break;
			case 1:
				v = BindSixArguments(args, env, globals);
				if (v != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != SymbolNames.CallXOperator)
					{
						result = ResolveOption(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead()), globals);
					}
					else
					{
						result = v.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
					}
				}
				break;
			case 0:
				v = BindFiveArguments(args, env, globals);
				if (v != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = ExecuteCommit(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)v.getHead()), globals);
				}
				break;
		}
		if (v == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			if (exp == SymbolNames.CallXOperator)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}
	
	/// <summary>
	/// Rebuilds the closure over another environment with the same id; globals is passed as null,
	/// which the constructor does not keep.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new RuleClosure(this.closureid, env, null);
	}
}

/*
 * Translates one procedure argument during an upgrade by running matching and rule code over a
 * Kablok environment, with closureid choosing what apply does. Closure 1 matches a single
 * ArgMarker-wrapped argument and copies its flags, type, name and by-value setting into the
 * environment. Closure 0 renames the argument and, when IsByval is empty, marks it by-value and
 * records it in ModifiedArgs. Closure 2 builds the translated argument object in EvaluateBody,
 * which reads ArgName, IsByval and IsDefaultValue without defining them, so these must already be
 * reachable from its environment. Matching is done by chains of small methods that each return a
 * Frame of bindings for a match or KStream.theEmptyStream for none. Where a step can yield several
 * frames, flatmap with a GenericInternalFunction calls back into call, and the label picks the
 * next step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq 
{
    using System;
    using System.Data;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// A closure whose behaviour in apply is chosen by closureid; getcopy keeps that id, so a copy
    /// built over another environment runs the same branch.
    /// </summary>
    [Serializable()]
    public class AmbClosure : ClosureAtom
    {
		/// <summary>
		/// Selects the branch in apply: 0 runs InstallRuleDefinitions, 1 matches the argument and
		/// runs RegisterMatchRules, and 2 runs EvaluateBody. Any other value leaves both switch
		/// variables null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		  
		/// <summary>
		/// Only the environment goes to the base class; globals is not stored, which is why getcopy
		/// can pass null for it.
		/// </summary>
		public AmbClosure(int cid, Environment env, Globals globals) : base(env)
		{
					 
			closureid = cid;
		}
		 
		 

/// <summary>
/// Returns the branch result. When the arguments do not fit, exp chooses the fallback: the empty
/// stream for CallxOperator, exp itself when it is a SymbolAtom, and OutOfTheLanguageException for
/// anything else.
/// </summary>
public override  Flowable apply(Compound args, Flowable exp, Globals globals) 
			{
			Flowable result = null;
			// Set to theEmptyStream when args do not fit; that value, not null, is what triggers
			// the fallback after the switch.
			Flowable formargsresult = null;

			
			switch (closureid) {
				
				// Closure 2 takes no arguments: an empty list runs EvaluateBody in env adjoined
				// with the empty frame, and any other list counts as a mismatch.
				case 2:  if (args == Compound.nil) 
					{
					formargsresult = PairFrame.nil;
					result = EvaluateBody( env.adjoin((Frame)formargsresult.getHead())
							, globals);
					}
					else
					{
						formargsresult = KStream.theEmptyStream;
					}
					break;
				
				// MatchPatternRoot succeeds only for a single ArgMarker form, and each frame it
				// yields binds Argument and Rest.
				case 1: formargsresult = MatchPatternRoot(args, env, globals);
					if( formargsresult != KStream.theEmptyStream ) 
						{
						// A normal call uses only the first matching frame. For CallxOperator
						// every frame goes through RegisterMatchRules by call label 1, and that
						// stream is returned at once, so the fallback is skipped.
						if( exp != MigrationSymbols.CallxOperator )
							{
							result =  
							RegisterMatchRules( 
							env.adjoin((Frame)formargsresult.getHead())
							, globals);
							}
						else 
							{
							     return formargsresult.flatmap(new GenericInternalFunction(this,  1, new object[] { globals }));
							}
						}
				// A failed match leaves formargsresult as the empty stream, and control falls
				// through to the fallback below.
				break;
				// Mirrors closure 2, but runs InstallRuleDefinitions instead of EvaluateBody.
				case 0:  if (args == Compound.nil) 
					{
					formargsresult = PairFrame.nil;
					result = InstallRuleDefinitions( env.adjoin((Frame)formargsresult.getHead())
							, globals);
					}
					else
					{
						formargsresult = KStream.theEmptyStream;
					}
					break;
				}
			if( formargsresult == KStream.theEmptyStream )
				{
				// A CallxOperator call treats a mismatch as zero solutions; other calls keep a
				// symbol unevaluated and reject any other expression.
				if (exp == MigrationSymbols.CallxOperator)
				{
				result = KStream.theEmptyStream;
				}
				else if( exp is SymbolAtom )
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
			
		/// <summary>
		/// Rebinds the same closureid to a new environment; globals is null because the constructor
		/// ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) 
			{
			return new AmbClosure(closureid, env, null);
			}


/// <summary>
/// Continuation dispatcher: flatmap calls it once per frame or solution, passing the label and
/// state array the GenericInternalFunction was built with. Labels 0, 4, 5 and 6 resume a match with
/// state {expression or remaining list, env, globals}. Labels 2 and 3 keep or drop a candidate
/// frame by one predicate solution, and label 1 finishes closure 1. An unknown label returns null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) 
  { 

    Flowable result = null;
		

		switch(label) 
			{
						
		// From ExpandAndFlatmap: binds XKeyword to the whole matched expression in the frame.
		case  6: 
				return BindExpressionOnly(
							(Sexp)(state[0])
							, (Frame)(arg)
							, (Environment)(state[1])
							, (Globals)(state[2])
							);

		// From MatchRemainingArguments: exactly one operand must remain after the callee, and it
		// is bound as Val.
		case  5: 
				return MatchSingleArgument(
							(Compound)(state[0])
							, (Frame)(arg)
							, (Environment)(state[1])
							, (Globals)(state[2])
							);

		// From MatchRemainingSecond: exactly one right operand must remain, and it must be an Id
		// of FromOADateName.
		case  4: 
				return MatchOptionalTail(
							(Compound)(state[0])
							, (Frame)(arg)
							, (Environment)(state[1])
							, (Globals)(state[2])
							);

		// From FilterMatchResult when the predicate yields several solutions: each non-FALSE
		// solution returns the candidate frame in state[0], so the frame appears once per true
		// solution.
		case  3: 
				if( arg != Globals.FALSE )
				{
						return (Flowable)state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}

		// Same as label 3, but reached from FilterPatternResult.
		case  2: 
				if( arg != Globals.FALSE )
				{
						return (Flowable)state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}

		// From apply closure 1 under CallxOperator: the frame's head is adjoined to the closure
		// environment and then registered. The adjoined environment is also left in the static
		// InternalFunction.addjoinresult.
		case  1: 
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				return 
					RegisterMatchRules( 
					InternalFunction.addjoinresult
					, (Globals)(state[0])
					);

  		// From MatchPatternElement: binds Argument to the whole ArgMarker expression.
  		case 0: 
				return BindPatternMatch(
							(Sexp)(state[0])
							, (Frame)(arg)
							, (Environment)(state[1])
							, (Globals)(state[2])
							);
			}
		return result;
		}


/// <summary>
/// Builds the translated argument and returns it as Result. Each step is a rule-language call whose
/// stream is forced with forceAllSolutions, so its effect on the environment and shared tables
/// happens now and in this order. Truth tests compare a result's head with Globals.FALSE, and
/// Globals.TRUE stands in as a no-op branch. The first step asks the SymbolTableStore whether the
/// module and sub names joined with DotAtom, plus ArgName, were changed to by-value; if so,
/// MakeByval is applied.
/// </summary>
public Flowable EvaluateBody(Environment env, Globals globals)
{
	 (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.IsArgumentChangedToByval, env.lookupVariable(MigrationSymbols.SymbolTableStore))
			.apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.CurrentSubName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil)), null, globals)
			.getHead()
		== Globals.FALSE 
		? Globals.TRUE
		: env.lookupVariable(MigrationSymbols.MakeByval).apply(Compound.nil, null, globals))
			.forceAllSolutions();
		  // TypeKeyword must come from GetArgType before the next steps, because
		  // BindAndSolveVariables and both type tests read it. If IsDefaultValue equals a segment
		  // of EmptyType's value, BindAndSolveVariables replaces it with a default for the type.
		  env.setVariable( MigrationSymbols.TypeKeyword
			, env.lookupVariable(MigrationSymbols.GetArgType).apply(Compound.nil, null, globals))
			.forceAllSolutions();
		 (env.lookupVariable(MigrationSymbols.IsEqual)
			.apply(env.lookupVariable(MigrationSymbols.IsDefaultValue).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.EmptyType).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
			.getHead()
		== Globals.FALSE 
		? Globals.TRUE
		: BindAndSolveVariables(env, globals))
			.forceAllSolutions();
		 // StartVariable with ArgName pairs with EndEntity at the end of the method, so
		 // ReportManager gets both calls around this argument. Next, a VbUserType type is passed
		 // to ChangeToInterface with TRUE, and a VbFixlenStringType type is replaced by
		 // StringType's value.
		 Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.StartVariable, env.lookupVariable(MigrationSymbols.ReportManager)).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil), null, globals)
			.forceAllSolutions();
		 (TestSecondPatternMatch(env, globals).getHead()
		!= Globals.FALSE 
		? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ChangeToInterface, env.lookupVariable(MigrationSymbols.TypeKeyword)).apply(AtomTable.CachedCompound04 ?? (AtomTable.CachedCompound04 = new Compound((Sexp)Globals.TRUE, Compound.nil)), null, globals)
		: Compound.nil)
			.forceAllSolutions();
		 (TestFirstPatternMatch(env, globals).getHead()
		== Globals.FALSE 
		? Globals.TRUE
		: env.setVariable(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.StringType).apply(Compound.nil, null, globals)))
			.forceAllSolutions();
		  // The type goes through AddEmptyRangesToArray, keyed by module, sub and ArgName joined
		  // with DotAtom. RenamedName is then defined by RenameIfNecessary on the RenamingTable,
		  // with the name wrapped by IdType and FALSE as the second argument.
		  env.setVariable( MigrationSymbols.TypeKeyword
			, env.lookupVariable(MigrationSymbols.AddEmptyRangesToArray).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.CurrentSubName).crossCons(((Sexp)AtomTable.DotAtom).crossCons(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil)), null, globals))
			.forceAllSolutions();
		 ((Sexp)env.defineVariable( MigrationSymbols.RenamedName
				, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.RenameIfNecessary, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.IdType).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil), null, globals).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)), null, globals)))
			.forceAllSolutions();
		  // ConsSegment prepends ArgName to DeclaredVars, and the SymbolTableStore is notified of
		  // the name with its type passed through ReduceTypeDots. When IsDefaultValue is not
		  // empty, a Bag of sub name and ArgName joined by UnderscoreAtom, the type, and the first
		  // default value is unioned into DefaultOptionalArgsValues.
		  env.setVariable( MigrationSymbols.DeclaredVars
			, env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(env.lookupVariable(MigrationSymbols.DeclaredVars).crossCons(Compound.nil)), null, globals))
			.forceAllSolutions();
		 Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.NotifyDeclaredVar, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(env.lookupVariable(MigrationSymbols.ReduceTypeDots).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
			.forceAllSolutions();
		 (env.lookupVariable(MigrationSymbols.IsEmptySegment).apply(env.lookupVariable(MigrationSymbols.IsDefaultValue).crossCons(Compound.nil), null, globals).getHead()
		!= Globals.FALSE 
		? Globals.TRUE
		: env.setVariable( MigrationSymbols.DefaultOptionalArgsValues
			, env.lookupVariable(MigrationSymbols.SegmentUnion).apply(env.lookupVariable(MigrationSymbols.DefaultOptionalArgsValues).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Bag).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentSubName).crossCons(((Sexp)AtomTable.UnderscoreAtom).crossCons(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.SegmentFirst).apply(env.lookupVariable(MigrationSymbols.IsDefaultValue).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)))
			.forceAllSolutions();
		  // UpgradingOptionalArgument is TRUE only while DefaultValueResult is computed and is
		  // reset right after, so only code called in between sees TRUE. A non-empty
		  // IsDefaultValue goes through PrepareSegmentBindings, and an empty one goes through
		  // EvaluateIfOrFallback for the type's own default.
		  env.setVariable( MigrationSymbols.UpgradingOptionalArgument
			, Globals.TRUE)
			.forceAllSolutions();
		 ((Sexp)env.defineVariable( MigrationSymbols.DefaultValueResult
				, env.lookupVariable(MigrationSymbols.IsEmptySegment).apply(env.lookupVariable(MigrationSymbols.IsDefaultValue).crossCons(Compound.nil), null, globals).getHead()
		== Globals.FALSE 
		? PrepareSegmentBindings(env, globals)
		: EvaluateIfOrFallback(env, globals)))
			.forceAllSolutions();
		  // VbArgOptional builds Result from four inputs: whether IsByval is empty, ToRes of the
		  // type, the local-variable rename of RenamedName, and the elements of
		  // DefaultValueResult. Those elements are spliced in with crossAppend instead of nested
		  // as one list.
		  env.setVariable( MigrationSymbols.UpgradingOptionalArgument
			, Globals.FALSE)
			.forceAllSolutions();
		 ((Sexp)env.defineVariable( MigrationSymbols.Result
				, env.lookupVariable(MigrationSymbols.VbArgOptional).apply(env.lookupVariable(MigrationSymbols.IsEmptySegment).apply(env.lookupVariable(MigrationSymbols.IsByval).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ToRes).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.RenamesLocalVar, env.lookupVariable(MigrationSymbols.SymbolTableStore)).apply(env.lookupVariable(MigrationSymbols.RenamedName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.DefaultValueResult).crossAppend(Compound.nil)))), null, globals)))
			.forceAllSolutions();
		 // Records the original type on Result. The next calls record IsOutparam and whether a VB6
		 // default existed, which is TRUE exactly when IsDefaultValue is not empty.
		 Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetOriginalType, env.lookupVariable(MigrationSymbols.Result)).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil), null, globals)
			.forceAllSolutions();
		 Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetIsOutArg, env.lookupVariable(MigrationSymbols.Result)).apply(env.lookupVariable(MigrationSymbols.IsOutparam).crossCons(Compound.nil), null, globals)
			.forceAllSolutions();
		 Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetDefaultValueFromVb6, env.lookupVariable(MigrationSymbols.Result)).apply(((Flowable)(env.lookupVariable(MigrationSymbols.IsEmptySegment).apply(env.lookupVariable(MigrationSymbols.IsDefaultValue).crossCons(Compound.nil), null, globals).getHead()
		!= Globals.FALSE 
		? Globals.FALSE
		: Globals.TRUE)).crossCons(Compound.nil), null, globals)
			.forceAllSolutions();
		 // Closes the report entity opened by StartVariable before the result is returned.
		 Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.EndEntity, env.lookupVariable(MigrationSymbols.ReportManager)).apply(Compound.nil, null, globals)
			.forceAllSolutions();
		 return env.lookupVariable(MigrationSymbols.Result);
}

	
/// <summary>
/// Extends the matched frame with XKeyword bound to the whole expression; the returned Frame serves
/// as the single solution.
/// </summary>
public Flowable BindExpressionOnly(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(MigrationSymbols.XKeyword
				, (Flowable)(exp)));
				return cframe;
	}

/// <summary>
/// Matches exp against (Funcall (Dot (Id DateTimeName) (Id FromOADateName)) v) and binds Val to v.
/// It then adds XKeyword bound to exp in each resulting frame, or returns the empty stream when the
/// shape does not match.
/// </summary>
public Flowable ExpandAndFlatmap(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	Flowable result = null;
	result = 
		MatchCompoundHead(exp, cframe, env, globals);
	return result
		.flatmap(new GenericInternalFunction(this,  6, 
		new object[] { exp, env, globals }));
	}


/// <summary>
/// A non-null result from WfeHelper.wfeFunctorCheckExpression for Funcall is used as a Compound
/// whose cdr holds the operands; null means no match.
/// </summary>
public Flowable MatchCompoundHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Funcall)) != null )
		{
		return MatchRemainingArguments(((Compound)(exp)).cdr
				, cframe
				, env
				, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// The callee must match the Dot form, and label 5 then checks what follows it. An empty operand
/// list fails.
/// </summary>
public Flowable MatchRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if( exp != Compound.nil )
		{
		return MatchSecondHead(exp.car, 
		cframe, env, globals)
		.flatmap(new GenericInternalFunction(this,  5, 
		new object[] { exp.cdr, env, globals }));
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Accepts exactly one element, because the test rejects nil and any list with a second element.
/// For (v) it returns the frame with Val bound to v.
/// </summary>
public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
		cframe = cframe.addBinding(new Binding(MigrationSymbols.Val
				, (Flowable)(exp.car)));
				return cframe;
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// The callee must be a Dot form, whose operands go on to MatchRemainingSecond.
/// </summary>
public Flowable MatchSecondHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotKeyword)) != null )
		{
		return MatchRemainingSecond(((Compound)(exp)).cdr
				, cframe
				, env
				, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// The left operand must be an Id of DateTimeName; label 4 then requires exactly one right operand.
/// </summary>
public Flowable MatchRemainingSecond(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if( exp != Compound.nil )
		{
		return MatchKeywordHead(exp.car, 
		cframe, env, globals)
		.flatmap(new GenericInternalFunction(this,  4, 
		new object[] { exp.cdr, env, globals }));
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Exactly one right operand must remain, and MatchOptionalHead checks that it is an Id form.
/// </summary>
public Flowable MatchOptionalTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
		return MatchOptionalHead(exp.car, 
		cframe, env, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

public Flowable MatchOptionalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdKeyword)) != null )
		{
		return MatchKeywordTail(((Compound)(exp)).cdr
				, cframe
				, env
				, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Succeeds with the frame unchanged only for a one-element list whose element equals
/// AtomTable.FromOADateName under equalp; no binding is added.
/// </summary>
public Flowable MatchKeywordTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(AtomTable.FromOADateName)))
		{
		return cframe;
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

public Flowable MatchKeywordHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdKeyword)) != null )
		{
		return MatchKeywordRest(((Compound)(exp)).cdr
				, cframe
				, env
				, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Same check as MatchKeywordTail, against AtomTable.DateTimeName.
/// </summary>
public Flowable MatchKeywordRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(AtomTable.DateTimeName)))
		{
		return cframe;
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Matches an Id of EmptyStringName; this is the first case tried in EvaluateIfOrFallback.
/// </summary>
public Flowable MatchLeadingHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdKeyword)) != null )
		{
		return MatchLeadingRest(((Compound)(exp)).cdr
				, cframe
				, env
				, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

public Flowable MatchLeadingRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(AtomTable.EmptyStringName)))
		{
		return cframe;
		}
		else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Catch-all case of EvaluateIfOrFallback: binds XKeyword to the default value unchanged.
/// </summary>
public Flowable BindQuotedExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(MigrationSymbols.XKeyword
				, (Flowable)(expr)));
				return cframe;
	}

/// <summary>
/// Rewrites the type's default, got from GetDefaultValue on the alias-resolved type and Self. It
/// tries three cases in order and uses only the first frame of the first one that matches. An Id of
/// EmptyStringName becomes EmptyAtom, or IdKeyword applied to EmptyStringName when GenerateCsharp
/// is set. The Funcall shape matched by ExpandAndFlatmap becomes Cast(v, Integer, Date), or is kept
/// as is under GenerateCsharp. Anything else is returned unchanged.
/// </summary>
public Flowable EvaluateIfOrFallback(Environment env, Globals globals)
{
	Sexp defaultValue = env.lookupVariable(MigrationSymbols.GetDefaultValue)
			.apply(env.lookupVariable(MigrationSymbols.SolveAliases)
			.apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil),
			null,
			globals)
			.crossCons(env.lookupVariable(MigrationSymbols.Self).crossCons(Compound.nil)),
			null,
			globals) 
			.getHead();
	Flowable n0 = null;
	Frame f0 = PairFrame.nil;
	if( (n0 = MatchLeadingHead(defaultValue, f0, env, globals)) != KStream.theEmptyStream )
	{
	env = env.adjoin((Frame)n0.getHead());
	if(env.lookupVariable(MigrationSymbols.GenerateCsharp) 
		.getHead() == Globals.FALSE)
		{
		return AtomTable.EmptyAtom;
		}
	else
		{
		return env.lookupVariable(MigrationSymbols.IdKeyword).apply(AtomTable.CachedCompound01 ?? (AtomTable.CachedCompound01 = new Compound((Sexp)AtomTable.EmptyStringName, Compound.nil)), null, globals);
		}
	}
	else if( (n0 = ExpandAndFlatmap(defaultValue, f0, env, globals)) != KStream.theEmptyStream )
	{
	// env is reassigned locally, so the lookups below see the match bindings Val and XKeyword.
	env = env.adjoin((Frame)n0.getHead());
		return (env.lookupVariable(MigrationSymbols.GenerateCsharp).getHead() 
			== Globals.FALSE )
			? env.lookupVariable(MigrationSymbols.Cast).apply(env.lookupVariable(MigrationSymbols.Val).crossCons(env.lookupVariable(MigrationSymbols.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.DateKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals)
			: env.lookupVariable(MigrationSymbols.XKeyword);
	}
	else if( (n0 = BindQuotedExpression(defaultValue, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
	{
	env = env.adjoin((Frame)n0.getHead());
	return env.lookupVariable(MigrationSymbols.XKeyword);
	}
	else
	{
	throw new OutOfTheLanguageException(AtomTable.MatchCaseFlag);
	}
}

/// <summary>
/// Defines DefVal as ForceType applied to the type followed by the elements of IsDefaultValue, then
/// rewrites it with ResolveSegmentMatch.
/// </summary>
public Flowable PrepareSegmentBindings(Environment env, Globals globals)
{
	 ((Sexp)env.defineVariable( MigrationSymbols.DefVal
				, env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.IsDefaultValue).crossAppend(Compound.nil)), null, globals)))
			.forceAllSolutions();
	 return ResolveSegmentMatch(env, globals);
}

/// <summary>
/// Rewrites DefVal in order. A segment holding Id of EmptyStringName becomes a segment of
/// EmptyAtom, or of IdKeyword applied to EmptyStringName under GenerateCsharp. A segment of an
/// integer v with a Date type becomes Cast(v, Integer, Date). A segment of (Minus v) under the same
/// test is negated. Anything else is returned unchanged. Example: a segment holding (Minus 3) with
/// TypeKeyword equal to DateType binds Val to 3, passes IsInteger, and yields
/// Cast(Multiply(MinusOneAtom, 3), Integer, Date).
/// </summary>
public Flowable ResolveSegmentMatch(Environment env, Globals globals)
{
	Sexp defVal = env.lookupVariable(MigrationSymbols.DefVal).getHead();
	Flowable n0 = null;
	Frame f0 = PairFrame.nil;
	if( (n0 = MatchPatternSegment(defVal, f0, env, globals)) != KStream.theEmptyStream )
	{
	env = env.adjoin((Frame)n0.getHead());
	if(env.lookupVariable(MigrationSymbols.GenerateCsharp) 
		.getHead() == Globals.FALSE)
		{
		return env.lookupVariable(MigrationSymbols.Segment).apply(AtomTable.CachedCompound05 ?? (AtomTable.CachedCompound05 = new Compound((Sexp)AtomTable.EmptyAtom, Compound.nil)), null, globals);
		}
	else
		{
		return env.lookupVariable(MigrationSymbols.Segment)
		.apply(env.lookupVariable(MigrationSymbols.IdKeyword).apply(AtomTable.CachedCompound01 ?? (AtomTable.CachedCompound01 = new Compound((Sexp)AtomTable.EmptyStringName, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
	}
	else if( (n0 = MatchPatternAtom(defVal, f0, env, globals)) != KStream.theEmptyStream )
	{
	env = env.adjoin((Frame)n0.getHead());
	return env.lookupVariable(MigrationSymbols.Cast).apply(env.lookupVariable(MigrationSymbols.Val).crossCons(env.lookupVariable(MigrationSymbols.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.DateKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
	}
	else if( (n0 = MatchSegmentAtom(defVal, f0, env, globals)) != KStream.theEmptyStream )
	{
	env = env.adjoin((Frame)n0.getHead());
	return env.lookupVariable(MigrationSymbols.Cast).apply(env.lookupVariable(MigrationSymbols.Multiply).apply(((Sexp)AtomTable.MinusOneAtom).crossCons(env.lookupVariable(MigrationSymbols.Val).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.DateKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
	}
	else if( (n0 = BindSegmentFrame(defVal, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
	{
	env = env.adjoin((Frame)n0.getHead());
	return env.lookupVariable(MigrationSymbols.XKeyword);
	}
	else
	{
	throw new OutOfTheLanguageException(AtomTable.MatchCaseFlag);
	}
}

/// <summary>
/// Final case of ResolveSegmentMatch: binds XKeyword to DefVal unchanged.
/// </summary>
public Flowable BindSegmentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(MigrationSymbols.XKeyword
				, (Flowable)(exp)));
				return cframe;
	}

/// <summary>
/// Accepts only a SegmentAtom whose value is a single (Minus v), and v must then pass
/// CheckSegmentPredicate.
/// </summary>
public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	if( exp is SegmentAtom )
		{
		return MatchSegmentList(((SegmentAtom)(exp)).segmentValue()
				, cframe
				, env
				, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
		return MatchSegmentHead(exp.car, 
		cframe, env, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Minus)) != null )
		{
		return MatchSegmentRest(((Compound)(exp)).cdr
				, cframe
				, env
				, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
		// The operand is bound as Val before the filter runs, because CheckSegmentPredicate reads
		// Val from the adjoined environment.
		return FilterMatchResult(
		BindPatternFrame(exp.car, 
		cframe, env, globals), env, globals);
		}
		else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Keeps matchresult, a single Frame here, only when CheckSegmentPredicate holds in env adjoined
/// with that frame. Empty predicate output drops the frame. A singleton result is the value itself
/// and is compared directly with Globals.FALSE. Several solutions are filtered one by one through
/// label 3.
/// </summary>
public Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals)
	{
							Flowable result;
		if(!(matchresult != KStream.theEmptyStream))
		{
		return KStream.theEmptyStream;
		}
		else
		{
			result = CheckSegmentPredicate(env.adjoin((Frame)matchresult), globals);
													if(!(result != KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else if(result.isSingletonStream())
			{
					if(!(result == Globals.FALSE))
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
					return result.flatmap(new GenericInternalFunction(this,  3, new object[] { matchresult }));
			}
				return result;
		}
	}

/// <summary>
/// Returns Globals.FALSE without calling IsEqual when IsInteger rejects Val. Otherwise it returns
/// IsEqual of TypeKeyword and DateType's value.
/// </summary>
public Flowable CheckSegmentPredicate(Environment env, Globals globals)
{
	return env.lookupVariable(MigrationSymbols.IsInteger)
			.apply(env.lookupVariable(MigrationSymbols.Val).crossCons(Compound.nil),
			null,
			globals) 
			.getHead()
		== Globals.FALSE 
		? Globals.FALSE
		: env.lookupVariable(MigrationSymbols.IsEqual)
			.apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.DateType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
}

/// <summary>
/// Binds Val to the operand of the Minus form.
/// </summary>
public Flowable BindPatternFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(MigrationSymbols.Val
				, (Flowable)(exp)));
				return cframe;
	}

/// <summary>
/// Accepts a SegmentAtom holding exactly one element v, which is bound as Val and kept only if
/// CheckPatternPredicate holds.
/// </summary>
public Flowable MatchPatternAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	if( exp is SegmentAtom )
		{
		return MatchPatternList(((SegmentAtom)(exp)).segmentValue()
				, cframe
				, env
				, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

public Flowable MatchPatternList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
		return FilterPatternResult(
		BindPatternHead(exp.car, 
		cframe, env, globals), env, globals);
		}
		else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Same filtering as FilterMatchResult, using CheckPatternPredicate and label 2.
/// </summary>
public Flowable FilterPatternResult(Flowable matchresult, Environment env, Globals globals)
	{
							Flowable result;
		if(!(matchresult != KStream.theEmptyStream))
		{
		return KStream.theEmptyStream;
		}
		else
		{
			result = CheckPatternPredicate(env.adjoin((Frame)matchresult), globals);
													if(!(result != KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else if(result.isSingletonStream())
			{
					if(!(result == Globals.FALSE))
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
					return result.flatmap(new GenericInternalFunction(this,  2, new object[] { matchresult }));
			}
				return result;
		}
	}

/// <summary>
/// Same test as CheckSegmentPredicate: IsInteger on Val, then IsEqual of TypeKeyword and DateType's
/// value.
/// </summary>
public Flowable CheckPatternPredicate(Environment env, Globals globals)
{
	return env.lookupVariable(MigrationSymbols.IsInteger)
			.apply(env.lookupVariable(MigrationSymbols.Val).crossCons(Compound.nil),
			null,
			globals) 
			.getHead()
		== Globals.FALSE 
		? Globals.FALSE
		: env.lookupVariable(MigrationSymbols.IsEqual)
			.apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.DateType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
}

/// <summary>
/// Binds Val to the single segment element before it is filtered.
/// </summary>
public Flowable BindPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(MigrationSymbols.Val
				, (Flowable)(exp)));
				return cframe;
	}

/// <summary>
/// Accepts a SegmentAtom whose single element is an Id of EmptyStringName, and adds no bindings.
/// </summary>
public Flowable MatchPatternSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	if( exp is SegmentAtom )
		{
		return MatchPatternSegmentList(((SegmentAtom)(exp)).segmentValue()
				, cframe
				, env
				, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

public Flowable MatchPatternSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
		return MatchPatternSegmentHead(exp.car, 
		cframe, env, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

public Flowable MatchPatternSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdKeyword)) != null )
		{
		return MatchPatternSegmentRest(((Compound)(exp)).cdr
				, cframe
				, env
				, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

public Flowable MatchPatternSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	// Same check as MatchLeadingRest, for the segment case of ResolveSegmentMatch.
	if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(AtomTable.EmptyStringName)))
		{
		return cframe;
		}
		else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Returns Globals.TRUE when AMHelper.isType reports the current TypeKeyword as VbFixlenStringType,
/// else Globals.FALSE; the returned frame only marks success.
/// </summary>
public Flowable TestFirstPatternMatch(Environment env, Globals globals)
{
	Sexp argType = env.lookupVariable(MigrationSymbols.TypeKeyword).getHead();
	Flowable n0 = null;
	if( (n0 = MatchFirstTypeCheck(argType, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
	{
			return Globals.TRUE;
	}
	else
	{
		return Globals.FALSE;
	}
}

public Flowable MatchFirstTypeCheck(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if(!AMHelper.isType(MigrationSymbols.VbFixlenStringType, expr, env, globals))
		{
		return KStream.theEmptyStream;
		}
		else return cframe;
	}

/// <summary>
/// Returns Globals.TRUE when AMHelper.isType reports the current TypeKeyword as VbUserType, else
/// Globals.FALSE.
/// </summary>
public Flowable TestSecondPatternMatch(Environment env, Globals globals)
{
	Sexp argType = env.lookupVariable(MigrationSymbols.TypeKeyword).getHead();
	Flowable n0 = null;
	if( (n0 = MatchSecondTypeCheck(argType, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
	{
			return Globals.TRUE;
	}
	else
	{
		return Globals.FALSE;
	}
}

public Flowable MatchSecondTypeCheck(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if(!AMHelper.isType(MigrationSymbols.VbUserType, expr, env, globals))
		{
		return KStream.theEmptyStream;
		}
		else return cframe;
	}

/// <summary>
/// Fills IsDefaultValue with a default for the type. Date and any VbNumericType get a segment of
/// ZeroAtom, String gets a segment of EmptyAtom, and Boolean gets a segment of FALSE. The tests run
/// in sequence on TypeKeyword, so each one that holds overwrites the earlier value.
/// </summary>
public Flowable BindAndSolveVariables(Environment env, Globals globals)
{
	(env.lookupVariable(MigrationSymbols.IsEqual)
			.apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.DateType).apply(Compound.nil, null, globals).crossCons(Compound.nil)),
			null,
			globals) 
			.getHead()
		!= Globals.FALSE 
		? env.setVariable(MigrationSymbols.IsDefaultValue, env.lookupVariable(MigrationSymbols.Segment).apply(AtomTable.CachedCompound02 ?? (AtomTable.CachedCompound02 = new Compound((Sexp)AtomTable.ZeroAtom, Compound.nil)), null, globals))
		: Globals.TRUE)
		.forceAllSolutions();
	(TestBindingMatch(env, globals)
			.getHead()
		!= Globals.FALSE 
		? env.setVariable(MigrationSymbols.IsDefaultValue, env.lookupVariable(MigrationSymbols.Segment).apply(AtomTable.CachedCompound02 ?? (AtomTable.CachedCompound02 = new Compound((Sexp)AtomTable.ZeroAtom, Compound.nil)), null, globals))
		: Globals.TRUE)
		.forceAllSolutions();
	(env.lookupVariable(MigrationSymbols.IsEqual)
			.apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.StringType).apply(Compound.nil, null, globals).crossCons(Compound.nil)),
			null,
			globals) 
			.getHead()
		!= Globals.FALSE 
		? env.setVariable(MigrationSymbols.IsDefaultValue, env.lookupVariable(MigrationSymbols.Segment).apply(AtomTable.CachedCompound05 ?? (AtomTable.CachedCompound05 = new Compound((Sexp)AtomTable.EmptyAtom, Compound.nil)), null, globals))
		: Globals.TRUE)
		.forceAllSolutions();
	// The Boolean step is not forced here; its value is returned, and EvaluateBody forces it.
	return env.lookupVariable(MigrationSymbols.IsEqual)
			.apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.BooleanType).apply(Compound.nil, null, globals).crossCons(Compound.nil)),
			null,
			globals) 
			.getHead()
		!= Globals.FALSE 
		? env.setVariable(MigrationSymbols.IsDefaultValue, env.lookupVariable(MigrationSymbols.Segment).apply(AtomTable.CachedCompound03 ?? (AtomTable.CachedCompound03 = new Compound((Sexp)Globals.FALSE, Compound.nil)), null, globals))
		: Globals.TRUE;
}

/// <summary>
/// Returns Globals.TRUE when AMHelper.isType reports TypeKeyword as VbNumericType, else
/// Globals.FALSE.
/// </summary>
public Flowable TestBindingMatch(Environment env, Globals globals)
{
	Sexp argType = env.lookupVariable(MigrationSymbols.TypeKeyword).getHead();
	Flowable n0 = null;
	if( (n0 = MatchBindingType(argType, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
	{
			return Globals.TRUE;
	}
	else
	{
		return Globals.FALSE;
	}
}

public Flowable MatchBindingType(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		if(!AMHelper.isType(MigrationSymbols.VbNumericType, expr, env, globals))
		{
		return KStream.theEmptyStream;
		}
		else return cframe;
	}

/// <summary>
/// Binds Argument to the whole ArgMarker expression, so RegisterMatchRules can read its properties.
/// </summary>
public Flowable BindPatternMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(MigrationSymbols.Argument
				, (Flowable)(exp)));
				return cframe;
	}

public Flowable MatchWrappedTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	return BindSegmentValue(exp, exp, cframe, env, globals);
	}

/// <summary>
/// Binds Rest to a SegmentAtom of all the ArgMarker operands, so any operand count, including none,
/// matches.
/// </summary>
public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest
				, (Flowable)(new SegmentAtom(exp, Compound.nil))));
				return cframe;
	}

/// <summary>
/// Requires exp to be an ArgMarker form; its operands go to MatchWrappedTail.
/// </summary>
public Flowable MatchWrappedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArgMarker)) != null )
		{
		return MatchWrappedTail(((Compound)(exp)).cdr
				, cframe
				, env
				, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Matches the ArgMarker form, then adds the Argument binding to each resulting frame through label
/// 0.
/// </summary>
public Flowable MatchPatternElement(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	Flowable result = null;
	result = 
		MatchWrappedPattern(exp, cframe, env, globals);
	return result
		.flatmap(new GenericInternalFunction(this,  0, 
		new object[] { exp, env, globals }));
	}

/// <summary>
/// Entry point for closure 1: args must hold exactly one element, and matching starts from the
/// empty PairFrame.nil.
/// </summary>
public Flowable MatchPatternRoot(Compound exp, Environment env, Globals globals)
	{
	if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
		return MatchPatternElement(exp.car, 
		PairFrame.nil, env, globals);
		}
	else
		{
		return KStream.theEmptyStream;
		}
	}

/// <summary>
/// Copies properties of the bound Argument into the environment. The in, out and pointer flags go
/// through SetIsInparam, SetIsOutparam and SetIsPtrparam. TypeKeyword, ArgName and IsByval are read
/// through MUtils.the_sexecuting. The IsByval setVariable stream is returned without
/// forceAllSolutions, unlike the earlier steps.
/// </summary>
public Flowable RegisterMatchRules(Environment env, Globals globals)
{
	 env.lookupVariable(MigrationSymbols.SetIsInparam)
			.apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetIsInparam, env.lookupVariable(MigrationSymbols.Argument)).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)
			.forceAllSolutions();
		 env.lookupVariable(MigrationSymbols.SetIsOutparam)
			.apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetIsOutparam, env.lookupVariable(MigrationSymbols.Argument)).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)
			.forceAllSolutions();
		 env.lookupVariable(MigrationSymbols.SetIsPtrparam)
			.apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetIsPtrparam, env.lookupVariable(MigrationSymbols.Argument)).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)
			.forceAllSolutions();
		  env.setVariable( MigrationSymbols.TypeKeyword
			, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.Argument)))
			.forceAllSolutions();
		  env.setVariable( MigrationSymbols.ArgName
			, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ArgName, env.lookupVariable(MigrationSymbols.Argument)))
			.forceAllSolutions();
		return  env.setVariable( MigrationSymbols.IsByval
			, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.IsByval, env.lookupVariable(MigrationSymbols.Argument)))
			;
}

/// <summary>
/// Defines RenamedName through RenameIfNecessary and runs DefineRuleSet only when IsByval is an
/// empty segment; it returns Self.
/// </summary>
public Flowable InstallRuleDefinitions(Environment env, Globals globals)
{
	 ((Sexp)env.defineVariable( MigrationSymbols.RenamedName
				, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.RenameIfNecessary, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.IdType).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil), null, globals).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)), null, globals)))
			.forceAllSolutions();
		 (env.lookupVariable(MigrationSymbols.IsEmptySegment).apply(env.lookupVariable(MigrationSymbols.IsByval).crossCons(Compound.nil), null, globals).getHead()
		== Globals.FALSE 
		?  Compound.nil 
		:  DefineRuleSet(env, globals))
			.forceAllSolutions();
		 return env.lookupVariable(MigrationSymbols.Self);
}

/// <summary>
/// Marks the argument by-value by setting IsByval to a segment of ByvalType's value. It then
/// prepends RenamedName to ModifiedArgs with ConsSegment and returns that setVariable stream.
/// </summary>
public Flowable DefineRuleSet(Environment env, Globals globals)
{
		  env.setVariable( MigrationSymbols.IsByval
			, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.ByvalType).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals))
			.forceAllSolutions();
		return  env.setVariable( MigrationSymbols.ModifiedArgs
			, env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.RenamedName).crossCons(env.lookupVariable(MigrationSymbols.ModifiedArgs).crossCons(Compound.nil)), null, globals));
}
     }
}

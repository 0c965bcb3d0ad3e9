/*
 * Rewrites a parsed routine declaration, held in the environment variable SubHeader, into a
 * declare form for a native library call, and drives report-manager and statement-control
 * callbacks along the way. Each SchemeRuleClosure instance runs one of five bodies in apply,
 * chosen by closureid; ExecuteRuleProgram is the main body and creates closures 3 and 4 to map
 * over arguments. The pattern helpers take an expression and a Frame and return either an extended
 * Frame or KStream.theEmptyStream. They chain later steps through flatmap and backtrack through
 * interleave with GenericPromise objects, whose integer labels are dispatched back into call.
 * Results pass between steps through environment variables such as RoutineName, ArgsInfo,
 * NewLibName and Res, so the steps in ExecuteRuleProgram must run in their written order.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
/// <summary>
/// A closure whose behavior is fixed by closureid; it is also the continuation target for the
/// matcher steps below, which get their saved state back through call.
/// </summary>
[Serializable()]
public class SchemeRuleClosure : ClosureAtom
{
	/// <summary>
	/// Selects the body in apply: 4 maps one parameter type, 3 reports one argument, 2 runs the
	/// whole declaration rewrite, 1 evaluates the SubHeader skeleton, and 0 yields an empty string.
	/// getcopy keeps the same id.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// The globals argument is not stored; only cid and env are kept.
	/// </summary>
	public SchemeRuleClosure(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}
	
	/// <summary>
	/// Resumes a suspended matcher step. For GenericPromise continuations, state holds the
	/// arguments captured before the step. For GenericInternalFunction continuations, arg is the
	/// Frame produced by the preceding match and state holds the remaining input. The layout read
	/// under each label must match the array built where that label is created.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg)
	{	
		switch(label)
		{
			// Created by MatchSegmentSequence: resumes the scan one element past the previous
			// split point, starting again from the frame saved before Ewis was bound, so a fresh
			// segment is made.
			case 11: 
			{
				
				return MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			}
			// Created by MatchElementTerm after the VbSubDeclKey form matched; binds Sub to that
			// whole element.
			case 10: 
			{
				
				return this.BindSegmentRest((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			}
			// Created by MatchRuleArgs: the first element matched one of the literals, so the rest
			// of the list is bound to Contents.
			case 9: 
			{
				
				return this.MatchRuleSegments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			}
			// The literal alternatives form a lazy chain: AmpId is tried first in
			// MatchRuleElement, then AmpDot here, AmpType under label 7 and AmpTypeDot under label
			// 6; each result interleaves with the next, so all four are offered.
			case 8: 
			{
				
				return this.MatchLiteralMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 7, new Object[] {((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
			}
			case 7: 
			{
				
				return this.MatchLiteralSeparator((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 6, new Object[] {((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
			}
			case 6: 
			{
				
				return this.MatchLiteralEllipsis((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			}
			// Created by MatchCallSegments: keeps looking for a later AmpNative element.
			case 5: 
			{
				
				return this.MatchCallSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			}
			// Created by MatchCallElement after the AmpNative element matched; state[0] is the
			// list after it, which becomes Rest.
			case 4: 
			{
				
				return this.BindCallRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			}
			// Created by MatchDefinitionSegments: tries the Type/Name pair starting one element
			// later.
			case 3: 
			{
				
				return this.MatchDefinitionSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			}
			// Created by MatchDefinitionElement once Name passed the string test; the remaining
			// list must begin with the AmpArgList form.
			case 2: 
			{
				
				return this.MatchDefinitionRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			}
			// Created by MatchDefinitionRest: whatever follows the AmpArgList form is bound to S2.
			case 1: 
			{
				
				return this.BindDefinitionSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			}
			// Created by ValidateMatchResult when the query returned several values: each
			// non-FALSE value yields the saved frame, and each FALSE value yields nothing.
			case 0: 
			{
				if (arg != Globals.FALSE)
				{
				
					return (Flowable) state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			default: 
			{
				return null;
			}
			}
	}
	
	/// <summary>
	/// Runs the body selected by closureid on the argument list. Ids 3 and 4 need exactly one
	/// argument, bound to Arg; ids 0, 1 and 2 need an empty list and run with an empty frame. When
	/// the arguments do not fit, the result depends on exp: the Callxoperator symbol gives the
	/// empty stream, any other symbol is returned unchanged, and any other value raises
	/// OutOfTheLanguageException. For example, closure 3 applied to (a b) fails the one-argument
	/// test, so a plain symbol exp is returned.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable matchresult = null;
		bool testresult;
		switch (closureid)
		{
			// A successful binding yields a Frame; its head is adjoined to env so the body can
			// look up Arg.
			case 4: matchresult = this.BindSingleTerm(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					result = this.EvaluateCondition(env.adjoin((Frame) matchresult.getHead()), globals);
				}
				break;
			case 3: matchresult = this.BindSingletonArgs(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					result = this.RunRuleExpansion(env.adjoin((Frame) matchresult.getHead()), globals);
				}
				break;
			// testresult is true when arguments were supplied, which is the failing case for these
			// zero-argument bodies.
			case 2: testresult = !(args == Compound.nil);
				if (!testresult)
				{
					// PairFrame.nil is an empty frame, which counts as a successful match in the
					// check after the switch.
					matchresult = PairFrame.nil;
					result = this.ExecuteRuleProgram(env.adjoin((Frame) matchresult.getHead()), globals);
				}
				else
				{
					matchresult = KStream.theEmptyStream;
				}
				break;
			case 1: testresult = !(args == Compound.nil);
				if (!testresult)
				{
					matchresult = PairFrame.nil;
					result = this.BuildSequenceExpression(env.adjoin((Frame) matchresult.getHead()), globals);
				}
				else
				{
					matchresult = KStream.theEmptyStream;
				}
				break;
			case 0: testresult = !(args == Compound.nil);
				if (!testresult)
				{
					matchresult = PairFrame.nil;
					result = this.ReturnDefaultResult(env.adjoin((Frame) matchresult.getHead()), globals);
				}
				else
				{
					matchresult = KStream.theEmptyStream;
				}
				break;
		}		
		// From here on only failed matches are handled; a successful body's result is returned as
		// it is.
		testresult = !(matchresult == KStream.theEmptyStream);
		if (!testresult)
		{
			testresult = !(exp == MigrationSymbols.Callxoperator);
			if (!testresult)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				testresult = !(exp is SymbolAtom);
				if (!testresult)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}
	
	/// <summary>
	/// Returns a closure of the same kind bound to the new environment; globals is passed as null
	/// because the constructor does not keep it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new SchemeRuleClosure(closureid, env, null);
	}
	
	/// <summary>
	/// The main rewrite of one routine declaration. It saves IncVarSize and clears it for the
	/// duration, resets the four routine-description variables to nil, then fills them from
	/// SubHeader. Each statement is forced with forceAllSolutions so its definitions and calls take
	/// effect before later steps read them. The returned value is the declaration built into Res.
	/// </summary>
	public Flowable ExecuteRuleProgram(Environment env, Globals globals)
	{
		((Sexp) (env.defineVariable(MigrationSymbols.OldIncVarSize, env.lookupVariable(MigrationSymbols.IncVarSize)))).forceAllSolutions();
		// The value saved into OldIncVarSize just above is written back just before returning.
		env.setVariable(MigrationSymbols.IncVarSize, Globals.FALSE).forceAllSolutions();
		((Sexp) (env.defineVariable(MigrationSymbols.RoutineKind, Compound.nil))).forceAllSolutions();
		((Sexp) (env.defineVariable(MigrationSymbols.ReturnType, Compound.nil))).forceAllSolutions();
		((Sexp) (env.defineVariable(MigrationSymbols.ArgsInfo, Compound.nil))).forceAllSolutions();
		((Sexp) (env.defineVariable(MigrationSymbols.RoutineName, Compound.nil))).forceAllSolutions();
		// Fills RoutineName, ReturnType, RoutineKind and ArgsInfo when SubHeader has the
		// AmpSubDecl shape; otherwise they stay nil.
		MatchDefinitionHead(env, globals).forceAllSolutions();
		Flowable kindFound;
		// kindFound is TRUE only when RoutineKind is not null, and nameFound also needs a non-null
		// RoutineName, so a routine entry is opened only when the declaration header was parsed.
		if (env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.RoutineKind).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
		{
			kindFound = Globals.FALSE;
		}
		else
		{
			kindFound = Globals.TRUE;
		}
		Flowable nameFound;
		if (kindFound.getHead() != Globals.FALSE)
		{
			if (env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.RoutineName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				nameFound = Globals.FALSE;
			}
			else
			{
				nameFound = Globals.TRUE;
			}
		}
		else
		{
			nameFound = Globals.FALSE;
		}
		if (nameFound.getHead() != Globals.FALSE)
		{
			// Opens a routine entry in the report manager; the EndEntity call near the end repeats
			// the same two tests, so the entry is closed under the same condition that opened it.
			RunCallSequence(env, globals).forceAllSolutions();
		}
		((Sexp) (env.defineVariable(MigrationSymbols.NativeMapping, BuildCallForm(env, globals)))).forceAllSolutions();
		// NativeMapping is nil unless SubHeader contains an AmpNative element (see BuildCallForm);
		// only then are the parameters reported one by one.
		Flowable mappingFound;
		if (env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.NativeMapping).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
		{
			mappingFound = Globals.FALSE;
		}
		else
		{
			mappingFound = Globals.TRUE;
		}
		if (mappingFound.getHead() != Globals.FALSE)
		{
			// Maps closure 3 over the Args of SubHeader; each call reports one argument and may
			// call AddRef through its type.
			env.lookupVariable(MigrationSymbols.MapSegment).apply(new SchemeRuleClosure(3, env, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.Args, env.lookupVariable(MigrationSymbols.SubHeader)).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		}
		((Sexp) (env.defineVariable(MigrationSymbols.NewLibName, env.lookupVariable(MigrationSymbols.FixIdentifierName).apply(env.lookupVariable(MigrationSymbols.GetLeftSide).apply(env.lookupVariable(MigrationSymbols.LibName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
		((Sexp) (env.defineVariable(MigrationSymbols.Res, BuildTermPattern(env, globals)))).forceAllSolutions();
		// NewLibName and Res are ready at this point. With FactorizeNativeDeclarations FALSE,
		// ExpandRuleTemplate builds MigratedSub through AddDefaultSafeNativeDeclaration. Otherwise
		// ApplyRewriteRules passes Res to AddNativeDeclaration and comments out the current
		// statement.
		if (env.lookupVariable(MigrationSymbols.FactorizeNativeDeclarations).getHead() == Globals.FALSE)
		{
			ExpandRuleTemplate(env, globals).forceAllSolutions();
		}
		else
		{
			ApplyRewriteRules(env, globals).forceAllSolutions();
		}
		if (env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.RoutineKind).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
		{
			kindFound = Globals.FALSE;
		}
		else
		{
			kindFound = Globals.TRUE;
		}
		if (kindFound.getHead() != Globals.FALSE)
		{
			if (env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.RoutineName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				nameFound = Globals.FALSE;
			}
			else
			{
				nameFound = Globals.TRUE;
			}
		}
		else
		{
			nameFound = Globals.FALSE;
		}
		if (nameFound.getHead() != Globals.FALSE)
		{
			MUtils.the_sexecuting(MigrationSymbols.EndEntity, env.lookupVariable(MigrationSymbols.ReportManager)).apply(Compound.nil, null, globals).forceAllSolutions();
		}
		// Restores the IncVarSize value saved at entry.
		env.setVariable(MigrationSymbols.IncVarSize, env.lookupVariable(MigrationSymbols.OldIncVarSize)).forceAllSolutions();
		// Res is returned even when SubHeader had no AmpSubDecl shape; in that case it comes from
		// the Else branch of MatchTermPattern.
		return env.lookupVariable(MigrationSymbols.Res);
	}
	
	/// <summary>
	/// Registers Res under NewLibName together with UnsafeNativeDecls, passes LogmCommentLine to
	/// LogEwi, and returns the result of CommentCurrentStatement on StatementsControl.
	/// </summary>
	public Flowable ApplyRewriteRules(Environment env, Globals globals)
	{
		env.lookupVariable(MigrationSymbols.AddNativeDeclaration).apply(env.lookupVariable(MigrationSymbols.NewLibName).crossCons(env.lookupVariable(MigrationSymbols.Res).crossCons(env.lookupVariable(MigrationSymbols.UnsafeNativeDecls).crossCons(Compound.nil))), null, globals).forceAllSolutions();
		env.lookupVariable(MigrationSymbols.LogEwi).apply(env.lookupVariable(MigrationSymbols.LogmCommentLine).crossCons(Compound.nil), null, globals).forceAllSolutions();
		return MUtils.the_sexecuting(MigrationSymbols.CommentCurrentStatement, env.lookupVariable(MigrationSymbols.StatementsControl)).apply(Compound.nil, null, globals);
	}
	
	/// <summary>
	/// Builds MigratedSub from the routine description and adds it through AddPreStats.
	/// UpgradingSpecialNativeMethod is TRUE only while the declaration is generated and rewritten,
	/// and restoring its previous value is the returned step. Params must be computed first because
	/// it is one of the inputs to AddDefaultSafeNativeDeclaration.
	/// </summary>
	public Flowable ExpandRuleTemplate(Environment env, Globals globals)
	{
		((Sexp) (env.defineVariable(MigrationSymbols.Params, env.lookupVariable(MigrationSymbols.MapSegment).apply(new SchemeRuleClosure(4, env, globals).crossCons(env.lookupVariable(MigrationSymbols.ArgsInfo).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
		((Sexp) (env.defineVariable(MigrationSymbols.TempUpgradingSpecialNativeMethod, env.lookupVariable(MigrationSymbols.UpgradingSpecialNativeMethod)))).forceAllSolutions();
		// The previous value sits in TempUpgradingSpecialNativeMethod, defined just above; the
		// last line puts it back.
		env.setVariable(MigrationSymbols.UpgradingSpecialNativeMethod, Globals.TRUE).forceAllSolutions();
		((Sexp) (env.defineVariable(MigrationSymbols.MigratedSub, env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.AddDefaultSafeNativeDeclaration).apply(env.lookupVariable(MigrationSymbols.LibName).crossCons(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(env.lookupVariable(MigrationSymbols.RoutineName).crossCons(env.lookupVariable(MigrationSymbols.ReturnType).crossCons(env.lookupVariable(MigrationSymbols.ArgsInfo).crossCons(env.lookupVariable(MigrationSymbols.Params).crossCons(Compound.nil)))))), null, globals).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
		// Rewrites the reference to the routine inside MigratedSub before it is added through
		// AddPreStats.
		MatchRulePattern(env, globals).forceAllSolutions();
		MUtils.the_sexecuting(MigrationSymbols.AddPreStats, env.lookupVariable(MigrationSymbols.StatementsControl)).apply(env.lookupVariable(MigrationSymbols.MigratedSub).crossCons(Compound.nil), null, globals).forceAllSolutions();
		return env.setVariable(MigrationSymbols.UpgradingSpecialNativeMethod, env.lookupVariable(MigrationSymbols.TempUpgradingSpecialNativeMethod));
	}
	
	/// <summary>
	/// Searches MigratedSub, with ListMatchFunc, for a DotKey form whose IdKey part names
	/// RoutineName. On a match, MigratedSub becomes Caret applied to the Sch binding and a new
	/// DotKey form whose identifier is NativeKeyword joined to Name. For example, LeftSide L and
	/// Name N give Caret(Sch, DotKey(L, IdKey(NativeKeyword followed by N))). Without a match,
	/// MigratedSub is left as it is and nil is returned.
	/// </summary>
	public Flowable MatchRulePattern(Environment env, Globals globals)
	{
		Sexp exp = env.lookupVariable(MigrationSymbols.MigratedSub).getHead();
		Flowable matchresult = null;
		Frame cframe = PairFrame.nil;
		if ((matchresult = new MatchSchArgs().apply(new SchMatcherFuncList(new ListMatchFunc(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(MigrationSymbols.Sch, new SchMatcherFuncList(new ListMatchFunc(env), null), exp, env))) != KStream.theEmptyStream)
		{			
			// Only the first frame of the match is used; Sch, LeftSide and Name are read from it.
			env = env.adjoin((Frame) matchresult.getHead());
			return env.setVariable(MigrationSymbols.MigratedSub, env.lookupVariable(MigrationSymbols.Caret).apply(env.lookupVariable(MigrationSymbols.Sch).crossCons(env.lookupVariable(MigrationSymbols.DotKey).apply(env.lookupVariable(MigrationSymbols.LeftSide).crossCons(env.lookupVariable(MigrationSymbols.IdKey).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Sexp) VbUpgradeAtoms.NativeKeyword).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
		}
		else
		{
			return Compound.nil;
		}
		
	}
	
	/// <summary>
	/// Succeeds only for a one-element list and binds that element to Arg; empty or longer lists
	/// give the empty stream.
	/// </summary>
	public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Arg, exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Produces the translated parameter type for closure 4. The argument's Type is kept unless it
	/// is a bare AmpAny form, in which case AmpObject() is used. Either value is passed to
	/// AmpPretranslatedExp after EmptyKey().
	/// </summary>
	public Flowable EvaluateCondition(Environment env, Globals globals)
	{
		return env.lookupVariable(MigrationSymbols.AmpPretranslatedExp).apply(env.lookupVariable(MigrationSymbols.EmptyKey).apply(Compound.nil, null, globals).crossCons((TestPatternMatch(env, globals).getHead() == Globals.FALSE ? MUtils.the_sexecuting(MigrationSymbols.Type, env.lookupVariable(MigrationSymbols.Arg)) : env.lookupVariable(MigrationSymbols.AmpObject).apply(Compound.nil, null, globals)).crossCons(Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// TRUE when the Type of Arg is an AmpAny functor form with no operands.
	/// </summary>
	public Flowable TestPatternMatch(Environment env, Globals globals)
	{
		Sexp exp = MUtils.the_sexecuting(MigrationSymbols.Type, env.lookupVariable(MigrationSymbols.Arg)).getHead();
		Flowable matchresult = null;
		Frame cframe = PairFrame.nil;
		if ((matchresult = MatchFunctorTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			return Globals.TRUE;
		}
		else
		{
			return Globals.FALSE;
		}
	}
	
	/// <summary>
	/// A non-null result from wfeFunctorCheckExpression counts as a match, and its cdr is taken as
	/// the operand list.
	/// </summary>
	public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpAny)) != null)
		{
			return this.MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Accepts only an empty operand list and returns the frame unchanged.
	/// </summary>
	public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// SubDecl is SubHeader after AddByvalToAsAnyParams and ArrowRes; Result holds the declare form
	/// built from it and is what the method returns.
	/// </summary>
	public Flowable BuildTermPattern(Environment env, Globals globals)
	{
		((Sexp) (env.defineVariable(MigrationSymbols.SubDecl, env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.AddByvalToAsAnyParams).apply(env.lookupVariable(MigrationSymbols.SubHeader).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
		((Sexp) (env.defineVariable(MigrationSymbols.Result, MatchTermPattern(env, globals)))).forceAllSolutions();
		return env.lookupVariable(MigrationSymbols.Result);
	}
	
	/// <summary>
	/// Handles two shapes. A SeqKey form whose last element is a VbSubDeclKey form gives a SeqKey
	/// of the preceding elements (Ewis) followed by a DeclareKey built on that last element (Sub).
	/// Any other SubDecl becomes the first DeclareKey operand whole. In both cases the remaining
	/// operands are ArrowRes of NewLibName, followed by the items of ArrowRes of Alias, spliced in
	/// by crossAppend.
	/// </summary>
	public Flowable MatchTermPattern(Environment env, Globals globals)
	{
		Sexp exp = env.lookupVariable(MigrationSymbols.SubDecl).getHead();
		Flowable matchresult = null;
		Frame cframe = PairFrame.nil;
		if ((matchresult = MatchFunctorHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) matchresult.getHead());
			return env.lookupVariable(MigrationSymbols.SeqKey).apply(env.lookupVariable(MigrationSymbols.Ewis).crossAppend(env.lookupVariable(MigrationSymbols.DeclareKey).apply(env.lookupVariable(MigrationSymbols.Sub).crossCons(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.NewLibName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.Alias).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		else if ((matchresult = BindExpressionTerm(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			// This fallback accepts any SubDecl and binds it to Else; the body reads SubDecl
			// directly.
			env = env.adjoin((Frame) matchresult.getHead());
			return env.lookupVariable(MigrationSymbols.DeclareKey).apply(env.lookupVariable(MigrationSymbols.SubDecl).crossCons(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.NewLibName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.Alias).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals);
		}
		else
		{
			throw new OutOfTheLanguageException(VbUpgradeAtoms.MatchCaseKeyword);
		}
	}
	
	/// <summary>
	/// Always succeeds, binding the whole expression to Else.
	/// </summary>
	public Flowable BindExpressionTerm(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(MigrationSymbols.Else, expr));
		return cframe;
	}
	
	/// <summary>
	/// Accepts a SeqKey form and hands its operands to the segment scan.
	/// </summary>
	public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.SeqKey)) != null)
		{
			return this.MatchSegmentArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Scans for a split in which Ewis is everything before exp and exp holds one final element
	/// that MatchElementTerm accepts. The SegmentAtom is bound once and its end is moved with
	/// setEnd, so the frame seen by each try reflects the current split. Only a one-element tail
	/// can match: for operands (e1 e2 (VbSubDeclKey ...)) the first two tries fail and the third
	/// binds Ewis to (e1 e2).
	/// </summary>
	public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame oframe = cframe;
		Flowable matchresult = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(MigrationSymbols.Ewis, segment));
		while (exp != Compound.nil)
		{
			if ((matchresult = this.MatchLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return matchresult.interleave(new GenericPromise(this, 11, new Object[] {exp, iseg, oframe, env, globals}));
			}
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		// Reached with exp nil, where MatchLastElement gives the empty stream.
		return this.MatchLastElement(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Requires exactly one remaining element.
	/// </summary>
	public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			return this.MatchElementTerm(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// After a VbSubDeclKey match, continues through label 10 to bind Sub to the element.
	/// </summary>
	public Flowable MatchElementTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable matchresult = this.MatchTemplateFunctor(exp, cframe, env, globals);
		return matchresult.flatmap(new GenericInternalFunction(this, 10, new Object[] {exp, env, globals}));
	}
	
	public Flowable BindSegmentRest(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(MigrationSymbols.Sub, exp));
		return cframe;
	}
	
	/// <summary>
	/// Accepts a VbSubDeclKey form; its operands become the SubDecl segment in the match frame.
	/// </summary>
	public Flowable MatchTemplateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbSubDeclKey)) != null)
		{
			return this.MatchTemplateArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchTemplateArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.BindTemplateSegment(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// The segment covers exp through the end of the list.
	/// </summary>
	public Flowable BindTemplateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe.addBinding(new Binding(MigrationSymbols.SubDecl, new SegmentAtom(exp, Compound.nil)));
	}
	
	/// <summary>
	/// Same test as BindSingleTerm: only a one-element list binds Arg.
	/// </summary>
	public Flowable BindSingletonArgs(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Arg, exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Body of closure 3. It opens a report entry named by the argument's ArgName, calls AddRef
	/// through the argument's Type when TestRuleMatched accepts that type, then closes the entry
	/// with EndEntity.
	/// </summary>
	public Flowable RunRuleExpansion(Environment env, Globals globals)
	{
		MUtils.the_sexecuting(MigrationSymbols.StartVariable, env.lookupVariable(MigrationSymbols.ReportManager)).apply(MUtils.the_sexecuting(MigrationSymbols.ArgName, env.lookupVariable(MigrationSymbols.Arg)).crossCons(Compound.nil), null, globals).forceAllSolutions();
		if (TestRuleMatched(env, globals).getHead() != Globals.FALSE)
		{
			MUtils.theexecuting(new Compound(MigrationSymbols.Type, new Compound(MigrationSymbols.AddRef, Compound.nil)), env.lookupVariable(MigrationSymbols.Arg)).apply(Compound.nil, null, globals).forceAllSolutions();
		}
		return MUtils.the_sexecuting(MigrationSymbols.EndEntity, env.lookupVariable(MigrationSymbols.ReportManager)).apply(Compound.nil, null, globals);
	}
	
	/// <summary>
	/// TRUE when the Type of Arg passes MatchRuleHead: a non-empty list whose first item is AmpId,
	/// AmpDot, AmpType or AmpTypeDot, either alone or as the expression of a typed expression.
	/// </summary>
	public Flowable TestRuleMatched(Environment env, Globals globals)
	{
		Sexp exp = MUtils.the_sexecuting(MigrationSymbols.Type, env.lookupVariable(MigrationSymbols.Arg)).getHead();
		Flowable matchresult = null;
		Frame cframe = PairFrame.nil;
		if ((matchresult = MatchRuleHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			return Globals.TRUE;
		}
		else
		{
			return Globals.FALSE;
		}
	}
	
	/// <summary>
	/// A null result from wfeCheckExpression means no match.
	/// </summary>
	public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
		{
			return this.MatchRuleArgs((Compound) exp, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The first element is tested against the literal alternatives; for each success, label 9
	/// binds Contents to the remaining elements.
	/// </summary>
	public Flowable MatchRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			return this.MatchRuleElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new Object[] {exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchRuleSegments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.BindRuleSegment(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe.addBinding(new Binding(MigrationSymbols.Contents, new SegmentAtom(exp, Compound.nil)));
	}
	
	/// <summary>
	/// AmpId is tested now; the other three literals are tried lazily through labels 8, 7 and 6.
	/// </summary>
	public Flowable MatchRuleElement(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable matchresult = this.MatchLiteralKeyword(exp, cframe, env, globals);
		return matchresult.interleave(new GenericPromise(this, 8, new Object[] {exp, cframe, env, globals}));
	}
	
	/// <summary>
	/// Each literal test accepts either the symbol itself or a typed expression whose expression is
	/// that symbol, and returns the frame unchanged.
	/// </summary>
	public Flowable MatchLiteralEllipsis(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.equalp(MigrationSymbols.AmpTypeDot) || (exp.typedExpressionp() && exp.getExpression().equalp(MigrationSymbols.AmpTypeDot)))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchLiteralSeparator(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.equalp(MigrationSymbols.AmpType) || (exp.typedExpressionp() && exp.getExpression().equalp(MigrationSymbols.AmpType)))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchLiteralMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.equalp(MigrationSymbols.AmpDot) || (exp.typedExpressionp() && exp.getExpression().equalp(MigrationSymbols.AmpDot)))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchLiteralKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.equalp(MigrationSymbols.AmpId) || (exp.typedExpressionp() && exp.getExpression().equalp(MigrationSymbols.AmpId)))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// When SubHeader is an AmpSubDecl form containing an AmpNative element, calls GetMapAllSources
	/// on CurrentModuleName, DotSeparator and the Name of SubHeader, joined by StringAppend.
	/// Otherwise it returns nil, which ExecuteRuleProgram tests with IsNull.
	/// </summary>
	public Flowable BuildCallForm(Environment env, Globals globals)
	{
		Sexp exp = env.lookupVariable(MigrationSymbols.SubHeader).getHead();
		Flowable matchresult = null;
		Frame cframe = PairFrame.nil;
		if ((matchresult = MatchCallHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) matchresult.getHead());
			return env.lookupVariable(MigrationSymbols.GetMapAllSources).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp) VbUpgradeAtoms.DotSeparator).crossCons(MUtils.the_sexecuting(MigrationSymbols.Name, env.lookupVariable(MigrationSymbols.SubHeader)).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}
		else
		{
			return Compound.nil;
		}
	}
	
	public Flowable MatchCallHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpSubDecl)) != null)
		{
			return this.MatchCallArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchCallSegments(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Uses the same scan as MatchSegmentSequence, but any element may match. Before covers the
	/// elements ahead of the AmpNative form, and label 4 binds Rest to those after it. For operands
	/// (a (AmpNative) b), the first try fails and the second binds Before to (a) and Rest to (b).
	/// </summary>
	public Flowable MatchCallSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame oframe = cframe;
		Flowable matchresult = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(MigrationSymbols.Before, segment));
		while (exp != Compound.nil)
		{
			if ((matchresult = this.MatchCallElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return matchresult.interleave(new GenericPromise(this, 5, new Object[] {exp, iseg, oframe, env, globals}));
			}
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		// With exp nil, MatchCallElement gives the empty stream.
		return this.MatchCallElement(exp, cframe, env, globals);
	}
	
	public Flowable MatchCallElement(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			return this.MatchCallFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[] {exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable BindCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.BindCallSegment(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindCallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
	}
	
	/// <summary>
	/// The AmpNative form must have no operands.
	/// </summary>
	public Flowable MatchCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpNative)) != null)
		{
			return this.MatchCallEnd(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchCallEnd(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Starts a routine entry with RoutineName and RoutineKind, then records LibName through
	/// SetRoutineDeclare; ExecuteRuleProgram later closes the entry with EndEntity.
	/// </summary>
	public Flowable RunCallSequence(Environment env, Globals globals)
	{
		MUtils.the_sexecuting(MigrationSymbols.StartRoutine, env.lookupVariable(MigrationSymbols.ReportManager)).apply(env.lookupVariable(MigrationSymbols.RoutineName).crossCons(env.lookupVariable(MigrationSymbols.RoutineKind).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		return MUtils.the_sexecuting(MigrationSymbols.SetRoutineDeclare, env.lookupVariable(MigrationSymbols.ReportManager)).apply(env.lookupVariable(MigrationSymbols.LibName).crossCons(Compound.nil), null, globals);
	}
	
	/// <summary>
	/// Fills the routine description from SubHeader when it matches. Otherwise it returns nil and
	/// the variables keep the nil values ExecuteRuleProgram gave them.
	/// </summary>
	public Flowable MatchDefinitionHead(Environment env, Globals globals)
	{
		Sexp exp = env.lookupVariable(MigrationSymbols.SubHeader).getHead();
		Flowable matchresult = null;
		Frame cframe = PairFrame.nil;
		if ((matchresult = MatchDefinitionFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) matchresult.getHead());
			return UpdateDefinitionState(env, globals);
		}
		else
		{
			return Compound.nil;
		}
	}
	
	/// <summary>
	/// RoutineKind is SubKeyword when Type equals AmpVoid(), and FunctionKeyword otherwise.
	/// ExecuteRuleProgram reads these variables afterwards from its own environment.
	/// </summary>
	public Flowable UpdateDefinitionState(Environment env, Globals globals)
	{
		env.setVariable(MigrationSymbols.RoutineName, env.lookupVariable(MigrationSymbols.Name)).forceAllSolutions();
		env.setVariable(MigrationSymbols.ReturnType, env.lookupVariable(MigrationSymbols.Type)).forceAllSolutions();
		Flowable routineKind;
		if (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.AmpVoid).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
		{
			routineKind = VbUpgradeAtoms.SubKeyword;
		}
		else
		{
			routineKind = VbUpgradeAtoms.FunctionKeyword;
		}
		env.setVariable(MigrationSymbols.RoutineKind, routineKind).forceAllSolutions();
		return env.setVariable(MigrationSymbols.ArgsInfo, env.lookupVariable(MigrationSymbols.Args));
	}
	
	public Flowable MatchDefinitionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpSubDecl)) != null)
		{
			return this.MatchDefinitionArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchDefinitionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchDefinitionSegments(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Looks for a Type, Name, AmpArgList run inside the AmpSubDecl operands, with S1 holding the
	/// elements before Type and S2 those after the AmpArgList form. Example: for operands (m T "F"
	/// (AmpArgList p q) z), the first try takes T as Name, which must pass IsString. If it fails,
	/// the split moves on and binds S1=(m), Type=T, Name="F", Args=(p q) and S2=(z).
	/// </summary>
	public Flowable MatchDefinitionSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame oframe = cframe;
		Flowable matchresult = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, segment));
		while (exp != Compound.nil)
		{
			if ((matchresult = this.MatchDefinitionElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return matchresult.interleave(new GenericPromise(this, 3, new Object[] {exp, iseg, oframe, env, globals}));
			}
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		return this.MatchDefinitionElement(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Type is bound before checking that a Name element follows; with fewer than two remaining
	/// elements the try fails.
	/// </summary>
	public Flowable MatchDefinitionElement(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, exp.car));
		exp = exp.cdr;
		if (exp == Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		// Name must pass IsString before the AmpArgList step under label 2 runs.
		return this.ValidateMatchResult(this.BindMatchInput(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[] {exp.cdr, env, globals}));
	}
	
	public Flowable MatchDefinitionRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			return this.MatchDefinitionName(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] {exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable BindDefinitionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.BindDefinitionPart(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindDefinitionPart(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe.addBinding(new Binding(MigrationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
	}
	
	public Flowable MatchDefinitionName(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpArgList)) != null)
		{
			return this.MatchDefinitionNameArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchDefinitionNameArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.BindDefinitionName(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindDefinitionName(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe.addBinding(new Binding(MigrationSymbols.Args, new SegmentAtom(exp, Compound.nil)));
	}
	
	/// <summary>
	/// Filters a frame by the result of RunMatchQuery, evaluated with that frame's bindings. An
	/// empty result rejects the frame, and a single value rejects it only if that value is FALSE.
	/// Several values go through label 0, which yields the frame once for each non-FALSE value.
	/// </summary>
	public Flowable ValidateMatchResult(Flowable matchresult, Environment env, Globals globals)
	{
		Flowable result;
		bool testresult = !(matchresult == KStream.theEmptyStream);
		if (!testresult)
		{
			return KStream.theEmptyStream;
		}
		else
		{
			// Here matchresult is the frame returned by BindMatchInput, so the cast holds.
			result = this.RunMatchQuery(env.adjoin((Frame) matchresult), globals);
			testresult = !(result == KStream.theEmptyStream);
			if (!testresult)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				testresult = !result.isSingletonStream();
				if (!testresult)
				{
					testresult = (result == Globals.FALSE);
					if (!testresult)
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
					result = result.flatmap(new GenericInternalFunction(this, 0, new Object[] {matchresult}));
				}
			}
			return result;
		}
	}
	
	/// <summary>
	/// Applies IsString to the bound Name.
	/// </summary>
	public Flowable RunMatchQuery(Environment env, Globals globals)
	{
		return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), null, globals);
	}
	
	public Flowable BindMatchInput(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, exp));
		return cframe;
	}
	
	/// <summary>
	/// Body of closure 1: calls SkeletonEval on SubHeader with LibName and Alias.
	/// </summary>
	public Flowable BuildSequenceExpression(Environment env, Globals globals)
	{
		return MUtils.the_sexecuting(MigrationSymbols.SkeletonEval, env.lookupVariable(MigrationSymbols.SubHeader)).apply(env.lookupVariable(MigrationSymbols.LibName).crossCons(env.lookupVariable(MigrationSymbols.Alias).crossCons(Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Body of closure 0.
	/// </summary>
	public Flowable ReturnDefaultResult(Environment env, Globals globals)
	{
		return VbUpgradeAtoms.EmptyString;
	}
	
	/// <summary>
	/// The matcher function handed to MatchSchArgs in MatchRulePattern. It accepts a DotKey form
	/// with exactly two operands whose second operand is an IdKey form naming the current
	/// RoutineName, and binds LeftSide and Name.
	/// </summary>
	[Serializable()]
	public class ListMatchFunc : SchMatcherFunc
	{
		/// <summary>
		/// Set at construction; match uses the env passed to it instead.
		/// </summary>
		private Environment env = null;
		
		public ListMatchFunc(Environment e) : base()
		{
			env = e;
		}
		
		/// <summary>
		/// Label 0 is the only continuation: it keeps the saved frame for each non-FALSE query
		/// value.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{	
			switch(label)
			{
				case 0: 
				{
					if (arg != Globals.FALSE)
					{
					
						return (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}
				default: 
				{
					return null;
				}
				}
		}
		
		public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchListExpression(exp, cframe, env, globals);
		}
		
		public Flowable MatchListExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotKey)) != null)
			{
				return this.MatchListElements(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds LeftSide to the first operand, then requires exactly one more operand, the IdKey
		/// form. For (DotKey L (IdKey N)), LeftSide is L; a third operand makes the match fail.
		/// </summary>
		public Flowable MatchListElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool testresult = !(exp == Compound.nil);
			if (testresult)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.LeftSide, exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			testresult = (exp == Compound.nil) || !(exp.cdr == Compound.nil);
			if (!testresult)
			{
				return this.MatchListHead(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchListHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdKey)) != null)
			{
				return this.MatchListArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The IdKey form must have exactly one operand, which is bound to Name and then checked
		/// against RoutineName.
		/// </summary>
		public Flowable MatchListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return this.ValidateListResult(this.BindListInput(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same filtering as ValidateMatchResult, but the query is IsEqual of Name and RoutineName.
		/// </summary>
		public Flowable ValidateListResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			bool testresult = !(matchresult == KStream.theEmptyStream);
			if (!testresult)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				result = this.RunListQuery(env.adjoin((Frame) matchresult), globals);
				testresult = !(result == KStream.theEmptyStream);
				if (!testresult)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					testresult = !result.isSingletonStream();
					if (!testresult)
					{
						testresult = (result == Globals.FALSE);
						if (!testresult)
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
						result = result.flatmap(new GenericInternalFunction(this, 0, new Object[] {matchresult}));
					}
				}
				return result;
			}
		}
		
		/// <summary>
		/// Compares the candidate Name with the RoutineName set by UpdateDefinitionState.
		/// </summary>
		public Flowable RunListQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.RoutineName).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable BindListInput(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, exp));
			return cframe;
		}
	}
}
}

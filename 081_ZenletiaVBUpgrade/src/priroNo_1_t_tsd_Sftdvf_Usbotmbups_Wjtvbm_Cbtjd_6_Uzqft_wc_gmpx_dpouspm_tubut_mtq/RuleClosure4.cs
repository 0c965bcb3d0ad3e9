/*
 * Implements a rule closure whose closureid picks one of four bodies. Ids 0, 1 and 2 accept only
 * an empty argument list and return a fixed token atom or evaluate a program. Id 3 binds its
 * single argument as X and rewrites it through SolveClauses. Patterns are checked by small matcher
 * methods: each tests a functor marker with WfeHelper, builds a Frame of bindings, and returns
 * KStream.theEmptyStream on failure. Multi-part patterns chain these matchers through flatmap
 * continuations that re-enter call with a label. EvaluateProgram defines TheCtrl before mapping
 * id-3 closures over Expressions, and ApplyTemplate writes TheCtrl so that GetCollectionKey can
 * read it later.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
[System.Serializable]
public class RuleClosure4 : ClosureAtom {
	/// <summary>
	/// Continuation entry for the flatmap chains built by FlatMapArgs (label 2), MatchRest (label
	/// 1) and MatchAll (label 0). The state array holds the remaining argument list, the
	/// environment and globals, in that order. arg is a frame from the preceding stream, which the
	/// next matcher extends. A label outside 0–2 leaves the result null.
	/// </summary>
	public override Flowable call(global::System.Int32 label, global::System.Object[] state, Sexp arg)
	{
		Flowable __result = null;
		switch (label)
		{
			case 2:
			{
				__result = MatchSingleArg((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
				break;
			}
			case 1:
			{
				__result = MatchAll((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
				break;
			}
			case 0:
			{
				__result = BindAll((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
				break;
			}
		}
		return __result;
	}
	
	/// <summary>The closure id</summary>
	public global::System.Int32 closureid = 0;
	
	/// <summary>Creates a new instance of the RuleClosure4</summary>
	public RuleClosure4(global::System.Int32 cid, Environment env, Globals globals) : base(env)
	{
		// Only the id is kept here; the environment goes to the ClosureAtom base, where apply
		// reads it as this.env.
		this.closureid = cid;
	}
	
	/// <summary>
	/// Will apply itself to the arguments. To obtain a copy, use
	/// 'RuleClosure4.getcopy'
	/// </summary>
	/// <param name="args">The arguments where the closure will be applied.</param>
	/// <returns>A Flowable object containing the result.</returns>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		// binds records the match outcome. It becomes theEmptyStream when the argument shape is
		// wrong, and that triggers the fallback after the switch. For an id outside 0–3 it stays
		// null, so the fallback is skipped and null is returned.
		Flowable binds = null;
		Flowable __result = null;
		switch (this.closureid)
		{
			case 3:
			{
				// Id 3 needs exactly one argument: (foo) binds X to foo, while () or (a b) yield
				// the empty stream.
				binds = BindSingleArgument((Compound)(args), (Environment)(this.env), (Globals)(globals));
				if ((object)(binds) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// A matched frame is returned as the Flowable itself, and its head is taken as
					// the Frame. Adjoining it makes X visible to SolveClauses.
					__result = Solve((Environment)(this.env.adjoin(((Frame)binds.getHead()))), (Globals)(globals));
				}
				break;
			}
			case 2:
			{
				// Ids 0–2 accept only nil. An empty PairFrame still gives the body a child
				// environment of the closure's own.
				if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					__result = EvaluateProgram((Environment)(this.env.adjoin(((Frame)binds.getHead()))), (Globals)(globals));
				}
				else
				{
					// Any non-empty argument list counts as a failed match and goes to the
					// fallback below.
					binds = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			case 1:
			{
				if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					__result = ReturnNilValue((Environment)(this.env.adjoin(((Frame)binds.getHead()))), (Globals)(globals));
				}
				else
				{
					binds = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			case 0:
			{
				if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					__result = ReturnTrueValue((Environment)(this.env.adjoin(((Frame)binds.getHead()))), (Globals)(globals));
				}
				else
				{
					binds = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
		}
		// Fallback when the arguments did not match. CallXOperator yields the empty stream, any
		// other symbol is returned as the result, and anything else raises
		// OutOfTheLanguageException.
		if ((object)(binds) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			if ((object)(exp) == VbSymbolAtoms.CallXOperator)
			{
				__result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if ((object)(exp) is SymbolAtom)
				{
					__result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		return __result;
	}
	
	/// <summary>
	/// Returns a copy of the closure over the given environment.
	/// </summary>
	/// <param name="env">the environment to be closed upon</param>
	/// <returns>An instance of RuleClosure4</returns>
	public override ClosureAtom getcopy(Environment env)
	{
		// The copy keeps the same body id but closes over the given environment.
		return new RuleClosure4(this.closureid, env, null);
	}
	
	public Flowable Solve(Environment env, Globals globals)
	{
		// Solve only delegates; the clauses are tried in SolveClauses.
		return SolveClauses(env, globals);
	}
	
	public Flowable SolveClauses(Environment env, Globals globals)
	{
		// Clauses are tried in order on the value of X, which apply's id-3 path bound.
		Sexp exp = env.lookupVariable(VbSymbolAtoms.XSymbol).getHead();
		Flowable binds = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		// First clause: X is a CaseToMarker form. Its arguments are bound to Exps, but the result
		// only applies ToResArrow to (X).
		if ((object)(binds = MatchBody(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)binds.getHead()));
			return env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		else
		{
			// Second clause: the same handling for a CaseIsMarker form.
			if ((object)(binds = MatchBodyGoal(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)binds.getHead()));
				return env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				// Last clause: it adjoins an empty frame and decides by type checks and a feature
				// flag.
				binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Frame)binds.getHead()));
				Flowable __result;
				// The type of X from SymbolTable is compared with the StringMarker result.
				// IsSatisfiable runs only when that comparison is not FALSE, so both checks must
				// pass. The result is then ForceType applied to (GetNextNumtype(SwitchTypeGlobal)
				// X).
				if (((object)(env.lookupVariable(VbSymbolAtoms.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.StringMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : IsSatisfiable(env, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					__result = env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.GetNextNumtype).apply(env.lookupVariable(VbSymbolAtoms.SwitchTypeGlobal).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					Flowable featureResult;
					// The feature path runs only when IsFeatureOn reports SwFeatureMscomctllib as
					// on. It needs X to be a string atom and SwitchExpr to match ApplyRule's
					// pattern, and the template comparison must not be FALSE.
					if ((object)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.IsFeatureOn, env.lookupVariable(VbSymbolAtoms.SwitchableFeatureManager)).apply(env.lookupVariable(VbSymbolAtoms.SwFeatureMscomctllib).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						featureResult = (object)MatchStringGoal(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ApplyRule(env, globals);
					}
					else
					{
						featureResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					// If the feature path succeeded, the result is GetCollectionKey on (TheCtrl
					// X), using the TheCtrl that ApplyTemplate just stored. Otherwise the guard on
					// Globals.TRUE selects ForceType over (SwitchTypeGlobal X).
					__result = featureResult.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.SwitchTypeGlobal).crossCons(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(VbSymbolAtoms.GetCollectionKey).apply(env.lookupVariable(VbSymbolAtoms.TheCtrl).crossCons(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				return __result;
			}
		}
	}
	
	public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The expression must be a DotMarker form; its argument list is matched by FlatMapArgs.
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)VbSymbolAtoms.DotMarker))) != null)
		{
			return FlatMapArgs(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable FlatMapArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// The first Dot argument must be a CallMarker form. Each frame from it continues
			// through label 2 into MatchSingleArg with the remaining arguments, which must be
			// exactly one element. An empty argument list fails.
			return MatchFirst(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable IsSatisfiable(Environment env, Globals globals)
	{
		// This only tests whether the current value of SwitchTypeGlobal is a VbNumericType. The
		// frame BindSymbol builds is discarded, and the answer is TRUE or FALSE.
		Sexp exp = env.lookupVariable(VbSymbolAtoms.SwitchTypeGlobal).getHead();
		Flowable binds = null;
		
		if ((object)(binds = BindSymbol(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
	}
	
	public Flowable BindSymbol(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		// AMHelper.isType decides the match; a non-numeric value gives the empty stream.
		if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbNumericType, expr, env, globals))
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.SwitchTypeGlobal, expr));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	
	public Flowable MatchStringGoal(Environment env, Globals globals)
	{
		// The result is TRUE exactly when X is a StringAtom. The StrSymbol binding made along the
		// way is discarded.
		Sexp exp = env.lookupVariable(VbSymbolAtoms.XSymbol).getHead();
		Flowable binds = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((object)(binds = MatchStringAtom(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
	}
	
	public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp is StringAtom)
		{
			// The string is matched as its list of characters.
			return MatchCharList(((Compound)((StringAtom)exp).toCharList()), cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindSegment(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// A segment match always succeeds and iseg is unused. The SegmentAtom from exp to nil
		// spans the whole list, so the characters a, b, c bind StrSymbol to the segment a b c.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.StrSymbol, new SegmentAtom(exp, Compound.nil)));
	}
	
	public Flowable ApplyRule(Environment env, Globals globals)
	{
		// SwitchExpr must look like (Dot (Call (Dot c y) (ParamList i) f1 f2) (Id Key)). Tracing
		// it binds Ctr to c, YSymbol to y, IndexSymbol to i, and FSymbol to the segment f1 f2. Any
		// mismatch returns FALSE.
		Sexp exp = env.lookupVariable(VbSymbolAtoms.SwitchExpr).getHead();
		Flowable binds = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((object)(binds = MatchFunctorArgs(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// The matched bindings are adjoined so ApplyTemplate can look up Ctr.
			env = env.adjoin(((Frame)binds.getHead()));
			return ApplyTemplate(env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
	}
	
	public Flowable ApplyTemplate(Environment env, Globals globals)
	{
		// TheCtrl is updated before the comparison, so it keeps the value of Ctr even when the
		// comparison is FALSE. The variable is the one EvaluateProgram defined, because id-3
		// closures run in environments adjoined to that one.
		env.setVariable(VbSymbolAtoms.TheCtrl, env.lookupVariable(VbSymbolAtoms.Ctr)).forceAllSolutions();
		// Takes the type of Ctr from SymbolTable, then its module, then GetLastLeftSide of that
		// module, and compares the result with MsComctlLibAtom through IsEqual.
		return env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.GetLastLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetModule, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.Ctr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Sexp)VisualBasicTokens.MsComctlLibAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
	public Flowable EvaluateProgram(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(VbSymbolAtoms.TheCtrl, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
		// TheCtrl is defined as nil in this environment before mapping, so it is in scope for the
		// id-3 closures created here. CaseOperator receives MapSegment's results followed by
		// ToResArrow(StatementName). For example, Expressions e1 e2 give the argument list (r1 r2
		// s).
		return env.lookupVariable(VbSymbolAtoms.CaseOperator).apply(env.lookupVariable(VbSymbolAtoms.MapSegment).apply(new RuleClosure4(3, env, globals).crossCons(env.lookupVariable(VbSymbolAtoms.Expressions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
	public Flowable ReturnNilValue(Environment env, Globals globals)
	{
		// The atom returned is fixed and does not depend on env.
		return VisualBasicTokens.CaseAtom;
	}
	
	public Flowable ReturnTrueValue(Environment env, Globals globals)
	{
		// The atom returned is fixed and does not depend on env.
		return VisualBasicTokens.BlankPlaceholderAtom;
	}
	
	public Flowable MatchSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly one remaining Dot argument is accepted, for example ((Id Key)); an empty list or
		// two elements fail.
		if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchFunctorTail(exp.car, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    }
	
	public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)VbSymbolAtoms.IdMarker))) != null)
		{
			// The single element must be an IdMarker form whose argument list is checked next.
			return CheckEndOfList(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable CheckEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The argument list must be exactly one element that equalp KeyAtom. On success the frame
		// is returned unchanged.
		if ((object)exp != Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Sexp)VisualBasicTokens.KeyAtom))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The expression must be a CallMarker form; its arguments go to MatchRest.
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)VbSymbolAtoms.CallMarker))) != null)
		{
			return MatchRest(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if ((object)exp != Compound.nil)
		{
			// The first Call argument must be a two-element Dot form. Each frame from it continues
			// through label 1 into MatchAll with the remaining Call arguments.
			return MatchHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// One element binds XSymbol; zero or several elements fail.
		if ((object)exp != Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.XSymbol, ((Sexp)exp.car)));
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((object)(exp = (Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbolAtoms.ParamListMarker)) != null)
		{
			// The expression must be a ParamListMarker form holding exactly one argument.
			return BindSingle(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable BindSingle(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if ((object)exp != Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			// The single argument becomes IndexSymbol, extending whatever frame the chain has
			// built so far.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.IndexSymbol, ((Sexp)exp.car)));
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)VbSymbolAtoms.DotMarker))) != null)
		{
			return BindPair(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable BindPair(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly two arguments: the first binds Ctr and the second binds YSymbol. (Dot c y) gives
		// Ctr = c and YSymbol = y.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Ctr, ((Sexp)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.YSymbol, ((Sexp)exp.car)));
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchBodyGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The expression must be a CaseIsMarker form; all of its arguments are captured.
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)VbSymbolAtoms.CaseIsMarker))) != null)
		{
			return BindBody(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable BindBody(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindBodySegment(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Always succeeds: Exps becomes a segment over the whole argument list, including an empty
		// one.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exps, new SegmentAtom(exp, Compound.nil)));
	}
	
	public Flowable MatchBody(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The expression must be a CaseToMarker form; all of its arguments are captured.
		if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)VbSymbolAtoms.CaseToMarker))) != null)
		{
			return BindTail(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	public Flowable BindTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindTailSegment(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Always succeeds, binding Exps the same way as BindBodySegment.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Exps, new SegmentAtom(exp, Compound.nil)));
	}
	
	public Flowable MatchAll(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if ((object)exp != Compound.nil)
		{
			// At least one argument must remain, and it must be the ParamList form. (Call (Dot c
			// y)) with nothing after it therefore fails. The rest of the list continues through
			// label 0 into BindAll.
			return MatchPrefix(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    }
	
	public Flowable BindAll(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindSegmentAtom(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Always succeeds: FSymbol covers every Call argument after the ParamList form, possibly
		// none.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.FSymbol, new SegmentAtom(exp, Compound.nil)));
	}
}
}

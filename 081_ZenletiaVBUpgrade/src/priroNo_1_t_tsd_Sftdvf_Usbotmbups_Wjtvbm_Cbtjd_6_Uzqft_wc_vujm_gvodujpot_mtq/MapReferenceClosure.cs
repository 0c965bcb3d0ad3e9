/*
 * A closure whose apply runs one of four clauses, picked by closureid. Each clause matches the
 * argument list against a shape: one string, a param-list form, a single reference, or an
 * expression followed by a new name and optional type parts. It binds the matched pieces in a
 * fresh frame and runs a body in the closure's environment extended by that frame. Bodies print
 * messages through the function bound to ReportErrorToConsole, then build a result by applying
 * other functions from the environment; for the map clause, those functions are chosen by a kind
 * symbol derived from the expression. When exp is CallXOperator, the param-list and map clauses
 * flatmap the match stream with a continuation that re-enters through call with a numeric label
 * instead of running the body at once.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	using EBinding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

	
	/// <summary>
	/// Serializable closure; its environment comes from the ClosureAtom base, and closureid chooses
	/// the clause that apply runs.
	/// </summary>
	[System.Serializable()]
	public class MapReferenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for clause 3: it succeeds only for a one-element argument list, then checks that
		/// element as a param-list form, starting from an empty PairFrame; any other length yields
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True exactly when exp is not nil and its tail is nil; for example, (x) passes while
			// () and (x y) fail.
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:!((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchParamListElement(exp.car,a,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Returns the frame from MatchParamListArgs when the helper returns non-null for exp and
		/// ParamListSymbol, otherwise the empty stream, which callers test by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// exp is reassigned to the helper's result, so the cast below applies to what the
			// helper returned, not to the original argument.
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ParamListSymbol)) != null)
			{
				// Skips the head of the form, so only the elements after it reach the binding
				// step.
				return MatchParamListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Passes the whole remaining list on as a single segment.
			return BindParamsSegment(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Binds Params to a SegmentAtom over the remaining list so that crossAppend can later
			// splice every element back in; for example, a form whose tail is (a b) gives Params
			// over (a b). The extended frame itself is returned as the one-solution result.
			return cframe = cframe.addBinding(new EBinding( Symbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));
		}

		/// <summary>
		/// Body of clause 3 once a param-list form has matched: it prints a message, then returns
		/// the cached-marker result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportUnexpectedParamList(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Rebuilds the form by applying the ParamListSymbol function to the spliced Params and
			// sends (GetRefUnexpectedMessage rebuilt-form) to the console reporter;
			// forceAllSolutions runs that call to completion before the method continues.
			env.lookupVariable(Symbols.ReportErrorToConsole).apply(UpgradeSymbols.GetRefUnexpectedMessage.crossCons(env.lookupVariable( Symbols.ParamListSymbol ).apply(env.lookupVariable(Symbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  a = env.lookupVariable(Symbols.IdSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  b = UpgradeSymbols.CompoundSlot08;
			// The one-element (UnresolvedRefMarker) list is created on first use and stored in
			// UpgradeSymbols.CompoundSlot08, which ReportUnexpectedRef also reads and fills, so
			// both methods reuse one instance after that.
			if ((object) b == null)
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.UnresolvedRefMarker, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeSymbols.CompoundSlot08 = b;
			}
			// The clause result is whatever the IdSymbol function yields for that cached list.
			return a.apply(b,null,globals);
		}

		/// <summary>
		/// Matcher for clause 2: a one-element list binds Ref to its element; any other length
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRefPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:!((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				a = a.addBinding(new EBinding( Symbols.Ref ,exp.car));
				return a;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of clause 2: prints (GetRefUnexpectedMessage ref), forced like the param-list
		/// report, then returns the same cached-marker result as ReportUnexpectedParamList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportUnexpectedRef(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			env.lookupVariable(Symbols.ReportErrorToConsole).apply(UpgradeSymbols.GetRefUnexpectedMessage.crossCons(env.lookupVariable( Symbols.Ref ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  a = env.lookupVariable(Symbols.IdSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  b = UpgradeSymbols.CompoundSlot08;
			if ((object) b == null)
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.UnresolvedRefMarker, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeSymbols.CompoundSlot08 = b;
			}
			return a.apply(b,null,globals);
		}

		/// <summary>
		/// Matcher for clause 1, which needs at least two elements: the first binds Expr, the
		/// second NewName, and whatever follows, possibly nothing, becomes the TypeOpt segment. For
		/// example, (e n t1 t2) gives Expr=e, NewName=n and TypeOpt=(t1 t2), while (e) or () give
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMapPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool b = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!b)
			{
				a = a.addBinding(new EBinding( Symbols.Expr ,exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Tested again after exp has advanced, so a one-element list fails here.
			b = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!b)
			{
				a = a.addBinding(new EBinding( Symbols.NewName ,exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Both list arguments are the tail left after the two consumed elements.
			return BindTypeOptSegment(exp,exp,a,env,globals);
		}

		/// <summary>
		/// Binds TypeOpt even when the tail is nil, so later lookups of TypeOpt find a segment
		/// either way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeOptSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return cframe = cframe.addBinding(new EBinding( Symbols.TypeOpt, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));
		}

		/// <summary>
		/// Body of clause 1: it computes the kind of Expr as GetRefKind(GetRef(Expr)), defines
		/// RefKind in env with that value, forces the definition and then dispatches. The
		/// definition must come first because DispatchOnRefKind reads RefKind back from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRefKind(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RefKind,env.lookupVariable( Symbols.GetRefKind ).apply(env.lookupVariable( Symbols.GetRef ).apply(env.lookupVariable(Symbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
			return DispatchOnRefKind(env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOnRefKind(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Only the head of RefKind's value is compared against the keywords.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  a = env.lookupVariable(Symbols.RefKind).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  b = null;
			// Keywords are tried in the order function, field, enum, type; the first matcher that
			// does not return the empty stream wins, and anything else falls through to
			// MapDefault.
			bool d = (((object) (b = MatchFunctionKeyword(a,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?false:true);
			if (d)
			{
				// Adjoins the frame the matcher returned, which is the PairFrame.nil passed in.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead());
				// Function kind: StandardFunOptions is called with (NewName TypeOpt), where
				// crossCons passes TypeOpt as a single argument, and the result is then applied to
				// (Expr).
				return env.lookupVariable( Symbols.StandardFunOptions ).apply(env.lookupVariable( Symbols.NewName ).crossCons(env.lookupVariable( Symbols.TypeOpt ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).apply(env.lookupVariable(Symbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			d = (((object) (b = MatchFieldKeyword(a,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?false:true);
			if (d)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead());
				// Field kind: works like the function branch but uses StandardFieldOptions, and
				// crossAppend splices TypeOpt in, so TypeOpt (t1 t2) yields the argument list
				// (NewName t1 t2).
				return env.lookupVariable( Symbols.StandardFieldOptions ).apply(env.lookupVariable( Symbols.NewName ).crossCons(env.lookupVariable( Symbols.TypeOpt ).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).apply(env.lookupVariable(Symbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			d = (((object) (b = MatchEnumKeyword(a,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?false:true);
			if (d)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead());
				// Enum kind goes to MapEnum; type kind below goes to MapType.
				return MapEnum(env,globals);
			}
			d = (((object) (b = MatchTypeKeyword(a,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?false:true);
			if (d)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead());
				return MapType(env,globals);
			}
			// No keyword matched: env is adjoined with the head of PairFrame.nil before MapDefault
			// runs.
			b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead());
			return MapDefault(env,globals);
		}

		/// <summary>
		/// Fallback for kinds that match no keyword: prints StandardMapTypeMessage with NewName,
		/// then returns the same StandardFieldOptions result as the field branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			env.lookupVariable(Symbols.ReportErrorToConsole).apply(UpgradeSymbols.StandardMapTypeMessage.crossCons(env.lookupVariable( Symbols.NewName ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
			return env.lookupVariable( Symbols.StandardFieldOptions ).apply(env.lookupVariable( Symbols.NewName ).crossCons(env.lookupVariable( Symbols.TypeOpt ).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).apply(env.lookupVariable(Symbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}

		/// <summary>
		/// Type kind: prints StandardMapTypeMessage with NewName and returns the ConstructorMarker
		/// function applied to (NewName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapType(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			env.lookupVariable(Symbols.ReportErrorToConsole).apply(UpgradeSymbols.StandardMapTypeMessage.crossCons(env.lookupVariable( Symbols.NewName ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
			return env.lookupVariable( Symbols.ConstructorMarker ).apply(env.lookupVariable( Symbols.NewName ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}

		/// <summary>
		/// The four keyword matchers share one shape: if expr is equalp to the keyword they return
		/// the given frame unchanged as a one-solution result, otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!expr.equalp(UpgradeSymbols.TypeKeyword))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Enum kind: prints StandardMapEnumMessage with NewName and returns the IdMarker function
		/// applied to (NewName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapEnum(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			env.lookupVariable(Symbols.ReportErrorToConsole).apply(UpgradeSymbols.StandardMapEnumMessage.crossCons(env.lookupVariable( Symbols.NewName ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
			return env.lookupVariable( Symbols.IdMarker ).apply(env.lookupVariable( Symbols.NewName ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}

		/// <summary>
		/// Same shape as MatchTypeKeyword, tested against EnumKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnumKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!expr.equalp(UpgradeSymbols.EnumKeyword))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same shape as MatchTypeKeyword, tested against FieldKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!expr.equalp(UpgradeSymbols.FieldKeyword))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same shape as MatchTypeKeyword, tested against FunctionKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctionKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!expr.equalp(UpgradeSymbols.FunctionKeyword))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Matcher for clause 0: a one-element list whose element AMHelper.isType accepts as
		/// Symbols.String binds Expr; a wrong length or an element that fails the test gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// b is true for a wrong length; it is then reused for the type test, where true means
			// the element failed the String check.
			bool b = (((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:!((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (!b)
			{
				b = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType( Symbols.String ,exp.car,env,globals);
				if (!b)
				{
					a = a.addBinding(new EBinding( Symbols.Expr ,exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return a;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of clause 0: calls LogWasNotUpgradedType with no arguments and applies its result
		/// to (Expr).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogNotUpgraded(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return env.lookupVariable( Symbols.LogWasNotUpgradedType ).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).apply(env.lookupVariable(Symbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}

		/// <summary>
		/// Continuation entry point: GenericInternalFunction objects built in apply call back here
		/// with their label, a state array holding globals, and arg, whose head is the matched
		/// frame. Label 1 resumes clause 3 and label 0 resumes clause 1, matching cc in apply.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,Object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 1: 
					// The extended environment passes through the static
					// InternalFunction.addjoinresult, so every continuation overwrites the same
					// shared field just before using it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = ReportUnexpectedParamList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = DefineRefKind(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}

return result;

		}

		/// <summary>
		/// Selects the clause apply runs; set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env (passed to the base) and cid are kept; clauses get globals from apply's
		/// argument or from state[0] in call.
		/// </summary>
		public MapReferenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the clause chosen by closureid against args. exp is compared by reference with
		/// CallXOperator to choose deferred or immediate body evaluation, and it becomes the result
		/// when it is a SymbolAtom and the clause's match fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  a = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
			bool  d;
			object[] state;
					switch(closureid)
					{case 3:
						b = MatchParamListPattern(args,env,globals);
						d = (((object) b ==  (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?false:true);
						if (d)
						{
							// Immediate path: for any exp other than CallXOperator, the body runs
							// at once on the head of the match stream.
							d = (((object) exp != (object) Symbols.CallXOperator)?true:false);
							if (d)
							{
								a = ReportUnexpectedParamList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),globals);
							}
							else
							{
								// Deferred path: the match stream is flatmapped with a
								// continuation that calls back into this closure's call with label
								// 1 and globals in state[0].
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable aa = b;
								MapReferenceClosure bb = this;
								int cc = 1;
							state = new object[1];
							state[0] = globals;
								a = aa.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(bb,cc,state));
							}
						}
						
						break;
					case 2:
						b = MatchRefPattern(args,env,globals);
						d = (((object) b ==  (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?false:true);
						// Clauses 2 and 0 have no deferred path; once matched, their bodies run
						// immediately whatever exp is.
						if (d)
						{
							a = ReportUnexpectedRef(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),globals);
						}
						
						break;
					case 1:
						b = MatchMapPattern(args,env,globals);
						d = (((object) b ==  (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?false:true);
						if (d)
						{
							// Same split as clause 3, except that the body is DefineRefKind and
							// the continuation label is 0.
							d = (((object) exp != (object) Symbols.CallXOperator)?true:false);
							if (d)
							{
								a = DefineRefKind(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),globals);
							}
							else
							{
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable aa = b;
								MapReferenceClosure bb = this;
								int cc = 0;
							state = new object[1];
							state[0] = globals;
								a = aa.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(bb,cc,state));
							}
						}
						
						break;
					case 0:
						b = MatchStringPattern(args,env,globals);
						d = (((object) b ==  (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?false:true);
						if (d)
						{
							a = LogNotUpgraded(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()),globals);
						}
						
						break;
					}
					
				// Reached when the chosen clause's matcher returned the empty stream. With
				// CallXOperator the result is the empty stream, a SymbolAtom exp is returned as
				// is, and any other exp throws. For example, clause 2 given (a b) fails to match
				// and returns exp when exp is a symbol.
				d = (((object) b == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?true:false);
				if (d)
				{
					d = (((object) exp == (object) Symbols.CallXOperator)?true:false);
				if (d)
				{
					a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					d = (((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)?true:false);
					if (d)
					{
						a = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
				}
				
				return a;
		}

		/// <summary>
		/// Copies only closureid into a new closure bound to the given environment; globals is
		/// passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MapReferenceClosure(closureid, env, null);
		}
	}
}

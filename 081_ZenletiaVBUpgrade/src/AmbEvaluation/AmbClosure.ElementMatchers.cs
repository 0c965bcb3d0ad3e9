/*
 * Pattern matchers over s-expressions for an amb-style evaluator. Each matcher checks an
 * expression's shape, records parts of it as bindings on a Frame, and returns either that frame as
 * a single solution or KStream.theEmptyStream as failure. Functor matchers test the head symbol
 * with WfeHelper.wfeFunctorCheckExpression, then pass the argument list to a helper that checks
 * arity and adds bindings. MatchSegments, InterleaveMatch and MatchFlatMapped hand further work to
 * numbered GenericPromise or GenericInternalFunction objects on this closure. RunDefinitionChecks
 * evaluates a chain of environment predicates and looks up a global name only when all of them
 * pass.
 */
namespace Zenletia.VBUpgrade.AmbEvaluation
{

	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;

	using Object = System.Object;

	public partial class AmbClosure: ClosureAtom
	{
		/// <summary>
		/// Starts the segment search with the whole list as both the current position and the
		/// segment start.
		/// </summary>
		public Flowable Match(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegments(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Splits the list at a Dot symbol. S1 is bound to the elements before it and S2 to the
		/// elements after it. For (a b Dot c), the loop fails at (a b Dot c) and at (b Dot c), then
		/// succeeds at (Dot c) with S1 = (a b) and S2 = (c).
		/// </summary>
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframept;
			Flowable outresult;
			SegmentAtom sexptr;

			// Keeps the frame from before the S1 binding, so the deferred promise can restart from
			// it.
			cframept = cframe;
			outresult = null;
			// S1 refers to this one SegmentAtom, and setEnd below changes it in place, so the
			// binding always shows the prefix scanned so far.
			sexptr = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS1, sexptr));
			while(exp != Compound.nil)
			{
				outresult = MatchTail(exp, cframe, env, globals);
				if (outresult != KStream.theEmptyStream)
				{
					// On the first success, the remaining search is wrapped in a promise tagged 24
					// that carries the current position and the start segment. It is interleaved
					// with the found solution rather than explored eagerly.
					return outresult.interleave(new GenericPromise(this,24,new Object[] {exp,iseg,cframept,env,globals}));
				}
				exp = exp.cdr;
				sexptr.setEnd(exp);
			}

			// Runs once more with exp at nil. MatchTail then returns the empty stream, so a list
			// with no Dot yields no solutions.
			return MatchTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when the current element is Dot. The rest of the list after Dot is then
		/// bound to S2.
		/// </summary>
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.car.equalp(KnownSymbols.Dot))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return BindRestSegment(exp,exp,cframe,env,globals);
		}

		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to the segment from exp to the end of the list. The resulting frame is the
			// single solution.
			return  cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS2, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ApplyMatchedRule(Environment env, Globals globals)
		{
			// Calls SegmentIncludes with two arguments: the IdName operator applied to Id, and the
			// Elements value.
			return env.lookupVariable(UpgradeSymbols.SegmentIncludes).apply(MUtils.the_sexecuting(UpgradeSymbols.IdName, env.lookupVariable(UpgradeSymbols.Id)).crossCons(env.lookupVariable(UpgradeSymbols.Elements).crossCons(Compound.nil)),  null, globals);
		}

		public Flowable MatchSexpEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorBody(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches (TypeDefinitionArrow EnumKeyword e1 e2 ...) and binds Elements to the segment
		/// (e1 e2 ...), which may be empty.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeDefinitionArrow)) != null)
			{
				return MatchTailAfterHead(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTailAfterHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.car.equalp(KnownSymbols.EnumKeyword))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return BindSegmentFrame(exp,exp,cframe,env,globals);
		}

		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Elements to everything after EnumKeyword, up to the end of the list.
			return  cframe = cframe.addBinding(new Binding(UpgradeSymbols.Elements, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Matches (Epair x y) only when x and y are equalp. For example, (Epair a a) succeeds with
		/// SymbolX = a, while (Epair a b) fails.
		/// </summary>
		public Flowable MatchFunctorPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null)
			{
				return MatchPairBinding(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are needed; any other count fails before anything is bound.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, exp.car));
				exp = exp.cdr;
				// CheckBoundValue returns the frame on success, so a non-empty result means equal.
				// An empty result means the two differ, so the match fails in that case,
				// as the described intent requires.
				if (CheckBoundValue(exp.car, cframe, env, globals) == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Reads the value already bound to SymbolX in this frame, so it must be called after that
		/// binding is added.
		/// </summary>
		public Flowable CheckBoundValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(! cframe.getBinding(UpgradeSymbols.SymbolX).firstValue().equalp(exp))
			{
				return KStream.theEmptyStream;
			}

			return cframe;

		}

		/// <summary>
		/// Matches (Bag m (TypeMarker e)): binds Module to m and EnumName to e. Any extra or
		/// missing argument fails.
		/// </summary>
		public Flowable MatchUnaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
			{
				return MatchUnaryBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchUnaryBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Module, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			// Exactly one argument must follow the module.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSingleElement(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeMarker)) != null)
			{
				return BindSingleElement(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The TypeMarker form must carry exactly one argument.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.EnumName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs MatchTrailingFunctor on the frame, then flatmaps each result through internal
		/// function 21. That function receives the original exp, because the reassignment inside
		/// MatchTrailingFunctor is local to it.
		/// </summary>
		public Flowable MatchFlatMapped(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			Flowable hsexp = null;
			hsexp = MatchTrailingFunctor (exp, cframe, env, globals);

			return hsexp.flatmap(new GenericInternalFunction(this, 21, new Object[] {exp, env, globals }));
		}

		/// <summary>
		/// Binds the whole expression to TypeDefinition and returns the frame as a single solution.
		/// </summary>
		public Flowable AddSexpBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding( UpgradeSymbols.TypeDefinition, exp));
			return cframe;
		}

		/// <summary>
		/// Matches (MultipleHashtable x) with exactly one argument. It adds no binding and only
		/// checks the shape.
		/// </summary>
		public Flowable MatchTrailingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.MultipleHashtable)) != null)
			{
				return CheckTrailingEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckTrailingEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries the VbUserType test first, then interleaves its result with a promise tagged 20
		/// that holds the untouched frame for later alternatives.
		/// </summary>
		public Flowable InterleaveMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			Frame cframept = cframe;
			Flowable outresult = null;
			outresult =  MatchTypedSexp(exp,cframe,env,globals);
			return outresult.interleave(new GenericPromise(this,20,new Object[] {exp,cframept,env,globals}));
		}

		public Flowable MatchPrefixedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternate(exp,cframe,env,globals);
		}

		public Flowable MatchTypedSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// Uses AMHelper.isType to test the whole expression against VbUserType in this
			// environment. On success, the expression is bound to AType.
			if(AMHelper.isType(UpgradeSymbols.VbUserType, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.AType, exp));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Matches (FunType t u) with exactly two arguments. It binds AType to t, and u is not
		/// bound.
		/// </summary>
		public Flowable MatchAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.FunType)) != null)
			{
				return BindPairSkipTwo(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindPairSkipTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.AType, exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Matches (IdMarker p) with exactly one argument and binds ProjectName to p.
		/// </summary>
		public Flowable MatchRepeatedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdMarker)) != null)
			{
				return BindOptionalElement(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindOptionalElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.ProjectName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Defines IdModule by applying the GetModule operator on SymbolTable to Self. It then
		/// defines ItemCompleteName as GetCompleteExp of ExpandedItem. forceAllSolutions is called
		/// on both definitions before any test.
		/// </summary>
		public Flowable RunDefinitionChecks(Environment env, Globals globals)
		{

			((Sexp)env.defineVariable(UpgradeSymbols.IdModule, MUtils.the_sexecuting(UpgradeSymbols.GetModule, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(Compound.nil), null, globals))).forceAllSolutions();

			((Sexp)env.defineVariable(UpgradeSymbols.ItemCompleteName, env.lookupVariable(UpgradeSymbols.GetCompleteExp).apply(env.lookupVariable(UpgradeSymbols.ExpandedItem).crossCons(Compound.nil), null, globals))).forceAllSolutions();

			Flowable l5;
			Flowable l5x=null;

		// l5 is the negation of IsEqual(ExpandedItem, MeMarker()). It is FALSE when they are equal
		// and TRUE otherwise.
		if(env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.ExpandedItem).crossCons(env.lookupVariable(UpgradeSymbols.MeMarker). apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				l5x = Globals.FALSE;
				l5 = l5x;
			}
			else
			{
				l5 = Globals.TRUE;
			}

			Flowable l10;
			Flowable l6;
			if(l5.getHead() != Globals.FALSE)
			{
				Flowable l6x=null;

				// l6 is TRUE only when the Gethash lookup of IdModule in GlobalClasses is not null
				// per IsNull.
				if(env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Gethash).apply(env.lookupVariable(UpgradeSymbols.IdModule).crossCons(env.lookupVariable(UpgradeSymbols.GlobalClasses).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					l6x = Globals.FALSE;
					l6 = l6x;
				}
				else
				{
					l6 = Globals.TRUE;
				}

				Flowable l7;
				if(l6.getHead() != Globals.FALSE)
				{
					Flowable l7x=null;

					// l7 is TRUE only when the head of the IsType variable is FALSE. The value is
					// read directly, not applied.
					if(env.lookupVariable(UpgradeSymbols.IsType).getHead() != Globals.FALSE)
					{
						l7x = Globals.FALSE;
						l7 = l7x;
					}
					else
					{
						l7 = Globals.TRUE;
					}

					Flowable l8;
					if(l7.getHead() != Globals.FALSE)
					{
						Flowable l8x=null;

						// l8 is TRUE only when IsAEnum of TypeSymbol is false.
						if(env.lookupVariable(UpgradeSymbols.IsAEnum).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
						{
							l8x = Globals.FALSE;
							l8 = l8x;
						}
						else
						{
							l8 = Globals.TRUE;
						}

						if(l8.getHead() != Globals.FALSE)
						{
							// After all the earlier tests pass, IdModule is compared with
							// ItemCompleteName. The result is flatmapped through internal function
							// 19, and that outcome decides the final branch.
							Flowable l9 = env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.IdModule).crossCons(env.lookupVariable(UpgradeSymbols.ItemCompleteName).crossCons(Compound.nil)), null, globals);
							l10 = l9.flatmap(new GenericInternalFunction(this, 19, new Object[] {env, globals }));
						}
						else 
						{
							l10 = Globals.FALSE;
						}

					}

					else 
					{
						l10 = Globals.FALSE;
					}

				}

				else 
				{
					l10 = Globals.FALSE;
				}

			}

			else 
			{
				l10 = Globals.FALSE;
			}

			// Returns nil when any check failed. Otherwise it returns GetGlobalName applied to
			// IdModule and RightSideName.
			return (l10.getHead() == Globals.FALSE) ? Compound.nil : env.lookupVariable(UpgradeSymbols.GetGlobalName).apply(env.lookupVariable(UpgradeSymbols.IdModule).crossCons(env.lookupVariable(UpgradeSymbols.RightSideName).crossCons(Compound.nil)), null, globals);

		}

	}
}

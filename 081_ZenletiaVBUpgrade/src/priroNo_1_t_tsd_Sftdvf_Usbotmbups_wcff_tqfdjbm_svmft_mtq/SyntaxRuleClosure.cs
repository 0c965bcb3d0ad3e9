/*
 * Rewrites a list form into a call expression, using one of four rules chosen by closureid. apply
 * matches the argument list against the chosen rule. The first element is bound to VarName, and
 * the second must fit a rule-specific pattern, checked either directly or by one of the nested
 * SchMatcherFunc classes. Any elements after that must be absent or exactly one expression. Every
 * step returns a Flowable of frames, where KStream.theEmptyStream means no match, and steps that
 * can yield several frames are chained with flatmap through GenericInternalFunction continuations
 * that come back into call by integer label. For a matching frame, env is adjoined with that
 * frame, and the rewrite looks up PercentVarUsedInCode and the bound symbols to build and apply
 * the output.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
 	/// <summary>
 	/// One instance serves one rule, fixed by closureid (0 to 3) at construction. The environment
 	/// handed to the base class is the env that apply and call adjoin match frames to.
 	/// </summary>
 	[Serializable]
	public class SyntaxRuleClosure : ClosureAtom
	{
		/// <summary>
		/// Matching step for closureid 3. The argument list must have at least two elements. For
		/// example, (v (F (G v e) t)), where F is the PercentVariable functor and G the PercentVar
		/// functor, yields a frame with VarName=v, Expr=e, TypeSymbol=t and IsVariable=FALSE. An
		/// empty list or a one-element list gives the empty stream.
		/// </summary>
		public Flowable ExpandCondition(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				// VarName must be bound before the pattern runs, because LambdaPatternMatcher
				// compares an argument against its first value.
				frame = frame.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil))
			{
				// First MatchSchArgs tries LambdaPatternMatcher on the second element. The
				// SchMatcherInternalFunction, given Sch and the same matcher, is then flatmapped
				// over those frames. Label 14 continues each resulting frame with the elements
				// after the second one.
				return new MatchSchArgs().apply(new SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq.SyntaxRuleClosure.LambdaPatternMatcher(env), (SchMatcherFuncList) null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq.SyntaxRuleClosure.LambdaPatternMatcher(env), (SchMatcherFuncList) null), exp.car, env)).flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 14. It forwards to ExpandAlternatives with the elements left after the
		/// pattern.
		/// </summary>
		public Flowable ExpandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandAlternatives(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts a remaining list of length zero or one. For (e), InitialVariableExpresion=e and
		/// IsVariable=TRUE are bound. For (), IsVariable=FALSE is bound. For (e f), both branches
		/// reject, so the result is empty.
		/// </summary>
		public Flowable ExpandAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable c;
			if (!(Compound.nil == exp))
			{
				c = AddExpressionBinding(exp.car, cframe, env, globals);
				if (!(c == KStream.theEmptyStream))
				{
					// Both branches are interleaved. Because exp is non-empty here, the FALSE
					// branch wraps a list whose cdr is non-nil and always rejects. Only the TRUE
					// branch can succeed, and only when exp.cdr is nil.
					return ExpandLastAlternative(new Compound(Globals.TRUE, exp.cdr), (Frame) c, env, globals).interleave(ExpandLastAlternative(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return ExpandLastAlternative(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
			else
			{
				// With no elements left, Compound(FALSE, nil) has a nil cdr, so
				// ExpandLastAlternative binds IsVariable to FALSE.
				return ExpandLastAlternative(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, exp));
			return cframe;
		}
		/// <summary>
		/// Accepts only a one-element list and binds that element to IsVariable. A nil list or a
		/// longer list gives the empty stream.
		/// </summary>
		public Flowable ExpandLastAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((Compound.nil == exp) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsVariable, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rewrite for closureid 3. It builds PercentVarUsedInCode(VarName, Caret(Sch,
		/// PercentVariable(PercentVar(_, PercentInitValue(PercentNop())), TypeSymbol))), with each
		/// name taken by lookup in the adjoined environment, and returns the result of applying it.
		/// </summary>
		public Flowable EvaluateSequenceOutcome(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(env.lookupVariable(SymbolCatalog.PercentVariable).apply(env.lookupVariable(SymbolCatalog.PercentVar).apply(KeywordAtoms.UnderscoreAtom.crossCons(env.lookupVariable(SymbolCatalog.PercentInitValue).apply(env.lookupVariable(SymbolCatalog.PercentNop).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Matching step for closureid 2. The second element goes through ExpandGuardExpression,
		/// and label 12 then checks the optional trailing element. The frame gains VarName,
		/// Structure, Code1 and Code2 from the segment scan, plus IsVariable and, when present,
		/// InitialVariableExpresion.
		/// </summary>
		public Flowable ExpandBindings(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil))
			{
				return ExpandGuardExpression(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandGuardedAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandGuardedAlternativesCore(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same zero-or-one rule as ExpandAlternatives, applied to the elements after the guarded
		/// expression.
		/// </summary>
		public Flowable ExpandGuardedAlternativesCore(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable c;
			if (!(Compound.nil == exp))
			{
				c = AddGuardBinding(exp.car, cframe, env, globals);
				if (!(c == KStream.theEmptyStream))
				{
					return ExpandGuardedTail(new Compound(Globals.TRUE, exp.cdr), (Frame) c, env, globals).interleave(ExpandGuardedTail(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return ExpandGuardedTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
			else
			{
				return ExpandGuardedTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public Flowable AddGuardBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, exp));
			return cframe;
		}
		public Flowable ExpandGuardedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((Compound.nil == exp) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsVariable, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rejects anything wfeCheckExpression returns null for. Otherwise the result is treated as
		/// a list and split by ExpandGuardedSegment.
		/// </summary>
		public Flowable ExpandGuardExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ExpandGuardedSegment((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the list's head to Structure, then scans its remaining elements, which serve both
		/// as the list to walk and as the start of the segment.
		/// </summary>
		public Flowable ExpandGuardedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Structure, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return ExpandSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks exp until an element is accepted by ElseClauseMatcher. Code1 is bound to a
		/// SegmentAtom running from iseg to the stop point, and the stop element and everything
		/// after it go to ExpandSegmentFinal. If the list runs out with no stop element,
		/// ExpandSegmentFinal receives nil and the result is empty.
		/// </summary>
		public Flowable ExpandSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable c = null;
			// TestSegmentMatch is given frame, which does not contain Code1. Code1 is only in
			// cframe, the frame carried on to ExpandSegmentFinal.
			Frame frame = cframe;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Code1, sa));
			while (!(exp == Compound.nil))
			{
				// TestSegmentMatch has inverted sense: a non-empty result means the element is not
				// a stop element and belongs to the segment.
				if (!((c = TestSegmentMatch(exp.car, frame, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (c.isSingletonStream())
					{
						// A single frame lets the loop continue in place, without creating a
						// continuation.
						frame = (Frame) c.getHead();
					}
					else
					{
						// With several frames, each one resumes through label 11 from the next
						// element. iseg is passed along so the segment start stays the same.
						return c.flatmap(new GenericInternalFunction(this, 11, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return ExpandSegmentFinal(exp, cframe, env, globals);
				}
				// The end is moved only after an element is accepted, so the segment never
				// includes the stop element.
				sa.setEnd(exp);
			}
			return ExpandSegmentFinal(exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns cframe unchanged when ElseClauseMatcher finds no match for exp, and returns the
		/// empty stream when it does find one.
		/// </summary>
		public Flowable TestSegmentMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(KStream.theEmptyStream == new MatchSchArgs().apply(new SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq.SyntaxRuleClosure.ElseClauseMatcher(env), (SchMatcherFuncList) null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq.SyntaxRuleClosure.ElseClauseMatcher(env), (SchMatcherFuncList) null), exp, env))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The stop element must also match DefinePatternMatcher. Label 10 then binds Code2 to
		/// everything after that element.
		/// </summary>
		public Flowable ExpandSegmentFinal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq.SyntaxRuleClosure.DefinePatternMatcher(env), (SchMatcherFuncList) null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq.SyntaxRuleClosure.DefinePatternMatcher(env), (SchMatcherFuncList) null), exp.car, env)).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Code2 spans from exp to the end of the list, because the SegmentAtom's end is nil.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Code2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Rewrite for closureid 2. When IsVariable is FALSE it applies
		/// PercentVarUsedInCode(VarName, DiscardAssigns(VarName, Caret(Sch))). Otherwise it applies
		/// PercentVarUsedInCode(VarName, Caret(Sch), InitialVariableExpresion). Each resulting
		/// value then goes through label 9.
		/// </summary>
		public Flowable ExpandSearchCondition(Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.IsVariable).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals) : env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons(Compound.nil))), (Flowable) null, globals)).flatmap(new GenericInternalFunction(this, 9, new object[]{env, globals}));
		}
		/// <summary>
		/// A non-FALSE constant is returned as it is. FALSE triggers a second attempt,
		/// PercentVarUsedInCode(VarName, DiscardAssigns(VarName, Code2)), whose values go through
		/// label 8.
		/// </summary>
		public Flowable ExpandConditionalMatch(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				// A symbolic value means the rewrite could not be reduced to a constant, so
				// expansion stops with an exception.
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (!(arg != Globals.FALSE))
			{
				return env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Code2).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Last check of the closureid 2 chain. A symbolic value throws, and any other value, FALSE
		/// included, is returned unchanged.
		/// </summary>
		public Flowable ExpandConditionalConstant(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (!(arg != Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		public Flowable ExpandLetBindings(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil))
			{
				// The second element must be a PercentEquals form. Label 6 then applies the
				// zero-or-one rule to the rest.
				return ExpandFunctorExpression(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandLetEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandLetAlternatives(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same zero-or-one rule as ExpandAlternatives, binding InitialVariableExpresion and
		/// IsVariable.
		/// </summary>
		public Flowable ExpandLetAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable c;
			if (!(Compound.nil == exp))
			{
				c = AddLetBinding(exp.car, cframe, env, globals);
				if (!(c == KStream.theEmptyStream))
				{
					return ExpandLetTail(new Compound(Globals.TRUE, exp.cdr), (Frame) c, env, globals).interleave(ExpandLetTail(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return ExpandLetTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
			else
			{
				return ExpandLetTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public Flowable AddLetBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, exp));
			return cframe;
		}
		public Flowable ExpandLetTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((Compound.nil == exp) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsVariable, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp has the PercentEquals functor. On
		/// success, the cdr of the result holds the arguments.
		/// </summary>
		public Flowable ExpandFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentEquals)) != null)
			{
				return ExpandFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be a PercentId form naming VarName. Label 5 requires exactly one
		/// more argument and binds it to Expr.
		/// </summary>
		public Flowable ExpandFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return ExpandFunctorTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 5. Accepts only a one-element list. For (x), Expr=x.
		/// </summary>
		public Flowable BindFunctorName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((Compound.nil == exp) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFunctorTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchFunctorForm((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a two-element list whose head is PercentId, either bare or wrapped as a typed
		/// expression, and whose second element equals the first value of VarName.
		/// </summary>
		public Flowable MatchFunctorForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool truthTest;
			if (!(exp == Compound.nil))
			{
				truthTest = exp.car.equalp(SymbolCatalog.PercentId) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolCatalog.PercentId));
				if (!truthTest)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Passes only when exactly one element follows the head.
			truthTest = (exp == Compound.nil) || (exp.cdr != Compound.nil);
			if (!truthTest)
			{
				return ExpandMatchResult(MatchFirstValue(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps matchresult only if CheckNotMatched yields something other than FALSE. A single
		/// result is checked directly, and a stream of several is filtered through label 4.
		/// </summary>
		public Flowable ExpandMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable c;
			bool truthTest = matchresult != KStream.theEmptyStream;
			if (!truthTest)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				c = null;
				// The frame is adjoined to env so that EqualPredicate and VarName can both be
				// looked up together.
				c = CheckNotMatched(env.adjoin((Frame) matchresult), globals);
				truthTest = c != KStream.theEmptyStream;
				if (!truthTest)
				{
					c = KStream.theEmptyStream;
				}
				else
				{
					truthTest = !c.isSingletonStream();
					if (!truthTest)
					{
						truthTest = c != Globals.FALSE;
						if (!truthTest)
						{
							c = KStream.theEmptyStream;
						}
						else
						{
							c = matchresult;
						}
					}
					else
					{
						c = c.flatmap(new GenericInternalFunction(this, 4, new object[]{matchresult}));
					}
				}
				return c;
			}
		}
		/// <summary>
		/// Inverts the EqualPredicate result. If VarName equals the underscore atom, the test is
		/// non-FALSE and FALSE is returned, so the match is dropped. Any other name gives TRUE.
		/// </summary>
		public Flowable CheckNotMatched(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(KeywordAtoms.UnderscoreAtom.crossCons(Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
		}
		/// <summary>
		/// Succeeds, returning cframe itself, only when exp equals the first value bound to
		/// VarName.
		/// </summary>
		public Flowable MatchFirstValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Rewrite for closureid 1. It applies PercentVarUsedInCode to (VarName, Expr), and its
		/// result is returned with no further constant check.
		/// </summary>
		public Flowable ExpandLookupCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Matching step for closureid 0. For example, (v (D p i)), where D is PercentDot, binds
		/// VarName=v, DotPredicate=p, Id=i and IsVariable=FALSE.
		/// </summary>
		public Flowable ExpandSchemeForm(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil))
			{
				// Same three-stage chain as ExpandCondition, but using SetPatternMatcher. Label 2
				// then handles the trailing element.
				return new MatchSchArgs().apply(new SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq.SyntaxRuleClosure.SetPatternMatcher(env), (SchMatcherFuncList) null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq.SyntaxRuleClosure.SetPatternMatcher(env), (SchMatcherFuncList) null), exp.car, env)).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSchemeEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSchemeAlternatives(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same zero-or-one rule as ExpandAlternatives.
		/// </summary>
		public Flowable ExpandSchemeAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable c;
			if (!(Compound.nil == exp))
			{
				c = AddSchemeBinding(exp.car, cframe, env, globals);
				if (!(c == KStream.theEmptyStream))
				{
					return ExpandSchemeTail(new Compound(Globals.TRUE, exp.cdr), (Frame) c, env, globals).interleave(ExpandSchemeTail(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return ExpandSchemeTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
			else
			{
				return ExpandSchemeTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public Flowable AddSchemeBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, exp));
			return cframe;
		}
		public Flowable ExpandSchemeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((Compound.nil == exp) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsVariable, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rewrite for closureid 0. It applies PercentVarUsedInCode to (VarName, DotPredicate), and
		/// each value goes through label 1.
		/// </summary>
		public Flowable ExpandEnvironmentCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DotPredicate).crossCons(Compound.nil)), (Flowable) null, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals}));
		}
		/// <summary>
		/// A non-FALSE constant is returned. FALSE falls back to PercentVarUsedInCode(VarName,
		/// Caret(Sch, PercentNop())), whose values go through label 0. A symbolic value throws.
		/// </summary>
		public Flowable ExpandConstantCheck(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (!(arg != Globals.FALSE))
			{
				return env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(env.lookupVariable(SymbolCatalog.PercentNop).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Last check of the closureid 0 chain. A symbolic value throws, and any other value, FALSE
		/// included, is returned as it is.
		/// </summary>
		public Flowable ExpandConstantValue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (!(arg != Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation entry point. Each GenericInternalFunction created above with this closure
		/// uses one of these labels. state holds the values packed at creation, in the same order,
		/// and arg is the current stream element.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// addjoinresult is reached through the type name, so it is a static field shared
				// by all instances. It holds the adjoined environment only until the next
				// statement reads it.
				case 15: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = EvaluateSequenceOutcome(InternalFunction.addjoinresult, (Globals) state[0]); break;
				case 14: result = ExpandSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 13: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = ExpandSearchCondition(InternalFunction.addjoinresult, (Globals) state[0]); break;
				case 12: result = ExpandGuardedAlternatives((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 11: result = ExpandSegmentSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]); break;
				case 10: result = ExpandSegmentEntry((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 9: result = ExpandConditionalMatch(arg, (Environment) state[0], (Globals) state[1]); break;
				case 8: result = ExpandConditionalConstant(arg, (Environment) state[0], (Globals) state[1]); break;
				case 7: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = ExpandLookupCall(InternalFunction.addjoinresult, (Globals) state[0]); break;
				case 6: result = ExpandLetEntry((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 5: result = BindFunctorName((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				// Label 4 lets the saved matchresult through unless the CheckNotMatched value is
				// FALSE.
				case 4: if (!(arg == Globals.FALSE))
{
result = (Flowable) state[0];
}
else
{
return KStream.theEmptyStream;
} break;
				case 3: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = ExpandEnvironmentCall(InternalFunction.addjoinresult, (Globals) state[0]); break;
				case 2: result = ExpandSchemeEntry((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 1: result = ExpandConstantCheck(arg, (Environment) state[0], (Globals) state[1]); break;
				case 0: result = ExpandConstantValue(arg, (Environment) state[0], (Globals) state[1]); break;
			}
			return result;
		}
		/// <summary>
		/// Chooses the rule that apply runs: 3, 2, 1 or 0.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored. Only env goes to the base class.
		/// </summary>
		public SyntaxRuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// When exp is CallxOperator, every matching frame is rewritten through a continuation
		/// label. Otherwise only the head frame of the match is rewritten, directly.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchResult = null;
			bool truthTest;
			switch (closureid)
			{
				case 3: matchResult = ExpandCondition(args, env, globals);
truthTest = matchResult == KStream.theEmptyStream;
if (!truthTest)
{
truthTest = exp == SymbolCatalog.CallxOperator;
if (!truthTest)
{
// Only the first frame of a possibly multi-frame match is used on this path.
result = EvaluateSequenceOutcome(env.adjoin((Frame) matchResult.getHead()), globals);
}
else
{
result = matchResult.flatmap(new GenericInternalFunction(this, 15, new object[]{globals}));
}
}
 break;
				case 2: matchResult = ExpandBindings(args, env, globals);
truthTest = matchResult == KStream.theEmptyStream;
if (!truthTest)
{
truthTest = exp == SymbolCatalog.CallxOperator;
if (!truthTest)
{
result = ExpandSearchCondition(env.adjoin((Frame) matchResult.getHead()), globals);
}
else
{
result = matchResult.flatmap(new GenericInternalFunction(this, 13, new object[]{globals}));
}
}
 break;
				case 1: matchResult = ExpandLetBindings(args, env, globals);
truthTest = matchResult == KStream.theEmptyStream;
if (!truthTest)
{
truthTest = exp == SymbolCatalog.CallxOperator;
if (!truthTest)
{
result = ExpandLookupCall(env.adjoin((Frame) matchResult.getHead()), globals);
}
else
{
result = matchResult.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
}
}
 break;
				case 0: matchResult = ExpandSchemeForm(args, env, globals);
truthTest = matchResult == KStream.theEmptyStream;
if (!truthTest)
{
truthTest = exp == SymbolCatalog.CallxOperator;
if (!truthTest)
{
result = ExpandEnvironmentCall(env.adjoin((Frame) matchResult.getHead()), globals);
}
else
{
result = matchResult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
}
}
 break;
			}
			// With no match, CallxOperator gives the empty stream. A non-symbol exp is returned as
			// it is, and a symbol raises OutOfTheLanguageException. A closureid outside 0 to 3
			// leaves matchResult null, so this test passes and null is returned.
			truthTest = matchResult != KStream.theEmptyStream;
			if (!truthTest)
			{
				truthTest = exp != SymbolCatalog.CallxOperator;
				if (!truthTest)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					truthTest = !(exp is SymbolAtom);
					if (!truthTest)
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
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule id but adjoins to the given environment and passes null
			// globals.
			return new SyntaxRuleClosure(this.closureid, env, null);
		}
		 
		/// <summary>
		/// Matches (PercentVariable (PercentVar v e) t), where v must equal VarName's first value,
		/// and binds Expr=e and TypeSymbol=t.
		/// </summary>
		[Serializable]
		public class LambdaPatternMatcher : SchMatcherFunc
		{
			/// <summary>
			/// The methods below take an env parameter that hides this field.
			/// </summary>
			private Environment env = null;
			public LambdaPatternMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchLambdaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// On success, the cdr of the checked form holds its arguments.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVariable)) != null)
				{
					return MatchLambdaArguments(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchLambdaArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil))
				{
					// Label 0 requires exactly one argument after the PercentVar form.
					return MatchLambdaTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindLambdaParameter(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!((Compound.nil == exp) || (exp.cdr != Compound.nil)))
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchLambdaTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVar)) != null)
				{
					return MatchLambdaBody(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchLambdaBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Exactly two arguments: the first must equal VarName, and the second becomes
				// Expr.
				bool truthTest = exp.Length() != 2;
				if (!truthTest)
				{
					truthTest = cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car);
					if (!truthTest)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, exp.car));
						exp = exp.cdr;
						return cframe;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch (label)
				{
					// Target of MatchLambdaArguments' continuation. It binds the single remaining
					// argument to TypeSymbol.
					case 0: result = BindLambdaParameter((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				}
				return result;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchLambdaForm(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches (PercentEquals (PercentId v) x), with v equal to VarName and v not equal to the
		/// underscore atom, and binds Expr=x. Its checks are the same as ExpandFunctorExpression's.
		/// </summary>
		[Serializable]
		public class DefinePatternMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public DefinePatternMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchDefineForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentEquals)) != null)
				{
					return MatchDefineArguments(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchDefineArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil))
				{
					return MatchDefineTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindDefineName(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!((Compound.nil == exp) || (exp.cdr != Compound.nil)))
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchDefineTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return MatchDefineKeyword((Compound) exp, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Head must be PercentId, bare or typed, followed by exactly one element equal to
			/// VarName.
			/// </summary>
			public Flowable MatchDefineKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				bool truthTest;
				if (!(exp == Compound.nil))
				{
					truthTest = exp.car.equalp(SymbolCatalog.PercentId) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolCatalog.PercentId));
					if (!truthTest)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				truthTest = (exp == Compound.nil) || (exp.cdr != Compound.nil);
				if (!truthTest)
				{
					return ExpandDefineResult(MatchDefineValue(exp.car, cframe, env, globals), env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Same filtering as ExpandMatchResult. FALSE from CheckDefineNotBound drops the match,
			/// and multi-value results go through label 0.
			/// </summary>
			public Flowable ExpandDefineResult(Flowable matchresult, Environment env, Globals globals)
			{
				Flowable b;
				bool truthTest = matchresult != KStream.theEmptyStream;
				if (!truthTest)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					b = null;
					b = CheckDefineNotBound(env.adjoin((Frame) matchresult), globals);
					truthTest = b != KStream.theEmptyStream;
					if (!truthTest)
					{
						b = KStream.theEmptyStream;
					}
					else
					{
						truthTest = !b.isSingletonStream();
						if (!truthTest)
						{
							truthTest = b != Globals.FALSE;
							if (!truthTest)
							{
								b = KStream.theEmptyStream;
							}
							else
							{
								b = matchresult;
							}
						}
						else
						{
							b = b.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
						}
					}
					return b;
				}
			}
			/// <summary>
			/// Gives FALSE when EqualPredicate finds VarName equal to the underscore atom, and TRUE
			/// otherwise.
			/// </summary>
			public Flowable CheckDefineNotBound(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(KeywordAtoms.UnderscoreAtom.crossCons(Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			}
			public Flowable MatchDefineValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			/// <summary>
			/// Label 1 binds Expr from the last argument. Label 0 passes the saved match through
			/// unless the check value is FALSE.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch (label)
				{
					case 1: result = BindDefineName((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
					case 0: if (!(arg == Globals.FALSE))
{
result = (Flowable) state[0];
}
else
{
return KStream.theEmptyStream;
} break;
				}
				return result;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchDefineForm(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches (PercentId v) with exactly one argument equal to VarName's first value.
		/// ExpandSegmentSequence uses it to find where a segment stops.
		/// </summary>
		[Serializable]
		public class ElseClauseMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public ElseClauseMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchElseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentId)) != null)
				{
					return MatchElseArguments(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchElseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Rejects an empty argument list, more than one argument, or an argument other
				// than VarName's first value.
				if (!((Compound.nil == exp) || (exp.cdr != Compound.nil) || (!cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car))))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchElseForm(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches (PercentDot p i), with the head bare or typed, and binds DotPredicate=p and
		/// Id=i.
		/// </summary>
		[Serializable]
		public class SetPatternMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public SetPatternMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchSetForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return MatchSetArguments((Compound) exp, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Exactly three elements: the PercentDot head and two values to bind.
				bool truthTest = exp.Length() != 3;
				if (!truthTest)
				{
					truthTest = exp.car.equalp(SymbolCatalog.PercentDot) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolCatalog.PercentDot));
					if (!truthTest)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(SymbolCatalog.DotPredicate, exp.car));
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(SymbolCatalog.Id, exp.car));
						exp = exp.cdr;
						return cframe;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSetForm(exp, cframe, env, globals);
			}
		}
	}
}

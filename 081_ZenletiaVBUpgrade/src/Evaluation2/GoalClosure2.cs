/*
 * Implements four rewrite rules of the Kablok runtime in one closure, and apply picks the rule by
 * closureid. Each rule first matches the argument list against a pattern. A match builds a Frame
 * of variable bindings; a mismatch gives KStream.theEmptyStream. The rule's body then runs in the
 * closure's environment extended by that frame. When exp is SymbolCatalog.CallXOperator, the match
 * stream is flat-mapped through GenericInternalFunction callbacks that re-enter call with a label;
 * otherwise only the first frame is used. On a failed match, a symbol exp is returned unchanged,
 * any other exp throws, and CallXOperator mode yields the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Evaluation2
{
	[Serializable]
	public class GoalClosure2 : ClosureAtom
	{
		/// <summary>
		/// Rule 3's pattern: the list must hold exactly one element, which is bound to
		/// OtherExpression; for example (foo) binds foo, while () and (foo bar) both give the empty
		/// stream.
		/// </summary>
		public Flowable BindHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == (object)Compound.nil || !(exp.cdr == (object)Compound.nil)))
			{ 
				cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherExpression, ((Flowable)exp.car)));
				return cframe;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Rule 3's body calls ReportErrorToConsole with GetModuleUnexpectedExpressionAtom followed
		/// by the bound OtherExpression, forces all of that call's solutions, and then returns
		/// UnresolvedModuleAtom whatever the report produced.
		/// </summary>
		public Flowable ForceSolutions(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(((Sexp)WellKnownAtoms.GetModuleUnexpectedExpressionAtom).crossCons(env.lookupVariable(SymbolCatalog.OtherExpression).crossCons((Flowable)(Compound.nil))), ((Flowable)null), globals).forceAllSolutions();
			return WellKnownAtoms.UnresolvedModuleAtom;
		}

		/// <summary>
		/// Rule 2's pattern: the list's single element must be an AmpDotWith form, which
		/// ExpandFirstFrame checks.
		/// </summary>
		public Flowable ExpandFirstGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == (object)Compound.nil || !(exp.cdr == (object)Compound.nil)))return ExpandFirstFrame(exp.car, cframe, env, globals);
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		public Flowable ExpandFirstFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp is not headed by the given functor;
			// otherwise the cdr of its result holds the form's arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDotWith)) != null)return AddArgumentBinding(((Compound)exp).cdr, cframe, env, globals);
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Accepts exactly one argument after the functor and binds it to RightSide, so (AmpDotWith
		/// r) matches but a form with zero or two arguments does not.
		/// </summary>
		public Flowable AddArgumentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == (object)Compound.nil || !(exp.cdr == (object)Compound.nil)))
			{ 
				cframe = cframe.addBinding(new Binding(SymbolCatalog.RightSide, ((Flowable)exp.car)));
				return cframe;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Rule 2's body calls GetFirstElementFromWithExpressionStack with no arguments and applies
		/// AmpDot to that element and RightSide. The result is passed as the only argument to
		/// GetInstanceCompleteName, which is fetched through the_sexecuting on the global symbol
		/// table.
		/// </summary>
		public Flowable EvaluateCall(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(SymbolCatalog.GetInstanceCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.GetFirstElementFromWithExpressionStack).apply(((Compound)Compound.nil), ((Flowable)null), globals).crossCons(env.lookupVariable(SymbolCatalog.RightSide).crossCons((Flowable)(Compound.nil))), ((Flowable)null), globals).crossCons((Flowable)(Compound.nil)), ((Flowable)null), globals);
		}

		public Flowable ExpandSecondGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == (object)Compound.nil || !(exp.cdr == (object)Compound.nil)))return ChainSecondGoal(exp.car, cframe, env, globals);
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Matches the AmpId form first. Its frame is then flat-mapped through label 2, which adds
		/// IdExp bound to the whole form rather than only its argument, so SelectBranch sees both
		/// the name and the complete expression.
		/// </summary>
		public Flowable ChainSecondGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable intermediateValue = null;
			intermediateValue = ExpandNamedGoal(exp, cframe, env, globals);
			return intermediateValue.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
		}

		public Flowable AddSimpleBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IdExp, ((Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Reassigning exp here changes only this method's local copy, so ChainSecondGoal still
		/// holds the unstripped form for label 2.
		/// </summary>
		public Flowable ExpandNamedGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)return AddNamedBinding(((Compound)exp).cdr, cframe, env, globals);
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		public Flowable AddNamedBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == (object)Compound.nil || !(exp.cdr == (object)Compound.nil)))
			{ 
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, ((Flowable)exp.car)));
				return cframe;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Rule 1's body asks IsLocalVarP of the global symbol table about IdName. When its first
		/// answer is Globals.FALSE, the result is GetFullyQualifiedName applied to IdExp. Otherwise
		/// the result is StringAppend of GetDefaultContext(), DotStringAtom and IdName.
		/// </summary>
		public Flowable SelectBranch(Environment env, Globals globals)
		{
			return ((MUtils.the_sexecuting(SymbolCatalog.IsLocalVarP, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons((Flowable)(Compound.nil)), ((Flowable)null), globals).getHead() == (object)Globals.FALSE) ? env.lookupVariable(SymbolCatalog.GetFullyQualifiedName).apply(env.lookupVariable(SymbolCatalog.IdExp).crossCons((Flowable)(Compound.nil)), ((Flowable)null), globals) : env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.GetDefaultContext).apply(((Compound)Compound.nil), ((Flowable)null), globals).crossCons(((Sexp)WellKnownAtoms.DotStringAtom).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons((Flowable)(Compound.nil)))), ((Flowable)null), globals));
		}

		public Flowable ExpandThirdGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == (object)Compound.nil || !(exp.cdr == (object)Compound.nil)))return ChainThirdGoal(exp.car, cframe, env, globals);
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Uses the same two-step scheme as ChainSecondGoal: the AmpDot pattern is matched first,
		/// then label 0 adds DotExpression bound to the whole AmpDot form.
		/// </summary>
		public Flowable ChainThirdGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable intermediateValue = null;
			intermediateValue = ExpandFourthGoal(exp, cframe, env, globals);
			return intermediateValue.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}

		public Flowable AddQueryBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.DotExpression, ((Flowable)exp)));
			return cframe;
		}

		public Flowable ExpandFourthGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Rule 0's argument check: the AmpDot form needs exactly two arguments. The first is bound
		/// to LeftSideOnly; the second must itself be an AmpId form with one argument, bound to
		/// IdName. So (AmpDot a (AmpId n)) binds both, while one or three arguments give the empty
		/// stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test1744 = exp == Compound.nil;
			if (!test1744)
			{ 
				cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSideOnly, ((Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			// After the first argument is consumed, exp is the remaining tail, which must hold
			// exactly one element.
			test1744 = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!test1744)return ExpandFifthGoal(exp.car, cframe, env, globals);
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		public Flowable ExpandFifthGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)return AddFifthBinding(((Compound)exp).cdr, cframe, env, globals);
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		public Flowable AddFifthBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == (object)Compound.nil || !(exp.cdr == (object)Compound.nil)))
			{ 
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, ((Flowable)exp.car)));
				return cframe;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}

		/// <summary>
		/// Rule 0's body passes the whole AmpDot form, not its parts, to GetFullyQualifiedName;
		/// LeftSideOnly and IdName stay bound but are not read here.
		/// </summary>
		public Flowable InvokeDirect(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.GetFullyQualifiedName).apply(env.lookupVariable(SymbolCatalog.DotExpression).crossCons((Flowable)(Compound.nil)), ((Flowable)null), globals);
		}

		/// <summary>
		/// Dispatch target for this class's GenericInternalFunction callbacks. Labels 0 and 2
		/// receive a Frame and finish a two-step match, with state {exp, env, globals}. Labels 1, 3
		/// and 4 take the head of arg as a Frame, extend env with it, and run the body of rule 0, 1
		/// or 2, with globals in state[0]. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rtn = null;
			
			switch(label)
			{
				case 0:
					rtn = AddQueryBinding(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 1:
					// Extends the closure's own env field; the callback state carries no
					// environment for these labels.
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					rtn = InvokeDirect(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 2:
					rtn = AddSimpleBinding(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					rtn = SelectBranch(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					rtn = EvaluateCall(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
			}
			
			return rtn;
		}

		/// <summary>
		/// Selects which rule apply runs, 0 through 3; getcopy preserves it.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted here but not stored.
		/// </summary>
		public GoalClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// exp is not matched against anything; it is a mode marker compared with CallXOperator,
		/// and args is what the pattern is matched against.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rtn = null;
			Flowable test1745 = null;
			bool test1746;
			switch (closureid)
			{
				// Rule 3 never checks CallXOperator, so once it matches it reports the error and
				// returns UnresolvedModuleAtom in either mode.
				case 3:

					test1745 = BindHead(args, env, globals);
					test1746 = (test1745 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (test1746)
					{
						rtn = ForceSolutions(env.adjoin(((Frame)test1745.getHead())), globals);
					}
					break;
				case 2:
					test1745 = (Flowable)(ExpandFirstGoal(((Compound)args), ((Environment)env), ((Globals)globals)));
					test1746 = (test1745 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (test1746)
					{
						// Outside CallXOperator mode only the first frame of the match is used; in
						// that mode every frame is mapped through label 4, so all solutions flow
						// on.
						test1746 = (exp != SymbolCatalog.CallXOperator);
						if (test1746)
						{
							rtn = EvaluateCall(env.adjoin(((Frame)test1745.getHead())), globals);
						}
						else
						{
							rtn = (Flowable)(((Flowable)test1745).flatmap(new GenericInternalFunction(this, 4, new object[] { ((Globals)globals) })));
						}
					}
					break;
				case 1:
					test1745 = ExpandSecondGoal(args, env, globals);
					test1746 = (test1745 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (test1746)
					{
						test1746 = (exp != SymbolCatalog.CallXOperator);
						if (test1746)
						{
							rtn = SelectBranch(env.adjoin(((Frame)test1745.getHead())), globals);
						}
						else
						{
							rtn = (Flowable)(((Flowable)test1745).flatmap(new GenericInternalFunction(this, 3, new object[] { ((Globals)globals) })));
						}
					}
					break;
				case 0:
					test1745 = ExpandThirdGoal(args, env, globals);
					test1746 = (test1745 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (test1746)
					{
						test1746 = (exp != SymbolCatalog.CallXOperator);
						if (test1746)
						{
							rtn = InvokeDirect(env.adjoin(((Frame)test1745.getHead())), globals);
						}
						else
						{
							rtn = (Flowable)(((Flowable)test1745).flatmap(new GenericInternalFunction(this, 1, new object[] { ((Globals)globals) })));
						}
					}
					break;
			}
			
			// Runs for every closureid but acts only on a failed match. An id outside 0 to 3
			// leaves test1745 null, which is not the empty stream, so apply then returns null.
			test1746 = (test1745 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!test1746)
			{
				test1746 = (exp != SymbolCatalog.CallXOperator);
				if (test1746)
				{
					test1746 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!test1746)
					{
						rtn = exp;
					}
					else
					{
						// Outside CallXOperator mode, a failed match on a symbol exp returns that
						// symbol as the result, while any other exp throws.
						throw new OutOfTheLanguageException(exp);
					}
				}
				else
				{
					rtn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			return rtn;
		}

		/// <summary>
		/// The copy keeps closureid but binds the given env; globals is passed as null because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new GoalClosure2(this.closureid, env, null);
		}
	}
}

/*
 * A closure whose closureid picks one of four clauses. Each clause checks the call's argument list
 * against a fixed shape, binds the pieces it accepts in a fresh PairFrame, and answers TRUE
 * (clauses 3, 2 and 1) or FALSE (clause 0). Clauses 3, 2 and 1 pass their last argument and the
 * frame to MatchSchArgs with one of the nested matchers. Those matchers return the frame unchanged
 * only when a keyword form inside that argument names the value bound to Symbols.Var. The call
 * methods here and in the nested matchers are continuations reached through
 * GenericInternalFunction, so their label numbers must stay in step with the labels passed when
 * those functions are built. When no clause matches, apply decides by the kind of exp.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GpsUpGpsFbdi_mtq
{
	[System.Serializable]
	public class PatternFormClosure : ClosureAtom
	{
		
		/// <summary>
		/// Accepts only a three-element list whose first element equalp TRUE. For (TRUE v f) it
		/// binds v to Symbols.Var, matches f with SequenceMatcher through MatchSchArgs, and
		/// flatmaps the result through SchMatcherInternalFunction built with the same matcher and
		/// f. Two or four elements, or a first element other than TRUE, give the empty stream.
		/// </summary>
		public Flowable MatchFormArgs(Compound exp, Environment env, Globals globals)
		{
			var aframe = PairFrame.nil;
			if (exp != Compound.nil && exp.car.equalp(Globals.TRUE))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// The nested matcher compares keyword arguments against this Var binding, so it
				// must be in the frame before MatchSchArgs runs.
				aframe = aframe.addBinding(new Binding(Symbols.Var, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, aframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, env));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateTrueSingle(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Same shape as MatchFormArgs, but the first element is not checked; it is bound to
		/// Symbols.IsStruct instead. So (s v f) yields IsStruct=s and Var=v, and f is matched with
		/// BoundValueMatcher.
		/// </summary>
		public Flowable MatchPairArgs(Compound exp, Environment env, Globals globals)
		{
			var aframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				aframe = aframe.addBinding(new Binding(Symbols.IsStruct, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				aframe = aframe.addBinding(new Binding(Symbols.Var, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternFormClosure.BoundValueMatcher(env), null), exp.car, aframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new PatternFormClosure.BoundValueMatcher(env), null), exp.car, env));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateTrueDouble(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Identical to MatchFormArgs except that the third element is matched with ListMatcher.
		/// </summary>
		public Flowable MatchListArgs(Compound exp, Environment env, Globals globals)
		{
			var aframe = PairFrame.nil;
			if (exp != Compound.nil && exp.car.equalp(Globals.TRUE))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				aframe = aframe.addBinding(new Binding(Symbols.Var, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternFormClosure.ListMatcher(env), null), exp.car, aframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new PatternFormClosure.ListMatcher(env), null), exp.car, env));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateTrueTriple(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Takes exactly three arguments without inspecting them and binds them in order to
		/// IsStruct, Var and Code. It returns the frame itself rather than a matcher stream; any
		/// other length gives the empty stream.
		/// </summary>
		public Flowable MatchThreeArgs(Compound exp, Environment env, Globals globals)
		{
			var aframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				aframe = aframe.addBinding(new Binding(Symbols.IsStruct, exp.car));
				exp = exp.cdr;
				aframe = aframe.addBinding(new Binding(Symbols.Var, exp.car));
				exp = exp.cdr;
				aframe = aframe.addBinding(new Binding(Symbols.Code, exp.car));
				exp = exp.cdr;
				return aframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Continuation invoked through GenericInternalFunction from apply, where labels 2, 1 and 0
		/// belong to clauses 3, 2 and 1. The head of arg is a matched frame and state[0] is the
		/// Globals captured in apply. The frame is adjoined to the closure environment, recorded in
		/// InternalFunction.addjoinresult, and handed to the clause's evaluator.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable answer = null;
			switch (label)
			{
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					answer = EvaluateTrueSingle(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					answer = EvaluateTrueDouble(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					answer = EvaluateTrueTriple(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return answer;
		}
		
		/// <summary>
		/// Selects which clause apply runs; getcopy carries it over to copies.
		/// </summary>
		public int closureid = 0;
		public PatternFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// For clauses 3, 2 and 1, a CallXOperator exp makes every matched frame be evaluated
		/// through flatmap and call. Any other exp adjoins and evaluates only the head frame.
		/// Clause 0 evaluates only the head frame, whatever exp is.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable answer = null;
			Flowable reg = null;
			switch (closureid)
			{
				case 3:
					reg = MatchFormArgs(args, env, globals);
					if (reg != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							answer = EvaluateTrueSingle(env.adjoin((Frame) reg.getHead()), globals);
						}
						else
						{
							answer = reg.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction(this, (int) 2, new object[]{globals}));
						}
					}
					break;
				case 2:
					reg = MatchPairArgs(args, env, globals);
					if (reg != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							answer = EvaluateTrueDouble(env.adjoin((Frame) reg.getHead()), globals);
						}
						else
						{
							answer = reg.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction(this, (int) 1, new object[]{globals}));
						}
					}
					break;
				case 1:
					reg = MatchListArgs(args, env, globals);
					if (reg != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							answer = EvaluateTrueTriple(env.adjoin((Frame) reg.getHead()), globals);
						}
						else
						{
							answer = reg.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction(this, (int) 0, new object[]{globals}));
						}
					}
					break;
				case 0:
					reg = MatchThreeArgs(args, env, globals);
					if (reg != KStream.theEmptyStream)
					{
						answer = EvaluateFalse(env.adjoin((Frame) reg.getHead()), globals);
					}
					break;
			}
			// If closureid is outside 0 to 3, reg stays null, this test fails and apply returns
			// null. Otherwise a failed match gives the empty stream for CallXOperator, returns a
			// symbol exp unchanged, and throws for anything else.
			if (reg == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					answer = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					answer = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return answer;
		}
		
		/// <summary>
		/// The copy keeps the clause id but binds the given environment, with globals passed as
		/// null.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternFormClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Accepts an AndEqualSymbol form with exactly two arguments, the first being an AndDot
		/// form of two arguments whose first equalp the value bound to Var. The second outer
		/// argument is not inspected, and the frame is returned unchanged.
		/// </summary>
		[System.Serializable]
		public class SequenceMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public SequenceMatcher(Environment e)
			{
				env = e;
			}
			
			public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AndEqualSymbol)) != null)
				{
					return MatchSequenceArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Matches the first argument, then for each resulting frame, call label 0 runs
			/// EndOfListFrame on the remaining list. An empty argument list gives the empty stream.
			/// </summary>
			public Flowable MatchSequenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchElement(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction(this, (int) 0, new object[]{exp.cdr, env, globals}));
				}
				return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Succeeds only when the remainder holds exactly one element. For arguments (a b), the
			/// remainder (b) passes; (a) leaves nil and (a b c) leaves two elements, and both give
			/// the empty stream.
			/// </summary>
			public Flowable EndOfListFrame(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AndDot)) != null)
				{
					return MatchTwoElementBinding(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Example: with Var bound to v, AndDot arguments (v 5) return cframe, while (w 5) or
			/// (v) return the empty stream.
			/// </summary>
			public Flowable MatchTwoElementBinding(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp.Length() == 2)
				{
					if (!cframe.getBinding(Symbols.Var).firstValue().equalp(exp.car))
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					exp = exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchFunctorExpression(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Continuation reached from MatchSequenceArgs. state holds the remaining arguments,
			/// env and globals in that order, and arg is a frame produced by MatchElement.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable answer = null;
				switch (label)
				{
					case 0:
					{
						answer = EndOfListFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					}
				}
				return answer;
			}
		} // END OF MatcherFunc
		
		/// <summary>
		/// Accepts an AssignKeyword form with exactly two arguments whose first equalp the Var
		/// value, and returns the frame unchanged. The second argument is not inspected, and unlike
		/// the other two matchers it needs no continuation.
		/// </summary>
		[System.Serializable]
		public class BoundValueMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public BoundValueMatcher(Environment e)
			{
				env = e;
			}
			
			public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AssignKeyword)) != null)
				{
					return MatchBoundValue(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable MatchBoundValue(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp.Length() == 2)
				{
					if (!cframe.getBinding(Symbols.Var).firstValue().equalp(exp.car))
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					exp = exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchExpression(exp, cframe, env, globals);
			}
		} // END OF MatcherFunc
		
		/// <summary>
		/// Accepts an AssignKeyword form with exactly two arguments, the first being a DotKeyword
		/// form of two arguments whose first equalp the Var value. The outer second argument is not
		/// inspected.
		/// </summary>
		[System.Serializable]
		public class ListMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public ListMatcher(Environment e)
			{
				env = e;
			}
			
			public Flowable MatchExpressionList(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AssignKeyword)) != null)
				{
					return MatchArgsList(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Same two-step walk as in SequenceMatcher: the first element is checked by
			/// MatchElementList, and the rest is checked through call label 0.
			/// </summary>
			public Flowable MatchArgsList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchElementList(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction(this, (int) 0, new object[]{exp.cdr, env, globals}));
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable EndOfListFrame(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable MatchElementList(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotKeyword)) != null)
				{
					return MatchBoundPair(((Compound) exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable MatchBoundPair(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp.Length() == 2)
				{
					if (!cframe.getBinding(Symbols.Var).firstValue().equalp(exp.car))
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					exp = exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchExpressionList(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// The state layout must match the array built in MatchArgsList: remaining list,
			/// environment, globals.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable answer = null;
				switch (label)
				{
					case 0:
					{
						answer = EndOfListFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					}
				}
				return answer;
			}
		} // END OF MatcherFunc
	} // END OF Closure
} // END OF FILE

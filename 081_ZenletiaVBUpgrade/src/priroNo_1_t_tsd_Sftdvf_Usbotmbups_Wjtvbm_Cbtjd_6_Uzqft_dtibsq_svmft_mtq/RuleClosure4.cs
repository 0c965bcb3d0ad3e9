/*
 * Holds four rewrite rules in one closure, and closureid picks which one runs. Each rule checks
 * that there is exactly one argument and matches it against a pattern. It binds the pattern
 * variables into a Frame and evaluates a body in the environment extended by that frame. Rule 3
 * matches a SymbolParenKeyword form and passes its operands, bound as segment X, to the value
 * bound to SymbolGetLength. Rule 2 matches a two-operand SymbolVbPlusTo form whose operands pass
 * the SymbolNumberQ test and combines them through SymbolMinus and SymbolPlus. Rules 1 and 0 match
 * two-operand SymbolVbPlusTo and SymbolRangeKeyword forms without tests and wrap the same
 * combination in SymbolSimplifyArithmeticExpression.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
	[Serializable()]
	public class RuleClosure4:ClosureAtom
	{
		/// <summary>
		/// Entry matcher for rule 3. It accepts only an argument list with exactly one element and
		/// starts from the empty PairFrame.nil, so no earlier bindings leak in. Any other list
		/// length yields the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame parameters = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFunctorHead(exp.car, parameters, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// wfeFunctorCheckExpression returns null when exp is not a form headed by
			// SymbolParenKeyword. Otherwise its result is cast to Compound, and the cdr is taken
			// as the operand list after the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolParenKeyword)) != null)
				return BindWholeSegment(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SymbolX to a SegmentAtom running from exp to the end of the list, with
		/// Compound.nil as the end marker. For a form with operands (a b c), X covers all three.
		/// The result is the extended frame itself, returned as a Flowable.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ApplyAppendToVariable(Environment env, Globals globals)
		{
			// Body of rule 3. The argument list for the SymbolGetLength function is built by
			// crossAppend of X onto the empty list rather than by crossCons.
			return env.lookupVariable(SymbolCatalog.SymbolGetLength).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossAppend(Compound.nil), null, globals);
		}
		public Flowable MatchSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame parameters = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSecondFunctorHead(exp.car, parameters, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSecondFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbPlusTo)) != null)
				return MatchRestWithJoin(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 2 matches its first operand here and the rest later. Init is bound and tested
		/// first, then flatmap with label 4 carries the remaining operands (exp.cdr), env and
		/// globals into call, where MatchThirdArgument binds End. An empty operand list fails at
		/// once.
		/// </summary>
		public Flowable MatchRestWithJoin(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ResolveSecondMatchResult(BindSecondElement(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one operand left after Init, so the whole form must have two operands.
		/// The cframe passed in already holds Init, and End is added to it.
		/// </summary>
		public Flowable MatchThirdArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ResolveMatchResult(BindFirstElement(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs the SymbolNumberQ guard on End with the candidate frame adjoined to env. An empty
		/// result rejects the match. A single result keeps the frame unless it is Globals.FALSE.
		/// Several results are handled by flatmap with label 3, which yields the frame once for
		/// each non-FALSE answer.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable matchresult2 = null;
			matchresult2 = ApplyConsToVariable(env.adjoin((Frame) matchresult), globals);
			if (matchresult2 == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else if (matchresult2.isSingletonStream())
			{
				if (matchresult2 != Globals.FALSE)
					return matchresult;
				else
					return KStream.theEmptyStream;
			}
			
			return matchresult2.flatmap(new GenericInternalFunction(this, 3, matchresult));
		}
		public Flowable ApplyConsToVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolNumberQ).apply(env.lookupVariable(SymbolCatalog.SymbolEnd).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolEnd, exp));
			return cframe;
		}
		/// <summary>
		/// Same guard as ResolveMatchResult, but it tests Init and uses label 2 for the
		/// multi-result case.
		/// </summary>
		public Flowable ResolveSecondMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable matchresult2 = null;
			matchresult2 = ApplyConsToSecond(env.adjoin((Frame) matchresult), globals);
			if (matchresult2 == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else if (matchresult2.isSingletonStream())
			{
				if (matchresult2 != Globals.FALSE)
					return matchresult;
				else
					return KStream.theEmptyStream;
			}
			
			return matchresult2.flatmap(new GenericInternalFunction(this, 2, matchresult));
		}
		public Flowable ApplyConsToSecond(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolNumberQ).apply(env.lookupVariable(SymbolCatalog.SymbolInit).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindSecondElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolInit, exp));
			return cframe;
		}
		/// <summary>
		/// Body of rule 2. It applies SymbolMinus to the list (End Init) and then SymbolPlus to
		/// (that result, 1). With Init bound to 1 and End to 10, the lists built are (10 1) and
		/// then (r 1), where r is the first call's result.
		/// </summary>
		public Flowable BuildCrossConsPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolPlus).apply(env.lookupVariable(SymbolCatalog.SymbolMinus).apply(env.lookupVariable(SymbolCatalog.SymbolEnd).crossCons(env.lookupVariable(SymbolCatalog.SymbolInit).crossCons(Compound.nil)), null, globals).crossCons(AtomLiterals.OneAtom.crossCons(Compound.nil)), null, globals);
		}
		public Flowable MatchFourthArgument(Compound exp, Environment env, Globals globals)
		{
			Frame parameters = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFourthFunctorHead(exp.car, parameters, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFourthFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbPlusTo)) != null)
				return BindTwoElements(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindTwoElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			// The length check ensures that exp.cdr.car exists before End is read. A form with any
			// other operand count returns the empty stream. Unlike rule 2, neither operand is
			// tested with SymbolNumberQ.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolInit, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolEnd, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			return cframe;
		}
		public Flowable BuildNestedAppend(Environment env, Globals globals)
		{
			// Body of rule 1. SymbolMinusKeyword is applied to (End Init), the result is passed
			// alone to SymbolSimplifyArithmeticExpression, and SymbolPlusKeyword gets (simplified
			// result, 1). The outer SymbolSimplifyArithmeticExpression then receives that sum as a
			// one-element list.
			return env.lookupVariable(SymbolCatalog.SymbolSimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.SymbolPlusKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolSimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.SymbolMinusKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolEnd).crossCons(env.lookupVariable(SymbolCatalog.SymbolInit).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(AtomLiterals.OneAtom.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable MatchFifthArgument(Compound exp, Environment env, Globals globals)
		{
			Frame parameters = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFifthFunctorHead(exp.car, parameters, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFifthFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolRangeKeyword)) != null)
				return BindTwoElementsAlt(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same binding as BindTwoElements: the first operand goes to Init and the second to End,
		/// for the SymbolRangeKeyword form.
		/// </summary>
		public Flowable BindTwoElementsAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolInit, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolEnd, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			return cframe;
		}
		public Flowable BuildNestedAppendAlt(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolSimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.SymbolPlusKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolSimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.SymbolMinusKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolEnd).crossCons(env.lookupVariable(SymbolCatalog.SymbolInit).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(AtomLiterals.OneAtom.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
			/// <summary>
			/// Selects the rule in apply and is kept by getcopy. Values outside 0 to 3 match no
			/// case in apply.
			/// </summary>
			public int closureid = 0;
			/// <summary>
			/// Only env goes to the base class, and globals is not stored, so the null that getcopy
			/// passes has no effect in this constructor.
			/// </summary>
			public RuleClosure4(int cid,Environment env, Globals globals): base(env)
			{
			closureid = cid;
			}
			
			/// <summary>
			/// When exp is SymbolCallXOperator, every matching frame is evaluated through flatmap.
			/// For any other exp, only the first frame (getHead) is used.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable result = null;
				Flowable sresult = null;
				switch(closureid)
				{
					case 3:
							sresult = MatchFirstArgument(args, env, globals);
							// The body runs only after a non-empty match. On failure, result stays
							// null and the block after the switch takes over.
							if(sresult != KStream.theEmptyStream)
						if(exp != SymbolCatalog.SymbolCallXOperator)
						result = ApplyAppendToVariable(env.adjoin((Frame) sresult.getHead()), globals);
						else
						result = sresult.flatmap(new GenericInternalFunction(this,6, globals));
						break;
					case 2:
							sresult = MatchSecondArgument(args, env, globals);
							if(sresult != KStream.theEmptyStream)
						if(exp != SymbolCatalog.SymbolCallXOperator)
						result = BuildCrossConsPair(env.adjoin((Frame) sresult.getHead()), globals);
						else
						result = sresult.flatmap(new GenericInternalFunction(this,5, globals));
						break;
					case 1:
							sresult = MatchFourthArgument(args, env, globals);
							if(sresult != KStream.theEmptyStream)
						if(exp != SymbolCatalog.SymbolCallXOperator)
						result = BuildNestedAppend(env.adjoin((Frame) sresult.getHead()), globals);
						else
						result = sresult.flatmap(new GenericInternalFunction(this,1, globals));
						break;
					case 0:
							sresult = MatchFifthArgument(args, env, globals);
							if(sresult != KStream.theEmptyStream)
						if(exp != SymbolCatalog.SymbolCallXOperator)
						result = BuildNestedAppendAlt(env.adjoin((Frame) sresult.getHead()), globals);
						else
						result = sresult.flatmap(new GenericInternalFunction(this,0, globals));
						break;
				}
				// When no rule matches, the call operator gets the empty stream and any other
				// symbol is returned unchanged as the result. Any other exp raises
				// OutOfTheLanguageException.
				if(sresult == KStream.theEmptyStream)
				{
				if(exp == SymbolCatalog.SymbolCallXOperator)
				return KStream.theEmptyStream;
				else if(exp is SymbolAtom)
				result = exp;
				else
					throw new OutOfTheLanguageException(exp);
				}
				
				return result;
			}

			/// <summary>
			/// Makes a closure with the same rule id bound to a different environment.
			/// </summary>
			public override ClosureAtom getcopy(Environment env)
			{
				return new RuleClosure4(closureid,env,null);
			}

			/// <summary>
			/// Continuation entry for GenericInternalFunction, keyed by the label given when that
			/// object was built. Labels 6, 5, 1 and 0 run the rule bodies for one frame, with
			/// state[0] as globals. Label 4 resumes operand matching for rule 2. Labels 3 and 2 are
			/// the guard filters.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch(label)
				{
						case 6:
							// The adjoined environment goes into the shared static
							// InternalFunction.addjoinresult first and is then passed on. Labels
							// 5, 1 and 0 do the same.
							InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
							result = ApplyAppendToVariable(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
						case 5:
							InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
							result = BuildCrossConsPair(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
						case 4:
							// The state order matches the constructor call in MatchRestWithJoin:
							// remaining operands, environment, globals. The arg is the frame that
							// already binds Init.
							result = MatchThirdArgument((Compound) state[0], (Frame) (Flowable) arg, (Environment) state[1], (Globals) state[2]);
						break;
						case 3:
							// Here arg is one answer from the SymbolNumberQ test. Any value except
							// Globals.FALSE lets the saved frame in state[0] through.
							if(arg != Globals.FALSE)
							result = (Flowable) state[0];
							else
							return KStream.theEmptyStream;
						break;
						case 2:
							if(arg != Globals.FALSE)
							result = (Flowable) state[0];
							else
							return KStream.theEmptyStream;
						break;
						case 1:
							InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
							result = BuildNestedAppend(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
						case 0:
							InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
							result = BuildNestedAppendAlt(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
				}
				return result;
		}
	}
}

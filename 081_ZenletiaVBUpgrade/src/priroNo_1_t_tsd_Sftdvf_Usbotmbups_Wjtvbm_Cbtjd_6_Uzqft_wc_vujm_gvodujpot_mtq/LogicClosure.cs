/*
 * Implements a set of rule-based translation closures, selected by closureid, that pattern-match
 * an argument list and rewrite it using functions looked up in the environment. apply runs a
 * matcher that yields either KStream.theEmptyStream or a frame, or a stream of frames, of
 * bindings. The first frame is adjoined to the closure's environment and a translator body runs
 * against it. When the caller passes Symbols.CallXOperator, every frame is instead processed
 * lazily through flatmap, using a GenericInternalFunction whose label and state array come back
 * into call. Sub-pattern matchers chain through call the same way, so labels and state layouts
 * must stay in step with the sites that create them.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	/// <summary>
	/// Serializable closure whose behaviour is fixed entirely by closureid; getcopy keeps that id
	/// while rebinding the environment.
	/// </summary>
	[Serializable()]
	public class LogicClosure : ClosureAtom
	{
		
		
		/// <summary>
		/// globals is accepted but not stored; the environment goes to the base class and is read
		/// back as env in apply and call.
		/// </summary>
		public LogicClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// Selects the rule in apply. 0 wraps a single argument, 1 handles an Id or Dot form, 2 a
		/// DotWith form, and 3 reports an unexpected structure. Any other id leaves temp_1 null,
		/// which matches none of the checks, so apply returns null.
		/// </summary>
		public int closureid;
		
		/// <summary>
		/// With CallXOperator the result is the lazy stream of all translations. Otherwise only the
		/// first match is translated. A failed match falls through to the checks after the switch.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable temp_1 = default(Flowable);
			switch (closureid)
			{
				
				case  3:  {
					temp_1 = MatchUnexpectedStructureArgs(args, env, globals);
					
					if (!(temp_1 == KStream.theEmptyStream))
					{
						if (!(exp == Symbols.CallXOperator))
						{
							result = ReportUnexpectedStructure(env.adjoin(temp_1.getHead()), globals);
						}
						else
						{
							// Label 6 in call adjoins each frame and reports it, so every solution
							// produces its own console report.
							result = temp_1.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
						}
					}
					
					break;
				}
				
				
				case  2:  {
					temp_1 = MatchDotWithArgs(args, env, globals);
					
					if (!(temp_1 == KStream.theEmptyStream))
					{
						if (!(exp == Symbols.CallXOperator))
						{
							result = TranslateDotWith(env.adjoin(temp_1.getHead()), globals);
						}
						else
						{
							result = temp_1.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					
					break;
				}
				
				
				case  1:  {
					temp_1 = MatchIdArgs(args, env, globals);
					
					if (!(temp_1 == KStream.theEmptyStream))
					{
						if (!(exp == Symbols.CallXOperator))
						{
							result = TranslateShiftedExpr(env.adjoin(temp_1.getHead()), globals);
						}
						else
						{
							result = temp_1.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
						}
					}
					
					break;
				}
				
				
				case  0:  {
					temp_1 = MatchSingleArg(args, env, globals);
					
					if (!(temp_1 == KStream.theEmptyStream))
					{
						// Rule 0 does not test for CallXOperator and always translates only the
						// first frame.
						result = TranslateExpr(env.adjoin(temp_1.getHead()), globals);
					}
					
					break;
				}
				
			}
			
			// No match: under CallXOperator this yields no solutions, a bare symbol is returned
			// unchanged, and any other expression is rejected with an exception.
			if (temp_1 == KStream.theEmptyStream)
			{
				
				if (exp == Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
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
		/// Needs at least one argument. For args (a b c), UnexpectedStructure is bound to a and
		/// Params to a segment holding (b c); an empty list fails.
		/// </summary>
		public Flowable MatchUnexpectedStructureArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.UnexpectedStructure, exp.car));
				exp = exp.cdr;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
			return BindParams(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// iseg, env and globals are not used; the frame itself is returned as the single match
		/// result.
		/// </summary>
		public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		public Flowable ReportUnexpectedStructure(Environment env, Globals globals)
		{
			// forceAllSolutions makes the console report happen now instead of when a consumer
			// pulls from a lazy stream. Format receives nil, the message and the bound structure.
			env.lookupVariable(Symbols.ReportErrorToConsole).apply(env.lookupVariable(Symbols.Format).apply(Compound.nil.crossCons(UpgradeSymbols.UnexpectedStructureMessage.crossCons(env.lookupVariable(Symbols.UnexpectedStructure).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			
			// The translation result is IdMarker applied to the formatted untranslated-structure
			// message, so output still carries a marker where the structure was.
			return env.lookupVariable(Symbols.IdMarker).apply(env.lookupVariable(Symbols.Format).apply(Compound.nil.crossCons(UpgradeSymbols.UntranslatedStructureMessage.crossCons(env.lookupVariable(Symbols.UnexpectedStructure).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		
		

		/// <summary>
		/// Requires exactly one argument. Frames from the DotWith pattern then pass through label
		/// 4, which keeps only those for which the with-expression stack is non-empty.
		/// </summary>
		public Flowable MatchDotWithArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				Flowable temp1 = MatchDotWithPattern(exp.car, cframe, env, globals);
				
				LogicClosure tempSelf13 = this;
				
				int labelInc14 = 4;
				
				object[] state15 = new object[2];
				
				state15[0] = env;
				
				state15[1] = globals;
				
				return temp1.flatmap(new GenericInternalFunction(tempSelf13, labelInc14, state15));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Returns TRUE when the stack is not empty: any IsEmptySegment head other than FALSE means
		/// empty and yields FALSE.
		/// </summary>
		public Flowable CheckWithStackNotEmpty(Environment env, Globals globals)
		{
			Flowable temp13;
			
			if (!(env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.WithExpressionStack).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE))
			{
				Flowable temp7 = Globals.FALSE;
				
				temp13 = temp7;
			}
			else
				temp13 = Globals.TRUE;
			
			return temp13;
		}
		
		
		public Flowable MatchDotWithPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDotWithFunctor(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchDotWithFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from the functor check is cast to Compound, and its cdr is passed
			// on as the operand list; null means no match.
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotWithSymbol)) == null))
			{
				return MatchDotWithOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchDotWithOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one operand and binds it as LeftSide; zero or two or more operands
			// fail.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.LeftSide, exp.car));
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		

		public Flowable TranslateDotWith(Environment env, Globals globals)
		{
			// Builds ToResult(Dot(first element of the with stack, LeftSide), ShiftWithoutMap());
			// both zero-argument lookups are applied here during translation.
			return env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.LeftSide).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		
		

		/// <summary>
		/// Requires exactly one argument, matched as either an Id or a Dot form; label 1 then binds
		/// Expr to that whole argument in every resulting frame.
		/// </summary>
		public Flowable MatchIdArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchExprPattern(exp.car, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchExprPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable temp8 = null;
			
			temp8 = MatchIdOrDot(exp, cframe, env, globals);
			Flowable temp9 = temp8;
			
			LogicClosure tempSelf10 = this;
			
			int labelInc11 = 1;
			
			object[] state12 = new object[3];
			
			state12[0] = exp;
			
			state12[1] = env;
			
			state12[2] = globals;
			
			return temp9.flatmap(new GenericInternalFunction(tempSelf10, labelInc11, state12));
		}
		
		
		public Flowable BindExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Expr, exp));
			return cframe;
		}
		
		
		/// <summary>
		/// interleave merges Id matches with Dot matches produced lazily by the GenericPromise
		/// (label 0). Both alternatives start from baseframe, so neither sees bindings from the
		/// other.
		/// </summary>
		public Flowable MatchIdOrDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			
			Flowable temp2 = null;
			
			temp2 = MatchIdFunctor(exp, cframe, env, globals);
			Flowable temp5 = temp2;
			
			LogicClosure tempSelf6 = this;
			
			int labelInc7 = 0;
			
			object[] state8 = new object[4];
			
			state8[0] = exp;
			
			state8[1] = baseframe;
			
			state8[2] = env;
			
			state8[3] = globals;
			
			return temp5.interleave(new GenericPromise(tempSelf6, labelInc7, state8));
		}
		
		
		public Flowable MatchDotAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDotFunctor(exp, cframe, env, globals);
		}
		
		
		
		
		public Flowable MatchDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) == null))
			{
				return MatchDotOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A Dot form needs exactly two operands. Neither operand is bound, so the frame is
			// returned unchanged.
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchIdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) == null))
			{
				return MatchIdOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchIdOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An Id form needs exactly one operand, which is not bound.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		

		public Flowable TranslateShiftedExpr(Environment env, Globals globals)
		{
			// Translates to ToResult(Expr, ShiftWithoutMap()), unlike TranslateExpr, which passes
			// Expr alone.
			return env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Expr).crossCons(env.lookupVariable(Symbols.ShiftWithoutMap).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Exactly one argument; it is bound as Expr, and any other count fails.
		/// </summary>
		public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Expr, exp.car));
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable TranslateExpr(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.Expr).crossCons(Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Continuation table for flatmap and promise callbacks. Each label reads its state array
		/// in the order its creating site filled it.
		/// </summary>
		public  override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case  6:  {
					// The static addjoinresult is written and then read straight away; any other
					// code writing it between these steps would change which environment is used.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					
					result = ReportUnexpectedStructure(InternalFunction.addjoinresult, (Globals) state[0]);
					
					break;
				}
				
				
				case  5:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					
					result = TranslateDotWith(InternalFunction.addjoinresult, (Globals) state[0]);
					
					break;
				}
				
				
				case  4:  {
					Flowable temp3 = null;
					
					// state holds the env and globals from MatchDotWithArgs, and arg is the frame
					// produced by MatchDotWithOperands.
					temp3 = CheckWithStackNotEmpty(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
					
					if (!(temp3 == KStream.theEmptyStream))
					{
						// A single-valued check is decided here: TRUE keeps the frame, FALSE drops
						// it. A multi-valued check goes through label 3 instead.
						if (temp3.isSingletonStream())
						{
							if (!(temp3 == Globals.FALSE))
							{
								return arg;
							}
							else
							{
								result = KStream.theEmptyStream;
							}
						}
						else
						{
							// result is still null at this point, so this flatmap is called on
							// temp3.
							Flowable temp4 = temp3;
							
							LogicClosure tempSelf5 = this;
							
							int labelInc6 = 3;
							
							object[] state7 = new object[1];
							
							state7[0] = arg;
							
							return temp4.flatmap(new GenericInternalFunction(tempSelf5, labelInc6, state7));
						}
					}
					else
					{
						result = KStream.theEmptyStream;
					}
					
					break;
				}
				
				
				case  3:  {
					// state[0] is the frame being filtered; each FALSE value from the check drops
					// it.
					if (!(arg == Globals.FALSE))
					{
						result = (Flowable) state[0];
					}
					else
						return KStream.theEmptyStream;
					
					break;
				}
				
				
				case  2:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					
					result = TranslateShiftedExpr(InternalFunction.addjoinresult, (Globals) state[0]);
					
					break;
				}
				
				
				case  1:  {
					// state comes from MatchExprPattern: the original expression, env and globals;
					// arg is a frame from MatchIdOrDot.
					result = BindExpr((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				}
				
				
				case  0:  {
					// Runs the Dot alternative only when the interleaved stream forces this
					// promise.
					result = MatchDotAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					
					break;
				}
				
			}
			
			return result;
		}
		
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Passing null for globals is harmless, since the constructor ignores that parameter.
			return new LogicClosure(closureid, env, null);
		}
	}
}

/*
 * Implements a set of compiled Kablok closures that turn a base and a string of digit characters
 * into a decimal value. The closureid picks one of four bodies in apply. Each body first matches
 * its arguments with a Bind* method, which returns a Frame on success or the empty stream on
 * failure. On a match, the body runs in the closure environment extended with that frame. Body 1
 * maps body 2 over the string's characters and passes the results, with the base, to
 * DigitsWithBaseToDecimal.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;


using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
	[Serializable()]
	public class QueryClosure2 : ClosureAtom
	{
		
		/// <summary>
		/// Matches exactly one argument and binds it to Expr. Zero arguments, or two or more, give
		/// the empty stream.
		/// </summary>
		public Flowable BindHeadTerm(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.Expr, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forces all solutions of ReportErrorToConsole on SpecialNumberError and Expr so the
		/// report runs at once, then returns Expr itself.
		/// </summary>
		public Flowable CollectSolutions(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(ExpressionSymbols.ReportErrorToConsole).apply(AtomConstants.SpecialNumberError.crossCons(env.lookupVariable(ExpressionSymbols.Expr).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(ExpressionSymbols.Expr);
		}
		
		/// <summary>
		/// Binds the first argument to OldBase, then requires exactly one more. No arguments, one
		/// argument, or three or more give the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool tempLogic;
			tempLogic = exp == Compound.nil;
			if (! tempLogic)
			{
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.OldBase, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			tempLogic = exp == Compound.nil || exp.cdr != Compound.nil;

				if ( !tempLogic)
			{
				return BindStringChars((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only a StringAtom matches. Anything else fails with the empty stream, discarding the
		/// OldBase binding already in cframe.
		/// </summary>
		public Flowable BindStringChars(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is StringAtom)
			{
				return BindCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindCharList(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Adds Digits, bound to a SegmentAtom over the whole character list, to the frame that
		/// already holds OldBase.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ExpressionSymbols.Digits, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Maps a new id-2 closure over Digits through MapSegment. It then calls
		/// DigitsWithBaseToDecimal with OldBase and Zero, followed by the mapped values spliced in
		/// by crossAppend.
		/// </summary>
		public Flowable RunMainGoal(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ExpressionSymbols.DigitsWithBaseToDecimal).apply(env.lookupVariable(ExpressionSymbols.OldBase).crossCons(AtomConstants.Zero.crossCons(env.lookupVariable(ExpressionSymbols.MapSegment).apply(new QueryClosure2(2, env, globals).crossCons(env.lookupVariable(ExpressionSymbols.Digits).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Has the same shape as BindHeadTerm, but binds the single argument to CharSymbol.
		/// </summary>
		public Flowable BindLeadTerm(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.CharSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Subtracts ZeroCharCode from CharToInteger of the bound character through MinusSymbol.
		/// The result is the per-character value that body 1 maps over the digits.
		/// </summary>
		public Flowable ApplyListAppend(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ExpressionSymbols.MinusSymbol).apply(env.lookupVariable(ExpressionSymbols.CharToInteger).apply(env.lookupVariable(ExpressionSymbols.CharSymbol).crossCons(Compound.nil), null, globals).crossCons(AtomConstants.ZeroCharCode.crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Needs exactly two arguments: the first is bound to OldBase and the second to
		/// Accumulated.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.OldBase, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.Accumulated, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnSecondBinding(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ExpressionSymbols.Accumulated);
		}
		
		/// <summary>
		/// Keeps the closureid and closes over the given environment. The constructor does not
		/// store globals, so passing null loses nothing.
		/// </summary>
		public override ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		}
		
		/// <summary>
		/// Selects the body run by apply. Values 0 to 3 are handled; any other value leaves test
		/// null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		
		public QueryClosure2(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation for the flatmap in body 1. Label 0 extends env with the frame in arg and
		/// runs RunMainGoal, and state[0] must hold the Globals that apply stored there. Other
		/// labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				case 0: 
					
					
					// Stores the extended environment in a static InternalFunction field, which is
					// shared process-wide, before it is used below.
					Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = RunMainGoal(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
					
					
					break;
				
			}
			return retval;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable retval = null;
			
			Flowable test = null;
			switch (closureid)
			{
				case 0: 
					
					
					test = BindPairArguments(args, env, globals);
					bool tempLogic4;
					tempLogic4 = test != KStream.theEmptyStream;
					if (tempLogic4)
					{
						
						
						retval = ReturnSecondBinding(env.adjoin((Frame) test.getHead()), globals);
						
					}
					break;
				
				case 1: 
					
					
					test = BindSingleArgument(args, env, globals);
					bool tempLogic3;
					tempLogic3 = test != KStream.theEmptyStream;
					if (tempLogic3)
					{
						
						bool tempLogic2;
						// Outside a CallXOperator call, the goal runs directly on the matched
						// frame. Inside one, the match stream is flat-mapped through call with
						// label 0.
						tempLogic2 = exp != ExpressionSymbols.CallXOperator;
						if (tempLogic2)
						{
							
							retval = RunMainGoal(env.adjoin((Frame) test.getHead()), globals);
						
						}
						else
						{
							
							Flowable tempVar20 = test;
							ClosureAtom tempVar21 = this;
							int tempVar22 = 0;
							object[] tempVar23 = new object[1];
							tempVar23[0] = globals;
							retval = tempVar20.flatmap((Kablok.Runtime.evaluator.streams.InternalFunction) new Kablok.Runtime.utils.GenericInternalFunction(tempVar21, tempVar22, tempVar23));
						
						}
						
					}
					break;
				
				case 2: 
					
					
					test = BindLeadTerm(args, env, globals);
					bool tempLogic5;
					tempLogic5 = test != KStream.theEmptyStream;
					if (tempLogic5)
					{
						
						
						retval = ApplyListAppend(env.adjoin((Frame) test.getHead()), globals);
						
					}
					break;
				
				case 3: 
					
					
					test = BindHeadTerm(args, env, globals);
					bool tempLogic6;
					tempLogic6 = test != KStream.theEmptyStream;
					if (tempLogic6)
					{
						
						
						retval = CollectSolutions(env.adjoin((Frame) test.getHead()), globals);
						
					}
					break;
				
			}
			
			
			// Handles a failed match. A CallXOperator call yields the empty stream, a SymbolAtom
			// exp is returned as is, and any other exp raises OutOfTheLanguageException.
			bool tempLogic1;
			tempLogic1 = test != KStream.theEmptyStream;
			if (!tempLogic1)
			{
				bool tempLogic11;
				tempLogic11 = exp != ExpressionSymbols.CallXOperator;
				if (!tempLogic11)
				{
					
					retval = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					
					retval = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retval;
		}
	}
}

/*
 * Rewrites a code expression in three passes using closures told apart by closureid.
 * BuildLoopChain, BuildDispatchChain and DefineClosureChain each define EvalNewStruct and a series
 * of SchReplaceTempFunction clauses in one Environment, then apply that function to Code or to the
 * previous Result. For each clause, apply first matches the argument list into a Frame, or gets
 * KStream.theEmptyStream, and then runs the body in env adjoined with that frame. Walking clauses
 * bind an expression's head and tail, map a per-element closure over the tail, and rebuild only
 * when that closure set ChangedQ. Per-frame work through flatmap re-enters call with a numeric
 * label and a state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
	
	/// <summary>
	/// Each instance is one closure over the env passed to the base constructor. closureid picks
	/// both its argument pattern and its body in apply, and getcopy keeps that id when binding the
	/// same clause to another environment.
	/// </summary>
	[Serializable]
	public class EvaluatorClosure:ClosureAtom
	{
		/// <summary>
		/// Re-entry point for the GenericInternalFunction callbacks built in this class; label
		/// names the step to run. Labels 0, 2, 5 and 8 get the Frame itself as arg and state {exp,
		/// env, globals}. The other labels get a stream whose head is the frame and state
		/// {globals}, and run a clause body in this closure's env adjoined with that frame. A label
		/// outside 0 to 10 matches no case and returns null.
		/// </summary>
		public override Flowable call(int label,object[] state, Sexp arg)
		{
			Flowable @finalRetVal = null;
			switch(label)
			{
				
				// Label 10 is the per-frame body of clause 18.
				case 10:
				{
					
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult and is read back on the next statement, so
					// the two statements must stay adjacent with nothing between them that writes
					// that field.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					@finalRetVal = LookupFirstBinding(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				// Label 9 is the per-frame body of clause 16.
				case 9:
				{
					
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					@finalRetVal = EvaluateConditional(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				// Label 8 comes from ProcessSingleExpression.
				case 8:
				{
					
					// state[0] is the argument as the caller passed it, not the value reassigned
					// inside the Check* helper, so OriginalStructure records the untouched
					// expression.
					@finalRetVal = AddExpressionBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				// Label 7 is the per-frame body of clause 13.
				case 7:
				{
					
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					@finalRetVal = ApplyPairOperation(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				// Label 6 is the per-frame body of clause 11.
				case 6:
				{
					
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					@finalRetVal = EvaluateMemberTest(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				// Label 5 comes from ProcessLeadingExpression.
				case 5:
				{
					
					@finalRetVal = AddCurrentExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				// Label 4 is the per-frame body of clause 8.
				case 4:
				{
					
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					@finalRetVal = ApplyPairFunction(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				// Label 3 is the per-frame body of clause 6.
				case 3:
				{
					
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					@finalRetVal = EvaluateOperandTest(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				// Label 2 comes from ProcessOperandHead.
				case 2:
				{
					
					@finalRetVal = AddOperandBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				// Label 1 is the per-frame body of clause 1.
				case 1:
				{
					
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					@finalRetVal = EvaluateDefaultCall(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				// Label 0 comes from ProcessDefaultOperand.
				case 0:
				{
					
					@finalRetVal = AddDefaultBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
			}
			return @finalRetVal;
		}
		
		
		/// <summary>
		/// Chosen at construction and never changed afterwards; it selects the case in apply.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; each body gets globals from the apply call instead.
		/// </summary>
		public EvaluatorClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args with the parser for closureid, then runs that clause's body. Seven ids (1,
		/// 6, 8, 11, 13, 16, 18) test exp. When exp is SymbolCallXOperator they flatmap the body
		/// over every matched frame through call. Otherwise they use only the head frame. The
		/// remaining ids always use the head frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable @finalRetVal = null;
			// Stays KStream.theEmptyStream after a failed match, which the block after the switch
			// tests.
			Flowable innerOrRetVal = null;
			
			switch(closureid)
			{
				
				// Clause 18 takes a form whose functor is SymbolAndWithExpression with nothing
				// after it, and replaces it with Object.
				case 18:
				{
					innerOrRetVal = ParseSingleOperand(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.SymbolCallXOperator)
						{
							@finalRetVal = LookupFirstBinding(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
						}
						else
						{
							// Label 10 in call runs LookupFirstBinding once for each frame of the
							// stream.
							@finalRetVal = innerOrRetVal.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
						}
					}
					break;
				}
				
				// Clause 17 is the per-element step of the third pass.
				case 17:
				{
					innerOrRetVal = ParseNameOperand(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = EvaluateNegation(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
				// Clause 16 walks one expression of the third pass, rebuilding it from its mapped
				// elements.
				case 16:
				{
					innerOrRetVal = ParseSingleExpression(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.SymbolCallXOperator)
						{
							@finalRetVal = EvaluateConditional(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
						}
						else
						{
							@finalRetVal = innerOrRetVal.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
						}
					}
					break;
				}
				
				// Clause 15 is the third pass's catch-all: any single argument comes back as it
				// is.
				case 15:
				{
					innerOrRetVal = ParseNameFrame(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = LookupNameArgument(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
				// Clause 14 is the third pass's EvalNewStruct, taking old structure, functor and
				// new elements.
				case 14:
				{
					innerOrRetVal = ParseThreeOperands(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = EvaluateAndAssign(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
				// Clause 13 turns a SymbolAndDotWith form with one operand into an AndDot call on
				// Object and that operand.
				case 13:
				{
					innerOrRetVal = ParseOperandOnly(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.SymbolCallXOperator)
						{
							@finalRetVal = ApplyPairOperation(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
						}
						else
						{
							@finalRetVal = innerOrRetVal.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
						}
					}
					break;
				}
				
				// Clause 12 is the per-element step of the second pass.
				case 12:
				{
					innerOrRetVal = ParseNameOnly(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = EvaluateAssignment(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
				// Clause 11 walks one expression of the second pass.
				case 11:
				{
					innerOrRetVal = ParseLeadingExpression(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.SymbolCallXOperator)
						{
							@finalRetVal = EvaluateMemberTest(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
						}
						else
						{
							@finalRetVal = innerOrRetVal.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
						}
					}
					break;
				}
				
				// Clause 10 is the second pass's catch-all.
				case 10:
				{
					innerOrRetVal = ParseSymbolOperand(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = LookupSymbolArgument(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
				// Clause 9 is the second pass's EvalNewStruct.
				case 9:
				{
					innerOrRetVal = ParseThreeBindings(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = EvaluateGuardedCall(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
				// Clause 8 rewrites a SymbolAndWith form that has two operands.
				case 8:
				{
					innerOrRetVal = ParseOperandPair(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.SymbolCallXOperator)
						{
							@finalRetVal = ApplyPairFunction(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
						}
						else
						{
							@finalRetVal = innerOrRetVal.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				}
				
				// Clause 7 is the per-element step of the first pass.
				case 7:
				{
					innerOrRetVal = ParseOperandName(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = EvaluateOperandToggle(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
				// Clause 6 walks one expression of the first pass.
				case 6:
				{
					innerOrRetVal = ParseOperandHead(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.SymbolCallXOperator)
						{
							@finalRetVal = EvaluateOperandTest(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
						}
						else
						{
							@finalRetVal = innerOrRetVal.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				}
				
				// Clause 5 is the first pass's catch-all.
				case 5:
				{
					innerOrRetVal = ParseOperandFlag(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = LookupOperandFlag(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
				// Clause 4 is the first pass's EvalNewStruct.
				case 4:
				{
					innerOrRetVal = ParseOperandTriple(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = EvaluateTripleCall(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
				// Clause 2 evaluates one element with EvalDepthFirst and serves as the per-element
				// step of clause 1.
				case 2:
				{
					innerOrRetVal = ParseDefaultName(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = LookupDefaultName(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
				// Clause 3 is the entry point: it binds Object and Code and runs all three passes.
				case 3:
				{
					innerOrRetVal = BindTwoOperands(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = EvaluateDefinitions(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
				// Clause 1 evaluates a compound expression after evaluating each of its elements.
				case 1:
				{
					innerOrRetVal = ParseDefaultOperand(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.SymbolCallXOperator)
						{
							@finalRetVal = EvaluateDefaultCall(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
						}
						else
						{
							@finalRetVal = innerOrRetVal.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				}
				
				// Clause 0 passes its single argument to Eval.
				case 0:
				{
					innerOrRetVal = ParseDefaultFrame(args, env, globals);
					if (innerOrRetVal != KStream.theEmptyStream)
					{
						@finalRetVal = EvaluateDefaultExpression(env.adjoin((Frame) innerOrRetVal.getHead()), globals);
					}
					break;
				}
				
			}
			
			// Reached on a failed match. Under SymbolCallXOperator the result is the empty stream,
			// meaning no solutions. A SymbolAtom exp is returned as it stands. Any other exp
			// raises OutOfTheLanguageException. A closureid with no case leaves innerOrRetVal
			// null, skips this block and returns null.
			if (innerOrRetVal == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.SymbolCallXOperator)
				{
					@finalRetVal = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					@finalRetVal = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return @finalRetVal;
		}
		
		/// <summary>
		/// Keeps the clause and gives it another environment. Passing null for globals is harmless
		/// because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new EvaluatorClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Pattern for clause 3: exactly two arguments, bound in order as Object and Code. Example:
		/// (o c) gives Object=o and Code=c, while one or three arguments give the empty stream.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals)
		{
			Frame frame0 = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame0 = frame0.addBinding(new Binding(SymbolCatalog.SymbolObject, exp.car));
				exp = exp.cdr;
				frame0 = frame0.addBinding(new Binding(SymbolCatalog.SymbolCode, exp.car));
				exp = exp.cdr;
				return frame0;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the three passes in order. The first rewrites Code and the later two rewrite
		/// Result. Every pass redefines EvalNewStruct and SchReplaceTempFunction in this same env,
		/// and its clauses look those names up only when called. Each forceAllSolutions must
		/// therefore finish a pass before the next pass redefines the names. The value returned is
		/// Result after the third pass.
		/// </summary>
		public Flowable EvaluateDefinitions(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolResult, BuildLoopChain(env, globals))).forceAllSolutions();
			env.setVariable(SymbolCatalog.SymbolResult, BuildDispatchChain(env, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.SymbolResult, DefineClosureChain(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolResult);
		}
		
		/// <summary>
		/// Third pass. EvalNewStruct becomes clause 14. SchReplaceTempFunction is first defined as
		/// its own symbol and then given clauses 15, 16 and 18 in that order;
		/// Environment.defineVariable decides how repeated definitions of one name combine. The
		/// function is then applied to the Result left by the second pass.
		/// </summary>
		public Flowable DefineClosureChain(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolEvalNewStruct, new EvaluatorClosure(14, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, SymbolCatalog.SymbolSchReplaceTempFunction)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, new EvaluatorClosure(15, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, new EvaluatorClosure(16, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, new EvaluatorClosure(18, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolSchReplaceTempFunction).apply(env.lookupVariable(SymbolCatalog.SymbolResult).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// The test accepts exactly one argument: it rejects the empty list and any list with a
		/// second element. Example: (e) passes e on, while () and (e f) give the empty stream. The
		/// same test recurs in the other single-argument parsers.
		/// </summary>
		public Flowable ParseSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame41 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return MatchSingleFunctor(exp.car, frame41, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when it does not accept exp for the functor
		/// SymbolAndWithExpression. Otherwise its result is treated as a Compound, and the tail
		/// after the functor is matched next.
		/// </summary>
		public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.SymbolAndWithExpression))) != null)
			{
				return FinishSingleOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when nothing follows the functor, returning the frame with no new
		/// bindings.
		/// </summary>
		public Flowable FinishSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Object is not in clause 18's own frame. It is found in the enclosing environment, where
		/// clause 3's frame bound it.
		/// </summary>
		public Flowable LookupFirstBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolObject);
		}
		
		/// <summary>
		/// Single-argument gate for clause 16; the argument goes to ProcessSingleExpression.
		/// </summary>
		public Flowable ParseSingleExpression(Compound exp, Environment env, Globals globals)
		{
			Frame frame35 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ProcessSingleExpression(exp.car, frame35, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches head and rest first, then flatmaps label 8 over the results so that each frame
		/// also binds OriginalStructure to exp.
		/// </summary>
		public Flowable ProcessSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable @finalRetVal18 = CheckExpressionOperand(exp, cframe, env, globals);
			return @finalRetVal18.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, env, globals }));
		}
		
		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolOriginalStructure, exp));
			return cframe;
		}
		
		/// <summary>
		/// wfeCheckExpression returns null for input it does not accept. Otherwise its result is
		/// used as a Compound list.
		/// </summary>
		public Flowable CheckExpressionOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ParseHeadAndRest((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first element as FunctorKeyword and passes the tail on; an empty list has no
		/// head and fails. Example: (f a b) gives FunctorKeyword=f and tail (a b).
		/// </summary>
		public Flowable ParseHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolFunctorKeyword, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest becomes a SegmentAtom over the whole tail up to Compound.nil. For (f a b) it covers
		/// a and b.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolRest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Third-pass walker. ChangedQ starts FALSE. MapSegment applies a new clause-17 closure,
		/// built over this environment, to each element of Rest, and that closure sets ChangedQ
		/// when an element changes. Forcing NewElements makes the whole map run before ChangedQ is
		/// read. With no change the original expression is returned unchanged. Otherwise
		/// EvalNewStruct builds a new structure from it, FunctorKeyword and NewElements.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolChangedQ, Globals.FALSE)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolNewElements, env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply((new EvaluatorClosure(17, env, globals)).crossCons(env.lookupVariable(SymbolCatalog.SymbolRest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			if (env.lookupVariable(SymbolCatalog.SymbolChangedQ).getHead() == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.SymbolOriginalStructure);
			}
			else
			{
				return env.lookupVariable(SymbolCatalog.SymbolEvalNewStruct).apply(env.lookupVariable(SymbolCatalog.SymbolOriginalStructure).crossCons(env.lookupVariable(SymbolCatalog.SymbolFunctorKeyword).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewElements).crossCons(Compound.nil))), null, globals);
			}
		}
		
		/// <summary>
		/// Binds the single argument as X for clause 17.
		/// </summary>
		public Flowable ParseNameOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame26 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				frame26 = frame26.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				return frame26;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Res is X after a recursive SchReplaceTempFunction call, so nested forms are rewritten
		/// first. tempOr12 is FALSE when EqQ finds X and Res equal, and TRUE otherwise. Only TRUE
		/// sets ChangedQ. Example: an element the pass rewrites makes EqQ answer FALSE, so ChangedQ
		/// becomes TRUE.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolRes, env.lookupVariable(SymbolCatalog.SymbolSchReplaceTempFunction).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable tempOr12;
			if (env.lookupVariable(SymbolCatalog.SymbolEqQ).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolRes).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				tempOr12 = Globals.FALSE;
			}
			else
			{
				tempOr12 = Globals.TRUE;
			}
			((tempOr12.getHead() == Globals.FALSE)? Globals.TRUE : env.setVariable(SymbolCatalog.SymbolChangedQ, Globals.TRUE)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolRes);
		}
		
		/// <summary>
		/// Binds the single argument as X for the catch-all clause 15.
		/// </summary>
		public Flowable ParseNameFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame21 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				frame21 = frame21.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				return frame21;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable LookupNameArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolX);
		}
		
		/// <summary>
		/// Exactly three arguments, bound in order as OldStruct, FunctorKeyword and NewElements,
		/// the order in which the walkers pass them to EvalNewStruct. Any other count gives the
		/// empty stream.
		/// </summary>
		public Flowable ParseThreeOperands(Compound exp, Environment env, Globals globals)
		{
			Frame frame20 = PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame20 = frame20.addBinding(new Binding(SymbolCatalog.SymbolOldStruct, exp.car));
				exp = exp.cdr;
				frame20 = frame20.addBinding(new Binding(SymbolCatalog.SymbolFunctorKeyword, exp.car));
				exp = exp.cdr;
				frame20 = frame20.addBinding(new Binding(SymbolCatalog.SymbolNewElements, exp.car));
				exp = exp.cdr;
				return frame20;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds NewStruct. When NullQ applied to env.optimize() answers FALSE, FunctorKeyword and
		/// that value go to Eval, and the result is applied to NewElements. Otherwise
		/// FunctorKeyword itself is applied to NewElements. crossAppend, rather than crossCons,
		/// supplies NewElements as the argument list.
		/// </summary>
		public Flowable EvaluateAndAssign(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolNewStruct, env.lookupVariable(SymbolCatalog.SymbolNullQ).apply(((Sexp) env.optimize()).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE? env.lookupVariable(SymbolCatalog.SymbolEval).apply(env.lookupVariable(SymbolCatalog.SymbolFunctorKeyword).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.SymbolNewElements).crossAppend(Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.SymbolFunctorKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolNewElements).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			Flowable nullTest13 = env.lookupVariable(SymbolCatalog.SymbolNullQ);
			Compound emptyArgs13;
			// The one-element list holding Compound.nil is built on first use and cached in
			// AtomLiterals.CompoundSlot19. EvaluateGuardedCall and EvaluateTripleCall share this
			// cache.
			if (AtomLiterals.CompoundSlot19 != null)
			{
				emptyArgs13 = AtomLiterals.CompoundSlot19;
			}
			else
			{
				emptyArgs13 = new Compound(Compound.nil, Compound.nil);
				AtomLiterals.CompoundSlot19 = emptyArgs13;
			}
			Flowable tempOr13;
			// NullQ is applied to that cached list. Only a FALSE answer makes tempOr13 TRUE.
			if (nullTest13.apply(emptyArgs13, null, globals).getHead() != Globals.FALSE)
			{
				tempOr13 = Globals.FALSE;
			}
			else
			{
				tempOr13 = Globals.TRUE;
			}
			((tempOr13.getHead() == Globals.FALSE)? Globals.TRUE : env.setVariable(SymbolCatalog.SymbolNewStruct, Compound.nil.apply(env.lookupVariable(SymbolCatalog.SymbolOldStruct).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewStruct).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolNewStruct);
		}
		
		/// <summary>
		/// Second pass. EvalNewStruct becomes clause 9, and the SchReplaceTempFunction clauses are
		/// 10, 11 and 13 in that order. The function is applied to the Result of the first pass.
		/// </summary>
		public Flowable BuildDispatchChain(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolEvalNewStruct, new EvaluatorClosure(9, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, SymbolCatalog.SymbolSchReplaceTempFunction)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, new EvaluatorClosure(10, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, new EvaluatorClosure(11, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, new EvaluatorClosure(13, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolSchReplaceTempFunction).apply(env.lookupVariable(SymbolCatalog.SymbolResult).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Single-argument gate for clause 13.
		/// </summary>
		public Flowable ParseOperandOnly(Compound exp, Environment env, Globals globals)
		{
			Frame frame16 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return MatchBindingFunctor(exp.car, frame16, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a form with functor SymbolAndDotWith; the tail after the functor is matched for
		/// one operand.
		/// </summary>
		public Flowable MatchBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.SymbolAndDotWith))) != null)
			{
				return BindSingleOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The tail must hold exactly one operand, which is bound as Var.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolVar, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Example: Object=o and an argument that is a SymbolAndDotWith form with operand v give
		/// AndDot applied to (o v).
		/// </summary>
		public Flowable ApplyPairOperation(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolAndDot).apply(env.lookupVariable(SymbolCatalog.SymbolObject).crossCons(env.lookupVariable(SymbolCatalog.SymbolVar).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Single-argument gate for clause 11.
		/// </summary>
		public Flowable ParseLeadingExpression(Compound exp, Environment env, Globals globals)
		{
			Frame frame9 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ProcessLeadingExpression(exp.car, frame9, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same shape as ProcessSingleExpression, but uses label 5 so that AddCurrentExpression
		/// adds OriginalStructure.
		/// </summary>
		public Flowable ProcessLeadingExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable @finalRetVal10 = null;
			@finalRetVal10 = CheckLeadingExpression(exp, cframe, env, globals);
			return @finalRetVal10.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
		}
		
		public Flowable AddCurrentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolOriginalStructure, exp));
			return cframe;
		}
		
		public Flowable CheckLeadingExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindLeadingHead((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the head as FunctorKeyword; an empty list fails.
		/// </summary>
		public Flowable BindLeadingHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolFunctorKeyword, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest covers all elements after the head.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolRest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Second-pass walker, the same as EvaluateConditional except that the per-element closure
		/// is clause 12. ChangedQ is read only after the forced map.
		/// </summary>
		public Flowable EvaluateMemberTest(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolChangedQ, Globals.FALSE)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolNewElements, env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply((new EvaluatorClosure(12, env, globals)).crossCons(env.lookupVariable(SymbolCatalog.SymbolRest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			if (env.lookupVariable(SymbolCatalog.SymbolChangedQ).getHead() == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.SymbolOriginalStructure);
			}
			else
			{
				return env.lookupVariable(SymbolCatalog.SymbolEvalNewStruct).apply(env.lookupVariable(SymbolCatalog.SymbolOriginalStructure).crossCons(env.lookupVariable(SymbolCatalog.SymbolFunctorKeyword).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewElements).crossCons(Compound.nil))), null, globals);
			}
		}
		
		/// <summary>
		/// Binds the single argument as X for clause 12.
		/// </summary>
		public Flowable ParseNameOnly(Compound exp, Environment env, Globals globals)
		{
			Frame frame4 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				frame4 = frame4.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				return frame4;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Recursively rewrites X into Res and sets ChangedQ only when EqQ reports X and Res
		/// differ. The walker uses that flag to decide whether to rebuild.
		/// </summary>
		public Flowable EvaluateAssignment(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolRes, env.lookupVariable(SymbolCatalog.SymbolSchReplaceTempFunction).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable tempOr11;
			if (env.lookupVariable(SymbolCatalog.SymbolEqQ).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolRes).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				tempOr11 = Globals.FALSE;
			}
			else
			{
				tempOr11 = Globals.TRUE;
			}
			((tempOr11.getHead() == Globals.FALSE)? Globals.TRUE : env.setVariable(SymbolCatalog.SymbolChangedQ, Globals.TRUE)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolRes);
		}
		
		/// <summary>
		/// Binds the single argument as X for the catch-all clause 10.
		/// </summary>
		public Flowable ParseSymbolOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame50 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				frame50 = frame50.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				return frame50;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable LookupSymbolArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolX);
		}
		
		/// <summary>
		/// Exactly three arguments for clause 9: OldStruct, FunctorKeyword and NewElements, in that
		/// order.
		/// </summary>
		public Flowable ParseThreeBindings(Compound exp, Environment env, Globals globals)
		{
			Frame frame46 = PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame46 = frame46.addBinding(new Binding(SymbolCatalog.SymbolOldStruct, exp.car));
				exp = exp.cdr;
				frame46 = frame46.addBinding(new Binding(SymbolCatalog.SymbolFunctorKeyword, exp.car));
				exp = exp.cdr;
				frame46 = frame46.addBinding(new Binding(SymbolCatalog.SymbolNewElements, exp.car));
				exp = exp.cdr;
				return frame46;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same steps as EvaluateAndAssign. The cached one-element list in
		/// AtomLiterals.CompoundSlot19 is created here only if neither of the other two methods has
		/// created it first.
		/// </summary>
		public Flowable EvaluateGuardedCall(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolNewStruct, env.lookupVariable(SymbolCatalog.SymbolNullQ).apply(((Sexp) env.optimize()).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE? env.lookupVariable(SymbolCatalog.SymbolEval).apply(env.lookupVariable(SymbolCatalog.SymbolFunctorKeyword).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.SymbolNewElements).crossAppend(Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.SymbolFunctorKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolNewElements).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			Flowable nullTest2 = env.lookupVariable(SymbolCatalog.SymbolNullQ);
			Compound emptyArgs2;
			if (AtomLiterals.CompoundSlot19 != null)
			{
				emptyArgs2 = AtomLiterals.CompoundSlot19;
			}
			else
			{
				emptyArgs2 = new Compound(Compound.nil, Compound.nil);
				AtomLiterals.CompoundSlot19 = emptyArgs2;
			}
			Flowable tempOr2;
			if (nullTest2.apply(emptyArgs2, null, globals).getHead() != Globals.FALSE)
			{
				tempOr2 = Globals.FALSE;
			}
			else
			{
				tempOr2 = Globals.TRUE;
			}
			((tempOr2.getHead() == Globals.FALSE)? Globals.TRUE : env.setVariable(SymbolCatalog.SymbolNewStruct, Compound.nil.apply(env.lookupVariable(SymbolCatalog.SymbolOldStruct).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewStruct).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolNewStruct);
		}
		
		/// <summary>
		/// First pass. EvalNewStruct becomes clause 4, and the SchReplaceTempFunction clauses are
		/// 5, 6 and 8 in that order. Unlike the later passes, the function is applied to Code
		/// rather than Result.
		/// </summary>
		public Flowable BuildLoopChain(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolEvalNewStruct, new EvaluatorClosure(4, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, SymbolCatalog.SymbolSchReplaceTempFunction)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, new EvaluatorClosure(5, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, new EvaluatorClosure(6, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolSchReplaceTempFunction, new EvaluatorClosure(8, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolSchReplaceTempFunction).apply(env.lookupVariable(SymbolCatalog.SymbolCode).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Single-argument gate for clause 8.
		/// </summary>
		public Flowable ParseOperandPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame44 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return MatchPairFunctor(exp.car, frame44, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a form with functor SymbolAndWith; its tail is checked for two operands.
		/// </summary>
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.SymbolAndWith))) != null)
			{
				return BindOperandPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two operands, bound as InnerObject and then InnerCode. Example: the tail (p c)
		/// gives InnerObject=p and InnerCode=c.
		/// </summary>
		public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolInnerObject, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolInnerCode, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// RemoveWith is applied to (Object InnerObject), and RemoveWithCheckingSecondaryEffects is
		/// applied to that result and InnerCode. Example: Object=o with operands p and c gives
		/// RemoveWithCheckingSecondaryEffects applied to (RemoveWith(o p), c).
		/// </summary>
		public Flowable ApplyPairFunction(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolRemoveWithCheckingSecondaryEffects).apply(env.lookupVariable(SymbolCatalog.SymbolRemoveWith).apply(env.lookupVariable(SymbolCatalog.SymbolObject).crossCons(env.lookupVariable(SymbolCatalog.SymbolInnerObject).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolInnerCode).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Single-argument gate for clause 6.
		/// </summary>
		public Flowable ParseOperandHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame37 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ProcessOperandHead(exp.car, frame37, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches head and rest, then flatmaps label 2 so that each frame also binds
		/// OriginalStructure to the argument as given.
		/// </summary>
		public Flowable ProcessOperandHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable @finalRetVal38 = null;
			@finalRetVal38 = CheckOperandHead(exp, cframe, env, globals);
			return @finalRetVal38.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
		}
		
		public Flowable AddOperandBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolOriginalStructure, exp));
			return cframe;
		}
		
		public Flowable CheckOperandHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindOperandHead((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the head as FunctorKeyword; an empty list fails.
		/// </summary>
		public Flowable BindOperandHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolFunctorKeyword, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindOperandSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest covers all elements after the head.
		/// </summary>
		public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolRest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// First-pass walker. Each element of Rest goes through a new clause-7 closure, and the
		/// expression is rebuilt through EvalNewStruct only if one of them set ChangedQ.
		/// </summary>
		public Flowable EvaluateOperandTest(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolChangedQ, Globals.FALSE)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolNewElements, env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply((new EvaluatorClosure(7, env, globals)).crossCons(env.lookupVariable(SymbolCatalog.SymbolRest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			if (env.lookupVariable(SymbolCatalog.SymbolChangedQ).getHead() == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.SymbolOriginalStructure);
			}
			else
			{
				return env.lookupVariable(SymbolCatalog.SymbolEvalNewStruct).apply(env.lookupVariable(SymbolCatalog.SymbolOriginalStructure).crossCons(env.lookupVariable(SymbolCatalog.SymbolFunctorKeyword).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewElements).crossCons(Compound.nil))), null, globals);
			}
		}
		
		/// <summary>
		/// Binds the single argument as X for clause 7.
		/// </summary>
		public Flowable ParseOperandName(Compound exp, Environment env, Globals globals)
		{
			Frame frame58 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				frame58 = frame58.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				return frame58;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rewrites X recursively into Res and marks ChangedQ only when EqQ says the two differ.
		/// </summary>
		public Flowable EvaluateOperandToggle(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolRes, env.lookupVariable(SymbolCatalog.SymbolSchReplaceTempFunction).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable tempOr10;
			if (env.lookupVariable(SymbolCatalog.SymbolEqQ).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolRes).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				tempOr10 = Globals.FALSE;
			}
			else
			{
				tempOr10 = Globals.TRUE;
			}
			((tempOr10.getHead() == Globals.FALSE)? Globals.TRUE : env.setVariable(SymbolCatalog.SymbolChangedQ, Globals.TRUE)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolRes);
		}
		
		/// <summary>
		/// Binds the single argument as X for the catch-all clause 5.
		/// </summary>
		public Flowable ParseOperandFlag(Compound exp, Environment env, Globals globals)
		{
			Frame frame55 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				frame55 = frame55.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				return frame55;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable LookupOperandFlag(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolX);
		}
		
		/// <summary>
		/// Exactly three arguments for clause 4, in the order the walkers pass them.
		/// </summary>
		public Flowable ParseOperandTriple(Compound exp, Environment env, Globals globals)
		{
			Frame frame53 = PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame53 = frame53.addBinding(new Binding(SymbolCatalog.SymbolOldStruct, exp.car));
				exp = exp.cdr;
				frame53 = frame53.addBinding(new Binding(SymbolCatalog.SymbolFunctorKeyword, exp.car));
				exp = exp.cdr;
				frame53 = frame53.addBinding(new Binding(SymbolCatalog.SymbolNewElements, exp.car));
				exp = exp.cdr;
				return frame53;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same steps as EvaluateAndAssign, serving as the first pass's EvalNewStruct.
		/// </summary>
		public Flowable EvaluateTripleCall(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolNewStruct, env.lookupVariable(SymbolCatalog.SymbolNullQ).apply(((Sexp) env.optimize()).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE? env.lookupVariable(SymbolCatalog.SymbolEval).apply(env.lookupVariable(SymbolCatalog.SymbolFunctorKeyword).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.SymbolNewElements).crossAppend(Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.SymbolFunctorKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolNewElements).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			Flowable nullTest9 = env.lookupVariable(SymbolCatalog.SymbolNullQ);
			Compound emptyArgs9;
			if (AtomLiterals.CompoundSlot19 != null)
			{
				emptyArgs9 = AtomLiterals.CompoundSlot19;
			}
			else
			{
				emptyArgs9 = new Compound(Compound.nil, Compound.nil);
				AtomLiterals.CompoundSlot19 = emptyArgs9;
			}
			Flowable tempOr9;
			if (nullTest9.apply(emptyArgs9, null, globals).getHead() != Globals.FALSE)
			{
				tempOr9 = Globals.FALSE;
			}
			else
			{
				tempOr9 = Globals.TRUE;
			}
			((tempOr9.getHead() == Globals.FALSE)? Globals.TRUE : env.setVariable(SymbolCatalog.SymbolNewStruct, Compound.nil.apply(env.lookupVariable(SymbolCatalog.SymbolOldStruct).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewStruct).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolNewStruct);
		}
		
		/// <summary>
		/// Single-argument gate for clause 1.
		/// </summary>
		public Flowable ParseDefaultOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame61 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ProcessDefaultOperand(exp.car, frame61, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses label 0 to add OriginalStructure to each frame, although EvaluateDefaultCall does
		/// not read it.
		/// </summary>
		public Flowable ProcessDefaultOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable @finalRetVal62 = null;
			@finalRetVal62 = CheckDefaultOperand(exp, cframe, env, globals);
			return @finalRetVal62.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		
		public Flowable AddDefaultBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolOriginalStructure, exp));
			return cframe;
		}
		
		public Flowable CheckDefaultOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindDefaultHead((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the head as FunctorKeyword; an empty list fails.
		/// </summary>
		public Flowable BindDefaultHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolFunctorKeyword, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindDefaultSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest covers all elements after the head.
		/// </summary>
		public Flowable BindDefaultSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolRest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// NewRest maps a new clause-2 closure over Rest, so each element is evaluated with
		/// EvalDepthFirst and forced before the call. Eval of FunctorKeyword with env.optimize()
		/// then gives the operator, and the operator is applied to NewRest.
		/// </summary>
		public Flowable EvaluateDefaultCall(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolNewRest, env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply((new EvaluatorClosure(2, env, globals)).crossCons(env.lookupVariable(SymbolCatalog.SymbolRest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.SymbolResult, env.lookupVariable(SymbolCatalog.SymbolEval).apply(env.lookupVariable(SymbolCatalog.SymbolFunctorKeyword).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.SymbolNewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolResult);
		}
		
		/// <summary>
		/// Binds the single argument as X for clause 2.
		/// </summary>
		public Flowable ParseDefaultName(Compound exp, Environment env, Globals globals)
		{
			Frame frame70 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				frame70 = frame70.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				return frame70;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable LookupDefaultName(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolEvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds the single argument as X for clause 0.
		/// </summary>
		public Flowable ParseDefaultFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame69 = PairFrame.nil;
			if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				frame69 = frame69.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				return frame69;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes X and env.optimize() to Eval. The result is stored as Result and read back from
		/// the environment.
		/// </summary>
		public Flowable EvaluateDefaultExpression(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SymbolResult, env.lookupVariable(SymbolCatalog.SymbolEval).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolResult);
		}
	}
	
}

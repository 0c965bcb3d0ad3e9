/*
 * Implements a closure whose behaviour is chosen by closureid: apply runs one of four checks on
 * the argument list and, when the check yields a frame, evaluates a body in env extended by that
 * frame. Ids 0 and 3 bind two arguments and call procedures looked up in the environment, id 1
 * succeeds when both arguments are equalp, and id 2 checks each of two arguments against
 * AmpVariant or AmpObject forms. Lazy alternatives are built as GenericPromise and
 * GenericInternalFunction objects carrying a label and a state array, and these come back through
 * call. The labels and the order of values in state must therefore match where they are created.
 * When no frame is produced, exp decides the result: the empty stream, exp itself, or an
 * exception.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures20
{
	[Serializable()]
	public class ExpressionClosure:ClosureAtom
	{
		/// <summary>
		/// For closure id 3. Needs exactly two arguments and binds Expr to the first and ParentType
		/// to the second in a fresh frame. Any other length gives the empty stream, which apply
		/// treats as no match.
		/// </summary>
		public Flowable BuildTwoArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame addjoinresult = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				addjoinresult = addjoinresult.addBinding(new Binding(UpgradeSymbols.Expr, (Flowable)exp.car));
				exp = exp.cdr;
				addjoinresult = addjoinresult.addBinding(new Binding(UpgradeSymbols.ParentType, (Flowable)exp.car));
				exp = exp.cdr;
				return addjoinresult;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ApplyBoundProcedure(Environment env, Globals globals)
		{
			// Calls TypeInherits with two arguments: the symbol table's GetType procedure applied
			// to a one-element list holding Expr, then ParentType. Both values come from the frame
			// that apply adjoined.
			return env.lookupVariable(UpgradeSymbols.TypeInherits).apply(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ParentType).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		/// <summary>
		/// For closure id 2. The first argument is matched from an empty frame. flatmap passes each
		/// frame it yields to call with label 2, whose state holds the remaining arguments, env and
		/// globals in that order.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame resultframe = PairFrame.nil;
			if (exp != Compound.nil)
				return InterleaveFirstOperand(exp.car, resultframe, env, globals).flatmap(new GenericInternalFunction((ExpressionClosure) this, 2, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one argument remains, so id 2 accepts two arguments in
			// all. With (a b c), the remaining tail is (b c), whose cdr is not nil, so the result
			// is empty.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				return InterleaveWithPromise(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame newCFrame = cframe;
			Flowable A_0 = null;
			A_0 = CollectAfterAlternateFunctorCheck(exp, cframe, env, globals);
			// The second argument gets the same two-way check as the first: the AmpVariant check
			// runs now and the AmpObject check waits in a label 1 promise, with both results
			// interleaved.
			return A_0.interleave(new GenericPromise((ExpressionClosure) this, 1, (Sexp)exp, (Frame)newCFrame, (Environment)env, (Globals)globals));
		}
		
		public Flowable ForwardCollectOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CollectAfterFunctorCheck(exp, cframe, env, globals);
		}
		
		public Flowable CollectAfterFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from the functor check is cast to Compound. The form is accepted
			// only when nothing follows its head, and the incoming frame passes through unchanged.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpObject)) != null)
				return ReturnFrameIfNil(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable CollectAfterAlternateFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)
				return ReturnFrameIfEmptyAlternate(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFrameIfEmptyAlternate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries AmpVariant at once and defers the AmpObject alternative to a label 0 promise. The
		/// state order (exp, frame, env, globals) is what call unpacks.
		/// </summary>
		public Flowable InterleaveFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame newCFrame = cframe;
			Flowable A_0 = null;
			A_0 = CollectSecondOperandAfterCheck(exp, cframe, env, globals);
			return A_0.interleave(new GenericPromise((ExpressionClosure) this, 0, (Sexp)exp, (Frame)newCFrame, (Environment)env, (Globals)globals));
		}
		
		public Flowable DelegateCollectFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CollectFirstOperandAfterCheck(exp, cframe, env, globals);
		}
		
		public Flowable CollectFirstOperandAfterCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpObject)) != null)
				return ReturnFirstFrameIfNil(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFirstFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable CollectSecondOperandAfterCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)
				return ReturnSecondFrameIfNil(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnSecondFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnTrueFlow(Environment env, Globals globals)
		{
			// Ignores env and globals and always yields Globals.TRUE.
			return Globals.TRUE;
		}
		
		/// <summary>
		/// For closure id 1. Binds Type to the first of exactly two arguments and keeps the frame
		/// only when that value is equalp to the second argument.
		/// </summary>
		public Flowable MatchEqualityPattern(Compound exp, Environment env, Globals globals)
		{
			Frame addjoinresult = PairFrame.nil;
			if (exp.Length() == 2)
			{
				addjoinresult = addjoinresult.addBinding(new Binding(UpgradeSymbols.Type, (Flowable)exp.car));
				exp = exp.cdr;
				if ((!addjoinresult.getBinding(UpgradeSymbols.Type).firstValue().equalp(exp.car)))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				return addjoinresult;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnTrueFlowAlternate(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// For closure id 0. Works like BuildTwoArgumentFrame but binds ChildType and ParentType.
		/// </summary>
		public Flowable BuildTwoSymbolFrame(Compound exp, Environment env, Globals globals)
		{
			Frame addjoinresult = PairFrame.nil;
			if (exp.Length() == 2)
			{
				addjoinresult = addjoinresult.addBinding(new Binding(UpgradeSymbols.ChildType, (Flowable)exp.car));
				exp = exp.cdr;
				addjoinresult = addjoinresult.addBinding(new Binding(UpgradeSymbols.ParentType, (Flowable)exp.car));
				exp = exp.cdr;
				return addjoinresult;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ApplyNestedCall(Environment env, Globals globals)
		{
			// Applies GetCompleteName from the symbol table to ChildType and to ParentType
			// separately, then passes both results, in that order, to TypeInheritsCompleteName.
			return env.lookupVariable(UpgradeSymbols.TypeInheritsCompleteName).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.ChildType).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.ParentType).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Resumes deferred work: label selects the continuation and state holds the values
		/// captured when the promise or function was built. Labels 0 and 1 come from promises, and
		/// labels 2 and 3 come from flatmap functions.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable res = null;
			
			switch (label)
			{
				
				case 3: 
					{
						// Label 3 adjoins the head frame of arg to the closure's env and stores it
						// in InternalFunction.addjoinresult before yielding TRUE.
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						res = ReturnTrueFlow(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					}
				
				case 2: 
					{
						// arg is a frame produced for the first argument, and state holds the
						// remaining arguments, env and globals.
						res = EvaluateSingleOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					}
				
				case 1: 
					{
						res = ForwardCollectOperands((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;
					}
				
				case 0: 
					{
						res = DelegateCollectFirstOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;
					}
				}
			return res;
		}
		/// <summary>
		/// Selects which of the four behaviours apply runs; it is set by the constructor and kept
		/// by getcopy.
		/// </summary>
		public int closureid = 0;
		
		public ExpressionClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Compares exp with Callxoperator: if equal, id 2 returns a stream through label 3 rather
		/// than a single TRUE, and a failed match returns the empty stream rather than exp.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable x_0 = null;
			Flowable res = null;
			switch (closureid)
			{
				
				case 3:  {  res = BuildTwoArgumentFrame(args, env, globals);
						if (res != KStream.theEmptyStream)
							x_0 = ApplyBoundProcedure(env.adjoin((Frame) res.getHead()), globals);
						break;
					}
				
				case 2:  {  res = EvaluateSequence(args, env, globals);
						if (res != KStream.theEmptyStream)
						{
							// Outside Callxoperator, one successful frame is enough, so only the
							// head is used and the answer is TRUE.
							if (exp != UpgradeSymbols.Callxoperator)
								x_0 = ReturnTrueFlow(env.adjoin((Frame) res.getHead()), globals);
							else
							{
								Flowable x = res;
								x_0 = x.flatmap(new GenericInternalFunction((ExpressionClosure) this, 3, globals));
							}
						}
						break;
					}
				
				case 1:  {  res = MatchEqualityPattern(args, env, globals);
						if (res != KStream.theEmptyStream)
							x_0 = ReturnTrueFlowAlternate(env.adjoin((Frame) res.getHead()), globals);
						break;
					}
				
				case 0:  {  res = BuildTwoSymbolFrame(args, env, globals);
						if (res != KStream.theEmptyStream)
							x_0 = ApplyNestedCall(env.adjoin((Frame) res.getHead()), globals);
						break;
					}
				}
			// When no match is found, Callxoperator gets an empty stream, a symbol exp is returned
			// as is, and any other exp raises OutOfTheLanguageException.
			if (res == KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
					x_0 = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					x_0 = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return x_0;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			ClosureAtom x_0 = default(ClosureAtom);
			// The copy keeps closureid but is bound to the given environment. globals is passed as
			// null, and the constructor does not read it.
			x_0 = new ExpressionClosure(closureid, env, null);
			return x_0;
		}
	}
}

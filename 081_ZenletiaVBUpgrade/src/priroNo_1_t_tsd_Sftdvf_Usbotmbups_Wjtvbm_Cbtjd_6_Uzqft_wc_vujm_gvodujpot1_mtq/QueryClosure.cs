/*
 * Implements two closure kinds for an interpreter runtime, and each one dispatches on a numeric
 * closureid to a fixed body that runs in the closure's captured environment. apply first matches
 * the argument list into a frame, adjoins that frame to env and evaluates the body. When the match
 * fails, the caller-supplied exp decides the result: the empty stream for Callxoperator, exp
 * itself for a symbol, and an OutOfTheLanguageException otherwise. QueryClosure splits a checked
 * form into Functor and Rest, maps a depth-first evaluating closure (id 2) over Rest, then
 * evaluates Functor and applies it to those results. NegationClosure reads and replaces the
 * TheStackableContexts variable through Segment procedures looked up in the environment.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	
	
	/// <summary>
	/// Closure ids: 0 evaluates its one argument with Eval, 1 evaluates a compound form by functor
	/// and arguments, 2 evaluates its one argument with EvalDepthFirst, and 3 returns its one
	/// argument unchanged.
	/// </summary>
	[Serializable()]
	public class QueryClosure : ClosureAtom
	{
		
		/// <summary>
		/// Accepts exactly one argument: (a) gives a frame binding Val to a, while () or (a b) give
		/// the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Val, exp.car));
				
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable LookUpSymbol(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.Val);
		}
		
		/// <summary>
		/// Matches a single argument like BindHead, but instead of binding it, turns it into a
		/// stream of frames holding Functor, Rest and OriginalStructure; an empty stream means the
		/// argument was rejected.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return FlatMapExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable FlatMapExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			
			result = CheckAndEvaluate(exp, cframe, env, globals);
			// The callback is label 0 of call, so the state array order exp, env, globals must
			// match what call unpacks; it adds OriginalStructure to each frame CheckAndEvaluate
			// yields.
			return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
			
		}
		
		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.OriginalStructure, exp));
			
			return cframe;
		}
		
		public Flowable CheckAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeCheckExpression returns null to reject the expression; a non-null result is cast
			// to Compound, so the checker has to return a compound here.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindOperatorAndRest(((Compound) exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// For (f a b) this binds Functor to f and passes (a b) on to BindSegment; an empty form
		/// yields no frames.
		/// </summary>
		public Flowable BindOperatorAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Functor, exp.car));
				
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Wraps the remaining arguments in a SegmentAtom bound to Rest; the value returned is
			// the extended frame itself, used as a one-frame stream.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Runs two defines in order, each forced with forceAllSolutions so the binding exists
		/// before the next lookup. NewRest is MapSegment applied to a fresh id-2 closure and Rest,
		/// so each argument is evaluated depth-first. Result is Eval of Functor in the optimized
		/// environment, and that value is then applied to NewRest's elements as its arguments.
		/// </summary>
		public Flowable ExecuteQuery(Environment env, Globals globals)
		{
			// EXPAND DEFINE
			
			((Sexp) (env.defineVariable(SymbolAtoms.NewRest, env.lookupVariable(SymbolAtoms.MapSegment).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(SymbolAtoms.Rest).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			// EXPAND DEFINE
			
			((Sexp) (env.defineVariable(SymbolAtoms.Result, env.lookupVariable(SymbolAtoms.Eval).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(((Sexp) (env.optimize())).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolAtoms.NewRest).crossAppend(Compound.nil), null, globals)))).forceAllSolutions();
			
			return env.lookupVariable(SymbolAtoms.Result);
		}
		
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, exp.car));
				
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable RunSubquery(Environment env, Globals globals)
		{
			// Applies the EvalDepthFirst procedure found in the environment to the single bound X.
			return env.lookupVariable(SymbolAtoms.EvalDepthFirst).apply(env.lookupVariable(SymbolAtoms.X).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, exp.car));
				
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Evaluates X against the optimized environment through the Eval variable and stores the
		/// value as Result before returning it.
		/// </summary>
		public Flowable RunOptimizedQuery(Environment env, Globals globals)
		{
			// EXPAND DEFINE
			
			((Sexp) (env.defineVariable(SymbolAtoms.Result, env.lookupVariable(SymbolAtoms.Eval).apply(env.lookupVariable(SymbolAtoms.X).crossCons(((Sexp) (env.optimize())).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			
			return env.lookupVariable(SymbolAtoms.Result);
		}
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction: label 0 adds the original expression to
		/// a frame, and label 1 runs ExecuteQuery for one frame with globals in state[0]; any other
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable callResult = null;
			switch (label)
			{
				case 1:
					// The adjoined environment is also stored in the static
					// InternalFunction.addjoinresult, which is shared across calls, before
					// ExecuteQuery runs against it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					callResult = ExecuteQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					callResult = AddExpressionBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return callResult;
		}
		
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only the environment reaches the base class.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnFlowable = null;

			Flowable conditionFlowable = null;
			// An unrecognized closureid leaves both flowables null, so apply returns null instead
			// of taking the failure path below.
			switch (closureid)
			{
				case 2:
					conditionFlowable = BindFirstArgument(args, env, globals);
					if (conditionFlowable != KStream.theEmptyStream)
					{
						// Only the head frame is adjoined; the one-argument match yields a single
						// frame.
						returnFlowable = RunSubquery(env.adjoin((Frame) conditionFlowable.getHead()), globals);
					}
					break;
				case 3:
					conditionFlowable = BindHead(args, env, globals);
					if (conditionFlowable != KStream.theEmptyStream)
					{
						returnFlowable = LookUpSymbol(env.adjoin((Frame) conditionFlowable.getHead()), globals);
					}
					break;
				case 1:
					conditionFlowable = EvaluateHead(args, env, globals);
					if (conditionFlowable != KStream.theEmptyStream)
					{
						// With any other exp, only the first frame is executed; with
						// Callxoperator, every frame from EvaluateHead runs ExecuteQuery through
						// call label 1, and the results form one combined stream.
						if (exp != SymbolAtoms.Callxoperator)
						{
							returnFlowable = ExecuteQuery(env.adjoin((Frame) conditionFlowable.getHead()), globals);
						}
						else
						{
							returnFlowable = conditionFlowable.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				case 0:
					conditionFlowable = BindOperand(args, env, globals);
					if (conditionFlowable != KStream.theEmptyStream)
					{
						returnFlowable = RunOptimizedQuery(env.adjoin((Frame) conditionFlowable.getHead()), globals);
					}
					break;
				default:
					break;
			}
			// Reached only on a failed match: Callxoperator expects a stream, so the empty stream
			// signals no result; any other symbol is returned as is, and non-symbols abort.
			if (conditionFlowable == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.Callxoperator)
				{
					returnFlowable = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					returnFlowable = exp;
				}
				else
					throw new OutOfTheLanguageException(exp);
			}
			return returnFlowable;
			
		}
		
		/// <summary>
		/// A copy keeps the closure id but binds to the supplied environment; globals is passed as
		/// null because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Closure ids: 2 takes no arguments and replaces TheStackableContexts with SegmentRest of it,
	/// 1 takes one argument and replaces it with Segment applied to that argument and the current
	/// value, and 0 takes no arguments and reads a value from it.
	/// </summary>
	[Serializable()]
	public class NegationClosure : ClosureAtom
	{
		
		public Flowable InitializeVariable(Environment env, Globals globals)
		{
			// EXPAND SET!
			
			return env.setVariable(SymbolAtoms.TheStackableContexts, env.lookupVariable(SymbolAtoms.SegmentRest).apply(env.lookupVariable(SymbolAtoms.TheStackableContexts).crossCons(Compound.nil), null, globals));
		}
		
		public Flowable BindArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TheContext, exp.car));
				
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Segment receives TheContext consed onto the current TheStackableContexts value appended
		/// with nil, and setVariable stores that result.
		/// </summary>
		public Flowable ApplyToArgument(Environment env, Globals globals)
		{
			// EXPAND SET!
			
			return env.setVariable(SymbolAtoms.TheStackableContexts, env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.TheContext).crossCons(env.lookupVariable(SymbolAtoms.TheStackableContexts).crossAppend(Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// The nested tests pick SegmentFirst of TheStackableContexts only on the path where
		/// EmptySegmentQuery's head is FALSE; otherwise the result is Compound.nil.
		/// </summary>
		public Flowable ConditionalApply(Environment env, Globals globals)
		{
			// EXPAND IF
			
			return ((env.lookupVariable(SymbolAtoms.EmptySegmentQuery).apply(env.lookupVariable(SymbolAtoms.TheStackableContexts).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE).getHead() == Globals.FALSE) ? Compound.nil : env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.TheStackableContexts).crossCons(Compound.nil), null, globals);
		}
		
		public int closureid = 0;
		
		public NegationClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnFlowable = null;

			Flowable conditionFlowable = null;
			switch (closureid)
			{
				case 2:
					// Ids 2 and 0 accept only an empty argument list; with nothing to bind,
					// PairFrame.nil is adjoined as the frame, and any argument counts as a failed
					// match.
					if (args == Compound.nil)
					{
						{
							conditionFlowable = PairFrame.nil;
							returnFlowable = InitializeVariable(env.adjoin((Frame) conditionFlowable.getHead()), globals);
						}
					}
					else
					{
						conditionFlowable = KStream.theEmptyStream;
					}
					break;
				case 1:
					conditionFlowable = BindArgument(args, env, globals);
					if (conditionFlowable != KStream.theEmptyStream)
					{
						returnFlowable = ApplyToArgument(env.adjoin((Frame) conditionFlowable.getHead()), globals);
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
						{
							conditionFlowable = PairFrame.nil;
							returnFlowable = ConditionalApply(env.adjoin((Frame) conditionFlowable.getHead()), globals);
						}
					}
					else
					{
						conditionFlowable = KStream.theEmptyStream;
					}
					break;
				default:
					break;
			}
			if (conditionFlowable == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.Callxoperator)
				{
					returnFlowable = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					returnFlowable = exp;
				}
				else
					throw new OutOfTheLanguageException(exp);
			}
			return returnFlowable;
			
		}
		
		/// <summary>
		/// As with QueryClosure, a copy keeps closureid and takes the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new NegationClosure(this.closureid, env, null);
		}
	}
}

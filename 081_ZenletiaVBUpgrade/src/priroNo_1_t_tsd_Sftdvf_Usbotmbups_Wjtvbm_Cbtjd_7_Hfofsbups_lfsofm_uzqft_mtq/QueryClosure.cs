/*
 * Implements a closure with four clauses chosen by closureid, plus a call method that the
 * GenericInternalFunction objects built here name by label. Clause 1 takes one expression and
 * builds a frame binding SymbolFunctor to its head, SymbolRest to a segment of its tail and
 * SymbolOriginalStructure to the expression itself. RunQueryPipeline then passes a fresh clause-2
 * closure and that rest segment to SymbolMapSegment, evaluates the functor, and applies it to the
 * outcome. Clause 0 passes its single argument with the optimized environment to SymbolEval, and
 * clause 2 hands it to SymbolEvalDepthFirst. Clause 3 accepts only FALSE and applies SymbolByte to
 * no arguments.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_uzqft_mtq
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using System.Runtime.ExceptionServices;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	
	
	/// <summary>
	/// Marked serializable, so closureid is stored with the closure.
	/// </summary>
	[Serializable()]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects the clause that apply runs. RunQueryPipeline creates id-2 instances for its
		/// per-element step, and getcopy carries the id over.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is not stored; only env reaches the base class.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// The labels and state arrays here match those given to GenericInternalFunction in apply
		/// (label 1 with {globals}) and in FlatMapSubexpression (label 0 with {exp, env, globals}).
		/// The slot order read here must stay in step with those arrays.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch (label)
			{
				case 1:
				// The adjoined environment is written to a static field on InternalFunction before
				// use; all instances share that field, and each label-1 call overwrites it.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
				// Runs the full query pipeline for the single frame carried by arg.
				ret = RunQueryPipeline(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
				break;
				case 0:
				// arg is cast to Frame, and the result is that frame with the captured expression
				// bound as SymbolOriginalStructure.
				ret = BindExpressionToFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
				break;
			}
			return ret;
		}
		
		/// <summary>
		/// Same match-then-run shape as PredicateClosure: each matcher returns a frame or
		/// theEmptyStream. Only clause 1 distinguishes SymbolCallXOperator before the fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable premark = null;
			// An id outside 0 to 3 leaves premark null, skips the fallback and returns null.
			switch (closureid)
			{
				case 2:
				premark = BindSingleArgument(args, env, globals);
				if (premark != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Clause 2 runs with SymbolX bound to the sole argument.
					ret = ApplyCrossConsProcedure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(premark.getHead()))), globals);
				}
				break;
				case 3:
				premark = MatchFalseForm(args, env, globals);
				if (premark != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					ret = ApplyDefineProcedure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(premark.getHead()))), globals);
				}
				break;
				case 1:
				premark = ExtractSingleExpression(args, env, globals);
				if (premark != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// For an ordinary call, only premark's head is adjoined and run through the
					// pipeline.
					if (exp != SymbolAtoms.SymbolCallXOperator)
					{
						ret = RunQueryPipeline(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(premark.getHead()))), globals);
					}
					else
					{
						// For a SymbolCallXOperator call, flatmap receives a label-1 function on
						// this closure. Its branch in call adjoins each frame and runs the
						// pipeline, instead of using only the head.
						ret = premark.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {globals}));
					}
				}
				break;
				case 0:
				premark = ExtractSingleArgument(args, env, globals);
				if (premark != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Clause 0 runs with SymbolX bound to the single argument and evaluates it
					// through RunOptimizedPipeline.
					ret = RunOptimizedPipeline(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(premark.getHead()))), globals);
				}
				break;
			}
			// Fallback as in PredicateClosure: SymbolCallXOperator yields the empty stream,
			// another symbol is returned as is, and anything else throws.
			if (premark == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.SymbolCallXOperator)
				{
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
		
		public Flowable MatchFalseForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame envadjoin = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts exactly one argument that equalp FALSE; anything else, including (), yields
			// theEmptyStream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))
			{
				return envadjoin;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyDefineProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies SymbolByte to the empty list with a null exp.
			return env.lookupVariable(SymbolAtoms.SymbolByte).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public Flowable ExtractSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts exactly one argument. For ((f a b)), the car (f a b) is passed on, while ()
			// or two arguments give theEmptyStream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Starts from PairFrame.nil, so the frames produced hold only the bindings added
				// further down.
				return FlatMapSubexpression(exp.car, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable FlatMapSubexpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The state array captures exp as passed in, before ResolveExpression rewrites its own
			// parameter with wfeCheckExpression. SymbolOriginalStructure therefore receives the
			// unchecked form.
			return ResolveExpression(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp, env, globals}));
		}
		
		public Flowable ResolveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resolved = null;
			
			// A null result from wfeCheckExpression yields theEmptyStream; any non-null result is
			// cast to Compound for the split.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
			
			if (exp != null)
			{
				resolved = ProcessCompoundExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
			}
			else
			{
				resolved = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return resolved;
		}
		
		public Flowable BindExpressionToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns the frame given back by addBinding, not the argument frame.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SymbolOriginalStructure, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}
		
		public Flowable ProcessCompoundExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For (f a b), SymbolFunctor is bound to f and exp moves on to (a b); the nil list
			// produces theEmptyStream instead of a frame.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SymbolFunctor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Continues with the tail only, so the functor never appears inside the rest segment.
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SymbolRest is bound to a SegmentAtom over the tail, for example (a b), with nil as
			// its second part; for (f) the segment wraps the empty list.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SymbolRest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Expects an environment whose frame binds SymbolFunctor and SymbolRest, as the clause-1
		/// frame does. It first defines SymbolNewRest from SymbolMapSegment applied to a fresh
		/// clause-2 closure and the rest segment. Then it applies SymbolEval to the functor and the
		/// optimized environment, applies what that returns to SymbolNewRest appended to nil, and
		/// defines the outcome as SymbolResult. Each definition is forced with forceAllSolutions
		/// before moving on, and the second reads SymbolNewRest, so the two steps cannot be
		/// swapped.
		/// </summary>
		public Flowable RunQueryPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolAtoms.SymbolNewRest, env.lookupVariable(SymbolAtoms.SymbolMapSegment).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolRest).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolAtoms.SymbolResult, env.lookupVariable(SymbolAtoms.SymbolEval).apply(env.lookupVariable(SymbolAtoms.SymbolFunctor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).apply(env.lookupVariable(SymbolAtoms.SymbolNewRest).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			// The result is read back from the environment rather than taken from the define
			// calls.
			return env.lookupVariable(SymbolAtoms.SymbolResult);
		}
		
		public Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Succeeds only for exactly one argument and binds it to SymbolX in a fresh frame;
				// ApplyCrossConsProcedure reads it back through the adjoined environment.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyCrossConsProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Wraps SymbolX into a one-element list, which becomes the argument list for
			// SymbolEvalDepthFirst.
			return env.lookupVariable(SymbolAtoms.SymbolEvalDepthFirst).apply(env.lookupVariable(SymbolAtoms.SymbolX).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		public Flowable ExtractSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same test and binding as BindSingleArgument; here it gates clause 0.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies SymbolEval to the list of SymbolX and the optimized environment, then forces and
		/// defines the outcome as SymbolResult. Unlike RunQueryPipeline, there is no functor split
		/// and no step over the arguments.
		/// </summary>
		public Flowable RunOptimizedPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolAtoms.SymbolResult, env.lookupVariable(SymbolAtoms.SymbolEval).apply(env.lookupVariable(SymbolAtoms.SymbolX).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
			// Reads the result back from the environment, as RunQueryPipeline does.
			return env.lookupVariable(SymbolAtoms.SymbolResult);
		}
	}
}

/*
 * Implements four closures in one class, with closureid choosing the body that apply runs. Id 2
 * binds its single argument to X and evaluates it depth-first. Id 3 takes no arguments and sets
 * RsMigrationLog from the project's migration log. Id 1 splits a single expression into
 * OriginalStructure, Functor and Rest bindings, then RunQuery rewrites Rest with an id 2 closure
 * and applies the functor to the result. Id 0 binds X and evaluates it. When argument matching
 * fails, the fallback returns the empty stream under CallXOperator, returns the symbol itself, or
 * throws.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	
	[System.Serializable]
	public class QueryClosure:ClosureAtom
	{
		public Flowable DefineResultVariable(Environment env, Globals globals)
		{
			// GetProject is applied to an empty argument list, and its result becomes the sole
			// argument to the migration-log lookup.
			return env.setVariable(SymbolCatalog.RsMigrationLog, env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetMigrationLog).apply(env.lookupVariable(SymbolCatalog.GetProject).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals));
		}
		
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = (Frame) PairFrame.nil;
			// Exactly one argument is accepted: a nil list or a list with a tail yields the empty
			// stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return FlatMapEvaluate(exp.car, cframe, env, globals);
			}			
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FlatMapEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable rexp = null;
			rexp = EvaluateChecked(exp, cframe, env, globals);
			// Label 0 in call then adds OriginalStructure to each frame, so the binding holds the
			// whole expression exp.
			return rexp.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructure, exp));
			return cframe;
		}
		
		/// <summary>
		/// A null from wfeCheckExpression rejects the expression.
		/// </summary>
		public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindHeadAndRest((Compound) exp, cframe, env, globals);
			}			
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// For (foo a b), Functor is bound to foo and Rest to the segment (a b).
		/// </summary>
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, exp.car));
				exp = (Compound) exp.cdr;
			}			
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The segment runs from exp to the end of the list (Compound.nil).
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// NewRest maps a fresh id 2 closure over each element of Rest. forceAllSolutions runs that
		/// mapping before the second statement reads NewRest. ResultKeyword evaluates Functor
		/// together with the optimized environment, then applies the result to the spread NewRest
		/// list.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.ResultKeyword, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ResultKeyword);
		}
		
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = (Frame) PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
				return cframe;
			}			
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyLookupResult(Environment env, Globals globals)
		{
			// Applies EvalDepthFirst to the single value bound to X.
			return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindSecondaryArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = (Frame) PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
				return cframe;
			}			
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RunOptimizedQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ResultKeyword, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.X).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ResultKeyword);
		}
		
		/// <summary>
		/// Label 0 resumes FlatMapEvaluate for each frame; label 1 resumes apply's CallXOperator
		/// branch.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rexp = null;
			switch (label)
			{
				
				case 1: 
					// The frame is adjoined to this closure's own env and stored in the static
					// InternalFunction.addjoinresult before RunQuery reads it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					rexp = RunQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 0: 
					rexp = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return rexp;
		}
		
		/// <summary>
		/// exp signals how the closure is being called: CallXOperator selects stream results, and a
		/// SymbolAtom is echoed back on failure.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rexp = null;
			Flowable initframe = null;
			switch (closureid)
			{
				
				case 2: 
					initframe = BindFirstArgument(args, env, globals);
					if (initframe != KStream.theEmptyStream)
					{
						rexp = ApplyLookupResult(env.adjoin((Frame) initframe.getHead()), globals);
					}
					break;
				
				// Runs only with no arguments; any argument list is treated as a failed match.
				case 3: 
					if (args == Compound.nil)
					{
						initframe = (Frame) PairFrame.nil;
						rexp = DefineResultVariable(env.adjoin((Frame) initframe.getHead()), globals);
					}
					else
					{
						initframe = KStream.theEmptyStream;
					}
					break;
				
				case 1: 
					initframe = EvaluateHead(args, env, globals);
					if (initframe != KStream.theEmptyStream)
					{
						// Outside CallXOperator, only the first frame's head is used; under
						// CallXOperator, every frame is followed.
						if (exp != SymbolCatalog.CallXOperator)
						{
							rexp = RunQuery(env.adjoin((Frame) initframe.getHead()), globals);
						}
						else
						{
							rexp = initframe.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				
				case 0: 
					initframe = BindSecondaryArgument(args, env, globals);
					if (initframe != KStream.theEmptyStream)
					{
						rexp = RunOptimizedQuery(env.adjoin((Frame) initframe.getHead()), globals);
					}
					break;
				}
			// A switch case that fails leaves initframe as the empty stream. An unknown closureid
			// leaves it null, skips this block and returns null.
			if (initframe == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					rexp = KStream.theEmptyStream;
				}				
				else
				{
					if (exp is SymbolAtom)
					{
						rexp = exp;
					}					
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return rexp;
		}
		
		/// <summary>
		/// Selects the body that apply runs; the valid ids are 0 to 3.
		/// </summary>
		public int closureid = 0;
		public QueryClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// The constructor uses only cid and env, so passing null globals drops nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}

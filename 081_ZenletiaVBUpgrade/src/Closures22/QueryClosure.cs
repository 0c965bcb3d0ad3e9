/*
 * Implements query operations chosen by closureid, each taking exactly one argument bound in a
 * fresh frame. Id 0 evaluates the argument with Eval under an optimized environment, id 2 runs
 * EvalDepthFirst on it, and id 3 combines Long, ForceType, IdKeyword and FuncallKeyword around it.
 * Id 1 splits a checked goal into Functor and Rest, maps id 2 over the Rest segment, then applies
 * the evaluated functor to the results. call is the continuation used by flatmap: label 0 adds the
 * original goal to each matched frame, label 1 runs the solution step for each frame.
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

namespace Zenletia.VBUpgrade.Closures22
{
	[System.Serializable]
    public class QueryClosure : ClosureAtom
	{
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
		{
		    Frame frame = PairFrame.nil;
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		    {
		        frame = frame.addBinding(new Binding(VbSymbolCatalog.XSymbol, (Flowable)exp.car));
		        return frame;
		    }
		    return KStream.theEmptyStream;
	    }
		public Flowable EvaluateCombination(Environment env, Globals globals)
		{
		    // The compound built from CompoundCache.CachedAtom is created on the first call and
		    // then reused through a shared static slot.
		    Compound cached = CompoundCache.CachedCompound;
		    if (cached == null)
		    {
		        cached = new Compound(CompoundCache.CachedAtom, Compound.nil);
		        CompoundCache.CachedCompound = cached;
		    }
		    // Calls FuncallKeyword with two arguments: the IdKeyword result for the cached
		    // compound, and the ForceType result for the pair (Long result, x).
		    return env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(cached, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.Long).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.XSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable ResolveArguments(Compound exp, Environment env, Globals globals)
		{
		    Frame frame = PairFrame.nil;
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		    {
		        return ExpandGoal(exp.car, frame, env, globals);
		    }
		    return KStream.theEmptyStream;
		}
		/// <summary>
		/// Produces a stream of frames: each frame from ValidateExpression is passed through call
		/// with label 0, which adds OriginalStructure bound to exp.
		/// </summary>
		public Flowable ExpandGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    Flowable matches = null;
			matches = ValidateExpression(exp, cframe, env, globals);
			Flowable rhsofflatmap = matches;
			QueryClosure closrefunct = this;
			int label = 0;
			object[] state = new object[] { exp, env, globals };
			return rhsofflatmap.flatmap(new GenericInternalFunction(closrefunct, label, state));
		}
		public Flowable AddFrameArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    cframe = cframe.addBinding(new Binding(VbSymbolCatalog.OriginalStructure, (Flowable)exp));
			return cframe;
		}
		public Flowable ValidateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    // exp is replaced by the checked form before being split; a null check result gives
		    // the empty stream.
		    if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
		    {
		        return BindHeadArgument((Compound)exp, cframe, env, globals);
		    }
		    return KStream.theEmptyStream;
		}
		/// <summary>
		/// For a goal (f a b), binds Functor to f and Rest to a segment of (a b); an empty goal
		/// gives the empty stream.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp != Compound.nil)
		    {
		        cframe = cframe.addBinding(new Binding(VbSymbolCatalog.Functor, (Flowable)exp.car));
		        exp = exp.cdr;
		    } else
		    {
		        return KStream.theEmptyStream;
		    }
		    return BindSegmentArgument(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    return cframe.addBinding(new Binding(VbSymbolCatalog.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable DefineSolutionSet(Environment env, Globals globals)
		{
		    // Each element of Rest is evaluated by a new id 2 closure through MapSegment, and all
		    // solutions are forced before Result uses NewRest.
		    env.defineVariable(VbSymbolCatalog.NewRest, env.lookupVariable(VbSymbolCatalog.MapSegment).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(VbSymbolCatalog.Rest).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
		    // The functor is evaluated under the optimized environment, and the value it yields is
		    // then applied to the mapped arguments.
		    env.defineVariable(VbSymbolCatalog.Result, env.lookupVariable(VbSymbolCatalog.Eval).apply(env.lookupVariable(VbSymbolCatalog.Functor).crossCons(env.optimize().crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(VbSymbolCatalog.NewRest).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
		    return env.lookupVariable(VbSymbolCatalog.Result);
		}
		public Flowable ReadFirstArgument(Compound exp, Environment env, Globals globals)
		{
		    Frame frame = PairFrame.nil;
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		    {
		        frame = frame.addBinding(new Binding(VbSymbolCatalog.XSymbol, (Flowable)exp.car));
		        return frame;
		    }
		    return KStream.theEmptyStream;
		}
		public Flowable QueryVariable(Environment env, Globals globals)
		{
		    // Looks up x in the frame adjoined by apply, so it must be called on that extended
		    // environment.
		    return env.lookupVariable(VbSymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(VbSymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable ReadSingleArgument(Compound exp, Environment env, Globals globals)
		{
		    Frame frame = PairFrame.nil;
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		    {
		        frame = frame.addBinding(new Binding(VbSymbolCatalog.XSymbol, (Flowable)exp.car));
		        return frame;
		    }
		    return KStream.theEmptyStream;
		}
		public Flowable DefineOptimizedQuery(Environment env, Globals globals)
		{
		    // Unlike DefineSolutionSet, the argument is evaluated whole, without splitting it into
		    // functor and arguments.
		    env.defineVariable(VbSymbolCatalog.Result, env.lookupVariable(VbSymbolCatalog.Eval).apply(env.lookupVariable(VbSymbolCatalog.XSymbol).crossCons(env.optimize().crossCons(Compound.nil)), null, globals)).forceAllSolutions();
		    return env.lookupVariable(VbSymbolCatalog.Result);
		}
		/// <summary>
		/// Label 0 state holds exp, env and globals in that order; label 1 state holds only
		/// globals, and label 1 extends the closure's own environment with each incoming frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:
					// The extended environment is stored in the shared
					// InternalFunction.addjoinresult slot before use.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = DefineSolutionSet(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					result = AddFrameArgument((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;

		}
		/// <summary>
		/// Selects the operation apply performs; set by the constructor and preserved by getcopy.
		/// </summary>
		public int closureid = 0;
		
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		    Flowable res = null;
		    Flowable frame = null;
		    switch (closureid)
		    {
		        case 2:
		            frame = ReadFirstArgument(args, env, globals);
		            if (frame != KStream.theEmptyStream)
		            {
		                res = QueryVariable(env.adjoin((Frame)frame.getHead()), globals);
		            }
		            break;
		        case 3:
		            frame = BuildArgumentFrame(args, env, globals);
		            if (frame != KStream.theEmptyStream)
		            {
		                res = EvaluateCombination(env.adjoin((Frame)frame.getHead()), globals);
		            }
		            break;
		        // A goal such as (f a) first goes through ResolveArguments, which yields a stream
		        // of frames rather than a single one.
		        case 1:
		            frame = ResolveArguments(args, env, globals);
		            if (frame != KStream.theEmptyStream)
		            {
		                // Outside the CallXOperator context only the first frame is used; under
		                // it, every frame is processed through call with label 1.
		                if (exp != VbSymbolCatalog.CallXOperator)
		                {
		                    res = DefineSolutionSet(env.adjoin((Frame)frame.getHead()), globals);
		                }
		                else
		                {
		                    Flowable rhsofflatmap = frame;
		                    QueryClosure closrefunct = this;
		                    int label = 1;
		                    object[] state = new object[] { globals };
		                    res = rhsofflatmap.flatmap(new GenericInternalFunction(closrefunct, label, state));
		                }
		            }
		            break;
		        case 0:
		            frame = ReadSingleArgument(args, env, globals);
		            if (frame != KStream.theEmptyStream)
		            {
		                res = DefineOptimizedQuery(env.adjoin((Frame)frame.getHead()), globals);
		            }
		            break;
		    }
		    // Mismatch fallback shared by all ids: the CallXOperator marker gives the empty
		    // stream, another symbol is returned as is, and anything else throws
		    // OutOfTheLanguageException.
		    if (frame == KStream.theEmptyStream)
		    {
		        if (exp == VbSymbolCatalog.CallXOperator)
		        {
		            res = KStream.theEmptyStream;
		        }
		        else
		        {
		            if (exp is SymbolAtom)
		            {
		                res = exp;
		            }
		            else
		            {
		                throw new OutOfTheLanguageException(exp);
		            }
		        }
		    }
		    return res;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(this.closureid, env, null);
		}
	}
}

/*
 * Evaluates a query against a subject by trying keyword alternatives through a shared ApplySymbol
 * function and keeps every intermediate value in environment variables. EvaluateLoop resolves the
 * subject into QuerySubject, tries InitialAlternative, falls back to iterating IterationSource
 * when that yields FALSE, may append one wrapped item to CollectedResults, and finally sets
 * AlternativeResult. Further steps are handed to flatmap as numbered GenericInternalFunction
 * objects that carry env and globals. Each Reduce method takes an evaluated condition, throws when
 * it is still symbolic, returns it unchanged when it is not FALSE, and on FALSE moves to another
 * step. AdjoinBindings, CollectBindings and AddSingleBinding pull the single argument out of the
 * expanded current node into a BoundValue binding.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using static Zenletia.Kablok.Runtime.matcher.MUtils;
using static Zenletia.Kablok.Runtime.matcher.WfeHelper;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{

	 public partial class AlternativeQueryAtom : ClosureAtom
	 {

		/// <summary>
		/// Statement order matters: QuerySubject must be defined before either lookup reads it, and
		/// LookupResult must be defined before the append step and the final flatmap read it. The
		/// define and set statements run only for their effect, with forceAllSolutions called on
		/// each result.
		/// </summary>
		public Flowable EvaluateLoop(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.QuerySubject, the_sexecuting(SymbolCatalog.SubjectResolverName, env.lookupVariable(SymbolCatalog.SubjectResolver)).apply(env.lookupVariable(SymbolCatalog.SubjectArgument).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The argument list is (QuerySubject InitialAlternative), built by crossCons onto
			// Compound.nil.
			Flowable initialLookup = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.InitialAlternative.crossCons(Compound.nil)), null, globals);
			Flowable notFound;
			// Only the head of the flatmapped stream is tested: a head other than FALSE sets
			// notFound to FALSE, so the iteration below is skipped.
			if(initialLookup.flatmap(new GenericInternalFunction(this, 40, new object[] { env, globals })).getHead() != Globals.FALSE)
			{
				notFound = Globals.FALSE;
			}
			else
			{
				notFound = Globals.TRUE;
			}
			Flowable lookupResult;
			// Iteration runs only when the initial lookup gave FALSE; otherwise LookupResult
			// becomes FALSE, which also skips the append that follows.
			if(notFound.getHead() != Globals.FALSE)
			{
				lookupResult = env.lookupVariable(SymbolCatalog.IterateFunction).apply(env.lookupVariable(SymbolCatalog.IterationSource).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { env, globals }));
			}
			else
			{
				lookupResult = Globals.FALSE;
			}
			((Sexp)env.defineVariable(SymbolCatalog.LookupResult, lookupResult)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.LookupResult).getHead() == Globals.FALSE?Globals.TRUE:env.setVariable(SymbolCatalog.CollectedResults, env.lookupVariable(SymbolCatalog.AppendFunction).apply(env.lookupVariable(SymbolCatalog.CollectedResults).crossCons(env.lookupVariable(SymbolCatalog.WrapFunction).apply((env.lookupVariable(SymbolCatalog.NodePredicate).apply(env.lookupVariable(SymbolCatalog.CurrentNode).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolCatalog.CurrentNode):AdjoinBindings(env, globals)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Before this line, a LookupResult whose head is not FALSE appends one wrapped item to
			// CollectedResults: CurrentNode itself when NodePredicate returns FALSE for it, else
			// the value from AdjoinBindings. AlternativeResult is then set to LookupResult
			// flatmapped through internal function 42.
			return(env.setVariable(SymbolCatalog.AlternativeResult, env.lookupVariable(SymbolCatalog.LookupResult).flatmap(new GenericInternalFunction(this, 42, new object[] { env, globals }))));
		} 
 

		/// <summary>
		/// Example: FALSE yields AlternativeResult's stream run through internal function 41; TRUE
		/// or any other non-symbolic value is returned as is; a symbolic value throws
		/// UnknownErrorException.
		/// </summary>
		public Flowable ReduceConditionWithFallback(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.AlternativeResult).flatmap(new GenericInternalFunction(this, 41, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Apart from rejecting a symbolic condition, this returns the same value it received,
		/// since the FALSE branch returns Globals.FALSE, which is arg itself.
		/// </summary>
		public Flowable ReduceConditionToFalse(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Returns the value bound to BoundValue when the expanded node has the single-argument
		/// shape, and CurrentNode otherwise.
		/// </summary>
		public Flowable AdjoinBindings(Environment env, Globals globals)
		{
			// sexp is the first solution of HeadFunction applied to ExpandFunction applied to
			// CurrentNode.
			var sexp = env.lookupVariable(SymbolCatalog.HeadFunction).apply(env.lookupVariable(SymbolCatalog.ExpandFunction).apply(env.lookupVariable(SymbolCatalog.CurrentNode).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// CollectBindings starts from the empty PairFrame.nil and returns theEmptyStream when
			// no binding can be made; otherwise its head is the Frame holding BoundValue.
			if((result = CollectBindings(sexp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)result.getHead());
				var evalResult = env.lookupVariable(SymbolCatalog.BoundValue);
				return evalResult;
			}
			else
			{
				// The fallback still adjoins an empty frame, so CurrentNode is looked up through
				// an extended env just as in the success branch.
				result = PairFrame.nil;
				env = env.adjoin((Frame)(object)result.getHead());
				var evalResult = env.lookupVariable(SymbolCatalog.CurrentNode);
				return evalResult;
			}
		} 
 

		/// <summary>
		/// Gives theEmptyStream unless the functor check on exp against SingleFunctor returns
		/// non-null; that result is then treated as a Compound and its argument list is passed on.
		/// </summary>
		public Flowable CollectBindings(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if((exp = wfeFunctorCheckExpression(exp, SymbolCatalog.SingleFunctor)) != null)
			{
				return AddSingleBinding(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} 
 

		/// <summary>
		/// Example: for arguments (x), exp is non-nil and exp.cdr is nil, so BoundValue is bound to
		/// x; for () or (x y) the empty stream is returned and no binding is made.
		/// </summary>
		public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			Frame output;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The extended frame is itself returned as the single result, which AdjoinBindings
				// reads with getHead.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.BoundValue, exp.car));
				output = cframe;
				return output;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} 
 

		/// <summary>
		/// One of a family of matching methods: on FALSE, ApplySymbol is applied to (QuerySubject
		/// Alternative39) and the result is flatmapped through internal function 39; a non-FALSE
		/// value is returned unchanged.
		/// </summary>
		public Flowable ReduceTo39Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative39.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 39, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Same shape as ReduceTo39Call, using Alternative38 and internal function 38.
		/// </summary>
		public Flowable ReduceTo38Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative38.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 38, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Same shape, using Alternative37 and internal function 37.
		/// </summary>
		public Flowable ReduceTo37Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative37.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 37, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Same shape, using Alternative36 and internal function 36.
		/// </summary>
		public Flowable ReduceTo36Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative36.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 36, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Same shape, using Alternative35 and internal function 35.
		/// </summary>
		public Flowable ReduceTo35Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative35.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 35, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Same shape, using Alternative34 and internal function 34.
		/// </summary>
		public Flowable ReduceTo34Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative34.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 34, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Same shape, using Alternative33 and internal function 33.
		/// </summary>
		public Flowable ReduceTo33Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative33.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 33, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Same shape, using Alternative32 and internal function 32.
		/// </summary>
		public Flowable ReduceTo32Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative32.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 32, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Same shape, using Alternative31 and internal function 31.
		/// </summary>
		public Flowable ReduceTo31Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative31.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 31, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Same shape, using Alternative30 and internal function 30.
		/// </summary>
		public Flowable ReduceTo30Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative30.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 30, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Same shape, using Alternative29 and internal function 29.
		/// </summary>
		public Flowable ReduceTo29Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative29.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 29, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		} 
 

		/// <summary>
		/// Same shape, using Alternative28 and internal function 28; like the others, a symbolic
		/// condition throws before any lookup is made.
		/// </summary>
		public Flowable ReduceTo28Call(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.QuerySubject).crossCons(Keywords.Alternative28.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 28, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
	}
}

/*
 * Defines closures and a type constructor for a stream-based s-expression evaluator. Each closure
 * class routes apply through a numeric id to a pattern step, which builds a binding frame from the
 * argument list, and an evaluation step, which runs in the environment extended with that frame.
 * QueryClosure id 1 splits one argument expression into a head and a tail segment. It maps a fresh
 * id-2 closure, which passes each item through IndexKey, over the tail, and feeds the head plus
 * the mapped items to BuildFunction. EmptyResultClosure supplies three zero-argument methods that
 * RuleTypeConstructor.execbody installs on an uninitialized environment. Most evaluation steps
 * read their inputs from SymbolCatalog variables in the environment, so they depend on bindings
 * placed earlier by a match step or a defineVariable call.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	/// <summary>
	/// Dispatches on closureid: 0 builds from one item, 1 runs a query over one expression, 2 maps
	/// one item through IndexKey, and 3 returns its single argument unchanged. getcopy keeps the
	/// id, so a copy rebound to another environment runs the same branch.
	/// </summary>
	[System.Serializable]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Pattern for id 3: it accepts exactly one argument and returns a fresh frame binding
		/// SymbolVar to it. Any other arity yields theEmptyStream, which apply treats as a failed
		/// match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a one-element list. For () the nil test makes the whole condition
			// false, for (a b) the cdr is not nil, and for (a) the cdr is nil, so the binding is
			// made.
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) ? true : !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr))))
			{
				aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolVar,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				
				// The frame itself is returned as the solution stream; apply takes its getHead()
				// and adjoins it to the closure's environment.
				return aframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

		/// <summary>
		/// Body for id 3: it returns whatever the match step bound to SymbolVar, so the closure
		/// yields its one argument as given.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSymbol( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.SymbolVar) ;
			
			
		}

		/// <summary>
		/// Pattern for id 1: with exactly one argument, it decomposes that argument through
		/// MatchExpression, starting from an empty frame. Otherwise it returns theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) ? true : !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr))))
			{
				
				return MatchExpression(exp.car,aframe,env,globals) ;
				
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

		/// <summary>
		/// Runs CheckExpression to get the head and tail bindings, then extends each resulting
		/// frame through call label 0 so that ExpressionVar is also bound. The state array is {exp,
		/// env, globals} in that order, and call's label-0 branch indexes it by position.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null, matched = null;
			
			matched = CheckExpression(exp,cframe,env,globals) ;
			// The exp captured here is the argument as received, not the value returned by
			// wfeCheckExpression, because CheckExpression reassigns only its own parameter.
			return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
			
		
		}

		/// <summary>
		/// Label-0 callback: it adds ExpressionVar, bound to the original argument, to a frame
		/// already holding HeadVar and TailSegmentVar, and returns the extended frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ExpressionVar,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe ;
			 
			
		}

		/// <summary>
		/// Rejects the expression with theEmptyStream when WfeHelper.wfeCheckExpression returns
		/// null; otherwise it splits the returned value into a head and a tail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
			{
				// The cast throws InvalidCastException if the checked value is not a Compound.
				return BindHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals) ;      
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

		/// <summary>
		/// Binds HeadVar to the first element and hands the rest to BindTail. An empty compound
		/// cannot be split and yields theEmptyStream. For example, for (f a b) HeadVar is f and
		/// BindTail receives (a b).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp))
			{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.HeadVar,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			}
			
			// Both parameters receive the same remainder; BindTail reads only the first.
			return BindTail(exp,exp,cframe,env,globals) ;
			
			
		}

		/// <summary>
		/// Wraps the remainder in a SegmentAtom ending at Compound.nil, binds it as TailSegmentVar
		/// and returns the final frame. For (f a b) the segment covers (a b); for (f) it covers the
		/// empty list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TailSegmentVar,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Body for id 1, run in an environment holding HeadVar and TailSegmentVar. It first
		/// defines MappedVar as MapFunction applied to a new id-2 closure and the tail segment, so
		/// each tail item goes through IndexKey. It then calls BuildFunction with the head and
		/// env.optimize(), applies that result to the mapped items and defines ResultVar. Each
		/// define is followed by forceAllSolutions before the next step reads the variable.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			(env.defineVariable(SymbolCatalog.MappedVar,  env.lookupVariable(SymbolCatalog.MapFunction).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.TailSegmentVar).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals))).forceAllSolutions();
			(env.defineVariable(SymbolCatalog.ResultVar,  env.lookupVariable(SymbolCatalog.BuildFunction).apply(env.lookupVariable(SymbolCatalog.HeadVar).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).apply(env.lookupVariable(SymbolCatalog.MappedVar).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// ResultVar is read back from the environment, not taken from the return value of
			// defineVariable.
			return env.lookupVariable(SymbolCatalog.ResultVar) ;
		}

		/// <summary>
		/// Pattern for id 2, the per-item closure that EvaluateQuery passes to MapFunction: it
		/// binds the single argument to ItemVar.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) ? true : !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr))))
			{
				aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemVar,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				
				return aframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

		/// <summary>
		/// Applies the environment's IndexKey function to the one-element list (item) and returns
		/// that as the mapped value.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupIndex( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.IndexKey).apply(env.lookupVariable(SymbolCatalog.ItemVar).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals) ;
			
			
		}

		/// <summary>
		/// Pattern for id 0; it is the same as MatchItemArgs and binds the single argument to
		/// ItemVar for EvaluateBuild.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBuildArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) ? true : !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr))))
			{
				aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemVar,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				
				return aframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

		/// <summary>
		/// Calls BuildFunction with the item and env.optimize(), defines ResultVar with the result,
		/// forces it and reads it back. Unlike EvaluateQuery, it has no mapping step and no second
		/// application.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBuild( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			(env.defineVariable(SymbolCatalog.ResultVar,  env.lookupVariable(SymbolCatalog.BuildFunction).apply(env.lookupVariable(SymbolCatalog.ItemVar).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ResultVar) ;
		}

		/// <summary>
		/// Callback entry for GenericInternalFunction. Label 0 comes from MatchExpression, with
		/// state {exp, env, globals} and a frame as arg. Label 1 comes from the id-1 branch of
		/// apply, with state {globals} and a frame as arg.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 1:
					// Adjoins to this closure's own env field, not to an environment taken from
					// state.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					result = EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:
					// arg is cast through object to Frame, and the cast throws if the stream
					// element is not a Frame.
					result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			return result ;
		}

		/// <summary>
		/// Selects the branch in apply; the constructor sets it and getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored here; apply receives globals as a parameter instead.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the pattern for closureid and, on a match, evaluates the body in env adjoined with
		/// ret's head. On no match, a FailSymbol continuation gives theEmptyStream, a symbol
		/// continuation is returned as the result, and anything else throws
		/// OutOfTheLanguageException. For example, id 2 called with (a b) fails MatchItemArgs, so
		/// with exp equal to FailSymbol the result is theEmptyStream.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null, ret = null;
			switch(closureid)
			{ 
				case 2:
					ret = MatchItemArgs(args,env,globals);
					if((ret !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
					{
	return  LookupIndex(env.adjoin(ret.getHead()),globals) ;
					}
					break;
				case 3:
					ret = MatchSymbolArgs(args,env,globals);
					if((ret !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
					{
	return  LookupSymbol(env.adjoin(ret.getHead()),globals) ;
					}
					break;
				case 1:
					ret = MatchQueryArgs(args,env,globals);
					if((ret !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
					{
						// Any continuation other than FailSymbol evaluates the query once on ret's
						// head. With FailSymbol, every frame is sent through call label 1, which
						// runs EvaluateQuery for each frame.
						if(!(exp == SymbolCatalog.FailSymbol))
						result = EvaluateQuery(env.adjoin(ret.getHead()),globals);
						else
						result =  ret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
					}
break;
				case 0:
					ret = MatchBuildArgs(args,env,globals);
					if((ret !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
					{
	return  EvaluateBuild(env.adjoin(ret.getHead()),globals) ;
					}
					break;
			}
			// Of the matching branches, only id 1 reaches this point, because the others have
			// already returned.
			if(!(ret ==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				return result;
			else
			if((exp == SymbolCatalog.FailSymbol))
				result =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			else
			if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				result =  exp ;
			else
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		
			return result ;
		}

		/// <summary>
		/// Rebinds to a new environment with the same closureid; globals is passed as null, which
		/// the constructor does not keep.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid,env,null);
		}
	}

	/// <summary>
	/// Closures installed as the default Primary, Secondary and Conversion methods; each id accepts
	/// only an empty argument list.
	/// </summary>
	[System.Serializable]
	public class EmptyResultClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Body for id 2: it applies ConvertFunction to (ArgumentVar), then applies WrapFunction to
		/// the one-element list holding that result. ArgumentVar is the variable that
		/// RuleTypeConstructor.match binds.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConversion( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return  env.lookupVariable(SymbolCatalog.WrapFunction).apply(env.lookupVariable(SymbolCatalog.ConvertFunction).apply(env.lookupVariable(SymbolCatalog.ArgumentVar).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals);
			
		}

		/// <summary>
		/// Body for id 1: it returns KnownSymbols.EmptyString whatever the environment holds.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondary( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return KnownSymbols.EmptyString ;
			
		}

		/// <summary>
		/// Body for id 0; it returns the same constant as EvaluateSecondary.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePrimary( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return KnownSymbols.EmptyString ;
			
			
		}

		/// <summary>
		/// Holds 0, 1 or 2 as assigned in RuleTypeConstructor.execbody, and picks the method body
		/// in apply.
		/// </summary>
		public int closureid = 0;
		public EmptyResultClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// With zero arguments, it adjoins the empty PairFrame and runs the body. Any argument sets
		/// ret to theEmptyStream, which then goes through the same FailSymbol, symbol or exception
		/// handling as QueryClosure.apply.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
switch(closureid)
			{
				case 2:
					
					// Zero arity is tested by identity with Compound.nil, and the empty frame that
					// follows adds no bindings.
					if((args ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	return  EvaluateConversion(env.adjoin(ret.getHead()),globals);  
 }
else
	ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
					break;
				
				case 1:
					
					if((args ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	return  EvaluateSecondary(env.adjoin(ret.getHead()),globals);  
 }
else
	ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
					break;
				
				case 0:
					
					if((args ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	return  EvaluatePrimary(env.adjoin(ret.getHead()),globals);  
 }
else
	ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
					break;
				
			}
			
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// For ids 0 to 2, every matching case has already returned, so reaching here with a
			// non-empty ret leaves result null.
			if(!(ret ==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				result = null;
			else
			if((exp == SymbolCatalog.FailSymbol))
				result =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			else
			if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				result =  exp ;
			else
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			return result ;
		}
		/// <summary>
		/// Keeps closureid and rebinds to the given environment; globals is passed as null.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new EmptyResultClosure(closureid,env,null);
		}
	}

	/// <summary>
	/// Type constructor that Define registers under a functor. Construction also binds TypeSymbol
	/// to the instance, and execbody installs the default methods.
	/// </summary>
	[System.Serializable]
	public class RuleTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		 
		/// <summary>
		/// Creates the constructor, which defines TypeSymbol in env as itself during construction,
		/// then binds functor to it and returns the result of defineVariable.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  env.defineVariable(functor,new RuleTypeConstructor(env,globals));
		}

		public override   void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Methods are defined only while env reports that it is not initialized. Ids 0, 1 and
			// 2 select the Primary, Secondary and Conversion bodies in EmptyResultClosure.apply.
			if(!env.IsInitialized())  
			{
				env.defineMethod(SymbolCatalog.PrimaryMethod,new EmptyResultClosure(0,env,globals));
				env.defineMethod(SymbolCatalog.SecondaryMethod,new EmptyResultClosure(1,env,globals));
				env.defineMethod(SymbolCatalog.ConversionMethod,new EmptyResultClosure(2,env,globals));
				
			}
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to ArgumentVar, the variable the conversion
		/// body reads; other arities return theEmptyStream.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) ? true : !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr))))
			{
				aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgumentVar,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				
				return aframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}
		/// <summary>
		/// Passes LookupKey to the base constructor, sets env, globals and type, and only then
		/// defines TypeSymbol in e as this instance.
		/// </summary>
		public  RuleTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(SymbolCatalog.LookupKey)
		{
			env = e;globals = g;
			type = SymbolCatalog.TypeSymbol;
			e.defineVariable(SymbolCatalog.TypeSymbol,this);
		
		}
		
	}
}

/*
 * Two interpreter closures that pick their behaviour from an integer id fixed at construction.
 * SymbolDispatchClosure takes one argument and maps it to an upgrade code when it equals one of
 * seven framework tags; called with no arguments, it asks the environment's Equal procedure
 * whether NetFrameworkVersion equals one fixed tag. ConditionalReducerClosure makes the same kind
 * of tag comparison for three other tags, and for id 0 runs the migration checks bound in the
 * environment one after another through stream flatmap callbacks, stopping at the first result
 * that is not FALSE. In both, apply checks the argument shape first and falls back on the call
 * expression when it does not fit; getcopy rebuilds a closure with the same id over a new
 * environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {

/// <summary>
/// Closure whose apply picks one of four behaviours by closureid: id 3 takes one argument and maps
/// it to an upgrade code, while ids 2, 1 and 0 take none and compare NetFrameworkVersion with the
/// Net8, Net7 and Net6 tags.
/// </summary>
[Serializable()]
public class SymbolDispatchClosure: ClosureAtom
	{
		/// <summary>
		/// Builds the argument frame for the one-argument form. It succeeds only when exp holds
		/// exactly one element, binding Symbols.X to that element in a fresh frame; empty or longer
		/// argument lists return the empty stream, which apply reads as a failed match.
		/// </summary>
		public Flowable MakeArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// True exactly when exp is non-nil and its cdr is nil, so (a) passes while () and (a b) fail.
if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
// The car is cast to Flowable so it can be stored as the binding's value; DispatchByKeyword later
// reads it back through lookupVariable(Symbols.X).
bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return bindings; }
 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		
	/// <summary>
	/// Body of the one-argument form; it forwards to DispatchByKeyword with the environment that
	/// already holds the X binding.
	/// </summary>
	public Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{return DispatchByKeyword(env,  globals);
	}
	/// <summary>
	/// Maps the value bound to X to an upgrade code by trying the seven MatchKeyword methods in a
	/// fixed order and returning the code of the first match, so if two tags compared equal, the
	/// earlier branch would win. A new tag needs both a matcher and a branch here.
	/// </summary>
	public Flowable DispatchByKeyword(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{Zenletia.Kablok.Runtime.parser.sexpressions.Sexp fF = env.lookupVariable(Symbols.X).getHead();
Flowable eE = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame qF = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Each matcher receives PairFrame.nil as its frame and hands it back on success, so success means
// any result that is not the empty stream object; the test compares by reference.
bool  gK = ( eE = MatchKeywordOne(fF, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if( gK)
{
// NetFramework47Tag maps to Code400, and the later branches follow the same pattern:
// NetFramework472Tag to Code500, NetFramework48Tag to Code600, Net5Tag to Code800, Net6Tag to
// Code900, Net7Tag to Code1000 and Net8Tag to Code1100.
return UpgradeSymbols.Code400;
}
else
{
gK = ( eE = MatchKeywordTwo(fF, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if( gK)
{
return UpgradeSymbols.Code500;
}
else
{
gK = ( eE = MatchKeywordThree(fF, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if( gK)
{
return UpgradeSymbols.Code600;
}
else
{
gK = ( eE = MatchKeywordFour(fF, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if( gK)
{
return UpgradeSymbols.Code800;
}
else
{
gK = ( eE = MatchKeywordFive(fF, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if( gK)
{
return UpgradeSymbols.Code900;
}
else
{
gK = ( eE = MatchKeywordSix(fF, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if( gK)
{
return UpgradeSymbols.Code1000;
}
else
{
gK = ( eE = MatchKeywordSeven(fF, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if( gK)
{
return UpgradeSymbols.Code1100;
}
else
{
eE = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// A value that equals none of the seven tags gets MaxIntegerLimit instead of an error.
return UpgradeSymbols.MaxIntegerLimit;
}
}
}
}
}
}
}
}
	
	/// <summary>
	/// Matchers share one shape: expr is compared with a single tag by equalp, a mismatch returns
	/// the empty stream, and a match returns cframe unchanged.
	/// </summary>
	public Flowable MatchKeywordSeven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	
		if(!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net8Tag))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			// Returning the caller's frame, not a new one, means a match adds no bindings;
			// DispatchByKeyword only checks that the result is not the empty stream.
			return cframe;
	
		
	}
	/// <summary>
	/// Same test against Net7Tag; DispatchByKeyword maps a match to Code1000.
	/// </summary>
	public Flowable MatchKeywordSix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	
		if(!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net7Tag))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			return cframe;
	
		
	}
	/// <summary>
	/// Same test against Net6Tag; a match maps to Code900.
	/// </summary>
	public Flowable MatchKeywordFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	
		if(!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net6Tag))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			return cframe;
	
		
	}
	/// <summary>
	/// Same test against Net5Tag; a match maps to Code800.
	/// </summary>
	public Flowable MatchKeywordFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	
		if(!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net5Tag))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			return cframe;
	
		
	}
	/// <summary>
	/// Same test against NetFramework48Tag; a match maps to Code600.
	/// </summary>
	public Flowable MatchKeywordThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	
		if(!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.NetFramework48Tag))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			return cframe;
	
		
	}
	/// <summary>
	/// Same test against NetFramework472Tag; a match maps to Code500.
	/// </summary>
	public Flowable MatchKeywordTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	
		if(!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.NetFramework472Tag))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			return cframe;
	
		
	}
	/// <summary>
	/// Same test against NetFramework47Tag; it is tried first and a match maps to Code400.
	/// </summary>
	public Flowable MatchKeywordOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	
		if(!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.NetFramework47Tag))
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			return cframe;
	
		
	}



	
	//ApplyKeywordSeven
		public Flowable ApplyKeywordSeven(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return  env.lookupVariable(Symbols.Equal).apply(
	env.lookupVariable(Symbols.NetFrameworkVersion).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net8Tag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,
	globals);}
		
	//ApplyKeywordSix
		public Flowable ApplyKeywordSix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return  env.lookupVariable(Symbols.Equal).apply(
	env.lookupVariable(Symbols.NetFrameworkVersion).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net7Tag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,
	globals);}
		
	//ApplyKeywordFive
		public Flowable ApplyKeywordFive(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return  env.lookupVariable(Symbols.Equal).apply(
	env.lookupVariable(Symbols.NetFrameworkVersion).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net6Tag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,
	globals);}






	/// <summary>
	/// Selects the behaviour in apply. Values other than 0 to 3 match no case, so apply leaves
	/// matched and returnValue null and returns null.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// Only cid is kept here; env is passed to the ClosureAtom base constructor.
	/// </summary>
	public SymbolDispatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
	{
		closureid = cid;
	}

	//PHASE 2	APPLICATION
	
    	public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    			Flowable returnValue = null;
    			// Holds the argument-shape result: a frame on success, the empty stream on a
    			// mismatch, and null for an unknown id.
    			Flowable matched = null;
		switch(closureid)
		{
		//MATCHING
			case 3:
			{
				// Id 3 takes one argument. The frame binding X is adjoined to the closure's
				// environment before Evaluate, so DispatchByKeyword can look X up.
				matched = MakeArgumentFrame(args,env,globals);
				// When the argument count is wrong, the body is skipped and the fallback after the
				// switch handles the call.
				if( matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{returnValue = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),
				globals);}
				break;
			}
			case 2:
			{
				// Ids 2, 1 and 0 accept only an empty argument list; the empty PairFrame is
				// adjoined so the body runs in a new scope with no new bindings.
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{ matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				 // ApplyKeywordSeven applies the environment's Equal procedure to the list
				 // (NetFrameworkVersion value, Net8Tag), with null as the call expression, and
				 // returns whatever Equal yields.
				 returnValue = ApplyKeywordSeven(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),
				globals);}
				else{matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				break;
			}
			case 1:
			{
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{ matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				 // Same as id 2, but through ApplyKeywordSix, which compares NetFrameworkVersion
				 // with Net7Tag.
				 returnValue = ApplyKeywordSix(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),
				globals);}
				else{matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				break;
			}
			case 0:
			{
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{ matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				 // Same again, through ApplyKeywordFive, which compares NetFrameworkVersion with
				 // Net6Tag.
				 returnValue = ApplyKeywordFive(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),
				globals);}
				else{matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				break;
			}
		}
		// Fallback for a shape mismatch: a call through CallXOperator gets the empty stream, a
		// symbol expression is returned as it is, and anything else raises
		// OutOfTheLanguageException. For example, id 0 called with one argument under a symbol
		// expression yields that symbol.
		if(matched == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
	   			// The comparison is by reference with the Symbols.CallXOperator object.
	   			if(exp == Symbols.CallXOperator)
	   			returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	   			else
				if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					returnValue = exp;
					else
	   					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}
    		return returnValue;
    	}
    	
    //COPY
    	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    	{
    		// The copy keeps the id but takes the new environment; it passes null for globals,
    		// which the constructor does not keep.
    		return new SymbolDispatchClosure(this.closureid, env, null);
    	}

	}
/// <summary>
/// Closure with four zero-argument behaviours chosen by closureid: id 0 runs the chain of migration
/// checks, and ids 1, 2 and 3 compare NetFrameworkVersion with NetFramework48Tag, NetCore31Tag and
/// Net5Tag.
/// </summary>
[Serializable()]
public class ConditionalReducerClosure: ClosureAtom
	{
	
	//ReduceCaseFour
		public Flowable ReduceCaseFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(arg.symbolicP())
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		// Receives the MigrationToNetCore result. FALSE, compared by reference with Globals.FALSE,
		// moves on to MigrationToNet5 and continues at label 3; any other constant ends the chain
		// and is returned. A symbolic value raises before this point because it cannot be tested.
		if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{ return env.lookupVariable(Symbols.MigrationToNet5).apply(
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,
	globals).flatmap(
	new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{env,globals}));

		}
                         else
                         {return arg; }
             }
		
	//ReduceCaseThree
		public Flowable ReduceCaseThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(arg.symbolicP())
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		// Receives the MigrationToNet5 result; FALSE applies MigrationToNet6 and continues at
		// label 2.
		if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{ return env.lookupVariable(Symbols.MigrationToNet6).apply(
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,
	globals).flatmap(
	new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{env,globals}));

		}
                         else
                         {return arg; }
             }
		
	//ReduceCaseTwo
		public Flowable ReduceCaseTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(arg.symbolicP())
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		// Receives the MigrationToNet6 result; FALSE applies MigrationToNet7 and continues at
		// label 1.
		if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{ return env.lookupVariable(Symbols.MigrationToNet7).apply(
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,
	globals).flatmap(
	new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{env,globals}));

		}
                         else
                         {return arg; }
             }
		
	//ReduceCaseOne
		public Flowable ReduceCaseOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(arg.symbolicP())
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		// Receives the MigrationToNet7 result; FALSE applies MigrationToNet8 and continues at
		// label 0, the last link.
		if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{ return env.lookupVariable(Symbols.MigrationToNet8).apply(
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,
	globals).flatmap(
	new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{env,globals}));

		}
                         else
                         {return arg; }
             }
		
	//ReduceCaseZero
		public Flowable ReduceCaseZero(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if(arg.symbolicP())
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		// Last link: the MigrationToNet8 result is returned either way, so the whole chain yields
		// FALSE only when all five migration checks yielded FALSE.
		if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{ return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

		}
                         else
                         {return arg; }
             }


	//EvaluateAndReduce
		public Flowable EvaluateAndReduce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return  env.lookupVariable(Symbols.MigrationToNetCore).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,
	globals).flatmap(
	new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{env,globals}));
}

		/// <summary>
		/// Callback target for the GenericInternalFunction objects built by the chain. The label
		/// picks the next ReduceCase step, and state carries the env and globals captured when that
		/// step was scheduled, at index 0 and 1. Trace: if MigrationToNetCore yields FALSE, label 4
		/// applies MigrationToNet5; if that yields TRUE, label 3 returns TRUE and MigrationToNet6
		/// through MigrationToNet8 are never applied.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
		// Labels 4 down to 0 handle the MigrationToNetCore through MigrationToNet8 results in
		// turn; an unknown label falls through and returns null.
		switch(label)
		{
			case 4:
			returnValue = ReduceCaseFour(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
			case 3:
			returnValue = ReduceCaseThree(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
			case 2:
			returnValue = ReduceCaseTwo(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
			case 1:
			returnValue = ReduceCaseOne(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
			case 0:
			returnValue = ReduceCaseZero(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
		} 
			return returnValue;
		}

			
	//ApplyKeywordThree
		public Flowable ApplyKeywordThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return  env.lookupVariable(Symbols.Equal).apply(
	env.lookupVariable(Symbols.NetFrameworkVersion).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.NetCore31Tag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,
	globals);}
		
	//ApplyKeywordTwo
		public Flowable ApplyKeywordTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return  env.lookupVariable(Symbols.Equal).apply(
	env.lookupVariable(Symbols.NetFrameworkVersion).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.NetFramework48Tag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,
	globals);}
		
	//ApplyKeywordFour
		public Flowable ApplyKeywordFour(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return  env.lookupVariable(Symbols.Equal).apply(
	env.lookupVariable(Symbols.NetFrameworkVersion).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net5Tag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,
	globals);}




	/// <summary>
	/// Selects the behaviour in apply; ids outside 0 to 3 leave matched null, so apply returns null
	/// without reaching the fallback.
	/// </summary>
	public int closureid = 0;

	public ConditionalReducerClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
	{
		closureid = cid;
	}

	//PHASE 2	APPLICATION
	
    	public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    			Flowable returnValue = null;
    			Flowable matched = null;
		switch(closureid)
		{
		//MATCHING
			case 3:
			{
				// Every id of this closure requires an empty argument list; a nil frame is
				// adjoined so the body runs in a new, empty scope.
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{ matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				 // ApplyKeywordFour applies Equal to (NetFrameworkVersion value, Net5Tag) and
				 // returns its result.
				 returnValue = ApplyKeywordFour(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),
				globals);}
				else{matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				break;
			}
			case 2:
			{
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{ matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				 // ApplyKeywordThree compares NetFrameworkVersion with NetCore31Tag the same way.
				 returnValue = ApplyKeywordThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),
				globals);}
				else{matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				break;
			}
			case 1:
			{
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{ matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				 // ApplyKeywordTwo compares NetFrameworkVersion with NetFramework48Tag the same
				 // way.
				 returnValue = ApplyKeywordTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),
				globals);}
				else{matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				break;
			}
			case 0:
			{
				if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{ matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				 // EvaluateAndReduce applies MigrationToNetCore with no arguments and flatmaps its
				 // results into call with label 4. This starts the chain that returns the first
				 // migration result that is not FALSE.
				 returnValue = EvaluateAndReduce(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()),
				globals);}
				else{matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				break;
			}
		}
		// Same fallback as in SymbolDispatchClosure: CallXOperator yields the empty stream, a
		// symbol expression is returned unchanged, and anything else throws
		// OutOfTheLanguageException.
		if(matched == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
	   			if(exp == Symbols.CallXOperator)
	   			returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	   			else
				if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					returnValue = exp;
					else
	   					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}
    		return returnValue;
    	}
    	
    //COPY
    	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    	{
    		// Passes null for globals, which the constructor does not keep; the steps get globals
    		// from the apply call instead.
    		return new ConditionalReducerClosure(this.closureid, env, null);
    	}

	}
}

/*
 * Provides two pattern-matching closures, LocalRef and ArgumentRef, that are built the same way.
 * Each instance holds a closureid from 0 to 3, and that id picks one of four match/evaluate pairs.
 * When the closure is applied, the chosen match step accepts only a single-argument list and binds
 * XSymbol to that argument. The evaluate step then runs in the closure's environment extended by
 * that frame: it sends an undeclared-constant entry to the EwiLog function and returns the
 * IdKeyword function applied to the case's constant. If the arguments do not match, apply falls
 * back on its exp parameter, and the cached one-element argument lists live in shared
 * MigrationConstants fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
/// <summary>
/// Closure whose four cases differ only in which LocalRef constant they log and pass on; closureid,
/// fixed at construction, selects the case.
/// </summary>
[Serializable]public class LocalRef: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
	/// <summary>
	/// Matches exactly one argument: for args (a) it returns a frame binding XSymbol to a, while
	/// nil or a list of two or more items gives the empty stream, which apply reads as no match.
	/// </summary>
	public Flowable MatchCase3(Compound exp, Environment env, Globals globals)
	{
		// Starts from the empty frame so the returned frame holds just this one binding.
		Frame binding = PairFrame.nil;
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		{
			binding=binding.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return binding;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Runs with the environment already extended by the match frame, so lookups see XSymbol as
	/// well as the closure's own bindings.
	/// </summary>
	public Flowable EvaluateCase3(Environment env, Globals globals)
	{
		// Builds the three-item list (UndeclaredConstantLog value, LocalRefConstant3,
		// UndeclaredConstantDetail) through a crossCons chain ending in nil and applies EwiLog to
		// it; forceAllSolutions drives the returned stream so the log entry is produced before the
		// return value is computed, and that stream's result is discarded.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.LocalRefConstant3.crossCons(MigrationConstants.UndeclaredConstantDetail.crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
		Flowable result = env.lookupVariable(SymbolCatalog.IdKeyword);
		Compound temp;
		// The argument list (LocalRefConstant3) is built on first use and stored in
		// MigrationConstants, so later calls from any LocalRef with closureid 3 reuse the same
		// Compound.
		if(MigrationConstants.LocalRefConstant3Call!=null)
			temp = MigrationConstants.LocalRefConstant3Call;
		else
		{
			temp = new Compound(MigrationConstants.LocalRefConstant3, Compound.nil);
			MigrationConstants.LocalRefConstant3Call = temp;
		}
		// The value handed back is whatever IdKeyword yields for that constant, applied with a
		// null expression argument.
		return result.apply(temp, null, globals);
	}
	/// <summary>
	/// Same single-argument match as MatchCase3; the four match methods are identical.
	/// </summary>
	public Flowable MatchCase2(Compound exp, Environment env, Globals globals)
	{
		Frame binding = PairFrame.nil;
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		{
			binding=binding.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return binding;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same log-then-IdKeyword steps as EvaluateCase3, using LocalRefConstant2 and its cached call
	/// list.
	/// </summary>
	public Flowable EvaluateCase2(Environment env, Globals globals)
	{
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.LocalRefConstant2.crossCons(MigrationConstants.UndeclaredConstantDetail.crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
		Flowable result = env.lookupVariable(SymbolCatalog.IdKeyword);
		Compound temp;
		if(MigrationConstants.LocalRefConstant2Call!=null)
			temp = MigrationConstants.LocalRefConstant2Call;
		else
		{
			temp = new Compound(MigrationConstants.LocalRefConstant2, Compound.nil);
			MigrationConstants.LocalRefConstant2Call = temp;
		}
		return result.apply(temp, null, globals);
	}
	/// <summary>
	/// Same single-argument match as MatchCase3.
	/// </summary>
	public Flowable MatchCase1(Compound exp, Environment env, Globals globals)
	{
		Frame binding = PairFrame.nil;
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		{
			binding=binding.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return binding;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same steps as EvaluateCase3, using LocalRefConstant1 and LocalRefConstant1Call.
	/// </summary>
	public Flowable EvaluateCase1(Environment env, Globals globals)
	{
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.LocalRefConstant1.crossCons(MigrationConstants.UndeclaredConstantDetail.crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
		Flowable result = env.lookupVariable(SymbolCatalog.IdKeyword);
		Compound temp;
		if(MigrationConstants.LocalRefConstant1Call!=null)
			temp = MigrationConstants.LocalRefConstant1Call;
		else
		{
			temp = new Compound(MigrationConstants.LocalRefConstant1, Compound.nil);
			MigrationConstants.LocalRefConstant1Call = temp;
		}
		return result.apply(temp, null, globals);
	}
	/// <summary>
	/// Same single-argument match as MatchCase3.
	/// </summary>
	public Flowable MatchCase0(Compound exp, Environment env, Globals globals)
	{
		Frame binding = PairFrame.nil;
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		{
			binding=binding.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return binding;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same steps as EvaluateCase3, using LocalRefConstant0 and LocalRefConstant0Call.
	/// </summary>
	public Flowable EvaluateCase0(Environment env, Globals globals)
	{
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.LocalRefConstant0.crossCons(MigrationConstants.UndeclaredConstantDetail.crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
		Flowable result = env.lookupVariable(SymbolCatalog.IdKeyword);
		Compound temp;
		if(MigrationConstants.LocalRefConstant0Call!=null)
			temp = MigrationConstants.LocalRefConstant0Call;
		else
		{
			temp = new Compound(MigrationConstants.LocalRefConstant0, Compound.nil);
			MigrationConstants.LocalRefConstant0Call = temp;
		}
		return result.apply(temp, null, globals);
	}
	/// <summary>
	/// Chooses the case in apply; only the values 0 to 3 have a branch, and getcopy carries the
	/// value over to copies.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only env goes to the base class; closureid alone decides which case this instance runs.
	/// </summary>
	public LocalRef(int cid, Environment env, Globals globals) : base(env)
	{
		this.closureid=cid;
	}
        /// <summary>
        /// Dispatches on closureid: the matching MatchCase runs against this.env, and on success
        /// the head of its frame is adjoined to env before EvaluateCase runs. For a closureid
        /// outside 0 to 3 no case runs, myBindings stays null, and null is returned without
        /// reaching the fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
             Flowable result = null;
             Flowable myBindings = null;
             switch(closureid)
                {
                 case 3: myBindings = MatchCase3(args,this.env,globals);
                         if(myBindings != KStream.theEmptyStream)
		                {
               		        result = EvaluateCase3(env.adjoin((Frame)myBindings.getHead()),globals);
                        }
		        break;				 
                 case 2: myBindings = MatchCase2(args,this.env,globals);
                         if(myBindings != KStream.theEmptyStream)
		                {
               		        result = EvaluateCase2(env.adjoin((Frame)myBindings.getHead()),globals);
                        }
		        break;				 
                 case 1: myBindings = MatchCase1(args,this.env,globals);
                         if(myBindings != KStream.theEmptyStream)
		                {
               		        result = EvaluateCase1(env.adjoin((Frame)myBindings.getHead()),globals);
                        }
		        break;				 
                 case 0: myBindings = MatchCase0(args,this.env,globals);
                         if(myBindings != KStream.theEmptyStream)
		                {
               		        result = EvaluateCase0(env.adjoin((Frame)myBindings.getHead()),globals);
                        }
		        break;				 
	        }
	        // No match, so the outcome depends on exp. Example: args nil with closureid 0 makes
	        // MatchCase0 return the empty stream; if exp is CallXOperatorSymbol the result is the
	        // empty stream, any other SymbolAtom is returned as it is, and anything else raises
	        // OutOfTheLanguageException.
	        if(myBindings == KStream.theEmptyStream)
	        {
		        // Compared by reference before the general SymbolAtom test, so this symbol takes
		        // precedence over that branch.
		        if(exp == SymbolCatalog.CallXOperatorSymbol)
		        {
			        result = KStream.theEmptyStream;
		        }
		        else if(exp is SymbolAtom)
		        {
			         result = exp;
		        }
		        else
		        {
			        // Non-symbol expressions with unmatched arguments have no defined result here
			        // and end evaluation with this exception.
			        throw new OutOfTheLanguageException(exp);
		        }
	        }	
	        return result;
        }
        /// <summary>
        /// Makes a new LocalRef with the same closureid closed over the given environment, so the
        /// copy runs the same case against different bindings.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
	{
		return new LocalRef(closureid,env,null);
	}
    }
/// <summary>
/// Same structure as LocalRef, case for case, but it logs and passes on the ArgumentRef constants
/// and uses their cached call lists.
/// </summary>
[Serializable]public class ArgumentRef: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
	/// <summary>
	/// Binds XSymbol to the sole argument, or returns the empty stream when args is nil or has more
	/// than one item.
	/// </summary>
	public Flowable MatchCase3(Compound exp, Environment env, Globals globals)
	{
		Frame binding = PairFrame.nil;
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		{
			binding=binding.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return binding;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Logs an undeclared-constant entry for ArgumentRefConstant3 through EwiLog, forcing the
	/// stream so the entry is made first, then returns IdKeyword applied to the one-element list
	/// holding that constant.
	/// </summary>
	public Flowable EvaluateCase3(Environment env, Globals globals)
	{
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.ArgumentRefConstant3.crossCons(MigrationConstants.UndeclaredConstantDetail.crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
		Flowable result = env.lookupVariable(SymbolCatalog.IdKeyword);
		Compound temp;
		// Built on first use and kept in MigrationConstants, so every ArgumentRef with closureid 3
		// shares this Compound.
		if(MigrationConstants.ArgumentRefConstant3Call!=null)
			temp = MigrationConstants.ArgumentRefConstant3Call;
		else
		{
			temp = new Compound(MigrationConstants.ArgumentRefConstant3, Compound.nil);
			MigrationConstants.ArgumentRefConstant3Call = temp;
		}
		return result.apply(temp, null, globals);
	}
	public Flowable MatchCase2(Compound exp, Environment env, Globals globals)
	{
		Frame binding = PairFrame.nil;
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		{
			binding=binding.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return binding;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same steps as EvaluateCase3, using ArgumentRefConstant2 and ArgumentRefConstant2Call.
	/// </summary>
	public Flowable EvaluateCase2(Environment env, Globals globals)
	{
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.ArgumentRefConstant2.crossCons(MigrationConstants.UndeclaredConstantDetail.crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
		Flowable result = env.lookupVariable(SymbolCatalog.IdKeyword);
		Compound temp;
		if(MigrationConstants.ArgumentRefConstant2Call!=null)
			temp = MigrationConstants.ArgumentRefConstant2Call;
		else
		{
			temp = new Compound(MigrationConstants.ArgumentRefConstant2, Compound.nil);
			MigrationConstants.ArgumentRefConstant2Call = temp;
		}
		return result.apply(temp, null, globals);
	}
	public Flowable MatchCase1(Compound exp, Environment env, Globals globals)
	{
		Frame binding = PairFrame.nil;
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		{
			binding=binding.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return binding;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same steps as EvaluateCase3, using ArgumentRefConstant1 and ArgumentRefConstant1Call.
	/// </summary>
	public Flowable EvaluateCase1(Environment env, Globals globals)
	{
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.ArgumentRefConstant1.crossCons(MigrationConstants.UndeclaredConstantDetail.crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
		Flowable result = env.lookupVariable(SymbolCatalog.IdKeyword);
		Compound temp;
		if(MigrationConstants.ArgumentRefConstant1Call!=null)
			temp = MigrationConstants.ArgumentRefConstant1Call;
		else
		{
			temp = new Compound(MigrationConstants.ArgumentRefConstant1, Compound.nil);
			MigrationConstants.ArgumentRefConstant1Call = temp;
		}
		return result.apply(temp, null, globals);
	}
	public Flowable MatchCase0(Compound exp, Environment env, Globals globals)
	{
		Frame binding = PairFrame.nil;
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		{
			binding=binding.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return binding;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same steps as EvaluateCase3, using ArgumentRefConstant0 and ArgumentRefConstant0Call.
	/// </summary>
	public Flowable EvaluateCase0(Environment env, Globals globals)
	{
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.ArgumentRefConstant0.crossCons(MigrationConstants.UndeclaredConstantDetail.crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
		Flowable result = env.lookupVariable(SymbolCatalog.IdKeyword);
		Compound temp;
		if(MigrationConstants.ArgumentRefConstant0Call!=null)
			temp = MigrationConstants.ArgumentRefConstant0Call;
		else
		{
			temp = new Compound(MigrationConstants.ArgumentRefConstant0, Compound.nil);
			MigrationConstants.ArgumentRefConstant0Call = temp;
		}
		return result.apply(temp, null, globals);
	}
	/// <summary>
	/// Selects the case in apply; ids other than 0 to 3 make apply return null.
	/// </summary>
	public int closureid = 0;
	public ArgumentRef(int cid, Environment env, Globals globals) : base(env)
	{
		this.closureid=cid;
	}
        /// <summary>
        /// Same dispatch as LocalRef.apply: match against this.env, adjoin the frame's head to env
        /// on success, then evaluate that case.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
             Flowable result = null;
             Flowable myBindings = null;
             switch(closureid)
                {
                 case 3: myBindings = MatchCase3(args,this.env,globals);
                         if(myBindings != KStream.theEmptyStream)
		                {
               		        result = EvaluateCase3(env.adjoin((Frame)myBindings.getHead()),globals);
                        }
		        break;				 
                 case 2: myBindings = MatchCase2(args,this.env,globals);
                         if(myBindings != KStream.theEmptyStream)
		                {
               		        result = EvaluateCase2(env.adjoin((Frame)myBindings.getHead()),globals);
                        }
		        break;				 
                 case 1: myBindings = MatchCase1(args,this.env,globals);
                         if(myBindings != KStream.theEmptyStream)
		                {
               		        result = EvaluateCase1(env.adjoin((Frame)myBindings.getHead()),globals);
                        }
		        break;				 
                 case 0: myBindings = MatchCase0(args,this.env,globals);
                         if(myBindings != KStream.theEmptyStream)
		                {
               		        result = EvaluateCase0(env.adjoin((Frame)myBindings.getHead()),globals);
                        }
		        break;				 
	        }
	        // Unmatched arguments: CallXOperatorSymbol gives the empty stream, another SymbolAtom
	        // is returned unchanged, and any other exp throws OutOfTheLanguageException.
	        if(myBindings == KStream.theEmptyStream)
	        {
		        if(exp == SymbolCatalog.CallXOperatorSymbol)
		        {
			        result = KStream.theEmptyStream;
		        }
		        else if(exp is SymbolAtom)
		        {
			         result = exp;
		        }
		        else
		        {
			        throw new OutOfTheLanguageException(exp);
		        }
	        }	
	        return result;
        }
        /// <summary>
        /// Copies keep closureid but close over the supplied environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
	{
		return new ArgumentRef(closureid,env,null);
	}
    }
}

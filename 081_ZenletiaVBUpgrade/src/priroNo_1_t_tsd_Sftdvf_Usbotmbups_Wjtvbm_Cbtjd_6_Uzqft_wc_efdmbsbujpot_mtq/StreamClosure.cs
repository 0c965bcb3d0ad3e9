/*
 * Defines three access-modifier type constructors and two closure classes that two of them install
 * as methods. Each constructor binds itself under VbAccessModifier in its environment and is
 * registered under its own ampersand symbol. While the environment is not yet initialized,
 * execbody binds GetStr, Lprint and ToRes to procedures with ids 0, 1 and 2. With no arguments, a
 * closure returns the empty string (id 0) or a modifier keyword (id 1), or applies another
 * modifier binding looked up in the environment (id 2). Any call with arguments goes to a shared
 * fallback on the expression.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{

	#region Type declarations
	[System.Serializable]
	public class StreamTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// The constructor already binds the new instance under VbAccessModifier in env. This then
		/// binds it under functor too and returns the result of that second defineVariable.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new StreamTypeConstructor ( env, globals));
		}
		
		/// <summary>
		/// The IsInitialized guard leaves existing method bindings alone when the body runs again,
		/// so only the first run on a fresh environment installs the three methods. The integer
		/// given to each procedure is its id.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(MigrationSymbols.GetStr, new SizeProcedure( 0, env, globals));
				env.defineMethod(MigrationSymbols.Lprint, new SizeProcedure( 1, env, globals));
				env.defineMethod(MigrationSymbols.ToRes, new SizeProcedure( 2, env, globals));
	        }
	    }
		/// <summary>
		/// Only the empty compound matches. Compound.nil yields the empty frame PairFrame.nil,
		/// which binds nothing, and any other expression yields the empty stream as a failed match.
		/// The other two constructors match the same way.
		/// </summary>
		public override Flowable match ( Compound exp, Environment env, Globals globals)
		{
	    	Frame resultframe = PairFrame.nil ;
	    	
	    	if(exp == Compound.nil)
	    	{
	    		return resultframe;
	    	}
	    	return KStream.theEmptyStream;
		}
		/// <summary>
		/// Stores env and globals in the inherited fields and tags the instance with the
		/// VbAccessModifier type before binding it under that name in e.
		/// </summary>
		public StreamTypeConstructor(Environment e, Globals g ) : base (MigrationSymbols.AmpPrivate)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbAccessModifier;
	    	e.defineVariable(MigrationSymbols.VbAccessModifier,this );
		}
	}
	/// <summary>
	/// Its behaviour is chosen by closureid. FlowTypeConstructor installs ids 0, 1 and 2 as GetStr,
	/// Lprint and ToRes.
	/// </summary>
	[System.Serializable]
	public class StreamClosure : ClosureAtom 
	{   
		/// <summary>
		/// Used by id 2. It looks up PublicModifierKey in the environment and applies the bound
		/// value with no arguments and a null expression, returning that result unchanged.
		/// </summary>
		public Flowable ApplyLookedUp(Environment env, Globals globals)
		{
    		return env.lookupVariable(MigrationSymbols.PublicModifierKey).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Used by id 1. The environment is ignored here and in ReturnSecond, which serves id 0.
		/// </summary>
		public Flowable ReturnFirst(Environment env, Globals globals)
		{
    		return VbUpgradeAtoms.PublicKeyword;
		}
		public Flowable ReturnSecond(Environment env, Globals globals)
		{
    		return VbUpgradeAtoms.EmptyString;
		}
		public int closureid = 0;
	    /// <summary>
	    /// The globals argument is not kept, because apply uses the globals passed to each call.
	    /// </summary>
	    public StreamClosure(int cid, Environment env, Globals globals):base(env) 
	    {
	    	closureid = cid;
	    }
	    override public Flowable apply(Compound args, Flowable exp, Globals globals)
	    {
	    	Flowable temp = null;
	    	Flowable whatcouldapply  = null;
	    	// Every case accepts only an empty argument list. On a match, whatcouldapply becomes
	    	// PairFrame.nil and the helper runs in env extended with that frame's head. Otherwise
	    	// whatcouldapply becomes the empty stream, which marks the call as unmatched. An id
	    	// other than 0, 1 or 2 leaves both locals null, so null is returned.
	    	switch(closureid)
	    	{
	    		case 2:
	    		if(args == Compound.nil)
	    		{
					whatcouldapply = PairFrame.nil;
	    			temp = ApplyLookedUp(env.adjoin((Frame)(object) (whatcouldapply.getHead())), globals); 
	    		}
	    		else
	    			whatcouldapply = KStream.theEmptyStream ;
	    	break;
	    		case 1:
	    		if(args == Compound.nil)
	    		{
					whatcouldapply = PairFrame.nil;
	    			temp = ReturnFirst(env.adjoin((Frame)(object) (whatcouldapply.getHead())), globals); 
	    		}
	    		else
	    			whatcouldapply = KStream.theEmptyStream ;
	    	break;
	    		case 0:
	    		if(args == Compound.nil)
	    		{
					whatcouldapply = PairFrame.nil;
	    			temp = ReturnSecond(env.adjoin((Frame)(object) (whatcouldapply.getHead())), globals); 
	    		}
	    		else
	    			whatcouldapply = KStream.theEmptyStream ;
	    	break;
	    	}
    		// For an unmatched call, the Callxoperator symbol yields the empty stream and any
    		// other symbol is returned as it is. A non-symbol expression, null included, throws
    		// OutOfTheLanguageException. For example, id 1 called with arguments and some other
    		// symbol as exp returns that symbol.
    		if(whatcouldapply == KStream.theEmptyStream)
    		{
    		if(exp == MigrationSymbols.Callxoperator)
    		{
    			temp = KStream.theEmptyStream;
    		}
    		else if(exp is SymbolAtom)
    		{
    			temp = (Flowable) exp;
    		}
    		else
    		{
            	throw new OutOfTheLanguageException(exp);
    		}
    		}	    	return  temp;
	    }
	    /// <summary>
	    /// The copy keeps the id and is built on the given environment. Passing null globals has no
	    /// effect because the constructor does not store it.
	    /// </summary>
	    public override ClosureAtom getcopy(Environment env)
	    {
	    	return new StreamClosure(closureid,env,null);
	    }
	}
	/// <summary>
	/// Follows StreamTypeConstructor but registers under AmpPublic and installs StreamClosure
	/// instances, so its ToRes applies whatever PublicModifierKey is bound to.
	/// </summary>
	[System.Serializable]
	public class FlowTypeConstructor : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new FlowTypeConstructor ( env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(MigrationSymbols.GetStr, new StreamClosure( 0, env, globals));
				env.defineMethod(MigrationSymbols.Lprint, new StreamClosure( 1, env, globals));
				env.defineMethod(MigrationSymbols.ToRes, new StreamClosure( 2, env, globals));
	        }
	    }
		public override Flowable match ( Compound exp, Environment env, Globals globals)
		{
	    	Frame resultframe = PairFrame.nil ;
	    	
	    	if(exp == Compound.nil)
	    	{
	    		return resultframe;
	    	}
	    	return KStream.theEmptyStream;
		}
		public FlowTypeConstructor(Environment e, Globals g ) : base (MigrationSymbols.AmpPublic)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbAccessModifier;
	    	e.defineVariable(MigrationSymbols.VbAccessModifier,this );
		}
	}
	/// <summary>
	/// Mirrors StreamClosure but uses InternalModifierKey for id 2 and InternalKeyword for id 1.
	/// The dispatch and fallback in apply are the same.
	/// </summary>
	[System.Serializable]
	public class FlowClosure : ClosureAtom 
	{   
		public Flowable ApplyLookedUp(Environment env, Globals globals)
		{
    		return env.lookupVariable(MigrationSymbols.InternalModifierKey).apply(Compound.nil, null, globals);
		}
		public Flowable ReturnFirst(Environment env, Globals globals)
		{
    		return VbUpgradeAtoms.InternalKeyword;
		}
		public Flowable ReturnSecond(Environment env, Globals globals)
		{
    		return VbUpgradeAtoms.EmptyString;
		}
		public int closureid = 0;
	    public FlowClosure(int cid, Environment env, Globals globals):base(env) 
	    {
	    	closureid = cid;
	    }
	    override public Flowable apply(Compound args, Flowable exp, Globals globals)
	    {
	    	Flowable temp = null;
	    	Flowable whatcouldapply  = null;
	    	switch(closureid)
	    	{
	    		case 2:
	    		if(args == Compound.nil)
	    		{
					whatcouldapply = PairFrame.nil;
	    			temp = ApplyLookedUp(env.adjoin((Frame)(object) (whatcouldapply.getHead())), globals); 
	    		}
	    		else
	    			whatcouldapply = KStream.theEmptyStream ;
	    	break;
	    		case 1:
	    		if(args == Compound.nil)
	    		{
					whatcouldapply = PairFrame.nil;
	    			temp = ReturnFirst(env.adjoin((Frame)(object) (whatcouldapply.getHead())), globals); 
	    		}
	    		else
	    			whatcouldapply = KStream.theEmptyStream ;
	    	break;
	    		case 0:
	    		if(args == Compound.nil)
	    		{
					whatcouldapply = PairFrame.nil;
	    			temp = ReturnSecond(env.adjoin((Frame)(object) (whatcouldapply.getHead())), globals); 
	    		}
	    		else
	    			whatcouldapply = KStream.theEmptyStream ;
	    	break;
	    	}
    		if(whatcouldapply == KStream.theEmptyStream)
    		{
    		if(exp == MigrationSymbols.Callxoperator)
    		{
    			temp = KStream.theEmptyStream;
    		}
    		else if(exp is SymbolAtom)
    		{
    			temp = (Flowable) exp;
    		}
    		else
    		{
            	throw new OutOfTheLanguageException(exp);
    		}
    		}	    	return  temp;
	    }
	    public override ClosureAtom getcopy(Environment env)
	    {
	    	return new FlowClosure(closureid,env,null);
	    }
	}
	/// <summary>
	/// Registers under AmpInternal and installs FlowClosure instances, so its Lprint yields
	/// InternalKeyword and its ToRes applies whatever InternalModifierKey is bound to.
	/// </summary>
	[System.Serializable]
	public class ValueTypeConstructor : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ValueTypeConstructor ( env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(MigrationSymbols.GetStr, new FlowClosure( 0, env, globals));
				env.defineMethod(MigrationSymbols.Lprint, new FlowClosure( 1, env, globals));
				env.defineMethod(MigrationSymbols.ToRes, new FlowClosure( 2, env, globals));
	        }
	    }
		public override Flowable match ( Compound exp, Environment env, Globals globals)
		{
	    	Frame resultframe = PairFrame.nil ;
	    	
	    	if(exp == Compound.nil)
	    	{
	    		return resultframe;
	    	}
	    	return KStream.theEmptyStream;
		}
		public ValueTypeConstructor(Environment e, Globals g ) : base (MigrationSymbols.AmpInternal)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbAccessModifier;
	    	e.defineVariable(MigrationSymbols.VbAccessModifier,this );
		}
	}
	#endregion
}

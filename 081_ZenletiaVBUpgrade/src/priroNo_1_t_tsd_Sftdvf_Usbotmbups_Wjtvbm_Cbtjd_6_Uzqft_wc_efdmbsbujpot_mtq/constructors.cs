/*
 * Defines four modifier type constructors for the VB upgrade runtime, each paired with a closure
 * class that answers the GetStr, Lprint and ToRes methods. Building a type constructor binds it
 * under VbModifier in the given environment. Its execbody installs three closures with ids 0, 1
 * and 2 on an environment that is not yet initialized, and the closure's apply dispatches on that
 * id. When called with no arguments, a closure returns the empty string, a fixed keyword atom, or
 * the result of calling whatever is bound under a key symbol. Calls with arguments are settled by
 * inspecting the expression instead.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	
	/// <summary>
	/// Type constructor for the AmpGlobal modifier; its closures answer with GlobalKeyword and the
	/// GlobalModifierKey binding.
	/// </summary>
	[Serializable]
	public class FrameBranchType: TypeConstructor
	{
		/// <summary>
		/// The constructor already binds the new instance under VbModifier in env, so after this
		/// call the same object is reachable under both VbModifier and functor; the result is
		/// whatever defineVariable returns.
		/// </summary>
		public static Flowable DefineFrameBranchType (SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor,new FrameBranchType(env,globals));
		}
		public override  void execbody (Environment env, Globals globals)
		{
			// The IsInitialized guard keeps the three methods from being defined a second time
			// when execbody runs on an environment that is already set up.
			if (!env.IsInitialized())
			{
				// These ids must agree with the switch cases in FrameBranchClosure.apply: 0 gives
				// the empty string, 1 the keyword, and 2 the looked-up value.
				env.defineMethod(MigrationSymbols.GetStr,new FrameBranchClosure(0,env,globals));
				env.defineMethod(MigrationSymbols.Lprint,new FrameBranchClosure(1,env,globals));
				env.defineMethod(MigrationSymbols.ToRes,new FrameBranchClosure(2,env,globals));
			}
			
		}
		/// <summary>
		/// Only an empty argument list matches, giving the empty PairFrame with no bindings; any
		/// other compound gives theEmptyStream, the same marker apply uses for a mismatch.
		/// </summary>
		public override  Flowable match (Compound exp, Environment env, Globals globals)
		{
			Frame localVariable = PairFrame.nil;
			if ((exp == Compound.nil))
			{
				return localVariable;
			}
			return KStream.theEmptyStream;
		} public FrameBranchType (Environment e, Globals g):base(MigrationSymbols.AmpGlobal)
		{
			// env and globals are kept in inherited fields; type and the VbModifier binding
			// follow, and all four constructors in this file bind under that same VbModifier
			// symbol.
			this.env = e;
			this.globals = g;
			this.type = MigrationSymbols.VbModifier;
			e.defineVariable(MigrationSymbols.VbModifier,this);
		}
	}
	/// <summary>
	/// Closure whose id selects one of three answers for the AmpGlobal modifier: the empty string,
	/// GlobalKeyword, or the result of the GlobalModifierKey binding.
	/// </summary>
	[Serializable]
	public class FrameBranchClosure: ClosureAtom
	{
		/// <summary>
		/// ToRes body: looks up GlobalModifierKey in the environment it is given and applies that
		/// value to the empty compound with a null expression.
		/// </summary>
		public Flowable InvokeFrameLookup (Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.GlobalModifierKey).apply(Compound.nil,null,globals);
		}
		public Flowable GetFramePrimary (Environment env, Globals globals)
		{
			return VbUpgradeAtoms.GlobalKeyword;
		}
		public Flowable GetFrameFallback (Environment env, Globals globals)
		{
			return VbUpgradeAtoms.EmptyString;
		}
		/// <summary>
		/// Only env reaches the base class; the id alone decides which answer apply produces.
		/// </summary>
		public FrameBranchClosure (int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Ids 0, 1 and 2 are handled; any other id matches no case, leaves both locals null, skips
		/// the argument check and makes apply return null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// localVariable records whether args matched, holding PairFrame.nil on a match or
		/// theEmptyStream otherwise, while localVariable1 holds the result. For example, id 1 with
		/// Compound.nil returns GlobalKeyword; id 1 with arguments and a symbol expression returns
		/// that symbol.
		/// </summary>
		public override  Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable localVariable1 = null;
			Flowable localVariable = null;
			switch (closureid)
			{
				// ToRes with no arguments evaluates the modifier bound under GlobalModifierKey,
				// calling it with no arguments.
				case 2:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             // The helper receives the environment that adjoin builds
							             // from the empty frame's head, not this.env itself, so
							             // the lookup runs in that environment.
							             localVariable1 = InvokeFrameLookup(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             // The marker read after the switch; setting it is what sends
						             // a call with arguments to the expression check.
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				// Lprint with no arguments prints the translated keyword and does not look at the
				// arguments.
				case 1:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             localVariable1 = GetFramePrimary(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				// GetStr with no arguments always yields the empty string for this modifier.
				case 0:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             localVariable1 = GetFrameFallback(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				
			}
			// Reached only when the call had arguments. A call-operator expression gives the
			// empty stream (no result), a bare symbol is returned unchanged, and anything else is
			// outside the language and throws.
			if ((localVariable == KStream.theEmptyStream))
			{
				if ((exp == MigrationSymbols.Callxoperator))
				{
					localVariable1 = KStream.theEmptyStream;
				}
				
				else if ((exp is SymbolAtom))
				{
					localVariable1 = exp;
				}
				
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
				
			}
			
			return localVariable1;
			
		}
		/// <summary>
		/// The copy keeps the same id and attaches it to the new environment; globals is passed as
		/// null because the constructor does not keep it.
		/// </summary>
		public override  ClosureAtom getcopy (Environment env)
		{
			return new FrameBranchClosure(this.closureid,env,null);
		}
	}

	/// <summary>
	/// Type constructor for the AmpModule modifier, built the same way as FrameBranchType but
	/// installing ListBranchClosure instances.
	/// </summary>
	[Serializable]
	public class ListBranchType: TypeConstructor
	{
		public static Flowable DefineListBranchType (SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor,new ListBranchType(env,globals));
		}
		public override  void execbody (Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Ids 0, 1 and 2 line up with the cases in ListBranchClosure.apply.
				env.defineMethod(MigrationSymbols.GetStr,new ListBranchClosure(0,env,globals));
				env.defineMethod(MigrationSymbols.Lprint,new ListBranchClosure(1,env,globals));
				env.defineMethod(MigrationSymbols.ToRes,new ListBranchClosure(2,env,globals));
			}
			
		}
		/// <summary>
		/// Accepts only Compound.nil, returning the empty frame; every other compound yields
		/// theEmptyStream.
		/// </summary>
		public override  Flowable match (Compound exp, Environment env, Globals globals)
		{
			Frame localVariable = PairFrame.nil;
			if ((exp == Compound.nil))
			{
				return localVariable;
			}
			return KStream.theEmptyStream;
		} public ListBranchType (Environment e, Globals g):base(MigrationSymbols.AmpModule)
		{
			// Like the other modifier types, this instance also registers itself under VbModifier.
			this.env = e;
			this.globals = g;
			this.type = MigrationSymbols.VbModifier;
			e.defineVariable(MigrationSymbols.VbModifier,this);
		}
	}
	/// <summary>
	/// Query closures for the AmpModule type: empty string, ModuleKeyword for printing, and the
	/// value under Segment for the resource form.
	/// </summary>
	[Serializable]
	public class ListBranchClosure: ClosureAtom
	{
		public Flowable InvokeListLookup (Environment env, Globals globals)
		{
			// Applies the value bound under Segment to the empty compound, with no expression.
			return env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil,null,globals);
		}
		public Flowable GetListPrimary (Environment env, Globals globals)
		{
			return VbUpgradeAtoms.ModuleKeyword;
		}
		public Flowable GetListFallback (Environment env, Globals globals)
		{
			return VbUpgradeAtoms.EmptyString;
		}
		public ListBranchClosure (int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Unhandled ids make apply return null, since no case assigns a result.
		/// </summary>
		public int closureid=0;
		public override  Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable localVariable1 = null;
			Flowable localVariable = null;
			switch (closureid)
			{
				// ToRes with no arguments evaluates the value bound under Segment in the
				// environment adjoined from the empty frame's head.
				case 2:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             localVariable1 = InvokeListLookup(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				// Lprint with no arguments gives ModuleKeyword regardless of the environment.
				case 1:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             localVariable1 = GetListPrimary(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				// GetStr with no arguments always gives the empty string for this modifier.
				case 0:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             localVariable1 = GetListFallback(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				
			}
			// With arguments, a call operator gives the empty stream, a symbol echoes itself,
			// and any other expression throws OutOfTheLanguageException.
			if ((localVariable == KStream.theEmptyStream))
			{
				if ((exp == MigrationSymbols.Callxoperator))
				{
					localVariable1 = KStream.theEmptyStream;
				}
				
				else if ((exp is SymbolAtom))
				{
					localVariable1 = exp;
				}
				
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
				
			}
			
			return localVariable1;
			
		}
		/// <summary>
		/// Copies keep the id and take the new environment; globals is not carried over.
		/// </summary>
		public override  ClosureAtom getcopy (Environment env)
		{
			return new ListBranchClosure(this.closureid,env,null);
		}
	}
	/// <summary>
	/// Type constructor for the AmpOverrides modifier; its closures answer with OverridesKeyword
	/// and the OverridesModifierKey binding.
	/// </summary>
	[Serializable]
	public class StreamBranchType: TypeConstructor
	{
		public static Flowable DefineStreamBranchType (SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor,new StreamBranchType(env,globals));
		}
		public override  void execbody (Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Same id scheme as the other modifier types: 0 GetStr, 1 Lprint, 2 ToRes.
				env.defineMethod(MigrationSymbols.GetStr,new StreamBranchClosure(0,env,globals));
				env.defineMethod(MigrationSymbols.Lprint,new StreamBranchClosure(1,env,globals));
				env.defineMethod(MigrationSymbols.ToRes,new StreamBranchClosure(2,env,globals));
			}
			
		}
		/// <summary>
		/// Matches only the empty argument list; anything else yields the empty stream.
		/// </summary>
		public override  Flowable match (Compound exp, Environment env, Globals globals)
		{
			Frame localVariable = PairFrame.nil;
			if ((exp == Compound.nil))
			{
				return localVariable;
			}
			return KStream.theEmptyStream;
		} public StreamBranchType (Environment e, Globals g):base(MigrationSymbols.AmpOverrides)
		{
			// Construction binds this instance under VbModifier in e as a side effect.
			this.env = e;
			this.globals = g;
			this.type = MigrationSymbols.VbModifier;
			e.defineVariable(MigrationSymbols.VbModifier,this);
		}
	}
	/// <summary>
	/// Closure for the AmpOverrides modifier: the empty string, OverridesKeyword, or the result of
	/// the OverridesModifierKey binding, depending on its id.
	/// </summary>
	[Serializable]
	public class StreamBranchClosure: ClosureAtom
	{
		public Flowable InvokeStreamLookup (Environment env, Globals globals)
		{
			// Calls the value bound under OverridesModifierKey with no arguments and a null
			// expression.
			return env.lookupVariable(MigrationSymbols.OverridesModifierKey).apply(Compound.nil,null,globals);
		}
		public Flowable GetStreamPrimary (Environment env, Globals globals)
		{
			return VbUpgradeAtoms.OverridesKeyword;
		}
		public Flowable GetStreamFallback (Environment env, Globals globals)
		{
			return VbUpgradeAtoms.EmptyString;
		}
		public StreamBranchClosure (int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Any id other than 0, 1 or 2 yields null from apply.
		/// </summary>
		public int closureid=0;
		public override  Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable localVariable1 = null;
			Flowable localVariable = null;
			switch (closureid)
			{
				// ToRes with no arguments returns whatever the OverridesModifierKey binding
				// produces when applied.
				case 2:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             localVariable1 = InvokeStreamLookup(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				// Lprint with no arguments returns OverridesKeyword.
				case 1:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             localVariable1 = GetStreamPrimary(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				// GetStr with no arguments returns the empty string.
				case 0:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             localVariable1 = GetStreamFallback(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				
			}
			// The path with arguments: a call operator gives the empty stream, a symbol is returned
			// as is, and other expressions throw.
			if ((localVariable == KStream.theEmptyStream))
			{
				if ((exp == MigrationSymbols.Callxoperator))
				{
					localVariable1 = KStream.theEmptyStream;
				}
				
				else if ((exp is SymbolAtom))
				{
					localVariable1 = exp;
				}
				
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
				
			}
			
			return localVariable1;
			
		}
		/// <summary>
		/// The new closure reuses this id with the given environment.
		/// </summary>
		public override  ClosureAtom getcopy (Environment env)
		{
			return new StreamBranchClosure(this.closureid,env,null);
		}
	}
	/// <summary>
	/// Closure for the AmpConst modifier, declared ahead of PairBranchType, which installs it: the
	/// empty string, ConstKeyword, or the result of the FinalModifierKey binding.
	/// </summary>
	[Serializable]
	public class PairBranchClosure: ClosureAtom
	{
		public Flowable InvokePairLookup (Environment env, Globals globals)
		{
			// ToRes reads FinalModifierKey, not a const-named key, and applies its value to the
			// empty compound.
			return env.lookupVariable(MigrationSymbols.FinalModifierKey).apply(Compound.nil,null,globals);
		}
		public Flowable GetPairPrimary (Environment env, Globals globals)
		{
			return VbUpgradeAtoms.ConstKeyword;
		}
		public Flowable GetPairFallback (Environment env, Globals globals)
		{
			return VbUpgradeAtoms.EmptyString;
		}
		public PairBranchClosure (int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Ids other than 0, 1 and 2 fall through the switch and return null.
		/// </summary>
		public int closureid=0;
		public override  Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable localVariable1 = null;
			Flowable localVariable = null;
			switch (closureid)
			{
				// ToRes with no arguments evaluates the FinalModifierKey binding.
				case 2:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             localVariable1 = InvokePairLookup(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				// Lprint with no arguments returns ConstKeyword.
				case 1:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             localVariable1 = GetPairPrimary(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				// GetStr with no arguments returns the empty string.
				case 0:	             if ((args == Compound.nil))
					             {
						             localVariable = PairFrame.nil;
						             {
							             localVariable1 = GetPairFallback(this.env.adjoin(localVariable.getHead()),globals);
						
						             }
					             }
					
					             else
					             {
						             localVariable = KStream.theEmptyStream;
						
					
					             }
	
					             break;
	
				
			}
			// With arguments, a call operator yields the empty stream, a symbol yields itself,
			// and other expressions throw.
			if ((localVariable == KStream.theEmptyStream))
			{
				if ((exp == MigrationSymbols.Callxoperator))
				{
					localVariable1 = KStream.theEmptyStream;
				}
				
				else if ((exp is SymbolAtom))
				{
					localVariable1 = exp;
				}
				
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
				
			}
			
			return localVariable1;
			
		}
		/// <summary>
		/// Copies carry the id into the new environment and drop globals.
		/// </summary>
		public override  ClosureAtom getcopy (Environment env)
		{
			return new PairBranchClosure(this.closureid,env,null);
		}
	}

	/// <summary>
	/// Type constructor for the AmpConst modifier, installing PairBranchClosure instances for its
	/// three methods.
	/// </summary>
	[Serializable]
	public class PairBranchType: TypeConstructor
	{
		public static Flowable DefinePairBranchType (SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor,new PairBranchType(env,globals));
		}
		public override  void execbody (Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Ids 0, 1 and 2 correspond to the cases in PairBranchClosure.apply.
				env.defineMethod(MigrationSymbols.GetStr,new PairBranchClosure(0,env,globals));
				env.defineMethod(MigrationSymbols.Lprint,new PairBranchClosure(1,env,globals));
				env.defineMethod(MigrationSymbols.ToRes,new PairBranchClosure(2,env,globals));
			}
			
		}
		/// <summary>
		/// Succeeds with the empty frame only for Compound.nil; otherwise it returns
		/// theEmptyStream.
		/// </summary>
		public override  Flowable match (Compound exp, Environment env, Globals globals)
		{
			Frame localVariable = PairFrame.nil;
			if ((exp == Compound.nil))
			{
				return localVariable;
			}
			return KStream.theEmptyStream;
		} public PairBranchType (Environment e, Globals g):base(MigrationSymbols.AmpConst)
		{
			// As with the other three types, this constructor binds the instance under VbModifier
			// in e.
			this.env = e;
			this.globals = g;
			this.type = MigrationSymbols.VbModifier;
			e.defineVariable(MigrationSymbols.VbModifier,this);
		}
	}
}

/*
 * Defines parameterless modifier types and their methods for the upgrade runtime. Each constructor
 * class runs its body once per uninitialized environment and installs GetStr and ToRes (plus
 * Lprint, except ValueConstructor) as procedure closures told apart by an integer id. Each
 * procedure's apply dispatches on that id and runs a body only when called with the empty argument
 * list. A body returns a fixed atom (the empty string or a keyword atom), or, for ToRes, looks up
 * a key variable in the environment and applies it with no arguments. Calls with arguments fall
 * through to a shared fallback, and constructors match only an empty expression and bind
 * themselves under a category variable.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
	{
		/// <summary>
		/// Closure with two bodies: id 0 runs GetStrBody and id 1 runs ToResBody, matching the ids
		/// ValueConstructor.execbody installs.
		/// </summary>
		[Serializable]
		public class ValueProcedure:ClosureAtom
		{
#pragma warning disable 1591
			/// <summary>
			/// Resolves VbDefaultPropKey in the environment at call time, not at construction, then
			/// applies that binding with the empty argument list and a null expression, so the
			/// result is whatever that binding returns.
			/// </summary>
			public Flowable ToResBody(Environment env, Globals globals)
			{
				return env.lookupVariable(MigrationSymbols.VbDefaultPropKey)
				    .apply(Compound.nil, null, globals);
			}
#pragma warning restore 1591
		
#pragma warning disable 1591
			/// <summary>
			/// Ignores both parameters and returns the shared empty-string atom.
			/// </summary>
			public Flowable GetStrBody(Environment env, Globals globals)
			{
				return VbUpgradeAtoms.EmptyString;
			}
#pragma warning restore 1591
		
			/// <summary>
			/// Picks the body apply runs; an id outside 0 and 1 matches no case, leaves newenv
			/// null, skips the fallback and makes apply return null.
			/// </summary>
			public int closureid = 0;
			/// <summary>
			/// The environment goes to the ClosureAtom base and is what apply later extends as env;
			/// globals is not stored.
			/// </summary>
			public ValueProcedure(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
		
			/// <summary>
			/// Example: a ToRes call with args equal to Compound.nil takes case 1, extends env and
			/// returns the looked-up binding's result; the same call with any other argument list
			/// sets newenv to the empty stream and ends in the fallback below.
			/// </summary>
			public override Flowable apply (Compound args, Flowable exp, Globals globals) 
			{
				Flowable result=null;
				Flowable newenv=null;
				switch(closureid)
				{
					case 1:
						// Reference comparison with the shared nil compound, so only the empty
						// argument list runs a body.
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							// The body runs in the captured environment adjoined with the head of
							// the empty pair frame, so no parameters are bound.
							result = ToResBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							// The empty stream here means the arguments did not match; the check
							// after the switch reads it.
							newenv = KStream.theEmptyStream;
						}
					break;
					case 0:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = GetStrBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
				}
			    // Fallback for unmatched arguments: the call operator symbol yields the empty
			    // stream, any other symbol is returned unchanged, and any other expression,
			    // including null, raises OutOfTheLanguageException.
			    if(newenv == KStream.theEmptyStream){
					if(exp == MigrationSymbols.Callxoperator){
						result = KStream.theEmptyStream;
					}else if (exp is SymbolAtom){
						result = exp;
					}else{
		    	    	throw new OutOfTheLanguageException(exp); 
					}
				}
				return result;
			}

			/// <summary>
			/// Keeps the same id but binds the copy to the given environment; globals is passed as
			/// null, which the constructor ignores.
			/// </summary>
			public override ClosureAtom getcopy(Environment env )
			{
				return new ValueProcedure(closureid, env, null);
			}
		}

		/// <summary>
		/// Constructor named by AmpDefaultProp in the VbModifier category; its instances receive
		/// GetStr and ToRes.
		/// </summary>
		[Serializable]
		public class ValueConstructor:TypeConstructor
		{
#pragma warning disable 1591
			/// <summary>
			/// Constructing the object also defines VbModifier in env, so Define leaves both
			/// functor and VbModifier bound to the same constructor.
			/// </summary>
			public static Flowable Define(SymbolAtom functor , Environment env, Globals globals)
			{
				return (env.defineVariable(functor, (Flowable)new ValueConstructor(env, globals)));
			}
#pragma warning restore 1591
		
			/// <summary>
			/// The IsInitialized guard keeps a repeated run of the body from defining the methods
			/// again; the ids 0 and 1 must stay in step with ValueProcedure.apply.
			/// </summary>
			public override void execbody(Environment env, Globals globals)
			{
				if(!env.IsInitialized())
				{
					env.defineMethod(MigrationSymbols.GetStr, new ValueProcedure(0, env, globals));
					env.defineMethod(MigrationSymbols.ToRes, new ValueProcedure(1, env, globals));
				}
			}
		
			/// <summary>
			/// Only an empty expression matches, yielding the empty pair frame as its bindings;
			/// anything else returns the empty stream, the same no-match signal the procedures use.
			/// </summary>
			public override Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame subenv = PairFrame.nil;
				if (exp == Compound.nil)
				{
					return subenv;
				}
				return KStream.theEmptyStream;
			}
		
			/// <summary>
			/// Fills the inherited env, globals and type fields, then binds the category name
			/// VbModifier to this instance in e.
			/// </summary>
			public ValueConstructor(Environment e , Globals g):base(MigrationSymbols.AmpDefaultProp)
			{
				this.env = e;
				this.globals = g;
				this.type = MigrationSymbols.VbModifier;
				e.defineVariable(MigrationSymbols.VbModifier, this);
			}
		}

		/// <summary>
		/// Closure with three bodies: id 0 GetStr, id 1 Lprint, id 2 ToRes, as FlagConstructor
		/// installs them.
		/// </summary>
		[Serializable]
		public class FlagProcedure:ClosureAtom
		{
#pragma warning disable 1591
			/// <summary>
			/// Looks up LineIfKey at call time and applies it with no arguments and a null
			/// expression.
			/// </summary>
			public Flowable ToResBody(Environment env, Globals globals)
			{
				return env.lookupVariable(MigrationSymbols.LineIfKey)
				    .apply(Compound.nil, null, globals);
			}
#pragma warning restore 1591
		
#pragma warning disable 1591
			/// <summary>
			/// Returns the fixed keyword atom for this modifier, regardless of environment.
			/// </summary>
			public Flowable LprintBody(Environment env, Globals globals)
			{
				return VbUpgradeAtoms.LineIfKeyword;
			}
#pragma warning restore 1591
		
#pragma warning disable 1591
			public Flowable GetStrBody(Environment env, Globals globals)
			{
				return VbUpgradeAtoms.EmptyString;
			}
#pragma warning restore 1591
		
			/// <summary>
			/// Ids outside 0 to 2 reach no case, and apply then returns null.
			/// </summary>
			public int closureid = 0;
			public FlagProcedure(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
		
			/// <summary>
			/// Same dispatch as ValueProcedure, but with Lprint at id 1 and ToRes shifted to id 2.
			/// </summary>
			public override Flowable apply (Compound args, Flowable exp, Globals globals) 
			{
				Flowable result=null;
				Flowable newenv=null;
				switch(closureid)
				{
					case 2:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = ToResBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
					case 1:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = LprintBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
					case 0:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = GetStrBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
				}
			    // Reached only when the argument list was not Compound.nil for a known id.
			    if(newenv == KStream.theEmptyStream){
					if(exp == MigrationSymbols.Callxoperator){
						result = KStream.theEmptyStream;
					}else if (exp is SymbolAtom){
						result = exp;
					}else{
		    	    	throw new OutOfTheLanguageException(exp); 
					}
				}
				return result;
			}

			/// <summary>
			/// Copy keeps closureid and rebinds to env; globals is null.
			/// </summary>
			public override ClosureAtom getcopy(Environment env )
			{
				return new FlagProcedure(closureid, env, null);
			}
		}

		/// <summary>
		/// Constructor named by AmpLineIf, also in the VbModifier category, with three methods.
		/// </summary>
		[Serializable]
		public class FlagConstructor:TypeConstructor
		{
#pragma warning disable 1591
			public static Flowable Define(SymbolAtom functor , Environment env, Globals globals)
			{
				return (env.defineVariable(functor, (Flowable)new FlagConstructor(env, globals)));
			}
#pragma warning restore 1591
		
			/// <summary>
			/// Installs methods in the order GetStr, Lprint, ToRes; the ids 0, 1, 2 passed here are
			/// what FlagProcedure.apply switches on.
			/// </summary>
			public override void execbody(Environment env, Globals globals)
			{
				if(!env.IsInitialized())
				{
					env.defineMethod(MigrationSymbols.GetStr, new FlagProcedure(0, env, globals));
					env.defineMethod(MigrationSymbols.Lprint, new FlagProcedure(1, env, globals));
					env.defineMethod(MigrationSymbols.ToRes, new FlagProcedure(2, env, globals));
				}
			}
		
			/// <summary>
			/// Matches only the empty expression, as in the other constructors.
			/// </summary>
			public override Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame subenv = PairFrame.nil;
				if (exp == Compound.nil)
				{
					return subenv;
				}
				return KStream.theEmptyStream;
			}
		
			/// <summary>
			/// Binds VbModifier in e to this constructor, like ValueConstructor and
			/// CountConstructor do.
			/// </summary>
			public FlagConstructor(Environment e , Globals g):base(MigrationSymbols.AmpLineIf)
			{
				this.env = e;
				this.globals = g;
				this.type = MigrationSymbols.VbModifier;
				e.defineVariable(MigrationSymbols.VbModifier, this);
			}
		}

		/// <summary>
		/// Three-body closure: id 0 GetStr, id 1 Lprint, id 2 ToRes.
		/// </summary>
		[Serializable]
		public class CountProcedure:ClosureAtom
		{
#pragma warning disable 1591
			/// <summary>
			/// ToRes delegates to whatever NativeModifierKey is bound to when the call happens.
			/// </summary>
			public Flowable ToResBody(Environment env, Globals globals)
			{
				return env.lookupVariable(MigrationSymbols.NativeModifierKey)
				    .apply(Compound.nil, null, globals);
			}
#pragma warning restore 1591
		
#pragma warning disable 1591
			/// <summary>
			/// Returns the lower-case native keyword atom.
			/// </summary>
			public Flowable LprintBody(Environment env, Globals globals)
			{
				return VbUpgradeAtoms.NativeLowerKeyword;
			}
#pragma warning restore 1591
		
#pragma warning disable 1591
			public Flowable GetStrBody(Environment env, Globals globals)
			{
				return VbUpgradeAtoms.EmptyString;
			}
#pragma warning restore 1591
		
			/// <summary>
			/// Must agree with CountConstructor.execbody's ids, or apply returns null.
			/// </summary>
			public int closureid = 0;
			public CountProcedure(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
		
			/// <summary>
			/// An empty argument list runs the selected body in env adjoined with the empty frame
			/// head; other arguments go to the fallback.
			/// </summary>
			public override Flowable apply (Compound args, Flowable exp, Globals globals) 
			{
				Flowable result=null;
				Flowable newenv=null;
				switch(closureid)
				{
					case 2:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = ToResBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
					case 1:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = LprintBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
					case 0:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = GetStrBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
				}
			    // Same fallback rules: call operator gives the empty stream, a symbol is echoed,
			    // anything else throws.
			    if(newenv == KStream.theEmptyStream){
					if(exp == MigrationSymbols.Callxoperator){
						result = KStream.theEmptyStream;
					}else if (exp is SymbolAtom){
						result = exp;
					}else{
		    	    	throw new OutOfTheLanguageException(exp); 
					}
				}
				return result;
			}

			public override ClosureAtom getcopy(Environment env )
			{
				// The new closure shares the id but uses the environment passed in.
				return new CountProcedure(closureid, env, null);
			}
		}

		/// <summary>
		/// Constructor named by AmpNative in the VbModifier category.
		/// </summary>
		[Serializable]
		public class CountConstructor:TypeConstructor
		{
#pragma warning disable 1591
			public static Flowable Define(SymbolAtom functor , Environment env, Globals globals)
			{
				return (env.defineVariable(functor, (Flowable)new CountConstructor(env, globals)));
			}
#pragma warning restore 1591
		
			/// <summary>
			/// Runs its definitions only the first time, when env is not yet initialized.
			/// </summary>
			public override void execbody(Environment env, Globals globals)
			{
				if(!env.IsInitialized())
				{
					env.defineMethod(MigrationSymbols.GetStr, new CountProcedure(0, env, globals));
					env.defineMethod(MigrationSymbols.Lprint, new CountProcedure(1, env, globals));
					env.defineMethod(MigrationSymbols.ToRes, new CountProcedure(2, env, globals));
				}
			}
		
			/// <summary>
			/// An empty expression yields the empty pair frame; anything else yields the empty
			/// stream.
			/// </summary>
			public override Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame subenv = PairFrame.nil;
				if (exp == Compound.nil)
				{
					return subenv;
				}
				return KStream.theEmptyStream;
			}
		
			/// <summary>
			/// Type and the category binding are both VbModifier.
			/// </summary>
			public CountConstructor(Environment e , Globals g):base(MigrationSymbols.AmpNative)
			{
				this.env = e;
				this.globals = g;
				this.type = MigrationSymbols.VbModifier;
				e.defineVariable(MigrationSymbols.VbModifier, this);
			}
		}

		/// <summary>
		/// Three-body closure for the AmpFriend type: id 0 GetStr, id 1 Lprint, id 2 ToRes.
		/// </summary>
		[Serializable]
		public class EmptyProcedure:ClosureAtom
		{
#pragma warning disable 1591
			/// <summary>
			/// Applies the FriendModifierKey binding with no arguments.
			/// </summary>
			public Flowable ToResBody(Environment env, Globals globals)
			{
				return env.lookupVariable(MigrationSymbols.FriendModifierKey)
				    .apply(Compound.nil, null, globals);
			}
#pragma warning restore 1591
		
#pragma warning disable 1591
			/// <summary>
			/// Returns the friend keyword atom.
			/// </summary>
			public Flowable LprintBody(Environment env, Globals globals)
			{
				return VbUpgradeAtoms.FriendKeyword;
			}
#pragma warning restore 1591
		
#pragma warning disable 1591
			public Flowable GetStrBody(Environment env, Globals globals)
			{
				return VbUpgradeAtoms.EmptyString;
			}
#pragma warning restore 1591
		
			/// <summary>
			/// Ids must match EmptyConstructor.execbody.
			/// </summary>
			public int closureid = 0;
			public EmptyProcedure(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
		
			/// <summary>
			/// Dispatch and argument check follow the pattern of the other procedures.
			/// </summary>
			public override Flowable apply (Compound args, Flowable exp, Globals globals) 
			{
				Flowable result=null;
				Flowable newenv=null;
				switch(closureid)
				{
					case 2:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = ToResBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
					case 1:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = LprintBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
					case 0:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = GetStrBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
				}
			    // The fallback runs only after a failed argument match, never after a body ran.
			    if(newenv == KStream.theEmptyStream){
					if(exp == MigrationSymbols.Callxoperator){
						result = KStream.theEmptyStream;
					}else if (exp is SymbolAtom){
						result = exp;
					}else{
		    	    	throw new OutOfTheLanguageException(exp); 
					}
				}
				return result;
			}

			/// <summary>
			/// Returns a same-id closure over the given environment.
			/// </summary>
			public override ClosureAtom getcopy(Environment env )
			{
				return new EmptyProcedure(closureid, env, null);
			}
		}

		/// <summary>
		/// Constructor named by AmpFriend; unlike the other three, it belongs to the
		/// VbAccessModifier category.
		/// </summary>
		[Serializable]
		public class EmptyConstructor:TypeConstructor
		{
#pragma warning disable 1591
			public static Flowable Define(SymbolAtom functor , Environment env, Globals globals)
			{
				return (env.defineVariable(functor, (Flowable)new EmptyConstructor(env, globals)));
			}
#pragma warning restore 1591
		
			/// <summary>
			/// Defines GetStr, Lprint and ToRes with ids 0, 1, 2 on first initialization only.
			/// </summary>
			public override void execbody(Environment env, Globals globals)
			{
				if(!env.IsInitialized())
				{
					env.defineMethod(MigrationSymbols.GetStr, new EmptyProcedure(0, env, globals));
					env.defineMethod(MigrationSymbols.Lprint, new EmptyProcedure(1, env, globals));
					env.defineMethod(MigrationSymbols.ToRes, new EmptyProcedure(2, env, globals));
				}
			}
		
			/// <summary>
			/// Matches only the empty expression.
			/// </summary>
			public override Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame subenv = PairFrame.nil;
				if (exp == Compound.nil)
				{
					return subenv;
				}
				return KStream.theEmptyStream;
			}
		
			/// <summary>
			/// Type and category binding use VbAccessModifier rather than VbModifier, so this
			/// constructor is bound under a different name than the others.
			/// </summary>
			public EmptyConstructor(Environment e , Globals g):base(MigrationSymbols.AmpFriend)
			{
				this.env = e;
				this.globals = g;
				this.type = MigrationSymbols.VbAccessModifier;
				e.defineVariable(MigrationSymbols.VbAccessModifier, this);
			}
		}

		/// <summary>
		/// Three-body closure: id 0 GetStr, id 1 Lprint, id 2 ToRes.
		/// </summary>
		[Serializable]
		public class SizeProcedure:ClosureAtom
		{
#pragma warning disable 1591
			/// <summary>
			/// ToRes applies the PrivateModifierKey binding with no arguments.
			/// </summary>
			public Flowable ToResBody(Environment env, Globals globals)
			{
				return env.lookupVariable(MigrationSymbols.PrivateModifierKey)
				    .apply(Compound.nil, null, globals);
			}
#pragma warning restore 1591
		
#pragma warning disable 1591
			/// <summary>
			/// Returns the private keyword atom.
			/// </summary>
			public Flowable LprintBody(Environment env, Globals globals)
			{
				return VbUpgradeAtoms.PrivateKeyword;
			}
#pragma warning restore 1591
		
#pragma warning disable 1591
			public Flowable GetStrBody(Environment env, Globals globals)
			{
				return VbUpgradeAtoms.EmptyString;
			}
#pragma warning restore 1591
		
			/// <summary>
			/// Ids 0 to 2 select a body; any other value makes apply return null.
			/// </summary>
			public int closureid = 0;
			public SizeProcedure(int cid, Environment env, Globals globals) : base(env)
			{
				closureid = cid;
			}
		
			/// <summary>
			/// With Compound.nil as args the selected body runs; otherwise the fallback decides the
			/// result.
			/// </summary>
			public override Flowable apply (Compound args, Flowable exp, Globals globals) 
			{
				Flowable result=null;
				Flowable newenv=null;
				switch(closureid)
				{
					case 2:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = ToResBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
					case 1:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = LprintBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
					case 0:
						if (args == Compound.nil)
						{
							newenv = PairFrame.nil;
							result = GetStrBody(env.adjoin((Frame)newenv.getHead()), globals);
						}
						else
						{
							newenv = KStream.theEmptyStream;
						}
					break;
				}
			    // Call operator yields the empty stream, any other symbol is returned as is, and
			    // other expressions throw OutOfTheLanguageException.
			    if(newenv == KStream.theEmptyStream){
					if(exp == MigrationSymbols.Callxoperator){
						result = KStream.theEmptyStream;
					}else if (exp is SymbolAtom){
						result = exp;
					}else{
		    	    	throw new OutOfTheLanguageException(exp); 
					}
				}
				return result;
			}

			/// <summary>
			/// Copy keeps closureid, rebinds to env and passes null globals.
			/// </summary>
			public override ClosureAtom getcopy(Environment env )
			{
				return new SizeProcedure(closureid, env, null);
			}
		}
	}

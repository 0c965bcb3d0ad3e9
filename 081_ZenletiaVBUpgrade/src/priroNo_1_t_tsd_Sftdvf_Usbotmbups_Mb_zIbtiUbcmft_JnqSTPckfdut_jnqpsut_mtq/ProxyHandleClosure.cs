/*
 * Exposes getters of native objects to the Kablok evaluator as closures, where each closure class
 * keeps a numeric closureid and its apply method sends a zero-argument call to the one Evaluate
 * method for that id. Every Read method looks up TheInstance in the environment and unwraps the
 * native object held by a NativeTypedExpression. It then calls one getter on that object and turns
 * the result into a runtime value: an IntegerAtom, a wrapped string or a wrapped .NET object. Some
 * Evaluate methods then apply a wrapper closure, looked up by name, to that value, so the caller
 * gets the wrapper's result. TypeInfoConstructor installs ProxyHandleClosure as the GetProxy
 * method and builds the frame that binds TheInstance from a one-element argument list; a Read
 * method called without TheInstance bound to a NativeTypedExpression throws UnknownErrorException.
 */
using System;
using System.Reflection;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
	/// <summary>
	/// Closure behind the GetProxy method that TypeInfoConstructor.execbody defines; its apply has
	/// a case only for closureid 0, which is the id execbody passes.
	/// </summary>
	[System.Serializable]
	public class ProxyHandleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Picks the case of apply that runs; it is set once by the constructor and passed on by
		/// getcopy, so a copy bound to another environment still calls the same getter.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Returns the read result unchanged, unlike the Evaluate methods of the later classes that
		/// hand their value to a wrapper closure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateProxy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  this.ReadProxyHandle(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadProxyHandle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// TheInstance is the object the method was called on, bound in the frame that
			// TypeInfoConstructor.match builds from a one-element argument list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualVar = env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance));
			if (tmpQualVar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				// The native object is cast to RSObjects.CObject and the value of _GetProxy is
				// converted to long to fit an IntegerAtom; a native object of another class makes
				// the cast throw InvalidCastException instead of reaching the else branch.
				return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) ((RSObjects.CObject) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) tmpQualVar).getNativeInstance())._GetProxy() );
			}
			else
			{
				// Reached when TheInstance is bound to any value that is not a
				// NativeTypedExpression, so there is no native object to read.
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		/// <summary>
		/// Only cid and env are kept, env through the ClosureAtom base constructor; globals is not
		/// stored, which is why getcopy can pass null for it.
		/// </summary>
		public ProxyHandleClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// toReturn carries the result, and phi records the outcome: PairFrame.nil once the
			// call has run, theEmptyStream when the arguments did not fit.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toReturn = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable phi = null;
			switch (  this.closureid)
			{
				case 0 : 
					// The getter takes no parameters, so only the empty list Compound.nil matches;
					// a call with any argument, for example one argument 1, goes to the fallback
					// below.
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						 // The closure's env field is extended with the frame taken from
						 // PairFrame.nil, and the getter runs in that environment; with no
						 // parameters there is nothing to bind.
						 toReturn = this.EvaluateProxy(  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) phi.getHead()) , globals);
					}
					else
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
			} 
			// Fallback for arguments that did not fit. If exp is the Callxoperator symbol, the
			// result is theEmptyStream. Any other symbol is returned unchanged, and any other
			// expression throws OutOfTheLanguageException. For example, args (1) with exp a symbol
			// s returns s.
			if ( phi == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if ( exp == (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Callxoperator) )
				{
					 toReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))  
					{
						 toReturn = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			} 
			return toReturn;
		}
		/// <summary>
		/// Makes the same closureid over a new environment; null is passed for globals because the
		/// constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.ProxyHandleClosure( closureid, env, null );
		}
	}
	
	/// <summary>
	/// Type constructor registered under the RsobjectsCobject symbol. It publishes itself in the
	/// environment, installs GetProxy when its body runs on an uninitialized environment, and
	/// matches a single argument to bind as TheInstance.
	/// </summary>
	[System.Serializable]
	public class TypeInfoConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Building the constructor already defines it under TrsobjectsCobject in env; this also
		/// binds it under the caller's functor and returns whatever defineVariable returns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.TypeInfoConstructor(env,globals) );
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The guard skips the definition for an environment that reports itself initialized,
			// so GetProxy is only added where IsInitialized is false.
			if ( !env.IsInitialized() )
			{
				 // Id 0 is the one case ProxyHandleClosure.apply handles, so any other id here
				 // would leave the call unmatched.
				 env.defineMethod((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.GetProxy),  new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.ProxyHandleClosure(0,env,globals) );
			} 
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty frame PairFrame.nil; the result is either that frame with one
			// binding added or theEmptyStream, meaning the arguments did not match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame toReturn = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test holds exactly when exp is not nil and its cdr is nil, that is a one-element
			// list: (x) binds TheInstance to x, while () and (x y) both return theEmptyStream.
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				 toReturn = toReturn.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance),  exp.car) );
				return toReturn;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes RsobjectsCobject to the base constructor and records TrsobjectsCobject as the
		/// type symbol, so the two names serve different lookups.
		/// </summary>
		public TypeInfoConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.RsobjectsCobject))
		{
			env = e;
			globals = g;
			type = (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TrsobjectsCobject);
			// Creating an instance defines it in e under TrsobjectsCobject as a side effect, so a
			// lookup of that symbol finds this constructor even before DefineConstructor adds its
			// functor name.
			e.defineVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TrsobjectsCobject), this);
		}
	}
	
	/// <summary>
	/// Closure over two getters of a VBSLD.vbTypeInfo object: closureid 1 reads IsAxControl as an
	/// IntegerAtom and closureid 0 reads GetExtends as a wrapped string.
	/// </summary>
	[System.Serializable]
	public class TypeInfoPropertyClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Only the values 0 and 1 have cases in apply.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// No wrapper closure is applied; the IntegerAtom from ReadIsAxControl is the result of the
		/// call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIsAxControl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  this.ReadIsAxControl(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadIsAxControl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualVar = env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance));
			if (tmpQualVar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				// The result of IsAxControl goes straight into an IntegerAtom; a native object
				// that is not a vbTypeInfo makes the cast throw InvalidCastException.
				return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( ((VBSLD.vbTypeInfo) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) tmpQualVar).getNativeInstance()).IsAxControl() );
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		/// <summary>
		/// Returns the wrapped string from ReadExtends as it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExtends(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  this.ReadExtends(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadExtends(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualVar = env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance));
			if (tmpQualVar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				// wrapString turns the .NET string from GetExtends into a runtime value the
				// evaluator can hold.
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString( ((VBSLD.vbTypeInfo) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) tmpQualVar).getNativeInstance()).GetExtends() );
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		/// <summary>
		/// As in ProxyHandleClosure, globals is dropped and only cid and env are kept.
		/// </summary>
		public TypeInfoPropertyClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toReturn = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable phi = null;
			// Each id reaches one getter, and both cases require an empty argument list; the order
			// of the cases has no effect.
			switch (  this.closureid)
			{
				case 1 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						 toReturn = this.EvaluateIsAxControl(  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) phi.getHead()) , globals);
					}
					else
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
				case 0 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						 toReturn = this.EvaluateExtends(  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) phi.getHead()) , globals);
					}
					else
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
			} 
			// Same fallback as ProxyHandleClosure.apply: Callxoperator gives theEmptyStream,
			// another symbol is echoed back, and anything else throws OutOfTheLanguageException.
			if ( phi == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if ( exp == (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Callxoperator) )
				{
					 toReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))  
					{
						 toReturn = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			} 
			return toReturn;
		}
		/// <summary>
		/// Copies the closureid onto a new environment, so the copy reads the same getter; globals
		/// stays null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.TypeInfoPropertyClosure( closureid, env, null );
		}
	}
	
	/// <summary>
	/// Closure over four vbTypeInfo getters chosen by closureid: 3 events, 2 alias name, 1 alias
	/// type, 0 vars. Events, alias type and vars are handed to named wrapper closures, while the
	/// alias name is returned as a wrapped string.
	/// </summary>
	[System.Serializable]
	public class TypeInfoMembersClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEvents(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The ReadEvents value becomes a one-element argument list through crossCons onto
			// Compound.nil and is applied to the closure found under WrapVbsldCinterfaceinfo, with
			// null as exp; that name must be bound in env when the call runs.
			return env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.WrapVbsldCinterfaceinfo)).apply( this.ReadEvents(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadEvents(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualVar = env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance));
			if (tmpQualVar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				// wrapNetObject holds the GetEvents result as a general .NET object;
				// EvaluateEvents then passes it to its wrapper closure.
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject( ((VBSLD.vbTypeInfo) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) tmpQualVar).getNativeInstance()).GetEvents() );
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAliasName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The alias name needs no wrapper closure, so the wrapped string is returned directly.
			return  this.ReadAliasName(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadAliasName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualVar = env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance));
			if (tmpQualVar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				// KGetAlias supplies the string, which wrapString turns into a runtime value.
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString( ((VBSLD.vbTypeInfo) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) tmpQualVar).getNativeInstance()).KGetAlias() );
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAliasType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same pattern as EvaluateEvents, but through WrapVbsldCelemdesc, so the alias type
			// arrives as that wrapper's result.
			return env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.WrapVbsldCelemdesc)).apply( this.ReadAliasType(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadAliasType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualVar = env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance));
			if (tmpQualVar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				// GetAliasType's object is wrapped as a general .NET object before
				// EvaluateAliasType passes it on.
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject( ((VBSLD.vbTypeInfo) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) tmpQualVar).getNativeInstance()).GetAliasType() );
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateVars(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The vars object goes through WrapVbsldCvardefsinfo, built into a one-element
			// argument list in the same way as the events.
			return env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.WrapVbsldCvardefsinfo)).apply( this.ReadVars(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadVars(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualVar = env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance));
			if (tmpQualVar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				// GetVars is read from the same TheInstance binding as the other getters of this
				// class.
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject( ((VBSLD.vbTypeInfo) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) tmpQualVar).getNativeInstance()).GetVars() );
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public TypeInfoMembersClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toReturn = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable phi = null;
			// Every case has the same shape: an empty argument list runs the getter, and any
			// argument sets phi to theEmptyStream.
			switch (  this.closureid)
			{
				case 3 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						 toReturn = this.EvaluateEvents(  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) phi.getHead()) , globals);
					}
					else
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
				case 2 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						 toReturn = this.EvaluateAliasName(  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) phi.getHead()) , globals);
					}
					else
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
				case 1 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						 toReturn = this.EvaluateAliasType(  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) phi.getHead()) , globals);
					}
					else
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
				case 0 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						 toReturn = this.EvaluateVars(  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) phi.getHead()) , globals);
					}
					else
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
			} 
			// Fallback for a call with arguments: if exp is Callxoperator and args is (1), the
			// result is theEmptyStream; a non-symbol exp throws OutOfTheLanguageException.
			if ( phi == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if ( exp == (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Callxoperator) )
				{
					 toReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))  
					{
						 toReturn = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			} 
			return toReturn;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps the closureid, so ids 0 to 3 keep naming the same getters on the new
			// environment.
			return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.TypeInfoMembersClosure( closureid, env, null );
		}
	}
	
	/// <summary>
	/// Closure over four more vbTypeInfo getters: 3 dispatch interface, 2 methods, 1 type library,
	/// 0 type kind. Dispatch and methods both go through WrapVbsldCinterfaceinfo, the type library
	/// goes through WrapVbsldVbtypelib, and the type kind is returned as an IntegerAtom.
	/// </summary>
	[System.Serializable]
	public class TypeInfoSourceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Uses the same wrapper as EvaluateMethods and EvaluateEvents, so a caller gets the
			// same kind of value from all three.
			return env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.WrapVbsldCinterfaceinfo)).apply( this.ReadDispatch(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadDispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualVar = env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance));
			if (tmpQualVar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				// GetDispatch's object is wrapped as a general .NET object; the cast to vbTypeInfo
				// throws InvalidCastException for any other native class.
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject( ((VBSLD.vbTypeInfo) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) tmpQualVar).getNativeInstance()).GetDispatch() );
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMethods(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The methods object is applied to WrapVbsldCinterfaceinfo as a one-element argument
			// list, with null as exp.
			return env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.WrapVbsldCinterfaceinfo)).apply( this.ReadMethods(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadMethods(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualVar = env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance));
			if (tmpQualVar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject( ((VBSLD.vbTypeInfo) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) tmpQualVar).getNativeInstance()).GetMethods() );
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypeLib(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The type library is the one value here that goes through WrapVbsldVbtypelib rather
			// than the interface wrapper.
			return env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.WrapVbsldVbtypelib)).apply( this.ReadTypeLib(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadTypeLib(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualVar = env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance));
			if (tmpQualVar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject( ((VBSLD.vbTypeInfo) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) tmpQualVar).getNativeInstance()).GetTypeLib() );
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypeKind(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Type kind needs no wrapper closure; the IntegerAtom is the result.
			return  this.ReadTypeKind(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadTypeKind(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpQualVar = env.lookupVariable((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance));
			if (tmpQualVar is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression)
			{
				// GetTypeKind's value is stored directly in an IntegerAtom.
				return new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( ((VBSLD.vbTypeInfo) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeTypedExpression) tmpQualVar).getNativeInstance()).GetTypeKind() );
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public TypeInfoSourceClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toReturn = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable phi = null;
			// Ids 0 to 3 each select one getter, and each requires an empty argument list.
			switch (  this.closureid)
			{
				case 3 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						 toReturn = this.EvaluateDispatch(  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) phi.getHead()) , globals);
					}
					else
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
				case 2 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						 toReturn = this.EvaluateMethods(  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) phi.getHead()) , globals);
					}
					else
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
				case 1 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						 toReturn = this.EvaluateTypeLib(  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) phi.getHead()) , globals);
					}
					else
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
				case 0 : 
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						 toReturn = this.EvaluateTypeKind(  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) phi.getHead()) , globals);
					}
					else
					{
						 phi = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
			} 
			// Same fallback as the other closures: Callxoperator yields theEmptyStream, another
			// symbol is returned as it is, and any other expression throws
			// OutOfTheLanguageException.
			if ( phi == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if ( exp == (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Callxoperator) )
				{
					 toReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))  
					{
						 toReturn = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			} 
			return toReturn;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Keeps the closureid, so the copy runs the same getter over the new environment;
			// globals is passed as null because the constructor ignores it.
			return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.TypeInfoSourceClosure( closureid, env, null );
		}
	}
}

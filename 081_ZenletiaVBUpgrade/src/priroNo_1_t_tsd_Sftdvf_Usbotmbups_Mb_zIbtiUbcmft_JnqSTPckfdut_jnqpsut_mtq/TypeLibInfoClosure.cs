/*
 * Exposes four parameterless type-library lookups to the Kablok evaluator as one closure type,
 * with closureid choosing the lookup in apply: 0 the type-lib manager, 1 the method-info class, 2
 * the var-info class, 3 the type-info class. Each Invoke method calls its Fetch partner, which
 * reads the native TypeLibUtility bound to SymbolNames.TypelibUtility in the environment. Invoke
 * then passes the wrapped .NET result through a wrapper function that is also looked up in the
 * environment. Calls made with any arguments are not run and go to the shared fallback at the end
 * of apply.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
	[Serializable]
	public class TypeLibInfoClosure : ClosureAtom
	{
		#region Procedure Bodys

		/// <summary>
		/// Builds a one-element argument list from the fetched value with crossCons onto nil. It
		/// applies the function bound to WrapVbsldCruntimeclass to that list, with a null
		/// expression, and returns what that function returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTypeInfoClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable((SymbolNames.WrapVbsldCruntimeclass)).apply(FetchTypeInfoClass(env, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Only a NativeTypedExpression binding is accepted. Its native instance is cast to
		/// TypeLibUtility, so an instance of another type fails at the cast rather than reaching
		/// the throw below. The getter's result is wrapped with wrapNetObject so the evaluator can
		/// use it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FetchTypeInfoClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp = env.lookupVariable((SymbolNames.TypelibUtility));
			if(temp is NativeTypedExpression)
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject(((Zenletia.VBUpgrade.OptiHashTables.TypeLibUtility)((NativeTypedExpression)temp).getNativeInstance()).GetTypeInfoClass());
			// Reached when the TypelibUtility binding is not a native wrapper, for example a plain
			// atom.
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeVarInfoClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable((SymbolNames.WrapVbsldCruntimeclass)).apply(FetchVarInfoClass(env, globals).crossCons(Compound.nil), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FetchVarInfoClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp = env.lookupVariable((SymbolNames.TypelibUtility));
			if(temp is NativeTypedExpression)
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject(((Zenletia.VBUpgrade.OptiHashTables.TypeLibUtility)((NativeTypedExpression)temp).getNativeInstance()).GetVarInfoClass());
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeMethodInfoClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable((SymbolNames.WrapVbsldCruntimeclass)).apply(FetchMethodInfoClass(env, globals).crossCons(Compound.nil), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FetchMethodInfoClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp = env.lookupVariable((SymbolNames.TypelibUtility));
			if(temp is NativeTypedExpression)
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject(((Zenletia.VBUpgrade.OptiHashTables.TypeLibUtility)((NativeTypedExpression)temp).getNativeInstance()).GetMethodInfoClass());
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTypeLibManager(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Unlike the other three Invoke methods, this one wraps its result with the function
			// bound to WrapVbsldCtypelibmanager.
			return env.lookupVariable((SymbolNames.WrapVbsldCtypelibmanager)).apply(FetchTypeLibManager(env, globals).crossCons(Compound.nil), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FetchTypeLibManager(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp = env.lookupVariable((SymbolNames.TypelibUtility));
			if(temp is NativeTypedExpression)
				return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapNetObject(((Zenletia.VBUpgrade.OptiHashTables.TypeLibUtility)((NativeTypedExpression)temp).getNativeInstance()).GetTypeLibManager());
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Calling a method to a invalid type");
		}

		#endregion

		/// <summary>
		/// Chosen at construction and never changed afterwards; it picks the case in apply. A value
		/// outside 0 to 3 matches no case, so apply returns null.
		/// </summary>
		public int closureid = 0;
		public TypeLibInfoClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		#region apply

		/// <summary>
		/// Runs the lookup chosen by closureid in env extended with an empty frame. The arity check
		/// marks a bad call by setting currframe to the empty stream, and the shared block after
		/// the switch handles it.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable currframe = null;
			switch(this.closureid)
			{
				case 0:
					// These closures take no arguments, so any non-nil args list is a mismatch.
					// For example, (f 1) sets the empty-stream marker and skips the lookup.
					if((args == Compound.nil) == false)
					{
						currframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						currframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The frame added through adjoin is the head of PairFrame.nil, so the
						// lookup sees the closure's captured bindings plus no new ones.
						result = InvokeTypeLibManager(env.adjoin((Frame)currframe.getHead()), globals);
					}
					break;
				case 1:
					if((args == Compound.nil) == false)
					{
						currframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						currframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeMethodInfoClass(env.adjoin((Frame)currframe.getHead()), globals);
					}
					break;
				case 2:
					if((args == Compound.nil) == false)
					{
						currframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						currframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeVarInfoClass(env.adjoin((Frame)currframe.getHead()), globals);
					}
					break;
				case 3:
					if((args == Compound.nil) == false)
					{
						currframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						currframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeTypeInfoClass(env.adjoin((Frame)currframe.getHead()), globals);
					}
					break;
			}
			// Handles a call whose arguments did not match. When exp is the Callxoperator symbol
			// the empty stream is returned. Any other symbol is returned unchanged, and a
			// non-symbol, including a null exp, throws OutOfTheLanguageException.
			if(currframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == SymbolNames.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		#endregion

		#region getCopy

		/// <summary>
		/// Keeps closureid and binds the copy to the given environment. The constructor does not
		/// use globals, so passing null here has no effect.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new TypeLibInfoClosure(this.closureid, env, null);
		}
		#endregion
	}

}

/*
 * Binds the native VBSLD.CVarInfo type into the Kablok evaluator. VarInfoConstructor registers
 * itself under TvbsldCvarinfo, and its match binds TheInstance to a single argument, which is the
 * name every Read method here looks up. On the first execbody for an uninitialized environment it
 * defines six methods, each an instance of one of two closure classes with a fixed closureid. When
 * called, a closure checks that it got no arguments, runs its Read method against the native
 * object and wraps the result as a string, integer or wrapped .NET object. A mismatch falls back
 * to the same symbol-or-empty-stream rules in each apply.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
	[Serializable]
	public class VariableInfoClosure : ClosureAtom
	{
		/// <summary>
		/// Wraps the native variable type, then applies the function bound to WrapVbsldCelemdesc to
		/// a one-element list holding it, with null as the call expression.
		/// </summary>
		public Flowable ApplyVarTypeCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.WrapVbsldCelemdesc).apply(GetVarType2(env,globals).crossCons((Flowable)Compound.nil), null, globals);;
		}
		public Flowable GetVarType2(Environment env, Globals globals)
		{
		// A non-NativeTypedExpression in TheInstance throws UnknownErrorException; a native
		// instance that is not a CVarInfo fails the cast.
		Flowable result = env.lookupVariable(SymbolNames.TheInstance);
		if (result is NativeTypedExpression)
		{
			return ImportUtils.wrapNetObject(((VBSLD.CVarInfo)((NativeTypedExpression)result).getNativeInstance()).GetVarType());
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}
		}
		public Flowable GetVarNameWrapper(Environment env, Globals globals)
		{
			return ReadVarName(env,globals);;
		}
		public Flowable ReadVarName(Environment env, Globals globals)
		{
		Flowable result = env.lookupVariable(SymbolNames.TheInstance);
		if (result is NativeTypedExpression)
		{
			return ImportUtils.wrapString(((VBSLD.CVarInfo)((NativeTypedExpression)result).getNativeInstance()).KGetName());
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}
		}
		public int closureid = 0;
		public VariableInfoClosure(int cid,Environment env, Globals globals): base(env){closureid = cid;}
		/// <summary>
		/// Id 1 returns the variable type, id 0 the name; both require an empty argument list, so
		/// any argument sets innerResult to the empty stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		Flowable result = null;
		Flowable innerResult = null;
		switch(closureid){
			case 1:
				if ((args == Compound.nil))
				{
					innerResult = PairFrame.nil;
					result = ApplyVarTypeCall(env.adjoin((Frame)innerResult.getHead()),globals);
				}else{
					innerResult = KStream.theEmptyStream;
				}
			break;
			case 0:
				if ((args == Compound.nil))
				{
					innerResult = PairFrame.nil;
					result = GetVarNameWrapper(env.adjoin((Frame)innerResult.getHead()),globals);
				}else{
					innerResult = KStream.theEmptyStream;
				}
			break;
		}
		// Callxoperator gives the empty stream, any other symbol is returned as is, and a
		// non-symbol expression throws OutOfTheLanguageException; an id other than 0 or 1 returns
		// null.
		if ((innerResult == KStream.theEmptyStream))
		{
			if ((exp == SymbolNames.Callxoperator))
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if ((exp is SymbolAtom))
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(((Flowable)(exp)));
				}
			}
		}
		return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy shares only closureid; the new environment replaces the captured one.
			return new VariableInfoClosure(this.closureid, env, null);
		}
	}
	[Serializable]
	public class VarInfoClosure2 : ClosureAtom
	{
		public Flowable GetVarKind2(Environment env, Globals globals)
		{
			return ReadVarKind(env,globals);;
		}
		public Flowable ReadVarKind(Environment env, Globals globals)
		{
		Flowable result = env.lookupVariable(SymbolNames.TheInstance);
		if (result is NativeTypedExpression)
		{
			// The native variable kind is cast to long so it can be held by IntegerAtom.
			return new IntegerAtom((long)(((VBSLD.CVarInfo)((NativeTypedExpression)result).getNativeInstance()).GetVarKind()));
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}
		}
		public Flowable ApplyTypeInfoCall(Environment env, Globals globals)
		{
			// Same pattern as ApplyVarTypeCall, but the wrapper looked up is WrapVbsldVbtypeinfo.
			return env.lookupVariable(SymbolNames.WrapVbsldVbtypeinfo).apply(ReadTypeInfo(env,globals).crossCons((Flowable)Compound.nil), null, globals);;
		}
		public Flowable ReadTypeInfo(Environment env, Globals globals)
		{
		Flowable result = env.lookupVariable(SymbolNames.TheInstance);
		if (result is NativeTypedExpression)
		{
			return ImportUtils.wrapNetObject(((VBSLD.CVarInfo)((NativeTypedExpression)result).getNativeInstance()).GetTypeInfo());
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}
		}
		public Flowable GetValueWrapper(Environment env, Globals globals)
		{
			return ReadValue(env,globals);;
		}
		public Flowable ReadValue(Environment env, Globals globals)
		{
		Flowable result = env.lookupVariable(SymbolNames.TheInstance);
		if (result is NativeTypedExpression)
		{
			// The native value is handed back as a wrapped string, not as a typed value.
			return ImportUtils.wrapString(((VBSLD.CVarInfo)((NativeTypedExpression)result).getNativeInstance()).KGetValue());
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}
		}
		public Flowable GetProxyWrapper(Environment env, Globals globals)
		{
			return ReadProxy(env,globals);;
		}
		public Flowable ReadProxy(Environment env, Globals globals)
		{
		Flowable result = env.lookupVariable(SymbolNames.TheInstance);
		if (result is NativeTypedExpression)
		{
			// The native proxy result is cast to long and returned as an IntegerAtom.
			return new IntegerAtom((long)(((VBSLD.CVarInfo)((NativeTypedExpression)result).getNativeInstance())._GetProxy()));
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}
		}
		public int closureid = 0;
		public VarInfoClosure2(int cid,Environment env, Globals globals): base(env){closureid = cid;}
		/// <summary>
		/// Ids 0 to 3 map to proxy, value, type info and variable kind; all four take no arguments,
		/// and a nonempty list goes to the shared mismatch handling below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		Flowable result = null;
		Flowable innerResult = null;
		switch(closureid){
			case 3:
				if ((args == Compound.nil))
				{
					innerResult = PairFrame.nil;
					result = GetVarKind2(env.adjoin((Frame)innerResult.getHead()),globals);
				}else{
					innerResult = KStream.theEmptyStream;
				}
			break;
			case 2:
				if ((args == Compound.nil))
				{
					innerResult = PairFrame.nil;
					result = ApplyTypeInfoCall(env.adjoin((Frame)innerResult.getHead()),globals);
				}else{
					innerResult = KStream.theEmptyStream;
				}
			break;
			case 1:
				if ((args == Compound.nil))
				{
					innerResult = PairFrame.nil;
					result = GetValueWrapper(env.adjoin((Frame)innerResult.getHead()),globals);
				}else{
					innerResult = KStream.theEmptyStream;
				}
			break;
			case 0:
				if ((args == Compound.nil))
				{
					innerResult = PairFrame.nil;
					result = GetProxyWrapper(env.adjoin((Frame)innerResult.getHead()),globals);
				}else{
					innerResult = KStream.theEmptyStream;
				}
			break;
		}
		if ((innerResult == KStream.theEmptyStream))
		{
			if ((exp == SymbolNames.Callxoperator))
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if ((exp is SymbolAtom))
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(((Flowable)(exp)));
				}
			}
		}
		return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new VarInfoClosure2(this.closureid, env, null);
		}
	}
	[Serializable]
	public class VarInfoConstructor : TypeConstructor
	{
		/// <summary>
		/// Defines functor in env with a new constructor; that constructor also defines itself
		/// under TvbsldCvarinfo in the same environment.
		/// </summary>
		public static Flowable DefineVarInfo(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new VarInfoConstructor(env,globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// The IsInitialized check keeps a repeated execbody on the same environment from
			// defining the six methods again.
			if (!(env.IsInitialized()))
			{
				// The ids passed here must match the switch cases of each closure class;
				// VarInfoClosure2 takes ids 0 to 3 and VariableInfoClosure takes ids 0 and 1.
				env.defineMethod(SymbolNames.GetProxy, ((Flowable)new VarInfoClosure2(0, env, globals)));
				env.defineMethod(SymbolNames.Kgetvalue, ((Flowable)new VarInfoClosure2(1, env, globals)));
				env.defineMethod(SymbolNames.Gettypeinfo, ((Flowable)new VarInfoClosure2(2, env, globals)));
				env.defineMethod(SymbolNames.Getvarkind, ((Flowable)new VarInfoClosure2(3, env, globals)));
				env.defineMethod(SymbolNames.Kgetname, ((Flowable)new VariableInfoClosure(0, env, globals)));
				env.defineMethod(SymbolNames.Getvartype, ((Flowable)new VariableInfoClosure(1, env, globals)));
			}
		}
		/// <summary>
		/// Matches only a one-element list: (x) binds TheInstance to x, while an empty or longer
		/// list returns the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
		Frame result = PairFrame.nil;
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
		{
			result = result.addBinding(new Binding(SymbolNames.TheInstance, ((Flowable)exp.car)));
			return result;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		}
		/// <summary>
		/// The base receives VbsldCvarinfo, while the type field and the self-registration use
		/// TvbsldCvarinfo.
		/// </summary>
		public VarInfoConstructor(Environment e, Globals g) : base(SymbolNames.VbsldCvarinfo)
		{
			env = e;
			globals = g;
			type = SymbolNames.TvbsldCvarinfo;
			e.defineVariable(SymbolNames.TvbsldCvarinfo, this);
		}
	}
}

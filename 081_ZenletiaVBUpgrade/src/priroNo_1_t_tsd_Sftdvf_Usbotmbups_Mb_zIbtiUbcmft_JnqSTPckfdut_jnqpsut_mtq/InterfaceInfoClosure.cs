/*
 * Exposes four methods of a native interface-info object to the Kablok evaluator as closures, one
 * closure per method, selected by closureid. apply checks the argument list, adjoins a frame of
 * bound parameters to the closure's environment, and dispatches to the matching method. Each Read
 * method looks up TheInstance in that environment, unwraps its native instance as
 * VBSLD.CInterfaceInfo, calls the native method and wraps the result back into a Flowable. The
 * Apply variants then pass that wrapped result to a wrapper function found in the environment
 * under a symbol name.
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
	public class InterfaceInfoClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element: for (5) it returns a frame binding Mask
		/// to 5, while () or (5 6) gives the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindInterfaceArg(Compound exp, Environment env, Globals globals)
		{
		Frame result = PairFrame.nil;
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
		{
			result = result.addBinding(new Binding(SymbolNames.Mask, ((Flowable)exp.car)));
			return result;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		}
		public Flowable ComputeInvokeKindMask(Environment env, Globals globals)
		{
			return ReadInvokeKindMask(env,globals);;
		}
		public Flowable ReadInvokeKindMask(Environment env, Globals globals)
		{
		// TheInstance must hold a NativeTypedExpression; any other value throws
		// UnknownErrorException, and a native instance of another class fails the cast with
		// InvalidCastException.
		Flowable result = env.lookupVariable(SymbolNames.TheInstance);
		if (result is NativeTypedExpression)
		{
			// Mask is read from the frame that BindInterfaceArg added, unwrapped to int for the
			// native call, and the result is widened to long so it fits IntegerAtom.
			return new IntegerAtom((long)(((VBSLD.CInterfaceInfo)((NativeTypedExpression)result).getNativeInstance()).GetInvokeKindMask(ImportUtils.unWrapAsInt(env.lookupVariable(SymbolNames.Mask)))));
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}
		}
		public Flowable GetClassNameWrapper(Environment env, Globals globals)
		{
			return ReadClassName(env,globals);;
		}
		public Flowable ReadClassName(Environment env, Globals globals)
		{
		Flowable result = env.lookupVariable(SymbolNames.TheInstance);
		if (result is NativeTypedExpression)
		{
			return ImportUtils.wrapString(((VBSLD.CInterfaceInfo)((NativeTypedExpression)result).getNativeInstance()).KGetClassName());
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}
		}
		public Flowable ApplyDefaultMethodCall(Environment env, Globals globals)
		{
			// Builds a one-element argument list from the wrapped default method and applies the
			// function bound to WrapVbsldCmethodinfo to it, passing null as the call expression.
			return env.lookupVariable(SymbolNames.WrapVbsldCmethodinfo).apply(ReadDefaultMethod(env,globals).crossCons((Flowable)Compound.nil), null, globals);;
		}
		public Flowable ReadDefaultMethod(Environment env, Globals globals)
		{
		Flowable result = env.lookupVariable(SymbolNames.TheInstance);
		if (result is NativeTypedExpression)
		{
			return ImportUtils.wrapNetObject(((VBSLD.CInterfaceInfo)((NativeTypedExpression)result).getNativeInstance()).GetDefaultMethod());
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}
		}
		public Flowable ApplyParentTypeCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.WrapVbsldVbtypeinfo).apply(ReadParentType(env,globals).crossCons((Flowable)Compound.nil), null, globals);;
		}
		public Flowable ReadParentType(Environment env, Globals globals)
		{
		Flowable result = env.lookupVariable(SymbolNames.TheInstance);
		if (result is NativeTypedExpression)
		{
			return ImportUtils.wrapNetObject(((VBSLD.CInterfaceInfo)((NativeTypedExpression)result).getNativeInstance()).GetParentType());
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}
		}
		/// <summary>
		/// Picks the branch in apply: 0 parent type, 1 default method, 2 class name, 3 invoke-kind
		/// mask; any other value leaves both results null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		public InterfaceInfoClosure(int cid,Environment env, Globals globals): base(env){closureid = cid;}
		/// <summary>
		/// Cases 0 to 2 accept only an empty argument list; case 3 needs exactly one argument,
		/// which BindInterfaceArg binds.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		Flowable result = null;
		Flowable innerResult = null;
		switch(closureid){
			case 3:
				innerResult = BindInterfaceArg(args,env,globals);
				if ((innerResult != KStream.theEmptyStream))
				{
					result = ComputeInvokeKindMask(env.adjoin((Frame)innerResult.getHead()),globals);
				}
			break;
			case 2:
				if ((args == Compound.nil))
				{
					innerResult = PairFrame.nil;
					result = GetClassNameWrapper(env.adjoin((Frame)innerResult.getHead()),globals);
				}else{
					innerResult = KStream.theEmptyStream;
				}
			break;
			case 1:
				if ((args == Compound.nil))
				{
					innerResult = PairFrame.nil;
					result = ApplyDefaultMethodCall(env.adjoin((Frame)innerResult.getHead()),globals);
				}else{
					innerResult = KStream.theEmptyStream;
				}
			break;
			case 0:
				if ((args == Compound.nil))
				{
					innerResult = PairFrame.nil;
					result = ApplyParentTypeCall(env.adjoin((Frame)innerResult.getHead()),globals);
				}else{
					innerResult = KStream.theEmptyStream;
				}
			break;
		}
		// On an argument mismatch, a Callxoperator expression yields the empty stream, another
		// symbol is returned unchanged, and any other expression throws OutOfTheLanguageException.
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
		/// <summary>
		/// Keeps the same closureid but binds the copy to the given environment; globals is passed
		/// as null, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new InterfaceInfoClosure(this.closureid, env, null);
		}
	}
}

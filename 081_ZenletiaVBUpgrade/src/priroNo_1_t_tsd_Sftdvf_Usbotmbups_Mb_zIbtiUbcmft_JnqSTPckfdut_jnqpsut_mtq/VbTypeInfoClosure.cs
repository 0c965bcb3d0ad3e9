/*
 * Exposes members of native VBSLD type-info and type-library objects to an interpreter as closures
 * and type constructors. A constructor's match binds the single call argument to TheInstance, and
 * its execbody registers one method per member, each a closure tagged with a numeric id. When a
 * method is called, apply uses that id to pick a wrapper. The wrapper reads the native object from
 * TheInstance, calls the .NET member and wraps the result back into an interpreter value. Every
 * closure shares the environment it was created with, and it reads both TheInstance and Strtype
 * from there.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using kni=Zenletia.Kablok.Runtime.kni;
using Exceptions=Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
	/// <summary>
	/// Dispatches the four zero-argument vbTypeInfo members: id 0 is the proxy value, 1 the name, 2
	/// the interface name and 3 the managed name, matching the ids execbody assigns.
	/// </summary>
	[Serializable]
	public class VbTypeInfoClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply; any value outside 0..3 matches no case, so apply returns
		/// null.
		/// </summary>
		public int closureid=0;
		#region constructores
		/// <summary>
		/// The globals argument is not stored; only the id and the environment passed to the base
		/// are kept.
		/// </summary>
		public VbTypeInfoClosure(int cid,Environment env,Globals globals):base(env){
this.closureid=cid;
		}
		#endregion
		#region instanciadores
		public Flowable InvokeManagedName(Environment env,Globals globals)
		{
			return GetManagedName(env,globals);
		}
		/// <summary>
		/// Throws if TheInstance holds anything other than a native typed expression. Otherwise it
		/// casts the native instance to vbTypeInfo and wraps the returned string.
		/// </summary>
		public Flowable GetManagedName(Environment env,Globals globals)
		{
			Flowable result=env.lookupVariable(SymbolNames.TheInstance);
			if (result is NativeTypedExpression)
			{
			return kni.ImportUtils.wrapString(((VBSLD.vbTypeInfo)((NativeTypedExpression)result).getNativeInstance()).KGetManagedName());
			}
			else
			{
				throw new Exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public Flowable InvokeInterfaceName(Environment env,Globals globals)
		{
			return GetInterfaceName(env,globals);
		}
		public Flowable GetInterfaceName(Environment env,Globals globals)
		{
			Flowable result=env.lookupVariable(SymbolNames.TheInstance);
			if (result is NativeTypedExpression)
			{
			return kni.ImportUtils.wrapString(((VBSLD.vbTypeInfo)((NativeTypedExpression)result).getNativeInstance()).KGetInterfaceName());
			}
			else
			{
				throw new Exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public Flowable InvokeName(Environment env,Globals globals)
		{
			return GetName(env,globals);
		}
		public Flowable GetName(Environment env,Globals globals)
		{
			Flowable result=env.lookupVariable(SymbolNames.TheInstance);
			if (result is NativeTypedExpression)
			{
			return kni.ImportUtils.wrapString(((VBSLD.vbTypeInfo)((NativeTypedExpression)result).getNativeInstance()).KGetName());
			}
			else
			{
				throw new Exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public Flowable InvokeProxyValue(Environment env,Globals globals)
		{
			return GetProxyValue(env,globals);
		}
		public Flowable GetProxyValue(Environment env,Globals globals)
		{
			Flowable result=env.lookupVariable(SymbolNames.TheInstance);
			if (result is NativeTypedExpression)
			{
			// The proxy is converted to long so it fits an IntegerAtom, whatever its declared
			// numeric type.
			return new IntegerAtom((long)((VBSLD.vbTypeInfo)((NativeTypedExpression)result).getNativeInstance())._GetProxy());
			}
			else
			{
				throw new Exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}

		#endregion

		/// <summary>
		/// Each case accepts only an empty argument list. Any arguments set returned to the empty
		/// stream, so no member is called and control falls through to the fallback below.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable retorno=null;
			Flowable returned=null;
			switch(closureid)
			{
				case 3:
					// For a call with no arguments, the member runs in the closure's environment
					// adjoined with the head of the empty frame. TheInstance must already be
					// reachable from env for the lookup to succeed.
					if ((args==Compound.nil))
					{
						returned=PairFrame.nil;
						retorno=InvokeManagedName(env.adjoin(returned.getHead()),globals);
						}else{returned=KStream.theEmptyStream;
					}
					break;
				case 2:
					if ((args==Compound.nil))
					{
						returned=PairFrame.nil;
						retorno=InvokeInterfaceName(env.adjoin(returned.getHead()),globals);
						}else{returned=KStream.theEmptyStream;
					}
					break;
				case 1:
					if ((args==Compound.nil))
					{
						returned=PairFrame.nil;
						retorno=InvokeName(env.adjoin(returned.getHead()),globals);
						}else{returned=KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args==Compound.nil))
					{
						returned=PairFrame.nil;
						retorno=InvokeProxyValue(env.adjoin(returned.getHead()),globals);
						}else{returned=KStream.theEmptyStream;
					}
					break;
			}
			// Fallback when the arguments did not match: a call through the Callxoperator symbol
			// yields the empty stream, any other symbol is returned unchanged, and a non-symbol
			// expression raises OutOfTheLanguageException.
			if (object.ReferenceEquals(returned,KStream.theEmptyStream))
				{
			if ((object.ReferenceEquals(exp,SymbolNames.Callxoperator)))
			{
				retorno=KStream.theEmptyStream;
			}else{
			if ((exp is SymbolAtom)){
				retorno= exp;
			}else{
				throw new Exceptions.OutOfTheLanguageException(exp);
			}
			}
			}
			return retorno;
		}
		/// <summary>
		/// The copy keeps the same member id but binds to the given environment, so it reads that
		/// environment's TheInstance; globals are passed as null.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
		return new VbTypeInfoClosure(this.closureid,env,null );
		}
	}//end VbTypeInfoClosure
	/// <summary>
	/// Type constructor for vbTypeInfo values, holding the method table that instances of this type
	/// resolve against.
	/// </summary>
	[Serializable]
	public class VbTypeInfoConstructor:TypeConstructor
	{
		/// <summary>
		/// Binds the new constructor under functor. Its own constructor also binds it under the
		/// TvbsldVbtypeinfo symbol, so two names refer to one object.
		/// </summary>
		public static Flowable RegisterTypeInfo(SymbolAtom functor,Environment env,Globals globals){
			return env.defineVariable(functor,new VbTypeInfoConstructor(env,globals));
			}
		public override void execbody(Environment env,Globals globals)
		{
			// Defines the method table only when the environment is not yet initialized, so a
			// repeat run does not redefine it. Ids 0..3 of VbTypeInfoClosure must stay aligned
			// with the switch in its apply.
			if (!env.IsInitialized())
			{
			env.defineMethod(SymbolNames.GetProxy,new VbTypeInfoClosure(0,env,globals));
			env.defineMethod(SymbolNames.Kgetname,new VbTypeInfoClosure(1,env,globals));
			env.defineMethod(SymbolNames.Kgetinterfacename,new VbTypeInfoClosure(2,env,globals));
			env.defineMethod(SymbolNames.Kgetmanagedname,new VbTypeInfoClosure(3,env,globals));
			env.defineMethod(SymbolNames.Gettypekind,new TypeInfoSourceClosure(0,env,globals));
			env.defineMethod(SymbolNames.Gettypelib,new TypeInfoSourceClosure(1,env,globals));
			env.defineMethod(SymbolNames.Getmethods,new TypeInfoSourceClosure(2,env,globals));
			env.defineMethod(SymbolNames.Getdispatch,new TypeInfoSourceClosure(3,env,globals));
			env.defineMethod(SymbolNames.Getvars,new TypeInfoMembersClosure(0,env,globals));
			env.defineMethod(SymbolNames.Getaliastype,new TypeInfoMembersClosure(1,env,globals));
			env.defineMethod(SymbolNames.Kgetalias,new TypeInfoMembersClosure(2,env,globals));
			env.defineMethod(SymbolNames.Getevents,new TypeInfoMembersClosure(3,env,globals));
			env.defineMethod(SymbolNames.Getextends,new TypeInfoPropertyClosure(0,env,globals));
			env.defineMethod(SymbolNames.Isaxcontrol,new TypeInfoPropertyClosure(1,env,globals));
			}
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to TheInstance, for example (x) gives a frame
		/// with TheInstance bound to x. An empty list or a list of two or more items gives the
		/// empty stream.
		/// </summary>
		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame theMatch=PairFrame.nil;
			if((!((exp==Compound.nil)||((exp.cdr!=Compound.nil)))))
			{
				theMatch=theMatch.addBinding(new Binding(SymbolNames.TheInstance,exp.car));
				return theMatch;
			}else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Sets the type symbol and registers this instance in e under the T-prefixed name before
		/// any execbody call.
		/// </summary>
		public VbTypeInfoConstructor(Environment e,Globals g):base(SymbolNames.VbsldVbtypeinfo)
		{
			env=e;globals=g;type=SymbolNames.TvbsldVbtypeinfo;
			e.defineVariable(SymbolNames.TvbsldVbtypeinfo,this);
		}
	}
	/// <summary>
	/// Constructor for the CRuntimeClass type that matches a single instance but defines no
	/// methods.
	/// </summary>
	[Serializable]
	public class PlaceholderConstructor:TypeConstructor
	{
		public static Flowable RegisterPlaceholder(SymbolAtom functor,Environment env,Globals globals){
			return env.defineVariable(functor,new PlaceholderConstructor(env,globals));
			}
		/// <summary>
		/// The initialization check is kept, but its body is empty, so no methods are ever defined.
		/// </summary>
		public override void execbody(Environment env,Globals globals)
		{
			if (!env.IsInitialized())
			{
				}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame theMatch=PairFrame.nil;
			if((!((exp==Compound.nil)||((exp.cdr!=Compound.nil)))))
			{
				theMatch=theMatch.addBinding(new Binding(SymbolNames.TheInstance,exp.car));
				return theMatch;
			}else{
				return KStream.theEmptyStream;
			}
		}
		public PlaceholderConstructor(Environment e,Globals g):base(SymbolNames.VbsldCruntimeclass)
		{
			env=e;globals=g;type=SymbolNames.TvbsldCruntimeclass;
			e.defineVariable(SymbolNames.TvbsldCruntimeclass,this);
		}
	}
	/// <summary>
	/// Dispatches the three CTypeLibManager lookups. Each takes one string argument bound to
	/// Strtype and returns its native result wrapped through an interpreter-side wrap function.
	/// </summary>
	[Serializable]
	public class TypeLibManagerClosure:ClosureAtom
	{
		public int closureid=0;
		#region constructores
		public TypeLibManagerClosure(int cid,Environment env,Globals globals):base(env){
this.closureid=cid;
		}
		#endregion
		#region instanciadores
		/// <summary>
		/// Binds the single argument to Strtype, with the same one-item rule as the constructors'
		/// match; the other two match methods behave identically.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp,Environment env,Globals globals)
		{
			Frame theMatch=PairFrame.nil;
			if((!((exp==Compound.nil)||((exp.cdr!=Compound.nil)))))
			{
				theMatch=theMatch.addBinding(new Binding(SymbolNames.Strtype,exp.car));
				return theMatch;
			}else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs in two steps: FindGlobal2 calls the native method and wraps the .NET object, then
		/// the WrapVbsldCobject function is looked up and applied to a one-element list holding
		/// that object, with a null expression.
		/// </summary>
		public Flowable InvokeFindGlobal(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolNames.WrapVbsldCobject).apply(FindGlobal2(env,globals).crossCons(Compound.nil),null,globals);
		}
		/// <summary>
		/// Unwraps Strtype as a string before calling FindGlobal on the CTypeLibManager held in
		/// TheInstance.
		/// </summary>
		public Flowable FindGlobal2(Environment env,Globals globals)
		{
			Flowable result=env.lookupVariable(SymbolNames.TheInstance);
			if (result is NativeTypedExpression)
			{
			return kni.ImportUtils.wrapNetObject(((VBSLD.CTypeLibManager)((NativeTypedExpression)result).getNativeInstance()).FindGlobal(kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolNames.Strtype))));
			}
			else
			{
				throw new Exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public Flowable MatchLibraryName(Compound exp,Environment env,Globals globals)
		{
			Frame theMatch=PairFrame.nil;
			if((!((exp==Compound.nil)||((exp.cdr!=Compound.nil)))))
			{
				theMatch=theMatch.addBinding(new Binding(SymbolNames.Strtype,exp.car));
				return theMatch;
			}else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable InvokeSearchForVBLib(Environment env,Globals globals)
		{
			// The same two-step pattern as InvokeFindGlobal, but the result is wrapped as a type
			// library through WrapVbsldVbtypelib.
			return env.lookupVariable(SymbolNames.WrapVbsldVbtypelib).apply(SearchForVBLib2(env,globals).crossCons(Compound.nil),null,globals);
		}
		public Flowable SearchForVBLib2(Environment env,Globals globals)
		{
			Flowable result=env.lookupVariable(SymbolNames.TheInstance);
			if (result is NativeTypedExpression)
			{
			return kni.ImportUtils.wrapNetObject(((VBSLD.CTypeLibManager)((NativeTypedExpression)result).getNativeInstance()).SearchForVBLib(kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolNames.Strtype))));
			}
			else
			{
				throw new Exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}
		public Flowable MatchTypeName(Compound exp,Environment env,Globals globals)
		{
			Frame theMatch=PairFrame.nil;
			if((!((exp==Compound.nil)||((exp.cdr!=Compound.nil)))))
			{
				theMatch=theMatch.addBinding(new Binding(SymbolNames.Strtype,exp.car));
				return theMatch;
			}else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable InvokeGetFirstVBType(Environment env,Globals globals)
		{
			// The first type found for the name is wrapped through WrapVbsldVbtypeinfo, which
			// gives the vbTypeInfo form that VbTypeInfoClosure methods can then be called on.
			return env.lookupVariable(SymbolNames.WrapVbsldVbtypeinfo).apply(GetFirstVBType2(env,globals).crossCons(Compound.nil),null,globals);
		}
		public Flowable GetFirstVBType2(Environment env,Globals globals)
		{
			Flowable result=env.lookupVariable(SymbolNames.TheInstance);
			if (result is NativeTypedExpression)
			{
			return kni.ImportUtils.wrapNetObject(((VBSLD.CTypeLibManager)((NativeTypedExpression)result).getNativeInstance()).GetFirstVBType(kni.ImportUtils.unWrapAsString(env.lookupVariable(SymbolNames.Strtype))));
			}
			else
			{
				throw new Exceptions.UnknownErrorException("Calling a method to a invalid type");
			}
		}

		#endregion

		/// <summary>
		/// Unlike VbTypeInfoClosure, each case takes exactly one argument. The frame from a
		/// successful match is adjoined to env, so Strtype is visible to the called member.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable retorno=null;
			Flowable returned=null;
			switch(closureid)
			{
				case 2:
					returned=MatchSingleArgument(args,env,globals);
					if(!object.ReferenceEquals(returned,KStream.theEmptyStream))		
					{
						retorno=InvokeFindGlobal(env.adjoin(returned.getHead()),globals);
					}
					break;
				case 1:
					returned=MatchLibraryName(args,env,globals);
					if(!object.ReferenceEquals(returned,KStream.theEmptyStream))		
					{
						retorno=InvokeSearchForVBLib(env.adjoin(returned.getHead()),globals);
					}
					break;
				case 0:
					returned=MatchTypeName(args,env,globals);
					if(!object.ReferenceEquals(returned,KStream.theEmptyStream))		
					{
						retorno=InvokeGetFirstVBType(env.adjoin(returned.getHead()),globals);
					}
					break;
			}
			// A failed match follows the same fallback as VbTypeInfoClosure: the empty stream for
			// Callxoperator, the symbol itself for other symbols, and an exception for anything
			// else.
			if (object.ReferenceEquals(returned,KStream.theEmptyStream))
				{
			if ((object.ReferenceEquals(exp,SymbolNames.Callxoperator)))
			{
				retorno=KStream.theEmptyStream;
			}else{
			if ((exp is SymbolAtom)){
				retorno= exp;
			}else{
				throw new Exceptions.OutOfTheLanguageException(exp);
			}
			}
			}
			return retorno;
		}
		public override ClosureAtom getcopy(Environment env)
		{
		return new TypeLibManagerClosure(this.closureid,env,null );
		}
	}//end TypeLibManagerClosure
	/// <summary>
	/// Type constructor for CTypeLibManager instances, with the same single-argument match and dual
	/// registration as VbTypeInfoConstructor.
	/// </summary>
	[Serializable]
	public class TypeLibConstructor:TypeConstructor
	{
		public static Flowable RegisterTypeLib(SymbolAtom functor,Environment env,Globals globals){
			return env.defineVariable(functor,new TypeLibConstructor(env,globals));
			}
		public override void execbody(Environment env,Globals globals)
		{
			if (!env.IsInitialized())
			{
			// Ids 0, 1 and 2 must match the cases in TypeLibManagerClosure.apply: GetFirstVBType,
			// SearchForVBLib and FindGlobal.
			env.defineMethod(SymbolNames.Getfirstvbtype,new TypeLibManagerClosure(0,env,globals));
			env.defineMethod(SymbolNames.Searchforvblib,new TypeLibManagerClosure(1,env,globals));
			env.defineMethod(SymbolNames.Findglobal,new TypeLibManagerClosure(2,env,globals));
			}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame theMatch=PairFrame.nil;
			if((!((exp==Compound.nil)||((exp.cdr!=Compound.nil)))))
			{
				theMatch=theMatch.addBinding(new Binding(SymbolNames.TheInstance,exp.car));
				return theMatch;
			}else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Registers this constructor in e under the TvbsldCtypelibmanager symbol, in addition to
		/// any name RegisterTypeLib binds.
		/// </summary>
		public TypeLibConstructor(Environment e,Globals g):base(SymbolNames.VbsldCtypelibmanager)
		{
			env=e;globals=g;type=SymbolNames.TvbsldCtypelibmanager;
			e.defineVariable(SymbolNames.TvbsldCtypelibmanager,this);
		}
	}
}

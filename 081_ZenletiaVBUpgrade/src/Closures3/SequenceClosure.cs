/*
 * Provides the method bodies for an interface-info type: a type constructor registers named
 * methods, and closures each forward one call to a function looked up in the environment. Each
 * closure picks its behaviour from the integer id given at construction. apply matches the
 * argument list against that id's pattern (no arguments, or exactly one), adjoins the resulting
 * frame to the captured environment, and applies the looked-up function to a list headed by the
 * value of PThis, followed by the single argument if there is one. A failed match returns the
 * empty stream for CallXOperator and the expression itself for any other symbol, and throws
 * OutOfTheLanguageException otherwise.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures3
{
	/// <summary>
	/// Four forwarders for lookup-style methods. Ids 1, 2 and 3 take exactly one argument, and id 0
	/// takes none.
	/// </summary>
	[System.Serializable]
	public class SequenceClosure : ClosureAtom
	{
		/// <summary>
		/// Matches a one-element argument list and binds Name to its element in a fresh frame; for
		/// args (x) the frame holds Name = x. The empty list or two or more elements yield
		/// KStream.theEmptyStream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
		{
			Frame newenv = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
				newenv = newenv.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
				return newenv;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies the function bound to CinterfaceInfoFindPropertyPutRef to (PThis-value
		/// Name-value), with null as the expression. Both variables must resolve in env, so this
		/// runs only after the frame from BindHeadArgument has been adjoined.
		/// </summary>
		public Flowable ApplyToBoundPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoFindPropertyPutRef).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same one-argument match as BindHeadArgument, binding Name; apply uses it for id 2 before
		/// ApplyToBoundCopy.
		/// </summary>
		public Flowable BindHeadArgumentCopy(Compound exp, Environment env, Globals globals)
		{
			Frame newenv = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
				newenv = newenv.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
				return newenv;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Like ApplyToBoundPair, but forwards (PThis-value Name-value) to the function bound to
		/// CinterfaceInfoFindPropertyPut.
		/// </summary>
		public Flowable ApplyToBoundCopy(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoFindPropertyPut).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds StrMethodName rather than Name, so it must pair with ApplyToSecondPair, which
		/// reads that symbol.
		/// </summary>
		public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame newenv = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
				newenv = newenv.addBinding(new Binding(SymbolCatalog.StrMethodName, (Flowable)exp.car));
				return newenv;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards (PThis-value StrMethodName-value) to the function bound to
		/// CinterfaceInfoFindMethod.
		/// </summary>
		public Flowable ApplyToSecondPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoFindMethod).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.StrMethodName).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Needs no bound argument: the forwarded list is just (PThis-value), sent to the
		/// CinterfaceInfoGetOriginalClassName function.
		/// </summary>
		public Flowable ApplyEmptyArguments(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetOriginalClassName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Selects which match-and-forward pair apply runs; it is set by the constructor and
		/// carried over by getcopy. Ids outside 0 to 3 match no case, so bindings and result both
		/// stay null and apply returns null without reaching the fallback.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only the environment goes to the base class.
		/// </summary>
		public SequenceClosure(int cid, Environment env, Globals globals) : base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid. For id 3 and args (x), BindHeadArgument yields a frame with
		/// Name = x, which is adjoined to the captured env, and the FindPropertyPutRef function
		/// then receives (this x).
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch(closureid){
				case 3:
					bindings = BindHeadArgument(args, env, globals);
					// A failed match is detected by reference comparison against the shared
					// empty-stream instance.
					if(bindings!=KStream.theEmptyStream){
						result = ApplyToBoundPair(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case 2:
					bindings = BindHeadArgumentCopy(args, env, globals);
					if(bindings!=KStream.theEmptyStream){
						result = ApplyToBoundCopy(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case 1:
					bindings = BindSecondArgument(args, env, globals);
					if(bindings!=KStream.theEmptyStream){
						result = ApplyToSecondPair(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case 0:
					// The nullary case has no argument to bind, so PairFrame.nil is used as the
					// binding frame; any non-empty args makes the match fail.
					if(args==Compound.nil){
						bindings = PairFrame.nil;
						result = ApplyEmptyArguments(env.adjoin((Frame)bindings.getHead()), globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
			}
			// On a failed match, a call through CallXOperator yields the empty stream. Any other
			// symbol expression is returned unchanged, and anything else raises
			// OutOfTheLanguageException carrying exp.
			if(bindings==KStream.theEmptyStream){
				if(exp==SymbolCatalog.CallXOperator){
					result = KStream.theEmptyStream;
				}else if(exp is SymbolAtom){
					result = exp;
				}else{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Builds a new closure with the same id over the given environment; passing null globals
		/// has no effect because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SequenceClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Same dispatch scheme as SequenceClosure. Ids 0, 2 and 3 accept only an empty argument list,
	/// and id 1 takes one argument bound to LetterN.
	/// </summary>
	[System.Serializable]
	public class PairClosure : ClosureAtom
	{
		public Flowable ApplyNullaryFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetClassName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable ApplyNullarySecond(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoKgetClassName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds LetterN to the single argument. For args (5), the frame holds LetterN = 5, and
		/// ApplyToBoundSecond forwards (this 5).
		/// </summary>
		public Flowable BindSecondHead(Compound exp, Environment env, Globals globals)
		{
			Frame newenv = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
				newenv = newenv.addBinding(new Binding(SymbolCatalog.LetterN, (Flowable)exp.car));
				return newenv;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards (PThis-value LetterN-value) to the function bound to CinterfaceInfoGetMethod.
		/// </summary>
		public Flowable ApplyToBoundSecond(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetMethod).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.LetterN).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable ApplyNullaryThird(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetNumMethods).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
		}
		
		public int closureid = 0;
		
		public PairClosure(int cid, Environment env, Globals globals) : base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Id 3 reaches the CinterfaceInfoGetClassName function, id 2 KgetClassName, id 1 GetMethod
		/// and id 0 GetNumMethods, in line with the registrations in
		/// ProcedureTypeConstructor2.execbody. A wrong argument count goes to the same
		/// symbol-or-throw fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch(closureid){
				case 3:
					if(args==Compound.nil){
						bindings = PairFrame.nil;
						result = ApplyNullaryFirst(env.adjoin((Frame)bindings.getHead()), globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
				case 2:
					if(args==Compound.nil){
						bindings = PairFrame.nil;
						result = ApplyNullarySecond(env.adjoin((Frame)bindings.getHead()), globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
				case 1:
					bindings = BindSecondHead(args, env, globals);
					if(bindings!=KStream.theEmptyStream){
						result = ApplyToBoundSecond(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case 0:
					if(args==Compound.nil){
						bindings = PairFrame.nil;
						result = ApplyNullaryThird(env.adjoin((Frame)bindings.getHead()), globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
			}
			if(bindings==KStream.theEmptyStream){
				if(exp==SymbolCatalog.CallXOperator){
					result = KStream.theEmptyStream;
				}else if(exp is SymbolAtom){
					result = exp;
				}else{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Keeps the id and swaps the environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor created with CastToCinterfaceInfo. Its execbody attaches the method table,
	/// and constructing one also defines CinterfaceInfo in the supplied environment.
	/// </summary>
	[System.Serializable]
	public class ProcedureTypeConstructor2 : TypeConstructor
	{
		/// <summary>
		/// Creates a constructor over env and binds it to functor. Because the constructor itself
		/// defines CinterfaceInfo, env then holds both names bound to the same instance.
		/// </summary>
		public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ProcedureTypeConstructor2(env, globals));
		}
		
		/// <summary>
		/// Registers twelve methods on env, each name tied to a closure class and id. The block
		/// runs only while env reports it is not initialized.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.GetNumMethods, new PairClosure(0,env,globals));
				env.defineMethod(SymbolCatalog.GetMethod, new PairClosure(1,env,globals));
				env.defineMethod(SymbolCatalog.KgetClassName, new PairClosure(2,env,globals));
				env.defineMethod(SymbolCatalog.GetClassName, new PairClosure(3,env,globals));
				env.defineMethod(SymbolCatalog.GetOriginalClassName, new SequenceClosure(0,env,globals));
				env.defineMethod(SymbolCatalog.FindMethod, new SequenceClosure(1,env,globals));
				env.defineMethod(SymbolCatalog.FindPropertyPut, new SequenceClosure(2,env,globals));
				env.defineMethod(SymbolCatalog.FindPropertyPutRef, new SequenceClosure(3,env,globals));
				// SequenceClosureAtom instances are registered with ids 0 to 3 in the same pattern
				// as the closures above.
				env.defineMethod(SymbolCatalog.GetDefaultMethod, new SequenceClosureAtom(0,env,globals));
				env.defineMethod(SymbolCatalog.GetTypeInfo, new SequenceClosureAtom(1,env,globals));
				env.defineMethod(SymbolCatalog.GetInvokeKindMask, new SequenceClosureAtom(2,env,globals));
				env.defineMethod(SymbolCatalog.GetParentType, new SequenceClosureAtom(3,env,globals));
			}
			return;
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to PThis, the symbol every forwarding closure
		/// in this file looks up. Zero or several arguments return theEmptyStream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame newenv = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
				newenv = newenv.addBinding(new Binding(SymbolCatalog.PThis, (Flowable)exp.car));
				return newenv;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The base receives CastToCinterfaceInfo, while type is set to CinterfaceInfo.
		/// </summary>
		public ProcedureTypeConstructor2(Environment e, Globals g) : base(SymbolCatalog.CastToCinterfaceInfo)
		{
			this.env=e;
			this.globals=g;
			this.type = SymbolCatalog.CinterfaceInfo;
			// Each construction defines CinterfaceInfo in e to the new instance.
			e.defineVariable(SymbolCatalog.CinterfaceInfo, this);
		}
	}
	
	/// <summary>
	/// Two nullary forwarders for parameter-info queries. Id 1 calls the
	/// CmethodParamInfoIsParamArray function and id 0 the CmethodParamInfoIsByRef function, each
	/// with (PThis-value).
	/// </summary>
	[System.Serializable]
	public class NullaryClosure : ClosureAtom
	{
		public Flowable ApplyNullaryFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodParamInfoIsParamArray).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable ApplyNullarySecond(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodParamInfoIsByRef).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
		}
		
		public int closureid = 0;
		
		public NullaryClosure(int cid, Environment env, Globals globals) : base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Only ids 0 and 1 have cases; any other id returns null. A non-empty argument list takes
		/// the fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch(closureid){
				case 1:
					if(args==Compound.nil){
						bindings = PairFrame.nil;
						result = ApplyNullaryFirst(env.adjoin((Frame)bindings.getHead()), globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
				case 0:
					if(args==Compound.nil){
						bindings = PairFrame.nil;
						result = ApplyNullarySecond(env.adjoin((Frame)bindings.getHead()), globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
			}
			if(bindings==KStream.theEmptyStream){
				if(exp==SymbolCatalog.CallXOperator){
					result = KStream.theEmptyStream;
				}else if(exp is SymbolAtom){
					result = exp;
				}else{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new NullaryClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Four nullary forwarders for parameter-info queries. Ids 3 down to 0 map to KgetDefaultValue,
	/// HasDefaultValue, IsPtrParam and IsOutParam under the CmethodParamInfo prefix.
	/// </summary>
	[System.Serializable]
	public class DispatchClosure : ClosureAtom
	{
		public Flowable ApplyNullaryFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodParamInfoKgetDefaultValue).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable ApplyNullarySecond(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodParamInfoHasDefaultValue).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable ApplyNullaryThird(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodParamInfoIsPtrParam).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable ApplyNullaryFourth(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodParamInfoIsOutParam).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
		}
		
		public int closureid = 0;
		
		public DispatchClosure(int cid, Environment env, Globals globals) : base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Every case requires an empty argument list. For id 2 and args nil, PairFrame.nil is
		/// adjoined and the HasDefaultValue function receives (this).
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch(closureid){
				case 3:
					if(args==Compound.nil){
						bindings = PairFrame.nil;
						result = ApplyNullaryFirst(env.adjoin((Frame)bindings.getHead()), globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
				case 2:
					if(args==Compound.nil){
						bindings = PairFrame.nil;
						result = ApplyNullarySecond(env.adjoin((Frame)bindings.getHead()), globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
				case 1:
					if(args==Compound.nil){
						bindings = PairFrame.nil;
						result = ApplyNullaryThird(env.adjoin((Frame)bindings.getHead()), globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
				case 0:
					if(args==Compound.nil){
						bindings = PairFrame.nil;
						result = ApplyNullaryFourth(env.adjoin((Frame)bindings.getHead()), globals);
					}else{
						bindings = KStream.theEmptyStream;
					}
					break;
			}
			if(bindings==KStream.theEmptyStream){
				if(exp==SymbolCatalog.CallXOperator){
					result = KStream.theEmptyStream;
				}else if(exp is SymbolAtom){
					result = exp;
				}else{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Keeps the id and swaps the environment, as in the other closure classes.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new DispatchClosure(this.closureid, env, null);
		}
	}
}

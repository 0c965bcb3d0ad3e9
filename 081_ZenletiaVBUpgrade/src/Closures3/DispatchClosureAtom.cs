/*
 * Defines closures that forward accessor calls to procedures looked up by name in the environment,
 * and the type constructor that installs them as methods. DefinitionTypeConstructor binds itself
 * under a functor and under CmethodInfo. Its match binds a sole argument to PThis, and its first
 * execbody registers BindingClosureAtom and DispatchClosureAtom instances with ids 0 to 3 each,
 * plus ValueClosure ids 0 to 2. Each closure's apply switches on closureid, matches the argument
 * list, evaluates in the environment extended with the matched frame, and calls a looked-up
 * procedure whose first argument is the value of PThis. A failed match reaches a shared tail that
 * returns the empty stream for CallXOperator, returns a SymbolAtom unchanged, and otherwise
 * throws; SequenceClosureAtom uses the same scheme but is not registered by execbody.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures3
{
	/// <summary>
	/// Serves four zero-argument methods; execbody maps id 0 to GetInvokeKind, 1 to KgetRename, 2
	/// to IsExtender and 3 to IsDefault.
	/// </summary>
	[Serializable()]
	public class DispatchClosureAtom : ClosureAtom
	{
		/// <summary>
		/// Looks up the procedure bound to CmethodInfoIsDefault and applies it to the one-element
		/// list holding PThis, with a null expression. The three methods below differ only in the
		/// procedure name they look up.
		/// </summary>
		public Flowable EvaluatePrimaryProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodInfoIsDefault).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		public Flowable EvaluateSecondaryProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodInfoIsExtender).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		public Flowable EvaluateTertiaryProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodInfoKgetRename).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		public Flowable EvaluateQuaternaryProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodInfoGetInvokeKind).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Selects the branch in apply; it is fixed at construction and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		public DispatchClosureAtom(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// free_flowable records the match outcome: PairFrame.nil on success, theEmptyStream on
		/// failure. An id outside 0 to 3 leaves it null, which is not theEmptyStream, so apply then
		/// returns null without calling anything.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result_flowable = null;
			Flowable free_flowable = null;
			bool predicateResult_boolean;
			switch (closureid) {
				
				case  3 : 
					// Accepts only an empty argument list; any argument makes the match fail.
					predicateResult_boolean = args != Compound.nil;
					
					if (!predicateResult_boolean) {
						
						free_flowable = PairFrame.nil;
						// The empty frame is adjoined so the procedure runs in a fresh scope, the
						// same way the one-argument cases adjoin their binding frame.
						result_flowable = EvaluatePrimaryProcedure(env.adjoin(free_flowable.getHead()), globals);
						
					} else {
						free_flowable = KStream.theEmptyStream;
						
					}
					
					break;
				
				case  2 : 
					predicateResult_boolean = args != Compound.nil;
					
					if (!predicateResult_boolean) {
						
						free_flowable = PairFrame.nil;
						result_flowable = EvaluateSecondaryProcedure(env.adjoin(free_flowable.getHead()), globals);
						
					} else {
						free_flowable = KStream.theEmptyStream;
						
					}
					
					break;
				
				case  1 : 
					predicateResult_boolean = args != Compound.nil;
					
					if (!predicateResult_boolean) {
						
						free_flowable = PairFrame.nil;
						result_flowable = EvaluateTertiaryProcedure(env.adjoin(free_flowable.getHead()), globals);
						
					} else {
						free_flowable = KStream.theEmptyStream;
						
					}
					
					break;
				
				case  0 : 
					predicateResult_boolean = args != Compound.nil;
					
					if (!predicateResult_boolean) {
						
						free_flowable = PairFrame.nil;
						result_flowable = EvaluateQuaternaryProcedure(env.adjoin(free_flowable.getHead()), globals);
						
					} else {
						free_flowable = KStream.theEmptyStream;
						
					}
					
					break;
					
			}
			// Only a failed match enters this block; a successful one returns the procedure's
			// result unchanged.
			predicateResult_boolean = free_flowable != KStream.theEmptyStream;
			
			if (!predicateResult_boolean) {
				// For CallXOperator a failed match yields theEmptyStream instead of an error.
				predicateResult_boolean = exp != SymbolCatalog.CallXOperator;
				
				if (!predicateResult_boolean) {
					
					result_flowable = KStream.theEmptyStream;
					
				} else {
					// Any other SymbolAtom is returned as the result itself; every other exp
					// throws OutOfTheLanguageException carrying that exp.
					predicateResult_boolean = !(exp is SymbolAtom);
					
					if (!predicateResult_boolean) {
						
						result_flowable = exp;
						
					} else {
						throw(new OutOfTheLanguageException(exp));
						
					}
					
				}
				
			}
			return result_flowable;
			
		}
		
		
		/// <summary>
		/// The copy keeps closureid but binds the new environment. The constructor passes only env
		/// to the base and never stores globals, so passing null loses nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return (new DispatchClosureAtom(closureid, env, null));
			
		}
		
	}
	
	/// <summary>
	/// Serves the accessor methods; execbody maps id 0 to KgetName, 1 to GetParam, 2 to
	/// GetNumParams and 3 to GetRetType. Only id 1 takes an argument.
	/// </summary>
	[Serializable()]
	public class BindingClosureAtom : ClosureAtom
	{
		public Flowable ApplyFirstProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodInfoGetRetType).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		public Flowable ApplySecondProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodInfoGetNumParams).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element. For (x) it returns a frame binding
		/// IParam to x; for () or (x y) it returns theEmptyStream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame_1 = PairFrame.nil;
		
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				frame_1 = frame_1.addBinding(new Binding(SymbolCatalog.IParam, (Flowable)(exp.car)));
				
			} else {
				return KStream.theEmptyStream;
				
			}
			return frame_1;
			
		}
		/// <summary>
		/// Must run in an environment where IParam is bound, which apply ensures by adjoining the
		/// frame from BindSingleArgument. It calls CmethodInfoGetParam with the list (PThis,
		/// IParam).
		/// </summary>
		public Flowable ApplyWithBoundArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodInfoGetParam).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.IParam).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable ApplyThirdProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CmethodInfoKgetName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		public int closureid = 0;
		
		public BindingClosureAtom(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result_flowable = null;
			Flowable free_flowable = null;
			bool predicateResult_boolean;
			switch (closureid) {
				
				case  3 : 
					predicateResult_boolean = args != Compound.nil;
					
					if (!predicateResult_boolean) {
						
						free_flowable = PairFrame.nil;
						result_flowable = ApplyFirstProcedure(env.adjoin(free_flowable.getHead()), globals);
						
					} else {
						free_flowable = KStream.theEmptyStream;
						
					}
					
					break;
				
				case  2 : 
					predicateResult_boolean = args != Compound.nil;
					
					if (!predicateResult_boolean) {
						
						free_flowable = PairFrame.nil;
						result_flowable = ApplySecondProcedure(env.adjoin(free_flowable.getHead()), globals);
						
					} else {
						free_flowable = KStream.theEmptyStream;
						
					}
					
					break;
				
				case  1 : 
					// The result of BindSingleArgument serves as both the match flag and the
					// frame, so a wrong arity reaches the shared failure tail below.
					free_flowable = BindSingleArgument(args, env, globals);
					predicateResult_boolean = free_flowable == KStream.theEmptyStream;
					
					if (!predicateResult_boolean) {
						
						result_flowable = ApplyWithBoundArgument(env.adjoin(free_flowable.getHead()), globals);
						
					}
					break;
				
				case  0 : 
					predicateResult_boolean = args != Compound.nil;
					
					if (!predicateResult_boolean) {
						
						free_flowable = PairFrame.nil;
						result_flowable = ApplyThirdProcedure(env.adjoin(free_flowable.getHead()), globals);
						
					} else {
						free_flowable = KStream.theEmptyStream;
						
					}
					
					break;
					
			}
			// Same failure handling as DispatchClosureAtom: the empty stream for CallXOperator, a
			// SymbolAtom returned as is, and an exception for anything else.
			predicateResult_boolean = free_flowable != KStream.theEmptyStream;
			
			if (!predicateResult_boolean) {
				predicateResult_boolean = exp != SymbolCatalog.CallXOperator;
				
				if (!predicateResult_boolean) {
					
					result_flowable = KStream.theEmptyStream;
					
				} else {
					predicateResult_boolean = !(exp is SymbolAtom);
					
					if (!predicateResult_boolean) {
						
						result_flowable = exp;
						
					} else {
						throw(new OutOfTheLanguageException(exp));
						
					}
					
				}
				
			}
			return result_flowable;
			
		}
		
		
		public override ClosureAtom getcopy(Environment env) {
			return (new BindingClosureAtom(closureid, env, null));
			
		}
		
	}
	
	/// <summary>
	/// Constructs the CmethodInfo type; its instances get their methods from execbody and their
	/// PThis binding from match.
	/// </summary>
	[Serializable()]
	public class DefinitionTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// The new instance ends up under two names: functor here, and CmethodInfo through the
		/// constructor.
		/// </summary>
		public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, (Flowable)(new DefinitionTypeConstructor(env, globals)));
			
		}
		
		
		public override void execbody(Environment env, Globals globals) {
			bool predicateResult_boolean;
			
			// The guard makes method registration run only for an environment that is not yet
			// initialized, so repeated execbody calls do not redefine the methods.
			predicateResult_boolean = !env.IsInitialized();
			
			if (predicateResult_boolean) {
				
				// Each method gets its own closure over env, so lookups of PThis and of the
				// forwarded procedures resolve through this environment.
				env.defineMethod(SymbolCatalog.KgetName, (Flowable)(new BindingClosureAtom(0, env, globals)));
				env.defineMethod(SymbolCatalog.GetParam, (Flowable)(new BindingClosureAtom(1, env, globals)));
				env.defineMethod(SymbolCatalog.GetNumParams, (Flowable)(new BindingClosureAtom(2, env, globals)));
				env.defineMethod(SymbolCatalog.GetRetType, (Flowable)(new BindingClosureAtom(3, env, globals)));
				env.defineMethod(SymbolCatalog.GetInvokeKind, (Flowable)(new DispatchClosureAtom(0, env, globals)));
				env.defineMethod(SymbolCatalog.KgetRename, (Flowable)(new DispatchClosureAtom(1, env, globals)));
				env.defineMethod(SymbolCatalog.IsExtender, (Flowable)(new DispatchClosureAtom(2, env, globals)));
				env.defineMethod(SymbolCatalog.IsDefault, (Flowable)(new DispatchClosureAtom(3, env, globals)));
				// ValueClosure ids 0 to 2 handle IsStringTyped, GetInterfaceInfo and GetId.
				env.defineMethod(SymbolCatalog.IsStringTyped, (Flowable)(new ValueClosure(0, env, globals)));
				env.defineMethod(SymbolCatalog.GetInterfaceInfo, (Flowable)(new ValueClosure(1, env, globals)));
				env.defineMethod(SymbolCatalog.GetId, (Flowable)(new ValueClosure(2, env, globals)));
				
			}
		}
		
		
		/// <summary>
		/// Uses the same exactly-one-argument rule as BindSingleArgument, but binds PThis, which is
		/// the value every closure here passes first to its forwarded procedure.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame frame_1 = PairFrame.nil;
		
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				frame_1 = frame_1.addBinding(new Binding(SymbolCatalog.PThis, (Flowable)(exp.car)));
				
			} else {
				return KStream.theEmptyStream;
				
			}
			return frame_1;
			
		}
		
		
		/// <summary>
		/// CastToCmethodInfo is passed to the base, and type is set to CmethodInfo.
		/// </summary>
		public DefinitionTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.CastToCmethodInfo) {
			env = e;
			globals = g;
			type = SymbolCatalog.CmethodInfo;
			// The constructor itself registers the instance under CmethodInfo in e, so every
			// construction rebinds that name to the newest instance.
			e.defineVariable(SymbolCatalog.CmethodInfo, (Flowable)this);
			
		}
		
	}
	
	/// <summary>
	/// Forwards to CinterfaceInfo procedures: id 3 calls GetParentType, 2 calls GetInvokeKindMask,
	/// 1 calls GetTypeInfo and 0 calls GetDefaultMethod. Only id 2 takes an argument.
	/// </summary>
	[Serializable()]
	public class SequenceClosureAtom : ClosureAtom
	{
		public Flowable ApplyOpeningProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetParentType).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Requires exactly one argument and binds it to Disp; any other arity returns
		/// theEmptyStream.
		/// </summary>
		public Flowable BindArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame_1 = PairFrame.nil;
		
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				frame_1 = frame_1.addBinding(new Binding(SymbolCatalog.Disp, (Flowable)(exp.car)));
				
			} else {
				return KStream.theEmptyStream;
				
			}
			return frame_1;
			
		}
		/// <summary>
		/// Relies on Disp being bound by the adjoined frame and passes the list (PThis, Disp) to
		/// CinterfaceInfoGetInvokeKindMask.
		/// </summary>
		public Flowable ApplyWithBoundFrame(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetInvokeKindMask).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Disp).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable ApplyFourthProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetTypeInfo).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		public Flowable ApplyFifthProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetDefaultMethod).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		public int closureid = 0;
		
		public SequenceClosureAtom(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result_flowable = null;
			Flowable free_flowable = null;
			bool predicateResult_boolean;
			switch (closureid) {
				
				case  3 : 
					predicateResult_boolean = args != Compound.nil;
					
					if (!predicateResult_boolean) {
						
						free_flowable = PairFrame.nil;
						result_flowable = ApplyOpeningProcedure(env.adjoin(free_flowable.getHead()), globals);
						
					} else {
						free_flowable = KStream.theEmptyStream;
						
					}
					
					break;
				
				case  2 : 
					// A wrong arity here sends control to the shared failure tail, the same as
					// passing arguments to the zero-argument ids.
					free_flowable = BindArgumentFrame(args, env, globals);
					predicateResult_boolean = free_flowable == KStream.theEmptyStream;
					
					if (!predicateResult_boolean) {
						
						result_flowable = ApplyWithBoundFrame(env.adjoin(free_flowable.getHead()), globals);
						
					}
					break;
				
				case  1 : 
					predicateResult_boolean = args != Compound.nil;
					
					if (!predicateResult_boolean) {
						
						free_flowable = PairFrame.nil;
						result_flowable = ApplyFourthProcedure(env.adjoin(free_flowable.getHead()), globals);
						
					} else {
						free_flowable = KStream.theEmptyStream;
						
					}
					
					break;
				
				case  0 : 
					predicateResult_boolean = args != Compound.nil;
					
					if (!predicateResult_boolean) {
						
						free_flowable = PairFrame.nil;
						result_flowable = ApplyFifthProcedure(env.adjoin(free_flowable.getHead()), globals);
						
					} else {
						free_flowable = KStream.theEmptyStream;
						
					}
					
					break;
					
			}
			predicateResult_boolean = free_flowable != KStream.theEmptyStream;
			
			if (!predicateResult_boolean) {
				predicateResult_boolean = exp != SymbolCatalog.CallXOperator;
				
				if (!predicateResult_boolean) {
					
					result_flowable = KStream.theEmptyStream;
					
				} else {
					predicateResult_boolean = !(exp is SymbolAtom);
					
					if (!predicateResult_boolean) {
						
						result_flowable = exp;
						
					} else {
						throw(new OutOfTheLanguageException(exp));
						
					}
					
				}
				
			}
			return result_flowable;
			
		}
		
		
		/// <summary>
		/// Rebinds the closure to env with the same closureid; globals are not kept by the
		/// constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return (new SequenceClosureAtom(closureid, env, null));
			
		}
		
	}
	
}

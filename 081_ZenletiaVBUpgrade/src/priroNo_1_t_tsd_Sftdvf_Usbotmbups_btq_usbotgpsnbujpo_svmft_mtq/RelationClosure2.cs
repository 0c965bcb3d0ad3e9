/*
 * Two closure classes behave as four fixed stages each, with the stage chosen by an integer id. A
 * call first checks that it has at most one argument and binds that argument to XSymbol in a new
 * frame. It then sends a log entry through the EwiLog procedure, naming that stage's constant.
 * Finally it applies the IdKeyword procedure to a call form for the constant, and that form is
 * built once and cached in MigrationConstants. A call with too many arguments falls back on the
 * `exp` operand, and the copy method keeps the id while changing the environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;

using Zenletia.Kablok.Runtime.evaluator;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	#region GLOBALSPECIAL
	
	#region RelationClosure2
	/// <summary>
	/// Closure whose behaviour is picked by closureid (0 to 3). Each stage is a BindHeadArg method
	/// and an ExpandAndApply method, and apply chains the two, passing the frame from the first
	/// into the environment for the second.
	/// </summary>
	[System.Serializable]
	public class RelationClosure2:ClosureAtom{
		//Map locals
		public Flowable BindHeadArgStage3(Compound exp,Environment env,Globals globals){
			Frame f=PairFrame.nil;
			// Compound.nil is also accepted, and then XSymbol is bound to whatever exp.car yields
			// on it.
			if(exp==Compound.nil||exp.cdr==Compound.nil){
				f=f.addBinding(new Binding(SymbolCatalog.XSymbol,((Flowable)exp.car)));
				return f;
			}else{
				// The empty stream is the failure signal, and apply compares against it by
				// reference.
				return KStream.theEmptyStream;
			}
		}
		
		//Map Terms
		public Flowable ExpandAndApplyStage3(Environment env,Globals globals){
			// Runs the EwiLog procedure on the list (UndeclaredConstantLog value,
			// Stage3ConstantName, ConstantLogDetail), and forceAllSolutions makes the log run
			// before anything is returned. It then applies the IdKeyword procedure to the call
			// form for Stage3ConstantName with no arguments. That form is built on first use and
			// stored back into MigrationConstants, so every later call and every instance reuses
			// the same Compound.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.Stage3ConstantName).crossCons((MigrationConstants.ConstantLogDetail).crossCons(Compound.nil))),null,globals).forceAllSolutions();return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.Stage3ConstantCall==null?MigrationConstants.Stage3ConstantCall=new Compound(MigrationConstants.Stage3ConstantName,Compound.nil):MigrationConstants.Stage3ConstantCall),null,globals);}
		public Flowable BindHeadArgStage2(Compound exp,Environment env,Globals globals){
			Frame f=PairFrame.nil;
			if(exp==Compound.nil||exp.cdr==Compound.nil){
				f=f.addBinding(new Binding(SymbolCatalog.XSymbol,((Flowable)exp.car)));
				return f;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		//Map Terms
		public Flowable ExpandAndApplyStage2(Environment env,Globals globals){
			// Same steps as stage 3, with the Stage2 name and the Stage2 cached call.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.Stage2ConstantName).crossCons((MigrationConstants.ConstantLogDetail).crossCons(Compound.nil))),null,globals).forceAllSolutions();return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.Stage2ConstantCall==null?MigrationConstants.Stage2ConstantCall=new Compound(MigrationConstants.Stage2ConstantName,Compound.nil):MigrationConstants.Stage2ConstantCall),null,globals);}
		public Flowable BindHeadArgStage1(Compound exp,Environment env,Globals globals){
			Frame f=PairFrame.nil;
			if(exp==Compound.nil||exp.cdr==Compound.nil){
				f=f.addBinding(new Binding(SymbolCatalog.XSymbol,((Flowable)exp.car)));
				return f;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		//Map Terms
		public Flowable ExpandAndApplyStage1(Environment env,Globals globals){
			// Same steps as stage 3, with the Stage1 name and the Stage1 cached call.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.Stage1ConstantName).crossCons((MigrationConstants.ConstantLogDetail).crossCons(Compound.nil))),null,globals).forceAllSolutions();return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.Stage1ConstantCall==null?MigrationConstants.Stage1ConstantCall=new Compound(MigrationConstants.Stage1ConstantName,Compound.nil):MigrationConstants.Stage1ConstantCall),null,globals);}
		public Flowable BindHeadArgStage0(Compound exp,Environment env,Globals globals){
			Frame f=PairFrame.nil;
			if(exp==Compound.nil||exp.cdr==Compound.nil){
				f=f.addBinding(new Binding(SymbolCatalog.XSymbol,((Flowable)exp.car)));
				return f;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		//Map Terms
		public Flowable ExpandAndApplyStage0(Environment env,Globals globals){
			// Same steps as stage 3, with the Stage0 name and the Stage0 cached call.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.Stage0ConstantName).crossCons((MigrationConstants.ConstantLogDetail).crossCons(Compound.nil))),null,globals).forceAllSolutions();return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.Stage0ConstantCall==null?MigrationConstants.Stage0ConstantCall=new Compound(MigrationConstants.Stage0ConstantName,Compound.nil):MigrationConstants.Stage0ConstantCall),null,globals);}
		
		/// <summary>
		/// Selects the stage in apply, and getcopy carries it over to copies.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// The globals argument is not kept, and only env goes to the base class.
		/// </summary>
		public RelationClosure2(int cid,Environment env,Globals globals):base(env)
		
		{
		closureid=cid;
		
		}
		
		/// <summary>
		/// Binds the arguments for the selected stage and then runs that stage in the closure
		/// environment extended by the new frame. If binding fails, `exp` decides the result. With
		/// an id outside 0 to 3, no case matches, argsV stays null, and null is returned.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals){
			Flowable retV=null;
			Flowable argsV=null;
			switch(closureid){
				case 3:
				argsV=BindHeadArgStage3(args,env,globals);
				if(argsV!=KStream.theEmptyStream){
					// The head of the binding result is cast to Frame and adjoined to env, so the
					// stage body sees XSymbol.
					retV=ExpandAndApplyStage3(env.adjoin((Frame)argsV.getHead()),globals);
				}
				break;
				
				case 2:
				argsV=BindHeadArgStage2(args,env,globals);
				if(argsV!=KStream.theEmptyStream){
					retV=ExpandAndApplyStage2(env.adjoin((Frame)argsV.getHead()),globals);
				}
				break;
				
				case 1:
				argsV=BindHeadArgStage1(args,env,globals);
				if(argsV!=KStream.theEmptyStream){
					retV=ExpandAndApplyStage1(env.adjoin((Frame)argsV.getHead()),globals);
				}
				break;
				
				case 0:
				argsV=BindHeadArgStage0(args,env,globals);
				if(argsV!=KStream.theEmptyStream){
					retV=ExpandAndApplyStage0(env.adjoin((Frame)argsV.getHead()),globals);
				}
				break;
				
			}
			// Reached only when the argument count was rejected, and not when closureid matched no
			// case.
			if(argsV==KStream.theEmptyStream){
				// For the CallXOperatorSymbol operand, failure comes back as an empty stream of
				// results.
				if(exp==SymbolCatalog.CallXOperatorSymbol){
					retV=KStream.theEmptyStream;
				}
				else{
					// Any other symbol operand is returned unchanged as the result.
					if(exp is SymbolAtom){
						retV=exp;
					}
					else{
						// An operand that is not a symbol makes the rejected call an error.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retV;
		}
		
		/// <summary>
		/// Rebinds the closure to a new environment and keeps its stage id, passing null for
		/// globals, which the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new RelationClosure2(closureid,env,null);
		}
		
	}
	#endregion
	#region AlternateRelationClosure
	/// <summary>
	/// Mirrors RelationClosure2 step for step, but logs and calls the Alt constant names with their
	/// own cached call forms. This keeps the two sets of stages apart in the log and in the
	/// IdKeyword call.
	/// </summary>
	[System.Serializable]
	public class AlternateRelationClosure:ClosureAtom{
		//Map locals
		public Flowable BindHeadArgStage3Alt(Compound exp,Environment env,Globals globals){
			Frame f=PairFrame.nil;
			if(exp==Compound.nil||exp.cdr==Compound.nil){
				f=f.addBinding(new Binding(SymbolCatalog.XSymbol,((Flowable)exp.car)));
				return f;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		//Map Terms
		public Flowable ExpandAndApplyStage3Alt(Environment env,Globals globals){
			// Logs Stage3AltConstantName through EwiLog, forcing every solution. It then applies
			// IdKeyword to the Alt call form, which is built once and cached in
			// MigrationConstants.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.Stage3AltConstantName).crossCons((MigrationConstants.ConstantLogDetail).crossCons(Compound.nil))),null,globals).forceAllSolutions();return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.Stage3AltConstantCall==null?MigrationConstants.Stage3AltConstantCall=new Compound(MigrationConstants.Stage3AltConstantName,Compound.nil):MigrationConstants.Stage3AltConstantCall),null,globals);}
		public Flowable BindHeadArgStage2Alt(Compound exp,Environment env,Globals globals){
			Frame f=PairFrame.nil;
			if(exp==Compound.nil||exp.cdr==Compound.nil){
				f=f.addBinding(new Binding(SymbolCatalog.XSymbol,((Flowable)exp.car)));
				return f;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		//Map Terms
		public Flowable ExpandAndApplyStage2Alt(Environment env,Globals globals){
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.Stage2AltConstantName).crossCons((MigrationConstants.ConstantLogDetail).crossCons(Compound.nil))),null,globals).forceAllSolutions();return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.Stage2AltConstantCall==null?MigrationConstants.Stage2AltConstantCall=new Compound(MigrationConstants.Stage2AltConstantName,Compound.nil):MigrationConstants.Stage2AltConstantCall),null,globals);}
		public Flowable BindHeadArgStage1Alt(Compound exp,Environment env,Globals globals){
			Frame f=PairFrame.nil;
			if(exp==Compound.nil||exp.cdr==Compound.nil){
				f=f.addBinding(new Binding(SymbolCatalog.XSymbol,((Flowable)exp.car)));
				return f;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		//Map Terms
		public Flowable ExpandAndApplyStage1Alt(Environment env,Globals globals){
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.Stage1AltConstantName).crossCons((MigrationConstants.ConstantLogDetail).crossCons(Compound.nil))),null,globals).forceAllSolutions();return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.Stage1AltConstantCall==null?MigrationConstants.Stage1AltConstantCall=new Compound(MigrationConstants.Stage1AltConstantName,Compound.nil):MigrationConstants.Stage1AltConstantCall),null,globals);}
		public Flowable BindHeadArgStage0Alt(Compound exp,Environment env,Globals globals){
			Frame f=PairFrame.nil;
			if(exp==Compound.nil||exp.cdr==Compound.nil){
				f=f.addBinding(new Binding(SymbolCatalog.XSymbol,((Flowable)exp.car)));
				return f;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		//Map Terms
		public Flowable ExpandAndApplyStage0Alt(Environment env,Globals globals){
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((MigrationConstants.Stage0AltConstantName).crossCons((MigrationConstants.ConstantLogDetail).crossCons(Compound.nil))),null,globals).forceAllSolutions();return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.Stage0AltConstantCall==null?MigrationConstants.Stage0AltConstantCall=new Compound(MigrationConstants.Stage0AltConstantName,Compound.nil):MigrationConstants.Stage0AltConstantCall),null,globals);}
		
		/// <summary>
		/// Chooses the Alt stage in apply and is copied by getcopy.
		/// </summary>
		public int closureid=0;
		
		public AlternateRelationClosure(int cid,Environment env,Globals globals):base(env)
		
		{
		closureid=cid;
		
		}
		
		/// <summary>
		/// Dispatch and fallback work as in RelationClosure2.apply, but call the Alt stage methods.
		/// An id outside 0 to 3 returns null.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals){
			Flowable retV=null;
			Flowable argsV=null;
			switch(closureid){
				case 3:
				argsV=BindHeadArgStage3Alt(args,env,globals);
				if(argsV!=KStream.theEmptyStream){
					retV=ExpandAndApplyStage3Alt(env.adjoin((Frame)argsV.getHead()),globals);
				}
				break;
				
				case 2:
				argsV=BindHeadArgStage2Alt(args,env,globals);
				if(argsV!=KStream.theEmptyStream){
					retV=ExpandAndApplyStage2Alt(env.adjoin((Frame)argsV.getHead()),globals);
				}
				break;
				
				case 1:
				argsV=BindHeadArgStage1Alt(args,env,globals);
				if(argsV!=KStream.theEmptyStream){
					retV=ExpandAndApplyStage1Alt(env.adjoin((Frame)argsV.getHead()),globals);
				}
				break;
				
				case 0:
				argsV=BindHeadArgStage0Alt(args,env,globals);
				if(argsV!=KStream.theEmptyStream){
					retV=ExpandAndApplyStage0Alt(env.adjoin((Frame)argsV.getHead()),globals);
				}
				break;
				
			}
			// A rejected argument list yields the empty stream for CallXOperatorSymbol, returns a
			// symbol operand unchanged, and throws for any other operand.
			if(argsV==KStream.theEmptyStream){
				if(exp==SymbolCatalog.CallXOperatorSymbol){
					retV=KStream.theEmptyStream;
				}
				else{
					if(exp is SymbolAtom){
						retV=exp;
					}
					else{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retV;
		}
		
		/// <summary>
		/// Keeps the stage id over the given environment, and globals is not carried.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new AlternateRelationClosure(closureid,env,null);
		}
		
	}
	#endregion
	#endregion
	
}

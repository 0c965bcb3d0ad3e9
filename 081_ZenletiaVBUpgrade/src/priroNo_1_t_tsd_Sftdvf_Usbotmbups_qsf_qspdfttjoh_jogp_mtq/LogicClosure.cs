/*
 * Implements four evaluator procedures in one closure type, with closureid choosing the body that
 * apply runs. Three of the bodies take exactly one argument and bind it to Prj in a new frame
 * adjoined to the closure environment. They then build a file info from that argument and a
 * Constants entry, and load the file unless ProbeFile answers FALSE. The fourth body takes no
 * arguments, and any argument list of the wrong shape falls through to a shared fallback on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
        [System.Serializable()]
        public class LogicClosure: ClosureAtom{
            /// <summary>
            /// Values 3, 2, 1 and 0 pick a body in apply; any other value leaves both locals null,
            /// so apply returns null.
            /// </summary>
            public int closureid = 0;
            public LogicClosure (int cid, Environment env, Globals globals):base(env){
                this.closureid = cid;
            }
            /// <summary>
            /// Setting bindings to the empty stream marks a rejected argument list: each case skips
            /// its body, and the check after the switch handles it for every case.
            /// </summary>
            public override Flowable apply(Compound args,Flowable exp,Globals globals){
                Flowable result = null;
                Flowable bindings = null;
                switch(closureid)
                {
                    case 3:
                        
                        
                        
        	// Only an empty argument list is accepted here; any argument gives the empty stream
        	// and so the fallback.
        	if((args==Compound.nil)){
        		bindings = PairFrame.nil;
			result = this.ApplyWithEmptyArgs(env.adjoin((Frame)bindings.getHead()),globals);
		}else{
		        bindings = KStream.theEmptyStream;
		}
                        break;
                    case 2:
                        
                        
                        
        	// For args (p) the frame binds Prj to p; for () or (p q) the empty stream comes back
        	// and no frame is adjoined.
        	bindings = BindFirstArgument(args,env,globals);
        	
		if(bindings!=KStream.theEmptyStream){
			result = this.ForceSolutionsAndTest(env.adjoin((Frame)bindings.getHead()),globals);
        	}
                        break;
                    case 1:
                        
                        
                        
        	bindings = this.BindFirstArgumentAlt(args,env,globals);
        	
		if(bindings!=KStream.theEmptyStream){
			result = this.ForceSolutionsAndTestAlt(env.adjoin((Frame)bindings.getHead()),globals);
        	}
                        break;
                    case 0:
                        
                        
                        
        	bindings = BindQueryArgument(args,env,globals);
        	
		if(bindings!=KStream.theEmptyStream){
			result = this.ForceSolutionsAndAssign(env.adjoin((Frame)bindings.getHead()),globals);
        	}
                        break;
                }
                // With exp equal to CallxOperator the result is the empty stream, any other symbol
                // is returned unchanged, and anything else raises OutOfTheLanguageException.
                if(bindings==KStream.theEmptyStream){
					
                        
                        
                        
	if(exp==Symbols.CallxOperator)
		result =  KStream.theEmptyStream;
	else if((exp is SymbolAtom))
		result =  exp;
	else
		throw new OutOfTheLanguageException(exp);
                }
                return result;
            }
            /// <summary>
            /// The copy keeps closureid but takes the given environment; the null globals is never
            /// read by the constructor.
            /// </summary>
            public override ClosureAtom getcopy(Environment env){
                
                
                
	return new LogicClosure(closureid,env,null);
            }
            public  Flowable ApplyWithEmptyArgs(Environment env,Globals globals){
                
                
                
	// Passes UpdateByrefUserHints and the SymbolTable value to MUtils.the_sexecuting and applies
	// the result to an empty argument list.
	return MUtils.the_sexecuting(Symbols.UpdateByrefUserHints,env.lookupVariable(Symbols.SymbolTable)).apply(Compound.nil,null,globals);
            }
            public  Flowable BindFirstArgument(Compound exp,Environment env,Globals globals){
Frame _TSbindings_0 = PairFrame.nil;
                
                
                
	// Rejects an empty list and any list with a second element, so exactly one argument is
	// required; the other two binders keep the same rule.
	if(exp==Compound.nil||(exp.cdr!=Compound.nil)){
		return KStream.theEmptyStream;
	}
	_TSbindings_0 = _TSbindings_0.addBinding(new Binding(Symbols.Prj,exp.car));
	return _TSbindings_0;
            }
            /// <summary>
            /// Defines FileInfoName from NewFileInfoName applied to (Prj ArrayDimensionUsageInfo),
            /// then calls forceAllSolutions on it before ProbeFile reads it.
            /// </summary>
            public  Flowable ForceSolutionsAndTest(Environment env,Globals globals){
                ((Sexp)env.defineVariable(Symbols.FileInfoName,env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Sexp)Constants.ArrayDimensionUsageInfo).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
	// A FALSE head from ProbeFile yields TRUE without loading; otherwise the LoadMultilingual
	// result goes to IncludeValuesInTable with ArrayDimensionUsage.
	return env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE?Globals.TRUE:env.lookupVariable(Symbols.IncludeValuesInTable).apply(env.lookupVariable(Symbols.ArrayDimensionUsage).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil)),null,globals);
            }
            public  Flowable BindFirstArgumentAlt(Compound exp,Environment env,Globals globals){
Frame _TSbindings_0 = PairFrame.nil;
                
                
                
	if(exp==Compound.nil||(exp.cdr!=Compound.nil)){
		return KStream.theEmptyStream;
	}
	_TSbindings_0 = _TSbindings_0.addBinding(new Binding(Symbols.Prj,exp.car));
	return _TSbindings_0;
            }
            /// <summary>
            /// Same steps as ForceSolutionsAndTest, using SharedFilesBridgeDataInfo and
            /// SharedFilesBridgeData instead.
            /// </summary>
            public  Flowable ForceSolutionsAndTestAlt(Environment env,Globals globals){
                ((Sexp)env.defineVariable(Symbols.FileInfoName,env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Sexp)Constants.SharedFilesBridgeDataInfo).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
	return env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE?Globals.TRUE:env.lookupVariable(Symbols.IncludeValuesInTable).apply(env.lookupVariable(Symbols.SharedFilesBridgeData).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil)),null,globals);
            }
            public  Flowable BindQueryArgument(Compound exp,Environment env,Globals globals){
Frame _TSbindings_0 = PairFrame.nil;
                
                
                
	if(exp==Compound.nil||(exp.cdr!=Compound.nil)){
		return KStream.theEmptyStream;
	}
	_TSbindings_0 = _TSbindings_0.addBinding(new Binding(Symbols.Prj,exp.car));
	return _TSbindings_0;
            }
            public  Flowable ForceSolutionsAndAssign(Environment env,Globals globals){
                ((Sexp)env.defineVariable(Symbols.FileInfoName,env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Sexp)Constants.NativeVarRenamingsInfo).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
	// Past the probe, SegmentToHashtableEqual turns the loaded list into a table, and the
	// setVariable result storing it in NativeVarRenamings is returned.
	return env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE?Globals.TRUE:env.setVariable(Symbols.NativeVarRenamings,env.lookupVariable(Symbols.SegmentToHashtableEqual).apply(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals));
            }
        }
}

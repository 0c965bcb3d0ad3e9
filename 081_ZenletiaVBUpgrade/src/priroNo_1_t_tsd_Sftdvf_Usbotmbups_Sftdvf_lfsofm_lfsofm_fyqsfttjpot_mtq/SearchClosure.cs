/*
 * A closure atom with two bodies, chosen by closureid. Id 1 accepts only an empty argument list
 * and runs Solve. Id 0 accepts exactly one argument, binds it as GlobalP through MakeFrame and
 * runs Expand. Both bodies run in an environment adjoined to the closure's env, where they look up
 * XSymbol, flags such as GenerateCsharp, and helper procedures, and they write intermediate values
 * into Str or TypeSymbol. Solve builds an identifier from XSymbol, wrapped as a ref or out
 * parameter when generating C#, while Expand passes a hashed type lookup to ReduceType.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq {
    [System.SerializableAttribute()]
    public class SearchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Str is first defined as the value of XSymbol. When CurrentMigrationToNewNetPlatformP, called
/// with no arguments, returns anything other than FALSE, Str is replaced by
/// GetNewNetPlatformName(Str). Otherwise the conditional just yields TRUE and Str is not written.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Solve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
 
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ExpressionSymbols.Str, env.lookupVariable(ExpressionSymbols.XSymbol))).forceAllSolutions();
 
((object)env.lookupVariable(ExpressionSymbols.CurrentMigrationToNewNetPlatformP).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).getHead()==(object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : 
env.setVariable(ExpressionSymbols.Str, env.lookupVariable(ExpressionSymbols.GetNewNetPlatformName).apply(env.lookupVariable(ExpressionSymbols.Str).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals))).forceAllSolutions();
 
// b is non-FALSE only when GenerateCsharp and IsInDotP are both non-FALSE, Str equals its own
// StringDowncase result, and RsIsKeywordInConflict(Str, Zero) returns non-FALSE. In that case the
// next statement prefixes Str with AtomConstants.AtSign via StringAppend; otherwise it yields TRUE
// and leaves Str unchanged. Example: with GenerateCsharp FALSE, b is FALSE at the outer test and
// none of the inner procedures is called.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = (object)env.lookupVariable(ExpressionSymbols.GenerateCsharp).getHead()!=(object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
((object)env.lookupVariable(ExpressionSymbols.IsInDotP).getHead()!=(object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
                ((object)env.lookupVariable(ExpressionSymbols.EqualP).apply(env.lookupVariable(ExpressionSymbols.Str).crossCons(env.lookupVariable(ExpressionSymbols.StringDowncase).apply(env.lookupVariable(ExpressionSymbols.Str).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).getHead()==(object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
 Zenletia.Kablok.Runtime.evaluator.Globals.FALSE :
                env.lookupVariable(ExpressionSymbols.RsIsKeywordInConflict).apply(env.lookupVariable(ExpressionSymbols.Str).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Zero).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals))
: Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
: Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 
((object)b.getHead()==(object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
 Zenletia.Kablok.Runtime.evaluator.Globals.TRUE :
env.setVariable(ExpressionSymbols.Str, env.lookupVariable(ExpressionSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.AtSign).crossCons(env.lookupVariable(ExpressionSymbols.Str).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals))).forceAllSolutions();
        
 
// Each inner conditional acts as an "and": the out test passes only if IsOutParamP and
// GenerateCsharp are both non-FALSE, and the ref test does the same with IsRefParamP. Out is
// checked first, so when both hold the result is OutParam(...); ref alone gives RefParam(...);
// with neither, or with GenerateCsharp FALSE, the constant TRUE test picks the unwrapped case. The
// inner value is always IdArrowKeyword applied to the list (CutNamespace, Str).
return ((object)env.lookupVariable(ExpressionSymbols.IsOutParamP).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(ExpressionSymbols.GenerateCsharp)).getHead()==(object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
((object)env.lookupVariable(ExpressionSymbols.IsRefParamP).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(ExpressionSymbols.GenerateCsharp)).getHead()==(object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(ExpressionSymbols.IdArrowKeyword).apply(env.lookupVariable(ExpressionSymbols.CutNamespace).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ExpressionSymbols.Str).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals)) : env.lookupVariable(ExpressionSymbols.RefParam).apply(env.lookupVariable(ExpressionSymbols.IdArrowKeyword).apply(env.lookupVariable(ExpressionSymbols.CutNamespace).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ExpressionSymbols.Str).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals) : env.lookupVariable(ExpressionSymbols.OutParam).apply(env.lookupVariable(ExpressionSymbols.IdArrowKeyword).apply(env.lookupVariable(ExpressionSymbols.CutNamespace).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ExpressionSymbols.Str).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
}

/// <summary>
/// Arity check for closure 0: exp must be a one-element list, meaning non-nil with a nil cdr. For
/// nil or a longer list it returns theEmptyStream, which apply treats as the no-match marker.
/// Example: args (g) gives a frame with GlobalP bound to g, while () or (g h) gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    
 
 ;
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The result of addBinding is assigned back to f, so the returned frame is the one
                // holding the binding.
                f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ExpressionSymbols.GlobalP,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return f;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
}

/// <summary>
/// TypeSymbol is defined as GetHash(XSymbol, ProjectGlobals) before any branch is chosen, so it is
/// computed even on the path that ignores it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Expand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
 
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ExpressionSymbols.TypeSymbol, env.lookupVariable(ExpressionSymbols.GetHash).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ExpressionSymbols.ProjectGlobals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals))).forceAllSolutions();
 
// ReduceType gets one argument. When NullP(GlobalP) is non-FALSE, that argument is
// GetSymbol(XSymbol). Otherwise it is TypeSymbol itself when SegmentP(TypeSymbol) is FALSE, or
// FindGlobal(GlobalP, TypeSymbol) when it is non-FALSE.
return env.lookupVariable(ExpressionSymbols.ReduceType).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((object)env.lookupVariable(ExpressionSymbols.NullP).apply(env.lookupVariable(ExpressionSymbols.GlobalP).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).getHead()==(object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
(object)env.lookupVariable(ExpressionSymbols.SegmentP).apply(env.lookupVariable(ExpressionSymbols.TypeSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals).getHead()==(object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(ExpressionSymbols.TypeSymbol) : env.lookupVariable(ExpressionSymbols.FindGlobal).apply(env.lookupVariable(ExpressionSymbols.GlobalP).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(ExpressionSymbols.TypeSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals)
: env.lookupVariable(ExpressionSymbols.GetSymbol).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
}
        
        /// <summary>
        /// Selects the body apply runs: 1 for Solve, 0 for MakeFrame then Expand.
        /// </summary>
        public System.Int32 
closureid = 0;
        /// <summary>
        /// Only env is passed to the base closure and cid is stored; the globals argument is not
        /// kept.
        /// </summary>
        public SearchClosure (System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
:  
 base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Arguments are matched against the body chosen by closureid. When they don't fit, f ends
        /// as theEmptyStream and control goes to the fallback below instead of a body.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
 
 
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable f=null;
 
      switch (closureid) {
        case 1:
            {
                 
                    // Solve takes no arguments, so only the empty list matches; any argument makes
                    // f theEmptyStream.
                    if (((object)args==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        f=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // Solve gets env adjoined with the frame taken from PairFrame.nil rather
                        // than env itself, and its define of Str goes through that adjoined
                        // environment.
                        result = Solve(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(f.getHead()))), globals);
                    }
                    else {
                        f=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    };
            }
            break;
        case 0:
            {
                // MakeFrame's result serves both as the frame to adjoin and as the failure marker.
                f = MakeFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(args)), env, globals);
                 
                    if (!((object)f==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Expand finds GlobalP through the adjoined frame and other names such as
                        // XSymbol through env.
                        result = Expand(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(f.getHead()))), globals);
                    }
                    ;
            }
            break;
        
            }
 
            // Fallback when the arguments didn't fit. If exp is CallXOperator the result is
            // theEmptyStream, a SymbolAtom exp is returned as the result, and any other exp raises
            // OutOfTheLanguageException. Example: a two-element args list for closure 0 with a
            // symbol as exp returns that symbol.
            if (((object)f==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            {
                 
                    // Reference comparison, so only the CallXOperator object itself matches; it is
                    // tested before the SymbolAtom case.
                    if (((object)exp==(object)ExpressionSymbols.CallXOperator))
                    {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                    }
                    else 
                        if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp));
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
                    };
            }
            ;
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result));
        }
        
        /// <summary>
        /// Rebinds the closure to another environment and keeps closureid, so the copy runs the
        /// same body. Null is passed for globals, which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)(new SearchClosure (this.closureid, env, null)));
        }
         
  }
}

/*
 * Registers evaluator bindings for dead-code handling and defines closures that dispatch VB
 * `Option` directives. `DeadCodeFile.initialize` first runs `DefineDeclarations` and forces its
 * result, then binds further closures and streams to symbols in the same environment, forcing each
 * definition as it goes. `OptionBaseZeroClosure` and `OptionDirectiveClosure` pick a branch by
 * their `closureid`. When called with no arguments, that branch applies the option keyword bound
 * in the environment. Any other call falls through to a shared step that returns an empty stream
 * for the `CallXOperator` marker, returns a symbol unchanged, or throws for anything else.
 */
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_EfbeDpef_mtq 
{
[System.Serializable]
public class DeadCodeFile: Zenletia.Kablok.Runtime.utils.FileBase 
{

/// <summary>
/// Each definition result is forced with `forceAllSolutions` right away, so every binding exists
/// before the next call runs. `RemoveSubFromAst` gets three definitions and `VbProperty` two, in
/// the order shown. How repeated definitions combine is decided by `defineVariable`, so reordering
/// these lines may change what lookups see.
/// </summary>
public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  // Runs first so that `DeffIndentation`, `EvalDepthFirst` and the `Segment` application are in
  // place before the bindings below are added.
  DefineDeclarations(  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals).forceAllSolutions();
 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RemoveSubFromAst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MapSegmentClosure(  3, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RemoveSubFromAst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DefaultStream(  0, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RemoveSubFromAst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DefaultStream(  1, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MarkDeadCodeForMethod, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DefaultStream(  2, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.VbProperty, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DefaultStream(  3, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.VbProperty, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentMatchClosure(  0, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();

// The constant 1 is returned whatever the definitions produced; failures can only surface as
// exceptions from the calls above.
return 1;
}

/// <summary>
/// The returned stream is lazy, and `initialize` forces it. A caller that uses this method directly
/// must force the result itself for the `Segment` application to run fully.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineDeclarations (  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp indentation = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.DeffIndentation, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Literals.EmptyString);
 // Forced immediately so the indentation binding exists before the closures defined next can reach
 // it.
 indentation.forceAllSolutions();
 // Binds `EvalDepthFirst` once for closure id 0 and once for id 1, in that order. Each definition
 // is forced before the next is made.
 for (int closureId = 0; closureId < 2; closureId++)
 {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluator = new MapSegmentClosure(  closureId, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EvalDepthFirst, evaluator)).forceAllSolutions();
 }
 // The lookup happens after the bindings above, so whatever `Segment` is bound to can already see
 // them.
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(Symbols.Segment);
 // `Segment` is applied with no arguments (`Compound.nil`) and a null expression, and its stream
 // is handed back without being forced.
 return segment.apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
 }

}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq 
{
/// <summary>
/// A closure whose only branch is id 0; with any other id, `apply` returns null.
/// </summary>
[System.Serializable]
public class OptionBaseZeroClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
public int closureid = 0;
/// <summary>
/// The `globals` argument is not stored; only `cid` and the environment passed to the base class
/// are kept.
/// </summary>
public  OptionBaseZeroClosure (  int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  : base( env){
closureid = cid; 
 }

/// <summary>
/// Looks up `OptionBase0` at call time in the environment it is given and applies it with no
/// arguments. Which implementation runs therefore depends on that environment's bindings, not on
/// anything fixed here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOptionBase0 (  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
return env.lookupVariable(KeywordSymbols.OptionBase0).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals)             ; 
 }
/// <summary>
/// `env` here is the environment member inherited from `ClosureAtom`, not a parameter. `ingargs`
/// doubles as the match flag: it is set to `theEmptyStream` when the branch does not match, which
/// routes control to the fallback block.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ingargs = null;
int 
id = closureid ;
if ( id == (0))
{
 // The branch matches only when `args` is the very `Compound.nil` object (reference comparison),
 // so a call with any argument falls through.
 bool 
notMatched= !(((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
if ( !notMatched)
{    
                                 // `result` is still null at this point, so both variables become
                                 // `PairFrame.nil`. The head of that frame is then adjoined to the
                                 // closure's environment for the option call.
                                 ingargs = result = result ?? Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                result = CallOptionBase0(    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)ingargs.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals)   ;
                                   
}else {                          
 // Marks the call as unmatched. With id 0 this is the only route to the fallback block, because a
 // match leaves `ingargs` as `PairFrame.nil`.
 ingargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
        
{
 // Reached only when the branch above failed. If `closureid` is not 0, `ingargs` stays null, this
 // block is skipped and null is returned.
 bool 
notMatched= !(((object)ingargs == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));


if ( !notMatched)
{    
                                // Reference equality with the `CallXOperator` keyword. When the
                                // marker is passed as `exp`, the unmatched call yields an empty
                                // stream rather than an error.
                                bool 
isCallX = ((object)exp==(object)KeywordSymbols.CallXOperator);
if ( isCallX )
                        {   
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                } else {      


                            // A symbol expression is returned as is. For example, calling with a
                            // non-empty `args` and a symbol as `exp` returns that symbol.
                            if ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )       )
                        {  
                            result = exp;
                                } else {      




 // Any other `exp`, including null, ends the call with this exception.
 throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( 
(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)                             ;   
                            }
                            }
}
}
                                

return result;
}
/// <summary>
/// The copy keeps `closureid` but is bound to the new environment; globals are passed as null,
/// which the constructor ignores anyway.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (  Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new OptionBaseZeroClosure(closureid, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, null) ;
}
}
/// <summary>
/// Four branches keyed by `closureid`, each tied to one option keyword. It follows the same
/// match-then-fallback flow as `OptionBaseZeroClosure`.
/// </summary>
[System.Serializable]
public class OptionDirectiveClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
/// <summary>
/// Each of these four helpers resolves its option keyword in the environment passed in and applies
/// it with no arguments and a null expression.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOptionBase1 (  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
return env.lookupVariable(KeywordSymbols.OptionBase1).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals)             ; 
 }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOptionCmpDatabase (  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
return env.lookupVariable(KeywordSymbols.OptionCmpDatabase).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals)             ; 
 }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOptionCmpBin (  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
return env.lookupVariable(KeywordSymbols.OptionCmpBin).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals)             ; 
 }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOptionCmpTxt (  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
return env.lookupVariable(KeywordSymbols.OptionCmpTxt).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (Zenletia.Kablok.Runtime.evaluator.Globals)globals)             ; 
 }
/// <summary>
/// Chooses the switch branch in `apply`; only the values 0 to 3 have one.
/// </summary>
public int closureid = 0;
public  OptionDirectiveClosure (  int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  : base( env){
closureid = cid; 
 }

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable ingargs = null;
 bool
notMatched;
 // Mapping: 3 → `OptionBase1`, 2 → `OptionCmpDatabase`, 1 → `OptionCmpBin`, 0 → `OptionCmpTxt`.
 // For example, id 2 with `args` equal to `Compound.nil` applies `OptionCmpDatabase` in the
 // closure's environment extended by the head of `PairFrame.nil`.
 switch ( closureid)             {
case 3:
notMatched= !(((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
if ( !notMatched)
{    
                                 // Same setup as the other cases: `result` is null here, so
                                 // `ingargs` and `result` both take `PairFrame.nil` before the
                                 // call replaces `result`.
                                 ingargs = result = result ?? Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                result = CallOptionBase1(    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)ingargs.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals)   ;
                                   
}else {                          
 ingargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

break;
case 2:
notMatched= !(((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
if ( !notMatched)
{    
                                 ingargs = result = result ?? Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                result = CallOptionCmpDatabase(    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)ingargs.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals)   ;
                                   
}else {                          
 ingargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

break;
case 1:
notMatched= !(((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
if ( !notMatched)
{    
                                 ingargs = result = result ?? Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                result = CallOptionCmpBin(    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)ingargs.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals)   ;
                                   
}else {                          
 ingargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

break;
case 0:
notMatched= !(((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
if ( !notMatched)
{    
                                 ingargs = result = result ?? Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                result = CallOptionCmpTxt(    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)ingargs.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)globals)   ;
                                   
}else {                          
 ingargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

break;
}
        
{
// Shared by all four cases, and `notMatched` is reused from the switch. A non-nil `args` in any
// case leads here; an id outside 0 to 3 leaves `ingargs` null and skips the block.
notMatched= !(((object)ingargs == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));


if ( !notMatched)
{    
                                bool 
isCallX = ((object)exp==(object)KeywordSymbols.CallXOperator);
if ( isCallX )
                        {   
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                } else {      


                            if ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )       )
                        {  
                            result = exp;
                                } else {      




 // Raised for an unmatched call whose `exp` is neither the `CallXOperator` marker nor a symbol.
 throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( 
(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)                             ;   
                            }
                            }
}
}
                                

// Holds the option call's stream, an empty stream, the symbol `exp`, or null when `closureid` has
// no case.
return result;
}
/// <summary>
/// Produces a closure with the same id over a different environment, so the same option keyword is
/// resolved in that environment.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (  Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new OptionDirectiveClosure(closureid, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, null) ;
}
}}

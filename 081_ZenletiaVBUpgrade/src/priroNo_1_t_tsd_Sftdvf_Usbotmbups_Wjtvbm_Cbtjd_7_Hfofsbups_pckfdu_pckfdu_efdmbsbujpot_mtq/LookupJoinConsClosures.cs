/*
 * Defines four serializable closure atoms; each keeps a closureid set at construction, and its
 * apply runs the branch that id selects. A branch either requires an empty argument list or binds
 * its arguments into a new frame. It then adjoins that frame to the captured environment and
 * applies closures looked up there by registry symbols, so the output comes from whatever those
 * symbols are bound to. On a pattern mismatch every apply ends the same way: an empty stream for
 * CallXOperatorSymbol, the expression itself if it is a symbol, otherwise an
 * OutOfTheLanguageException. JoinClosure's call method, used through flatmap, writes the static
 * InternalFunction.addjoinresult field.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_pckfdu_pckfdu_efdmbsbujpot_mtq
{
    /// <summary>
    /// Each of the four ids applies, with no arguments, the closure bound to one symbol: 3 to
    /// StaticSymbol, 2 to PrivateSymbol, 1 to ProtectedSymbol and 0 to UnsafeSymbol. Any non-empty
    /// argument list sends apply to the shared mismatch handling at its end.
    /// </summary>
    [System.SerializableAttribute()]
    public class ChainedLookupClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Looks the symbol up in the environment apply built, which is the captured one with the
        /// head of PairFrame.nil adjoined, and returns that closure's result unchanged. Nil
        /// arguments and a null expression make it an argument-free call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.StaticSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.PrivateSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.ProtectedSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.UnsafeSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
                /// <summary>
                /// Selects the branch apply runs; the handled ids are 0 to 3, and getcopy passes it
                /// on so a copy bound to another environment takes the same branch.
                /// </summary>
                public int closureid = 0 ;
/// <summary>
/// Only cid and env are kept; globals is not stored, which is why getcopy can pass null for it.
/// </summary>
public ChainedLookupClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env){
closureid = cid;
}

/// <summary>
/// Runs the branch selected by closureid, then checks ___mpr59: a branch leaves it as the empty
/// stream when its argument pattern fails, and that triggers the fallback at the end. The ifs are
/// separate, but at most one matches because closureid does not change.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable  __result = default (Zenletia.Kablok.Runtime.evaluator.streams.Flowable);Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ___mpr59 = default (Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
if(closureid == 3){
// True only when args is exactly Compound.nil; the double negation reads as "args is nil".
// Example: args (x) skips the step and marks a mismatch.
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
// A non-empty marker so the fallback below is skipped; its head, cast to Frame, is what gets
// adjoined to env.
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
// Marks the mismatch; __result stays at its default until the fallback sets it.
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
if(closureid == 2){
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
if(closureid == 1){
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
if(closureid == 0){
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
// Fallback shared by all branches, entered only when the selected branch stored the empty stream.
if(!(((((___mpr59 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?1:0)) == 0))){
// A CallXOperatorSymbol expression turns the mismatch into an empty stream, meaning no results
// rather than an error.
if(!(((((exp == SymbolRegistry.CallXOperatorSymbol)?1:0)) == 0))){
__result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{
// Otherwise a symbol expression is returned as is; for example, exp being a SymbolAtom s yields s.
if(!(!((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)))){
__result = exp;
}else{
// Any other expression raises OutOfTheLanguageException carrying exp. This includes null, since
// null is never a SymbolAtom.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}}}
return __result;
}public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env){return new ChainedLookupClosure(closureid, env, null);}
}
    /// <summary>
    /// Ids 3 and 2 apply the PublicSymbol and InternalSymbol closures with no arguments, and id 1
    /// is gated by GenerateCSharpSymbol. Id 0 binds a name and a constraint segment from its
    /// arguments before applying the GenericConstraintWhereSymbol closure.
    /// </summary>
    [System.SerializableAttribute()]
    public class JoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.PublicSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.InternalSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // If the value bound to GenerateCSharpSymbol has Globals.FALSE as its head,
            // Compound.nil is returned without looking up ExternSymbol. Otherwise the ExternSymbol
            // closure is applied with no arguments. Apply's fallback inspects ___mpr59, not this
            // result, so a nil result is not treated as a mismatch.
            return (((env.lookupVariable(SymbolRegistry.GenerateCSharpSymbol)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:(env.lookupVariable(SymbolRegistry.ExternSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
        }
        
        /// <summary>
        /// Needs at least one argument: the first is bound to NameSymbol and all remaining ones,
        /// possibly none, go to AddSegmentBinding. Example: args (T c1 c2) gives Name = T and a
        /// constraints segment over (c1 c2), and args (T) gives a segment over nil. Args nil
        /// returns the empty stream, which apply treats as a mismatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                // Advance past the name so only the rest becomes the segment.
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The same remainder is passed for both list parameters.
            return AddSegmentBinding(exp, exp, frame, env, globals);
        }
        
        /// <summary>
        /// Adds a ConstraintsSymbol binding whose value is a SegmentAtom over exp and nil, and
        /// returns the extended frame itself as the Flowable whose head apply later adjoins.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ConstraintsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
            return cframe;
        }
        
        /// <summary>
        /// Builds the argument list for the GenericConstraintWhereSymbol closure from the inside
        /// out. The ConstraintsSymbol value is crossAppend-ed with nil and passed to the
        /// ResultArrowSymbol closure; that result is crossAppend-ed with nil again, and the
        /// NameSymbol value is crossCons-ed in front of it. It relies on env already holding the
        /// Name and Constraints bindings from BuildJoinFrame, whether it is reached through apply
        /// or through call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinAndCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.GenericConstraintWhereSymbol)).apply((env.lookupVariable(SymbolRegistry.NameSymbol)).crossCons((env.lookupVariable(SymbolRegistry.ResultArrowSymbol)).apply((env.lookupVariable(SymbolRegistry.ConstraintsSymbol)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Callback used by flatmap in apply through GenericInternalFunction(this, 0, {globals}).
        /// Label 0 is the only handled label; other labels leave __result at null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = default (Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            switch (label)
            {
                case 0:
                    // Adjoins the frame at the head of the streamed element to the captured env.
                    // The result passes through InternalFunction.addjoinresult, a static field
                    // shared across all callers, which is overwritten on every call before
                    // JoinAndCons reads it back.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    // state[0] holds the Globals that apply packed when it created the callback.
                    __result = JoinAndCons(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }

            return __result;
        }
        public int closureid = 0 ;
public JoinClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env){
closureid = cid;
}

/// <summary>
/// Ids 3 to 1 follow the empty-argument pattern. Id 0 builds a frame from args and, depending on
/// exp, either joins once directly or flat-maps over the frame.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable  __result = default (Zenletia.Kablok.Runtime.evaluator.streams.Flowable);Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ___mpr59 = default (Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
if(closureid == 3){
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
if(closureid == 2){
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
if(closureid == 1){
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
if(closureid == 0){
// BuildJoinFrame returns either a frame or the empty stream, so ___mpr59 doubles as the mismatch
// marker here.
___mpr59 = BuildJoinFrame(args, env, globals);
// Continue only when BuildJoinFrame matched; otherwise the fallback below handles it.
if(((((___mpr59 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?1:0)) == 0)){
if(((((exp == SymbolRegistry.CallXOperatorSymbol)?1:0)) == 0)){
// For any expression other than CallXOperatorSymbol, the head of the built frame is adjoined and
// JoinAndCons runs once.
__result = JoinAndCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
// For CallXOperatorSymbol the frame is flat-mapped through call label 0, so JoinAndCons runs for
// each element flatmap supplies, each with its head adjoined.
__result = ___mpr59.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{globals}));}}}
// Same mismatch fallback as in ChainedLookupClosure; for id 0 it fires only when args is nil.
if(!(((((___mpr59 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?1:0)) == 0))){
if(!(((((exp == SymbolRegistry.CallXOperatorSymbol)?1:0)) == 0))){
__result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{
if(!(!((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)))){
__result = exp;
}else{
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}}}
return __result;
}public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env){return new JoinClosure(closureid, env, null);}
}
    /// <summary>
    /// Id 3 takes exactly one argument, binds it to TypenameSymbol and applies the
    /// GenericConstraintTypeSymbol closure to it. Ids 2, 1 and 0 apply the GenericConstraintStruct,
    /// Class and New closures with no arguments.
    /// </summary>
    [System.SerializableAttribute()]
    public class FirstElementClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches only a one-element list: nil fails the first test and a list with a non-nil cdr
        /// fails the second. Example: (T) binds TypenameSymbol to T, while () and (T U) both return
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))?false:true))
            {
                frame = frame.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypenameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Wraps the bound type name with crossCons onto nil and uses that as the argument list of
        /// the GenericConstraintTypeSymbol closure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.GenericConstraintTypeSymbol)).apply((env.lookupVariable(SymbolRegistry.TypenameSymbol)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.GenericConstraintStructSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.GenericConstraintClassSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.GenericConstraintNewSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
                public int closureid = 0 ;
public FirstElementClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env){
closureid = cid;
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable  __result = default (Zenletia.Kablok.Runtime.evaluator.streams.Flowable);Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ___mpr59 = default (Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
if(closureid == 3){
// This branch sets no marker of its own; the empty stream that BuildSingleFrame returns on a
// mismatch is what the fallback detects.
___mpr59 = BuildSingleFrame(args, env, globals);
// On a match ___mpr59 is the frame, and its head is adjoined before ApplyStepThree looks up
// TypenameSymbol.
if(((((___mpr59 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?1:0)) == 0)){
__result = ApplyStepThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}}
if(closureid == 2){
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
if(closureid == 1){
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
if(closureid == 0){
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
// Shared fallback. For id 3 it fires on zero arguments or on two or more; for the other ids it
// fires on any argument.
if(!(((((___mpr59 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?1:0)) == 0))){
if(!(((((exp == SymbolRegistry.CallXOperatorSymbol)?1:0)) == 0))){
__result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{
if(!(!((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)))){
__result = exp;
}else{
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}}}
return __result;
}public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env){return new FirstElementClosure(closureid, env, null);}
}
    /// <summary>
    /// Ids 3 and 2 apply the BaseSymbol and ThisSymbol closures with no arguments. Ids 1 and 0 each
    /// take exactly one argument, bind it to NameSymbol or ClassNameSymbol, and pass it through the
    /// ResultArrowSymbol closure to the HandlesSymbol or ExtendsSymbol closure.
    /// </summary>
    [System.SerializableAttribute()]
    public class ConsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.BaseSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.ThisSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Same one-element rule as FirstElementClosure.BuildSingleFrame, but it binds NameSymbol;
        /// its frame feeds ApplyCrossAppend for id 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))?false:true))
            {
                frame = frame.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The name is crossCons-ed onto nil and passed to the ResultArrowSymbol closure; that
        /// result, crossAppend-ed with nil, becomes the HandlesSymbol closure's argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.HandlesSymbol)).apply((env.lookupVariable(SymbolRegistry.ResultArrowSymbol)).apply((env.lookupVariable(SymbolRegistry.NameSymbol)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// The one-element rule again, binding ClassNameSymbol for id 0. For example, (Base)
        /// matches, while () and (A B) return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))?false:true))
            {
                frame = frame.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ClassNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Differs from ApplyCrossAppend only in the last step: the ResultArrowSymbol output is
        /// crossCons-ed onto nil rather than crossAppend-ed, then passed to the ExtendsSymbol
        /// closure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossConsTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.ExtendsSymbol)).apply((env.lookupVariable(SymbolRegistry.ResultArrowSymbol)).apply((env.lookupVariable(SymbolRegistry.ClassNameSymbol)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
                public int closureid = 0 ;
public ConsClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env){
closureid = cid;
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable  __result = default (Zenletia.Kablok.Runtime.evaluator.streams.Flowable);Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ___mpr59 = default (Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
if(closureid == 3){
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
if(closureid == 2){
if(!(((((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?1:0)) == 0))){
___mpr59 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = ApplyStepTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}else{
___mpr59 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
if(closureid == 1){
// Id 1 relies on BuildHeadFrame returning the empty stream to signal a mismatch, so no separate
// marker is set.
___mpr59 = BuildHeadFrame(args, env, globals);
if(((((___mpr59 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?1:0)) == 0)){
__result = ApplyCrossAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}}
if(closureid == 0){
// Id 0 works the same way with BuildTailFrame and the ClassNameSymbol binding.
___mpr59 = BuildTailFrame(args, env, globals);
if(((((___mpr59 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?1:0)) == 0)){
__result = ApplyCrossConsTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)___mpr59.getHead()), globals);
}}
// Shared fallback. It is reached for non-empty args on ids 3 and 2, or for a list whose length is
// not one on ids 1 and 0.
if(!(((((___mpr59 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)?1:0)) == 0))){
if(!(((((exp == SymbolRegistry.CallXOperatorSymbol)?1:0)) == 0))){
__result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{
if(!(!((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)))){
__result = exp;
}else{
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}}}
return __result;
}public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env){return new ConsClosure(closureid, env, null);}
}
}

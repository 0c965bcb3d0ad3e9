/*
 * Runs one of four small procedures, chosen by an integer closure id from 0 to 3, in the same
 * shape as ApplyStreamClosure but with the two kinds of procedure lookup swapped. On apply, the
 * selected case checks that the argument list has exactly one element and binds it to XSymbol in a
 * fresh frame. It then extends the captured environment with that frame and calls a procedure on a
 * cached one-element list of a type-name atom. Ids 1 to 3 get the procedure through
 * MUtils.the_sexecuting on ScConstructorSymbol and the HelpersSymbol value, while id 0 looks up
 * ConstructorKeyword. A failed arity check falls through to a shared fallback that returns the
 * empty stream, returns exp, or throws.
 */
using System;
using Zenletia.VBUpgrade;


using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures10 {
    /// <summary>
    /// Serializable like its sibling; closureid plus the base-class environment make up the whole
    /// state.
    /// </summary>
    [Serializable()]
    public class ExecutingStreamClosure:ClosureAtom {
        /// <summary>
        /// For id 3, (a) gives a frame with XSymbol bound to a, while the empty list or any list of
        /// two or more, whose cdr is not nil, gives the empty stream.
        /// </summary>
        public Flowable BindFirstArgument3( Compound exp,Environment env,Globals globals){
            Frame f = PairFrame.nil;
            // The check on exp itself guards the read of exp.cdr.
            if ( (!((object)exp == (object)Compound.nil) ? (((object)exp.cdr == (object)Compound.nil)) : (false) ) ){
                f = f.addBinding((new Binding(SymbolRegistry.XSymbol,(Flowable )((exp.car)))))                    ;
                return (                    f);
            }else {
                return (                    KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// The procedure is produced by MUtils.the_sexecuting from ScConstructorSymbol and whatever
        /// HelpersSymbol is bound to in the extended environment.
        /// </summary>
        public Flowable ApplyExecutingArgs3( Environment env,Globals globals){
            Flowable procedure = Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol,env.lookupVariable(SymbolRegistry.HelpersSymbol));
            Compound procedureArgs;
            // DriveListBoxHelperName is wrapped in a one-element list on the first call only; the
            // static ReservedCompound88 then holds that list for every instance.
            if ( (!((object)TypeNameAtoms.ReservedCompound88 == null)) ){
                procedureArgs = TypeNameAtoms.ReservedCompound88;
            }else {
                procedureArgs = new Compound((Sexp)TypeNameAtoms.DriveListBoxHelperName, (Compound)Compound.nil);
                TypeNameAtoms.ReservedCompound88 = procedureArgs;
            }
            // The procedure is applied with a null exp and the caller's globals, and its result
            // becomes the result of apply.
            return (                procedure.apply(procedureArgs,(Flowable)null,globals));
        }
        /// <summary>
        /// Same one-element binding rule as for id 3.
        /// </summary>
        public Flowable BindFirstArgument2( Compound exp,Environment env,Globals globals){
            Frame f = PairFrame.nil;
            if ( (!((object)exp == (object)Compound.nil) ? (((object)exp.cdr == (object)Compound.nil)) : (false) ) ){
                f = f.addBinding((new Binding(SymbolRegistry.XSymbol,(Flowable )((exp.car)))));
                return (                    f);
            }else {
                return (                    KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Same steps as ApplyExecutingArgs3, using a DirListBoxHelperName list cached in
        /// ReservedCompound89.
        /// </summary>
        public Flowable ApplyExecutingArgs2( Environment env,Globals globals){
            Flowable procedure = Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol,env.lookupVariable(SymbolRegistry.HelpersSymbol));
            Compound procedureArgs;
            if ( (!((object)TypeNameAtoms.ReservedCompound89 == null)) ){
                procedureArgs = TypeNameAtoms.ReservedCompound89;
            }else {
                procedureArgs = new Compound((Sexp)TypeNameAtoms.DirListBoxHelperName, (Compound)Compound.nil);
                TypeNameAtoms.ReservedCompound89 = procedureArgs;
            }
            return (                procedure.apply(procedureArgs,(Flowable)null,globals));
        }
        /// <summary>
        /// Identical binding step for id 1.
        /// </summary>
        public Flowable BindFirstArgument1( Compound exp,Environment env,Globals globals){
            Frame f = PairFrame.nil;
            if ( (!((object)exp == (object)Compound.nil) ? (((object)exp.cdr == (object)Compound.nil)) : (false) ) ){
                f = f.addBinding((new Binding(SymbolRegistry.XSymbol,(Flowable )((exp.car)))))                    ;
                return (                    f);
            }else {
                return (                    KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Same steps, with a DataHelperName list cached in ReservedCompound93.
        /// </summary>
        public Flowable ApplyExecutingArgs1( Environment env,Globals globals){
            Flowable procedure = Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol,env.lookupVariable(SymbolRegistry.HelpersSymbol));
            Compound procedureArgs;
            if ( (!((object)TypeNameAtoms.ReservedCompound93 == null)) ){
                procedureArgs = TypeNameAtoms.ReservedCompound93;
            }else {
                procedureArgs = new Compound((Sexp)TypeNameAtoms.DataHelperName, (Compound)Compound.nil);
                TypeNameAtoms.ReservedCompound93 = procedureArgs;
            }
            return (                procedure.apply(procedureArgs,(Flowable)null,globals));
        }
        /// <summary>
        /// Identical binding step for id 0.
        /// </summary>
        public Flowable BindFirstArgument0( Compound exp,Environment env,Globals globals){
            Frame f = PairFrame.nil;
            if ( (!((object)exp == (object)Compound.nil) ? (((object)exp.cdr == (object)Compound.nil)) : (false) ) ){
                f = f.addBinding((new Binding(SymbolRegistry.XSymbol,(Flowable )((exp.car)))));
                return (                    f);
            }else {
                return (                    KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Id 0 differs from the other cases here: it looks up ConstructorKeyword directly in the
        /// extended environment instead of going through MUtils.the_sexecuting.
        /// </summary>
        public Flowable ApplyCachedArgs0( Environment env,Globals globals){
            Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Compound procedureArgs;
            // The ComponentName list is created once and kept in ReservedCompound90 for reuse.
            if ( (!((object)TypeNameAtoms.ReservedCompound90 == null)) ){
                procedureArgs = TypeNameAtoms.ReservedCompound90;
            }else {
                procedureArgs = new Compound((Sexp)TypeNameAtoms.ComponentName, (Compound)Compound.nil);
                TypeNameAtoms.ReservedCompound90 = procedureArgs;
            }
            return (                procedure.apply(procedureArgs,(Flowable)null,globals));
        }
        /// <summary>
        /// Chooses the case in apply; the constructor sets it and getcopy passes it on.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is kept, through the base constructor; globals is not stored.
        /// </summary>
        public ExecutingStreamClosure(int cid, Environment env, Globals globals):base(env){
            closureid = cid;
        }       
        public override Flowable apply( Compound args,Flowable exp,Globals globals){
            Flowable evaluated = null;
            // A match returns from inside its case; a mismatch breaks with evaluated set to the
            // empty stream for the fallback below.
            switch ( closureid ) { 
                case  3 : 
                    
                    evaluated = this.BindFirstArgument3(args, env, globals)                    ;
                    if ( (!((object)evaluated == (object)KStream.theEmptyStream)) ){
                        // The head of the bound value is cast to Frame and adjoined to the
                        // closure's environment, so the procedure is found in that extended scope.
                        return (                            this.ApplyExecutingArgs3(env.adjoin((Frame)(evaluated.getHead())), globals));
                    }
                    break; 
                case  2 : 
                    
                    evaluated = this.BindFirstArgument2(args, env, globals)                    ;
                    if ( (!((object)evaluated == (object)KStream.theEmptyStream)) ){
                        return (                            this.ApplyExecutingArgs2(env.adjoin((Frame)(evaluated.getHead())), globals));
                    }
                    break; 
                case  1 : 
                    
                    evaluated = this.BindFirstArgument1(args, env, globals)                    ;
                    if ( (!((object)evaluated == (object)KStream.theEmptyStream)) ){
                        return (                            this.ApplyExecutingArgs1(env.adjoin((Frame)(evaluated.getHead())), globals));
                    }
                    break; 
                case  0 : 
                    
                    evaluated = this.BindFirstArgument0(args, env, globals)                    ;
                    if ( (!((object)evaluated == (object)KStream.theEmptyStream)) ){
                        return (                            this.ApplyCachedArgs0(env.adjoin((Frame)(evaluated.getHead())), globals));
                    }
                    break; 
                }
            // Only a failed arity check gets here with the empty stream; an unknown id leaves
            // evaluated null and passes straight to the final return.
            if ( (((object)evaluated == (object)KStream.theEmptyStream)) ){
                
                // The CallXOperatorSymbol instance maps a mismatch to the empty stream; any other
                // symbol is passed back unchanged, and a non-symbol exp raises
                // OutOfTheLanguageException.
                if ( (((object)exp == (object)SymbolRegistry.CallXOperatorSymbol)) ){
                    return (                        KStream.theEmptyStream);
                }else 
                if ( (exp is SymbolAtom) ){
                    return (                        exp);
                }else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            // Returned only when closureid is not 0 to 3.
            return null;
        }
		
        /// <summary>
        /// The copy has the same id and the given environment; null globals is passed because the
        /// constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy( Environment env){
            return new ExecutingStreamClosure(closureid, env, null);
        }
    }
    
}

/*
 * Runs one of four small procedures, chosen by an integer closure id from 0 to 3 when apply is
 * called. Each case first checks that the argument list holds exactly one element and binds that
 * element to XSymbol in a new frame. It then adjoins that frame to the captured environment, finds
 * a procedure there and applies it to a one-element list holding a fixed type-name atom. Ids 1 to
 * 3 find the procedure by looking up ConstructorKeyword, while id 0 gets it through
 * MUtils.the_sexecuting on the HelpersSymbol value. The argument lists are built once and shared
 * through static fields of TypeNameAtoms. When the arity check fails, apply returns the empty
 * stream, returns exp itself, or throws.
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
    /// Marked Serializable; the id field is the only state this class adds to the environment
    /// captured by the base class.
    /// </summary>
    [Serializable()]
    public class ApplyStreamClosure:ClosureAtom {
        /// <summary>
        /// Arity check and binding for id 3: a list of exactly one element, e.g. (a), yields a
        /// frame binding XSymbol to a; the empty list, or (a b) whose cdr is not nil, yields the
        /// empty stream, which apply treats as no match.
        /// </summary>
        public Flowable BindFirstArgument3( Compound exp,Environment env,Globals globals){
            Frame f = PairFrame.nil;
            // The nil test comes first so that exp.cdr is read only on a non-empty list.
            if ( (!((object)exp == (object)Compound.nil) ? (((object)exp.cdr == (object)Compound.nil)) : (false) ) ){
                f = f.addBinding((new Binding(SymbolRegistry.XSymbol,(Flowable )((exp.car)))))                    ;
                return (                    f);
            }else {
                return (                    KStream.theEmptyStream);
            }
        }
        public Flowable ApplyCachedArgs3( Environment env,Globals globals){
            // The lookup uses the environment apply passes in, which has already been extended
            // with the XSymbol frame, so that binding is visible here.
            Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Compound procedureArgs;
            // The HScrollBarName argument list is built on the first call and stored in a static
            // field, so later calls from any instance reuse the same Compound.
            if ( (!((object)TypeNameAtoms.ReservedCompound85 == null)) ){
                procedureArgs = TypeNameAtoms.ReservedCompound85;
            }else {
                procedureArgs = new Compound((Sexp)TypeNameAtoms.HScrollBarName, (Compound)Compound.nil);
                TypeNameAtoms.ReservedCompound85 = procedureArgs;
            }
            // The procedure is applied with null for its exp argument and the same globals, and
            // its result is returned unchanged.
            return (                procedure.apply(procedureArgs,(Flowable)null,globals));
        }
        /// <summary>
        /// Same one-element check as BindFirstArgument3; each id has its own copy.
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
        /// Same steps as ApplyCachedArgs3, but with a GroupBoxName argument cached in
        /// ReservedCompound108.
        /// </summary>
        public Flowable ApplyCachedArgs2( Environment env,Globals globals){
            Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Compound procedureArgs;
            if ( (!((object)TypeNameAtoms.ReservedCompound108 == null)) ){
                procedureArgs = TypeNameAtoms.ReservedCompound108;
            }else {
                procedureArgs = new Compound((Sexp)TypeNameAtoms.GroupBoxName, (Compound)Compound.nil);
                TypeNameAtoms.ReservedCompound108 = procedureArgs;
            }
            return (                procedure.apply(procedureArgs,(Flowable)null,globals));
        }
        public Flowable BindFirstArgument1( Compound exp,Environment env,Globals globals){
            Frame f = PairFrame.nil;
            if ( (!((object)exp == (object)Compound.nil) ? (((object)exp.cdr == (object)Compound.nil)) : (false) ) ){
                f = f.addBinding((new Binding(SymbolRegistry.XSymbol,(Flowable )((exp.car)))));
                return (                    f);
            }else {
                return (                    KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Same steps for id 1, caching a FormName list in ReservedCompound86.
        /// </summary>
        public Flowable ApplyCachedArgs1( Environment env,Globals globals){
            Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Compound procedureArgs;
            if ( (!((object)TypeNameAtoms.ReservedCompound86 == null)) ){
                procedureArgs = TypeNameAtoms.ReservedCompound86;
            }else {
                procedureArgs = new Compound((Sexp)TypeNameAtoms.FormName, (Compound)Compound.nil);
                TypeNameAtoms.ReservedCompound86 = procedureArgs;
            }
            return (                procedure.apply(procedureArgs,(Flowable)null,globals));
        }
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
        /// For id 0 the procedure comes from MUtils.the_sexecuting, given ScConstructorSymbol and
        /// the value bound to HelpersSymbol, rather than from ConstructorKeyword; it is applied to
        /// a cached FileListBoxHelperName list.
        /// </summary>
        public Flowable ApplyExecutingArgs0( Environment env,Globals globals){
            Flowable procedure = Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol,env.lookupVariable(SymbolRegistry.HelpersSymbol));
            Compound procedureArgs;
            if ( (!((object)TypeNameAtoms.ReservedCompound87 == null)) ){
                procedureArgs = TypeNameAtoms.ReservedCompound87;
            }else {
                procedureArgs = new Compound((Sexp)TypeNameAtoms.FileListBoxHelperName, (Compound)Compound.nil);
                TypeNameAtoms.ReservedCompound87 = procedureArgs;
            }
            return (                procedure.apply(procedureArgs,(Flowable)null,globals));
        }
        /// <summary>
        /// Selects the case apply runs; it is set in the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is accepted but not stored; only the environment goes to the base
        /// class.
        /// </summary>
        public ApplyStreamClosure(int cid, Environment env, Globals globals):base(env){
            closureid = cid;
        }       
        public override Flowable apply( Compound args,Flowable exp,Globals globals){
            Flowable evaluated = null;
            // Each case returns directly on a match; on an arity mismatch it breaks out with
            // evaluated holding the empty stream.
            switch ( closureid ) { 
                case  3 : 
                    
                    evaluated = this.BindFirstArgument3(args, env, globals)                    ;
                    if ( (!((object)evaluated == (object)KStream.theEmptyStream)) ){
                        // The frame is taken from the head of the bound value and adjoined to the
                        // captured environment before the procedure lookup.
                        return (                            this.ApplyCachedArgs3(env.adjoin((Frame)(evaluated.getHead())), globals));
                    }
                    break; 
                case  2 : 
                    
                    evaluated = this.BindFirstArgument2(args, env, globals)                    ;
                    if ( (!((object)evaluated == (object)KStream.theEmptyStream)) ){
                        return (                            this.ApplyCachedArgs2(env.adjoin((Frame)(evaluated.getHead())), globals));
                    }
                    break; 
                case  1 : 
                    
                    evaluated = this.BindFirstArgument1(args, env, globals)                    ;
                    if ( (!((object)evaluated == (object)KStream.theEmptyStream)) ){
                        return (                            this.ApplyCachedArgs1(env.adjoin((Frame)(evaluated.getHead())), globals));
                    }
                    break; 
                case  0 : 
                    
                    evaluated = this.BindFirstArgument0(args, env, globals)                    ;
                    if ( (!((object)evaluated == (object)KStream.theEmptyStream)) ){
                        return (                            this.ApplyExecutingArgs0(env.adjoin((Frame)(evaluated.getHead())), globals));
                    }
                    break; 
                }
            // This block runs only after a failed arity check; an id outside 0 to 3 leaves
            // evaluated null and skips it.
            if ( (((object)evaluated == (object)KStream.theEmptyStream)) ){
                
                // On a mismatch, exp equal to the CallXOperatorSymbol instance yields the empty
                // stream, any other symbol is returned as is, and anything else raises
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
            // Reached only when closureid matched no case.
            return null;
        }
        /// <summary>
        /// A copy keeps the id but captures the given environment; passing null globals has no
        /// effect because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy( Environment env){
            return new ApplyStreamClosure(closureid, env, null);
        }
    }
    
}

/*
 * Defines a closure atom whose apply runs one of four near-identical variants, chosen by
 * closureid. Each variant first checks that the argument list holds exactly one element. If it
 * does, that element is bound to XSymbol in a fresh frame, and the frame is adjoined to the
 * closure's environment. In that extended environment the variant calls the EwiLog procedure for
 * its effects, then applies the IdKeyword procedure to a one-element list holding the variant's
 * constant; that list is cached in a MigrationConstants field after first use. When the arguments
 * do not match, apply falls back on its exp argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    
    /// <summary>
    /// Besides the environment handed to the ClosureAtom base, the only state this class holds is
    /// closureid.
    /// </summary>
    [System.Serializable()]
    public class ListBindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Returns a one-binding frame only when exp is a list of exactly one element; otherwise it
        /// returns the shared empty stream, which apply reads as no match. For (a) the frame binds
        /// XSymbol to a, while for () or (a b) the result is theEmptyStream.
        /// </summary>
        public Flowable BindArgument3(Compound exp, Environment env, Globals globals) {
            Frame currentFrame = PairFrame.nil;
            
            // The nil test comes first so the short-circuit OR never reads cdr of an empty list;
            // negating the whole test keeps only non-empty lists whose tail is nil.
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        == false)) {
                // The single element is bound as it stands, without being evaluated, and the frame
                // built by addBinding is what gets returned.
                currentFrame = currentFrame.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                return currentFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs two calls in order, in the environment that apply extended with the XSymbol
        /// binding. The EwiLog call comes first and its results are discarded, so only its effects
        /// matter; the IdKeyword call's result is returned.
        /// </summary>
        public Flowable ExpandAndApply3(Environment env, Globals globals) {
            // The argument list is built with crossCons from the UndeclaredConstantLog value, this
            // variant's constant z1244211 and the shared z1244139, ending in Compound.nil.
            // forceAllSolutions forces every result before moving on; the other variants differ
            // only in the middle constant.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244211)).crossCons(((Sexp)(MigrationConstants.z1244139)).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).forceAllSolutions();
            Flowable body = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound compoundToApply;
            // Lazy cache: the first call builds the list (z1244211) and stores it in
            // MigrationConstants.m244212, and later calls from any instance reuse that same
            // Compound, so a change body made to it would be seen by them.
            if ((MigrationConstants.m244212 != null)) {
                compoundToApply = MigrationConstants.m244212;
            }
            else {
                compoundToApply = new Compound(((Sexp)(MigrationConstants.z1244211)),((Compound)(Compound.nil))) ;
                MigrationConstants.m244212 = compoundToApply;
            }
            // The looked-up procedure receives null as its exp argument, and its result becomes
            // apply's result.
            return body.apply(compoundToApply, ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Same single-element check as BindArgument3, used for case 2.
        /// </summary>
        public Flowable BindArgument2(Compound exp, Environment env, Globals globals) {
            Frame currentFrame = PairFrame.nil;
            
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        == false)) {
                currentFrame = currentFrame.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                return currentFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same sequence as ExpandAndApply3, with constant z1244203 and cache field m244204.
        /// </summary>
        public Flowable ExpandAndApply2(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244203)).crossCons(((Sexp)(MigrationConstants.z1244139)).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).forceAllSolutions();
            Flowable body = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound compoundToApply;
            if ((MigrationConstants.m244204 != null)) {
                compoundToApply = MigrationConstants.m244204;
            }
            else {
                compoundToApply = new Compound(((Sexp)(MigrationConstants.z1244203)),((Compound)(Compound.nil))) ;
                MigrationConstants.m244204 = compoundToApply;
            }
            return body.apply(compoundToApply, ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Same single-element check, used for case 1.
        /// </summary>
        public Flowable BindArgument1(Compound exp, Environment env, Globals globals) {
            Frame currentFrame = PairFrame.nil;
            
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        == false)) {
                currentFrame = currentFrame.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                return currentFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same sequence, with constant z1244197 and cache field m244198.
        /// </summary>
        public Flowable ExpandAndApply1(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244197)).crossCons(((Sexp)(MigrationConstants.z1244139)).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).forceAllSolutions();
            Flowable body = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound compoundToApply;
            if ((MigrationConstants.m244198 != null)) {
                compoundToApply = MigrationConstants.m244198;
            }
            else {
                compoundToApply = new Compound(((Sexp)(MigrationConstants.z1244197)),((Compound)(Compound.nil))) ;
                MigrationConstants.m244198 = compoundToApply;
            }
            return body.apply(compoundToApply, ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Same single-element check, used for case 0.
        /// </summary>
        public Flowable BindArgument0(Compound exp, Environment env, Globals globals) {
            Frame currentFrame = PairFrame.nil;
            
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        == false)) {
                currentFrame = currentFrame.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                return currentFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same sequence, with constant z1244191 and cache field m244192.
        /// </summary>
        public Flowable ExpandAndApply0(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244191)).crossCons(((Sexp)(MigrationConstants.z1244139)).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).forceAllSolutions();
            Flowable body = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound compoundToApply;
            if ((MigrationConstants.m244192 != null)) {
                compoundToApply = MigrationConstants.m244192;
            }
            else {
                compoundToApply = new Compound(((Sexp)(MigrationConstants.z1244191)),((Compound)(Compound.nil))) ;
                MigrationConstants.m244192 = compoundToApply;
            }
            return body.apply(compoundToApply, ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// env goes to the ClosureAtom base and is what apply later reads as this.env; the globals
        /// argument is not stored.
        /// </summary>
        public ListBindingClosure(int cid, Environment env, Globals globals):
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Picks the variant apply runs; only the values 0 to 3 have a case.
        /// </summary>
        public int closureid = 0;
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable this_flowable = null;
            Flowable evalVariables = null;
            bool chkID;
            // A closureid outside 0 to 3 runs no case, so evalVariables stays null, the fallback
            // below is skipped, and apply returns null.
            switch (this.closureid) {
                case 3:
                    evalVariables = this.BindArgument3(args, this.env, globals);
                    chkID = (evalVariables == KStream.theEmptyStream);
                    if ((chkID == false)) {
                        // The head of the returned frame is cast to Frame and adjoined, so XSymbol
                        // resolves inside ExpandAndApply3 for this call.
                        this_flowable = this.ExpandAndApply3(this.env.adjoin(((Frame)(evalVariables.getHead()))), globals);
                    }
                    break;
                case 2:
                    evalVariables = this.BindArgument2(args, this.env, globals);
                    chkID = (evalVariables == KStream.theEmptyStream);
                    if ((chkID == false)) {
                        this_flowable = this.ExpandAndApply2(this.env.adjoin(((Frame)(evalVariables.getHead()))), globals);
                    }
                    break;
                case 1:
                    evalVariables = this.BindArgument1(args, this.env, globals);
                    chkID = (evalVariables == KStream.theEmptyStream);
                    if ((chkID == false)) {
                        this_flowable = this.ExpandAndApply1(this.env.adjoin(((Frame)(evalVariables.getHead()))), globals);
                    }
                    break;
                case 0:
                    evalVariables = this.BindArgument0(args, this.env, globals);
                    chkID = (evalVariables == KStream.theEmptyStream);
                    if ((chkID == false)) {
                        this_flowable = this.ExpandAndApply0(this.env.adjoin(((Frame)(evalVariables.getHead()))), globals);
                    }
                    break;
            }
            // This is tested again after the switch so that all cases share one fallback, reached
            // only when the arguments were not a one-element list.
            chkID = (evalVariables == KStream.theEmptyStream);
            if ((chkID == true)) {
                // If exp is CallXOperatorSymbol the result is the empty stream, any other symbol
                // is returned as is, and anything else throws. For example, args (a b) with exp
                // being a symbol foo gives back foo.
                chkID = (exp == SymbolCatalog.CallXOperatorSymbol);
                if ((chkID == true)) {
                    this_flowable = KStream.theEmptyStream;
                }
                else {
                    chkID = (exp is SymbolAtom);
                    if ((chkID == true)) {
                        this_flowable = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return this_flowable;
        }
        
        /// <summary>
        /// Builds a fresh closure over another environment with the same closureid. Passing null
        /// for globals matters nothing here, since the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ListBindingClosure(closureid, env, null);
        }
    }
}

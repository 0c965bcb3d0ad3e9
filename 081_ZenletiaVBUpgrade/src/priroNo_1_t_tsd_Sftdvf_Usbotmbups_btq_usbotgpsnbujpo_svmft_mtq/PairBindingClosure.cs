/*
 * Defines a closure atom with the same design as ListBindingClosure: closureid picks one of four
 * variants. Each variant accepts only a one-element argument list and binds its element to XSymbol
 * in a frame adjoined to the closure's environment. It calls EwiLog for its effects, then applies
 * IdKeyword to a lazily cached one-element list of the variant's constant. It uses its own
 * constants and cache fields, so the two classes never share a cached Compound. Unmatched
 * arguments fall back on the exp argument in the same way.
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
    /// Besides the environment kept by the ClosureAtom base, the only state this class holds is
    /// closureid.
    /// </summary>
    [System.Serializable()]
    public class PairBindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Returns a frame binding XSymbol to the single element when exp has exactly one element,
        /// and theEmptyStream otherwise. For (x) the element is bound; for () or (x y) apply treats
        /// the call as unmatched.
        /// </summary>
        public Flowable PairBindArgument3(Compound exp, Environment env, Globals globals) {
            Frame currentFrame = PairFrame.nil;
            
            // Checking nil before cdr relies on short-circuit evaluation, so an empty list is
            // never asked for its tail.
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        == false)) {
                // The element is bound without evaluation, exactly as it appears in the argument
                // list.
                currentFrame = currentFrame.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                return currentFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Calls EwiLog and then IdKeyword in the environment extended by apply. Only the IdKeyword
        /// result is returned; EwiLog's results are forced and dropped.
        /// </summary>
        public Flowable PairExpandAndApply3(Environment env, Globals globals) {
            // The argument list combines the UndeclaredConstantLog value, constant z1244185 and
            // the shared z1244139 through crossCons. forceAllSolutions makes sure every solution
            // is produced before IdKeyword runs.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244185)).crossCons(((Sexp)(MigrationConstants.z1244139)).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).forceAllSolutions();
            Flowable body = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound compoundToApply;
            // The first call creates the list (z1244185) and saves it in
            // MigrationConstants.m244186. Every later call, from any instance, reuses that one
            // object.
            if ((MigrationConstants.m244186 != null)) {
                compoundToApply = MigrationConstants.m244186;
            }
            else {
                compoundToApply = new Compound(((Sexp)(MigrationConstants.z1244185)),((Compound)(Compound.nil))) ;
                MigrationConstants.m244186 = compoundToApply;
            }
            // The procedure is applied with null as exp, and its result passes straight back
            // through apply.
            return body.apply(compoundToApply, ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Same single-element check as PairBindArgument3, used for case 2.
        /// </summary>
        public Flowable PairBindArgument2(Compound exp, Environment env, Globals globals) {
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
        /// Same sequence as PairExpandAndApply3, with constant z1244177 and cache field m244178.
        /// </summary>
        public Flowable PairExpandAndApply2(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244177)).crossCons(((Sexp)(MigrationConstants.z1244139)).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).forceAllSolutions();
            Flowable body = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound compoundToApply;
            if ((MigrationConstants.m244178 != null)) {
                compoundToApply = MigrationConstants.m244178;
            }
            else {
                compoundToApply = new Compound(((Sexp)(MigrationConstants.z1244177)),((Compound)(Compound.nil))) ;
                MigrationConstants.m244178 = compoundToApply;
            }
            return body.apply(compoundToApply, ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Same single-element check, used for case 1.
        /// </summary>
        public Flowable PairBindArgument1(Compound exp, Environment env, Globals globals) {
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
        /// Same sequence, with constant z1244171 and cache field m244172.
        /// </summary>
        public Flowable PairExpandAndApply1(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244171)).crossCons(((Sexp)(MigrationConstants.z1244139)).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).forceAllSolutions();
            Flowable body = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound compoundToApply;
            if ((MigrationConstants.m244172 != null)) {
                compoundToApply = MigrationConstants.m244172;
            }
            else {
                compoundToApply = new Compound(((Sexp)(MigrationConstants.z1244171)),((Compound)(Compound.nil))) ;
                MigrationConstants.m244172 = compoundToApply;
            }
            return body.apply(compoundToApply, ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Same single-element check, used for case 0.
        /// </summary>
        public Flowable PairBindArgument0(Compound exp, Environment env, Globals globals) {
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
        /// Same sequence, with constant z1244165 and cache field m244166.
        /// </summary>
        public Flowable PairExpandAndApply0(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244165)).crossCons(((Sexp)(MigrationConstants.z1244139)).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).forceAllSolutions();
            Flowable body = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound compoundToApply;
            if ((MigrationConstants.m244166 != null)) {
                compoundToApply = MigrationConstants.m244166;
            }
            else {
                compoundToApply = new Compound(((Sexp)(MigrationConstants.z1244165)),((Compound)(Compound.nil))) ;
                MigrationConstants.m244166 = compoundToApply;
            }
            return body.apply(compoundToApply, ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Only cid is kept here; env is passed to the base, and globals is not stored.
        /// </summary>
        public PairBindingClosure(int cid, Environment env, Globals globals):
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Only the values 0 to 3 lead to a variant; any other value makes apply return null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Binds the arguments for the selected variant and, on a match, runs it in the extended
        /// environment. On no match the result depends only on exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable this_flowable = null;
            Flowable evalVariables = null;
            bool chkID;
            switch (this.closureid) {
                case 3:
                    evalVariables = this.PairBindArgument3(args, this.env, globals);
                    chkID = (evalVariables == KStream.theEmptyStream);
                    if ((chkID == false)) {
                        // Adjoining the frame's head makes XSymbol visible to PairExpandAndApply3
                        // for this call.
                        this_flowable = this.PairExpandAndApply3(this.env.adjoin(((Frame)(evalVariables.getHead()))), globals);
                    }
                    break;
                case 2:
                    evalVariables = this.PairBindArgument2(args, this.env, globals);
                    chkID = (evalVariables == KStream.theEmptyStream);
                    if ((chkID == false)) {
                        this_flowable = this.PairExpandAndApply2(this.env.adjoin(((Frame)(evalVariables.getHead()))), globals);
                    }
                    break;
                case 1:
                    evalVariables = this.PairBindArgument1(args, this.env, globals);
                    chkID = (evalVariables == KStream.theEmptyStream);
                    if ((chkID == false)) {
                        this_flowable = this.PairExpandAndApply1(this.env.adjoin(((Frame)(evalVariables.getHead()))), globals);
                    }
                    break;
                case 0:
                    evalVariables = this.PairBindArgument0(args, this.env, globals);
                    chkID = (evalVariables == KStream.theEmptyStream);
                    if ((chkID == false)) {
                        this_flowable = this.PairExpandAndApply0(this.env.adjoin(((Frame)(evalVariables.getHead()))), globals);
                    }
                    break;
            }
            // A null evalVariables, from an unknown closureid, does not equal theEmptyStream, so
            // this branch is reached only after a failed single-element check.
            chkID = (evalVariables == KStream.theEmptyStream);
            if ((chkID == true)) {
                // For example, exp equal to CallXOperatorSymbol gives theEmptyStream, a symbol bar
                // gives bar, and a compound throws OutOfTheLanguageException.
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
        /// Copies keep closureid but take the given environment, so each copy resolves EwiLog,
        /// IdKeyword and XSymbol against that environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PairBindingClosure(closureid, env, null);
        }
    }
}

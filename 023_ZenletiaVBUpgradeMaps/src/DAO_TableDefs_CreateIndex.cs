/*
 * Rewrites a one-argument `CreateIndex` call into a list expression. The argument is bound to `e`
 * in a frame that is layered over the closure's environment. `segment` is applied to a one-element
 * list holding the string atom `CreateIndex`. `standard-field-options` is applied to that result,
 * and whatever it returns is then applied to a list holding the argument.
 */
namespace Zenletia.VBUpgrade.Maps {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.VBUpgrade.Maps.Atoms;
    
    [System.Serializable()]
    public class DAO_TableDefs_CreateIndex : ClosureAtom {
        public DAO_TableDefs_CreateIndex(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment __scm_env1 = null;
            Flowable rhs26 = this.BindFirstArgument(args, __scm_env1, globals);
            // `BindFirstArgument` signals a wrong argument count with the empty stream instead of
            // a frame, so an empty list or a list of two or more arguments stops the mapping here.
            if ((rhs26 == KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            __scm_env1 = env.adjoin(((Frame)(rhs26.getHead())));
            Flowable rhs27 = __scm_env1.lookupVariable(SymbolNames.StandardFieldOptions);
            Flowable rhs28 = __scm_env1.lookupVariable(SymbolNames.SegmentSymbol);
            Compound rhs29;
            // The list is built on the first call and stored in the static `SexpCache`, so every
            // later call reuses that one instance.
            if ((SexpCache.CachedCreateIndexArgs != null)) rhs29 = SexpCache.CachedCreateIndexArgs; else {
                rhs29 = new Compound(SexpCache.CreateIndexText, ((Compound)(Compound.nil)));
                SexpCache.CachedCreateIndexArgs = rhs29;
            }
            return rhs27.apply(rhs28.apply(rhs29, null, globals).crossAppend(((Flowable)(Compound.nil))), null, globals).apply(__scm_env1.lookupVariable(SymbolNames.ElementSymbol).crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame rhs30 = PairFrame.nil;
            if ((! (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))))) {
                rhs30 = rhs30.addBinding(new Binding(SymbolNames.ElementSymbol, ((Flowable)(exp.car))));
                return rhs30;
            }
            return KStream.theEmptyStream;
        }
    }
}

/*
 * A type constructor for single-argument expressions. Its constructor registers the instance under
 * VbExpressionSymbol, and Define also binds it under the given functor. execbody installs the four
 * TemplateMethodClosure methods only when env is not yet initialized, but redefines Type on every
 * call as the result of calling UnresolvedType with no arguments. match accepts exactly one
 * argument and binds it as Exp, which ToRes later returns.
 */
#pragma warning disable 1591
namespace Zenletia.VBUpgrade.ClosureAtoms2 {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    
    [System.Serializable()]
    public class TemplateRegistrar : TypeConstructor {
        
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor,  new TemplateRegistrar(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals) {
            if ((env.IsInitialized()==false)) {
                env.defineMethod(SymbolCatalog.GetStrSymbol, new TemplateMethodClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.SetTypeSymbol, new TemplateMethodClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetTypeSymbol, new TemplateMethodClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.ToResSymbol, new TemplateMethodClosure(3, env, globals));
            }
            // This runs outside the IsInitialized guard, so each execution resets Type even after
            // SetType has changed it.
            env.defineVariable(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.UnresolvedTypeSymbol).apply(Compound.nil, null, globals));
        }
        
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // (e) binds Exp = e; an empty or longer argument list yields the empty stream.
            if ((((exp==Compound.nil) 
                        || (!(exp.cdr==Compound.nil)))==false)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The base receives PretranslatedExpSymbol while type is set to VbExpressionSymbol; the
        /// constructor also defines VbExpressionSymbol in e, so building one through Define binds
        /// the same object under two names.
        /// </summary>
        public TemplateRegistrar(Environment e, Globals g) : 
                base(SymbolCatalog.PretranslatedExpSymbol) {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.VbExpressionSymbol;
            e.defineVariable(SymbolCatalog.VbExpressionSymbol, this);
        }
    }
}
#pragma warning restore 1591

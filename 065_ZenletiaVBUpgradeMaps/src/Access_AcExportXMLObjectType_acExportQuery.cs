/*
 * Maps one expression by binding it to ExprSymbol and calling the StandardMapSymbol function from
 * the closure's environment with that expression and AcExportQueryName. BindSingleArgument builds
 * the one-binding frame, and apply layers it over the closure's environment before both lookups.
 * Any argument count other than one makes apply throw.
 */
namespace Zenletia.VBUpgrade.Maps {
    
    
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    
    
    [System.SerializableAttribute()]
    public class Access_AcExportXMLObjectType_acExportQuery : ClosureAtom {
        
        public Access_AcExportXMLObjectType_acExportQuery(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env_14 = null;
            Flowable f_15 = this.BindSingleArgument(args, env_14, globals);
            // For (x) the frame maps ExprSymbol to x; for () or (x y) BindSingleArgument yields
            // the empty stream and the call stops here.
            if ((f_15 == KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            env_14 = this.env.adjoin(((Frame)(f_15.getHead())));
            // StandardMap receives the two-element list (x AcExportQueryName), and its result is
            // returned as is.
            return env_14.lookupVariable(AccessExportMappings.SymbolNames.StandardMapSymbol).apply(env_14.lookupVariable(AccessExportMappings.SymbolNames.ExprSymbol).crossCons(AccessExportMappings.EnumLiteralStrings.AcExportQueryName.crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame result_16 = PairFrame.nil;
            if ((!(exp == Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                result_16 = result_16.addBinding(new Binding(AccessExportMappings.SymbolNames.ExprSymbol, ((Flowable)(exp.car))));
                return result_16;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}

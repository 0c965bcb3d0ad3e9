/*
 * Maps one expression by binding it to ExprSymbol and calling the StandardMapSymbol function from
 * the closure's environment with that expression and AcExportFormName. BindSingleArgument builds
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
    public class Access_AcExportXMLObjectType_acExportForm : ClosureAtom {
        
        public Access_AcExportXMLObjectType_acExportForm(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env_20 = null;
            Flowable f_21 = this.BindSingleArgument(args, env_20, globals);
            // For (x) the frame maps ExprSymbol to x; for () or (x y) BindSingleArgument yields
            // the empty stream and the call stops here.
            if ((f_21 == KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            env_20 = this.env.adjoin(((Frame)(f_21.getHead())));
            // StandardMap receives the two-element list (x AcExportFormName), and its result is
            // returned as is.
            return env_20.lookupVariable(AccessExportMappings.SymbolNames.StandardMapSymbol).apply(env_20.lookupVariable(AccessExportMappings.SymbolNames.ExprSymbol).crossCons(AccessExportMappings.EnumLiteralStrings.AcExportFormName.crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame result_22 = PairFrame.nil;
            if ((!(exp == Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                result_22 = result_22.addBinding(new Binding(AccessExportMappings.SymbolNames.ExprSymbol, ((Flowable)(exp.car))));
                return result_22;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}

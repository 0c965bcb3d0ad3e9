/*
 * Turns a one-argument call into a call of the environment's extend function with a list of two
 * pairs, each built by the environment's epair function. The first pair is keyed by
 * ActiveXToIntrinsicName and holds what the helpers' ScClassRefStrSymbol function returns for the
 * AcExportXMLObjectType name. The second pair is keyed by TypeMapsName and holds the helpers'
 * constructor result for that same name. ValidateArgs checks only the argument count, and apply
 * throws when that check fails.
 */
namespace Zenletia.VBUpgrade.Maps {
    
    
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    
    
    [System.SerializableAttribute()]
    public class Access_AcExportXMLObjectType : ClosureAtom {
        
        public Access_AcExportXMLObjectType(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env_0 = null;
            Flowable start_1_1 = this.ValidateArgs(args, env_0, globals);
            // Zero arguments, or two or more, arrive here as the empty stream; the single
            // argument's value is never read.
            if ((start_1_1 == KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            // The frame has no bindings, so extend, epair and helpers all resolve through the
            // closure's own environment.
            env_0 = env.adjoin(((Frame)(start_1_1.getHead())));
            Flowable extend = env_0.lookupVariable(AccessExportMappings.SymbolNames.ExtendSymbol);
            Flowable intrinsicEpair = env_0.lookupVariable(AccessExportMappings.SymbolNames.EpairSymbol);
            StringAtom intrinsicName = AccessExportMappings.EnumLiteralStrings.ActiveXToIntrinsicName;
            Flowable classRefStr = MUtils.the_sexecuting(AccessExportMappings.SymbolNames.ScClassRefStrSymbol, env_0.lookupVariable(AccessExportMappings.SymbolNames.HelpersSymbol));
            // The compound holding AcExportXMLObjectTypeName is built on first use and kept in the
            // static SlotCompoundA, and the constructor call reads the same slot, so both calls
            // receive one instance.
            Compound classRefArgs = AccessExportMappings.EnumLiteralStrings.SlotCompoundA ?? (AccessExportMappings.EnumLiteralStrings.SlotCompoundA = new Compound(AccessExportMappings.EnumLiteralStrings.AcExportXMLObjectTypeName, ((Compound)(Compound.nil))));
            Flowable intrinsicPair = intrinsicEpair.apply(intrinsicName.crossCons(classRefStr.apply(classRefArgs, null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
            Flowable typeMapsEpair = env_0.lookupVariable(AccessExportMappings.SymbolNames.EpairSymbol);
            StringAtom typeMapsName = AccessExportMappings.EnumLiteralStrings.TypeMapsName;
            Flowable constructor = MUtils.the_sexecuting(AccessExportMappings.SymbolNames.ScConstructorSymbol, env_0.lookupVariable(AccessExportMappings.SymbolNames.HelpersSymbol));
            Compound constructorArgs = AccessExportMappings.EnumLiteralStrings.SlotCompoundA ?? (AccessExportMappings.EnumLiteralStrings.SlotCompoundA = new Compound(AccessExportMappings.EnumLiteralStrings.AcExportXMLObjectTypeName, ((Compound)(Compound.nil))));
            // extend receives the ActiveXToIntrinsic pair first and the TypeMaps pair second, and
            // its result is returned unchanged.
            return extend.apply(intrinsicPair.crossCons(typeMapsEpair.apply(typeMapsName.crossCons(constructor.apply(constructorArgs, null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// For a single argument such as (x) it returns the empty PairFrame; for () or (x y) it
        /// returns KStream.theEmptyStream.
        /// </summary>
        public Flowable ValidateArgs(Compound exp, Environment env, Globals globals) {
            Frame result_6 = PairFrame.nil;
            if ((!(exp == Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return result_6;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}

/*
 * Builds the type-level mapping for the AcDataTransferType enumeration as an interpreter closure.
 * apply first checks that exactly one argument was passed. It then adjoins an empty frame to the
 * closure's captured environment and looks up extend, epair and *helpers* there. It returns extend
 * applied to a list of two epair results. The first pairs "ACTIVEXTOINTRINSIC" with the
 * class-ref-str helper's result, and the second pairs "TYPEMAPS" with the constructor helper's
 * result. Both helpers get the shared cached compound ("AcDataTransferType").
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.VBUpgrade.Maps;
using Zenletia.VBUpgrade.Maps.Constants;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    [Serializable()]
    public class Access_AcDataTransferType: ClosureAtom
    {
        public Access_AcDataTransferType(Environment env): 
            base(env)
        { 
           
        
        }
        /// <summary>
        /// A wrong argument count throws instead of returning a failure value. The argument's own
        /// value is never read, because only its count matters here.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment localEnvDefault = null;
            Flowable result =  ValidateSingleArgument(args, localEnvDefault, globals);
            if (result == KStream.theEmptyStream)  
            {
                throw new Exception("Map out the language");
            }
            localEnvDefault = env.adjoin((Frame)result.getHead());
            // Both helper calls share MapLiterals.CachedTypeCompound. The first evaluation creates
            // it, and the second operand and every later apply reuse that same instance.
            return
            localEnvDefault.lookupVariable(SymbolNames.ExtendSymbol).apply(localEnvDefault.lookupVariable(SymbolNames.EpairSymbol).apply((MapLiterals.ActiveXToIntrinsicString.crossCons(MUtils.the_sexecuting(SymbolNames.ClassRefStrSymbol, localEnvDefault.lookupVariable(SymbolNames.HelpersSymbol)).apply(MapLiterals.CachedTypeCompound != null ? MapLiterals.CachedTypeCompound : (MapLiterals.CachedTypeCompound = new Compound(MapLiterals.AcDataTransferTypeString, Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals).crossCons(localEnvDefault.lookupVariable(SymbolNames.EpairSymbol).apply((MapLiterals.TypeMapsString.crossCons(MUtils.the_sexecuting(SymbolNames.ConstructorSymbol, localEnvDefault.lookupVariable(SymbolNames.HelpersSymbol)).apply(MapLiterals.CachedTypeCompound != null ? MapLiterals.CachedTypeCompound : (MapLiterals.CachedTypeCompound = new Compound(MapLiterals.AcDataTransferTypeString, Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);  
        }
        
        /// <summary>
        /// Example: (x) yields the empty PairFrame, while () or (x y) yields
        /// KStream.theEmptyStream, which apply treats as an error.
        /// </summary>
        public Flowable ValidateSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame _results = PairFrame.nil;
             if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                
                  
                return _results;
            }
            
          
            return KStream.theEmptyStream;
            
        }

        
    }

}

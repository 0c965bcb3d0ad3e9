/*
 * Maps the AcImport member of AcDataTransferType through the standard-map function in the
 * closure's environment. The one argument is bound to --expr and the frame is adjoined to the
 * captured environment. standard-map then receives the list (expr "…AcImport"), with expr read
 * back through that environment.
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
    public class Access_AcDataTransferType_acImport: ClosureAtom
    {
        public Access_AcDataTransferType_acImport(Environment env): 
            base(env)
        { 
           
        
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment localEnvDefault = null;
            Flowable result =  BindSingleArgument(args, localEnvDefault, globals);
            if (result == KStream.theEmptyStream)  
            {
                throw new Exception("Map out the language");
            }
            // Adjoining comes first because the --expr lookup in the return expression depends on
            // this frame.
            localEnvDefault = env.adjoin((Frame)result.getHead());
            return
            localEnvDefault.lookupVariable(SymbolNames.StandardMap).apply(localEnvDefault.lookupVariable(SymbolNames.ExprSymbol).crossCons(MapLiterals.AcImportString.crossCons(Compound.nil)), (Flowable)null, globals);  
        }
        
        /// <summary>
        /// Example: (e) binds --expr to e, while an empty list or one with two or more elements
        /// returns KStream.theEmptyStream, which makes apply throw.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame _results = PairFrame.nil;
             if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                _results = _results.addBinding(new Binding(SymbolNames.ExprSymbol, (Flowable)exp.car));
                  
                return _results;
            }
            
          
            return KStream.theEmptyStream;
            
        }

        
    }

}

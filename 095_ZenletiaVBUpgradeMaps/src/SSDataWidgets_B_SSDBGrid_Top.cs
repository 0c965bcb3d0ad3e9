/*
 * Handles a call that has exactly one argument by binding that argument to E. It then applies
 * StandardFieldOptions to the result of SegmentSymbol on a fixed one-element list, and applies the
 * resulting function to E. Both functions come from the closure's environment. Any argument count
 * other than one throws.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Kablok.Runtime.evaluator;
    using Kablok.Runtime.evaluator.environments;
    using Kablok.Runtime.evaluator.streams;
    using Kablok.Runtime.parser.sexpressions;
    using Kablok.Runtime.parser.sexpressions.atoms;
    using Kablok.Runtime.parser.sexpressions.compounds;
    using Kablok.Runtime.utils;
    
    [System.Serializable()]
    public class SSDataWidgets_B_SSDBGrid_Top : ClosureAtom
    {
        
        public SSDataWidgets_B_SSDBGrid_Top(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound = null;
            // The argument list must have exactly one element. (a) yields a frame binding E to a;
            // an empty or longer list yields the empty stream and the exception below.
            Flowable match = BindTopArgument(args, bound, globals);
            if (match == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            // The frame is layered on the closure's env so that E, options and segment resolve
            // through the same environment.
            bound = env.adjoin(((Frame)(match.getHead())));
            Flowable options = ((Flowable)(bound.lookupVariable(SymbolCatalog.StandardFieldOptions)));
            Flowable segment = ((Flowable)(bound.lookupVariable(SymbolCatalog.SegmentSymbol)));
            Compound argument;
            // The static field z15889 caches the one-element list of m5888. It is built once and
            // reused by all later calls.
            if ((UpgradeMappings.z15889 != null))
            {
                argument = UpgradeMappings.z15889;
            }
            else
            {
                argument = new Compound(((Sexp)(UpgradeMappings.m5888)), ((Compound)(Compound.nil)));
                UpgradeMappings.z15889 = argument;
            }
            // Two applications run in order: options takes segment's result, and the function it
            // returns takes the one-element list (E).
            return options.apply(segment.apply(argument, null, globals).crossAppend(((Flowable)(Compound.nil))), null, globals).apply(bound.lookupVariable(SymbolCatalog.ESymbol).crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        public Flowable BindTopArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = ((Frame)(PairFrame.nil));
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ESymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}

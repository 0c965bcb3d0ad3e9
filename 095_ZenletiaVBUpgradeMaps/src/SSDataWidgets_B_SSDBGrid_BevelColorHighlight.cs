/*
 * Handles one grid member in the upgrade runtime by binding a closure's single argument to E in a
 * fresh frame over its captured environment. The segment function is applied to a cached form made
 * of the member's symbol, and that result is passed to the function bound to
 * LogWasNotUpgradedFunc. The function that comes back is applied to a one-element list holding the
 * argument.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    [Serializable]
    public class SSDataWidgets_B_SSDBGrid_BevelColorHighlight : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_BevelColorHighlight(Environment env) : base(env)
        {

        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment environment0 = null;
            // The helper reports arity failure with the shared empty stream, which is compared by
            // identity here. A mismatch throws before the environment is extended or anything is
            // looked up.
            Flowable branchTest = HighlightBindArg(args, environment0, globals);

            if (branchTest == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }

            // The returned frame is read back through getHead and cast to Frame. It is then
            // adjoined so that E shadows nothing else in the captured env.
            Frame theFrame1 = (Frame)branchTest.getHead();
            environment0 = env.adjoin(theFrame1);
            Flowable preCall = environment0.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
            Flowable postCall = environment0.lookupVariable(SymbolCatalog.SegmentSymbol);
            Compound sexp  = UpgradeMappings.BevelColorHighlightForm;
            
            // This is a lazy cache: the first call creates (symbol) and stores it in
            // UpgradeMappings, and later calls use the stored instance.
            if (UpgradeMappings.BevelColorHighlightForm == null)
            {
                sexp = new Compound((Sexp)UpgradeMappings.BevelColorHighlightSymbol, Compound.nil);
                UpgradeMappings.BevelColorHighlightForm = sexp;
            }
            
            return preCall.apply(postCall.apply(sexp,null, globals).crossAppend(Compound.nil), null, globals).apply(environment0.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HighlightBindArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                // This passes only when exp is non-nil and its cdr is nil, that is, exactly one
                // argument. For example, (v) binds E to v, and two or zero arguments return the
                // empty stream.
                if (!( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
                {
                    theEnv = theEnv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, exp.car));
                        return theEnv;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
        }
    }
}

/*
 * Maps one grid member for the upgrade runtime by binding a closure's single argument to E in a
 * frame over its captured environment. The segment function is applied to a cached one-element
 * form with the member's symbol, and its result goes to the function bound to
 * StandardFieldOptions. The function that comes back is applied to a list holding the argument.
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
    public class SSDataWidgets_B_SSDBGrid_SelectTypeCol : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_SelectTypeCol(Environment env) : base(env)
        {

        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment environment0 = null;
            // A mismatched argument list yields the shared empty stream rather than a frame. The
            // identity test below turns that into an exception before any lookup.
            Flowable branchTest = SelectColBindArg(args, environment0, globals);

            if (branchTest == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }

            Frame theFrame1 = (Frame)branchTest.getHead();
            // The head of the helper's result is cast to Frame and adjoined, so E resolves to the
            // argument and other symbols resolve from env.
            environment0 = env.adjoin(theFrame1);
            Flowable preCall = environment0.lookupVariable(SymbolCatalog.StandardFieldOptions);
            Flowable postCall = environment0.lookupVariable(SymbolCatalog.SegmentSymbol);
            Compound sexp  = UpgradeMappings.SelectTypeColForm;
            
            // The form is created only when the UpgradeMappings field is still null, and the
            // stored Compound serves all later calls.
            if (UpgradeMappings.SelectTypeColForm == null)
            {
                sexp = new Compound((Sexp)UpgradeMappings.SelectTypeColSymbol, Compound.nil);
                UpgradeMappings.SelectTypeColForm = sexp;
            }
            
            return preCall.apply(postCall.apply(sexp,null, globals).crossAppend(Compound.nil), null, globals).apply(environment0.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectColBindArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                // This succeeds only for a single-element list. For example, (c) gives a frame
                // binding E to c, while () or (c d) give the empty stream.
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

/*
 * Maps one grid method for the upgrade runtime. A closure accepts exactly one argument, binds it
 * to E over its captured environment, and applies the segment function to a cached form holding
 * the method's symbol. That result is passed to the function bound to StandardFunOptions. Whatever
 * that call returns is applied to a list containing the bound argument.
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
    public class SSDataWidgets_B_SSDBGrid_CancelUpdate : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_CancelUpdate(Environment env) : base(env)
        {

        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment environment0 = null;
            // The empty stream is the failure signal for a wrong argument count and is tested by
            // identity. Any count other than one throws here.
            Flowable branchTest = CancelBindArg(args, environment0, globals);

            if (branchTest == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }

            Frame theFrame1 = (Frame)branchTest.getHead();
            // E is bound only in the adjoined frame. Without adjoining, the lookup of E on the
            // return line would not see the argument.
            environment0 = env.adjoin(theFrame1);
            Flowable preCall = environment0.lookupVariable(SymbolCatalog.StandardFunOptions);
            Flowable postCall = environment0.lookupVariable(SymbolCatalog.SegmentSymbol);
            Compound sexp  = UpgradeMappings.CancelUpdateForm;
            
            // The first call builds (symbol) and stores it in UpgradeMappings, and subsequent
            // calls reuse that stored form.
            if (UpgradeMappings.CancelUpdateForm == null)
            {
                sexp = new Compound((Sexp)UpgradeMappings.CancelUpdateSymbol, Compound.nil);
                UpgradeMappings.CancelUpdateForm = sexp;
            }
            
            return preCall.apply(postCall.apply(sexp,null, globals).crossAppend(Compound.nil), null, globals).apply(environment0.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CancelBindArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                // The condition reduces to: exp is not nil and exp.cdr is nil. So (a) binds E to
                // a, and (a b) or () fall to the empty stream.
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

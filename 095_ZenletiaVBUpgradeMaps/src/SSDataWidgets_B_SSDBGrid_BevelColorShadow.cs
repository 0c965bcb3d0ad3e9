/*
 * Upgrades one grid member by turning a one-argument closure call into a chain of environment
 * lookups. The argument is bound to E in a new frame over the captured env. The segment function
 * receives a cached single-symbol form, and its output is handed to the function bound to
 * LogWasNotUpgradedFunc. The function returned is then applied to a list containing the bound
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
    public class SSDataWidgets_B_SSDBGrid_BevelColorShadow : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_BevelColorShadow(Environment env) : base(env)
        {

        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment environment0 = null;
            // ShadowBindArg gives back either a one-binding frame or the shared empty stream. Only
            // the empty stream leads to the exception below.
            Flowable branchTest = ShadowBindArg(args, environment0, globals);

            if (branchTest == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }

            Frame theFrame1 = (Frame)branchTest.getHead();
            // Layering the frame over env makes E visible to the lookups that follow, while the
            // other names resolve from the enclosing environment.
            environment0 = env.adjoin(theFrame1);
            Flowable preCall = environment0.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
            Flowable postCall = environment0.lookupVariable(SymbolCatalog.SegmentSymbol);
            Compound sexp  = UpgradeMappings.BevelColorShadowForm;
            
            // The form is created once and kept in UpgradeMappings, so repeated calls share one
            // Compound rather than allocating a new list.
            if (UpgradeMappings.BevelColorShadowForm == null)
            {
                sexp = new Compound((Sexp)UpgradeMappings.BevelColorShadowSymbol, Compound.nil);
                UpgradeMappings.BevelColorShadowForm = sexp;
            }
            
            // First the segment function is applied to (symbol) and combined with nil through
            // crossAppend. That goes to the looked-up function, whose result is applied to (E)
            // built by crossCons.
            return preCall.apply(postCall.apply(sexp,null, globals).crossAppend(Compound.nil), null, globals).apply(environment0.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ShadowBindArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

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

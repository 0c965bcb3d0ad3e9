/*
 * Handles one grid member in the upgrade runtime. A closure's sole argument is bound to E over its
 * captured environment. The segment function is applied to a cached form containing the member's
 * symbol, and that result is fed to the function bound to StandardFieldOptions. The returned
 * function is then applied to a list of the argument.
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
    public class SSDataWidgets_B_SSDBGrid_SelectTypeRow : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_SelectTypeRow(Environment env) : base(env)
        {

        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment environment0 = null;
            // The helper returns the shared empty stream when the argument count is not one. That
            // identity comparison is the only guard before the lookups.
            Flowable branchTest = SelectRowBindArg(args, environment0, globals);

            if (branchTest == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }

            Frame theFrame1 = (Frame)branchTest.getHead();
            // Adjoining the one-binding frame to the captured env makes E available to the final
            // call without hiding any other name.
            environment0 = env.adjoin(theFrame1);
            Flowable preCall = environment0.lookupVariable(SymbolCatalog.StandardFieldOptions);
            Flowable postCall = environment0.lookupVariable(SymbolCatalog.SegmentSymbol);
            Compound sexp  = UpgradeMappings.SelectTypeRowForm;
            
            // The form is built lazily on the first call and kept in UpgradeMappings for reuse.
            if (UpgradeMappings.SelectTypeRowForm == null)
            {
                sexp = new Compound((Sexp)UpgradeMappings.SelectTypeRowSymbol, Compound.nil);
                UpgradeMappings.SelectTypeRowForm = sexp;
            }
            
            return preCall.apply(postCall.apply(sexp,null, globals).crossAppend(Compound.nil), null, globals).apply(environment0.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectRowBindArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                // True only when exp holds exactly one element. For example, (r) binds E to r, and
                // an empty or longer list returns the empty stream.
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

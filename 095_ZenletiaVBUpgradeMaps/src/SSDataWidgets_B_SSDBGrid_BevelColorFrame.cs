/*
 * Maps one grid member for the upgrade runtime. A closure binds its single argument to the E
 * symbol and then runs it through functions looked up in its environment. The segment function is
 * applied to a cached one-element form holding the member's symbol, and its result goes to the
 * function bound to StandardFieldOptions. The function that call returns is then applied to a list
 * containing the argument.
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
    public class SSDataWidgets_B_SSDBGrid_BevelColorFrame : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_BevelColorFrame(Environment env) : base(env)
        {

        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment environment0 = null;
            // A wrong argument count comes back as the shared empty stream instead of a frame. The
            // identity check below is the only arity test, and it throws before any lookup
            // happens.
            Flowable branchTest = FrameBindArg(args, environment0, globals);

            if (branchTest == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }

            Frame theFrame1 = (Frame)branchTest.getHead();
            // Adjoining the new frame to the captured env lets E resolve to the argument, while
            // every other symbol still resolves from the closure's environment.
            environment0 = env.adjoin(theFrame1);
            Flowable preCall = environment0.lookupVariable(SymbolCatalog.StandardFieldOptions);
            Flowable postCall = environment0.lookupVariable(SymbolCatalog.SegmentSymbol);
            Compound sexp  = UpgradeMappings.BevelColorFrameForm;
            
            // The form is built on the first call and stored in UpgradeMappings, so later calls
            // reuse that same Compound.
            if (UpgradeMappings.BevelColorFrameForm == null)
            {
                sexp = new Compound((Sexp)UpgradeMappings.BevelColorFrameSymbol, Compound.nil);
                UpgradeMappings.BevelColorFrameForm = sexp;
            }
            
            return preCall.apply(postCall.apply(sexp,null, globals).crossAppend(Compound.nil), null, globals).apply(environment0.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameBindArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                // True only for a one-element list: (x) binds E to x, while () or (x y) yields the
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

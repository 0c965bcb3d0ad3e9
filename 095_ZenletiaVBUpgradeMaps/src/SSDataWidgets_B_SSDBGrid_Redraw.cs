/*
 * Turns a one-argument use into a call of the function bound to LogWasNotUpgradedFunc, forwarding
 * the argument. apply calls BuildRedrawFrame to bind the single argument to ESymbol and throws if
 * there is not exactly one. It then adjoins the resulting frame to the closure's environment so
 * that the lookups below can see E.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
    [System.Serializable()]
    public class SSDataWidgets_B_SSDBGrid_Redraw : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_Redraw(Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment local = null;
            Flowable progExp = (BuildRedrawFrame(args,local,globals));
            if ((progExp == KStream.theEmptyStream))
            {
                throw new System.Exception("Map out the language");
            }
            local = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (progExp.getHead())));
            // The function under LogWasNotUpgradedFunc first receives a segment made from the
            // cached one-element list holding z15523, created on first use; its result is then
            // applied to a one-element list containing E.
            return (local.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(local.lookupVariable(SymbolCatalog.SegmentSymbol).apply((UpgradeMappings.m5524 != null) ? UpgradeMappings.m5524 : (UpgradeMappings.m5524 = new Compound(((Sexp) (UpgradeMappings.z15523)), ((Compound) (Compound.nil)))), ((Flowable) (null)), globals).crossAppend(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).apply(local.lookupVariable(SymbolCatalog.ESymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals));
        }
        public Flowable BuildRedrawFrame(Compound exp, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = PairFrame.nil;
            // Both the empty list and any list longer than one element fail with the empty stream;
            // for example, (a) binds E=a and (a b) is rejected.
            if (!((((exp == Compound.nil)) || ((exp.cdr != Compound.nil)))))
            {
                fr = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (fr.addBinding(new Binding(SymbolCatalog.ESymbol, ((Flowable) (exp.car))))));
                return (fr);
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
    }
}

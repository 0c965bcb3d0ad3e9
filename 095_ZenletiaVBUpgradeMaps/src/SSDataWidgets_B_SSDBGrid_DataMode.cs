/*
 * Maps a use with exactly one argument to a call of the function bound to LogWasNotUpgradedFunc,
 * passing that argument through. apply checks the argument count through BuildDataModeFrame, which
 * binds the sole argument to ESymbol in a new frame, and throws when the count is not one. It then
 * adjoins that frame to the closure's environment and builds the call from it.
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
    public class SSDataWidgets_B_SSDBGrid_DataMode : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_DataMode(Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment local = null;
            Flowable progExp = (BuildDataModeFrame(args,local,globals));
            if ((progExp == KStream.theEmptyStream))
            {
                throw new System.Exception("Map out the language");
            }
            local = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (progExp.getHead())));
            // LogWasNotUpgradedFunc is applied to a segment built from the cached one-element list
            // holding z1561, and the value it returns is applied in turn to a list holding E, the
            // bound argument.
            return (local.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(local.lookupVariable(SymbolCatalog.SegmentSymbol).apply((UpgradeMappings.z15519 != null) ? UpgradeMappings.z15519 : (UpgradeMappings.z15519 = new Compound(((Sexp) (UpgradeMappings.z1561)), ((Compound) (Compound.nil)))), ((Flowable) (null)), globals).crossAppend(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).apply(local.lookupVariable(SymbolCatalog.ESymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals));
        }
        public Flowable BuildDataModeFrame(Compound exp, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = PairFrame.nil;
            // Only a list of exactly one element is accepted: Compound.nil and lists of two or
            // more elements both give the empty stream, which apply turns into an exception.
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

/*
 * Matches a two-element expression into frame bindings and also redefines a runtime variable from
 * chained calls on looked-up values. The three-argument evaluate binds the first element under the
 * cell name and the second under the property-argument name, returning the extended frame as a
 * Flowable. ext_code builds a new value for the cell variable from its existing value, then hands
 * control to the two-argument evaluate.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade;
using System;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public partial class _PRIDALIN_VSFlexGrid_VSFlexGrid_Cell : ClosureAtom
    {
        public virtual Flowable evaluate(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a length of exactly two binds anything; a length of one or three returns the
            // empty stream.
            if (exp.Length() == 2)
            {
                // addBinding's result is reassigned, so the second binding is added to the frame
                // that already holds the first; cdr then advances to the next element.
                cframe = cframe.addBinding(new Binding("VSFlexGrid_VSFlexGrid_Cell", (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding("VSFlexGrid_VSFlexGrid_Cell_PROP_ARGS", (Flowable)exp.car));
                exp = exp.cdr;
                return (Flowable)cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The cell variable is looked up before defineVariable runs, so its previous value feeds
        /// the new definition, and all solutions of that definition are forced.
        /// </summary>
        public virtual Flowable ext_code(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable("VSFlexGrid_VSFlexGrid_Cell", env.lookupVariable("the_nth").apply(MUtils.the_sexecuting("the_toList", env.lookupVariable("the_choose")).apply(MUtils.the_sexecuting("the_pairCross", env.lookupVariable("the_choose")).apply(env.lookupVariable("VSFlexGrid_VSFlexGrid_Cell").crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            return this.evaluate(env, globals);
        }
    }
}

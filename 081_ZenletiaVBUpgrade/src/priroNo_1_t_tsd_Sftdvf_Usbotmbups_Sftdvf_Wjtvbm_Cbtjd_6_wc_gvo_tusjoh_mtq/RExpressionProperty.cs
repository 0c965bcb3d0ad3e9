/*
 * Defines a matcher property that recognises rescue-vb-expression forms. The constructor stores
 * the environment and globals, then binds the new instance under r-expression, so constructing it
 * is enough to make it reachable by that name. smatch returns one empty frame when AMHelper.isType
 * accepts the expression and the empty stream when it does not.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gvo_tusjoh_mtq
{
    [Serializable]
    public class RExpressionProperty : Property
    {
        public RExpressionProperty(Environment e, Globals g)
            : base()
        {
            this.env = e;
            this.globals = g;
            this.type = ClosureSymbols.RExpression;
            // Each construction calls defineVariable for the same name with the new instance.
            this.env.defineVariable(ClosureSymbols.RExpression, (Flowable)this);
        }

        /// <summary>
        /// Adds no bindings in either case: a match yields the empty PairFrame and a miss yields
        /// KStream.theEmptyStream.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable cFlowable = null;
            Frame cFrame = (Frame)PairFrame.nil;
            // Uses the environment and globals passed in, not the ones the constructor stored.
            if ((AMHelper.isType(ClosureSymbols.RescueVbExpression, exp, env, globals)))
            {
                cFlowable = (Flowable)cFrame;
                return cFlowable;
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
    }
}

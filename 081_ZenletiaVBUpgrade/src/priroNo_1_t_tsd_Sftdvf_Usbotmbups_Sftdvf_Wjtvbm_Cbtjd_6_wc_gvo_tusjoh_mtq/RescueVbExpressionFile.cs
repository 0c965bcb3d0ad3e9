/*
 * Sets up the rescue rules for VB string expressions in a given environment. initialize runs
 * LoadDefinitions first, which defines the indentation variable and the depth-first evaluator,
 * then applies whatever is bound to segment. initialize then creates RExpressionProperty, which
 * binds itself, and finally binds the constructors for strconv, string$, cstr and mid assignment.
 * Each step's result is forced with forceAllSolutions, so its definitions take effect before the
 * next step runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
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
    public class RescueVbExpressionFile : FileBase
    {
        public int initialize(Environment env, Globals globals)
        {
            // Must come first, because it relies on segment already being bound in env. Forcing
            // here runs the stream that LoadDefinitions returns.
            this.LoadDefinitions(env, globals).forceAllSolutions();
            ((Sexp)new RExpressionProperty(env, globals)).forceAllSolutions();
            // Each Define call returns a stream, and forcing it is what performs the binding.
            PairConstructor.DefinePairConstructor(ClosureSymbols.VbStrConv, env, globals).forceAllSolutions();
            ListPairConstructor.DefineListPairConstructor(ClosureSymbols.VbStringDollar, env, globals).forceAllSolutions();
            HeadConstructor.DefineHeadConstructor(ClosureSymbols.VbCStr, env, globals).forceAllSolutions();
            SegmentConstructor.DefineConstructor(ClosureSymbols.VbMidAssign, env, globals).forceAllSolutions();
            // Always returns 1; the value says nothing about what the steps did.
            return 1;
        }

        public Flowable LoadDefinitions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(ClosureSymbols.DeffIdentation, ExpressionLiterals.EmptyString)).forceAllSolutions();
            ((Sexp)env.defineVariable(ClosureSymbols.EvalDepthFirst, (Flowable)new FrameClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(ClosureSymbols.EvalDepthFirst, (Flowable)new FrameClosure(1, env, globals))).forceAllSolutions();
            // Applies the segment value to an empty compound and a null second argument. The
            // stream is returned unforced, and initialize forces it.
            return env.lookupVariable(ClosureSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
        }
    }
}

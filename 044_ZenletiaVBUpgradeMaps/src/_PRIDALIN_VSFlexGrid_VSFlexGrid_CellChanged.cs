/*
 * Rewrites a bound expression for CellChanged through the same two-step match used by the sibling
 * rules. apply binds the arguments under xxxx.z14353. evaluate then checks the head against the
 * functor xxxx.m4358, and after that against xxxx.m4364, each with an empty argument list. The
 * first success calls the xxxx.z14359 function with a list built from quoted items. A five-item
 * list carries type-name strings, and a three-item list carries xxxx.m4530. When neither matches,
 * the result is Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class _PRIDALIN_VSFlexGrid_VSFlexGrid_CellChanged : ClosureAtom
    {
        public _PRIDALIN_VSFlexGrid_VSFlexGrid_CellChanged(Environment env): base(env)
        {
        }
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment env_def = null;
            env_def = MUtils.mmpat(xxxx.z14353, args, env);
            return evaluate(env_def, globals);
        }
        public Flowable evaluate(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched, and any further elements of that stream
            // are ignored.
            Sexp exp = env.lookupVariable (xxxx.z14353).getHead();
            Flowable _result = null;
            Frame cframe = PairFrame.nil;
            if (!((_result = matchFirstPattern (exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                // Both matchers return the starting PairFrame.nil on success, so adjoining it adds
                // no bindings here.
                env = env.adjoin ((Frame)_result.getHead());
                // The five items are xxxx.m4360, "CellChanged", the RowColEventArgs and
                // RowColEventHandler type names, and xxxx.z14527. The callee receives them as one
                // argument list.
                return env.lookupVariable (xxxx.z14359).apply (new QuotedAtom (xxxx.m4360).crossCons (new QuotedAtom (new StringAtom("CellChanged")).crossCons (new QuotedAtom (new StringAtom("C1.Win.C1FlexGrid.RowColEventArgs")).crossCons (new QuotedAtom (new StringAtom("C1.Win.C1FlexGrid.RowColEventHandler")).crossCons (new QuotedAtom (xxxx.z14527).crossCons (Compound.nil as Flowable))))), null, globals);
            }
            else if (!((_result = matchSecondPattern (exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                env = env.adjoin ((Frame)_result.getHead());
                // The shorter form carries only xxxx.z14365, the name "CellChanged" and
                // xxxx.m4530.
                return env.lookupVariable (xxxx.z14359).apply (new QuotedAtom (xxxx.z14365).crossCons (new QuotedAtom (new StringAtom("CellChanged")).crossCons (new QuotedAtom (xxxx.m4530).crossCons (Compound.nil as Flowable))), null, globals);
            }
            else {
                return Compound.nil;
            }
        }

        public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when the functor is not xxxx.m4364. Otherwise
            // it gives a compound whose cdr holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364)) != null)
            {
                return matchSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable matchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358)) != null)
            {
                return matchFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable matchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}

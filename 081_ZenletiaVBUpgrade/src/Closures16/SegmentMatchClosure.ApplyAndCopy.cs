/*
 * Runs a closure by its closureid, and copies the closure into a new environment. Each of the four
 * ids pairs a matcher method with a body method. If the matcher's stream is not the empty stream,
 * its head is cast to a Frame and adjoined to env, and the body runs in that extended environment.
 * When the match fails, the result falls back on exp itself.
 */
using System;
using System.Diagnostics.Contracts;

namespace Zenletia.VBUpgrade.Closures16
{
    public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dataResults = null;
            bool flag;
            // For example, closureid 2 calls z1257891, and on a non-empty result z1257853 runs
            // with only the head frame; any later frames in the stream are ignored.
            switch (closureid)
            {
                case 3:
                    dataResults = m257930(args, env, globals);
                    flag = dataResults != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (flag)
                    {
                        // Adjoining the frame lets the body see the matcher's bindings on top of
                        // the closure's captured environment.
                        f = m257896(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)dataResults.getHead()), globals);
                    }
                    break;
                case 2:
                    dataResults = z1257891(args, env, globals);
                    flag = dataResults != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (flag)
                    {
                        f = z1257853(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)dataResults.getHead()), globals);
                    }
                    break;
                case 1:
                    dataResults = z1257851(args, env, globals);
                    flag = dataResults != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (flag)
                    {
                        f = z1257657(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)dataResults.getHead()), globals);
                    }
                    break;
                case 0:
                    dataResults = z1257655(args, env, globals);
                    flag = dataResults != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (flag)
                    {
                        f = m257416(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)dataResults.getHead()), globals);
                    }
                    break;
            }
            // This covers a failed match in any case, since f was left null there. An id outside 0
            // to 3 leaves dataResults null, so this check is skipped and null is returned.
            flag = dataResults == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (flag)
            {
                // CallXOperator yields the empty stream rather than being returned as a symbol.
                flag = exp != RuleSymbols.CallXOperator;
                if (flag)
                {
                    flag = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (flag)
                    {
                        f = exp;
                    }
                    else
                    {
                        // Any unmatched expression that is neither CallXOperator nor a symbol is
                        // rejected here.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
                else
                {
                    f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return f;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps closureid but binds the given env; the third constructor argument is
            // passed as null.
            return (new SegmentMatchClosure(closureid, env, null));
        }
    }
}

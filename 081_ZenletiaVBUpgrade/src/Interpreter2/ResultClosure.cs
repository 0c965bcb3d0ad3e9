/*
 * A closure whose only handled case, id 0, accepts an empty argument list. It adjoins the head of
 * an empty frame to the captured environment, looks up TypeSymbol there, and returns the result of
 * passing that value as the single argument to the ConstructorControlArraySetter function.
 * PairConstructor installs an instance with id 0 as its ResultToSymbol method.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Interpreter2
{
    [Serializable]
    public class ResultClosure : ClosureAtom
    {
        public Flowable InvokeDefault(Environment env, Globals globals)
        {
            // Both lookups use the env parameter, which is the adjoined environment and not the
            // captured field. The TypeSymbol binding must be reachable from it, or the lookup
            // cannot supply the argument.
            return env.lookupVariable(SymbolTable2.ConstructorControlArraySetter).apply(env.lookupVariable(SymbolTable2.TypeSymbol).crossCons(Compound.nil), null, globals);
        }

        public ResultClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable cframe = null;
            switch (closureid)
            {
                case 0:
                
                {
                    // Any non-empty argument list fails. For example, (x) sets cframe to the empty
                    // stream and goes to the fallback.
                    if ((args == Compound.nil))
                    {
                        cframe = PairFrame.nil;
                        // Setting cframe to PairFrame.nil rather than the empty stream is what
                        // keeps the fallback below from running.
                        result = this.InvokeDefault(env.adjoin((Frame) cframe.getHead()), globals);
                    }
                    else
                    {
                        cframe = KStream.theEmptyStream;
                    }
                    break;
                }
                
            }
            // The fallback returns the empty stream under CallXOperatorSymbol, returns a symbol
            // exp unchanged, and otherwise throws OutOfTheLanguageException. An id other than 0
            // returns null.
            if (object.ReferenceEquals(cframe, KStream.theEmptyStream))
            {
                if (object.ReferenceEquals(exp, SymbolTable2.CallXOperatorSymbol))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public int closureid = 0;

        public override ClosureAtom getcopy(Environment env)
        {
            // A copy keeps closureid and binds to the new environment; globals is null because the
            // constructor does not use it.
            return new ResultClosure(closureid, env, null);
        }
    }
}

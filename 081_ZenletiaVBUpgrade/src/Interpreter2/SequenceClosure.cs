/*
 * A closure whose only handled case, id 0, accepts an empty argument list. It adjoins the head of
 * an empty frame to the captured environment and returns the result of calling the function bound
 * there to ParamArraySetter with no arguments. EmptyListConstructor installs an instance with id 0
 * as its ResultToSymbol method.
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
    public class SequenceClosure : ClosureAtom
    {
        public Flowable InvokeSequence(Environment env, Globals globals)
        {
            // The lookup uses the env parameter, which is the adjoined environment; the parameter
            // shadows the captured field.
            return env.lookupVariable(SymbolTable2.ParamArraySetter).apply(Compound.nil, null, globals);
        }

        public SequenceClosure(int cid, Environment env, Globals globals) : base(env)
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
                    // Only nil is accepted. For example, (x) makes cframe the empty stream, so the
                    // setter is not called and the fallback decides the result.
                    if ((args == Compound.nil))
                    {
                        cframe = PairFrame.nil;
                        // PairFrame.nil marks a successful match, so the fallback below is
                        // skipped.
                        result = this.InvokeSequence(env.adjoin((Frame) cframe.getHead()), globals);
                    }
                    else
                    {
                        cframe = KStream.theEmptyStream;
                    }
                    break;
                }
                
            }
            // On a failed match, CallXOperatorSymbol gives the empty stream, a symbol exp is
            // returned as is, and anything else throws OutOfTheLanguageException. An id other than
            // 0 leaves cframe null and returns null.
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
            // The copy keeps the id and uses the new environment; globals is null because the
            // constructor never reads it.
            return new SequenceClosure(closureid, env, null);
        }
    }
}

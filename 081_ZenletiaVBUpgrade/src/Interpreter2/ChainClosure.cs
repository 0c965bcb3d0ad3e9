/*
 * A closure whose only handled case, id 0, takes an empty argument list. It adjoins the head of an
 * empty frame to the captured environment and returns the result of calling the function bound
 * there to SymbolTable2.ObjectSetter with no arguments. NullConstructor installs an instance with
 * id 0 as its ResultToSymbol method.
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
    public class ChainClosure : ClosureAtom
    {
        public Flowable InvokeChain(Environment env, Globals globals)
        {
            // The parameter env shadows the captured field, so the setter is looked up in the
            // adjoined environment passed in.
            return env.lookupVariable(SymbolTable2.ObjectSetter).apply(Compound.nil, null, globals);
        }

        public ChainClosure(int cid, Environment env, Globals globals) : base(env)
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
                    // Any argument counts as a failed match. For example, calling with (x) sets
                    // cframe to the empty stream and goes to the fallback below.
                    if ((args == Compound.nil))
                    {
                        cframe = PairFrame.nil;
                        result = this.InvokeChain(env.adjoin((Frame) cframe.getHead()), globals);
                    }
                    else
                    {
                        cframe = KStream.theEmptyStream;
                    }
                    break;
                }
                
            }
            // On a failed match, a call through CallXOperatorSymbol gets the empty stream, a
            // symbol exp is returned unchanged, and anything else throws
            // OutOfTheLanguageException. An id other than 0 leaves cframe null and returns null.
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
            // The copy keeps closureid and takes the new environment; globals is passed as null
            // because the constructor never reads it.
            return new ChainClosure(closureid, env, null);
        }
    }
}

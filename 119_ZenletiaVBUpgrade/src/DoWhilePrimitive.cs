/*
 * Implements a do-while primitive for the Kablok evaluator. The first argument is the loop
 * condition and the second is the body, which runs while the condition yields true; the call
 * returns nil. TheDoWhilePrimitive hands out one lazily created shared instance.
 */
using System;

namespace Zenletia.VBUpgrade
{
    using Zenletia.Kablok.Runtime.evaluator.primitives;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    [Serializable]
    public class DoWhilePrimitive : PrimitiveFunctionAtom
    {
        static DoWhilePrimitive _instance;

        public DoWhilePrimitive() : base(null) {}

        public override string ToString()
        {
            return "do-while";
        }

        public override Flowable apply(Compound c, Flowable exp, Globals globals)
        {
            Sexp condition = c.getCar();
            Sexp expression = c.getCdr().getCar();

            // The condition is evaluated before every pass, so the body may run zero times, and a
            // non-boolean result throws InvalidCastException.
            while (((BooleanAtom)condition.apply(Compound.nil,exp,globals)).getValue())
            {
                expression.apply(Compound.nil, exp, globals);
            }
            return Compound.nil;
        }

        public static DoWhilePrimitive TheDoWhilePrimitive()
        {
            if (_instance == null)
            {
                _instance = new DoWhilePrimitive();
            }
            return _instance;
        }
    }

}

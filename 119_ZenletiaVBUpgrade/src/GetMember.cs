/*
 * Implements a primitive function that reads a named slot from a typed expression: apply treats
 * the first argument as the target and the second as the member name. One shared instance is
 * available through TheGetMember, though the public constructor still lets callers create others.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade
{
    [Serializable()]
    public class GetMember : PrimitiveFunctionAtom
    {
        /// <summary>
        /// Static, so it is not part of the serialized state of any instance.
        /// </summary>
        private static GetMember _instance = null;

        public GetMember() : base(null)
        {
            
        }

        public override string ToString()
        {
            // The printed name of the function.
            return "member-access";
        }

        /// <summary>
        /// Returns nil when the first argument is not a TypedExpression; the second argument is the
        /// member name.
        /// </summary>
        public override Flowable apply(Compound c, Flowable exp, Globals globals)
        {
            // The as cast gives null for any other kind of value instead of throwing, which
            // selects the nil path below.
            TypedExpression typedExpression = c.getCar() as TypedExpression;
            // The cdr's car is the second argument in the list.
            Sexp memberName = c.getCdr().getCar();
            Flowable result = Compound.nil;

            if (typedExpression != null)
            {
                string name = memberName.toUnquotedString();
                result =  typedExpression.getSlots().getValue(name);
            }

            return result;
        }

        /// <summary>
        /// Lazy single instance; creation is not synchronized.
        /// </summary>
        public static GetMember TheGetMember()
        {
            if (_instance == null)
                _instance = new GetMember();
            return _instance;
        }
    }
}

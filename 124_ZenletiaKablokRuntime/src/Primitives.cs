using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator.primitives
{
    /// <summary>
    /// A procedure written in .NET. Applying it checks the argument count against
    /// getNumberParameters (required) and getNumberOptionalParameters (-1: any number more).
    /// </summary>
    [Serializable]
    public abstract class Primitive : Atom, Procedure, Evaluable
    {
        public virtual Flowable apply(Compound args, Flowable exp)
        {
            throw new UnknownErrorException("Primitive " + this + " is not implemented");
        }

        public virtual int getNumberParameters() { return 0; }

        public virtual int getNumberOptionalParameters() { return 0; }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            int n = args.Length();
            int required = getNumberParameters();
            int optional = getNumberOptionalParameters();
            if (n < required || (optional >= 0 && n > required + optional))
                throw new UnknownErrorException("Wrong number of arguments to " + this + ": " + n);
            return apply(args, exp);
        }

        public override string ToString() { return "#<primitive " + GetType().Name + ">"; }
    }

    /// <summary>
    /// A procedure written in .NET that takes its arguments as they are given: subclasses
    /// override apply(Compound, Flowable, Globals) and ToString (the name the evaluator shows).
    /// </summary>
    [Serializable]
    public class PrimitiveFunctionAtom : Atom, Procedure, Evaluable
    {
        protected object function;

        public PrimitiveFunctionAtom(object function) { this.function = function; }

        public override Flowable apply(Compound c, Flowable exp, Globals globals)
        {
            throw new UnknownErrorException("Primitive " + this + " is not implemented");
        }

        public override string ToString() { return "#<primitive " + GetType().Name + ">"; }
    }
}

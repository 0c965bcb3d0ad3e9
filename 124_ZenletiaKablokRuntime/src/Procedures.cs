using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator
{
    /// <summary>A value that can be applied to an argument list: closures and primitives.</summary>
    public interface Procedure
    {
        Flowable apply(Compound args, Flowable exp, Globals globals);

        Flowable apply(Flowable args, Flowable exp, Globals globals);
    }

    /// <summary>A value that evaluates to solutions when applied: closures and primitives.</summary>
    public interface Evaluable
    {
        Flowable apply(Compound args, Flowable exp, Globals globals);

        Flowable apply(Flowable args, Flowable exp, Globals globals);
    }
}

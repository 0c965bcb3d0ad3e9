using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Preprocess
{
    /// <summary>
    /// Entry that load-compiled "Preprocess:Preprocess" runs. The assembly's only module is its
    /// symbol table, so the program builds its environment when it runs alone and otherwise only
    /// makes the preprocessing symbols ready in the environment it is given.
    /// </summary>
    [Serializable]
    public class mainclass : MainBase
    {
        public override Flowable mainmethod(SegmentAtom arguments)
        {
            // Globals and the environment are built only when both are still null; the
            // command-line arguments are bound only on this first build.
            if (globals == null && env == null)
            {
                globals = new Globals();
                globals.reinitializeKablok();
                env = globals.THE_USER_ENVIRONMENT;
                env.addBinding(new Binding(PreprocessSymbols.CommandLineArgumentsSymbol, arguments));
            }
            // Interns every preprocessing symbol before the rules that name them run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PreprocessSymbols).TypeHandle);
            return Compound.nil;
        }
    }
}

using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

namespace Zenletia.Kablok.Runtime.utils
{
    /// <summary>Something that resumes a delayed step by label.</summary>
    public interface DelayedCallInterface
    {
        Flowable call(int label, object[] state, Sexp arg);
    }

    /// <summary>Something that runs the branch chosen by a condition.</summary>
    public interface Ifable
    {
        Flowable ifmethod(int label, Environment env, Globals globals);
    }

    /// <summary>A deferred target.call(label, state, solution) for each solution of a flatmap.</summary>
    [Serializable]
    public class GenericInternalFunction : InternalFunction
    {
        private readonly DelayedCallInterface target;
        private readonly int label;
        private readonly object[] state;

        public GenericInternalFunction(DelayedCallInterface target, int label, params object[] state)
        {
            this.target = target;
            this.label = label;
            this.state = state;
        }

        public override Flowable apply(Sexp arg)
        {
            return target.call(label, state, arg) ?? KStream.theEmptyStream;
        }

        public Flowable flatmap(Flowable s)
        {
            return s.flatmap(this);
        }
    }

    /// <summary>
    /// The two branches of a condition: thenLabel runs for a solution that is not Globals.FALSE,
    /// elseLabel for Globals.FALSE.
    /// </summary>
    [Serializable]
    public class ifinternalfunction : InternalFunction
    {
        private readonly int thenLabel;
        private readonly int elseLabel;
        private readonly Ifable target;
        private readonly Environment env;
        private readonly Globals globals;

        public ifinternalfunction(int thenLabel, int elseLabel, Ifable target, Environment env, Globals globals)
        {
            this.thenLabel = thenLabel;
            this.elseLabel = elseLabel;
            this.target = target;
            this.env = env;
            this.globals = globals;
        }

        public override Flowable apply(Sexp arg)
        {
            return target.ifmethod(arg != Globals.FALSE ? thenLabel : elseLabel, env, globals) ?? KStream.theEmptyStream;
        }
    }

    /// <summary>A stream computed as target.call(label, state, null) the first time it is forced.</summary>
    [Serializable]
    public class GenericPromise : Forzable
    {
        private readonly DelayedCallInterface target;
        private readonly int label;
        private readonly object[] state;
        private Flowable value;
        private bool forced;

        public GenericPromise(DelayedCallInterface target, int label, params object[] state)
        {
            this.target = target;
            this.label = label;
            this.state = state;
        }

        public Flowable force()
        {
            if (!forced)
            {
                value = target.call(label, state, null) ?? KStream.theEmptyStream;
                forced = true;
            }
            return value;
        }
    }

    /// <summary>Raises again a caught user error once the handler's step has run.</summary>
    [Serializable]
    public class KCatchInternalFunction : InternalFunction
    {
        private readonly UserThrownKablokException exception;
        private readonly Globals globals;

        public KCatchInternalFunction(UserThrownKablokException e, Globals globals)
        {
            this.exception = e;
            this.globals = globals;
        }

        public override Flowable apply(Sexp arg)
        {
            throw exception;
        }
    }

    /// <summary>
    /// The entry of a compiled Kablok program. mainmethod builds the environment when env and
    /// globals are both null, then installs the program's modules into env.
    /// </summary>
    [Serializable]
    public abstract class MainBase : Ifable
    {
        public Environment env;
        public Globals globals;

        public virtual Flowable mainmethod(SegmentAtom args)
        {
            if (globals == null && env == null)
            {
                globals = new Globals();
                globals.reinitializeKablok();
                env = globals.THE_USER_ENVIRONMENT;
            }
            return Compound.nil;
        }

        public virtual Flowable ifmethod(int label, Environment env, Globals globals)
        {
            throw new UnknownErrorException("Program " + GetType().FullName + " has no branch " + label);
        }

        public Globals getGlobals() { return globals; }

        /// <summary>Builds a fresh environment with the program installed in it.</summary>
        public void initialize()
        {
            mainmethod(new SegmentAtom(Compound.nil, Compound.nil));
            if (globals == null)
                globals = Globals.actualglobals;
        }

        /// <summary>Installs the program into the given environment and returns mainmethod's result.</summary>
        public Flowable initialize(Environment env, Globals globals)
        {
            this.env = env;
            this.globals = globals;
            return mainmethod(new SegmentAtom(Compound.nil, Compound.nil));
        }

        /// <summary>Reads Kablok source text and evaluates each expression in the program's environment.</summary>
        public void evaluate(string source)
        {
            if (env == null)
                initialize();
            Interpreter.evaluateText(source, env, globals ?? Globals.actualglobals);
        }
    }

    /// <summary>One compiled source file; initialize installs its definitions into env.</summary>
    [Serializable]
    public abstract class FileBase : DelayedCallInterface
    {
        public FileBase() { }

        public virtual int initialize(Environment env, Globals globals) { return 0; }

        public virtual Flowable call(int label, object[] state, Sexp arg)
        {
            throw new UnknownErrorException("File " + GetType().FullName + " has no continuation " + label);
        }
    }
}

/*
 * Defines five serializable closure classes and four type constructors for the Kablok evaluator.
 * Each constructor registers itself under the symbol RescueVbExpression. Its execbody installs two
 * methods on an environment that is not yet initialized: ExpressionType gets a closure with id 0,
 * and ResTo gets one with id 1. Its match builds a frame binding Params to a segment that wraps
 * the whole matched compound. The id-1 closure looks up that same Params name, appends nil and
 * passes the result to a comparison arrow function, while the id-0 closure applies Boolean to no
 * arguments. ListBuildClosure uses the same dispatch but returns Type or applies CoerceArrow.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Interpreter
{
    /// <summary>
    /// A closure whose behaviour is fixed by closureid: id 0 applies Boolean, and id 1 applies the
    /// StrcompGreaterEqualArrow function to the Params value.
    /// </summary>
    [Serializable]
    public class AppendClosure : ClosureAtom
    {
        /// <summary>
        /// Picks the branch that apply runs; getcopy carries it over, so a copied closure keeps the
        /// same behaviour.
        /// </summary>
        public int closureid = 0;
        public
            AppendClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs a body only when args is Compound.nil; any other argument list goes to the fallback
        /// below. For example, ResTo called with no arguments returns whatever
        /// StrcompGreaterEqualArrow yields. Called with one argument and exp being a plain symbol,
        /// it returns that symbol unchanged.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable thenbody = null;
            Flowable elsebody = null;

            // An id other than 0 or 1 sets neither body.
            switch (closureid)
            {
                case 1:
                    if (args == Compound.nil)
                    {
                        // The body runs in the closure's captured environment, extended with the
                        // frame at the head of PairFrame.nil, rather than in the caller's
                        // environment.
                        Flowable iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        elsebody = InvokeAppend(env.adjoin((Frame)iframe.getHead()), globals);
                    }
                    else
                        thenbody = KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        Flowable iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        elsebody = InvokeEmpty(env.adjoin((Frame)iframe.getHead()), globals);
                    }
                    else
                        thenbody = KStream.theEmptyStream;
                    break;
            }

            // Reached when arguments were supplied. Callxoperator yields the empty stream, any
            // other symbol is echoed back, and a non-symbol such as a compound raises
            // OutOfTheLanguageException.
            if (thenbody == KStream.theEmptyStream)
            {
                if (exp == LispSymbols.Callxoperator) return KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        return exp;
                    else
                        throw new OutOfTheLanguageException(exp);
            }
            else
                return elsebody;
        }

        /// <summary>
        /// Looks up Params, appends nil to it and applies the StrcompGreaterEqualArrow function to
        /// that list. The null second argument means no expression is passed on to the inner apply.
        /// </summary>
        public Flowable InvokeAppend(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.StrcompGreaterEqualArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil), null, globals);
        }


        /// <summary>
        /// Applies whatever Boolean is bound to, with an empty argument list, and returns its
        /// result directly.
        /// </summary>
        public Flowable InvokeEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.Boolean).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Rebinds the same closureid to a new environment. Globals is passed as null, so nothing
        /// here may depend on the globals given at construction.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AppendClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor for the StrcompGreaterEqual form, which wires AppendClosure instances into
    /// an environment.
    /// </summary>
    [Serializable]
    public class AppendConstructor : TypeConstructor
    {
        /// <summary>
        /// Besides storing env and globals, defines RescueVbExpression in e as this constructor.
        /// The other three constructors define that same name, so each one binds it in whichever
        /// environment it is built with.
        /// </summary>
        public AppendConstructor(Environment e, Globals g) : base(LispSymbols.StrcompGreaterEqual)
        {
            this.env = e;
            this.globals = g; 
            this.type = LispSymbols.RescueVbExpression;
            // Typechecking definition
            e.defineVariable(LispSymbols.RescueVbExpression, this);
        }

        /// <summary>
        /// Binds functor to a new constructor; the constructor's own RescueVbExpression definition
        /// happens first, during construction.
        /// </summary>
        public static Flowable DefineAppend(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new AppendConstructor(env, globals));
        }

        /// <summary>
        /// The IsInitialized guard keeps the two methods from being installed again in an
        /// environment that is already set up.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // ExpressionType maps to id 0 (the Boolean branch) and ResTo to id 1 (the
                // StrcompGreaterEqualArrow branch).
                env.defineMethod(LispSymbols.ExpressionType, new AppendClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, new AppendClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Starts from the empty PairFrame.nil, so the returned frame holds only the Params
        /// binding.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps exp in a SegmentAtom ending in Compound.nil and binds it to Params. That is the
        /// name the id-1 closures read when they build their argument list.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params, new SegmentAtom(exp, Compound.nil)));
        }}


    /// <summary>
    /// Same scheme as AppendClosure, but id 1 applies StrcompGreaterArrow.
    /// </summary>
    [Serializable]
    public class SecondAppendClosure : ClosureAtom
    {
        public int closureid = 0;
        public
            SecondAppendClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Empty args run the id's body; otherwise Callxoperator gives the empty stream, other
        /// symbols are returned, and anything else throws.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable thenbody = null;
            Flowable elsebody = null;

            switch (closureid)
            {
                case 1:
                    if (args == Compound.nil)
                    {
                        Flowable iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        elsebody = InvokeSecondAppend(env.adjoin((Frame)iframe.getHead()), globals);
                    }
                    else
                        thenbody = KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        Flowable iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // Runs in the captured environment extended with the head frame of
                        // PairFrame.nil.
                        elsebody = InvokeSecondEmpty(env.adjoin((Frame)iframe.getHead()), globals);
                    }
                    else
                        thenbody = KStream.theEmptyStream;
                    break;
            }

            if (thenbody == KStream.theEmptyStream)
            {
                if (exp == LispSymbols.Callxoperator) return KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        return exp;
                    else
                        throw new OutOfTheLanguageException(exp);
            }
            else
                return elsebody;
        }

        /// <summary>
        /// Passes Params with nil appended to the StrcompGreaterArrow function.
        /// </summary>
        public
            Flowable InvokeSecondAppend(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.StrcompGreaterArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil), null, globals);
        }


        /// <summary>
        /// Applies Boolean to an empty argument list.
        /// </summary>
        public
            Flowable InvokeSecondEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.Boolean).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Copies keep closureid but drop globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SecondAppendClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor for StrcompGreater; also redefines RescueVbExpression in e as itself.
    /// </summary>
    [Serializable]
    public class SecondAppendConstructor : TypeConstructor
    {
        public
            SecondAppendConstructor(Environment e, Globals g)
            : base(LispSymbols.StrcompGreater)
        {
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            // Typechecking definition
            e.defineVariable(LispSymbols.RescueVbExpression, this);
        }

        public
            static
                Flowable DefineSecondAppend(SymbolAtom functor, Environment env, Globals globals)
        {
            // The variable is defined after construction has already bound RescueVbExpression.
            return env.defineVariable(functor, new SecondAppendConstructor(env, globals));
        }

        /// <summary>
        /// Installs ExpressionType (id 0) and ResTo (id 1) only on an uninitialized environment.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(LispSymbols.ExpressionType, new SecondAppendClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, new SecondAppendClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Returns a fresh frame with Params bound to a segment of the whole expression.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return AddSecondSegmentBinding(exp, exp, cframe, env, globals);
        }
        public Flowable AddSecondSegmentBinding(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
    }

    /// <summary>
    /// Same scheme again; id 1 applies StrcompLessEqualArrow.
    /// </summary>
    [Serializable]
    public class ThirdAppendClosure : ClosureAtom
    {
        public int closureid = 0;
        public
            ThirdAppendClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Only an empty argument list reaches a body; non-empty lists take the symbol fallback or
        /// throw OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable thenbody = null;
            Flowable elsebody = null;

            switch (closureid)
            {
                case 1:
                    if (args == Compound.nil)
                    {
                        Flowable iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        elsebody = InvokeThirdAppend(env.adjoin((Frame)iframe.getHead()), globals);
                    }
                    else
                        thenbody = KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        Flowable iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // As in the other closures, the body runs in an environment extended from
                        // the captured one.
                        elsebody = InvokeThirdEmpty(env.adjoin((Frame)iframe.getHead()), globals);
                    }
                    else
                        thenbody = KStream.theEmptyStream;
                    break;
            }

            if (thenbody == KStream.theEmptyStream)
            {
                if (exp == LispSymbols.Callxoperator) return KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        return exp;
                    else
                        throw new OutOfTheLanguageException(exp);
            }
            else
                return elsebody;
        }

        /// <summary>
        /// Passes Params with nil appended to the StrcompLessEqualArrow function.
        /// </summary>
        public
            Flowable InvokeThirdAppend(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.StrcompLessEqualArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil), null, globals);
        }


        public
            Flowable InvokeThirdEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.Boolean).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Copies keep closureid but drop globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ThirdAppendClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor for StrcompLessEqual, wiring ThirdAppendClosure instances into an
    /// environment.
    /// </summary>
    [Serializable]
    public class ThirdAppendConstructor : TypeConstructor
    {
        public
            ThirdAppendConstructor(Environment e, Globals g)
            : base(LispSymbols.StrcompLessEqual)
        {
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            // Typechecking definition
            e.defineVariable(LispSymbols.RescueVbExpression, this);
        }

        public
            static
                Flowable DefineThirdAppend(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new ThirdAppendConstructor(env, globals));
        }

        /// <summary>
        /// Guarded by IsInitialized so the methods are defined once per environment.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(LispSymbols.ExpressionType, new ThirdAppendClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, new ThirdAppendClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Binds Params to a segment of exp in a frame built from PairFrame.nil.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return AddThirdSegmentBinding(exp, exp, cframe, env, globals);
        }
        public Flowable AddThirdSegmentBinding(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
    }

    /// <summary>
    /// Final comparison variant; id 1 applies StrcompLessArrow.
    /// </summary>
    [Serializable]
    public class FourthAppendClosure : ClosureAtom
    {
        public int closureid = 0;
        public
            FourthAppendClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Only Compound.nil args run a body; the fallback is shared with the other closures.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable thenbody = null;
            Flowable elsebody = null;

            switch (closureid)
            {
                case 1:
                    if (args == Compound.nil)
                    {
                        Flowable iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        elsebody = InvokeFourthAppend(env.adjoin((Frame)iframe.getHead()), globals);
                    }
                    else
                        thenbody = KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        Flowable iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        elsebody = InvokeFourthEmpty(env.adjoin((Frame)iframe.getHead()), globals);
                    }
                    else
                        thenbody = KStream.theEmptyStream;
                    break;
            }

            if (thenbody == KStream.theEmptyStream)
            {
                if (exp == LispSymbols.Callxoperator) return KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        return exp;
                    else
                        throw new OutOfTheLanguageException(exp);
            }
            else
                return elsebody;
        }

        /// <summary>
        /// Passes Params with nil appended to the StrcompLessArrow function.
        /// </summary>
        public
            Flowable InvokeFourthAppend(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.StrcompLessArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil), null, globals);
        }


        public
            Flowable InvokeFourthEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.Boolean).apply(Compound.nil, null, globals);
        }

        public override ClosureAtom getcopy(Environment env)
        {
            return new FourthAppendClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor for StrcompLess; its constructor also rebinds RescueVbExpression in e.
    /// </summary>
    [Serializable]
    public class FourthAppendConstructor : TypeConstructor
    {
        public
            FourthAppendConstructor(Environment e, Globals g)
            : base(LispSymbols.StrcompLess)
        {
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            // Typechecking definition
            e.defineVariable(LispSymbols.RescueVbExpression, this);
        }

        public
            static
                Flowable DefineFourthAppend(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new FourthAppendConstructor(env, globals));
        }

        /// <summary>
        /// ExpressionType maps to id 0 and ResTo to id 1, set only when the environment is not
        /// initialized.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(LispSymbols.ExpressionType, new FourthAppendClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, new FourthAppendClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Returns a frame with Params bound to a segment of the whole expression.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return AddFourthSegmentBinding(exp, exp, cframe, env, globals);
        }
        public Flowable AddFourthSegmentBinding(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params, new SegmentAtom(exp, Compound.nil)));
        }
    }

    /// <summary>
    /// Uses the same dispatch as the comparison closures, but id 1 applies CoerceArrow and id 0
    /// returns the value of Type.
    /// </summary>
    [Serializable]
    public class ListBuildClosure : ClosureAtom
    {
        public int closureid = 0;
        public
            ListBuildClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// With empty args, id 1 returns CoerceArrow's result and id 0 returns the value bound to
        /// Type; non-empty args use the symbol fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable thenbody = null;
            Flowable elsebody = null;

            switch (closureid)
            {
                case 1:
                    if (args == Compound.nil)
                    {
                        Flowable iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        elsebody = InvokeListBuild(env.adjoin((Frame)iframe.getHead()), globals);
                    }
                    else
                        thenbody = KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        Flowable iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        elsebody = InvokeLookup(env.adjoin((Frame)iframe.getHead()), globals);
                    }
                    else
                        thenbody = KStream.theEmptyStream;
                    break;
            }

            if (thenbody == KStream.theEmptyStream)
            {
                if (exp == LispSymbols.Callxoperator) return KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        return exp;
                    else
                        throw new OutOfTheLanguageException(exp);
            }
            else
                return elsebody;
        }

        /// <summary>
        /// Builds the three-element list (Expression FromType ToType) by consing onto Compound.nil
        /// from the right, then applies CoerceArrow to it.
        /// </summary>
        public
            Flowable InvokeListBuild(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.CoerceArrow).apply(env.lookupVariable(LispSymbols.Expression).crossCons(env.lookupVariable(LispSymbols.FromType).crossCons(env.lookupVariable(LispSymbols.ToType).crossCons(Compound.nil))), null, globals);
        }


        /// <summary>
        /// Unlike the other id-0 bodies, this applies nothing and returns Type's binding as is.
        /// </summary>
        public
            Flowable InvokeLookup(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.Type);
        }

        /// <summary>
        /// Copies keep closureid but drop globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ListBuildClosure(closureid, env, null);
        }
    }
}

/*
 * Sets up a small object model for an interpreted runtime. Type constructors bind themselves into
 * an environment under a type symbol and, while that environment is not yet initialized, define
 * method closures in it. Each constructor's match accepts only a one-element argument list and
 * binds PThis to that element. Each method closure picks its behaviour from an integer id. It
 * binds its single argument, or for thunks requires none, into a frame and adjoins that frame onto
 * its own environment. It then looks up a runtime function by symbol and applies it to (PThis,
 * argument) with a null exp. When the arguments do not fit, every closure falls back the same way:
 * it returns the empty stream for CallXOperator, returns a symbol exp unchanged, or throws
 * OutOfTheLanguageException.
 */
using System;
namespace Zenletia.VBUpgrade.Closures3
{
    /// <summary>
    /// Type constructor for QualaraModuleFolder values. Its four methods are TupleOperatorClosure
    /// instances. The integer passed to each one selects which operation that closure performs.
    /// </summary>
    [System.Serializable]
    public class ListTypeConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds the constructor under the caller's functor. The constructor also binds itself
        /// under QualaraModuleFolder, so after Install the same object is reachable under both symbols.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The constructor runs first and already binds the instance under QualaraModuleFolder.
            // defineVariable then binds it under functor as well, and its result is handed back
            // unchanged.
            return env.defineVariable(functor, new ListTypeConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Methods are defined only while env reports that it is not initialized. Each closure
            // receives this env and globals at creation.
            if (!env.IsInitialized())
            {
                // Each method symbol is paired with a distinct integer from 0 to 3. Changing a
                // pairing changes which operation that symbol reaches.
                env.defineMethod(SymbolCatalog.AddProgram, new TupleOperatorClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.Delete, new TupleOperatorClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetSimpObject, new TupleOperatorClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.FindModule, new TupleOperatorClosure(3, env, globals));
            }
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test is true only for a list of exactly one element, meaning non-nil
            // with a nil tail. For (m), PThis is bound to m. For () or (m n), the empty stream is
            // returned in place of a frame.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The frame starts from PairFrame.nil, so the returned frame holds only this one
                // binding.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public ListTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(SymbolCatalog.CastToQualaraModuleFolder)
        {
            env = e;
            globals = g;
            // The base receives the cast symbol CastToQualaraModuleFolder, while type holds
            // QualaraModuleFolder. The two symbols are distinct and are set separately.
            type = SymbolCatalog.QualaraModuleFolder;
            // Self-registration happens inside the constructor. Any code that creates an instance
            // therefore rebinds QualaraModuleFolder in e, not only Install.
            e.defineVariable(SymbolCatalog.QualaraModuleFolder, this);
        }

    }

    /// <summary>
    /// One closure class serves the four QualaraModule methods, selected by closureid. Id 0
    /// forwards to QualaraModuleAddFuncDef, 1 to QualaraModuleAddDependency, 2 to
    /// QualaraModuleFindFunction and 3 to QualaraModuleSetModuleName. These ids match those
    /// PairTypeConstructor assigns. Each id has a Bind method that stores the single argument under
    /// its own parameter symbol, and an Apply method that forwards it.
    /// </summary>
    [System.Serializable]
    public class ListAccessorClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Uses the same one-element test as the type constructors' match. For (n), Name is
            // bound to n. An empty or longer list yields the empty stream, which apply treats as a
            // failed bind.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// env here is the closure's environment extended with the frame from BindThirdOperand, so
        /// Name resolves through that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // crossCons builds the argument list from the back, starting at Compound.nil, so the
            // result is (PThis value, Name value) with the receiver first. PThis is not bound by
            // BindThirdOperand, so it has to be visible through env already.
            return env.lookupVariable(SymbolCatalog.QualaraModuleSetModuleName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (f), FuncName is bound to f. Anything other than exactly one element gives the
            // empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FuncName, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only called after BindSecondOperand succeeded, because FuncName is visible only through
        /// the frame that method built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Forwards (PThis, FuncName) to QualaraModuleFindFunction. As in the other Apply methods,
            // the exp argument is passed as null.
            return env.lookupVariable(SymbolCatalog.QualaraModuleFindFunction).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.FuncName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (m), PModule is bound to m. Empty or multi-element lists give the empty stream
            // and no frame.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PModule, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The argument list is (PThis value, PModule value), built back to front with crossCons
        /// over Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Forwards (PThis, PModule) to QualaraModuleAddDependency.
            return env.lookupVariable(SymbolCatalog.QualaraModuleAddDependency).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.PModule).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBaseOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (d), PDef is bound to d. As with the other Bind methods, only a single-element
            // list succeeds.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PDef, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pairs with BindBaseOperand under id 0, which PairTypeConstructor registers as
        /// AddFuncDef.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBaseOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Forwards (PThis, PDef) to QualaraModuleAddFuncDef.
            return env.lookupVariable(SymbolCatalog.QualaraModuleAddFuncDef).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.PDef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Selects the Bind/Apply pair inside apply. It is set once by the constructor and carried
        /// over by getcopy. An id outside 0 to 3 matches no case, so results and retval both stay
        /// null.
        /// </summary>
        public int closureid = 0;

        public ListAccessorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            // The globals parameter is not stored; only env reaches the ClosureAtom base.
            closureid = cid;
        }

        /// <summary>
        /// Runs the Bind method for closureid on args and, if it succeeded, the matching Apply on
        /// the extended environment. Example: id 2 with args (f) binds FuncName to f, then returns
        /// what QualaraModuleFindFunction yields for (PThis, f).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            switch (closureid)
            {
                case 3:
                    results = BindThirdOperand(args, env, globals);
                    if (results != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The head of the bind result is cast to Frame and adjoined onto the
                        // closure's env. The Apply method therefore sees the new parameter
                        // alongside what env already holds, such as PThis.
                        retval = ApplyThirdOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results.getHead()), globals);
                    }
                    break;
                case 2:
                    results = BindSecondOperand(args, env, globals);
                    if (results != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        retval = ApplySecondOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results.getHead()), globals);
                    }
                    break;
                case 1:
                    results = BindFirstOperand(args, env, globals);
                    if (results != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        retval = ApplyFirstOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results.getHead()), globals);
                    }
                    break;
                case 0:
                    results = BindBaseOperand(args, env, globals);
                    if (results != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        retval = ApplyBaseOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results.getHead()), globals);
                    }
                    break;
            }
            // This branch is reached only when the Bind method rejected args. If exp is
            // CallXOperator, the failure is reported as the empty stream. A SymbolAtom exp is
            // returned as the value. Any other exp, including null since null is not a SymbolAtom,
            // raises OutOfTheLanguageException.
            if (results == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }

            return retval;
        }

        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps the same id but uses the given env. Passing null for globals changes
            // nothing here, because the constructor ignores that parameter.
            return new ListAccessorClosure(closureid, env, null);
        }

    }

    /// <summary>
    /// Type constructor for QualaraModule values. It registers four ListAccessorClosure methods with
    /// ids 0–3.
    /// </summary>
    [System.Serializable]
    public class PairTypeConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The constructor binds QualaraModule before defineVariable binds functor. Both
            // symbols then refer to this same instance.
            return env.defineVariable(functor, new PairTypeConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // These ids must agree with the switch in ListAccessorClosure.apply. Swapping two
                // of them would send a method call to another module function.
                env.defineMethod(SymbolCatalog.AddFuncDef, new ListAccessorClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.AddDependency, new ListAccessorClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.FindFunction, new ListAccessorClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.SetModuleName, new ListAccessorClosure(3, env, globals));
            }
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts only a single-element list and binds PThis to its element. PThis is the same
            // symbol that the ListAccessorClosure Apply methods look up.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Registers itself under QualaraModule, with CastToQualaraModule as the cast symbol.
        /// </summary>
        public PairTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(SymbolCatalog.CastToQualaraModule)
        {
            env = e;
            globals = g;
            // The base is given CastToQualaraModule as the cast symbol, while type and the
            // environment binding use QualaraModule.
            type = SymbolCatalog.QualaraModule;
            e.defineVariable(SymbolCatalog.QualaraModule, this);
        }

    }

    /// <summary>
    /// Type constructor for CirsModule values. It binds itself under CirsModule, uses
    /// CastToCirsModule as its cast symbol and defines no methods.
    /// </summary>
    [System.Serializable]
    public class StubTypeConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new StubTypeConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Even on an uninitialized environment nothing is defined, so no methods for
            // CirsModule values come from here.
            if (!env.IsInitialized())
            {
            }
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same one-element rule as the other constructors: (c) binds PThis to c, and any other
            // shape yields the empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public StubTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(SymbolCatalog.CastToCirsModule)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.CirsModule;
            e.defineVariable(SymbolCatalog.CirsModule, this);
        }

    }

    /// <summary>
    /// Closure behind AddFuncall. Id 0 binds one argument as PFuntion and forwards (PThis,
    /// PFuntion) to QualaraModuleFunctionAddFuncall.
    /// </summary>
    [System.Serializable]
    public class ProcedureClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (g), PFuntion is bound to g. An empty or longer list returns the empty stream,
            // which apply sends to the exp checks.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PFuntion, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Forwards (PThis, PFuntion) to QualaraModuleFunctionAddFuncall. PThis has to come from
            // the closure's environment.
            return env.lookupVariable(SymbolCatalog.QualaraModuleFunctionAddFuncall).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.PFuntion).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Only 0 has a Bind/Apply pair. Any other value leaves results and retval null in apply.
        /// </summary>
        public int closureid = 0;

        public ProcedureClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            // With a single id, one if takes the place of a switch. Adding another method would
            // need another branch here.
            if (closureid == 0)
            {
                results = BindOperand(args, env, globals);
                if (results != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    retval = ApplyOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results.getHead()), globals);
                }
            }
            // Same fallback as ListAccessorClosure: CallXOperator gives the empty stream, a symbol
            // exp is returned, and any other exp throws.
            if (results == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }

            return retval;
        }

        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Carries closureid into a closure on the new env. The globals parameter is not read
            // by the constructor, so null has no effect.
            return new ProcedureClosure(closureid, env, null);
        }

    }

    /// <summary>
    /// Type constructor for QualaraModuleFunction values. Its only method is AddFuncall.
    /// </summary>
    [System.Serializable]
    public class ProcedureTypeConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new ProcedureTypeConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // ProcedureClosure handles only id 0, so this registration must keep that id.
                env.defineMethod(SymbolCatalog.AddFuncall, new ProcedureClosure(0, env, globals));
            }
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Binds PThis to the sole element of a one-element list. That binding is the receiver
            // QualaraModuleFunctionAddFuncall later gets as its first argument.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public ProcedureTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(SymbolCatalog.CastToQualaraModuleFunction)
        {
            env = e;
            globals = g;
            // The type symbol is QualaraModuleFunction, while the base receives
            // CastToQualaraModuleFunction as the cast symbol.
            type = SymbolCatalog.QualaraModuleFunction;
            e.defineVariable(SymbolCatalog.QualaraModuleFunction, this);
        }

    }

    /// <summary>
    /// Type constructor for QualaraModuleDef values. It defines no methods.
    /// </summary>
    [System.Serializable]
    public class PlaceholderTypeConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new PlaceholderTypeConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The body is empty even on an uninitialized environment, so QualaraModuleDef values
            // get no methods from this constructor.
            if (!env.IsInitialized())
            {
            }
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts exactly one element and binds it to PThis. For example, (d) gives PThis = d,
            // while () or (d e) gives the empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Registers itself under QualaraModuleDef, with CastToQualaraModuleDef as the cast symbol.
        /// </summary>
        public PlaceholderTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(SymbolCatalog.CastToQualaraModuleDef)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.QualaraModuleDef;
            e.defineVariable(SymbolCatalog.QualaraModuleDef, this);
        }

    }

    /// <summary>
    /// Closures that take no arguments and return a helper object of PThis. Id 1 calls
    /// QualaraObjectGetTimpObject and id 0 calls QualaraObjectGetSimpObject.
    /// </summary>
    [System.Serializable]
    public class ThunkClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstThunk(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The argument list has one element, PThis, taken from env, because no parameter is
            // bound for a thunk.
            return env.lookupVariable(SymbolCatalog.QualaraObjectGetTimpObject).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondThunk(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.QualaraObjectGetSimpObject).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Ids 0 and 1 are handled. Any other value leaves results and retval null.
        /// </summary>
        public int closureid = 0;

        public ThunkClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Has no Bind method: success means args is exactly Compound.nil. Example: id 0 called
        /// with () returns QualaraObjectGetSimpObject's result for PThis. Called with (x), it sets
        /// results to the empty stream and falls through to the exp checks.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            switch (closureid)
            {
                case 1:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        // PairFrame.nil serves as the successful bind result. The same getHead and
                        // adjoin path as in the other closures then runs, with no bindings added.
                        results = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retval = ApplyFirstThunk(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results.getHead()), globals);
                    }
                    else
                        results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        results = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retval = ApplySecondThunk(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results.getHead()), globals);
                    }
                    else
                        results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }
            // Reached only when args was not nil. The fallback matches the other closures:
            // CallXOperator gives the empty stream, a symbol exp is returned, and anything else
            // throws.
            if (results == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }

            return retval;
        }

        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps closureid, so it calls the same helper function but resolves PThis
            // through the given env.
            return new ThunkClosure(closureid, env, null);
        }

    }

}

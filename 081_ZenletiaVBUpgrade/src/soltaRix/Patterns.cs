/*
 * Builds special forms for the Kablok runtime, each paired with a closure that forwards to a
 * result function. Each TypeConstructor subclass's match splits a call's argument list into a
 * Frame of named bindings. When the list has the wrong shape, match returns KStream.theEmptyStream
 * instead. Its execbody installs a closure as the ResTo method, but only on an environment that is
 * not yet initialized. Each ClosureAtom subclass, applied with no arguments, looks the same names
 * up again and passes them as a list to the function bound under a matching ...Result symbol.
 * Every constructor also registers its form under RStatement in the environment it receives.
 */
using System;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.soltaRix
{
    
    /// <summary>
    /// Form whose functor is FormSetGridRowDefaultValues. Its match binds Grid and I, and its ResTo
    /// method is a z129863 with id 0.
    /// </summary>
    [Serializable()]
    public class PairSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// The constructor runs first, so it binds the new form under RStatement. defineVariable
        /// then binds the same instance under functor, and its return value is passed back.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSpecialForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new PairSpecialForm(env, globals));
        }
        /// <summary>
        /// Called with the environment of a form instance. The IsInitialized guard keeps ResTo from
        /// being redefined when the environment was already set up.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // The closure is built on env, so later lookups in it resolve against this
                // instance's environment.
                env.defineMethod(SymbolCatalog.ResTo, new z129863(0, env, globals));
            }
        }
        /// <summary>
        /// The result is either a Frame or the empty stream, which signals no match. Only an
        /// argument list of exactly two elements matches.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty PairFrame; each addBinding returns the extended frame, so the
            // result must be reassigned.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Example: (g 3) binds Grid→g and I→3. Both () and (g 3 4) fail the length test.
            if ((exp.Length() == 2))
            {
                // The car is bound as it stands, with no evaluation here. The cdr step then moves
                // to the second element.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Grid, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.I, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                // A non-matching shape is reported with the shared empty-stream sentinel rather
                // than null or an exception.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The base receives the functor symbol. env and globals are inherited fields that execbody
        /// and match do not read; they use their parameters.
        /// </summary>
        public PairSpecialForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :
                base(SymbolCatalog.FormSetGridRowDefaultValues)
        {
            env = e;
            globals = g;
            // Every form in this namespace gets RStatement as its type.
            this.type = SymbolCatalog.RStatement;
            // Side effect on e. Creating the form also binds it under RStatement, so constructing
            // another form on the same environment targets that same name again.
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
    /// <summary>
    /// ResTo closure installed by SymbolPairSpecialForm. It reads Grid and Size and calls the
    /// function bound to FormSetGridMaxSizeResult.
    /// </summary>
    [Serializable()]
    public class PairClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Looks up the result function and the two values in env. It calls the function with the
        /// two-element list (Grid Size), built by cons-ing onto Compound.nil, and passes null as
        /// the expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToPairArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormSetGridMaxSizeResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(env.lookupVariable(SymbolCatalog.Size).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Selects the body in apply. Only id 0 has one.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is accepted but not stored; only env reaches the base.
        /// </summary>
        public PairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// With an empty args list, the body runs and its result is returned. With any other args,
        /// the outcome depends on exp: the CallxOperator symbol yields the empty stream, any other
        /// SymbolAtom is returned unchanged, and anything else throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
            // For an id other than 0, no case runs. f stays null, so the fallback below is skipped
            // and null is returned.
            switch (closureid)
            {
                case 0:
                    {
                        // The closure takes no parameters, so only the nil argument list counts as
                        // a match.
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        {
                            f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // PairFrame.nil's head is cast to a Frame and adjoined to the
                            // closure's env. ApplyToPairArguments then sees that extended
                            // environment.
                            result = ApplyToPairArguments(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(f.getHead()))), globals);
                        }
                        else
                        {
                            // The empty stream marks the argument mismatch for the fallback check
                            // below.
                            f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    break;
            }
            // Reached only after a mismatch; a successful call keeps f as PairFrame.nil.
            if ((f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Compared by reference with the catalogued symbol.
                if ((exp == SymbolCatalog.CallxOperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        // Example: a mismatch with a compound expression, not a symbol, ends here.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rebuilds the closure with the same id on the new environment. globals is null, which the
        /// constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PairClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Form whose functor is FormSetGridMaxSize. Its match binds Grid and Size, which are the names
    /// PairClosure reads back.
    /// </summary>
    [Serializable()]
    public class SymbolPairSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// As with the other Define methods, the constructor's RStatement binding happens before
        /// functor is bound.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSymbolPairSpecialForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new SymbolPairSpecialForm(env, globals));
        }
        /// <summary>
        /// Installs a PairClosure, so invoking ResTo forwards (Grid Size) to
        /// FormSetGridMaxSizeResult.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.ResTo, new PairClosure(0, env, globals));
            }
        }
        /// <summary>
        /// Needs exactly two arguments. Example: (grid 10) gives Grid→grid and Size→10.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Grid, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The second element becomes Size, the name PairClosure looks up.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Size, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                // A list of length 0, 1 or 3+ yields the empty stream.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Registers itself under RStatement in e as a side effect, in addition to setting its
        /// type.
        /// </summary>
        public SymbolPairSpecialForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :
                base(SymbolCatalog.FormSetGridMaxSize)
        {
            env = e;
            globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
    /// <summary>
    /// ResTo closure installed by BindingPairSpecialForm. It passes (Grid J) to the function bound
    /// under FormSetGridIndexJResult.
    /// </summary>
    [Serializable()]
    public class SymbolPairClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Both values come from env lookups at call time, not from values captured when the
        /// closure was made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySymbolPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormSetGridIndexJResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(env.lookupVariable(SymbolCatalog.J).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Only id 0 is handled by apply.
        /// </summary>
        public int closureid = 0;
        public SymbolPairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Same dispatch as the other closures. A zero-argument call runs ApplySymbolPair, and
        /// other argument lists fall back on the shape of exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
            switch (closureid)
            {
                case 0:
                    {
                        // Any non-empty argument list is a mismatch for this parameterless
                        // closure.
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        {
                            f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // The adjoined frame comes from the head of PairFrame.nil, cast to
                            // Frame before adjoin.
                            result = ApplySymbolPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(f.getHead()))), globals);
                        }
                        else
                        {
                            f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    break;
            }
            // Only the mismatch path sets f to the empty stream. A successful zero-argument call
            // skips this block.
            if ((f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.CallxOperator))
                {
                    // CallxOperator as exp turns a mismatch into an empty-stream result instead of
                    // an error.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        // A plain symbol expression is returned as the value.
                        result = exp;
                    }
                    else
                    {
                        // Every other expression kind is rejected here.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies keep the closure id, so the copy takes the same branch in apply.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SymbolPairClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Form whose functor is FormSetGridIndexJ. It binds Grid and J and installs a
    /// SymbolPairClosure as ResTo.
    /// </summary>
    [Serializable()]
    public class BindingPairSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Returns what defineVariable gives back for the functor binding.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBindingPairSpecialForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new BindingPairSpecialForm(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Only an uninitialized env gets the method.
                env.defineMethod(SymbolCatalog.ResTo, new SymbolPairClosure(0, env, globals));
            }
        }
        /// <summary>
        /// Example: (g 2) binds Grid→g and J→2, which is the pair SymbolPairClosure reads back.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Grid, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.J, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                // Any length other than 2 fails the match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Type and RStatement registration are the same as the other forms; only the functor
        /// symbol differs.
        /// </summary>
        public BindingPairSpecialForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :
                base(SymbolCatalog.FormSetGridIndexJ)
        {
            env = e;
            globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
    /// <summary>
    /// ResTo closure installed by OperandPairSpecialForm. It passes (Font Style) to the function
    /// bound under FormSetFontStyleResult.
    /// </summary>
    [Serializable()]
    public class BindingPairClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The list order is Font then Style, the order the argument list is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperandPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormSetFontStyleResult).apply(env.lookupVariable(SymbolCatalog.Font).crossCons(env.lookupVariable(SymbolCatalog.Style).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Only id 0 is handled by apply.
        /// </summary>
        public int closureid = 0;
        public BindingPairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Zero arguments run ApplyOperandPair. Otherwise CallxOperator gives the empty stream, a
        /// symbol exp is returned, and other exp values throw.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
            switch (closureid)
            {
                case 0:
                    {
                        // Accepts only the empty argument list.
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        {
                            f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // The empty frame is adjoined before the lookups run.
                            result = ApplyOperandPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(f.getHead()))), globals);
                        }
                        else
                        {
                            f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    break;
            }
            // The fallback applies only when the args check failed.
            if ((f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.CallxOperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        // Thrown for a mismatch whose exp is neither CallxOperator nor a
                        // SymbolAtom.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rebuilds the closure on the given environment with the same id.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new BindingPairClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Form whose functor is FormSetFontStyle. It binds Font and Style and installs a
    /// BindingPairClosure as ResTo.
    /// </summary>
    [Serializable()]
    public class OperandPairSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds the new form under functor after its constructor has bound it under RStatement.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOperandPairSpecialForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new OperandPairSpecialForm(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Without the initialization guard, a second execbody on the same env would define
                // ResTo again.
                env.defineMethod(SymbolCatalog.ResTo, new BindingPairClosure(0, env, globals));
            }
        }
        /// <summary>
        /// Example: (arial bold) binds Font→arial and Style→bold. One or three arguments fail.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Font, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // Style comes from the second element, after the cdr step.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Style, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Base functor is FormSetFontStyle; e also gains an RStatement binding to this form.
        /// </summary>
        public OperandPairSpecialForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :
                base(SymbolCatalog.FormSetFontStyle)
        {
            env = e;
            globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
    /// <summary>
    /// ResTo closure installed by SegmentSpecialForm. It calls the function bound under
    /// FormSetFieldValueResult with Field, Value and then the FormAttrib segment spliced into the
    /// list.
    /// </summary>
    [Serializable()]
    public class SegmentClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// crossAppend splices FormAttrib's elements onto nil, so they are not nested as one
        /// element. Example: Field=f, Value=v and FormAttrib=(a b) pass (f v a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormSetFieldValueResult).apply(env.lookupVariable(SymbolCatalog.Field).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(env.lookupVariable(SymbolCatalog.FormAttrib).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Only id 0 is handled by apply.
        /// </summary>
        public int closureid = 0;
        public SegmentClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Same dispatch as the other closures. An empty argument list runs ApplySegment, and a
        /// non-empty one falls back on exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
            switch (closureid)
            {
                case 0:
                    {
                        // Parameters are taken from env, not args, so args must be empty.
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        {
                            f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // ApplySegment runs against env extended with the empty frame from
                            // PairFrame.nil.
                            result = ApplySegment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(f.getHead()))), globals);
                        }
                        else
                        {
                            f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    break;
            }
            // Skipped when the call matched; result then holds the ApplySegment value.
            if ((f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.CallxOperator))
                {
                    // A mismatch with the CallxOperator expression yields the empty stream.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        // A mismatched call whose exp is any other symbol returns that symbol.
                        result = exp;
                    }
                    else
                    {
                        // A non-symbol exp on a mismatch raises the language exception.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// A copy with the same id behaves like the original when applied.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SegmentClosure3(closureid, env, null);
        }
    }
    /// <summary>
    /// Form whose functor is FormSetFieldValue. It needs at least two arguments, binding the first
    /// to Field, the second to Value and the rest to FormAttrib as a segment.
    /// </summary>
    [Serializable()]
    public class SegmentSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// The RStatement binding from the constructor precedes the functor binding.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentSpecialForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new SegmentSpecialForm(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Installs SegmentClosure3, whose lookups match the three names bound by match.
                env.defineMethod(SymbolCatalog.ResTo, new SegmentClosure3(0, env, globals));
            }
        }
        /// <summary>
        /// The element checks run one at a time. An empty list fails before Field, and a
        /// one-element list fails before Value.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The first element is present only if exp is not nil.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Field, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Example: (f) fails here after Field was bound, and the partial frame is dropped.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Whatever follows the second element, including nothing, goes to the segment binding.
            return MatchSegmentTail(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Wraps the remaining list exp in a SegmentAtom ending at Compound.nil and binds it as
        /// FormAttrib. Example: for (f v a b), exp is (a b); for (f v), it is nil, so FormAttrib
        /// covers no elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FormAttrib, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Base functor is FormSetFieldValue. Like every form here, it is typed and registered as
        /// RStatement.
        /// </summary>
        public SegmentSpecialForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :
                base(SymbolCatalog.FormSetFieldValue)
        {
            env = e;
            globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
    /// <summary>
    /// ResTo closure installed by SingleArgumentSpecialForm. It calls the function bound under
    /// FormSetDefaultValueResult with the one-element list (Field).
    /// </summary>
    [Serializable()]
    public class SingleArgumentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// A single cons onto nil builds the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySingleArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormSetDefaultValueResult).apply(env.lookupVariable(SymbolCatalog.Field).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Only id 0 is handled by apply.
        /// </summary>
        public int closureid = 0;
        public SingleArgumentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// A zero-argument call runs ApplySingleArgument. On a mismatch, CallxOperator gives the
        /// empty stream, a symbol exp is returned, and any other exp throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
            switch (closureid)
            {
                case 0:
                    {
                        // Non-empty args go to the fallback branch.
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        {
                            f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // The lookup of Field runs after adjoining the empty frame taken from
                            // PairFrame.nil.
                            result = ApplySingleArgument(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(f.getHead()))), globals);
                        }
                        else
                        {
                            f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    break;
            }
            // Reached with f as the empty stream only after an argument mismatch.
            if ((f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.CallxOperator))
                {
                    // CallxOperator makes the mismatch produce no results.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        // Symbols pass through unchanged.
                        result = exp;
                    }
                    else
                    {
                        // Everything else is outside the accepted forms.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid and takes the new environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SingleArgumentClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Form whose functor is FormSetDefaultValue. It accepts exactly one argument, binds it to
    /// Field and installs a SingleArgumentClosure as ResTo.
    /// </summary>
    [Serializable()]
    public class SingleArgumentSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds the form under functor and returns the result of that defineVariable call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSingleArgumentSpecialForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new SingleArgumentSpecialForm(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Defined only while env reports it is not initialized.
                env.defineMethod(SymbolCatalog.ResTo, new SingleArgumentClosure(0, env, globals));
            }
        }
        /// <summary>
        /// The negated condition accepts only a one-element list. Example: (x) binds Field→x, while
        /// () fails on nil and (x y) fails because its cdr is not nil.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Field, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else
            {
                // Both the empty list and a list of two or more reach this sentinel.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The constructor also binds the form under RStatement in e, as every form here does.
        /// </summary>
        public SingleArgumentSpecialForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :
                base(SymbolCatalog.FormSetDefaultValue)
        {
            env = e;
            globals = g;
            this.type = SymbolCatalog.RStatement;
            e.defineVariable(SymbolCatalog.RStatement, this);
        }
    }
}

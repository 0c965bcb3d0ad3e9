/*
 * Defines four statement forms (name, unlock, lock and width) for an embedded language runtime,
 * each as a pair: a TypeConstructor subclass that matches an argument list into a frame of
 * bindings named by VbSymbolRegistry symbols, and a ClosureAtom subclass that supplies the
 * statement's methods. Each constructor's execbody installs two closures on an environment: id 0
 * under LPrint and id 1 under ResTo. Called with no arguments, the id 1 closure reads the matched
 * values back out of its environment and applies an arrow function looked up by symbol to them,
 * while the id 0 closure returns a fixed keyword. An input closure follows the same pattern. All
 * closures share one dispatch and fallback shape in apply, and all constructors register
 * themselves under RescueVbStatement as well as under their functor.
 */
namespace Zenletia.VBUpgrade.Closures {
    /// <summary>
    /// Methods of the name statement, chosen by closureid: 0 returns the name keyword, and 1 passes
    /// the OldPath and NewPath values to the arrow bound to VbNameArrow. Instances are made by
    /// VbNameConstructor.execbody and rebound to other environments through getcopy.
    /// </summary>
    [System.Serializable]
    public class VbNameClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builds the argument list from the inside out: NewPath is crossConsed onto Compound.nil,
        /// then OldPath is crossConsed in front of that, so the arrow receives OldPath first and
        /// NewPath second. For a statement matched as (a.txt b.txt) that order is a.txt then b.txt,
        /// and swapping the two lookups would swap them. The arrow is applied with a null exp, and
        /// env is the one apply builds by adjoining a frame to the closure's environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResToBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return
                        // the goal
                        env.lookupVariable(VbSymbolRegistry.VbNameArrow).apply
                            (   // the body argument
                                env.lookupVariable(VbSymbolRegistry.OldPath)
                                       .crossCons(   // other args
                                                  env.lookupVariable(VbSymbolRegistry.NewPath)
                                                         .crossCons(
                                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                       as Zenletia.Kablok.Runtime.evaluator.streams.Flowable,
                                       null, globals);// end apply
        }
        /// <summary>
        /// Reads neither env nor globals and returns the fixed name keyword, so the id 0 result
        /// does not depend on the matched paths.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LPrintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BasicKeywords.NameKeyword;
        }
        /// <summary>
        /// Selects the body apply runs: 0 runs LPrintBody and 1 runs ResToBody. With any other
        /// value no case matches, both locals stay null, the fallback is skipped and apply returns
        /// null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env goes to the base class. globals is not stored, so callers such as getcopy can
        /// pass null.
        /// </summary>
        public VbNameClosure(
            int cid,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the body chosen by closureid when args is the nil compound, and otherwise settles
        /// the call from exp alone. The body receives env with the head of PairFrame.nil adjoined
        /// as a frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // newargs doubles as a flag read after the switch: it becomes PairFrame.nil when the
            // arguments are accepted and theEmptyStream when they are rejected.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null, newargs = null;
            switch (closureid) {
                case (1):

                    // Only Compound.nil is accepted, compared by reference. A call with any
                    // argument, for example a one-element list, takes the else branch and goes to
                    // the fallback below.
                    if (args == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        newargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The cast goes through object so that getHead's result can be handed to
                        // adjoin as a Frame; if at run time it is not a Frame, the cast throws
                        // InvalidCastException before the body runs.
                        result = ResToBody(
                                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                                            (object)
                                                        newargs.getHead()
                                        ),
                                    globals);
                    } else
                        newargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case (0):

                    // Uses the same argument rule as the ResTo case. LPrintBody ignores its
                    // environment, so the adjoined frame is built here but never read.
                    if (args == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        newargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = LPrintBody(
                                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                                            (object)
                                                        newargs.getHead()
                                        ),
                                    globals);
                    } else
                        newargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }

            // Fallback for rejected arguments. When exp is the CallXOperator symbol, the call
            // yields the empty stream. Any other SymbolAtom is returned as the result itself. Any
            // other exp raises OutOfTheLanguageException carrying exp.
            if (newargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == VbSymbolRegistry.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // For an accepted call this is whatever the chosen body returned. For a rejected call
            // it is the fallback value.
            return result;

        }

        /// <summary>
        /// Makes a closure with the same closureid bound to the given environment, so the LPrint or
        /// ResTo method can be reused under a different environment. The null globals has no
        /// effect, because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
                        getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new VbNameClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Type constructor for the name statement, built on the VbName symbol. match accepts exactly
    /// two arguments and binds them as OldPath and NewPath, and execbody installs the VbNameClosure
    /// methods whose ResTo body reads those bindings.
    /// </summary>
    [System.Serializable]
    public class VbNameConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Creates the constructor against env and binds it under functor, returning what
        /// defineVariable returns. Building the constructor also binds RescueVbStatement in env to
        /// the same object, so one call defines two names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new VbNameConstructor(env, globals));
        }

        /// <summary>
        /// Installs LPrint as closure id 0 and ResTo as closure id 1, both capturing env. The
        /// IsInitialized guard skips this once env reports initialized, so repeated execbody calls
        /// on such an environment create no new closures.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(VbSymbolRegistry.LPrint, new VbNameClosure(0, env, globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new VbNameClosure(1, env, globals));
            }
        }

        /// <summary>
        /// On success returns a Frame of bindings and on failure returns theEmptyStream, so callers
        /// must test for that stream, not for null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                        match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame result =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Exactly two elements are required. For (a b), OldPath is bound to a and then NewPath
            // to b. Both (a) and (a b c) fail without binding anything.
            if (exp.Length() == 2) {
                result = result.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.OldPath, exp.car));
                // Steps past the first element so that car is now the second argument.
                exp = exp.cdr;
                result = result.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.NewPath, exp.car));
                exp = exp.cdr;
            } else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // The values are bound as they appear, with no check on what kind of expression each
            // argument is.
            return result;
        }

        /// <summary>
        /// base receives the statement's own symbol, VbName. type is then set to RescueVbStatement,
        /// the category that all four constructors here share, and the new object is bound under
        /// that name in e during construction.
        /// </summary>
        public VbNameConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,
                Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbolRegistry.VbName) {
            env = e;
            globals = g;
            type = VbSymbolRegistry.RescueVbStatement;
            // Each constructor built against e defines this same RescueVbStatement name with
            // itself as the value, so building several in one environment defines it once per
            // constructor.
            e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
        }
    }
    /// <summary>
    /// Methods of the unlock statement: id 0 returns the unlock keyword, and id 1 passes Handle
    /// followed by the Items segment to the arrow bound to VbUnlockArrow. apply and getcopy follow
    /// the same rules as in VbNameClosure.
    /// </summary>
    [System.Serializable]
    public class VbUnlockClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Items is combined with Compound.nil through crossAppend rather than crossCons, and
        /// Handle is then crossConsed in front of it. Items is the SegmentAtom that MatchItems
        /// built from every argument after the handle, so the count of values passed varies with
        /// the statement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResToBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return
                        // the goal
                        env.lookupVariable(VbSymbolRegistry.VbUnlockArrow).apply
                            (   // the body argument
                                env.lookupVariable(VbSymbolRegistry.Handle)
                                       .crossCons(   // other args
                                                  env.lookupVariable(VbSymbolRegistry.Items)
                                                         .crossAppend(
                                                                      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                       as Zenletia.Kablok.Runtime.evaluator.streams.Flowable,
                                       null, globals);// end apply
        }
        /// <summary>
        /// Returns the fixed unlock keyword whatever env holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LPrintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BasicKeywords.UnlockKeyword;
        }
        /// <summary>
        /// 0 selects LPrintBody and 1 selects ResToBody in apply. getcopy copies the value
        /// unchanged.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// As with VbNameClosure, only env is kept; globals is dropped.
        /// </summary>
        public VbUnlockClosure(
            int cid,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Same dispatch as VbNameClosure.apply: a nil argument list runs the chosen body, and
        /// anything else falls back on exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null, newargs = null;
            switch (closureid) {
                case (1):

                    // Non-empty args are rejected even though the statement takes items, because
                    // the handle and items reach the body through environment bindings made by
                    // match, not through args.
                    if (args == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        newargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // ResToBody looks up Handle and Items through this adjoined environment.
                        result = ResToBody(
                                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                                            (object)
                                                        newargs.getHead()
                                        ),
                                    globals);
                    } else
                        newargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case (0):

                    // The id 0 path accepts the same empty argument list and yields only the
                    // keyword.
                    if (args == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        newargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = LPrintBody(
                                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                                            (object)
                                                        newargs.getHead()
                                        ),
                                    globals);
                    } else
                        newargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }

            // A rejected call with CallXOperator as exp yields the empty stream. A symbol exp is
            // returned unchanged, and any other exp throws.
            if (newargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == VbSymbolRegistry.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // With an id other than 0 or 1, this returns null.
            return result;

        }

        /// <summary>
        /// The copy keeps closureid, so a copied LPrint stays LPrint and a copied ResTo stays
        /// ResTo.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
                        getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new VbUnlockClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Constructor for the unlock statement, built on the VbUnlock symbol. It matches a handle
    /// followed by any number of items and installs VbUnlockClosure methods.
    /// </summary>
    [System.Serializable]
    public class VbUnlockConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new VbUnlockConstructor(env, globals));
        }

        /// <summary>
        /// Defines the two unlock methods on env unless env already reports initialized. Id 0 must
        /// stay under LPrint and id 1 under ResTo, or each name would run the other body.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(VbSymbolRegistry.LPrint, new VbUnlockClosure(0, env, globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new VbUnlockClosure(1, env, globals));
            }
        }

        /// <summary>
        /// An empty list fails with theEmptyStream. Otherwise the first element becomes Handle and
        /// the rest goes to MatchItems. For (h x y) that gives Handle h and Items a segment of (x
        /// y). For (h), Items is a segment over nil, so a handle alone still matches.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                        match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame result =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                result = result.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.Handle, exp.car));
                exp = exp.cdr;
            } else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // exp, now the list after the handle, is passed both as the remaining list and as
            // iseg. The segment is built from the first of these.
            return MatchItems(exp, exp, result, env, globals);
        }
        /// <summary>
        /// Binds Items to a SegmentAtom running from exp to Compound.nil, which covers every
        /// remaining element, and returns the extended frame. It has no failing case, so match
        /// fails only on an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItems(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment to cframe changes only the parameter. The caller receives the
            // extended frame through the return value.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.Items,
                                 new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Same registration as VbNameConstructor, on the VbUnlock symbol: type becomes
        /// RescueVbStatement, and e binds that name to this object.
        /// </summary>
        public VbUnlockConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,
                Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbolRegistry.VbUnlock) {
            env = e;
            globals = g;
            type = VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
        }
    }
    /// <summary>
    /// Methods of the lock statement, shaped like those of VbUnlockClosure: id 0 returns the lock
    /// keyword, and id 1 applies the arrow bound to VbLockArrow to Handle followed by the Items
    /// segment.
    /// </summary>
    [System.Serializable]
    public class VbLockClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builds the list in the same way as the unlock body: Items goes through crossAppend with
        /// Compound.nil, then Handle is crossConsed in front. Only the arrow symbol differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResToBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return
                        // the goal
                        env.lookupVariable(VbSymbolRegistry.VbLockArrow).apply
                            (   // the body argument
                                env.lookupVariable(VbSymbolRegistry.Handle)
                                       .crossCons(   // other args
                                                  env.lookupVariable(VbSymbolRegistry.Items)
                                                         .crossAppend(
                                                                      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                       as Zenletia.Kablok.Runtime.evaluator.streams.Flowable,
                                       null, globals);// end apply
        }
        /// <summary>
        /// Returns the fixed lock keyword, independent of the matched handle and items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LPrintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BasicKeywords.LockKeyword;
        }
        /// <summary>
        /// Method selector, set once by the constructor: 0 for LPrint and 1 for ResTo.
        /// </summary>
        public int closureid = 0;
        public VbLockClosure(
            int cid,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the lock body chosen by closureid for an empty argument list. Otherwise it answers
        /// from exp, with the empty stream for CallXOperator, the symbol itself for any other
        /// symbol, and an exception for anything else.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null, newargs = null;
            switch (closureid) {
                case (1):

                    // The reference comparison with Compound.nil means only the nil compound
                    // itself counts as no arguments.
                    if (args == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        newargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The body runs with a frame from PairFrame.nil adjoined to the closure's
                        // environment.
                        result = ResToBody(
                                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                                            (object)
                                                        newargs.getHead()
                                        ),
                                    globals);
                    } else
                        newargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case (0):

                    if (args == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        newargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = LPrintBody(
                                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                                            (object)
                                                        newargs.getHead()
                                        ),
                                    globals);
                    } else
                        newargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }

            // Reached only when the switch rejected args, which happens when args is not the nil
            // compound.
            if (newargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == VbSymbolRegistry.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return result;

        }

        /// <summary>
        /// Rebinds this method to env and keeps the id.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
                        getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new VbLockClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Constructor for the lock statement, built on the VbLock symbol. match and MatchItems give
    /// the same handle and item bindings as in VbUnlockConstructor.
    /// </summary>
    [System.Serializable]
    public class VbLockConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new VbLockConstructor(env, globals));
        }

        /// <summary>
        /// Installs the lock methods, LPrint as id 0 and ResTo as id 1, only while env reports not
        /// initialized.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(VbSymbolRegistry.LPrint, new VbLockClosure(0, env, globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new VbLockClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Returns theEmptyStream for an empty list. Otherwise it returns a frame with Handle bound
        /// to the first element and Items bound to a segment of the rest.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                        match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame result =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // At least one element is needed for the handle. For (h), Handle is h and Items is an
            // empty segment.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                result = result.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.Handle, exp.car));
                exp = exp.cdr;
            } else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // Everything after the handle, possibly nil, goes to MatchItems.
            return MatchItems(exp, exp, result, env, globals);
        }
        /// <summary>
        /// Wraps the remaining list in one SegmentAtom bound to Items, so a lock with three items
        /// adds a single binding, not three.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItems(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.Items,
                                 new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Registers on VbLock with the shared RescueVbStatement type, and binds that name in e to
        /// this object.
        /// </summary>
        public VbLockConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,
                Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbolRegistry.VbLock) {
            env = e;
            globals = g;
            type = VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
        }
    }
    /// <summary>
    /// Methods of the width statement: id 0 returns the width keyword, and id 1 applies the arrow
    /// bound to VbWidthArrow to Handle and Items.
    /// </summary>
    [System.Serializable]
    public class VbWidthClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Unlike the lock, unlock and input bodies, Items is crossConsed onto Compound.nil here,
        /// not crossAppended. The segment is therefore passed through the crossCons path used for
        /// the single path values of the name statement, and the two forms should stay distinct
        /// when this is edited.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResToBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return
                        // the goal
                        env.lookupVariable(VbSymbolRegistry.VbWidthArrow).apply
                            (   // the body argument
                                env.lookupVariable(VbSymbolRegistry.Handle)
                                       .crossCons(   // other args
                                                  env.lookupVariable(VbSymbolRegistry.Items)
                                                         .crossCons(
                                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                       as Zenletia.Kablok.Runtime.evaluator.streams.Flowable,
                                       null, globals);// end apply
        }
        /// <summary>
        /// Returns the fixed width keyword regardless of the matched values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LPrintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BasicKeywords.WidthKeyword;
        }
        /// <summary>
        /// 0 selects LPrintBody and 1 selects ResToBody. Other values make apply return null.
        /// </summary>
        public int closureid = 0;
        public VbWidthClosure(
            int cid,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Same empty-argument dispatch and exp fallback as the other closures here.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null, newargs = null;
            switch (closureid) {
                case (1):

                    // Any argument at all rejects the call here; width's operands arrive through
                    // the Handle and Items bindings.
                    if (args == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        newargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ResToBody(
                                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                                            (object)
                                                        newargs.getHead()
                                        ),
                                    globals);
                    } else
                        newargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case (0):

                    if (args == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        newargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = LPrintBody(
                                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                                            (object)
                                                        newargs.getHead()
                                        ),
                                    globals);
                    } else
                        newargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }

            // A rejected call with CallXOperator as exp gives the empty stream, a symbol exp gives
            // back the symbol, and any other exp throws OutOfTheLanguageException.
            if (newargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == VbSymbolRegistry.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return result;

        }

        /// <summary>
        /// Copies the width method into env with the same closureid.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
                        getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new VbWidthClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Constructor for the width statement, built on the VbWidth symbol. It matches a handle plus a
    /// segment of remaining items, the same way as the lock and unlock constructors.
    /// </summary>
    [System.Serializable]
    public class VbWidthConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new VbWidthConstructor(env, globals));
        }

        /// <summary>
        /// Installs the width methods once per environment that is not yet initialized: id 0 as
        /// LPrint and id 1 as ResTo.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(VbSymbolRegistry.LPrint, new VbWidthClosure(0, env, globals));
                env.defineMethod(VbSymbolRegistry.ResTo, new VbWidthClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Returns a frame with Handle and Items on success, and theEmptyStream for an empty list.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                        match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame result =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // For (h 80), Handle is h and Items is a segment of (80). Extra elements are all kept
            // in the segment, so match does not limit the argument count.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                result = result.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.Handle, exp.car));
                exp = exp.cdr;
            } else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            return MatchItems(exp, exp, result, env, globals);
        }
        /// <summary>
        /// Always succeeds: it binds Items to a SegmentAtom over exp through Compound.nil and
        /// returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItems(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolRegistry.Items,
                                 new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Registers on VbWidth with type RescueVbStatement, and binds that name in e to this
        /// constructor.
        /// </summary>
        public VbWidthConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,
                Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbolRegistry.VbWidth) {
            env = e;
            globals = g;
            type = VbSymbolRegistry.RescueVbStatement;
            e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
        }
    }
    /// <summary>
    /// Methods of the input statement: id 0 returns the input keyword, and id 1 applies the arrow
    /// bound to VbInputArrow to Handle followed by the Items segment. The list is built as for lock
    /// and unlock.
    /// </summary>
    [System.Serializable]
    public class VbInputClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Items goes through crossAppend with Compound.nil, then Handle is crossConsed in front.
        /// Both are read from env, so an environment that resolves neither Handle nor Items has
        /// nothing for this body to pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResToBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return
                        // the goal
                        env.lookupVariable(VbSymbolRegistry.VbInputArrow).apply
                            (   // the body argument
                                env.lookupVariable(VbSymbolRegistry.Handle)
                                       .crossCons(   // other args
                                                  env.lookupVariable(VbSymbolRegistry.Items)
                                                         .crossAppend(
                                                                      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                       as Zenletia.Kablok.Runtime.evaluator.streams.Flowable,
                                       null, globals);// end apply
        }
        /// <summary>
        /// Returns the fixed input keyword without reading env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LPrintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BasicKeywords.InputKeyword;
        }
        /// <summary>
        /// 0 runs LPrintBody and 1 runs ResToBody.
        /// </summary>
        public int closureid = 0;
        public VbInputClosure(
            int cid,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Accepts only the nil compound as args and runs the selected body. Otherwise it resolves
        /// the call from exp as the other closures do.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null, newargs = null;
            switch (closureid) {
                case (1):

                    // Reference comparison with Compound.nil. Any non-nil args sends the call to
                    // the fallback.
                    if (args == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        newargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ResToBody(
                                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                                            (object)
                                                        newargs.getHead()
                                        ),
                                    globals);
                    } else
                        newargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case (0):

                    if (args == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        newargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = LPrintBody(
                                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                                            (object)
                                                        newargs.getHead()
                                        ),
                                    globals);
                    } else
                        newargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }

            // Reached only when args was rejected. CallXOperator yields the empty stream, another
            // symbol yields itself, and any other exp throws.
            if (newargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == VbSymbolRegistry.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // For an id other than 0 or 1, both locals stay null and null is returned.
            return result;

        }

        /// <summary>
        /// Rebinds the input method to env, keeps closureid and drops globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
                        getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new VbInputClosure(closureid, env, null);
        }
    }
}

/*
 * Three lock type constructors are defined, each paired with a closure class that serves four
 * instance methods: a string getter, a type setter, a type getter and a conversion that calls a
 * lock value looked up by name. Each constructor binds itself to VbFileLock in the environment it
 * is given. On execbody it installs its four closures while the environment is not yet
 * initialized, then redefines TypeKeyword as the result of calling the AmpInteger variable with no
 * arguments. A closure picks its body by closureid, matches the argument list into a frame, and
 * runs the body in its own environment extended by that frame. When the match fails, it falls back
 * on the caller's exp. The three pairs differ only in the base symbol and in which lock variable
 * ToRes calls.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
    /// <summary>
    /// A type constructor built on AmpLockReadWrite, whose instance methods dispatch through
    /// ReadDefinitionsClosure; ToRes yields the ColonVbLockReadWrite value.
    /// </summary>
    [System.Serializable]
    public class ReadDefinitions : TypeConstructor {
        /// <summary>
        /// Builds a constructor over env and binds it to functor; the constructor also binds itself
        /// to VbFileLock in the same env, so one object is reachable under both names.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new ReadDefinitions(env, globals));
        }
        /// <summary>
        /// The closure ids here must agree with the cases in ReadDefinitionsClosure.apply: 0
        /// GetStr, 1 SetType, 2 GetTypeSymbol, 3 ToRes.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod((VbSymbols.GetStr), new ReadDefinitionsClosure(0, env, globals));
                env.defineMethod(VbSymbols.SetType, new ReadDefinitionsClosure(1, env, globals));
                env.defineMethod(VbSymbols.GetTypeSymbol, new ReadDefinitionsClosure(2, env, globals));
                env.defineMethod(VbSymbols.ToRes, new ReadDefinitionsClosure(3, env, globals));
            }
            // This runs outside the guard, so every execbody call redefines TypeKeyword to a fresh
            // AmpInteger result, even on an initialized env where SetType may have stored another
            // type.
            env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpInteger).apply(Compound.nil, null, globals));
        }
        /// <summary>
        /// Only an empty argument list matches: nil gives an empty frame with no bindings, and
        /// anything else gives theEmptyStream as the no-match result.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil) {
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The base gets AmpLockReadWrite, while type is VbFileLock for all three constructors
        /// here, so they share one type symbol and differ by base name.
        /// </summary>
        public ReadDefinitions(Environment e, Globals g)
                : base(VbSymbols.AmpLockReadWrite) {
            this.env = e;
            this.globals = g;
            type = (VbSymbols.VbFileLock);
            // The binding happens at construction, before any execbody call, so VbFileLock in e
            // finds this instance as soon as it is built.
            e.defineVariable((VbSymbols.VbFileLock), this);
        }
    }
    [System.Serializable]
    public class ReadDefinitionsClosure : ClosureAtom {
        /// <summary>
        /// Calls whatever ColonVbLockReadWrite holds in env at call time, with no arguments and a
        /// null exp.
        /// </summary>
        public Flowable ToResBody(Environment env, Globals globals) {
            return env.lookupVariable(VbSymbols.ColonVbLockReadWrite).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Reads TypeKeyword through the closure env, so it returns what execbody or the last
        /// SetType stored there.
        /// </summary>
        public Flowable GetTypeSymbolBody(Environment env, Globals globals) {
            return env.lookupVariable(VbSymbols.TypeKeyword);
        }
        /// <summary>
        /// Matches exactly one argument. (x) binds NewType to x; () fails because exp is nil, and
        /// (x y) fails because cdr is not nil; both failures return theEmptyStream.
        /// </summary>
        public Flowable SetTypeMatch(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                frame = frame.addBinding(new Binding(VbSymbols.NewType, exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable SetTypeBody(Environment env, Globals globals) {
            // NewType comes from the frame the match added and is written into TypeKeyword; the
            // value setVariable returns is what apply returns.
            return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
        }
        public Flowable GetStrBody(Environment env, Globals globals) {
            // Ignores state and input and returns the shared EmptyString atom.
            return VbKeywordAtoms.EmptyString;
        }
        /// <summary>
        /// Chooses the body apply runs; the constructor sets it and getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        public ReadDefinitionsClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }
        /// <summary>
        /// tmpframe holds the match result: a frame on success, theEmptyStream on failure. Ids 0, 2
        /// and 3 accept only an empty args list, and id 1 defers to SetTypeMatch. An id outside 0
        /// to 3 leaves both locals null, so apply returns null. Example: SetType with (x) binds
        /// NewType to x, and the body sets TypeKeyword to x.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable tmpframe = null;
            switch (closureid) {
                case 3:
                    if (args == Compound.nil) {
                        tmpframe = PairFrame.nil;
                        // The body runs in the closure env adjoined with the head of the match
                        // result; every case uses this same step.
                        res = ToResBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    } else {
                        tmpframe = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil) {
                        tmpframe = PairFrame.nil;
                        res = GetTypeSymbolBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    } else {
                        tmpframe = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    // Only this case can succeed with a non-empty args list, because SetTypeMatch
                    // needs exactly one element.
                    tmpframe = SetTypeMatch(args, env, globals);
                    if (tmpframe != KStream.theEmptyStream) {
                        res = SetTypeBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    }
                    break;
                case 0:
                    if (args == Compound.nil) {
                        tmpframe = PairFrame.nil;
                        res = GetStrBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    } else {
                        tmpframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // On a failed match, a Callxoperator exp yields theEmptyStream and any other symbol is
            // returned as is. Any other exp, including null, raises OutOfTheLanguageException.
            if (tmpframe == KStream.theEmptyStream) {
                if (exp == VbSymbols.Callxoperator) {
                    res = KStream.theEmptyStream;
                } else {
                    if (exp is SymbolAtom) {
                        res = exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Rebinds the same id to a new env; globals is passed as null, and the constructor does
        /// not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ReadDefinitionsClosure(closureid, env, null);
        }
    }
    [System.Serializable]
    public class PortDefinitionsClosure : ClosureAtom {
        public Flowable ToResBody(Environment env, Globals globals) {
            // The result depends on what ColonVbLockShared holds in env when this runs.
            return env.lookupVariable(VbSymbols.ColonVbLockShared).apply(Compound.nil, null, globals);
        }
        public Flowable GetTypeSymbolBody(Environment env, Globals globals) {
            return env.lookupVariable(VbSymbols.TypeKeyword);
        }
        public Flowable SetTypeMatch(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // Same one-argument rule: only a list with a single element binds NewType.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                frame = frame.addBinding(new Binding(VbSymbols.NewType, exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable SetTypeBody(Environment env, Globals globals) {
            return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
        }
        public Flowable GetStrBody(Environment env, Globals globals) {
            return VbKeywordAtoms.EmptyString;
        }
        public int closureid = 0;
        public PortDefinitionsClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }
        /// <summary>
        /// The dispatch and the failure fallback are the same as in ReadDefinitionsClosure.apply;
        /// an unknown closureid returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable tmpframe = null;
            switch (closureid) {
                case 3:
                    if (args == Compound.nil) {
                        tmpframe = PairFrame.nil;
                        res = ToResBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    } else {
                        tmpframe = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil) {
                        tmpframe = PairFrame.nil;
                        res = GetTypeSymbolBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    } else {
                        tmpframe = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    tmpframe = SetTypeMatch(args, env, globals);
                    if (tmpframe != KStream.theEmptyStream) {
                        res = SetTypeBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    }
                    break;
                case 0:
                    if (args == Compound.nil) {
                        tmpframe = PairFrame.nil;
                        res = GetStrBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    } else {
                        tmpframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // A failed match returns theEmptyStream for Callxoperator and the symbol itself for
            // other symbols; anything else throws.
            if (tmpframe == KStream.theEmptyStream) {
                if (exp == VbSymbols.Callxoperator) {
                    res = KStream.theEmptyStream;
                } else {
                    if (exp is SymbolAtom) {
                        res = exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        public override ClosureAtom getcopy(Environment env) {
            // The copy keeps closureid but takes the new env, so its bodies read and set
            // TypeKeyword there.
            return new PortDefinitionsClosure(closureid, env, null);
        }
    }
    [System.Serializable]
    public class PortDefinitions : TypeConstructor {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new PortDefinitions(env, globals));
        }
        /// <summary>
        /// Ids must agree with the cases in PortDefinitionsClosure.apply; the methods are installed
        /// only while env is not initialized.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod((VbSymbols.GetStr), new PortDefinitionsClosure(0, env, globals));
                env.defineMethod(VbSymbols.SetType, new PortDefinitionsClosure(1, env, globals));
                env.defineMethod(VbSymbols.GetTypeSymbol, new PortDefinitionsClosure(2, env, globals));
                env.defineMethod(VbSymbols.ToRes, new PortDefinitionsClosure(3, env, globals));
            }
            // This is redone on every execbody call and resets TypeKeyword to the AmpInteger
            // result.
            env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpInteger).apply(Compound.nil, null, globals));
        }
        /// <summary>
        /// Accepts only an empty argument list; any argument yields theEmptyStream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil) {
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public PortDefinitions(Environment e, Globals g)
                : base(VbSymbols.AmpLockShared) {
            this.env = e;
            this.globals = g;
            type = (VbSymbols.VbFileLock);
            // The same VbFileLock name as the other constructors is defined in e, pointing at this
            // instance.
            e.defineVariable((VbSymbols.VbFileLock), this);
        }
    }
    [System.Serializable]
    public class WriteDefinitions : TypeConstructor {
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new WriteDefinitions(env, globals));
        }
        /// <summary>
        /// The ids 0 to 3 map to GetStr, SetType, GetTypeSymbol and ToRes, as in
        /// WriteDefinitionsClosure.apply.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod((VbSymbols.GetStr), new WriteDefinitionsClosure(0, env, globals));
                env.defineMethod(VbSymbols.SetType, new WriteDefinitionsClosure(1, env, globals));
                env.defineMethod(VbSymbols.GetTypeSymbol, new WriteDefinitionsClosure(2, env, globals));
                env.defineMethod(VbSymbols.ToRes, new WriteDefinitionsClosure(3, env, globals));
            }
            // This runs on every call, so a type set earlier through SetType is replaced by the
            // AmpInteger result.
            env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpInteger).apply(Compound.nil, null, globals));
        }
        /// <summary>
        /// Nil args give an empty frame; any other list gives theEmptyStream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil) {
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public WriteDefinitions(Environment e, Globals g)
                : base(VbSymbols.AmpLockRead) {
            this.env = e;
            this.globals = g;
            type = (VbSymbols.VbFileLock);
            // This binds VbFileLock in e to this instance during construction.
            e.defineVariable((VbSymbols.VbFileLock), this);
        }
    }
    [System.Serializable]
    public class WriteDefinitionsClosure : ClosureAtom {
        public Flowable ToResBody(Environment env, Globals globals) {
            // Calls whatever ColonVbLockRead holds in env, with no arguments and a null exp.
            return env.lookupVariable(VbSymbols.ColonVbLockRead).apply(Compound.nil, null, globals);
        }
        public Flowable GetTypeSymbolBody(Environment env, Globals globals) {
            return env.lookupVariable(VbSymbols.TypeKeyword);
        }
        public Flowable SetTypeMatch(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // A nil exp or a list longer than one element fails; a single element becomes NewType.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                frame = frame.addBinding(new Binding(VbSymbols.NewType, exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable SetTypeBody(Environment env, Globals globals) {
            return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
        }
        public Flowable GetStrBody(Environment env, Globals globals) {
            return VbKeywordAtoms.EmptyString;
        }
        public int closureid = 0;
        public WriteDefinitionsClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }
        /// <summary>
        /// Ids 0, 2 and 3 need empty args, and id 1 needs one argument; a failed match falls
        /// through to the exp checks below.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable tmpframe = null;
            switch (closureid) {
                case 3:
                    if (args == Compound.nil) {
                        tmpframe = PairFrame.nil;
                        res = ToResBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    } else {
                        tmpframe = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil) {
                        tmpframe = PairFrame.nil;
                        res = GetTypeSymbolBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    } else {
                        tmpframe = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    tmpframe = SetTypeMatch(args, env, globals);
                    if (tmpframe != KStream.theEmptyStream) {
                        res = SetTypeBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    }
                    break;
                case 0:
                    if (args == Compound.nil) {
                        tmpframe = PairFrame.nil;
                        res = GetStrBody(env.adjoin((Frame)tmpframe.getHead()), globals);
                    } else {
                        tmpframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // On failure, Callxoperator gives theEmptyStream, another symbol is returned
            // unchanged, and any other exp throws OutOfTheLanguageException.
            if (tmpframe == KStream.theEmptyStream) {
                if (exp == VbSymbols.Callxoperator) {
                    res = KStream.theEmptyStream;
                } else {
                    if (exp is SymbolAtom) {
                        res = exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// The new closure keeps closureid and runs its bodies in the given env.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new WriteDefinitionsClosure(closureid, env, null);
        }
    }
}

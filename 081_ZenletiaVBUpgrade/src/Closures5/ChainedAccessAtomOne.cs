namespace Zenletia.VBUpgrade.Closures5 {
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    /// <summary>
    /// The three classes in this file share one shape and differ only in the cache slots and
    /// integer atoms they use. This class uses Integer147Atom down to Integer144Atom,
    /// ChainedAccessAtomTwo uses Integer143Atom down to Integer140Atom, and ChainedAccessAtomThree
    /// uses Integer139Atom down to Integer136Atom. In each class, closureid picks the body: 3 runs
    /// ApplyLeftPair, 2 ApplyRightPair, 1 ApplyHeadCell and 0 ApplyTailCell. A serialized instance
    /// carries closureid and its base state; the AtomConstants caches are static and are not part
    /// of it.
    /// </summary>
    [Serializable()]
    public class ChainedAccessAtomOne : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Calls whatever is bound to ProcedureVariable in env with the two-element list
        /// (EmptyStringAtom, Integer147Atom) and null as exp. The slot is null until the first
        /// call, and that triggers the build. After that, every call from any instance passes the
        /// same Compound, so a change the procedure makes to it is seen by all later calls.
        /// </summary>
        public Flowable ApplyLeftPair(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot14987 != null) callArgs = AtomConstants.CompoundSlot14987; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer147Atom, Compound.nil));
                AtomConstants.CompoundSlot14987 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        /// <summary>
        /// Same pattern with Integer146Atom, cached in CompoundSlot4980. Each method owns its slot,
        /// and reading another method's slot would hand the procedure that method's integer
        /// instead.
        /// </summary>
        public Flowable ApplyRightPair(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot4980 != null) callArgs = AtomConstants.CompoundSlot4980; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer146Atom, Compound.nil));
                AtomConstants.CompoundSlot4980 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        public Flowable ApplyHeadCell(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot14975 != null) callArgs = AtomConstants.CompoundSlot14975; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer145Atom, Compound.nil));
                AtomConstants.CompoundSlot14975 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        public Flowable ApplyTailCell(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot4970 != null) callArgs = AtomConstants.CompoundSlot4970; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer144Atom, Compound.nil));
                AtomConstants.CompoundSlot4970 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored, and getcopy passes null for it. env goes to the base
        /// ClosureAtom and is the environment that apply later extends with adjoin.
        /// </summary>
        public ChainedAccessAtomOne(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Every case accepts only an empty argument list, compared by reference against
        /// Compound.nil rather than by content. A closureid outside 0 to 3 matches no case: frame
        /// stays null, null is not the empty stream, and so apply returns null without calling the
        /// procedure.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frame = null;
            bool notMatched;
            switch (closureid) {
                case 3:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        // There are no parameters to bind, so the environment is extended with the
                        // head of PairFrame.nil rather than a frame built from args.
                        frame = PairFrame.nil;
                        result = ApplyLeftPair(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        // The empty stream marks a failed match, and only the test after the
                        // switch reads it.
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        frame = PairFrame.nil;
                        result = ApplyRightPair(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        frame = PairFrame.nil;
                        result = ApplyHeadCell(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        frame = PairFrame.nil;
                        result = ApplyTailCell(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        frame = KStream.theEmptyStream;
                    }
                    break;
            }
            // frame equals the empty stream only when args was not empty. In that case exp decides
            // the result. NilSymbol gives the empty stream, any other SymbolAtom is returned as it
            // is, and anything else throws OutOfTheLanguageException. Nil is tested first, so it
            // is never returned as itself. A caller that passes null as exp together with a
            // non-empty list, as the Apply methods here pass null, reaches the throw with null.
            notMatched = !(frame == KStream.theEmptyStream);
            if (!notMatched) {
                notMatched = !(exp == SymbolTable4.NilSymbol);
                if (!notMatched) {
                    result = KStream.theEmptyStream;
                } else {
                    notMatched = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!notMatched) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid but binds the given env and passes null for globals, which the
        /// constructor ignores. The cache slots are static, so the copy shares them with the
        /// original.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env) {
            return new ChainedAccessAtomOne(closureid, env, null);
        }
    }
    [Serializable()]
    public class ChainedAccessAtomTwo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Same pattern as ChainedAccessAtomOne, here with Integer143Atom cached in
        /// CompoundSlot14965. Ids 3 down to 0 pass Integer143Atom down to Integer140Atom.
        /// </summary>
        public Flowable ApplyLeftPair(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot14965 != null) callArgs = AtomConstants.CompoundSlot14965; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer143Atom, Compound.nil));
                AtomConstants.CompoundSlot14965 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        public Flowable ApplyRightPair(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot4958 != null) callArgs = AtomConstants.CompoundSlot4958; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer142Atom, Compound.nil));
                AtomConstants.CompoundSlot4958 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        public Flowable ApplyHeadCell(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot14953 != null) callArgs = AtomConstants.CompoundSlot14953; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer141Atom, Compound.nil));
                AtomConstants.CompoundSlot14953 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        public Flowable ApplyTailCell(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot4948 != null) callArgs = AtomConstants.CompoundSlot4948; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer140Atom, Compound.nil));
                AtomConstants.CompoundSlot4948 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        public int closureid = 0;
        public ChainedAccessAtomTwo(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frame = null;
            bool notMatched;
            switch (closureid) {
                case 3:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        frame = PairFrame.nil;
                        result = ApplyLeftPair(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        frame = PairFrame.nil;
                        result = ApplyRightPair(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        frame = PairFrame.nil;
                        result = ApplyHeadCell(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        frame = PairFrame.nil;
                        result = ApplyTailCell(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        frame = KStream.theEmptyStream;
                    }
                    break;
            }
            notMatched = !(frame == KStream.theEmptyStream);
            if (!notMatched) {
                notMatched = !(exp == SymbolTable4.NilSymbol);
                if (!notMatched) {
                    result = KStream.theEmptyStream;
                } else {
                    notMatched = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!notMatched) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env) {
            return new ChainedAccessAtomTwo(closureid, env, null);
        }
    }
    [Serializable()]
    public class ChainedAccessAtomThree : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Same pattern again, with Integer139Atom cached in CompoundSlot14943. Ids 3 down to 0
        /// pass Integer139Atom down to Integer136Atom.
        /// </summary>
        public Flowable ApplyLeftPair(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot14943 != null) callArgs = AtomConstants.CompoundSlot14943; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer139Atom, Compound.nil));
                AtomConstants.CompoundSlot14943 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        public Flowable ApplyRightPair(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot4936 != null) callArgs = AtomConstants.CompoundSlot4936; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer138Atom, Compound.nil));
                AtomConstants.CompoundSlot4936 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        public Flowable ApplyHeadCell(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot14931 != null) callArgs = AtomConstants.CompoundSlot14931; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer137Atom, Compound.nil));
                AtomConstants.CompoundSlot14931 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        public Flowable ApplyTailCell(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound callArgs;
            if (AtomConstants.CompoundSlot4926 != null) callArgs = AtomConstants.CompoundSlot4926; else {
                callArgs = new Compound((Sexp)AtomConstants.EmptyStringAtom, new Compound((Sexp)AtomConstants.Integer136Atom, Compound.nil));
                AtomConstants.CompoundSlot4926 = callArgs;
            }
            return procedure.apply(callArgs, null, globals);
        }
        public int closureid = 0;
        public ChainedAccessAtomThree(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frame = null;
            bool notMatched;
            switch (closureid) {
                case 3:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        frame = PairFrame.nil;
                        result = ApplyLeftPair(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        frame = PairFrame.nil;
                        result = ApplyRightPair(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        frame = PairFrame.nil;
                        result = ApplyHeadCell(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    notMatched = !(args == Compound.nil);
                    if (!notMatched) {
                        frame = PairFrame.nil;
                        result = ApplyTailCell(env.adjoin((Frame)frame.getHead()), globals);
                    } else {
                        frame = KStream.theEmptyStream;
                    }
                    break;
            }
            notMatched = !(frame == KStream.theEmptyStream);
            if (!notMatched) {
                notMatched = !(exp == SymbolTable4.NilSymbol);
                if (!notMatched) {
                    result = KStream.theEmptyStream;
                } else {
                    notMatched = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!notMatched) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env) {
            return new ChainedAccessAtomThree(closureid, env, null);
        }
    }
}

/*
 * ChainClosureA and ChainClosureB each pick one of four zero-argument bodies by their closureid
 * and run it when applied to an empty argument list. Each body looks up
 * SymbolTable4.ProcedureVariable in an environment built from the captured one. It then applies
 * that procedure to a two-element list: EmptyStringAtom followed by an integer atom that depends
 * on the class and the id. These lists are built on first use and cached in static AtomConstants
 * slots, so every instance shares them. A non-empty argument list skips the body and takes a
 * fallback path driven by the exp parameter.
 */
namespace Zenletia.VBUpgrade.Closures5
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Ids 0, 1, 2 and 3 call the procedure with Integer252Atom, Integer253Atom, Integer254Atom and
    /// Integer255Atom respectively.
    /// </summary>
    [Serializable]
    public class ChainClosureA : ClosureAtom
    {
        /// <summary>
        /// cid selects the body apply will run. env is handed to ClosureAtom, and globals is not
        /// stored.
        /// </summary>
        public ChainClosureA(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the body chosen by closureid when args is empty, returning whatever the looked-up
        /// procedure returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Despite its name, this holds the body's result unless the mismatch path replaces it
            // with the empty stream.
            Flowable theEmptyStream = null;
            // Used only as a flag: it is set to KStream.theEmptyStream when arguments were
            // supplied, and the check after the switch reads it.
            Flowable flowable2 = null;
            switch (this.closureid)
            {
                // The cases differ only in which EvaluateArgument method runs.
                case 3:
                    // This is a reference comparison with the shared Compound.nil instance. Only
                    // an empty argument list runs the body, and any argument at all counts as a
                    // mismatch.
                    if (args == Compound.nil)
                    {
                        PairFrame flowable4 = PairFrame.nil;
                        // The body runs in the environment returned by adjoining the head of
                        // PairFrame.nil to the captured env. The caller's environment is not used.
                        theEmptyStream = this.EvaluateArgument3(this.env.adjoin(flowable4.getHead()), globals);
                    }
                    else
                    {
                        // Marks the arity mismatch, and the body is not run.
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                case 2:
                    if (args == Compound.nil)
                    {
                        PairFrame flowable4 = PairFrame.nil;
                        theEmptyStream = this.EvaluateArgument2(this.env.adjoin(flowable4.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                case 1:
                    if (args == Compound.nil)
                    {
                        PairFrame flowable4 = PairFrame.nil;
                        theEmptyStream = this.EvaluateArgument1(this.env.adjoin(flowable4.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                case 0:
                    if (args == Compound.nil)
                    {
                        PairFrame flowable4 = PairFrame.nil;
                        theEmptyStream = this.EvaluateArgument0(this.env.adjoin(flowable4.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                // An id outside 0 to 3 leaves both locals null, so apply returns null without
                // looking at exp.
                default:
                    break;
            }
            if (flowable2 == KStream.theEmptyStream)
            {
                // On a mismatch, a NilSymbol exp yields the empty stream, any other SymbolAtom is
                // returned as is, and anything else throws OutOfTheLanguageException.
                if (exp == SymbolTable4.NilSymbol)
                {
                    theEmptyStream = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        return exp;
                    }
                    throw new OutOfTheLanguageException(exp);
                }
            }
            // This is the body's result, or the empty stream from the mismatch path, or null when
            // the id matched no case.
            return theEmptyStream;
        }

        /// <summary>
        /// Rebinds the same body to a new environment. Passing null for globals is harmless because
        /// the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ChainClosureA(this.closureid, env, null);
        }

        /// <summary>
        /// Calls the procedure bound to ProcedureVariable in env with the list (EmptyStringAtom
        /// Integer252Atom), passing null as its exp.
        /// </summary>
        public Flowable EvaluateArgument0(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            // The argument list lives in a static slot shared by all instances, so it is built
            // when the slot is null and reused on every later call.
            Compound cdr = AtomConstants.CompoundSlot5564;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer252Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot5564 = cdr;
            }
            // The procedure's result becomes apply's result unchanged.
            return x.apply(cdr, null, globals);
        }

        /// <summary>
        /// Follows the same pattern as EvaluateArgument0, with Integer254Atom and its own slot. The
        /// methods are declared out of numeric order, but apply matches them by the number in the
        /// name.
        /// </summary>
        public Flowable EvaluateArgument2(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound cdr = AtomConstants.CompoundSlot5574;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer254Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot5574 = cdr;
            }
            return x.apply(cdr, null, globals);
        }

        public Flowable EvaluateArgument1(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound cdr = AtomConstants.CompoundSlot15569;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer253Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot15569 = cdr;
            }
            return x.apply(cdr, null, globals);
        }

        public Flowable EvaluateArgument3(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound cdr = AtomConstants.CompoundSlot15581;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer255Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot15581 = cdr;
            }
            return x.apply(cdr, null, globals);
        }

        /// <summary>
        /// Set at construction and carried over by getcopy. Because the field is public and
        /// mutable, changing it later changes which body apply runs.
        /// </summary>
        public int closureid;
    }

    /// <summary>
    /// Dispatch is identical to ChainClosureA; only the integer atoms and cache slots differ. Ids 0
    /// to 3 map to Integer248Atom through Integer251Atom.
    /// </summary>
    [Serializable]
    public class ChainClosureB : ClosureAtom
    {
        public ChainClosureB(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// For example, closureid 1 applied to Compound.nil runs EvaluateArgument1, which calls the
        /// procedure with (EmptyStringAtom Integer249Atom). Applied to a non-empty list with exp
        /// NilSymbol, it returns the empty stream instead.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable theEmptyStream = null;
            Flowable flowable2 = null;
            switch (this.closureid)
            {
                case 3:
                    if (args == Compound.nil)
                    {
                        PairFrame flowable4 = PairFrame.nil;
                        theEmptyStream = this.EvaluateArgument3(this.env.adjoin(flowable4.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                case 2:
                    if (args == Compound.nil)
                    {
                        PairFrame flowable4 = PairFrame.nil;
                        theEmptyStream = this.EvaluateArgument2(this.env.adjoin(flowable4.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                case 1:
                    if (args == Compound.nil)
                    {
                        PairFrame flowable4 = PairFrame.nil;
                        theEmptyStream = this.EvaluateArgument1(this.env.adjoin(flowable4.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                case 0:
                    if (args == Compound.nil)
                    {
                        PairFrame flowable4 = PairFrame.nil;
                        theEmptyStream = this.EvaluateArgument0(this.env.adjoin(flowable4.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                default:
                    break;
            }
            if (flowable2 == KStream.theEmptyStream)
            {
                if (exp == SymbolTable4.NilSymbol)
                {
                    theEmptyStream = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        return exp;
                    }
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return theEmptyStream;
        }

        /// <summary>
        /// Works like ChainClosureA.getcopy: the id is kept, the environment is replaced and
        /// globals is dropped.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ChainClosureB(this.closureid, env, null);
        }

        public Flowable EvaluateArgument1(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            // Slot names do not follow the id order, so each body's slot must be found here rather
            // than guessed from its number.
            Compound cdr = AtomConstants.CompoundSlot15547;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer249Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot15547 = cdr;
            }
            return x.apply(cdr, null, globals);
        }

        public Flowable EvaluateArgument2(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound cdr = AtomConstants.CompoundSlot5552;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer250Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot5552 = cdr;
            }
            return x.apply(cdr, null, globals);
        }

        public Flowable EvaluateArgument0(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound cdr = AtomConstants.CompoundSlot5542;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer248Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot5542 = cdr;
            }
            return x.apply(cdr, null, globals);
        }

        /// <summary>
        /// Calls the procedure with (EmptyStringAtom Integer251Atom) and caches that list in
        /// CompoundSlot15559.
        /// </summary>
        public Flowable EvaluateArgument3(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound cdr = AtomConstants.CompoundSlot15559;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer251Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot15559 = cdr;
            }
            return x.apply(cdr, null, globals);
        }

        /// <summary>
        /// Read only by apply's switch and by getcopy.
        /// </summary>
        public int closureid;
    }
}

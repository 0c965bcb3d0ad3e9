/*
 * Implements three families of interpreter closures, and each instance picks one of four fixed
 * calls by the integer closureid it carries. When such a closure is applied with the empty
 * argument list, apply extends its captured environment with the head of PairFrame.nil and runs
 * the chosen Invoke method. That method looks up the procedure bound to
 * SymbolTable4.ProcedureVariable and applies it to a two-element list of EmptyStringAtom and one
 * integer atom. Each operand list is built once and kept in a static AtomConstants slot, so all
 * instances share it. Any other argument list falls back to a result decided by the exp argument.
 */
namespace Zenletia.VBUpgrade.Closures5
{
    using Zenletia.VBUpgrade;
    using System;

    /// <summary>
    /// Closure whose closureid 3, 2, 1 or 0 routes apply to InvokeOnFirstPairA, B, C or D, which
    /// use Integer327Atom, Integer326Atom, Integer325Atom and Integer324Atom respectively.
    /// </summary>
    [Serializable()]
    public class FirstClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Reached from apply for closureid 3, with an environment that already holds the adjoined
        /// frame; the procedure's result is returned to apply unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnFirstPairA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            // Resolved through the env parameter, which is the adjoined environment from apply,
            // not the instance's captured env; unlike the operand list, this lookup repeats on
            // every call.
            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            // The operand list is memoized in a static slot: the first call builds it, and later
            // calls from any FirstClosureAtom instance reuse the same object.
            if(AtomConstants.CompoundSlot15977 != null)
            {
                operandList = AtomConstants.CompoundSlot15977;
            }
            else
            {
                // Builds the list (EmptyStringAtom Integer327Atom) from two nested Compound cells
                // ending in Compound.nil, so the string atom is the first argument and the integer
                // the second.
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer327Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                // Storing the list here makes the null check above skip construction next time;
                // the same object is handed to every later call, so any change a callee made to it
                // would be seen by those calls too.
                AtomConstants.CompoundSlot15977 = operandList;
            }
            // exp is passed as null, so the callee gets no fallback expression.
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// Same steps as InvokeOnFirstPairA, used for closureid 2, with its own slot
        /// CompoundSlot5970 and Integer326Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnFirstPairB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            // Each Invoke method has a separate slot; if two methods shared one, whichever ran
            // first would hand its integer atom to the other.
            if(AtomConstants.CompoundSlot5970 != null)
            {
                operandList = AtomConstants.CompoundSlot5970;
            }
            else
            {
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer326Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot5970 = operandList;
            }
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// Variant for closureid 1: list (EmptyStringAtom Integer325Atom), cached in
        /// CompoundSlot15965.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnFirstPairC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            if(AtomConstants.CompoundSlot15965 != null)
            {
                operandList = AtomConstants.CompoundSlot15965;
            }
            else
            {
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer325Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot15965 = operandList;
            }
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// Variant for closureid 0: list (EmptyStringAtom Integer324Atom), cached in
        /// CompoundSlot5960.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnFirstPairD(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            if(AtomConstants.CompoundSlot5960 != null)
            {
                operandList = AtomConstants.CompoundSlot5960;
            }
            else
            {
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer324Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot5960 = operandList;
            }
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// Selects which of the four Invoke methods apply runs; only 0 to 3 match a case, and
        /// getcopy carries the value into each copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The captured environment goes to the base ClosureAtom, whose env member apply later
        /// extends; globals is accepted but not stored, which is why getcopy can pass null.
        /// </summary>
        public FirstClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// With Compound.nil as args and closureid 0 to 3, returns whatever the chosen Invoke call
        /// returns. With any other args, returns theEmptyStream when exp is SymbolTable4.NilSymbol,
        /// returns exp itself when it is another SymbolAtom, and throws OutOfTheLanguageException
        /// otherwise. An unmatched closureid leaves output null, which is not theEmptyStream, so
        /// null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnVal;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output;
            returnVal = null;
            output = null;
            // Example: an instance built with cid 2 and applied to Compound.nil sets output to
            // PairFrame.nil and returns InvokeOnFirstPairB's result, i.e. the procedure applied to
            // (EmptyStringAtom Integer326Atom).
            switch(closureid)
            {
                case 3:
                    // The test is reference equality with the Compound.nil object, so only that
                    // exact object counts as no arguments; any other Compound takes the fallback
                    // branch.
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        // theEmptyStream in output is a marker read after the switch to choose the
                        // fallback result; returnVal stays null here.
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // PairFrame.nil supplies the frame to adjoin, and because it is not
                        // theEmptyStream, the check after the switch keeps the Invoke result.
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The head of PairFrame.nil is cast to Frame and adjoined to the captured
                        // env, and the resulting environment is what the Invoke method searches;
                        // the cast throws InvalidCastException if that head is not a Frame.
                        returnVal = InvokeOnFirstPairA(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
                case 2:
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnVal = InvokeOnFirstPairB(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
                // closureid 1 follows the same pattern as case 3, routed to InvokeOnFirstPairC.
                case 1:
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnVal = InvokeOnFirstPairC(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
                case 0:
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnVal = InvokeOnFirstPairD(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
            }

            // The empty then-branch keeps returnVal as the switch left it: the Invoke result, or
            // null for an unmatched closureid.
            if(!(output == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            { }
            else
            {
                // Fallback when args was not Compound.nil; exp is compared by reference with
                // SymbolTable4.NilSymbol first.
                if(!(exp == SymbolTable4.NilSymbol))
                {
                    // Any exp that fails this is-test, null included, is thrown back as
                    // OutOfTheLanguageException carrying exp.
                    if(!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                    else
                    {
                        // The symbol itself becomes the result, so the caller gets back the
                        // expression it passed.
                        returnVal = exp;
                    }
                }
                else
                {
                    // NilSymbol as exp yields theEmptyStream, the same object used above as the
                    // fallback marker.
                    returnVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            // Null is possible here only when closureid is outside 0 to 3 or when an Invoke call
            // itself returned null.
            return returnVal;
        } //apply

        /// <summary>
        /// The copy binds the same closureid to a different environment; globals is passed as null
        /// because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new FirstClosureAtom(closureid, env, null);
        } //getcopy
    }

    /// <summary>
    /// Same dispatch as FirstClosureAtom, but bound to Integer323Atom down to Integer320Atom:
    /// closureid 3 uses 323, 2 uses 322, 1 uses 321 and 0 uses 320, each through its own static
    /// slot.
    /// </summary>
    [Serializable()]
    public class SecondClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Run from apply for closureid 3 once the environment holds the adjoined frame; returns
        /// the looked-up procedure's result for (EmptyStringAtom Integer323Atom).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnSecondPairA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            // If the looked-up value is null, the apply call below throws NullReferenceException.
            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            // Null means no call has stored this list yet; once it is stored, this method never
            // rebuilds it.
            if(AtomConstants.CompoundSlot15955 != null)
            {
                operandList = AtomConstants.CompoundSlot15955;
            }
            else
            {
                // The first cell holds EmptyStringAtom, and its tail holds Integer323Atom and ends
                // in Compound.nil, giving a two-element list.
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer323Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot15955 = operandList;
            }
            // The procedure receives null as its exp, and its result becomes this closure's result
            // unchanged.
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// closureid 2 variant: list (EmptyStringAtom Integer322Atom) kept in CompoundSlot5948.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnSecondPairB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            if(AtomConstants.CompoundSlot5948 != null)
            {
                operandList = AtomConstants.CompoundSlot5948;
            }
            else
            {
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer322Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot5948 = operandList;
            }
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// closureid 1 variant: list (EmptyStringAtom Integer321Atom) kept in CompoundSlot15943.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnSecondPairC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            if(AtomConstants.CompoundSlot15943 != null)
            {
                operandList = AtomConstants.CompoundSlot15943;
            }
            else
            {
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer321Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot15943 = operandList;
            }
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// closureid 0 variant: list (EmptyStringAtom Integer320Atom) kept in CompoundSlot5938.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnSecondPairD(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            if(AtomConstants.CompoundSlot5938 != null)
            {
                operandList = AtomConstants.CompoundSlot5938;
            }
            else
            {
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer320Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot5938 = operandList;
            }
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// Fixed per instance; apply reads it on every call and getcopy copies it.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Passes env to the base type for later use by apply; globals is not kept.
        /// </summary>
        public SecondClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Example: with closureid 1 and args Compound.nil, returns InvokeOnSecondPairC's result;
        /// with non-nil args and exp a SymbolAtom other than NilSymbol, returns that exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnVal;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output;
            returnVal = null;
            output = null;
            // A closureid without a case here makes apply return null, so each id in use needs a
            // case, an Invoke method and a slot.
            switch(closureid)
            {
                case 3:
                    // Only the Compound.nil object selects the call; every other args value
                    // selects the fallback.
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // PairFrame.nil is both the source of the adjoined frame and a non-marker
                        // value for the check after the switch.
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The call runs only on this branch, so for non-empty args no procedure
                        // lookup or operand-list construction happens.
                        returnVal = InvokeOnSecondPairA(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
                case 2:
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnVal = InvokeOnSecondPairB(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
                case 1:
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnVal = InvokeOnSecondPairC(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
                case 0:
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnVal = InvokeOnSecondPairD(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
            }

            // output equals theEmptyStream only if args was not Compound.nil in a matched case.
            if(!(output == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            { }
            else
            {
                // The rules mirror FirstClosureAtom.apply: NilSymbol gives theEmptyStream, another
                // SymbolAtom is returned, and anything else throws.
                if(!(exp == SymbolTable4.NilSymbol))
                {
                    if(!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                    else
                    {
                        returnVal = exp;
                    }
                }
                else
                {
                    // Here the empty stream is returned as a value, not only used as the marker.
                    returnVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            // returnVal holds the Invoke result, theEmptyStream, exp, or null for an unmatched
            // closureid.
            return returnVal;
        } //apply

        /// <summary>
        /// Rebinds the closure to env while keeping closureid, so the copy runs the same Invoke
        /// method against a new environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SecondClosureAtom(closureid, env, null);
        } //getcopy
    }

    /// <summary>
    /// Third copy of the pattern, covering Integer319Atom for closureid 3 down to Integer316Atom
    /// for closureid 0.
    /// </summary>
    [Serializable()]
    public class ThirdClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Target for closureid 3, with the same lookup, memoized list and null exp as the other
        /// Invoke methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnThirdPairA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            // The lookup goes through the adjoined environment passed in by apply, so it sees the
            // frame apply just added.
            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            // CompoundSlot15933 belongs to this method alone; its integer atom is Integer319Atom.
            if(AtomConstants.CompoundSlot15933 != null)
            {
                operandList = AtomConstants.CompoundSlot15933;
            }
            else
            {
                // Example: this yields (EmptyStringAtom Integer319Atom); InvokeOnThirdPairB builds
                // the same shape with Integer318Atom.
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer319Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot15933 = operandList;
            }
            // After the first call, the same shared list object goes to the procedure each time.
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// closureid 2 variant, using CompoundSlot5926 and Integer318Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnThirdPairB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            if(AtomConstants.CompoundSlot5926 != null)
            {
                operandList = AtomConstants.CompoundSlot5926;
            }
            else
            {
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer318Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot5926 = operandList;
            }
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// closureid 1 variant, using CompoundSlot15921 and Integer317Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnThirdPairC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            if(AtomConstants.CompoundSlot15921 != null)
            {
                operandList = AtomConstants.CompoundSlot15921;
            }
            else
            {
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer317Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot15921 = operandList;
            }
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// closureid 0 variant, using CompoundSlot5916 and Integer316Atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOnThirdPairD(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operators;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound operandList;

            operators = env.lookupVariable(SymbolTable4.ProcedureVariable);
            if(AtomConstants.CompoundSlot5916 != null)
            {
                operandList = AtomConstants.CompoundSlot5916;
            }
            else
            {
                operandList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer316Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                AtomConstants.CompoundSlot5916 = operandList;
            }
            return operators.apply(operandList, null, globals);
        }

        /// <summary>
        /// Only 0 to 3 lead to a call; any other value makes apply return null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is dropped; only cid and env are kept, the latter by the base constructor.
        /// </summary>
        public ThirdClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same contract as FirstClosureAtom.apply, routed to the InvokeOnThird methods.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnVal;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output;
            returnVal = null;
            output = null;
            // closureid 3 maps to A, 2 to B, 1 to C and 0 to D.
            switch(closureid)
            {
                case 3:
                    // Non-empty args skip the call entirely and set the marker.
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The procedure call happens inside apply with no catch, so exceptions
                        // from the lookup or the callee propagate out of apply.
                        returnVal = InvokeOnThirdPairA(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
                case 2:
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnVal = InvokeOnThirdPairB(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
                case 1:
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnVal = InvokeOnThirdPairC(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
                case 0:
                    if(!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        output = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnVal = InvokeOnThirdPairD(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)output.getHead()), globals);
                    }
                    break;
            }

            // When output is PairFrame.nil or null, nothing below runs and the switch's returnVal
            // stands.
            if(!(output == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            { }
            else
            {
                // Example: with non-nil args and exp equal to NilSymbol, the result is
                // theEmptyStream; with exp a different symbol, the result is that symbol.
                if(!(exp == SymbolTable4.NilSymbol))
                {
                    // Non-symbol exp values are rejected with OutOfTheLanguageException rather
                    // than returned.
                    if(!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                    else
                    {
                        returnVal = exp;
                    }
                }
                else
                {
                    returnVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            // The final result, with the same four possibilities as in the other two classes.
            return returnVal;
        } //apply

        /// <summary>
        /// The copy keeps closureid and takes the new env; because the slots are static, a copy
        /// with the same id shares its operand lists with the original.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ThirdClosureAtom(closureid, env, null);
        } //getcopy
    }
}

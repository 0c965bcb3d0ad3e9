/*
 * ChainClosureC runs one of four zero-argument bodies chosen by closureid. Each body applies the
 * procedure bound to SymbolTable4.ProcedureVariable to a cached list of EmptyStringAtom and one of
 * Integer244Atom to Integer247Atom. apply runs the body only for an empty argument list, in the
 * captured environment adjoined with the head of PairFrame.nil. Otherwise it falls back on exp:
 * NilSymbol gives the empty stream, a SymbolAtom is returned unchanged, and anything else throws
 * OutOfTheLanguageException. The argument lists live in static AtomConstants slots, built on first
 * use and shared by all instances.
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
    /// Ids 0, 1, 2 and 3 map to Integer244Atom, Integer245Atom, Integer246Atom and Integer247Atom.
    /// </summary>
    [Serializable]
    public class ChainClosureC : ClosureAtom
    {
        /// <summary>
        /// globals is ignored, so getcopy can pass null.
        /// </summary>
        public ChainClosureC(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// An instance with closureid 3 applied to Compound.nil returns the procedure's result for
        /// (EmptyStringAtom Integer247Atom). With id 7 it returns null whatever the arguments,
        /// since no case matches and the mismatch flag stays unset.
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
                        // Sets the mismatch flag checked after the switch, so the body does not
                        // run.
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
            // Reached only on a mismatch, where a NilSymbol exp maps to the empty stream.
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
                    // An exp of any kind other than NilSymbol or a SymbolAtom ends the call with
                    // this exception.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return theEmptyStream;
        }

        /// <summary>
        /// The copy shares the static argument lists with the original, because those live in
        /// AtomConstants and not on the instance.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ChainClosureC(this.closureid, env, null);
        }

        /// <summary>
        /// The methods are declared out of id order, and apply matches them by the number in the
        /// name.
        /// </summary>
        public Flowable EvaluateArgument1(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            // Built when the slot is null and reused by every later call from any ChainClosureC.
            Compound cdr = AtomConstants.CompoundSlot15525;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer245Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot15525 = cdr;
            }
            // exp is passed as null, and the procedure's result is returned unchanged as apply's
            // result.
            return x.apply(cdr, null, globals);
        }

        public Flowable EvaluateArgument0(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound cdr = AtomConstants.CompoundSlot5520;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer244Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot5520 = cdr;
            }
            return x.apply(cdr, null, globals);
        }

        public Flowable EvaluateArgument2(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound cdr = AtomConstants.CompoundSlot5530;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer246Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot5530 = cdr;
            }
            return x.apply(cdr, null, globals);
        }

        public Flowable EvaluateArgument3(Environment env, Globals globals)
        {
            Flowable x = env.lookupVariable(SymbolTable4.ProcedureVariable);
            Compound cdr = AtomConstants.CompoundSlot15537;
            if (cdr == null)
            {
                cdr = new Compound(
                    AtomConstants.EmptyStringAtom,
                    new Compound(AtomConstants.Integer247Atom, Compound.nil)
                );
                AtomConstants.CompoundSlot15537 = cdr;
            }
            return x.apply(cdr, null, globals);
        }

        /// <summary>
        /// The field is public, so setting it after construction changes which body apply runs.
        /// </summary>
        public int closureid;
    }
}

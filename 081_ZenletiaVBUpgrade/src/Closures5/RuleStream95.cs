/*
 * Acts as a closure that, when applied to an empty argument list, calls the procedure bound to
 * SymbolTable4.ProcedureVariable with a fixed two-element list. The closureid chooses one of four
 * helpers, which differ only in their integer atom (Integer376Atom to Integer379Atom) and cache
 * slot. A non-empty argument list instead goes to the exp handling at the end of apply: the nil
 * symbol becomes the empty stream, other symbols are returned and anything else throws. getcopy
 * rebinds the same closureid to another environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures5 {
    /// <summary>
    /// Marked serializable; the public closureid field is the only state this class adds to
    /// ClosureAtom.
    /// </summary>
    [System.Serializable]
    public class RuleStream95 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Runs for closureid 3. The binding is cast to Flowable, so a value of another type throws
        /// InvalidCastException here. The procedure is applied to (EmptyStringAtom Integer379Atom)
        /// with a null exp, and its result is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  a = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            // The list is built on the first call and stored in AtomConstants.CompoundSlot16263.
            // Every later call, from any instance, reuses that same Compound object.
            if (AtomConstants.CompoundSlot16263 != null) b = AtomConstants.CompoundSlot16263; else {
            b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer379Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            AtomConstants.CompoundSlot16263 = b;
            }
            return a.apply(b , null , globals);
        }
        /// <summary>
        /// Same steps as CallFourth for closureid 2, using Integer378Atom and cache slot
        /// CompoundSlot6256.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  a = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            if (AtomConstants.CompoundSlot6256 != null) b = AtomConstants.CompoundSlot6256; else {
            b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer378Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            AtomConstants.CompoundSlot6256 = b;
            }
            return a.apply(b , null , globals);
        }
        /// <summary>
        /// closureid 1: Integer377Atom, cached in CompoundSlot16251.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  a = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            if (AtomConstants.CompoundSlot16251 != null) b = AtomConstants.CompoundSlot16251; else {
            b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer377Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            AtomConstants.CompoundSlot16251 = b;
            }
            return a.apply(b , null , globals);
        }
        /// <summary>
        /// closureid 0, the field's default: Integer376Atom, cached in CompoundSlot6246.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  a = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolTable4.ProcedureVariable);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            if (AtomConstants.CompoundSlot6246 != null) b = AtomConstants.CompoundSlot6246; else {
            b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer376Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            AtomConstants.CompoundSlot6246 = b;
            }
            return a.apply(b , null , globals);
        }
        
        /// <summary>
        /// Values 0 to 3 select CallFirst to CallFourth in apply.
        /// </summary>
        public int closureid =0;
        /// <summary>
        /// globals is not stored. Only env reaches the base constructor.
        /// </summary>
        public RuleStream95 (int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Example: closureid 2 with args being Compound.nil runs CallThird, which applies the
        /// procedure to (EmptyStringAtom Integer378Atom).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable result = null;
            Flowable variable = null;
            // For a closureid outside 0 to 3 no case matches and variable stays null. The fallback
            // is then skipped, and the method returns null.
            switch (closureid) {
                case 3:
                    // The test is by reference against Compound.nil, so any other list takes the
                    // else branch.
                    if (args == Compound.nil) {
                        variable = PairFrame.nil;
                        // The environment is extended with the head of PairFrame.nil, cast to
                        // Frame, before the helper looks up the procedure in it.
                        result = CallFourth(env.adjoin((Frame)variable.getHead()), globals);
                    }
                    else {
                        // Setting the empty stream here is what sends control to the exp handling
                        // after the switch. When a helper ran, its result is returned as it is.
                        variable = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil) {
                        variable = PairFrame.nil;
                        result = CallThird(env.adjoin((Frame)variable.getHead()), globals);
                    }
                    else {
                        variable = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Compound.nil) {
                        variable = PairFrame.nil;
                        result = CallSecond(env.adjoin((Frame)variable.getHead()), globals);
                    }
                    else {
                        variable = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil) {
                        variable = PairFrame.nil;
                        result = CallFirst(env.adjoin((Frame)variable.getHead()), globals);
                    }
                    else {
                        variable = KStream.theEmptyStream;
                    }
                    break;
            }
            if (variable == KStream.theEmptyStream) {
                // The current element of the stream doesn't respond to
                // the args. We continue with the exp evaluation:
                if (exp == SymbolTable4.NilSymbol) {
                    // exp equal by reference to SymbolTable4.NilSymbol is checked before the
                    // SymbolAtom type test and yields the empty stream.
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    result = exp;
                }
                else {
                    // Any exp that is neither the nil symbol nor a SymbolAtom is rejected with
                    // OutOfTheLanguageException.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Keeps closureid and swaps in the given environment. null is passed for globals because
        /// the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy (Environment env) {
            return new RuleStream95 (closureid, env, null);
        }
    }
}

/*
 * Runs a zero-argument call through one of four fixed requests. The closure's id picks a helper.
 * The helper looks up the procedure variable in the closure's environment, extended by one frame,
 * and applies it to a cached two-element argument list. The cached lists sit in static slots of
 * AtomConstants, so every instance shares them, and each list is built by the first call that
 * needs it. A call that has arguments skips the helpers and falls back to the caller's exp.
 */
namespace Zenletia.VBUpgrade.Closures5
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    [System.Serializable]
    public class FrameProcedureClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the helper in apply: 3, 2, 1 and 0 map to ApplyCarFrame, ApplyCdrFrame,
        /// ApplyCadrFrame and ApplyCddrFrame. Any other value makes apply return null. The field is
        /// serialized, and getcopy carries it over.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the id and, through the base constructor, the
        /// environment are kept.
        /// </summary>
        public FrameProcedureClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Builds the list (EmptyStringAtom, value), ending in Compound.nil, which each helper
        /// passes as the procedure's arguments.
        /// </summary>
        private static Compound QuotedArgs(Sexp value)
        {
            return new Compound(AtomConstants.EmptyStringAtom, new Compound(value, (Compound)Compound.nil));
        }

        public Flowable ApplyCarFrame(Environment env, Globals globals)
        {
            // The lookup uses the environment passed in, which apply has already extended by one
            // frame over the closure's own environment.
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            // The slot is static and shared by every instance, so the null check builds the list
            // once and later calls reuse the same Compound.
            if (AtomConstants.CompoundSlot16197 == null)
                AtomConstants.CompoundSlot16197 = QuotedArgs(AtomConstants.Integer367Atom);
            // Whatever the looked-up procedure returns is passed back to apply unchanged.
            return procedure.apply(AtomConstants.CompoundSlot16197, null, globals);
        }

        public Flowable ApplyCdrFrame(Environment env, Globals globals)
        {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            // The same pattern as ApplyCarFrame, with its own slot and Integer366Atom as the
            // second element.
            if (AtomConstants.CompoundSlot6190 == null)
                AtomConstants.CompoundSlot6190 = QuotedArgs(AtomConstants.Integer366Atom);
            return procedure.apply(AtomConstants.CompoundSlot6190, null, globals);
        }

        public Flowable ApplyCadrFrame(Environment env, Globals globals)
        {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            if (AtomConstants.CompoundSlot16185 == null)
                AtomConstants.CompoundSlot16185 = QuotedArgs(AtomConstants.Integer365Atom);
            return procedure.apply(AtomConstants.CompoundSlot16185, null, globals);
        }

        public Flowable ApplyCddrFrame(Environment env, Globals globals)
        {
            Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
            if (AtomConstants.CompoundSlot6180 == null)
                AtomConstants.CompoundSlot6180 = QuotedArgs(AtomConstants.Integer364Atom);
            return procedure.apply(AtomConstants.CompoundSlot6180, null, globals);
        }

        /// <summary>
        /// An argument list counts as empty only when it is the Compound.nil instance itself. For
        /// example, closureid 3 with no arguments returns what the procedure variable gives for
        /// (EmptyStringAtom, Integer367Atom).
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            // frames acts as a flag: it becomes PairFrame.nil when a helper ran, the empty stream
            // when arguments were given, and stays null for an unknown id.
            Flowable frames = null;
            switch (closureid)
            {
                case 3:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frames = PairFrame.nil;
                        // The helper runs in a new environment that adjoins the head of
                        // PairFrame.nil to the closure's captured environment.
                        result = ApplyCarFrame(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    else
                        frames = KStream.theEmptyStream;
                    break;
                case 2:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frames = PairFrame.nil;
                        result = ApplyCdrFrame(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    else
                        frames = KStream.theEmptyStream;
                    break;
                case 1:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frames = PairFrame.nil;
                        result = ApplyCadrFrame(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    else
                        frames = KStream.theEmptyStream;
                    break;
                case 0:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frames = PairFrame.nil;
                        result = ApplyCddrFrame(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    else
                        frames = KStream.theEmptyStream;
                    break;
            }

            // This is reached only when arguments were supplied. The nil symbol maps to the empty
            // stream, any other symbol is returned as it is, and anything else raises
            // OutOfTheLanguageException.
            if (ReferenceEquals(frames, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, SymbolTable4.NilSymbol))
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid but is bound to the given env; the static argument slots stay
        /// shared.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FrameProcedureClosure(closureid, env, null);
        }
    }
}

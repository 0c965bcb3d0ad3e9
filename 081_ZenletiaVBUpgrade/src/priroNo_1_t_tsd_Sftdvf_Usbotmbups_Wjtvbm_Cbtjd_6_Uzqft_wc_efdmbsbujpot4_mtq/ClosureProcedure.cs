/*
 * Serves as a callable procedure whose behavior is picked by an integer id. Ids 0 and 1 return the
 * empty atom, and id 2 looks up and calls the procedure bound to ColonKeyword; each does so only
 * when called with no arguments. EmptyMatchType registers these ids as methods: 0 under GetStr, 1
 * under Lprint and 2 under ConvertToRes. When arguments are passed, apply falls back to the
 * expression it was given.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    [System.Serializable]
    public class ClosureProcedure : ClosureAtom
    {
        /// <summary>
        /// Selects the branch taken in apply, and getcopy passes it on so the copy behaves the
        /// same.
        /// </summary>
        public int closureid;

        /// <summary>
        /// The globals argument is accepted but is neither stored here nor passed to the base; only
        /// env reaches the base.
        /// </summary>
        public ClosureProcedure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public Flowable ApplyNamedProcedure(Environment env, Globals globals)
        {
            // Calls the procedure found under ColonKeyword with an empty argument list and a null
            // expression, and returns its result unchanged.
            return env.lookupVariable(MigrationSymbols.ColonKeyword).apply(Compound.nil, (Flowable)null, globals);
        }

        public Flowable ReturnEmptyFirst(Environment env, Globals globals)
        {
            return AtomTable.EmptyAtom;
        }

        public Flowable ReturnEmptySecond(Environment env, Globals globals)
        {
            return AtomTable.EmptyAtom;
        }

        /// <summary>
        /// Each branch first checks that args is the empty list, then extends env with the head of
        /// the empty pair frame and runs the chosen method. With any arguments, frames becomes the
        /// empty stream and the tail below decides the result. An id other than 0, 1 or 2 leaves
        /// result null, and null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid)
            {
                case 2:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frames = PairFrame.nil;
                        result = ApplyNamedProcedure(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    else
                    {
                        frames = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frames = PairFrame.nil;
                        result = ReturnEmptyFirst(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    else
                    {
                        frames = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        frames = PairFrame.nil;
                        result = ReturnEmptySecond(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    else
                    {
                        frames = KStream.theEmptyStream;
                    }
                    break;
            }
            // On an argument mismatch, CallxOperator yields the empty stream, a symbol is returned
            // as it is, and any other expression raises OutOfTheLanguageException.
            if (ReferenceEquals(frames, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, MigrationSymbols.CallxOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps closureid but ties the copy to the given env, passing null for globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ClosureProcedure(closureid, env, null);
        }
    }
}

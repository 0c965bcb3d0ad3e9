/*
 * Defines a type constructor that matches only the empty list and yields an empty pair frame for
 * it. On first execution it equips its environment with three ClosureProcedure methods.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    [System.Serializable]
    public class EmptyMatchType : TypeConstructor
    {
        public static Flowable DefineEmptyMatch(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new EmptyMatchType(env, globals));
        }

        /// <summary>
        /// Besides any functor binding made by DefineEmptyMatch, the constructor registers the
        /// instance under VbColonStatement in e, so the instance can be reached under both names.
        /// </summary>
        public EmptyMatchType(Environment e, Globals g) : base(MigrationSymbols.ColonType)
        {
            env = e;
            globals = g;
            type = MigrationSymbols.VbColonStatement;
            e.defineVariable(MigrationSymbols.VbColonStatement, this);
        }

        /// <summary>
        /// The definitions run only while IsInitialized returns false. Ids 0, 1 and 2 select
        /// ReturnEmptySecond, ReturnEmptyFirst and ApplyNamedProcedure in ClosureProcedure.apply.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(MigrationSymbols.GetStr, new ClosureProcedure(0, env, globals));
                env.defineMethod(MigrationSymbols.Lprint, new ClosureProcedure(1, env, globals));
                env.defineMethod(MigrationSymbols.ConvertToRes, new ClosureProcedure(2, env, globals));
            }
        }

        /// <summary>
        /// A nil list gives a frame with no bindings. Any other list gives the empty stream, which
        /// the matchers here use to mean no match.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
            {
                return frame;
            }
            return KStream.theEmptyStream;
        }
    }
}

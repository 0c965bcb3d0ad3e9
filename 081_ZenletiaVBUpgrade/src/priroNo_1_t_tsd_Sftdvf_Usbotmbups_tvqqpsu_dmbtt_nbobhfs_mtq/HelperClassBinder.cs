/*
 * Registers a helper-class manager object in a Kablok environment and, when its body runs, binds
 * twelve compiler symbols to closures that do the work. Define creates the binder and binds it
 * under the caller's functor. The constructor has already bound the same instance under
 * HelperClassManagerSymbol by then. execbody fills the environment only while it is not yet
 * initialized. Each SupportCodeClosure, JoinClosure and RuleClosure gets an integer id that picks
 * the operation it performs. match accepts only an empty argument list.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq
{
    [System.Serializable]
    public class HelperClassBinder : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Constructing the binder binds it under HelperClassManagerSymbol in env. The same
        /// instance is then bound under functor, and the result of that defineVariable call is
        /// returned.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.HelperClassBinder(env, globals));
        }

        /// <summary>
        /// The whole block is skipped when env reports it is already initialized, so the closures
        /// are not rebound on later runs of the body.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!env.IsInitialized()){
                // Ids 0 to 3 select a branch of the closureid switch in SupportCodeClosure.apply:
                // 0 adds support code, 1 resolves a class reference, 2 adds a reference and
                // import, and 3 rewrites an extension method call.
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.AddSupportCodeSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.SupportCodeClosure(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.GetClassRefSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.SupportCodeClosure(1, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.AddReferenceAndUsingSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.SupportCodeClosure(2, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ExtensionMethodCallSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.SupportCodeClosure(3, env, globals));
                // JoinClosure and RuleClosure also take ids 0 to 3. What each id does for them is
                // decided inside those classes, not here.
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.MethodCallSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.JoinClosure(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.FieldRefSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.JoinClosure(1, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ConstRefSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.JoinClosure(2, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.FunCallSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.JoinClosure(3, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.FunCallGenericIdSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.RuleClosure(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ConstructorScSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.RuleClosure(1, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ClassRefStrSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.RuleClosure(2, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.MemberStrSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.RuleClosure(3, env, globals));
            }
        }

        /// <summary>
        /// An empty argument list yields the empty frame as the match result. Any other list yields
        /// the empty stream, which callers treat as no match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The base receives BindHelperClassManagerSymbol, and env and globals are kept in
        /// inherited fields. The final line binds this instance under HelperClassManagerSymbol in
        /// e, so creating a binder always registers it there.
        /// </summary>
        public HelperClassBinder(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.BindHelperClassManagerSymbol)
        {
            env = e;
            globals = g;
            type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.HelperClassManagerSymbol;
            e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.HelperClassManagerSymbol, this);
        }
    }
}

/*
 * Registers the helper-class bindings in a Kablok environment. It first binds
 * >>helper-class-manager through HelperClassBinder.Define, then defines *helpers* as the result of
 * applying that binding to an empty list, and then binds three names to SpecialFormClosure
 * instances numbered 0, 1 and 2. The order matters because the *helpers* step looks up the binding
 * made in the first step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq
{

    [System.Serializable()]
    public class HelperInitializer : Zenletia.Kablok.Runtime.utils.FileBase
    {
        public int initialize( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            // Each step's result has forceAllSolutions called on it before the next step begins.
            HelperClassBinder.Define( CompilerSymbols.BindHelperClassManagerSymbol, env, globals ).forceAllSolutions();
            ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )env.defineVariable( CompilerSymbols.HelpersSymbol, env.lookupVariable( CompilerSymbols.BindHelperClassManagerSymbol ).apply( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals ) ) ).forceAllSolutions();
            ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )env.defineVariable( CompilerSymbols.ScGetClassRefSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new SpecialFormClosure( 0, env, globals ) ) ).forceAllSolutions();
            ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )env.defineVariable( CompilerSymbols.PrintFormSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new SpecialFormClosure( 1, env, globals ) ) ).forceAllSolutions();
            ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )env.defineVariable( CompilerSymbols.AddSupportAndImportSymbol, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new SpecialFormClosure( 2, env, globals ) ) ).forceAllSolutions();
            // The return value is 1 no matter what the definitions produced.
            return 1;
        }
    }
}

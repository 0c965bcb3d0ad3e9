/*
 * Installs the Add-Delegate-Decl rules into an environment. initialize binds
 * selective-rule-add-delegate-decl to syntax rule closures numbered 0 to 2. It then registers
 * closure 3 under the Add-Delegate-Decl text with the selective rules manager found in env. All
 * four closures are built from the same env and globals.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_efmfhbuf_efdm_mtq
{
[Serializable]
public class SelectiveRuleInstaller : FileBase
{
    public override int initialize(Environment env, Globals globals)
    {
        ((Sexp)env.defineVariable(SelectiveRuleSymbols.SelectiveRuleAddDelegateDecl, new SyntaxRuleClosure(0, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SelectiveRuleSymbols.SelectiveRuleAddDelegateDecl, new SyntaxRuleClosure(1, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SelectiveRuleSymbols.SelectiveRuleAddDelegateDecl, new SyntaxRuleClosure(2, env, globals))).forceAllSolutions();
        // MUtils.the_sexecuting gets the register-rule operation from the manager bound in env.
        // That operation is applied to a crossCons chain of the text atom and then closure 3,
        // ending in Compound.nil, with null in the second argument.
        MUtils.the_sexecuting(SelectiveRuleSymbols.RegisterRule, env.lookupVariable(SelectiveRuleSymbols.SelectiveRulesManager)).apply(((Sexp)AddDelegateDeclStrings.AddDelegateDeclText).crossCons(((Sexp)new SyntaxRuleClosure(3, env, globals)).crossCons(Compound.nil)), null, globals).forceAllSolutions();
        // The method returns 1 whenever none of the calls above throws.
        return 1;
    }

    public SelectiveRuleInstaller()
    {
    }
}
}

/*
 * Provides a rule loader that registers nothing. Its initialize leaves env and globals untouched
 * and returns 1, and EmptyRegistry has no members.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Svmft_ttecespqepxo_svmft_mtq
{

   [System.Serializable] public class EmptyRegistry
   {
      public EmptyRegistry() {}
   }
   
   [System.Serializable] public class EmptyRuleLoader : Zenletia.Kablok.Runtime.utils.FileBase
   {
      /// <summary>
      /// Always returns 1, the same value RuleLoader.initialize returns, without reading either
      /// argument.
      /// </summary>
      public int initialize(Environment env,Globals globals)
      {
         return 1;
      }
   }
}

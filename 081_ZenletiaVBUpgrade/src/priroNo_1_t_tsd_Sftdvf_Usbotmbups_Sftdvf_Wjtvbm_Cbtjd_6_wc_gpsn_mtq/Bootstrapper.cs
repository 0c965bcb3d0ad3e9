/*
 * Sets up a runtime environment in a fixed order. SetUpEnvironment adds base definitions first.
 * Then nine procedure groups are each defined under their own SymbolNames keyword. Every step
 * returns a stream that is forced with forceAllSolutions before the next step runs.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gpsn_mtq{
[System.Serializable]
public class Bootstrapper:Zenletia.Kablok.Runtime.utils.FileBase
{
		#region  METHODs 
		#region  FUNCTION initialize 
          /// <summary>
          /// Returns 1 once every step has completed. An exception from any step propagates out and
          /// skips the definitions after it.
          /// </summary>
          public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
			#region body
          SetUpEnvironment(env, globals).forceAllSolutions();
          FormObjectConstructor.DefineInEnvironment(SymbolNames.FormObjectKeyword, env, globals).forceAllSolutions();
          ListProcedures.Define(SymbolNames.FormObjectActiveXKeyword, env, globals).forceAllSolutions();
          StringProcedures.Define(SymbolNames.FormBinderKeyword, env, globals).forceAllSolutions();
          PredicateProcedures.Define(SymbolNames.BindingKeyword, env, globals).forceAllSolutions();
          TypeProcedures.Define(SymbolNames.FormControlArrayKeyword, env, globals).forceAllSolutions();
          SegmentPattern.Define(SymbolNames.UserControlKeyword, env, globals).forceAllSolutions();
          SequencePattern.Define(SymbolNames.PropertyPageKeyword, env, globals).forceAllSolutions();
          EmptyTypeConstructor.DefineEmptyType(SymbolNames.MulticastModifierKeyword, env, globals).forceAllSolutions();
          NilTypeConstructor.DefineUnitType(SymbolNames.DelegateModifierKeyword, env, globals).forceAllSolutions();
            return 1;
			#endregion
          }

		#endregion
          /// <summary>
          /// Defines DeffIndentation as EmptyStrings.EmptyString, then defines EvalDepthFirst with
          /// RuleClosure id 0 and afterwards with id 1, forcing each step. It returns the stream
          /// from applying the SegmentName value to an empty argument list, and initialize forces
          /// that stream.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetUpEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.DeffIndentation,(EmptyStrings.EmptyString))).forceAllSolutions();
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.EvalDepthFirst,new RuleClosure(0, env, globals))).forceAllSolutions();
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.EvalDepthFirst,new RuleClosure(1, env, globals))).forceAllSolutions();
          ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
          return (env.lookupVariable(SymbolNames.SegmentName)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
          }

		#endregion
#region constructor
		public Bootstrapper():base(){
		}
#endregion
}
}

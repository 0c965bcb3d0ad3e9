/*
 * Defines a type constructor that installs the progress-tracking operations and their counters in
 * a type's environment. DefineStreamType binds a new instance under the given name. Construction
 * also binds the instance under MigrationPercentage. Calling execbody registers the Update, block
 * and file methods once per environment and resets the counters the SpecialFormClosure operations
 * use.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	[Serializable]
	public class StreamTypeConstructor : TypeConstructor
	{
		public static Flowable DefineStreamType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new StreamTypeConstructor(env, globals));
		}
		/// <summary>
		/// Methods are registered only while the environment is uninitialized. Update must be id 0,
		/// because the other block forms call it by name.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolAtoms.Update, (Flowable)new SpecialFormClosure(0, env, globals));
				env.defineMethod(SymbolAtoms.InitBlock, new SpecialFormClosure(1, env, globals));
				env.defineMethod(SymbolAtoms.AdvanceBlock, new SpecialFormClosure(2, env, globals));
				env.defineMethod(SymbolAtoms.FinishBlock, new SpecialFormClosure(3, env, globals));
				env.defineMethod(SymbolAtoms.InitFile, new ClosureProcedure(0, env, globals));
				env.defineMethod(SymbolAtoms.AdvanceFile, new ClosureProcedure(1, env, globals));
				env.defineMethod(SymbolAtoms.FinishFile, new ClosureProcedure(2, env, globals));
			}

			// These eight counters are redefined to zero on every execbody, even when the methods
			// already exist, so each run starts from a clean progress state.
			env.defineVariable(SymbolAtoms.BlockTotal, KnownNameAtoms.ZeroValue);
			env.defineVariable(SymbolAtoms.BlockInit, KnownNameAtoms.ZeroValue);
			env.defineVariable(SymbolAtoms.BlockElements, KnownNameAtoms.ZeroValue);
			env.defineVariable(SymbolAtoms.BlockAdvance, KnownNameAtoms.ZeroValue);
			env.defineVariable(SymbolAtoms.FileTotal, KnownNameAtoms.ZeroValue);
			env.defineVariable(SymbolAtoms.FileElements, KnownNameAtoms.ZeroValue);
			env.defineVariable(SymbolAtoms.FileAdvance, KnownNameAtoms.ZeroValue);
			env.defineVariable(SymbolAtoms.TotalAdvance, KnownNameAtoms.ZeroValue);
		}
		/// <summary>
		/// Accepts only an empty argument list. It returns an empty frame on success and the empty
		/// stream otherwise, the same mismatch signal SpecialFormClosure.apply checks for.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil))
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Registers itself under MigrationPercentage in the given environment as a side effect of
		/// construction.
		/// </summary>
		public StreamTypeConstructor(Environment e, Globals g)
			: base(SymbolAtoms.AdvanceControlArrow)
		{
			env = e;
			globals = g;
			type = SymbolAtoms.MigrationPercentage;
			e.defineVariable(SymbolAtoms.MigrationPercentage, (Flowable)this);
		}
	}
}

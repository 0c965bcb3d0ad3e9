/*
 * A Property that, when constructed, registers itself in its environment under
 * RBlockFinalizerRecursive. Its smatch succeeds only for expressions that AMHelper.isType reports
 * as RReturnStatement.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{	
	[Serializable()]
	public class BeginRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Construction has a side effect: the given environment gains a variable bound to this
		/// instance. The property's type and that variable use the same symbol.
		/// </summary>
		public BeginRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			base.env = e;
			base.globals = g;
			base.type = RuleSymbols.RBlockFinalizerRecursive;
			base.env.defineVariable (RuleSymbols.RBlockFinalizerRecursive, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
		}
		/// <summary>
		/// A successful type test returns the empty PairFrame.nil frame, so a match adds no
		/// bindings. A failed test returns the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType (RuleSymbols.RReturnStatement, exp, env, globals) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				result = bindings;
			}
			return result;
		}
	}
}

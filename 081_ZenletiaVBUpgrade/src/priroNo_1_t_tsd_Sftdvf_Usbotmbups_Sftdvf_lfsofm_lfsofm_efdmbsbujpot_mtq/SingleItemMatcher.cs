/*
 * Type constructor for the WithEvents functor whose match accepts only a one-element list, binding
 * that element to VarName and returning the resulting frame. execbody gives an uninitialized env a
 * ResTo method backed by SymbolFilterClosure, and the constructor registers the instance under
 * RModuleDeclaration.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{

	[System.Serializable()] 
	public class SingleItemMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{

		/// <summary>
		/// Binds functor in env to a new instance, whose constructor also defines it under
		/// RModuleDeclaration.
		/// </summary>
		public static new Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSingle(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.SingleItemMatcher(env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ResTo is defined only while env is uninitialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ResTo, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.SymbolFilterClosure(0, env, globals));
			}
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Fails on the empty list and on any list with a second element. For (x), VarName is
			// bound to x, while () and (x y) give the empty stream.
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			cframe = cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.VarName, exp.car));
			return cframe;

		}

		/// <summary>
		/// Functor is WithEvents; the type and the registration under RModuleDeclaration are the
		/// same as in PairSegmentMatcher.
		/// </summary>
		public SingleItemMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.WithEvents)
		{
			this.env=e; this.globals=g;
			this.type=priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleDeclaration;
			e.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RModuleDeclaration,this);
		}
	}

}

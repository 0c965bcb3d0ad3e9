/*
 * Passes the BackColor member to the function bound to LogNotUpgradedFunc. apply binds its single
 * argument under ExprSymbol and calls the function bound to SegmentSymbol with the cached
 * (BackColorName) list. It gives that result to LogNotUpgradedFunc, then applies the function that
 * call returns to a one-element list holding the value of ExprSymbol. CreateBackColorFrame has to
 * succeed first, because the lookups and that final argument all come from the environment it
 * extends.
 */
namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable]
	public class SSDesignerWidgetsTabs_CTab_BackColor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDesignerWidgetsTabs_CTab_BackColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
			base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
			// Throws the same exception as the tab mapping when the argument count is not exactly
			// one.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = CreateBackColorFrame(args, environment, globals);
			if ((System.Object) bindings == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			environment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (System.Object) bindings.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notUpgradedFunc = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.LogNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFunc = environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.SegmentSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound backColorArgs;
			// Built on the first call and shared, through MapLiterals.CachedList14, by every later
			// call of every instance.
			if ((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList14) != null)
				backColorArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList14;
			else
			{
				backColorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.BackColorName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList14 = backColorArgs;
			}
			// Two applications happen here. First, notUpgradedFunc receives the segment result
			// appended to nil. Second, its return value is itself applied to a list holding the
			// value of ExprSymbol, the symbol CreateBackColorFrame bound. So notUpgradedFunc must
			// return something that can be applied.
			return notUpgradedFunc.apply(segmentFunc.apply(backColorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(environment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.ExprSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same one-argument check as CreateArgumentFrame in the tab mapping, but it binds
		/// ExprSymbol instead of XSymbol; apply depends on that when it looks ExprSymbol up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateBackColorFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}

/*
 * Defines a type constructor whose match never fails: it binds Parametros to a SegmentAtom
 * wrapping the whole argument list and returns that frame. On first initialization of its
 * environment it registers SegmentFilterClosure ids 0 and 1 as the ExpressionType and ResTo
 * methods. Id 1 of those closures reads Parametros back and hands it to StringXorResult.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	[System.Serializable()]
	public class SegmentFilterConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentFilter(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SegmentFilterConstructor(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Methods are defined only while env is not yet initialized.
			if (!(env.IsInitialized()))
			{
				env.defineMethod(KablokSymbols.ExpressionType, new SegmentFilterClosure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new SegmentFilterClosure(1, env, globals));
			}
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Delegates with exp as both the segment source and iseg, starting from an empty
			// PairFrame. Example: (a b c) yields a frame binding Parametros to a segment over (a b
			// c).
			return BindSegmentFilter((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, frame, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFilter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any list is accepted, including nil; no length check is made, unlike the single-item
			// matchers.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		public SegmentFilterConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KablokSymbols.StringXor)
		{
			env = e;
			globals = g;
			type = KablokSymbols.RStringExpression;
			// Also binds the instance under RStringExpression in e, alongside the functor binding
			// from DefineSegmentFilter.
			e.defineVariable(KablokSymbols.RStringExpression, this);
		}
	}
}

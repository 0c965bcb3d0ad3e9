/*
 * Matches an expression whose functor passes a check and yields a frame binding one symbol to a
 * SegmentAtom of the expression's arguments, or the empty stream otherwise. The constructor
 * registers the instance in its environment under the symbol it keeps as its type.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	[System.Serializable]
	public class SegmentSpecialForm : Property
	{
		public Flowable EvaluateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check selects the empty stream; otherwise the cdr of
			// the checked expression, its arguments, gets bound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1241925)) != null)
			{
				return EvaluateSegment(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame that addBinding returns is itself the match result.
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m241922, new SegmentAtom(exp, Compound.nil)));
		}
		
		public SegmentSpecialForm(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolTable2.m242898;
			this.env.defineVariable(SymbolTable2.m242898, this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable match1924 = null;
			// Each match starts from the empty frame, so no earlier bindings carry into the
			// result.
			Frame cframe = PairFrame.nil;
			match1924 = EvaluateForm(exp, cframe, env, globals);
			return match1924;
		}
	}
}

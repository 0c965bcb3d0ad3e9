/*
 * Implements a one-argument closure. Called with exactly one argument, it binds that argument to
 * GridKeyword in a fresh frame and adjoins the frame to the captured environment. It then calls
 * the FormFldGridColumnArrow function with the list (Props Events GridKeyword). Props and Events
 * must already be visible in the captured environment: TypeDefinitionRule.match binds them, and
 * TypeDefinitionRule.execbody registers this closure as ResTo. When the binding fails, the result
 * is chosen from the caller form.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{

	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

	[System.Serializable]
	public class HeadMatchClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument, because the test is true only when exp is non-empty and
		/// its cdr is nil. For (a) it returns a frame with GridKeyword bound to a; for () or (a b)
		/// it returns the empty stream.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.GridKeyword, exp.car));
				return cframe;
			} else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes null as the caller form to the looked-up function.
		/// </summary>
		public Flowable ApplyMatchRule(Environment env, Globals globals)
		{
			return env.lookupVariable(FormSymbols.FormFldGridColumnArrow).apply(env.lookupVariable(FormSymbols.Props).crossCons(env.lookupVariable(FormSymbols.Events).crossCons(env.lookupVariable(FormSymbols.GridKeyword).crossCons(Compound.nil))), null, globals);
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable ret0 = null;
			int temp_int = this.closureid;
			// Only id 0 has a body; for any other id ret0 stays null, neither block runs and null
			// is returned.
			if (temp_int == 0)
			{
				ret0 = BindHeadArgument(args, this.env, globals);
				if (!object.ReferenceEquals(ret0, KStream.theEmptyStream))
				{
					ret = ApplyMatchRule(this.env.adjoin((Frame) ret0.getHead()), globals);
				}
			}

			// On a failed binding, CallxOperator yields no solutions, a SymbolAtom caller is
			// returned unchanged, and any other form raises OutOfTheLanguageException.
			if (object.ReferenceEquals(ret0, KStream.theEmptyStream))
			{
				if (object.ReferenceEquals(exp, FormSymbols.CallxOperator))
				{
					ret = KStream.theEmptyStream;
				} else if (exp is SymbolAtom)
				{
					ret = exp;
				} else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}

			return ret;
		}

		/// <summary>
		/// The copy keeps the closure id but is bound to the given environment, and Globals is not
		/// carried over.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new HeadMatchClosure(this.closureid, env, null);
		}
		public int closureid = 0;
		public HeadMatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
	}

}

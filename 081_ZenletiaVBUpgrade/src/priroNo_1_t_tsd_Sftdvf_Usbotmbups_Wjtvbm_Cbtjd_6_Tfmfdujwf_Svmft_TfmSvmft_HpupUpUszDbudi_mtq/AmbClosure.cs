/*
 * Turns a call with one argument into a call of another closure found in the environment. In
 * apply, closureid 0 passes args to BindFirstArgument, which returns either a frame holding one
 * binding or the empty stream. With a frame, the environment is extended by it and
 * TryNextAlternative applies the closure bound to z1208503 to a one-element list of the value.
 * With the empty stream, exp decides the outcome.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq {
	[System.Serializable()]
	public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only an argument list of exactly one element matches; an empty list or a list of two
			// or more elements falls to the empty stream.
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The single argument is bound to m207784 in a new frame, which is returned as the
				// match result.
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m207784, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryNextAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The value of m207784 is crossConsed onto nil to build the one-element argument list,
			// and null is passed as exp.
			return env.lookupVariable(QuerySymbols.z1208503).apply(env.lookupVariable(QuerySymbols.m207784).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Selects the branch taken in apply; only 0 is handled.
		/// </summary>
		public int closureid = 0;
		public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable runResult = null;
			switch(closureid)
			{
				case 0:
					runResult = BindFirstArgument(args, env, globals);
					if((object) runResult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The frame from BindFirstArgument is adjoined so that TryNextAlternative
						// can look up m207784.
						result = TryNextAlternative(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)runResult.getHead()), globals);
					}
					break;
			}
			// Reached when the arguments don't match: m207856 gives the empty stream, any other
			// symbol is returned as it stands, and anything else throws.
			if((object) runResult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if((object) exp == (object) QuerySymbols.m207856)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Keeps the id and binds the copy to the given environment; the constructor doesn't
			// use globals.
			return new AmbClosure(closureid, env, null);
		}
	}
}

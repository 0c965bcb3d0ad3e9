/*
 * Implements three closures, chosen by closureid, that each accept only an empty argument list. Id
 * 0 returns the EmptyString keyword atom and id 1 returns the DebugAssert atom. Id 2 passes the
 * result of AmpBoolean and Params through ForceTypes and then ColonVbAssert. apply adjoins an
 * empty frame to the closure's environment before running the body, and nonempty arguments fall
 * through to the same symbol, Callxoperator or exception fallback as BindingClosure.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

	[System.Serializable]
	public class TerminalClosure: ClosureAtom {
		public Flowable EvaluateQuery(Environment env, Globals globals){
			// AmpBoolean is called with no arguments, and its result and Params form the
			// two-element list given to ForceTypes; that result list is then spread as
			// ColonVbAssert's arguments, so Params must be reachable from env.
			return env.lookupVariable(VbSymbols.ColonVbAssert).apply(env.lookupVariable(VbSymbols.ForceTypes).apply(env.lookupVariable(VbSymbols.AmpBoolean).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.Params).crossCons((Flowable)Compound.nil)), null, globals).crossAppend((Flowable)Compound.nil), null, globals);
		}
		
		public Flowable ReturnUnit(Environment env, Globals globals){
			// Ignores env and globals and always returns the same keyword atom.
			return VbKeywordAtoms.DebugAssert;
		}
		
		public Flowable ReturnDefault(Environment env, Globals globals){
			return VbKeywordAtoms.EmptyString;
		}
		
		public int closureid = 0;

		public TerminalClosure(int cid, Environment env, Globals globals) : base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// There is no matcher method here: args == nil is the whole check, so even (x) fails for
		/// ids whose body ignores arguments.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Frame cframe = null;

			Flowable ret = null;
			Flowable forparam0 = null;
			switch (this.closureid){
		case 0:
			if(args == Compound.nil) {
				cframe = PairFrame.nil;
				forparam0 = cframe;
				ret = this.ReturnDefault(env.adjoin((Frame)cframe.getHead()), globals);
			}else{
				forparam0 = KStream.theEmptyStream;
			}
			break;
		case 1:
			if(args == Compound.nil) {
				cframe = PairFrame.nil;
				forparam0 = cframe;
				ret = this.ReturnUnit(env.adjoin((Frame)cframe.getHead()), globals);
			}else{
				forparam0 = KStream.theEmptyStream;
			}
			break;
		case 2:
			if(args == Compound.nil) {
				cframe = PairFrame.nil;
				forparam0 = cframe;
				ret = this.EvaluateQuery(env.adjoin((Frame)cframe.getHead()), globals);
			}else{
				forparam0 = KStream.theEmptyStream;
			}
			break;
			}
			// With nonempty args, Callxoperator gets the empty stream, a symbol is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if (forparam0 == KStream.theEmptyStream) {
				if (exp == VbSymbols.Callxoperator) {
					return KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					return exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			} else{
				return ret;
			}
		}
		
		/// <summary>
		/// A copy keeps the id and takes the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new TerminalClosure(closureid, env, null);
		}
	}
}

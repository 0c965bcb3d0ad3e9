/*
 * Provides the three methods that NilConstructor installs, selected by closureid: 0 returns
 * BlankPlaceholderAtom, 1 returns ResumeNextAtom and 2 runs ForceThenApply. ForceThenApply applies
 * the UseRule behaviour from SelectiveRulesManager to the shared (SubAtom
 * CommentErrorHandlingAtom) list and forces every solution. It then calls ResumeNextOperator with
 * no arguments and returns its result. Apart from using the ResumeNext operator and atom, its
 * shape matches SequenceClosure.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
	[Serializable()]
	public class SolveAllClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom   {		public int closureid = 0;

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceThenApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eprint;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eprintArgs;

			eprint = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager));

			// This static list is shared with BranchingClosure and SequenceClosure. Whichever
			// caller first finds it null builds it, and later calls reuse it.
			if (VisualBasicTokens.CompoundSlot04 == null) { 
				VisualBasicTokens.CompoundSlot04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( 
					VisualBasicTokens.SubAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( 
					VisualBasicTokens.CommentErrorHandlingAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			}
			eprintArgs = VisualBasicTokens.CompoundSlot04;
			// The stream from the rule call is not kept. It is forced before ResumeNextOperator
			// runs.
			eprint.apply(eprintArgs, null, globals).forceAllSolutions();
			return env.lookupVariable(VbSymbolAtoms.ResumeNextOperator).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFailResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return VisualBasicTokens.ResumeNextAtom;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStopResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return VisualBasicTokens.BlankPlaceholderAtom;
		}

        public SolveAllClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
				base(env)  {
			closureid = cid;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			switch (closureid) {
				case 2:
					// Only an empty args list reaches a method, and the method runs with env
					// extended by the empty PairFrame's head. A non-empty list sets tmp to the
					// empty stream so the fallback below handles it.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = ForceThenApply(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					} else {
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = GetFailResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					} else {
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = GetStopResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					} else {
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Fallback: CallXOperator as exp gives the empty stream, any other SymbolAtom comes
			// back unchanged, and a non-symbol exp throws OutOfTheLanguageException.
			if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == VbSymbolAtoms.CallXOperator) {
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						res = exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}

		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)  {
			// The copy keeps closureid and takes the given environment. The null globals is not
			// stored by the constructor.
			return new SolveAllClosure (closureid, env, null);
		}
	} //endclass SolveAllClosure
} //end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq

/*
 * Provides the three methods that EmptyConstructor installs, chosen by closureid: 0 gives
 * BlankPlaceholderAtom, 1 gives ResumeAtom and 2 runs SolveAndContinue. SolveAndContinue applies
 * the UseRule behaviour from SelectiveRulesManager to the shared (SubAtom
 * CommentErrorHandlingAtom) list and forces it. It then returns what ResumeOperator yields when
 * called with no arguments. The dispatch in apply has the same shape as in BranchingClosure, but
 * no label is read or defined here.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
	[Serializable()]
	public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom   {		public int closureid = 0;

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndContinue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eprint;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eprintArgs;

			eprint = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager));

			// The list is built lazily and shared through VisualBasicTokens with the other two
			// closure classes, so all three pass the very same instance to UseRule.
			if (VisualBasicTokens.CompoundSlot04 == null) { 
				VisualBasicTokens.CompoundSlot04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( 
					VisualBasicTokens.SubAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( 
					VisualBasicTokens.CommentErrorHandlingAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			}
			eprintArgs = VisualBasicTokens.CompoundSlot04;
			// The forced stream is discarded, and the forcing happens before ResumeOperator is
			// called.
			eprint.apply(eprintArgs, null, globals).forceAllSolutions();
			// ResumeOperator gets an empty argument list, whereas BranchingClosure passes the new
			// label.
			return env.lookupVariable(VbSymbolAtoms.ResumeOperator).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetContinueResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return VisualBasicTokens.ResumeAtom;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return VisualBasicTokens.BlankPlaceholderAtom;
		}

        public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
				base(env)  {
			closureid = cid;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			switch (closureid) {
				case 2:
					// Each id accepts only an empty argument list. With one, the empty PairFrame's
					// head is adjoined to env and the selected method runs in that environment.
					// With any other list, tmp marks the call as rejected.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = SolveAndContinue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					} else {
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = GetContinueResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					} else {
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = GetEmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					} else {
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// A rejected call returns the empty stream when exp is CallXOperator, returns exp
			// itself when it is another SymbolAtom, and otherwise throws
			// OutOfTheLanguageException. For example, args (x) with a symbol exp s returns s.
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
			// The copy keeps closureid and binds to the given env. globals is passed as null, and
			// the constructor does not store it.
			return new SequenceClosure (closureid, env, null);
		}
	} //endclass SequenceClosure
} //end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq

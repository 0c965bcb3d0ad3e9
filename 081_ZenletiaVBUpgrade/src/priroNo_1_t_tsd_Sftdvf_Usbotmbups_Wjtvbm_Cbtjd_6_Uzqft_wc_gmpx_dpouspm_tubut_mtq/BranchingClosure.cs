/*
 * Supplies the three methods that SingleArgConstructor2 installs, chosen by closureid: 0 returns
 * BlankPlaceholderAtom, 1 returns ResumeAtom and 2 runs SolveAndDefine. Each id accepts only an
 * empty argument list. For such a call, apply adjoins the head of an empty PairFrame to the
 * closure's environment and calls the chosen method with the result. SolveAndDefine runs the
 * UseRule behaviour of the rules manager, picks a label name and hands that name to
 * ResumeOperator. A rejected call goes to a shared fallback that returns the empty stream, echoes
 * a symbol or throws.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
	[Serializable()]
	public class BranchingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom   {		public int closureid = 0;

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndDefine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eprint;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eprintArgs;

			// eprint is what the_sexecuting gives for UseRule on the value bound to
			// SelectiveRulesManager, and it is applied below as a procedure.
			eprint = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager));

			// CompoundSlot04 is a static list, (SubAtom CommentErrorHandlingAtom), that is shared
			// with SequenceClosure and SolveAllClosure. The first caller that finds it null builds
			// it, and every later call reuses the same instance.
			if (VisualBasicTokens.CompoundSlot04 == null) { 
				VisualBasicTokens.CompoundSlot04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( 
					VisualBasicTokens.SubAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( 
					VisualBasicTokens.CommentErrorHandlingAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			}
			eprintArgs = VisualBasicTokens.CompoundSlot04;
			// The returned stream is forced and then dropped, so this call matters only for the
			// forcing, which happens before the label is chosen.
			eprint.apply(eprintArgs, null, globals).forceAllSolutions();
			(env.defineVariable(VbSymbolAtoms.NewLabel, env.lookupVariable(VbSymbolAtoms.IsKeywordInConflictInContext).apply(env.lookupVariable(VbSymbolAtoms.LabelSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.LabelSymbol) : env.lookupVariable(VbSymbolAtoms.RsGetRenamedIdentifier).apply(env.lookupVariable(VbSymbolAtoms.LabelSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// ResumeOperator reads NewLabel as its only argument, so the define above has to run
			// first.
			return env.lookupVariable(VbSymbolAtoms.ResumeOperator).apply(env.lookupVariable(VbSymbolAtoms.NewLabel).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSuccessResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return VisualBasicTokens.ResumeAtom;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetDefaultResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return VisualBasicTokens.BlankPlaceholderAtom;
		}

        public BranchingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
				base(env)  {
			closureid = cid;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			switch (closureid) {
				case 2:
					// Only an empty args list is accepted. The empty PairFrame's head is adjoined
					// to env, and the method runs with that extended environment.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = SolveAndDefine(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					} else {
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = GetSuccessResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					} else {
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = GetDefaultResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					} else {
						tmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Fallback for a rejected argument list: exp equal to CallXOperator gives the empty
			// stream, any other SymbolAtom is returned as it is, and anything else throws
			// OutOfTheLanguageException.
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
			return new BranchingClosure (closureid, env, null);
		}
	} //endclass BranchingClosure
} //end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq

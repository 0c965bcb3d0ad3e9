/*
 * Implements the procedures that NilMatcher installs as one closure class that branches on
 * closureid. Each case checks the argument list, builds a binding frame, adjoins it to the
 * captured environment and runs one body method in the result. Ids 0, 2 and 3 accept only an empty
 * argument list. Id 1 accepts exactly one argument and writes it into the TypeKeyword variable,
 * which id 2 reads back.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
	 [Serializable]
	public class LookupProcedure : ClosureAtom {
		/// <summary>
		/// Selects the body that apply runs: 0 YieldDefault, 1 StoreArgument, 2 LookupValue, 3
		/// ApplyLookupResult. Only the constructor sets it.
		/// </summary>
		public int closureid=0;
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable action = null;
			Flowable resultPredicate = null;
			switch (closureid) {
			case 3: {
				// An empty argument list gives the empty frame, and the body runs in the closure's
				// env extended by that frame; any argument makes the call fail to match (ids 0 and
				// 2 work the same way).
				if (args==Compound.nil) {
					resultPredicate=PairFrame.nil;
					action=ApplyLookupResult(env.adjoin((Frame)resultPredicate.getHead()),globals);
				} else {
					resultPredicate = KStream.theEmptyStream;
				}
				break;
			}
			case 2: {
				if (args==Compound.nil) {
					resultPredicate=PairFrame.nil;
					action=LookupValue(env.adjoin((Frame)resultPredicate.getHead()),globals);
				} else {
					resultPredicate = KStream.theEmptyStream;
				}
				break;
			}
			case 1: {
				// Succeeds only for a one-element list: (x) binds NewType to x, while () or (x y)
				// gives the empty stream and no body runs.
				resultPredicate=ExtractSingleArgument(args,env,globals);
				if (resultPredicate != KStream.theEmptyStream) {
					action=StoreArgument(env.adjoin((Frame)resultPredicate.getHead()),globals);
				}
				break;
			}
			case 0: {
				if (args==Compound.nil) {
					resultPredicate=PairFrame.nil;
					action=YieldDefault(env.adjoin((Frame)resultPredicate.getHead()),globals);
				} else {
					resultPredicate = KStream.theEmptyStream;
				}
				break;
			}
			default:
			break;
			}
			// On an argument mismatch the body is not run. A Callxoperator exp yields the empty
			// stream, any other symbol is returned unchanged, and any other expression raises
			// OutOfTheLanguageException.
			if (resultPredicate == KStream.theEmptyStream) {
				if (exp==VbSymbols.Callxoperator) {
					action=KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						action=exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return action;
		}
		public Flowable ApplyLookupResult(Environment env, Globals globals) {
			return env.lookupVariable(VbSymbols.ColonVbLockWrite).apply(Compound.nil,null,globals);
		}
		public Flowable LookupValue(Environment env, Globals globals) {
			return env.lookupVariable(VbSymbols.TypeKeyword);
		}
		public Flowable ExtractSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame predicateframe=PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				predicateframe=predicateframe.addBinding(new Binding(VbSymbols.NewType,exp.car));
				return predicateframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable StoreArgument(Environment env, Globals globals) {
			// Reads NewType from the frame added in apply case 1 and stores it in TypeKeyword, so
			// a later id-2 call returns the new value.
			return env.setVariable(VbSymbols.TypeKeyword,env.lookupVariable(VbSymbols.NewType));
		}
		public Flowable YieldDefault(Environment env, Globals globals) {
			return VbKeywordAtoms.EmptyString;
		}
		/// <summary>
		/// Gives a closure with the same id bound to another environment; globals can be null
		/// because the constructor never stores it.
		/// </summary>
		public override ClosureAtom getcopy (Environment env) {
			return new LookupProcedure(closureid,env,null);
		}
		public LookupProcedure(int cid, Environment env, Globals globals):base(env) {
			closureid=cid;
		}
	}
}

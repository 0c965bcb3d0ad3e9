/*
 * Supplies the four method bodies that BranchConstructor installs, with the case picked by an
 * integer id fixed at construction. The id selects one of four actions: store a new original type,
 * pick a type name from the GenerateCsharp flag, return a constant type name, or delegate to
 * whatever is bound to BooleanKeyword. apply checks the argument list for the chosen case and runs
 * the body in the closure's environment extended by the matched frame. When the arguments don't
 * fit, a shared fallback decides the result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq {
	[Serializable]
	public class BranchClosure:ClosureAtom {
		/// <summary>
		/// Picks the case in apply. BranchConstructor.execbody assigns 0 to SetOriginalType, 1 to
		/// GetStr, 2 to Lprint and 3 to ToResult, so these numbers must stay in step with the
		/// switch.
		/// </summary>
		public int closureid = 0;
		public BranchClosure( int cid, Environment env, Globals globals) : base (env) {
			closureid = cid;
		}
		
		
		/// <summary>
		/// Cases 1 to 3 accept only an empty argument list, and case 0 accepts only a one-element
		/// list. On a match, temp holds a frame whose head is adjoined to env before the body runs.
		/// On a mismatch, temp is KStream.theEmptyStream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable temp = null;
			bool boolCheck;
			
			switch (closureid) {
				case 3:
					boolCheck = args == Compound.nil;
					if (boolCheck) {
						temp = PairFrame.nil;
						result = this.InvokeAlternate(env.adjoin((Frame )temp.getHead()), globals);
					} else {
						temp = KStream.theEmptyStream;
					}
					break;
				case 2:
					boolCheck = args == Compound.nil;
					if (boolCheck) {
						temp = PairFrame.nil;
						result = this.ReturnDefault(env.adjoin((Frame )temp.getHead()), globals);
					} else {
						temp = KStream.theEmptyStream;
					}
					break;
				case 1:
					boolCheck = args == Compound.nil;
					if (boolCheck) {
						temp = PairFrame.nil;
						result = this.SelectBranch(env.adjoin((Frame )temp.getHead()), globals);
					} else {
						temp = KStream.theEmptyStream;
					}
					break;
				case 0:
					temp = this.BuildValueFrame(args, env, globals);
					boolCheck = temp != KStream.theEmptyStream;
					if (boolCheck) {
						result = this.StoreValue(env.adjoin((Frame )temp.getHead()), globals);
					}
					break;
			}
			// Fallback for a failed match: when exp is Callxoperator the empty stream is returned,
			// and a symbol exp is returned as the result. Anything else, including a null exp,
			// throws OutOfTheLanguageException.
			boolCheck = temp == KStream.theEmptyStream;
			if (boolCheck) {
				boolCheck = exp == SymbolCatalog.Callxoperator;
				if (boolCheck) {
					result = KStream.theEmptyStream;
				}
				else {
					boolCheck = exp is SymbolAtom;
					if (boolCheck) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env) {
			return new BranchClosure(closureid, env,null);
		}
		public Flowable InvokeAlternate(Environment env, Globals globals) {
			// Applies the value bound to BooleanKeyword to an empty argument list, with a null
			// exp.
			return env.lookupVariable( SymbolCatalog.BooleanKeyword).apply((Compound) Compound.nil, null, globals);
		}
		public Flowable ReturnDefault(Environment env, Globals globals) {
			return UpgradeAtoms.BooleanTypeName;
		}
		public Flowable SelectBranch(Environment env, Globals globals) {
			Flowable if_result;
			
			// A flag counts as set when its head is not Globals.FALSE. If GenerateCsharp is set
			// the result is BoolLowerTypeName, otherwise BooleanTypeName.
			if ( (Flowable) env.lookupVariable( SymbolCatalog.GenerateCsharp).getHead()!=Globals.FALSE) {
				Flowable comp_tmp=UpgradeAtoms.BoolLowerTypeName;
				if_result=comp_tmp;
			} else if_result=UpgradeAtoms.BooleanTypeName;
			return if_result;
		}
		public Flowable BuildValueFrame(Compound exp, Environment env, Globals globals) {
			Frame localenv = PairFrame.nil;
			
			// Matches exactly one argument. For (x) it returns a frame binding NewType to x, while
			// () or (x y) give the empty stream, so apply takes the fallback.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				localenv = localenv.addBinding(new Binding( SymbolCatalog.NewType, (Flowable) exp.car));
				return localenv;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable StoreValue(Environment env, Globals globals) {
			// Copies NewType from the adjoined frame into OriginalType, which execbody defines as
			// nil beforehand.
			return (Flowable) env.setVariable( SymbolCatalog.OriginalType, env.lookupVariable( SymbolCatalog.NewType));
		}
	}
}

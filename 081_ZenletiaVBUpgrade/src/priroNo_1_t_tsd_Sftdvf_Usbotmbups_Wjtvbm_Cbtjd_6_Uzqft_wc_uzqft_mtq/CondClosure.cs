/*
 * Supplies the four method bodies that CondConstructor installs, with the case chosen by an
 * integer id. The four actions are: store a new original type, store a value into
 * IsIntToShortForced, return IntegerTypeName, or choose among four integer and short type names
 * using the IncVarSize and GenerateCsharp flags. apply checks the arguments for the case and runs
 * the body in env extended by the matched frame. On a mismatch it returns the empty stream,
 * returns a symbol exp, or throws.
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
	public class CondClosure:ClosureAtom {
		/// <summary>
		/// Ids map as 0 SetOriginalType, 1 GetStr, 2 Lprint and 3 SetIsIntToShortForced, matching
		/// CondConstructor.execbody.
		/// </summary>
		public int closureid = 0;
		public CondClosure( int cid, Environment env, Globals globals) : base (env) {
			closureid = cid;
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable temp = null;
			bool boolCheck;
			
			switch (closureid) {
				// Case 3 takes exactly one argument. Its frame binds V, and the body writes that
				// value to IsIntToShortForced.
				case 3:
					temp = this.BuildArgumentFrame(args, env, globals);
					boolCheck = temp != KStream.theEmptyStream;
					if (boolCheck) {
						result = this.StoreArgument(env.adjoin((Frame )temp.getHead()), globals);
					}
					break;
				case 2:
					boolCheck = args == Compound.nil;
					if (boolCheck) {
						temp = PairFrame.nil;
						result = this.GetDefaultResult(env.adjoin((Frame )temp.getHead()), globals);
					} else {
						temp = KStream.theEmptyStream;
					}
					break;
				case 1:
					boolCheck = args == Compound.nil;
					if (boolCheck) {
						temp = PairFrame.nil;
						result = this.EvaluateCond(env.adjoin((Frame )temp.getHead()), globals);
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
			// Fallback for a failed match: Callxoperator yields the empty stream and a symbol exp
			// is returned as is. Anything else, null included, throws OutOfTheLanguageException.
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
			return new CondClosure(closureid, env,null);
		}
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals) {
			Frame localenv = PairFrame.nil;
			
			// One-element list only: (x) binds V to x, while () and (x y) give the empty stream.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				localenv = localenv.addBinding(new Binding( SymbolCatalog.V, (Flowable) exp.car));
				return localenv;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable StoreArgument(Environment env, Globals globals) {
			return (Flowable) env.setVariable( SymbolCatalog.IsIntToShortForced, env.lookupVariable( SymbolCatalog.V));
		}
		public Flowable GetDefaultResult(Environment env, Globals globals) {
			return UpgradeAtoms.IntegerTypeName;
		}
		public Flowable EvaluateCond(Environment env, Globals globals) {
			Flowable if_result;
			
			Flowable comp_tmp_2;
			Flowable comp_tmp_3;
			Flowable comp_tmp_4;
			Flowable comp_tmp_5;
			Flowable comp_tmp_6;
			if ( (Flowable) ((env.lookupVariable( SymbolCatalog.IncVarSize).getHead()==Globals.FALSE)?Globals.FALSE:env.lookupVariable( SymbolCatalog.GenerateCsharp)).getHead()!=Globals.FALSE) if_result = UpgradeAtoms.IntLowerTypeName; else {
				Flowable if_result_7;
				if ( (Flowable) env.lookupVariable( SymbolCatalog.IncVarSize).getHead()!=Globals.FALSE) if ( (Flowable) env.lookupVariable( SymbolCatalog.GenerateCsharp).getHead()!=Globals.FALSE) {
					comp_tmp_2=Globals.FALSE;
					comp_tmp_6=comp_tmp_2;
				} else comp_tmp_6=Globals.TRUE; else comp_tmp_6=Globals.FALSE;
				if ( (Flowable) comp_tmp_6.getHead()!=Globals.FALSE) if_result_7 = UpgradeAtoms.IntegerTypeName; else {
					Flowable if_result_8;
					if ( (Flowable) env.lookupVariable( SymbolCatalog.IncVarSize).getHead()!=Globals.FALSE) {
						comp_tmp_3=Globals.FALSE;
						comp_tmp_5=comp_tmp_3;
					} else comp_tmp_5=Globals.TRUE;
					// The last branch tests Globals.TRUE, so ShortTypeName is chosen whenever that
					// head is not Globals.FALSE.
					if ( (Flowable) ((comp_tmp_5.getHead()==Globals.FALSE)?Globals.FALSE:env.lookupVariable( SymbolCatalog.GenerateCsharp)).getHead()!=Globals.FALSE) if_result_8 = UpgradeAtoms.ShortLowerTypeName; else if ((Flowable) Globals.TRUE.getHead()!=Globals.FALSE) {
						comp_tmp_4=UpgradeAtoms.ShortTypeName;
						if_result_8=comp_tmp_4;
					} else if_result_8=Globals.FALSE;
					if_result_7=if_result_8;
				}
				if_result=if_result_7;
			}
			return if_result;
		}
		public Flowable BuildValueFrame(Compound exp, Environment env, Globals globals) {
			Frame localenv = PairFrame.nil;
			
			// Same one-argument rule, binding NewType for SetOriginalType.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				localenv = localenv.addBinding(new Binding( SymbolCatalog.NewType, (Flowable) exp.car));
				return localenv;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable StoreValue(Environment env, Globals globals) {
			// Copies NewType from the adjoined frame into OriginalType, which execbody resets to
			// nil.
			return (Flowable) env.setVariable( SymbolCatalog.OriginalType, env.lookupVariable( SymbolCatalog.NewType));
		}
	}
}

/*
 * Supplies the body of the ResTo method that TripleConstructor defines. When called with no
 * arguments, apply adjoins an empty frame to the captured environment. BuildPathResult then builds
 * a PercentCall expression from the Object, Index and Value variables visible there. Any non-empty
 * argument list goes to the no-match handling.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {
	[System.SerializableAttribute()]
	public class ConstantBuilderClosure : ClosureAtom {
		#region Metodos utilizados del Delayed
		/// <summary>
		/// Calls PercentCall on two arguments: PercentId applied to the list (SetItemDataName), and
		/// PercentParam applied to the list ResArrow(Object), ResArrow(Index), ResArrow(Value).
		/// Each crossCons onto Compound.nil builds one argument list.
		/// </summary>
		public Flowable BuildPathResult(Environment env, Globals globals) {
				Flowable percentCall =  env.lookupVariable(Symbols.PercentCall);
			Flowable percentId = env.lookupVariable(Symbols.PercentId);
			Compound itemDataArgs;
			// The (SetItemDataName) list is built on first use, then reused from the static cache
			// by every later call on any instance.
			if ((!((OfficeSymbolTable.CompoundCache39) == null))) {
				itemDataArgs = OfficeSymbolTable.CompoundCache39;
			} else {
				itemDataArgs = new Compound(OfficeSymbolTable.SetItemDataName, Compound.nil);
				OfficeSymbolTable.CompoundCache39 = itemDataArgs;
			}
			return percentCall.apply(percentId.apply(itemDataArgs, null, globals).crossCons(env.lookupVariable(Symbols.PercentParam).apply(env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Object).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Index).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			
		}
		#endregion
		
		public int closureid =  0;
		
		public ConstantBuilderClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Flowable result =  null;
				Flowable matchResult =  null;
			// Only id 0 has a case. For any other id, matchResult stays null, the no-match check
			// below is skipped and null is returned.
			switch (closureid) {
				case 0:
				if ((object)((args)) == (object)(Compound.nil)) {
					matchResult = PairFrame.nil;
					result = BuildPathResult(env.adjoin(((Frame)(matchResult.getHead()))), globals);
					
				} else {
					
					matchResult = KStream.theEmptyStream;
					
				}
				
				break;
			}
			// No match: under CallXOperator the result is an empty stream, a symbol expression is
			// returned as is, and anything else throws OutOfTheLanguageException.
			if ((object)(matchResult) == (object)(KStream.theEmptyStream)) {
				if ((object)(exp) == (object)(Symbols.CallXOperator)) {
					
					return KStream.theEmptyStream;
					
				} else {
					
					if (exp is SymbolAtom) {
						
						return exp;
						
					} else {
						throw new OutOfTheLanguageException(exp);
					}
					
				}
				
			}
			
			return result;
		}

		public override ClosureAtom getcopy(Environment env) {
			return new ConstantBuilderClosure( closureid, env, null );
		}
	}
}

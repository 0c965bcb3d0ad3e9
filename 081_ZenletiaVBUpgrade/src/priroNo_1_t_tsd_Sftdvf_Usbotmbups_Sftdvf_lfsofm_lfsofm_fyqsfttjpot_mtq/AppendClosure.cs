/*
 * A closure with two entry points, chosen by closureid, that accept only an empty argument list
 * and extend the captured environment with an empty frame first. Id 0 returns the ToType binding.
 * Id 1 passes Expr, FromType and ToType to the function bound to CastExplicitArrowKeyword. Any
 * non-empty argument list falls through to a shared fallback at the end of apply.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
	[System.SerializableAttribute()]
	public class AppendClosure:ClosureAtom {
		public int closureid = 0;
		public AppendClosure(int cid,Environment env,Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// With args not nil, arg becomes the empty stream and the fallback decides: CallXOperator
		/// gives the empty stream, a SymbolAtom is returned as it is, and anything else throws
		/// OutOfTheLanguageException. An id other than 0 or 1 leaves arg null, so the fallback is
		/// skipped and null is returned.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable returnValue = null;
			Flowable arg = null;
			bool cond;
			switch(closureid) {
				case 1:
				{
					cond = (object)(args) == (object)Compound.nil;
					if (cond) {
						arg = PairFrame.nil;
						returnValue = CastExplicit(env.adjoin((Frame)arg.getHead()), globals);
					} else {
						arg = KStream.theEmptyStream;
					}
					break;

				}
				case 0:
				{
					cond = (object)(args) == (object)Compound.nil;
					if (cond) {
						arg = PairFrame.nil;
						returnValue = GetToType(env.adjoin((Frame)arg.getHead()), globals);
					} else {
						arg = KStream.theEmptyStream;
					}
					break;

				}
			}
			cond = (object)arg == (object)KStream.theEmptyStream;
			if (cond) {
				cond = (object)exp == (object)ExpressionSymbols.CallXOperator;
				if (cond) {
					returnValue = KStream.theEmptyStream;
				} else {
					cond = (object)exp is SymbolAtom;
					if (cond) {
						returnValue = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// The argument list starts with Expr and ends with ToType, and FromType sits between them.
		/// FromType is joined with crossAppend rather than crossCons.
		/// </summary>
		public Flowable CastExplicit(Environment env, Globals globals) {
			return env.lookupVariable(ExpressionSymbols.CastExplicitArrowKeyword).apply((Compound)env.lookupVariable(ExpressionSymbols.Expr).crossCons(env.lookupVariable(ExpressionSymbols.FromType).crossAppend(env.lookupVariable(ExpressionSymbols.ToType).crossCons(Compound.nil))), null, globals);
		}
		public Flowable GetToType(Environment env, Globals globals) {
			return env.lookupVariable(ExpressionSymbols.ToType);
		}
		/// <summary>
		/// Rebuilds the same entry point over the given environment. Globals is passed as null,
		/// which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new AppendClosure(closureid,env,null);
		}
	}
}

/*
 * Defines a type constructor for the CastAsKeyword form and the two methods it installs.
 * TypeDefinition2 registers itself under the given functor and under RExpression. Its match splits
 * a two-element expression into ToType and Expr bindings, and execbody installs NullaryClosure 0
 * as ExpressionType and NullaryClosure 1 as ResTo. Those closures take no arguments and read from
 * the environment they capture: id 0 returns ToType, and id 1 passes ToType and Expr to the
 * function bound to CastAsArrowKeyword.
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
	public class NullaryClosure:ClosureAtom {
		public int closureid = 0;
		public NullaryClosure(int cid,Environment env,Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Only an empty argument list matches. Any other list makes arg the empty stream, and the
		/// same fallback as other closures follows: CallXOperator gives the empty stream, a symbol
		/// is echoed, and any other exp throws. An id other than 0 or 1 returns null.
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
						returnValue = CastAsExpression(env.adjoin((Frame)arg.getHead()), globals);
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
		/// Arguments go in the order ToType, then Expr, which is the same order match binds them
		/// in.
		/// </summary>
		public Flowable CastAsExpression(Environment env, Globals globals) {
			return env.lookupVariable(ExpressionSymbols.CastAsArrowKeyword).apply((Compound)env.lookupVariable(ExpressionSymbols.ToType).crossCons(env.lookupVariable(ExpressionSymbols.Expr).crossCons(Compound.nil)), null, globals);
		}
		public Flowable GetToType(Environment env, Globals globals) {
			return env.lookupVariable(ExpressionSymbols.ToType);
		}
		/// <summary>
		/// Keeps closureid but captures the new environment. Passing null for globals loses
		/// nothing, because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new NullaryClosure(closureid,env,null);
		}
	}
	[System.SerializableAttribute()]
	public class TypeDefinition2:TypeConstructor {
		public static Flowable Define(SymbolAtom functor,Environment env, Globals globals) {
			return env.defineVariable(functor, new TypeDefinition2(env, globals));
		}
		/// <summary>
		/// Methods are defined only while env reports that it is not initialized. Running this
		/// again on an initialized environment leaves ExpressionType and ResTo as they are.
		/// </summary>
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(ExpressionSymbols.ExpressionType, new NullaryClosure(0,env, globals));
				env.defineMethod(ExpressionSymbols.ResTo, new NullaryClosure(1,env, globals));
			}
		}
		/// <summary>
		/// Accepts exactly two elements. For (T e), the frame binds ToType to T and Expr to e. Any
		/// other length, including an empty list, gives the empty stream as no match.
		/// </summary>
		public override Flowable match(Compound exp,Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.ToType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.Expr, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Constructing one also binds RExpression in e to this instance, so Define leaves the same
		/// object under two names.
		/// </summary>
		public TypeDefinition2(Environment e,Globals g):base(ExpressionSymbols.CastAsKeyword) {
			env = e;
			globals = g;
			type = ExpressionSymbols.RExpression;
			e.defineVariable(ExpressionSymbols.RExpression,this);
		}
	}
}

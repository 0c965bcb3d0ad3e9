/*
 * A closure whose behaviour is chosen by an integer id rather than by a stored body. apply accepts
 * only an empty argument list; id 0 delegates to EvaluateHead and id 1 to ExecuteBody, each
 * receiving the closure's environment extended with the head of PairFrame.nil. Any other arguments
 * fall back to returning the empty stream or the call symbol itself, or to throwing. getcopy
 * rebinds the same id to a new environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;



using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
    [Serializable()]
	public class LambdaClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply; only 0 and 1 are handled, so any other id makes apply
		/// return null.
		/// </summary>
		public int closureid = 0;
		public LambdaClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The fallback below runs only when event_ is KStream.theEmptyStream, which the else
		/// branches set whenever args is not nil.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable event_ = null;
			switch (closureid) {
			case 0:
				if (args == Compound.nil) {
					PairFrame function_environment = PairFrame.nil;
					event_ = function_environment;
					// The adjoined environment is built but EvaluateHead does not read it.
					result = EvaluateHead(env.adjoin((Frame)function_environment.getHead()), globals);
				} else {
					event_ = KStream.theEmptyStream;
				}
				break;
			case 1:
				if (args == Compound.nil) {
					PairFrame function_environment = PairFrame.nil;
					event_ = function_environment;
					result = ExecuteBody(env.adjoin((Frame)function_environment.getHead()), globals);
				} else {
					event_ = KStream.theEmptyStream;
				}
				break;
			}
			// For a non-nil argument list, CallXOperatorSymbol yields the empty stream, any other
			// SymbolAtom is returned unchanged, and every other expression throws
			// OutOfTheLanguageException.
			if ((event_ == KStream.theEmptyStream)) { 
				if (exp == Symbols.CallXOperatorSymbol) {
					result = KStream.theEmptyStream;
				} else {
					if ((exp is SymbolAtom)) {
						result = exp;
					} else {
						throw(new OutOfTheLanguageException(exp));
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Passing null for globals is harmless because the constructor never reads it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return  new LambdaClosure(closureid, env, null);
		}
		/// <summary>
		/// Ignores env and exp and applies Literals.CircleText to an empty argument list.
		/// </summary>
		public Flowable EvaluateHead(Environment env, Globals globals)
		{
			return Literals.CircleText.apply(Compound.nil,null, globals);
		}
		public Flowable ExecuteBody(Environment env, Globals globals)
		{
			// Lazily builds the one-element list holding CircleText, shared through Literals by
			// later calls.
			if (Literals.CircleCache == null) {
				Literals.CircleCache = new Compound(Literals.CircleText, Compound.nil);
			}
			// Both tests compare against Globals.FALSE, so any other head counts as true; because
			// of &&, the IsNotSupportedType check runs only after IsVbUserType has passed.
			if (Globals.FALSE != env.lookupVariable(Symbols.IsVbUserTypeSymbol).apply(env.lookupVariable(Symbols.GetOnlyTypeSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead()
				&& Globals.FALSE != env.lookupVariable(Symbols.IsNotSupportedTypeSymbol).apply(MUtils.the_sexecuting(Symbols.GetCompleteNameSymbol, env.lookupVariable(Symbols.SymbolTableSymbol)).apply(env.lookupVariable(Symbols.GetOnlyTypeSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead()) {
				 // Builds a CallNoParen call whose first element is ResArrow of Dot(Object,
				 // Id(CircleCache)), followed by ResArrow of PointGs(Point1, Point2), of Radio and
				 // of Others.
				 return env.lookupVariable(Symbols.CallNoParenSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(Literals.CircleCache, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.PointGsSymbol).apply(env.lookupVariable(Symbols.Point1Symbol).crossCons(env.lookupVariable(Symbols.Point2Symbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.RadioSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.OthersSymbol).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)))), null, globals);
			} else {
				 // Otherwise it wraps CallAmp(Dot(Object, Id(CircleCache)),
				 // ParamList(PointGs(Point1, Point2), Radio, Others)) in a single ResArrow.
				 return env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.CallAmpSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(Literals.CircleCache, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamListSymbol).apply(env.lookupVariable(Symbols.PointGsSymbol).apply(env.lookupVariable(Symbols.Point1Symbol).crossCons(env.lookupVariable(Symbols.Point2Symbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.RadioSymbol).crossCons(env.lookupVariable(Symbols.OthersSymbol).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
		}
	}
}

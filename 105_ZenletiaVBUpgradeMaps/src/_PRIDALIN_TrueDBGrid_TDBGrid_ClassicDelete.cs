/*
 * Rewrites an argument expression into a call that carries the name "ClassicDelete". apply binds
 * the incoming arguments to the pattern variable z1773 through MUtils.mmpat, and Rewrite tests the
 * head of that binding against two functor patterns, each taking no arguments, in a fixed order. A
 * match on m778 calls the function bound to z1779 with a five-item list, one item of which is
 * computed through the functions bound to z143 and z1825. A match on m784 calls that same function
 * with a three-item list. With no match the result is the empty compound, and across calls a
 * compound is cached in the shared field xxxxx.m938.
 */
#pragma warning disable 109

namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;

	[System.Serializable]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_ClassicDelete : ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_ClassicDelete(Environment env) : 
				base(env)
		{
		}
		
		/// <summary>
		/// Any shape check on args is left to Rewrite's patterns; this step only binds args under
		/// z1773 in the environment that MUtils.mmpat returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment tmpEnv;
			tmpEnv = null;
			tmpEnv = MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, env);
			return Rewrite(tmpEnv, globals);
		}
		
		public Flowable Rewrite(Environment env, Globals globals)
		{
			Sexp sexp1;
			Flowable res, tmpNFlowable;
			Frame cframe;
			Flowable tmpNFlowable0;
			Flowable v1;
			QuotedAtom v2;
			QuotedAtom v3;
			Flowable v4;
			Flowable v5;
			Compound v6;
			// Both patterns look only at the head of the bound value, so items after the first
			// never affect the match.
			sexp1 = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
			res = null;
			// Neither pattern binds a variable, so on a match the frame returned is this same
			// empty frame.
			cframe = PairFrame.nil;
			// m778 is tried first and m784 only after it fails; the empty stream, compared by
			// reference, is the no-match signal.
			if ( ((res = MatchFirstPattern(sexp1, cframe, env, globals)) != KStream.theEmptyStream)){
				env = env.adjoin((Frame) (res.getHead()));
				v1 = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779);
				v2 = new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780);
				v3 = new QuotedAtom(new StringAtom("ClassicDelete"));
				v4 = new QuotedAtom(new StringAtom("Object"));
				v5 = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1825);
				// The z143 function, wrapped by MUtils.the_sexecuting with m42, is later applied
				// to v6, and its result becomes the one-element argument list for the z1825
				// function.
				tmpNFlowable0 = MUtils.the_sexecuting(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m42, env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z143));
				// The first call stores a one-element compound holding z1937 in xxxxx.m938; later
				// calls reuse that same object.
				if ((priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.m938 != null))
					v6 = (Compound) priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.m938;
				else {
					v6 = new Compound(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.z1937, (Compound) Compound.nil);
					priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.m938 = v6;
				}
				
				// crossCons builds the list from the right: ('m780 'ClassicDelete 'Object r
				// 'z1939), where r is the z1825 result; the z1779 function's answer to this list
				// is returned.
				return v1.apply(((Sexp) v2).crossCons(((Sexp) v3).crossCons(((Sexp) v4).crossCons(v5.apply(tmpNFlowable0.apply(v6, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1939)).crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
			}
			else {
				if ( ((res = MatchSecondPattern(sexp1, cframe, env, globals)) != KStream.theEmptyStream)){
					env = env.adjoin((Frame) (res.getHead()));
					tmpNFlowable = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779);
					// Only three quoted items are passed, ('z1785 'ClassicDelete 'm942), so
					// neither z143 nor z1825 is evaluated on this path.
					return tmpNFlowable.apply(((Sexp) new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785)).crossCons(((Sexp) new QuotedAtom(new StringAtom("ClassicDelete"))).crossCons(((Sexp) new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m942)).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
				}
				else {
					// With no pattern matched the empty compound is returned, not an exception.
					res = PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// A null result means exp does not carry the m784 functor; otherwise its argument list,
		/// the cdr, is checked.
		/// </summary>
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784)) != null){
				return MatchSecondPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only an empty argument list matches: (f) gives back cframe unchanged, while (f x) gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) {
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same check as MatchSecondPattern, made against the m778 functor.
		/// </summary>
		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778)) != null){
				return MatchFirstPatternArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a functor with no arguments and returns the frame it was given.
		/// </summary>
		public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) {
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}

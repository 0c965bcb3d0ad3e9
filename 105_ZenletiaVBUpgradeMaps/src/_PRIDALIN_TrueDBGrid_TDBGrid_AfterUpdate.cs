/*
 * Selects and runs a rewrite for a sender term matched out of the call arguments, producing the
 * event name "AfterUpdate". apply binds the arguments against the pattern held in z1773 within the
 * captured environment, and ApplyRule takes the head of that binding as the sender. ApplyRule
 * tries MatchFirstPattern, then MatchSecondPattern, in that order. The first that succeeds decides
 * which argument list is passed to the function bound to z1779, and Compound.nil is returned when
 * neither matches. One argument value is cached in the static field xxxxx.z1827, so every instance
 * shares it.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.VBUpgrade;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	[Serializable()]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_AfterUpdate : ClosureAtom
	{
		/// <summary>
		/// The environment goes to the ClosureAtom base, and apply later reads it back through the
		/// inherited env to bind incoming arguments.
		/// </summary>
		public _PRIDALIN_TrueDBGrid_TDBGrid_AfterUpdate(Environment env)
			: base(env)
		{
		}
		/// <summary>
		/// The exp parameter is not used. Only args are matched, through MUtils.mmpat, and the
		/// resulting environment is handed to ApplyRule.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, env);
			return this.ApplyRule(matchedEnv, globals);
		}
		public Flowable ApplyRule(Environment env, Globals globals)
		{
			// The sender is the head of the value bound to z1773, so only the first element of
			// that binding is tested against the patterns.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sender = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
			// cframe starts as PairFrame.nil, and both matchers return it unchanged on success, so
			// a match adds no bindings of its own.
			Flowable res154 = null; Frame cframe154 = PairFrame.nil;
			// Failure is signalled by the KStream.theEmptyStream instance itself, so the test is a
			// reference comparison. The first pattern is always tried before the second.
			if ((res154 = this.MatchFirstPattern(sender, cframe154, env, globals)) != KStream.theEmptyStream)					{
				env = env.adjoin((Frame) res154.getHead());
				// Builds a five-element argument list through nested crossCons calls ending in
				// Compound.nil: quoted m780, "AfterUpdate", "Object", then z1825 applied to a
				// one-element list holding res160 applied to res161, then quoted m828. That list
				// is passed to the function bound to z1779.
				Flowable res155 = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779); Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom res156 = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780);	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom res157 = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AfterUpdate"));	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom res158 = new  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object"));	Flowable res159 = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1825); Flowable res160 = MUtils.the_sexecuting(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m42, env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z143)); Compound res161 = null;
				// res161 is created only on the first call, as a one-element Compound of m826, and
				// is stored in the static z1827. Later calls and other instances reuse that same
				// object.
				if (priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.z1827 != null) {res161 = priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.z1827;}				else {res161 = new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.m826, Compound.nil); priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxxx.z1827 = res161;}			return res155.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) res156).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) res157).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) res158).crossCons(res159.apply(res160.apply(res161,null,globals).crossCons(Compound.nil),null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m828)).crossCons(Compound.nil))))), null,globals);
			}
			else {			res154 = this.MatchSecondPattern(sender, cframe154, env, globals); 
				// When the second pattern matches, z1779 is called with a shorter three-element
				// list: quoted z1785, "AfterUpdate" and quoted z1831.
				if ( res154 != KStream.theEmptyStream ) {
					env = env.adjoin((Frame) res154.getHead());
					return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AfterUpdate"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1831)).crossCons(Compound.nil))), null, globals);}else {			res154 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;  
			// When neither pattern matches, the result is Compound.nil rather than an error.
			return Compound.nil;
		}}}
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression returns non-null when the sender's functor is m784.
		/// Only the remaining elements (cdr) then go on to the argument check.
		/// </summary>
		public Flowable MatchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784))	!= null)	{
				return this.MatchSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals);
			}		else		{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when no arguments follow the functor. For example, m784 on its own yields
		/// cframe, while m784 followed by one argument yields the empty stream.
		/// </summary>
		public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))			{
				return cframe;
			}			else			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as MatchSecondPattern, but it tests for functor m778.
		/// </summary>
		public Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778))	!= null)	{
				return this.MatchFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals);
			}		else		{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// As with the second pattern, only a functor with zero arguments matches.
		/// </summary>
		public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))			{
				return cframe;
			}			else			{
				return KStream.theEmptyStream;
			}
		}
	}
}

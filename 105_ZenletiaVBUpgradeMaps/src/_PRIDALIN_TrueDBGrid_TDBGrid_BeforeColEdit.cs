/*
 * Selects and runs a rewrite for a sender term, producing the event name "CellBeginEdit". apply
 * binds the call arguments against the pattern held in z1773 within the captured environment, and
 * ApplyRule takes the head of that binding as the sender. ApplyRule tries MatchFirstPattern first,
 * then MatchSecondPattern. Each success calls the function bound to z1779 with its own quoted
 * argument list, and Compound.nil is returned when neither pattern matches.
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
	public class _PRIDALIN_TrueDBGrid_TDBGrid_BeforeColEdit : ClosureAtom
	{
		/// <summary>
		/// The environment is stored by the ClosureAtom base, and apply reads it as the inherited
		/// env when binding arguments.
		/// </summary>
		public _PRIDALIN_TrueDBGrid_TDBGrid_BeforeColEdit(Environment env)
			: base(env)
		{
		}
		/// <summary>
		/// exp is ignored; only args are matched against z1773 before ApplyRule runs.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, env);
			return this.ApplyRule(matchedEnv, globals);
		}
		public Flowable ApplyRule(Environment env, Globals globals)
		{
			// Only the head of the z1773 binding is tested against the patterns.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sender = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
			Flowable res162 = null; Frame cframe162 = PairFrame.nil;
			// A match is detected by comparing against the KStream.theEmptyStream instance. Order
			// matters, because the first pattern wins.
			if ((res162 = this.MatchFirstPattern(sender, cframe162, env, globals)) != KStream.theEmptyStream)					{
				env = env.adjoin((Frame) res162.getHead());
				// Passes five quoted items, chained with crossCons and ending in Compound.nil, to
				// the function bound to z1779: m780, "CellBeginEdit", "Object",
				// "System.Windows.Forms.DataGridViewCellCancelEventArgs" and z1781.
				return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBeginEdit"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataGridViewCellCancelEventArgs"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1781)).crossCons(Compound.nil))))), null,globals);
			}
			else {			res162 = this.MatchSecondPattern(sender, cframe162, env, globals); 
				// The second pattern produces a three-item list: quoted z1785, "CellBeginEdit" and
				// quoted z1841.
				if ( res162 != KStream.theEmptyStream ) {
					env = env.adjoin((Frame) res162.getHead());
					return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellBeginEdit"))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1841)).crossCons(Compound.nil))), null, globals);}else {			res162 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;  
			// When no pattern matches, Compound.nil is returned.
			return Compound.nil;
		}}}
		/// <summary>
		/// The match succeeds when wfeFunctorCheckExpression returns non-null for functor m784,
		/// after which the cdr is checked for arguments.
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
		/// Succeeds only on an empty argument list and returns the incoming frame unchanged. Any
		/// argument after the functor yields the empty stream.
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
		/// Same check as MatchSecondPattern, but against functor m778.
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
		/// Only a bare m778 with zero arguments matches.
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

/*
 * Maps a row-insertion event form to a single-argument call. apply binds args to z1773 through
 * MUtils.mmpat, and evaluate takes the head of that binding. It then tries the argument-less
 * functor m778, then m784. Each successful match calls the function bound to z1779 with a
 * one-element list, and a miss on both returns Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Maps {
	[System.Serializable]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_AfterInsert: ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_AfterInsert(Environment env) : base(env){}
		/// <summary>
		/// evaluate depends on the z1773 binding that mmpat adds here.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local = null;
			local = MUtils.mmpat(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773, args, env);
			return evaluate(local, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp input = env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1773).getHead();
			Flowable match = null;
			{
				Frame frame =  PairFrame.nil;
				// The first shape wins when tried first; the second is tested only after this one
				// returns KStream.theEmptyStream.
				if ((match = this.matchFirstPattern(input,frame,env,globals))!=KStream.theEmptyStream) 
				{
					env = env.adjoin((Frame)match.getHead());
					// Unlike the delete and column-update forms, this passes just one quoted atom,
					// m814, as the whole argument list.
					return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Sexp)new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m814)).crossCons(Compound.nil),(Flowable)null,globals);
				}
				else if ((match = this.matchSecondPattern(input,frame,env,globals))!=KStream.theEmptyStream) 
				{
					env = env.adjoin((Frame)match.getHead());
					// The second shape passes the single quoted atom z1817 instead.
					return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Sexp)new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1817)).crossCons(Compound.nil),(Flowable)null,globals);
				}
			  else 
				{
					// Neither shape matched, so the empty compound is returned.
					return (Flowable)Compound.nil;
				}
			}
		}
		public Flowable matchSecondPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The cast to Compound before cdr assumes a non-null check result is a compound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784))!=null) {
				return (Flowable)this.matchSecondArguments((((Compound)exp).cdr), cframe, env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable matchSecondArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable matchFirstPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778))!=null) {
				return (Flowable)this.matchFirstArguments((((Compound)exp).cdr), cframe, env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable matchFirstArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// An empty argument list matches and returns the frame untouched; any argument makes
			// the match fail.
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
	}
}

/*
 * Rewrites a row-deletion event form into a call on the function bound to z1773's sibling variable
 * z1779. apply uses MUtils.mmpat to bind args to z1773, and evaluate reads that binding's head.
 * The head is checked against the argument-less functor m778 and, failing that, m784. The two
 * shapes lead to different argument lists, and neither shape adds bindings, since the frame passes
 * through unchanged. Input that fits neither shape produces Compound.nil.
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
	public class _PRIDALIN_TrueDBGrid_TDBGrid_AfterDelete: ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_AfterDelete(Environment env) : base(env){}
		/// <summary>
		/// Builds the local environment that evaluate reads z1773 from; the outer env held by the
		/// closure is the base it extends.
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
				// Order matters here: m778 is tested before m784, and a failed test returns
				// KStream.theEmptyStream, which is compared by reference.
				if ((match = this.matchFirstPattern(input,frame,env,globals))!=KStream.theEmptyStream) 
				{
					// The head of the match result is cast to Frame and adjoined, so z1779 is
					// looked up in the extended environment.
					env = env.adjoin((Frame)match.getHead());
					// Five quoted arguments in order: m780, "RowDeleted", "Object", the
					// DataRowChangeEventArgs type name and z1781.
					return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Sexp)new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780)).crossCons(((Sexp)new QuotedAtom(new StringAtom("RowDeleted"))).crossCons(((Sexp)new QuotedAtom(new StringAtom("Object"))).crossCons(((Sexp)new QuotedAtom(new StringAtom("System.Data.DataRowChangeEventArgs"))).crossCons(((Sexp)new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1781)).crossCons(Compound.nil))))),(Flowable)null,globals);
				}
				else if ((match = this.matchSecondPattern(input,frame,env,globals))!=KStream.theEmptyStream) 
				{
					env = env.adjoin((Frame)match.getHead());
					// Three quoted arguments: z1785, "RowDeleted" and m806. Unlike the first
					// branch, this list has no sender or event-args type names.
					return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Sexp)new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785)).crossCons(((Sexp)new QuotedAtom(new StringAtom("RowDeleted"))).crossCons(((Sexp)new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m806)).crossCons(Compound.nil))),(Flowable)null,globals);
				}
			  else 
				{
					// No pattern matched; the empty compound is returned.
					return (Flowable)Compound.nil;
				}
			}
		}
		public Flowable matchSecondPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784))!=null) {
				return (Flowable)this.matchSecondArguments((((Compound)exp).cdr), cframe, env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable matchSecondArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Only an empty argument list matches, in which case the incoming frame is returned as
			// the match.
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable matchFirstPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The check returns null when the head is not the m778 functor; otherwise its cdr
			// holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m778))!=null) {
				return (Flowable)this.matchFirstArguments((((Compound)exp).cdr), cframe, env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable matchFirstArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
	}
}

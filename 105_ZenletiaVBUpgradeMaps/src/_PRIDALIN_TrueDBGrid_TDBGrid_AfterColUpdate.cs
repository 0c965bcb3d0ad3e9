/*
 * Turns one grid event form into a call on another function. apply binds the incoming arguments to
 * the pattern variable z1773 with MUtils.mmpat, and evaluate then tests that variable's head
 * against two shapes in turn: the bare functor m778 first, then m784. Each matchX/matchXArguments
 * pair returns the unchanged frame on success or KStream.theEmptyStream on failure. On a match,
 * evaluate adjoins the frame to the environment and applies the function bound to z1779 to a fixed
 * list of quoted atoms. If neither shape matches, it yields Compound.nil.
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
	public class _PRIDALIN_TrueDBGrid_TDBGrid_AfterColUpdate: ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_AfterColUpdate(Environment env) : base(env){}
		/// <summary>
		/// The environment built from args goes straight to evaluate, which needs z1773 to be bound
		/// in it.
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
				// Both tests start from the same empty frame. The first shape is tried first, so
				// an input that fits both only ever takes this branch.
				if ((match = this.matchFirstPattern(input,frame,env,globals))!=KStream.theEmptyStream) 
				{
					env = env.adjoin((Frame)match.getHead());
					// The nested crossCons calls, ending in Compound.nil, build a five-element
					// list: m780, "CellUpdated", "Object", the DataGridViewCellValueEventArgs type
					// name and z1781, each wrapped in QuotedAtom.
					return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Sexp)new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m780)).crossCons(((Sexp)new QuotedAtom(new StringAtom("CellUpdated"))).crossCons(((Sexp)new QuotedAtom(new StringAtom("Object"))).crossCons(((Sexp)new QuotedAtom(new StringAtom("System.Windows.Forms.DataGridViewCellValueEventArgs"))).crossCons(((Sexp)new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1781)).crossCons(Compound.nil))))),(Flowable)null,globals);
				}
				else if ((match = this.matchSecondPattern(input,frame,env,globals))!=KStream.theEmptyStream) 
				{
					env = env.adjoin((Frame)match.getHead());
					// The second shape gets a shorter three-element list: z1785, "CellUpdated" and
					// m796.
					return env.lookupVariable(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1779).apply(((Sexp)new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.z1785)).crossCons(((Sexp)new QuotedAtom(new StringAtom("CellUpdated"))).crossCons(((Sexp)new QuotedAtom(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m796)).crossCons(Compound.nil))),(Flowable)null,globals);
				}
			  else 
				{
					// Neither shape matched, so the result is the empty compound rather than an
					// empty stream.
					return (Flowable)Compound.nil;
				}
			}
		}
		public Flowable matchSecondPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A non-null result from the functor check counts as a match, and its cdr is taken as
			// the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx.m784))!=null) {
				return (Flowable)this.matchSecondArguments((((Compound)exp).cdr), cframe, env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable matchSecondArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Succeeds only when the functor carried no arguments; any argument at all makes the
			// pattern fail.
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
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
	}
}

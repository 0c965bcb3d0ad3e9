/*
 * Rewrites an expression for the "ButtonClick" event with the same two-step matching as the other
 * closure in this namespace. apply binds the args under z1773, and the head of that value is
 * tested first against functor m778 and then against functor m784, each with no arguments. The
 * first match calls z1779 with quoted constants that include "ButtonClick", "Object" and
 * "System.Windows.Forms.DataGridViewCellEventArgs". The second match calls z1779 with quoted
 * z1785, "ButtonClick" and m786. Anything else yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using DefaultScope = Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel;
namespace Zenletia.VBUpgrade.Maps

{
	[Serializable]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_ButtonClick:ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_ButtonClick(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local0Env = null;
			// The environment returned here holds z1773, the name EvaluateBody reads the input
			// from.
			local0Env = MUtils.mmpat(DefaultScope.xxxx.z1773, args, env);
			return EvaluateBody(local0Env, globals);
		}
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			Sexp temp0Expr = (Sexp)env.lookupVariable(DefaultScope.xxxx.z1773).getHead();
			Flowable local1Frame = null;
			// Both patterns leave the empty starting frame unchanged, so a match adds no bindings.
			Frame local2Frame = (Frame)PairFrame.nil;
			if((local1Frame = (Flowable)(MatchFirstPattern(temp0Expr, (Frame)local2Frame, env, globals))) != KStream.theEmptyStream)
			{
				// The matched frame is adjoined first so that the lookup of z1779 runs in the
				// extended environment.
				env = (Environment)env.adjoin((Frame)local1Frame.getHead());
				// Unlike the "BeforeUpdate" closure, every value passed here is a constant: m780,
				// three strings and z1781, joined by crossCons, with no nested call.
				return env.lookupVariable(DefaultScope.xxxx.z1779).apply((Sexp)(new QuotedAtom((Sexp)(DefaultScope.xxxx.m780))).crossCons((Sexp)(new QuotedAtom((Sexp)(new StringAtom("ButtonClick")))).crossCons((Sexp)(new QuotedAtom((Sexp)(new StringAtom("Object")))).crossCons((Sexp)(new QuotedAtom((Sexp)(new StringAtom("System.Windows.Forms.DataGridViewCellEventArgs")))).crossCons((Sexp)(new QuotedAtom((Sexp)(DefaultScope.xxxx.z1781)))).crossCons((Flowable)(Compound.nil))))), (Flowable)null, globals);
			}
			else
				if((local1Frame = (Flowable)(MatchSecondPattern(temp0Expr, (Frame)local2Frame, env, globals))) != KStream.theEmptyStream)
				{
					env = (Environment)env.adjoin((Frame)local1Frame.getHead());
					// The second pattern passes three quoted values instead of five, with m786 in
					// place of the event-args type name.
					return env.lookupVariable(DefaultScope.xxxx.z1779).apply((Sexp)(new QuotedAtom((Sexp)(DefaultScope.xxxx.z1785))).crossCons((Sexp)(new QuotedAtom((Sexp)(new StringAtom("ButtonClick")))).crossCons((Sexp)(new QuotedAtom((Sexp)(DefaultScope.xxxx.m786))).crossCons((Flowable)(Compound.nil)))), (Flowable)null, globals);
				}
				else
				{
					local1Frame = (Flowable)PairFrame.nil;
					// When no pattern matches, nil is returned without calling z1779.
					return (Compound.nil);
				}
		}
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means the head's functor is m784, and only its remaining arguments
			// are passed on.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)DefaultScope.xxxx.m784)) != null)
			{
				return (Flowable)MatchSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return (Flowable)KStream.theEmptyStream;
		}
		
		public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A match requires no arguments at all; even one argument makes the pattern fail.
			if(exp == (Compound.nil))
			{
				return (Flowable)(cframe);
			}
			else
				return (Flowable)KStream.theEmptyStream;
		}
		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same check as the second pattern, but against functor m778.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)DefaultScope.xxxx.m778)) != null)
			{
				return (Flowable)MatchFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return (Flowable)KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == (Compound.nil))
			{
				return (Flowable)(cframe);
			}
			else
				return (Flowable)KStream.theEmptyStream;
		}
		
	}
}

/*
 * Rewrites an expression for the "BeforeUpdate" event as a callable closure. apply binds the
 * incoming args under z1773 and EvaluateBody takes the head of that value as the expression to
 * rewrite. That expression is tested against two patterns in order, each a functor (m778, then
 * m784) with an empty argument list. On a match the function bound to z1779 is called with a chain
 * of quoted values built by crossCons. If neither pattern matches, the result is Compound.nil. The
 * argument list at m894 is built once and then reused by every later call.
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
	/// <summary>
	/// Serializable, so instances, including the environment handed to the base constructor, can go
	/// through .NET serialization.
	/// </summary>
	[Serializable]
	public class _PRIDALIN_TrueDBGrid_TDBGrid_BeforeUpdate:ClosureAtom
	{
		public _PRIDALIN_TrueDBGrid_TDBGrid_BeforeUpdate(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local0Env = null;
			// EvaluateBody reads z1773 back from the environment returned here, so the args must
			// be bound under that name.
			local0Env = MUtils.mmpat(DefaultScope.xxxx.z1773, args, env);
			return EvaluateBody(local0Env, globals);
		}
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched; any further elements are ignored.
			Sexp temp0Expr = (Sexp)env.lookupVariable(DefaultScope.xxxx.z1773).getHead();
			Flowable local0Frame = null;
			// Matching starts from the empty frame, and neither pattern adds bindings, so the
			// frame adjoined on a match is this same empty frame.
			Frame local1Frame = (Frame)PairFrame.nil;
			// The first pattern is tried before the second; the empty stream is the no-match
			// signal for both.
			if((local0Frame = (Flowable)(MatchFirstPattern(temp0Expr, (Frame)local1Frame, env, globals))) != KStream.theEmptyStream)
			{
				// The matched frame is adjoined before any lookup so that later lookups see its
				// bindings.
				env = (Environment)env.adjoin((Frame)local0Frame.getHead());
				Flowable temp1Expr = (Flowable)env.lookupVariable(DefaultScope.xxxx.z1779);
				QuotedAtom temp2Expr = (QuotedAtom)(new QuotedAtom((Sexp)(DefaultScope.xxxx.m780)));
				QuotedAtom temp3Expr = (QuotedAtom)(new QuotedAtom((Sexp)(new StringAtom("BeforeUpdate"))));
				QuotedAtom temp4Expr = (QuotedAtom)(new QuotedAtom((Sexp)(new StringAtom("Object"))));
				Flowable temp5Expr = (Flowable)env.lookupVariable(DefaultScope.xxxx.z1825);
				// the_sexecuting is given m42 and the value of z143, and the result is applied to
				// the cached argument list below.
				Flowable temp6Expr = (Flowable)MUtils.the_sexecuting(DefaultScope.xxxx.m42, env.lookupVariable(DefaultScope.xxxx.z143));
				Compound tempArg0;
				// The argument list is built at most once, on the first call that finds m894 null,
				// and is then shared by all later calls.
				if(DefaultScope.xxxxx.m894 != null)
					tempArg0 = DefaultScope.xxxxx.m894;
				else
				{
					tempArg0 = (Compound)(new Compound((Sexp)(DefaultScope.xxxxx.z1893), (Compound)(Compound.nil)));
					DefaultScope.xxxxx.m894 = tempArg0;
				}
				// Calls z1779 with quoted m780, "BeforeUpdate" and "Object", the result of z1825
				// applied to the computed value, and quoted z1895, all joined by crossCons.
				return temp1Expr.apply(temp2Expr.crossCons((Sexp)temp3Expr.crossCons((Sexp)temp4Expr.crossCons((Sexp)temp5Expr.apply(temp6Expr.apply((Compound)tempArg0, (Flowable)null, globals).crossCons((Flowable)(Compound.nil)), (Flowable)null, globals).crossCons((Sexp)(new QuotedAtom((Sexp)(DefaultScope.xxxx.z1895)))).crossCons((Flowable)(Compound.nil))))), (Flowable)null, globals);
			}
			else
				if((local0Frame = (Flowable)(MatchSecondPattern(temp0Expr, (Frame)local1Frame, env, globals))) != KStream.theEmptyStream)
				{
					env = (Environment)env.adjoin((Frame)local0Frame.getHead());
					// For the second pattern only three quoted values are passed: z1785,
					// "BeforeUpdate" and m898.
					return env.lookupVariable(DefaultScope.xxxx.z1779).apply((Sexp)(new QuotedAtom((Sexp)(DefaultScope.xxxx.z1785))).crossCons((Sexp)(new QuotedAtom((Sexp)(new StringAtom("BeforeUpdate")))).crossCons((Sexp)(new QuotedAtom((Sexp)(DefaultScope.xxxx.m898))).crossCons((Flowable)(Compound.nil)))), (Flowable)null, globals);
				}
				else
				{
					local0Frame = (Flowable)PairFrame.nil;
					// When no pattern matches, nil is returned and z1779 is not called.
					return (Compound.nil);
				}
		}
		/// <summary>
		/// A null result from wfeFunctorCheckExpression means the functor is not m784; otherwise
		/// only the arguments after it are checked.
		/// </summary>
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)DefaultScope.xxxx.m784)) != null)
			{
				return (Flowable)MatchSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return (Flowable)KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches only an empty argument list and returns the frame unchanged; any argument gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == (Compound.nil))
			{
				return (Flowable)(cframe);
			}
			else
				return (Flowable)KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)DefaultScope.xxxx.m778)) != null)
			{
				return (Flowable)MatchFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return (Flowable)(KStream.theEmptyStream);
		}
		
		public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == (Compound.nil))
			{
				return (Flowable)(cframe);
			}
			else
				return (Flowable)(KStream.theEmptyStream);
		}
	}
}

/*
 * Picks one of three behaviours by closureid. Each one matches the argument list into a binding
 * frame and then evaluates a body in the closure's environment extended with that frame. Matching
 * returns either a Frame, used as a single-solution Flowable, or KStream.theEmptyStream, which
 * apply treats as a failed match. Id 1 matches a well-formed expression, binding its head, its
 * rest as a segment and the whole expression, and then applies closures looked up in the
 * environment, one of them a new id-2 GoalClosure. Deferred steps come back through call, keyed by
 * the label given to GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using parser = Zenletia.Kablok.Runtime.parser;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_nbq_tfu_mtq
{
	[Serializable]
	public class GoalClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

		/// <summary>
		/// Takes exactly one argument. An empty list, or one with a second element, gives the empty
		/// stream, so (g) and (g a b) fail and (g a) goes on to MatchGoal with an empty frame.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp == compounds.Compound.nil || !(exp.cdr == compounds.Compound.nil))
				return KStream.theEmptyStream;
			return MatchGoal(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Each frame produced by MatchWellFormed is extended through call label 0 (BindGoal). The
		/// state is passed as {exp, env, globals}, which is the order call reads it back in.
		/// </summary>
		public Flowable MatchGoal
 (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable argv = null;
			argv = MatchWellFormed(exp, cframe, env, globals);
			return argv.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		public Flowable BindGoal(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds m110040 to the whole goal expression, not to a part of it.
			cframe = cframe.addBinding(new Binding(ClosureSymbols.m110040, exp));
			return cframe;
		}
		public Flowable MatchWellFormed(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from wfeCheckExpression is cast to Compound, so here it must be a
			// list. Null rejects the expression and gives the empty stream.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchHeadAndRest((Compound)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchHeadAndRest(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == compounds.Compound.nil)
				return KStream.theEmptyStream;
			// For (a b c), z1110033 gets a, and (b c) goes on to become the segment.
			cframe = cframe.addBinding(new Binding(ClosureSymbols.z1110033, exp.car));
			exp = exp.cdr;
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Wraps the rest as a SegmentAtom running up to nil and binds it to m110032. The
			// resulting frame is the match result.
			return cframe = cframe.addBinding(new Binding(ClosureSymbols.m110032, new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// First z1110027 is defined as m110028 applied to (new id-2 GoalClosure, segment). Then
		/// m110022 is applied to (head, optimized env), and its result is applied to z1110027's
		/// value. The second step reads z1110027, so the order must stay.
		/// </summary>
		public Flowable EvaluateGoalBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((parser.sexpressions.Sexp)env.defineVariable(ClosureSymbols.z1110027, env.lookupVariable(ClosureSymbols.m110028).apply(new GoalClosure(2,env,globals)
				.crossCons(env.lookupVariable(ClosureSymbols.m110032).crossCons(Compound.nil)), null,globals))).forceAllSolutions();
			((parser.sexpressions.Sexp)env.defineVariable(ClosureSymbols.z1110021, env.lookupVariable(ClosureSymbols.m110022).apply(env.lookupVariable(ClosureSymbols.z1110033).crossCons(((Sexp)env.optimize())
				.crossCons(Compound.nil)), null,globals).apply(env.lookupVariable(ClosureSymbols.z1110027).crossAppend(Compound.nil), null,globals))).forceAllSolutions();
			return env.lookupVariable(ClosureSymbols.z1110021);
		}
		public Flowable MatchUnaryArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != compounds.Compound.nil && exp.cdr == compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ClosureSymbols.z1110023, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies m110018 to a one-element list holding the bound argument.
		/// </summary>
		public Flowable EvaluateUnaryBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ClosureSymbols.m110018).apply(env.lookupVariable(ClosureSymbols.z1110023).crossCons(Compound.nil), null,globals);
		}
		public Flowable MatchSingleArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != compounds.Compound.nil && exp.cdr == compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ClosureSymbols.z1110023, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Defines z1110021 as m110022 applied to (z1110023, optimized env), then returns it
		/// through a fresh lookup.
		/// </summary>
		public Flowable EvaluateDefinitionBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((parser.sexpressions.Sexp)env.defineVariable(ClosureSymbols.z1110021, env.lookupVariable(ClosureSymbols.m110022).apply(env.lookupVariable(ClosureSymbols.z1110023).crossCons(((Sexp)env.optimize())
				.crossCons(Compound.nil)), null,globals))).forceAllSolutions();
			return env.lookupVariable(ClosureSymbols.z1110021);
		}
		/// <summary>
		/// Label 1, from apply id 1, adjoins the frame at the head of arg. Label 0, from MatchGoal,
		/// treats arg as the frame for BindGoal. Any other label returns null.
		/// </summary>
		public override Flowable call(System.Int32 label, System.Object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch(label){
			case (System.Int32)1:
{
				// The field is static, so every label-1 call overwrites the same slot.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)arg.getHead());
				ret = EvaluateGoalBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
}
			case (System.Int32)0:
				ret = BindGoal((Sexp)state[0],(Frame)arg,(Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			return ret;
		}

		public GoalClosure(System.Int32 cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env){
			closureid = cid;
		}
		/// <summary>
		/// 0 selects the definition body, 1 the goal match and 2 the unary body. getcopy keeps this
		/// value.
		/// </summary>
		public int closureid = (Int32)0;
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Flowable ret = null;
			Flowable tmp = null;
			// An id other than 0, 1 or 2 leaves tmp and ret null, so apply returns null.
			switch(closureid){
			case (Int32)2:
				tmp = MatchUnaryArgument(args, env, globals);
				if(!(tmp == KStream.theEmptyStream))
				{
					ret = EvaluateUnaryBody(env.adjoin((environments.Frame)tmp.getHead()), globals);
				}
				break;
			case (Int32)1:
				tmp = MatchArguments(args, env, globals);
				if(!(tmp == KStream.theEmptyStream))
				{
					// With z1110045, every solution frame is evaluated through call label 1.
					// Otherwise only the first frame (getHead) is used.
					if(!(exp == ClosureSymbols.z1110045))
						ret = EvaluateGoalBody(env.adjoin((environments.Frame)tmp.getHead()), globals);
					else
						ret = tmp.flatmap(new GenericInternalFunction(this, (Int32)1, new object[] { globals }));
				}
				break;
			case (Int32)0:
				tmp = MatchSingleArgument(args, env, globals);
				if(!(tmp == KStream.theEmptyStream))
				{
					ret = EvaluateDefinitionBody(env.adjoin((environments.Frame)tmp.getHead()), globals);
				}
				break;
			}
			// On a failed match the result is the empty stream for z1110045 and exp itself for a
			// SymbolAtom. Anything else throws OutOfTheLanguageException.
			if(tmp == KStream.theEmptyStream)
			if(exp == ClosureSymbols.z1110045)
				ret = KStream.theEmptyStream;
			else
			if(exp is SymbolAtom)
				ret = exp;
			else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			return ret;
		}
		/// <summary>
		/// Keeps closureid, rebinds to the given env and passes null for globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new GoalClosure(closureid, env, null);
		}
	}
}

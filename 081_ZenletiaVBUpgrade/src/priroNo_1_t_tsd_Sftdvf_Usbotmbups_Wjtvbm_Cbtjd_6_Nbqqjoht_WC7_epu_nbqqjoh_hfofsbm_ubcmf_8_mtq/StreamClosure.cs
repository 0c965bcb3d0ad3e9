/*
 * Binds a one-element argument list to a named variable and dispatches an expression through
 * ordered pattern clauses. BuildFirstArgFrame and BuildSecondArgFrame return a frame for a single
 * argument, or the empty stream to signal no match. EvaluateClauses reads the bound Expression and
 * tries Match2, then Match3, then BindExpression. The first frame that is not the empty stream
 * extends the environment before its evaluation step runs.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	[Serializable]
	public partial class StreamClosure : ClosureAtom
	{
		public Flowable BuildFirstArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// True only for exactly one argument: (x) binds x, while () or (x y) returns the empty
			// stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable Run(Environment env, Globals globals)
		{
			return EvaluateClauses(env, globals);
		}

		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			// Clause order matters, because the first matcher returning a non-empty stream wins
			// and later matchers are not tried.
			if ((flowable = Match2(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return Evaluate2(env, globals);
			}
			if ((flowable = Match3(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				return Evaluate3(env, globals);
			}
			if ((flowable = BindExpression(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flowable.getHead());
				// The fallback applies a new closure built with 4 to a one-element list holding
				// the expression.
				return new StreamClosure(4, env, globals).apply(env.lookupVariable(LispSymbols.OtherExpression).crossCons(Compound.nil), null, globals);
			}
			flowable = PairFrame.nil;
			return Compound.nil;
		}

		public Flowable BuildSecondArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(LispSymbols.E, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyAppendedArguments(Environment env, Globals globals)
		{
			// Curried call: the log function is applied to the message list, and its result is
			// applied to a one-element list holding E.
			return 
				env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc).apply(CachedLists.NotUpgradedMessage.crossAppend(Compound.nil), null, globals)
				.apply(env.lookupVariable(LispSymbols.E).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Always adds a binding, so the result is never the empty stream.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.OtherExpression, (Flowable) expr));
			return cframe;
		}
	}
}

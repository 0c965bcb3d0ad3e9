/*
 * A rule closure that drives a translator through functions it looks up in the environment.
 * ExecuteStatement stores EvaluateMatch's value in Result. When the Asp function's answer is not
 * FALSE, ProcessClause queues pre-statements, logs a not-supported entry and replaces Result.
 * TestGoal chooses that replacement by running a small matcher over the current statement. In the
 * matcher a returned frame means success and the shared empty stream means failure. Argument lists
 * are built on first use and kept in static VbNameMappings fields.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	[Serializable]
	public partial class PatternMatchClosure : ClosureAtom {

		/// <summary>
		/// Any list whose length is not exactly two fails with the empty stream. A two-element list
		/// (a b) yields a fresh frame with Args bound to a and Expr bound to b.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp.Length() != 2) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.Args, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// The counter update runs to completion before the call is built, so it takes effect even
		/// if the caller never consumes the returned stream.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals) {
			Flowable incStatCounter = MUtils.the_sexecuting(SymbolCatalog.IncStatCounter, env.lookupVariable(SymbolCatalog.StarCodeStats));
			// The one-element argument list is created once and then reused from the static field
			// on every later call.
			Compound beepArgs = VbNameMappings.PendingCompound134
				?? (VbNameMappings.PendingCompound134 = new Compound((Sexp)VbNameMappings.BeepName, (Compound)Compound.nil));
			incStatCounter.apply(beepArgs, (Flowable)null, globals).forceAllSolutions();

			Flowable colonCall = env.lookupVariable(SymbolCatalog.ColonCall);
			Flowable colonId = env.lookupVariable(SymbolCatalog.ColonId);
			Compound beepPlayArgs = VbNameMappings.PendingCompound133
				?? (VbNameMappings.PendingCompound133 = new Compound((Sexp)VbNameMappings.SystemSoundsBeepPlayText, (Compound)Compound.nil));
			Flowable beepPlayId = colonId.apply(beepPlayArgs, (Flowable)null, globals);
			// The identifier result is wrapped in a one-element list because function values here
			// take their arguments as a Compound list.
			return colonCall.apply(beepPlayId.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Same rule as BindPairFrame: only a two-element list succeeds, binding its first element
		/// to Args and its second to Expr.
		/// </summary>
		public Flowable MakePairFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp.Length() != 2) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.Args, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Result must be defined before ProcessClause runs, because ProcessClause reads it and
		/// then overwrites it with setVariable.
		/// </summary>
		public Flowable ExecuteStatement(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.Result, EvaluateMatch(env, globals))).forceAllSolutions();
			Flowable isAsp = env.lookupVariable(SymbolCatalog.Asp).apply((Compound)Compound.nil, (Flowable)null, globals);
			// The check compares references with FALSE, so any other head, including nil, counts
			// as true.
			if ((object)isAsp.getHead() != (object)Globals.FALSE) {
				ProcessClause(env, globals).forceAllSolutions();
			}
			return env.lookupVariable(SymbolCatalog.Result);
		}

		/// <summary>
		/// The order of side effects is fixed. First a throw statement is added as a pre-statement,
		/// then a remark of the old Result is added if there is one, then a log entry is written,
		/// and only then is Result replaced.
		/// </summary>
		public Flowable ProcessClause(Environment env, Globals globals) {
			Flowable addPreStats = MUtils.the_sexecuting(SymbolCatalog.AddPreStats, env.lookupVariable(SymbolCatalog.StarStatementsControl));
			Flowable colonThrow = env.lookupVariable(SymbolCatalog.ColonThrow);
			Flowable colonExceptionInstance = env.lookupVariable(SymbolCatalog.ColonExceptionInstance);
			Flowable colonNew = env.lookupVariable(SymbolCatalog.ColonNew);
			Flowable colonConstructor = env.lookupVariable(SymbolCatalog.ColonConstructor);
			Compound exceptionTypeArgs = VbNameMappings.PendingCompound167
				?? (VbNameMappings.PendingCompound167 = new Compound((Sexp)VbNameMappings.SystemExceptionTypeText, (Compound)Compound.nil));
			Flowable constructor = colonConstructor.apply(exceptionTypeArgs, (Flowable)null, globals);
			Flowable colonParam = env.lookupVariable(SymbolCatalog.ColonParam);
			Compound messageArgs = VbNameMappings.PendingCompound135
				?? (VbNameMappings.PendingCompound135 = new Compound((Sexp)VbNameMappings.ServerSideNotSupportedText, (Compound)Compound.nil));
			Flowable message = colonParam.apply(messageArgs, (Flowable)null, globals);

			// The exception is built from the inside out: a constructor for the type text, a
			// parameter for the message text, a new-expression from both, then an instance and a
			// throw around it.
			Flowable newException = colonNew.apply(constructor.crossCons(message.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Flowable exceptionInstance = colonExceptionInstance.apply(newException.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			Flowable throwStatement = colonThrow.apply(exceptionInstance.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			addPreStats.apply(throwStatement.crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();

			Flowable resultIsNull = env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.Result).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			// A remark is added only when NullQ says the old Result is not null, so a null Result
			// adds no remark.
			if ((object)resultIsNull.getHead() == (object)Globals.FALSE) {
				Flowable remark = env.lookupVariable(SymbolCatalog.ColonRem).apply(env.lookupVariable(SymbolCatalog.Result).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				MUtils.the_sexecuting(SymbolCatalog.AddPreStats, env.lookupVariable(SymbolCatalog.StarStatementsControl))
					.apply(remark.crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			}

			env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmFunctionNotSupported).crossCons(((Sexp)VbNameMappings.MessageBoxShowShortText).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();

			Flowable newResult;
			// When the current statement does not match, Result becomes ZeroInt. Otherwise it
			// becomes whatever ColonSeq returns when called with no arguments.
			if ((object)TestGoal(env, globals).getHead() == (object)Globals.FALSE) {
				newResult = VbNameMappings.ZeroInt;
			} else {
				newResult = env.lookupVariable(SymbolCatalog.ColonSeq).apply((Compound)Compound.nil, (Flowable)null, globals);
			}
			return env.setVariable(SymbolCatalog.Result, newResult);
		}

		public Flowable TestGoal(Environment env, Globals globals) {
			Sexp currentStatement = env.lookupVariable(SymbolCatalog.StarCurrentStatement).getHead();
			Frame frame = PairFrame.nil;
			// Success is decided by reference against the shared empty-stream object, so any other
			// stream or frame counts as a match. The proof starts from an empty frame.
			if ((object)ProveExpression(currentStatement, frame, env, globals) == (object)KStream.theEmptyStream) {
				return Globals.FALSE;
			}
			return Globals.TRUE;
		}

		/// <summary>
		/// The expression must have the AmpCall functor. Its arguments after the functor go on to
		/// ProveSequence.
		/// </summary>
		public Flowable ProveExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpCall);
			if ((object)exp == null) {
				return KStream.theEmptyStream;
			}
			return ProveSequence(((Compound)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// An empty argument list fails. Otherwise the first element is proved as the head, and the
		/// remaining list, env and globals go to a delayed call on this object. That call runs once
		/// for each frame the head proof yields.
		/// </summary>
		public Flowable ProveSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			Flowable heads = ProveHead(exp.car, cframe, env, globals);
			object[] args = new object[] { exp.cdr, env, globals };
			return heads.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 60, args));
		}

		/// <summary>
		/// This follows the same pattern as ProveSequence, with the first element proved by
		/// ProveConditional and its own delayed-call id.
		/// </summary>
		public Flowable ProveTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			Flowable conditions = ProveConditional(exp.car, cframe, env, globals);
			object[] args = new object[] { exp.cdr, env, globals };
			return conditions.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 59, args));
		}

		/// <summary>
		/// Only a one-element list whose element equals TRUE succeeds. For example, (TRUE) returns
		/// cframe, while () or (TRUE x) returns the empty stream.
		/// </summary>
		public Flowable ReturnFrameIfSingleTrue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp != (object)Compound.nil
				&& (object)exp.cdr == (object)Compound.nil
				&& exp.car.equalp((Sexp)Globals.TRUE)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The expression must have the AmpParamList functor. Whatever follows it is accepted by
		/// ProveBody.
		/// </summary>
		public Flowable ProveConditional(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpParamList);
			if ((object)exp == null) {
				return KStream.theEmptyStream;
			}
			return ProveBody(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable ProveBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Rest is bound to a segment that covers the whole remaining list. Binding never
			// fails, so any parameter list matches.
			return cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// The expression must have the AmpId functor, and its arguments must be exactly one
		/// element equal to MsgBoxName.
		/// </summary>
		public Flowable ProveHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpId);
			if ((object)exp == null) {
				return KStream.theEmptyStream;
			}
			return ReturnFrameIfSingleMatch(((Compound)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// A one-element list whose element equals MsgBoxName returns the incoming frame unchanged.
		/// Every other list, including the empty list, fails.
		/// </summary>
		public Flowable ReturnFrameIfSingleMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp != (object)Compound.nil
				&& (object)exp.cdr == (object)Compound.nil
				&& exp.car.equalp((Sexp)VbNameMappings.MsgBoxName)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}

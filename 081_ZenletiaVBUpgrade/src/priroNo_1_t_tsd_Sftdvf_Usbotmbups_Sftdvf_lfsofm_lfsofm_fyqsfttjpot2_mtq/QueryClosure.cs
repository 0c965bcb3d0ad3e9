/*
 * Implements four compiled closures, selected by closureid. Each one matches a one-element
 * argument list, binds parts of it in a fresh frame, and then runs a continuation in the closure's
 * environment extended by that frame. Id 3 binds X and succeeds when the
 * SqlCharTypePredicateSymbol procedure's answer for X is not FALSE. Id 2 binds X and answers
 * FALSE. Id 1 takes apart a SqlLikeSymbol form and applies the ArrayTypePredicateSymbol procedure
 * to its first argument. Id 0 takes apart an ArraySymbol form and answers TRUE. When apply gets
 * CallXOperatorSymbol as exp, the continuation is deferred through flatmap and a
 * GenericInternalFunction that calls back into call with a label equal to the id; all sentinel
 * tests compare references.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	using System;
	/// <summary>
	/// Instances differ only in closureid; the environment comes from the ClosureAtom base and is
	/// read as env inside call and apply.
	/// </summary>
	[Serializable] public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts only a list of exactly one element: nil, or a list whose cdr is not nil such as
		/// (a b), yields the empty stream. For (a) it binds X to a and hands the frame to
		/// ProcessMatchResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every match starts from the empty frame, so the result holds only the bindings made
			// for this call.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ProcessMatchResult(BindExpression(exp.car, frame, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			}
		/// <summary>
		/// Treats matchresult as a frame, runs the predicate goal in env extended by it, and keeps
		/// the frame only where the goal's answer is not FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			
			// A failed match returns at once, so the cast to Frame and the goal below run only on
			// a real match.
			if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			stream = null;
			stream = RunRemainingGoals(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
			if ((object)stream == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A singleton stream is compared to FALSE as a value: any other answer returns the
				// bound frame itself, while FALSE turns into the empty stream.
				if (stream.isSingletonStream())
				{
					if ((object)stream != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						stream = matchresult;
					}
					else
					{
						stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// A multi-valued answer is checked lazily, element by element, by call label
					// 2. That label reads the frame back from state[0] and keeps it for each
					// non-FALSE answer.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = stream;
					QueryClosure self = this;
					int label = 2;
					Object[] state = new Object[1];
					state[0] = matchresult;
					stream = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
				}
			}
			return stream;
			}
		/// <summary>
		/// Applies the procedure bound to SqlCharTypePredicateSymbol to a one-element list of X's
		/// value, built by crossCons onto nil. X must already be bound by the frame adjoined in
		/// ProcessMatchResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRemainingGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.SqlCharTypePredicateSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Puts no test on exp, so any expression matches. The frame with X bound to exp is itself
		/// the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Continuation for id 3 once a match and its goal have succeeded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Makes the same one-element check as EvaluateFirstGoal, but returns the frame binding X
		/// without running any goal. When this succeeds, apply's id 2 then answers FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Entry matcher for id 1: it accepts a one-element list and matches that element as a
		/// SqlLikeSymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.CheckFunctorThenArgs(exp.car, frame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not accepted for SqlLikeSymbol. A
		/// non-null result is cast to Compound, and its cdr, the argument list after the head, is
		/// matched next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.SqlLikeSymbol)) != null)
			{
				return BindArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			}
		/// <summary>
		/// Needs at least one argument. For (f t r1 r2), the argument list (t r1 r2) binds
		/// TypeSymbol to t and passes (r1 r2) on as the rest. An empty list fails with the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// With one argument, as in (f t), exp is now nil and RefSymbol is bound to an empty
			// segment.
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds RefSymbol to a SegmentAtom that runs from exp to nil, covering all remaining
		/// arguments, and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.RefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Continuation for id 1: it applies the ArrayTypePredicateSymbol procedure to a
		/// one-element list of the TypeSymbol value. Whatever stream that procedure returns becomes
		/// the closure's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRemainingArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.ArrayTypePredicateSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Entry matcher for id 0: it accepts a one-element list and matches that element as an
		/// ArraySymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.CheckFunctorThenSegment(exp.car, frame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			}
		/// <summary>
		/// Uses the same functor test as CheckFunctorThenArgs, but against ArraySymbol. Unlike the
		/// SqlLikeSymbol path, an empty argument list is not rejected here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.ArraySymbol)) != null)
			{
				return BindRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindExpressionSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S0Symbol to a segment covering every argument after the head. So (f) binds an
		/// empty segment, and (f a b) binds the segment (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.S0Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Continuation for id 0: a successful ArraySymbol match answers TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SucceedAfterBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Receives deferred work from GenericInternalFunction, and label selects the continuation.
		/// state holds globals for labels 0, 1 and 3 (set in apply) and the matched frame for label
		/// 2 (set in ProcessMatchResult); arg is the current stream element.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch (label)
			{
				case 3:
				{
					// The head of arg is a matched frame. The extended environment goes into the
					// shared InternalFunction.addjoinresult field and is read back on the next
					// line, so these two steps must stay together.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case 2:
				{
					// Here arg is a predicate answer, not a frame: any value other than FALSE
					// yields the frame stored in state[0].
					if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 1:
				{
					// Continuation for a deferred id 1 match: the argument predicate runs in the
					// environment extended by this element's frame.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = RunRemainingArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
				case 0:
				{
					// Continuation for a deferred id 0 match, using the same adjoin-then-read
					// order as the other labels.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
					result = SucceedAfterBinding(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Selects which matcher and continuation pair apply uses; only 0 to 3 have a case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the id and the base environment are kept.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is the argument list to match. exp acts as a mode: CallXOperatorSymbol asks for a
		/// lazily mapped stream, and any other value is the fallback answer when matching fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			
			switch (closureid)
			{
				case 3:
				{
					matches = EvaluateFirstGoal(args, env, globals);
					if ((object)matches != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// In this mode the continuation runs once per element of matches through
						// call label 3. Each frame therefore gets its own extended environment.
						if ((object)exp == (object)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.CallXOperatorSymbol)
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
							QueryClosure self = this;
							int label = 3;
							Object[] state = new Object[1];
							state[0] = globals;
							result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
						}
						else
						{
							// Otherwise only the head of matches is adjoined, so only the first
							// matching frame reaches the continuation.
							result = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
						}
					}
					break;
				}
				case 2:
				{
					matches = BindFirstElement(args, env, globals);
					if ((object)matches != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Id 2 fails on any argument list that does not have exactly one element;
						// otherwise it binds X and answers FALSE.
						result = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
					}
					break;
				}
				case 1:
				{
					matches = EvaluateFirstArgument(args, env, globals);
					if ((object)matches != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if ((object)exp == (object)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.CallXOperatorSymbol)
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
							QueryClosure self = this;
							int label = 1;
							Object[] state = new Object[1];
							state[0] = globals;
							result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
						}
						else
						{
							result = RunRemainingArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
						}
					}
					break;
				}
				case 0:
				{
					matches = ProcessCallArguments(args, env, globals);
					if ((object)matches != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if ((object)exp == (object)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.CallXOperatorSymbol)
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
							QueryClosure self = this;
							int label = 0;
							Object[] state = new Object[1];
							state[0] = globals;
							result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
						}
						else
						{
							result = SucceedAfterBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
						}
					}
					break;
				}
			}
			// When nothing matched, CallXOperatorSymbol mode yields the empty stream. Otherwise
			// exp is returned if it is a SymbolAtom, and anything else throws
			// OutOfTheLanguageException. For example, id 2 called with (a b) and a symbol exp
			// returns that symbol.
			if ((object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object)exp == (object)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.CallXOperatorSymbol)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies keep the same closure id on a new environment; the constructor does not store its
		/// globals argument, so passing null there changes nothing.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid, env, (Zenletia.Kablok.Runtime.evaluator.Globals )null);
		}
	}
}

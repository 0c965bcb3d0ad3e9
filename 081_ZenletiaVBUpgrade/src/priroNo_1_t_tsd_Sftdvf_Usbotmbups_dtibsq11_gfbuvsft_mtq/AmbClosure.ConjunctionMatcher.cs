/*
 * Nested matcher classes of AmbClosure that test s-expression patterns by their functor keyword
 * and return streams of binding frames; KStream.theEmptyStream means no match. Each matcher walks
 * its argument list by car and cdr and extends a Frame with bindings. Where a condition applies, a
 * predicate looked up by name is evaluated in the environment extended with that frame.
 * Continuations are GenericInternalFunction or GenericPromise objects that call back into call
 * with a label and a state array, so the order of each state array must match the casts in call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class AmbClosure : ClosureAtom
	{
		public partial class ConjunctionMatcher : SchMatcherFunc
		{
			private Environment env;
			/// <summary>
			/// Returns TRUE only when the predicate bound to EqualVariableNames, applied to
			/// VarName, ScopedName and VarName2, is not FALSE, and IsEqual applied to Expr2 and the
			/// result of Nothing is FALSE; otherwise FALSE. Only the head of each result stream is
			/// tested.
			/// </summary>
			public Flowable EvaluateCondition(Environment env, Globals globals)
			{
				Flowable value;
				if (env.lookupVariable(ParserSymbols.EqualVariableNames).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.ScopedName).crossCons(env.lookupVariable(ParserSymbols.VarName2).crossCons(Compound.nil))), null, globals).getHead() != Globals.FALSE)
				{
					// Nothing is applied to an empty argument list, and its result is the second
					// operand of IsEqual.
					if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Expr2).crossCons(env.lookupVariable(ParserSymbols.Nothing).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
					{
						Flowable flowable = Globals.FALSE;
						value = flowable;
					}
					else
					{
						value = Globals.TRUE;
					}
				}
				else
				{
					value = Globals.FALSE;
				}
				return value;
			}
			/// <summary>
			/// The extended frame is returned directly as the Flowable result.
			/// </summary>
			public Flowable BindFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Expr2, exp));
				return cframe;
			}
			/// <summary>
			/// The helper returns null unless the functor is IdKeyword; otherwise the argument list
			/// after the functor is passed on.
			/// </summary>
			public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != null)
				{
					return this.BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Requires exactly one argument: (IdKeyword x) binds VarName2 to x, while (IdKeyword)
			/// or (IdKeyword x y) give the empty stream.
			/// </summary>
			public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.VarName2, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Label 1 continues matching, with state holding rest, env and globals and arg holding
			/// a frame. Label 0 filters check results by passing the frame in state[0] through for
			/// each non-FALSE value. Any other label returns null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				if (label == 1)
				{
					result = this.MatchFormRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				}
				else if (label == 0)
				{
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}
				return result;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchFormExpression(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches (EqualsKeyword (IdKeyword x) y), binding VarName4 to x and Expr4 to y, and
		/// succeeds only when IsEqual of VarName4 and NewVarName holds. For example, (EqualsKeyword
		/// (IdKeyword a) b) yields a frame with VarName4=a and Expr4=b if a equals the value of
		/// NewVarName.
		/// </summary>
		[Serializable]
		public class SequenceMatcher : SchMatcherFunc
		{
			/// <summary>
			/// The methods below read their env parameter, not this field.
			/// </summary>
			private Environment env;
			public SequenceMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchSequenceExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null)
				{
					return this.MatchRemainingSequence(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// An empty argument list fails. Otherwise the first argument is matched, and each
			/// frame it yields continues through call label 1 with the remaining arguments; the
			/// state order cdr, env, globals matches the casts there.
			/// </summary>
			public Flowable MatchRemainingSequence(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return this.MatchSequenceHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]
					{
						exp.cdr,
						env,
						globals
					}));
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// The remaining list must hold exactly one expression, so the whole form takes exactly
			/// two arguments.
			/// </summary>
			public Flowable BindSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.Expr4, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != null)
				{
					return this.MatchSequenceItem(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// The IdKeyword form must carry exactly one argument, which is bound before the check
			/// runs.
			/// </summary>
			public Flowable MatchSequenceItem(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return this.ContinueWithSequenceResult(this.BindCurrentSequenceItem(exp.car, cframe, env, globals), env, globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// The check result is handled in three cases: empty gives no match, a single value
			/// keeps the frame unless it is FALSE, and a multi-valued result is filtered value by
			/// value.
			/// </summary>
			public Flowable ContinueWithSequenceResult(Flowable matchresult, Environment env, Globals globals)
			{
				if (matchresult == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				Flowable flowable = null;
				// The frame is adjoined so that the lookup of VarName4 inside the check sees the
				// binding just made.
				flowable = this.InvokeSequenceCheck(env.adjoin((Frame)matchresult), globals);
				if (flowable == KStream.theEmptyStream)
				{
					flowable = KStream.theEmptyStream;
				}
				else if (flowable.isSingletonStream())
				{
					if (flowable != Globals.FALSE)
					{
						flowable = matchresult;
					}
					else
					{
						flowable = KStream.theEmptyStream;
					}
				}
				else
				{
					// Each value is passed to call label 0, which yields matchresult for every
					// non-FALSE value, so the same frame can appear once per true value.
					flowable = flowable.flatmap(new GenericInternalFunction(this, 0, new object[]
					{
						matchresult
					}));
				}
				return flowable;
			}
			/// <summary>
			/// NewVarName must be resolvable in env, or the lookup is made on an unbound name.
			/// </summary>
			public Flowable InvokeSequenceCheck(Environment env, Globals globals)
			{
				return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName4).crossCons(env.lookupVariable(ParserSymbols.NewVarName).crossCons(Compound.nil)), null, globals);
			}
			public Flowable BindCurrentSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VarName4, exp));
				return cframe;
			}
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				if (label == 1)
				{
					result = this.BindSequenceHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				}
				else if (label == 0)
				{
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}
				return result;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchSequenceExpression(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Same structure, bindings and check as SequenceMatcher: (EqualsKeyword (IdKeyword x) y)
		/// binds VarName4 and Expr4 when IsEqual of VarName4 and NewVarName holds.
		/// </summary>
		[Serializable]
		public class ChainMatcher : SchMatcherFunc
		{
			private Environment env;
			public ChainMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchChainExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null)
				{
					return this.MatchRemainingChain(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// The state order cdr, env, globals must match the casts in call label 1.
			/// </summary>
			public Flowable MatchRemainingChain(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return this.MatchChainHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]
					{
						exp.cdr,
						env,
						globals
					}));
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindChainFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.Expr4, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchChainHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != null)
				{
					return this.MatchChainItem(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchChainItem(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return this.ContinueWithChainResult(this.BindCurrentChainItem(exp.car, cframe, env, globals), env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable ContinueWithChainResult(Flowable matchresult, Environment env, Globals globals)
			{
				if (matchresult == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				Flowable flowable = null;
				// The check is run in the environment extended with the new frame, so it sees
				// VarName4.
				flowable = this.InvokeChainCheck(env.adjoin((Frame)matchresult), globals);
				if (flowable == KStream.theEmptyStream)
				{
					flowable = KStream.theEmptyStream;
				}
				else if (flowable.isSingletonStream())
				{
					if (flowable != Globals.FALSE)
					{
						flowable = matchresult;
					}
					else
					{
						flowable = KStream.theEmptyStream;
					}
				}
				else
				{
					// A multi-valued result is filtered through label 0, which keeps the frame for
					// each non-FALSE value.
					flowable = flowable.flatmap(new GenericInternalFunction(this, 0, new object[]
					{
						matchresult
					}));
				}
				return flowable;
			}
			public Flowable InvokeChainCheck(Environment env, Globals globals)
			{
				return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName4).crossCons(env.lookupVariable(ParserSymbols.NewVarName).crossCons(Compound.nil)), null, globals);
			}
			public Flowable BindCurrentChainItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VarName4, exp));
				return cframe;
			}
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				if (label == 1)
				{
					result = this.BindChainFirstArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				}
				else if (label == 0)
				{
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}
				return result;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchChainExpression(exp, cframe, env, globals);
			}
		}
		[Serializable]
		public partial class SegmentMatcher : SchMatcherFunc
		{
			private Environment env;
			public SegmentMatcher(Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Only forms headed by SeqKeyword are accepted, and their argument list becomes both
			/// the start and the current position of the segment.
			/// </summary>
			public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
				{
					return this.MatchSegmentList(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Tries each split point of the list in turn. With arguments (a b c), MatchSegmentTail
			/// is tried on (a b c), then (b c), then (c), and last on nil, while the segment atom's
			/// end moves along with exp.
			/// </summary>
			public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// The frame before the SeqAtt1 binding is kept so that deferred alternatives start
				// from it.
				Frame frame = cframe;
				Flowable flowable = null;
				// The atom starts with both its start and its end at the head of the list.
				SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.SeqAtt1, segmentAtom));
				while (exp != Compound.nil)
				{
					flowable = this.MatchSegmentTail(exp, cframe, env, globals);
					if (flowable != KStream.theEmptyStream)
					{
						// The first split that matches is returned at once. Later splits are
						// deferred in a promise whose state is exp, iseg, frame, env, globals, and
						// interleave merges them lazily.
						return flowable.interleave(new GenericPromise(this, 1, new object[]
						{
							exp,
							iseg,
							frame,
							env,
							globals
						}));
					}
					exp = exp.cdr;
					// setEnd is called on the same atom that was bound as SeqAtt1, advancing its
					// end to the new position.
					segmentAtom.setEnd(exp);
				}
				// Reached when no earlier split matched; the tail is tried with nil, so the
				// segment covers the whole list.
				return this.MatchSegmentTail(exp, cframe, env, globals);
			}
		}
	}
}

/*
 * Implements a closure whose apply runs one of several rule bodies, chosen by closureid, in the
 * closure's environment. Each body looks up named procedures and values such as Accepts, Test,
 * Report or Result and applies them to argument lists built with crossCons. The call method is the
 * resume point for GenericInternalFunction continuations: the label picks the step and the state
 * array carries its saved arguments, so each label must agree with where its continuation is
 * built. Streams of frames run through this code, with the empty stream meaning no match and FALSE
 * meaning a rejected value.
 */
#pragma warning disable 108
#pragma warning disable 162
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures21 {
	public partial class RuleClosure : ClosureAtom {
		/// <summary>
		/// Picks the branch that apply runs. getcopy passes it on, so a copy behaves like its
		/// source in a new environment.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored. Only the id and the environment handed to the base
		/// constructor are kept.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Accepts is applied to the one-element list (Expression), and a FALSE head returns FALSE
		/// at once. Otherwise Concat gets three items: Expression, the dot atom and CurrentNode's
		/// Name member. Its result alone goes to Transform, and Transform's result alone goes to
		/// Test. Test's result is returned unchanged.
		/// </summary>
		public Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return (object)env.lookupVariable(Symbols.Accepts).apply(env.lookupVariable(Symbols.Expression).crossCons(Compound.nil), (Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.Test).apply(env.lookupVariable(Symbols.Transform).apply(env.lookupVariable(Symbols.Concat).apply(env.lookupVariable(Symbols.Expression).crossCons(SexpConstants.DotAtom.crossCons(MUtils.the_sexecuting(Symbols.Name, env.lookupVariable(Symbols.CurrentNode)).crossCons(Compound.nil))), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			// The frame returned by addBinding, with Expression bound to exp, is handed back.
			// Nothing is evaluated here.
			cframe = cframe.addBinding(new Binding(Symbols.Expression, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Candidate is defined as FindCandidate applied to CurrentNode. All solutions of that
		/// definition's result are forced before Test reads Candidate back.
		/// </summary>
		public Flowable NegateGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.Candidate, env.lookupVariable(Symbols.FindCandidate).apply(env.lookupVariable(Symbols.CurrentNode).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// negated is TRUE exactly when Test's head is FALSE, and FALSE for any other head.
			Flowable negated = (object)env.lookupVariable(Symbols.Test).apply(env.lookupVariable(Symbols.Candidate).crossCons(Compound.nil), (Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// Result is set to Candidate only when Test rejected the candidate. When Test accepts
			// it, TRUE is returned and Result keeps its old value.
			return (object)negated.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.Result, env.lookupVariable(Symbols.Candidate));
		}
		/// <summary>
		/// Posts one message and one item to the Report object, then returns the result of Report's
		/// Flush. Each of the first two calls is forced on its own line, so they run in that order
		/// before Flush.
		/// </summary>
		public Flowable ExecuteAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Flowable addMessage = MUtils.the_sexecuting(Symbols.AddMessage, env.lookupVariable(Symbols.Report));
			Flowable category = MUtils.the_sexecuting(Symbols.Category, env.lookupVariable(Symbols.Report));
			Flowable concat = env.lookupVariable(Symbols.Concat);
			Flowable message = env.lookupVariable(Symbols.Message);
			// The result is TRUE when StringEquals says Prefix differs from the empty string, and
			// FALSE when Prefix equals it.
			Flowable prefixIsEmpty = (object)env.lookupVariable(Symbols.StringEquals).apply(env.lookupVariable(Symbols.Prefix).crossCons(SexpConstants.EmptyStringAtom.crossCons(Compound.nil)), (Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// For an empty Prefix the qualifier is the empty string. For Prefix "x" it is Concat
			// of the dot atom and "x", so a Message of "m" later becomes Concat("m", ".x").
			Flowable qualifier = (object)prefixIsEmpty.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Flowable)SexpConstants.EmptyStringAtom : env.lookupVariable(Symbols.Concat).apply(SexpConstants.DotAtom.crossCons(env.lookupVariable(Symbols.Prefix).crossCons(Compound.nil)), (Flowable)null, globals);
			// AddMessage receives three arguments: the category, the empty string and Message
			// joined with the qualifier.
			addMessage.apply(category.crossCons(SexpConstants.EmptyStringAtom.crossCons(concat.apply(message.crossCons(qualifier.crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			// Name is passed to Report's AddItem only after the message call has been forced.
			MUtils.the_sexecuting(Symbols.AddItem, env.lookupVariable(Symbols.Report)).apply(env.lookupVariable(Symbols.Name).crossCons(Compound.nil), (Flowable)null, globals).forceAllSolutions();
			return MUtils.the_sexecuting(Symbols.Flush, env.lookupVariable(Symbols.Report)).apply(Compound.nil, (Flowable)null, globals);
		}
		/// <summary>
		/// Matches an argument list of exactly one element that is equalp to FALSE. For (FALSE) it
		/// returns the empty PairFrame. For (), (x) or (FALSE x) it returns the empty stream, which
		/// sends apply into its fallback.
		/// </summary>
		public Flowable ReadSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.FALSE))) {
				return result;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the ReturnValue procedure to the one-element list holding the current Result.
		/// </summary>
		public Flowable ReturnResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.lookupVariable(Symbols.ReturnValue).apply(env.lookupVariable(Symbols.Result).crossCons(Compound.nil), (Flowable)null, globals);
		}
		public Flowable GetResultVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.lookupVariable(Symbols.Result);
		}
		/// <summary>
		/// Resumes a delayed step. The label picks the target, and state holds its saved arguments
		/// in the order each case unpacks them. When a case reads a frame from arg, that frame is
		/// the element the stream delivered.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			switch (label) {
			case 25:
				// The frame at the head of arg is adjoined to the closure's environment. The
				// resulting environment is kept in a static field on InternalFunction before
				// ApplyProcedure runs with it.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				return ApplyProcedure(InternalFunction.addjoinresult, (Globals)state[0]);
			case 24:
				// Labels 24, 22, 20, 17 and 15 take their frame from arg. Labels 23, 21, 18 and 16
				// take every argument from state.
				return MatchTail((Compound)state[0], (Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			case 23:
				return BindTail((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			case 22:
				return MatchRest((Compound)state[0], (Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			case 21:
				return BindRest((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			case 20:
				return MatchPattern((Compound)state[0], (Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			case 19:
				// Filter step: state[0] passes through unless arg is FALSE, in which case the
				// solution is dropped as the empty stream. Labels 7, 2, 1 and 0 do the same.
				if (arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					return (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
			case 18:
				// The saved compound is advanced by its cdr before matching continues, and label
				// 16 does the same.
				return MatchSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			case 17:
				return MatchSequence((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			case 16:
				return MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			case 15:
				return MatchWithSeparator((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			case 14:
				return SimplifyResult(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			case 13:
				return SimplifyOperand(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			case 12:
				return SimplifyExpression(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			case 11:
				return ReduceOperand(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			case 10:
				return ReduceArgument(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			case 9:
				return ReduceExpression(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			case 8:
				Flowable newheadtail = null;
				// TestCondition runs in state[0]'s environment extended by the frame in arg. An
				// empty result drops the frame.
				newheadtail = TestCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
				if (newheadtail == KStream.theEmptyStream) {
					return KStream.theEmptyStream;
				}
				// A single result keeps the frame unless it is FALSE. For example, a TRUE result
				// yields arg and a FALSE result yields the empty stream.
				if (newheadtail.isSingletonStream()) {
					if (newheadtail != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
						return arg;
					}
					return KStream.theEmptyStream;
				} else {
					// With several results, each one is checked by label 7, which yields arg again
					// for every non-FALSE result. The same frame can therefore appear more than
					// once.
					return newheadtail.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface)this, 7, new object[1] {
arg
}));
				}
			case 7:
				if (arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					return (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
			case 6:
				return ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			case 5:
				return CollapseFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			case 4:
				return ReduceNotNull(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			case 3:
				return CollapseFalseConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			case 2:
				if (arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					return (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
			case 1:
				if (arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					return (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
			case 0:
				if (arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					return (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
			}
			// A label outside 0 to 25 returns null.
			return null;
		}
		/// <summary>
		/// receiver holds the branch's result. newExp holds the matched frame, or the empty stream
		/// when args do not fit the branch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable receiver = null;
			Flowable newExp = null;
			switch (closureid) {
			case 4:
				// Branches 4, 3, 2 and 0 accept only an empty argument list. They run their body
				// in the environment extended by an empty frame.
				if (args == Compound.nil) {
					newExp = PairFrame.nil;
					receiver = ExecuteGoal(env.adjoin((Frame)newExp.getHead()), globals);
				} else {
					newExp = KStream.theEmptyStream;
				}
				break;
			case 3:
				if (args == Compound.nil) {
					newExp = PairFrame.nil;
					receiver = ExecuteResult(env.adjoin((Frame)newExp.getHead()), globals);
				} else {
					newExp = KStream.theEmptyStream;
				}
				break;
			case 5:
				// Branch 5 matches args with Evaluate and acts only when at least one frame
				// results.
				newExp = Evaluate(args, env, globals);
				if (newExp != KStream.theEmptyStream) {
					// Without the stream marker only the first matched frame is used. With it,
					// every frame is sent through label 25.
					if (exp != (object)Symbols.StreamMarker) {
						receiver = ApplyProcedure(env.adjoin((Frame)newExp.getHead()), globals);
					} else {
						receiver = newExp.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface)this, 25, new object[1] {
globals
}));
					}
				}
				break;
			case 2:
				if (args == Compound.nil) {
					newExp = PairFrame.nil;
					receiver = Evaluate(env.adjoin((Frame)newExp.getHead()), globals);
				} else {
					newExp = KStream.theEmptyStream;
				}
				break;
			case 1:
				// Branch 1 runs ReturnResult only when ReadSingleArgument yields a frame.
				newExp = ReadSingleArgument(args, env, globals);
				if (newExp != KStream.theEmptyStream) {
					receiver = ReturnResult(env.adjoin((Frame)newExp.getHead()), globals);
				}
				break;
			case 0:
				if (args == Compound.nil) {
					newExp = PairFrame.nil;
					receiver = GetResultVariable(env.adjoin((Frame)newExp.getHead()), globals);
				} else {
					newExp = KStream.theEmptyStream;
				}
				break;
			}
			// When the arguments do not match, the stream marker gives the empty stream and a
			// symbol exp is returned unchanged. Any other exp raises OutOfTheLanguageException.
			if (newExp == KStream.theEmptyStream) {
				if (exp == (object)Symbols.StreamMarker) {
					return KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					return exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			// For a closureid that no case handles, newExp stays null, so this returns null.
			return receiver;
		}
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			// The copy keeps closureid and takes the given environment. Passing null is harmless
			// because the constructor ignores globals.
			return new RuleClosure(closureid, env, null);
		}
	}
}

/*
 * Applies a closure by choosing one of four argument binders by its closure id, then evaluating a
 * body in the closure environment extended with the first binding frame. When no frame is
 * produced, it falls back on the calling expression: the empty stream for CallXOperator, the
 * expression itself for a symbol, and an OutOfTheLanguageException otherwise. The nested matcher
 * classes destructure a pattern expression by functor checks, one method per level. Each level
 * either fails with theEmptyStream or adds bindings to the current frame. Levels that may yield
 * several frames chain through flatmap and re-enter their class's call method with a numeric label
 * and an object[] state.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade
{
	namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
	{
		public partial class AmbClosure : ClosureAtom
		{
			/// <summary>
			/// Every case follows the same shape: build a stream of frames from args and env, and
			/// on success adjoin only the head frame to env before evaluating. Case 3 with exp
			/// being CallXOperator is the exception, since it maps label 62 over every frame
			/// instead of taking just the head. The empty-stream check after the switch relies on
			/// reference equality with theEmptyStream, so a binder must return that exact instance
			/// to signal failure.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Flowable result = null;
				Flowable frames = null;
				switch (closureid)
				{
					case 2:
					{
						frames = BuildProcedureFrame(args, env, globals);
						// Only the head frame is used, so later alternatives in the stream are
						// never evaluated on this path.
						if (!object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							result = AnalyzeProcedure(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						break;
					}
					case 1:
					{
						frames = BindSingleArgument(args, env, globals);
						if (!object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							result = EvaluateNotUnifiable(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						break;
					}
					case 3:
					{
						frames = EvaluateSequence(args, env, globals);
						if (!object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							// The exp identity decides between a single result from the first
							// frame and a flatmap over all frames; any other exp keeps the
							// single-result behaviour.
							if (!object.ReferenceEquals(exp, SymbolAtoms.CallXOperator))
							{
								result = ApplyPatternRule(env.adjoin((Frame)(object)frames.getHead()), globals);
							}
							else
							{
								// The state array carries only globals; the frame comes from each
								// stream element when label 62 is dispatched back to this closure.
								result = frames.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 62, new object[] { globals })));
							}
						}
						break;
					}
					case 0:
					{
						frames = BindRuleParts(args, env, globals);
						if (!object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							result = Evaluate(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						break;
					}
				}
				// Runs for every case whose binder failed; the result assigned inside the switch
				// is only kept when frames was non-empty.
				if (object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (object.ReferenceEquals(exp, SymbolAtoms.CallXOperator))
					{
						// An empty stream, rather than an exception, tells a CallXOperator caller
						// that nothing matched.
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (exp is SymbolAtom)
					{
						// A symbol expression is returned unchanged, so a failed binding leaves
						// that symbol as the value.
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				return result;
			}
			public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				// The copy keeps the same closure id, so apply dispatches to the same binder and
				// body, but it is bound to the supplied env instead of this instance's env.
				return new AmbClosure(closureid, env, null);
			}
			[Serializable]
			public class ArgsMatcherFunc : SchMatcherFunc
			{
				/// <summary>
				/// Set by the constructor. The shown methods take their own env parameter, which
				/// shadows this field inside them.
				/// </summary>
				private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)null;
				public ArgsMatcherFunc(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
				{
					env = e;
				}
				/// <summary>
				/// Entry point reached through match. It accepts an AmpDot form, then matches its
				/// operands through MatchCdrs. For example, (AmpDot (AmpDot X (AmpId Y)) (AmpId Z))
				/// ends with Obj0 = X, Obj = Y, ObjId = (AmpId Y) and Pmev = Z in the frame.
				/// </summary>
				public Flowable MatchExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// When the functor check succeeds, its returned value is treated as a Compound
					// whose cdr holds the operands. A null return means the functor did not match.
					if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.AmpDot)) != null)
					{
						return MatchCdrs(((Compound)(object)exp).cdr, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable MatchCdrs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// An AmpDot with no operands yields no frames.
					if (!object.ReferenceEquals(exp, Compound.nil))
					{
						Flowable stream = MatchHead(exp.car, cframe, env, globals);
						// The first operand may yield several frames. Each one is passed back
						// through call label 1 along with the remaining operands, env and globals,
						// in the order call unpacks them.
						return stream.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals })));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable MatchSingle(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// This test holds only for a one-element list: (a) passes, while () and (a b)
					// fall through to theEmptyStream.
					if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
					{
						return MatchOperand(exp.car, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable MatchOperand(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.AmpId)) != null)
					{
						return BindSymbolFirst(((Compound)(object)exp).cdr, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Last step of the outer form: the single operand of the trailing AmpId is bound
				/// to Pmev on top of the frame built by the earlier steps.
				/// </summary>
				public Flowable BindSymbolFirst(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
					{
						// The extended frame is returned directly as the Flowable result.
						cframe = cframe.addBinding(new Binding(SymbolAtoms.Pmev, (Flowable)exp.car));
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable MatchHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.AmpDot)) != null)
					{
						return BindTwoElements(((Compound)(object)exp).cdr, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Binds the first operand to Obj0 before checking the remainder. If the remainder
				/// is not exactly one element, that binding is dropped with the returned empty
				/// stream.
				/// </summary>
				public Flowable BindTwoElements(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!object.ReferenceEquals(exp, Compound.nil))
					{
						cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj0, (Flowable)exp.car));
						exp = exp.cdr;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
					{
						return MatchTail(exp.car, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// The exp given to the label 0 continuation is this method's own argument, the
				/// whole AmpId form, because EvaluateExpression reassigns only its own parameter.
				/// </summary>
				public Flowable MatchTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					Flowable stream = null;
					stream = EvaluateExpression(exp, cframe, env, globals);
					return stream.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp, env, globals })));
				}
				public Flowable BindExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// ObjId receives the whole inner form, such as (AmpId Y), not just Y, which is
					// already bound to Obj.
					cframe = cframe.addBinding(new Binding(SymbolAtoms.ObjId, (Flowable)exp));
					return cframe;
				}
				public Flowable EvaluateExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.AmpId)) != null)
					{
						return BindSymbolCar(((Compound)(object)exp).cdr, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Requires exactly one operand, as in (AmpId Y), and binds it to Obj.
				/// </summary>
				public Flowable BindSymbolCar(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
					{
						cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj, (Flowable)exp.car));
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Continuation dispatcher for flatmap. State layouts must match the arrays built
				/// in MatchCdrs (label 1: rest, env, globals) and MatchTail (label 0: exp, env,
				/// globals), and arg is the frame produced by the previous step.
				/// </summary>
				public override Flowable call(int label, object[] state, Sexp arg)
				{
					Flowable result = null;
					// Any other label leaves result null.
					switch (label)
					{
						case 1:
						{
							result = MatchSingle((Compound)state[0], (Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
							break;
						}
						case 0:
						{
							result = BindExpression((Sexp)state[0], (Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
							break;
						}
					}
					return result;
				}
				/// <summary>
				/// Every match on this class starts with the outermost AmpDot check.
				/// </summary>
				public override Flowable match(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return MatchExpression(exp, cframe, env, globals);
				}
			}
			[Serializable]
			public class FrameMatcherFunc : SchMatcherFunc
			{
				/// <summary>
				/// Set by the constructor but shadowed by the env parameter of each shown method.
				/// </summary>
				private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)null;
				public FrameMatcherFunc(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
				{
					env = e;
				}
				/// <summary>
				/// Matches an AmpDot form whose first operand is an AmpWithJoker form and whose
				/// second is an AmpId form. For example, (AmpDot (AmpWithJoker (AmpId Y)) (AmpId
				/// Z)) binds Obj = Y, ObjId = (AmpId Y) and Pmev = Z.
				/// </summary>
				public Flowable MatchSequence(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.AmpDot)) != null)
					{
						return MatchRest(((Compound)(object)exp).cdr, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable MatchRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!object.ReferenceEquals(exp, Compound.nil))
					{
						// The frames from the first operand are continued through call label 1, so
						// each is matched separately against the remaining operands.
						Flowable stream = MatchItem(exp.car, cframe, env, globals);
						return stream.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals })));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable MatchPair(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// The remaining operand list must hold exactly one element: (x) passes, while
					// () or (x y) yield no frames.
					if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
					{
						return BindSingle(exp.car, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable BindSingle(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.AmpId)) != null)
					{
						return BindFirstItem(((Compound)(object)exp).cdr, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable BindFirstItem(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
					{
						// Adds Pmev last, after Obj and ObjId from the first operand.
						cframe = cframe.addBinding(new Binding(SymbolAtoms.Pmev, (Flowable)exp.car));
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable MatchItem(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// Only an AmpWithJoker functor passes here; any other first operand fails the
					// whole match.
					if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.AmpWithJoker)) != null)
					{
						return MatchItems(((Compound)(object)exp).cdr, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable MatchItems(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// The AmpWithJoker form must carry exactly one operand, which is then matched
					// as an AmpId form.
					if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
					{
						return MatchElement(exp.car, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable MatchElement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					Flowable stream = null;
					stream = MatchPattern(exp, cframe, env, globals);
					// MatchPattern binds Obj, then label 0 adds ObjId for the same unreduced exp
					// on every resulting frame.
					return stream.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp, env, globals })));
				}
				public Flowable BindValue(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// ObjId holds the AmpId form itself, the operand of AmpWithJoker.
					cframe = cframe.addBinding(new Binding(SymbolAtoms.ObjId, (Flowable)exp));
					return cframe;
				}
				public Flowable MatchPattern(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.AmpId)) != null)
					{
						return BindPairSymbol(((Compound)(object)exp).cdr, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable BindPairSymbol(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// Same one-element rule as the other binders: (AmpId Y) binds Obj to Y, while
					// (AmpId) or (AmpId Y W) fails.
					if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
					{
						cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj, (Flowable)exp.car));
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Label 1 expects state laid out as in MatchRest (rest, env, globals), and label 0
				/// as in MatchElement (exp, env, globals). Unknown labels return null.
				/// </summary>
				public override Flowable call(int label, object[] state, Sexp arg)
				{
					Flowable result = null;
					switch (label)
					{
						case 1:
						{
							result = MatchPair((Compound)state[0], (Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
							break;
						}
						case 0:
						{
							result = BindValue((Sexp)state[0], (Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
							break;
						}
					}
					return result;
				}
				public override Flowable match(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return MatchSequence(exp, cframe, env, globals);
				}
			}
			[Serializable]
			public partial class EnvironmentMatcherFunc : SchMatcherFunc
			{
				/// <summary>
				/// Stored by the constructor. The methods here use their env parameter instead.
				/// </summary>
				private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)null;
				public EnvironmentMatcherFunc(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
				{
					env = e;
				}
				/// <summary>
				/// Entry for this matcher: an AmpDot form is required before its operand list is
				/// examined.
				/// </summary>
				public Flowable MatchRoot(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.AmpDot)) != null)
					{
						return MatchList(((Compound)(object)exp).cdr, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable MatchList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!object.ReferenceEquals(exp, Compound.nil))
					{
						// Frames from ExpandArguments on the first operand are continued with
						// label 1, carrying the rest of the list, env and globals as state.
						Flowable stream = ExpandArguments(exp.car, cframe, env, globals);
						return stream.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals })));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				public Flowable MatchSingleItem(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// Passes only a one-element list on to MatchArguments; an empty or longer list
					// yields no frames.
					if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
					{
						return MatchArguments(exp.car, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
			}
		}
	}
}

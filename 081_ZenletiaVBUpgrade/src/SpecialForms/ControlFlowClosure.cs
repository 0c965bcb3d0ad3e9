/*
 * Implements a closure atom whose apply, chosen by closureid 0 to 3, takes exactly one argument,
 * binds it to SymbolCatalog.Expression and rewrites it into a conversion call. Each id runs the
 * same matcher on the bound expression. The matcher accepts an AmpParamList form holding one
 * operand, or an AmpCall form whose second element is such a form, and rebinds Expression to that
 * operand. On a match, the ApplyCodeImprovements variable picks between two results: a ForceType
 * wrap with AmpBoolean, AmpCurrency, AmpDate or AmpDouble, or a FuncallKeyword call on a cached
 * one-symbol list. Id 2 also tests whether the operand's type is VbNumericType. Matches are
 * streams of frames: alternatives are joined with interleave, and deferred steps are
 * GenericPromise or GenericInternalFunction objects that call back into call with an integer label
 * and a state array, so call must stay in step with every place that builds one.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.SpecialForms {
	/// <summary>
	/// Serializable closure atom handling four related forms in one class: closureid selects the
	/// form in apply, and each form owns its own chain of Bind, Evaluate, Interleave, Resume,
	/// Process, Scan and Return methods. The base ClosureAtom receives env from the constructor,
	/// and apply and getcopy use that stored env.
	/// </summary>
	[Serializable] public class ControlFlowClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// First step of apply for closureid 3. It accepts args only as a one-element list: for (x)
		/// it returns a frame built on PairFrame.nil holding Expression = x. For nil or (x y) it
		/// returns theEmptyStream, which apply reads as "no match". The returned Frame doubles as a
		/// Flowable, and apply reads it back through getHead. env and globals are not read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V1D = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test passes only when exp is non-nil and its cdr is nil, so exactly one
			// argument is present.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				// A new frame is started from PairFrame.nil, so Expression is the only binding the
				// caller adjoins.
				frame_V1D = frame_V1D.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame_V1D;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step for closureid 3. apply calls it with env already extended by the frame from
		/// BindSingleArgument, and it forwards unchanged to the body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateSingleArgumentBody(env, globals);
		}
		/// <summary>
		/// Rewrites the single argument for closureid 3. It matches the bound expression, keeps
		/// only the first matching frame, and builds either a ForceType call with AmpDouble or a
		/// FuncallKeyword call on the CDblName list, depending on ApplyCodeImprovements. When
		/// nothing matches it returns Compound.nil rather than theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Reads the argument bound by BindSingleArgument; getHead takes the single value of
			// the lookup stream.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V2 = null;
			// Matching starts from an empty frame, so the resulting frame holds only what the
			// matcher binds: Expression set to the inner operand.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V1E = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the comparison with theEmptyStream decides success. Any further matches in the
			// interleaved stream are ignored because only getHead is used below.
			if (!((frame_V2 = InterleaveSequenceFrame(exp, frame_V1E, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  {
				// Adjoining the first match's frame places its Expression binding, the operand
				// inside AmpParamList, in env for the lookups below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V2.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_V30 = null;
				// Any value other than Globals.FALSE counts as enabled. The argument list is built
				// by crossCons: the result of calling AmpDouble with no arguments, followed by the
				// Expression value, and ForceType is applied to that list.
				if (env.lookupVariable(SymbolCatalog.ApplyCodeImprovements).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result_V30 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
 else  {
					// Disabled path: FuncallKeyword is applied to a two-element list. The first
					// element is IdKeyword applied to the cached CDblName list, and the second is
					// ForceToScalar applied to the operand.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V29 = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable argmts_V29 = env.lookupVariable(SymbolCatalog.IdKeyword);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_V30;
					// CompoundSlot91 is a shared static slot. The one-element list is built on the
					// first call and reused by later calls from any instance.
					if (CachedLists.CompoundSlot91 != null) arg_V30 = CachedLists.CompoundSlot91;
 else  {
						arg_V30 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.CDblName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						(CachedLists.CompoundSlot91) = arg_V30;
					}
					// The inner ForceToScalar call receives a one-element list holding Expression.
					// Its result is consed onto nil and then behind the IdKeyword result, so
					// FuncallKeyword gets the function first and the converted operand second.
					result_V30 = func_V29.apply(argmts_V29.apply(arg_V30, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				return result_V30;
			}
 else  {
				// Failure branch: the expression was neither (AmpParamList x) nor (AmpCall f
				// (AmpParamList x) ...), and the method yields an empty list value to the caller.
				frame_V2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Joins the two accepted shapes for closureid 3. The direct (AmpParamList x) match is
		/// computed now. The (AmpCall f (AmpParamList x) ...) match is wrapped in a GenericPromise
		/// with label 12, which call later routes to ResumeSequenceFrame. Both produce frames in
		/// which Expression is bound to x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSequenceFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Keeps the incoming frame so the deferred branch starts from the same bindings as the
			// direct branch, not from anything the direct branch added.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_V21 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V26 = null;
			// Direct alternative; yields theEmptyStream unless exp is an AmpParamList form with
			// one operand.
			frame_V26 = ProcessSequenceHeadOperand(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V2F = frame_V26;
			ControlFlowClosure closure_V5B = this;
			int label_V35 = 12;
			// State layout for label 12 is {exp, cframe, env, globals}. Case 12 in call reads
			// these by index, so the order must match.
			object[] state_V35 = new object[]{exp, cframe_V21, env, globals};
			// interleave merges the direct result with the deferred one; the promise object
			// carries this closure so call can resume the work.
			return func_V2F.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V5B, label_V35, state_V35));
		}
		/// <summary>
		/// Target of label 12; reruns the match on the saved expression in the AmpCall shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeSequenceFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ProcessSequenceFrame(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts exp only when WfeHelper reports AmpCall as its functor. The non-null result is
		/// then treated as a Compound, and its cdr, the call's argument list, goes to
		/// ScanSequenceTail. Any other shape gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequenceFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpCall)) != null) {
				return ScanSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the AmpCall argument list as: any first element, a second element that is an
		/// AmpParamList form, then any number of further elements. For example, (f (AmpParamList e)
		/// a b) skips f, binds Expression = e, then scans (a b). Both () and (f) yield
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The first element is required but never inspected. Only its presence is checked
			// before it is dropped.
			bool ifTest_V44 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!ifTest_V44)  {
				exp = exp.cdr;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After skipping the first element, a second one must exist to hold the AmpParamList
			// form.
			ifTest_V44 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (ifTest_V44)  {
				// Matches the second element against AmpParamList with one operand, extending
				// cframe with Expression on success.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V27 = ProcessSequenceHead(exp.car, cframe, env, globals);
				ControlFlowClosure closure_V5C = this;
				int label_V34 = 11;
				// State layout for label 11 is {remaining elements, env, globals}. The frame
				// produced by ProcessSequenceHead arrives later as arg in call.
				object[] state_V34 = new object[]{exp.cdr, env, globals};
				// flatmap runs the continuation once per frame of the head match. Each run scans
				// the remaining elements starting from that frame.
				return frame_V27.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V5C, label_V34, state_V34));
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 11. It starts the scan loop, passing the same list as both the cursor
		/// and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSequenceStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ScanSequenceLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the remaining AmpCall arguments one by one, running ReturnCurrentFrame on each
		/// with the current frame. As long as each step yields a singleton stream, the loop
		/// continues in place. A multi-frame step hands the rest of the list to flatmap under label
		/// 10, and the loop resumes there for each frame. Reaching the end of the list returns the
		/// frame through ReturnFrameIfEmpty; an element that yields theEmptyStream stops the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSequenceLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V26 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V20 = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				// The per-element matcher returns the current frame, so every element is accepted
				// and adds no bindings.
				if (!((frame_V26 = ReturnCurrentFrame(exp.car, frame_V20, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  {
					// The cursor moves past the accepted element before branching, so the state
					// saved for label 10 already starts at the next element.
					exp = exp.cdr;
					// Fast path: a single frame is taken directly and the while loop continues
					// without allocating a continuation.
					if (frame_V26.isSingletonStream())  {
						frame_V20 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V26.getHead();
					}
 else  {
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V2A = frame_V26;
						ControlFlowClosure closure_V5D = this;
						int label_V33 = 10;
						// State layout for label 10 is {remaining list, iseg, env, globals}; case
						// 10 in call passes each frame of this stream back in as cframe.
						object[] state_V33 = new object[]{exp, iseg, env, globals};
						return func_V2A.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V5D, label_V33, state_V33));
					}
				}
 else  {
					// Reached only when an element yields theEmptyStream. exp is non-nil here, so
					// ReturnFrameIfEmpty returns theEmptyStream.
					return ReturnFrameIfEmpty(exp, cframe, env, globals);
				}
			}
			// The loop exits only once exp is nil, so this returns the frame.
			return ReturnFrameIfEmpty(exp, cframe, env, globals);
		}
		/// <summary>
		/// Per-element matcher for the sequence scan. It ignores the element and returns cframe
		/// unchanged, so any trailing AmpCall argument is allowed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnCurrentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Ends a scan: returns cframe when the whole list has been consumed, and theEmptyStream
		/// when elements remain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks that the AmpCall's second element is an AmpParamList form and passes that form's
		/// operand list to BindSequenceHead; any other shape gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList)) != null) {
				return BindSequenceHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-operand rule as BindSingleArgument, but it extends the incoming cframe instead
		/// of a fresh frame. For an operand list (e) it returns cframe with Expression = e; for ()
		/// or (e1 e2) it returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Direct alternative used by InterleaveSequenceFrame. The whole expression must be an
		/// AmpParamList form, and its operand list goes to BindSequenceHeadOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequenceHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList)) != null) {
				return BindSequenceHeadOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Expression to the single operand of a top-level AmpParamList form. For example,
		/// (AmpParamList e) yields cframe plus Expression = e, while zero or two operands yield
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First step of apply for closureid 2. It uses the same one-element rule as
		/// BindSingleArgument: (x) gives a new frame with Expression = x, and any other length
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V20 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				frame_V20 = frame_V20.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame_V20;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step for closureid 2. It forwards to the body with env already extended by
		/// BindTypedArgument's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypedArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateTypedArgumentBody(env, globals);
		}
		/// <summary>
		/// Rewrites the argument for closureid 2 and is the only body with three outcomes. Its
		/// matcher is the Choice chain, which accepts the same shapes as the other forms. With
		/// ApplyCodeImprovements on, it wraps the operand with ForceType and AmpDate. Otherwise
		/// EvaluateTypeTest decides between the DateFromOADate list with an AmpDouble-forced
		/// operand and the CDateName list with ForceToScalar. No match returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypedArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V1C = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V21 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first frame of the interleaved Choice match is used; its absence sends
			// control to the Compound.nil branch.
			if (!((frame_V1C = InterleaveChoice(exp, frame_V21, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  {
				// The adjoined frame supplies the inner operand as Expression, both for the type
				// test and for the calls built below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V1C.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_V31 = null;
				// Enabled path: ForceType receives the list made of AmpDate's result followed by
				// the operand.
				if (env.lookupVariable(SymbolCatalog.ApplyCodeImprovements).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result_V31 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
 else  if (EvaluateTypeTest(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)  {
					// Reached when EvaluateTypeTest returns anything other than Globals.FALSE,
					// meaning the operand's type matched VbNumericType directly or as the first
					// element of an AmpFunType form.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V2B = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable argmts_V2B = env.lookupVariable(SymbolCatalog.IdKeyword);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_V31;
					// CompoundSlot92 caches the one-element DateFromOADate list in the same lazily
					// built, shared way as the other slots.
					if (CachedLists.CompoundSlot92 != null) arg_V31 = CachedLists.CompoundSlot92;
 else  {
						arg_V31 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.DateFromOADate, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						(CachedLists.CompoundSlot92) = arg_V31;
					}
					// In this numeric case the operand is not passed through ForceToScalar. It is
					// wrapped as ForceType applied to the AmpDouble result and Expression, and
					// that call becomes the second element of the FuncallKeyword arguments.
					result_V31 = func_V2B.apply(argmts_V2B.apply(arg_V31, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
 else  {
					// Non-numeric case: the shape matches the other forms' disabled path, using
					// the CDateName list and ForceToScalar.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V2C = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable argmts_V2C = env.lookupVariable(SymbolCatalog.IdKeyword);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_V32;
					// CompoundSlot93 holds the cached CDateName list, reused across calls once
					// built.
					if (CachedLists.CompoundSlot93 != null) arg_V32 = CachedLists.CompoundSlot93;
 else  {
						arg_V32 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.CDateName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						(CachedLists.CompoundSlot93) = arg_V32;
					}
					result_V31 = func_V2C.apply(argmts_V2C.apply(arg_V32, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				return result_V31;
			}
 else  {
				// No shape matched, so the result is an empty list value rather than
				// theEmptyStream.
				frame_V1C = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Finds the operand's type and reports whether it counts as numeric. MUtils.the_sexecuting
		/// resolves GetTypeSymbol against the SymbolTableVar value, and the result is applied to
		/// the one-element list holding Expression. The head of that result is the type expression.
		/// It returns Globals.TRUE when InterleaveTypeCheck yields any frame and Globals.FALSE
		/// otherwise; only EvaluateTypedArgumentBody calls it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypeTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp frame_V2D = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V1B = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V24 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success depends only on the stream being non-empty; bindings such as Rest in the
			// frame are not read here.
			if (!((frame_V1B = InterleaveTypeCheck(frame_V2D, frame_V24, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
 else  {
				frame_V1B = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Joins two ways a type expression can count as numeric. The type itself passes isType
		/// with VbNumericType, checked immediately. Or it is an AmpFunType form whose first
		/// argument passes that test, deferred through a GenericPromise under label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTypeCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_V23 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V27 = null;
			// Direct alternative; returns cframe unchanged when the type is numeric, otherwise
			// theEmptyStream.
			frame_V27 = CheckTypeMatch(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V31 = frame_V27;
			ControlFlowClosure closure_V5E = this;
			int label_V36 = 9;
			// State layout for label 9 is {type expression, original frame, env, globals}, read by
			// index in case 9 of call.
			object[] state_V36 = new object[]{exp, cframe_V23, env, globals};
			return func_V31.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V5E, label_V36, state_V36));
		}
		/// <summary>
		/// Target of label 9; continues with the AmpFunType alternative on the saved type
		/// expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeTypeCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ScanTypeCheckExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Asks AMHelper.isType whether exp matches VbNumericType. No bindings are added, so
		/// success is the incoming frame itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbNumericType, exp, env, globals))))  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Accepts only an AmpFunType form, handing its argument list to BindTypeCheckSegment; any
		/// other type expression gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanTypeCheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpFunType)) != null) {
				return BindTypeCheckSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires a non-empty argument list whose first element passes isType with VbNumericType,
		/// then binds the remainder. For example, the arguments (T a b) with T numeric yield a
		/// frame with Rest = segment (a b); with T not numeric, or with no arguments, it yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeCheckSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool ifTest_V46 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!ifTest_V46)  {
				// The test reuses the same flag, so false here means the first argument is not
				// numeric and the match fails at once.
				ifTest_V46 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbNumericType, exp.car, env, globals);
				if (!ifTest_V46)  {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Drops the checked first argument; whatever follows, possibly nil, becomes the
				// segment.
				exp = exp.cdr;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The remaining list is passed as both the segment start and iseg.
			return BuildTypeCheckSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Always succeeds. It binds Rest to a SegmentAtom spanning from exp to the end of the list
		/// (nil), so an empty remainder binds an empty segment. iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTypeCheckSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matcher for closureid 2. Like InterleaveSequenceFrame, it interleaves the direct
		/// (AmpParamList x) match with an AmpCall match deferred through a GenericPromise, here
		/// under label 8. Every success binds Expression to x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The original frame is saved so the deferred AmpCall branch starts from the same
			// bindings as the direct one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_V20 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V25 = null;
			// Direct alternative: the expression itself must be AmpParamList with exactly one
			// operand.
			frame_V25 = ProcessChoiceHeadOperand(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V2F = frame_V25;
			ControlFlowClosure closure_V65 = this;
			int label_V30 = 8;
			// State layout for label 8 is {exp, cframe, env, globals}; case 8 in call depends on
			// this order.
			object[] state_V30 = new object[]{exp, cframe_V20, env, globals};
			return func_V2F.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V65, label_V30, state_V30));
		}
		/// <summary>
		/// Target of label 8; runs the AmpCall alternative for the Choice chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ProcessChoice(exp, cframe, env, globals);
		}
		/// <summary>
		/// Proceeds only when exp has AmpCall as its functor; the call's argument list then goes to
		/// ProcessChoiceTail, otherwise theEmptyStream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpCall)) != null) {
				return ProcessChoiceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same argument rule as ScanSequenceTail: the first element is skipped unchecked, the
		/// second must be a one-operand AmpParamList form, and any remaining elements are scanned.
		/// For example, (f (AmpParamList e)) binds Expression = e and scans an empty rest, which
		/// succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessChoiceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An AmpCall with no arguments fails here before anything is bound.
			bool ifTest_V48 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!ifTest_V48)  {
				exp = exp.cdr;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A call holding only the first element has no AmpParamList slot and fails.
			ifTest_V48 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (ifTest_V48)  {
				// The second element supplies the operand binding on top of cframe.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V22 = ProcessChoiceHead(exp.car, cframe, env, globals);
				ControlFlowClosure closure_V66 = this;
				int label_V7F = 7;
				// State layout for label 7 is {remaining elements, env, globals}; the head match's
				// frame reaches case 7 through arg.
				object[] state_V7F = new object[]{exp.cdr, env, globals};
				// Each frame produced by the head match continues into the scan of the remaining
				// elements.
				return frame_V22.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V66, label_V7F, state_V7F));
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 7. It begins the Choice scan with the cursor and iseg both at the start
		/// of the remaining elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanChoiceEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ScanChoiceLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts every remaining AmpCall argument, because ScanChoiceItem passes the frame
		/// through. Singleton results continue inline. A multi-frame result is resumed per frame
		/// through flatmap under label 6, with the cursor already advanced. The scan succeeds with
		/// the frame once the list is exhausted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanChoiceLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V22 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V23 = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				if (!((frame_V22 = ScanChoiceItem(exp.car, frame_V23, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  {
					exp = exp.cdr;
					// A single frame is taken directly, avoiding a continuation allocation for the
					// usual case.
					if (frame_V22.isSingletonStream())  {
						frame_V23 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V22.getHead();
					}
 else  {
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V2A = frame_V22;
						ControlFlowClosure closure_V67 = this;
						int label_V7E = 6;
						// State layout for label 6 is {remaining list, iseg, env, globals},
						// matching case 6 in call.
						object[] state_V7E = new object[]{exp, iseg, env, globals};
						return func_V2A.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V67, label_V7E, state_V7E));
					}
				}
 else  {
					// Only an element that produces theEmptyStream leads here; exp is still
					// non-nil, so the scan fails.
					return ReturnChoiceFrame(exp, cframe, env, globals);
				}
			}
			// exp is nil after the loop, so ReturnChoiceFrame returns the frame.
			return ReturnChoiceFrame(exp, cframe, env, globals);
		}
		/// <summary>
		/// Element matcher for the Choice scan: returns cframe unchanged, so every element is
		/// accepted without bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanChoiceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Closes the Choice scan: cframe when exp is nil, theEmptyStream when elements remain
		/// unconsumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnChoiceFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the AmpCall's second element to be an AmpParamList form and passes its operands
		/// to BindChoiceHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessChoiceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList)) != null) {
				return BindChoiceHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Extends cframe with Expression bound to the only operand. An empty or multi-operand list
		/// gives theEmptyStream, so (AmpParamList a b) in this position rejects the whole AmpCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Direct Choice alternative: checks that the whole expression is an AmpParamList form,
		/// then binds its operand through BindChoiceHeadOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessChoiceHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList)) != null) {
				return BindChoiceHeadOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For operands (e) it returns cframe with Expression = e; any other count returns
		/// theEmptyStream and leaves InterleaveChoice with only the deferred alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First step of apply for closureid 1. Exactly one argument is required and is bound to
		/// Expression in a new frame; anything else gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V1F = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				frame_V1F = frame_V1F.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame_V1F;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step for closureid 1. It forwards to the body with env already holding the
		/// argument frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateSecondArgumentBody(env, globals);
		}
		/// <summary>
		/// Rewrites the argument for closureid 1 using the Binding matcher chain, with AmpCurrency
		/// on the ForceType path and the CDecName list on the FuncallKeyword path. The control flow
		/// matches EvaluateSingleArgumentBody: first match only, and Compound.nil when nothing
		/// matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V1A = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V25 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success means the Binding matcher produced at least one frame; only its head is
			// used.
			if (!((frame_V1A = InterleaveBinding(exp, frame_V25, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  {
				// The adjoined frame rebinds Expression to the inner operand for the lookups
				// below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V1A.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_V32 = null;
				// Enabled path: ForceType applied to the AmpCurrency result followed by the
				// operand.
				if (env.lookupVariable(SymbolCatalog.ApplyCodeImprovements).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result_V32 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpCurrency).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
 else  {
					// Disabled path: FuncallKeyword receives the IdKeyword result for the CDecName
					// list and the ForceToScalar result for the operand.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V2E = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable argmts_V2E = env.lookupVariable(SymbolCatalog.IdKeyword);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_V33;
					// CompoundSlot94 holds the one-element CDecName list, built on first use and
					// shared afterwards.
					if (CachedLists.CompoundSlot94 != null) arg_V33 = CachedLists.CompoundSlot94;
 else  {
						arg_V33 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.CDecName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						(CachedLists.CompoundSlot94) = arg_V33;
					}
					result_V32 = func_V2E.apply(argmts_V2E.apply(arg_V33, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				return result_V32;
			}
 else  {
				// The Binding matcher found no accepted shape, so an empty list value is returned.
				frame_V1A = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Matcher for closureid 1. It interleaves the direct AmpParamList match with the AmpCall
		/// match, which is deferred under label 5 and resumed through ResumeBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The incoming frame is captured for the deferred branch so both alternatives begin
			// from the same frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_V26 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V1E = null;
			// Direct alternative: succeeds only for (AmpParamList x), binding Expression = x.
			frame_V1E = ProcessBindingHeadOperand(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V21 = frame_V1E;
			ControlFlowClosure closure_V68 = this;
			int label_V2A = 5;
			// State layout for label 5 is {exp, cframe, env, globals}, consumed by case 5 in call.
			object[] state_V2A = new object[]{exp, cframe_V26, env, globals};
			return func_V21.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V68, label_V2A, state_V2A));
		}
		/// <summary>
		/// Target of label 5; delegates to ProcessBinding on the saved expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ProcessBinding(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires AmpCall as the functor. The argument list after the functor continues to
		/// ProcessBindingTail, and any other shape returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpCall)) != null) {
				return ProcessBindingTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips the first AmpCall argument, matches the second as a one-operand AmpParamList form,
		/// and scans whatever follows. For example, (f (AmpParamList e) g) binds Expression = e and
		/// then accepts g; (f) fails because the second argument is missing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindingTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// No arguments at all means no AmpParamList slot, so the match fails.
			bool ifTest_V4A = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!ifTest_V4A)  {
				exp = exp.cdr;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Checks that a second argument follows the skipped first one.
			ifTest_V4A = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (ifTest_V4A)  {
				// Matches the second argument, extending cframe with the operand binding on
				// success.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V28 = ProcessBindingHead(exp.car, cframe, env, globals);
				ControlFlowClosure closure_V74 = this;
				int label_V76 = 4;
				// State layout for label 4 is {remaining arguments, env, globals}; the head
				// match's frame arrives as arg.
				object[] state_V76 = new object[]{exp.cdr, env, globals};
				// flatmap resumes the scan once for every frame the head match yields.
				return frame_V28.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V74, label_V76, state_V76));
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 4. It starts the Binding scan with cursor and iseg both at the first
		/// remaining argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanBindingEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ScanBindingLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Steps through the remaining arguments with ReturnBindingFrame, which accepts each one.
		/// Singleton frames keep the loop running inline. Otherwise the rest is resumed per frame
		/// through flatmap under label 3, and an exhausted list returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanBindingLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V24 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V22 = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				if (!((frame_V24 = ReturnBindingFrame(exp.car, frame_V22, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  {
					exp = exp.cdr;
					// The common singleton case updates the current frame and stays in the while
					// loop.
					if (frame_V24.isSingletonStream())  {
						frame_V22 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V24.getHead();
					}
 else  {
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V2A = frame_V24;
						ControlFlowClosure closure_V75 = this;
						int label_V77 = 3;
						// State layout for label 3 is {remaining list, iseg, env, globals}, read
						// by case 3 in call.
						object[] state_V77 = new object[]{exp, iseg, env, globals};
						return func_V2A.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V75, label_V77, state_V77));
					}
				}
 else  {
					// Reached only on an empty result for an element. The cursor is non-nil, so
					// ReturnBindingIfEmpty fails the match.
					return ReturnBindingIfEmpty(exp, cframe, env, globals);
				}
			}
			// Loop finished with exp at nil, so this returns the frame.
			return ReturnBindingIfEmpty(exp, cframe, env, globals);
		}
		/// <summary>
		/// Element matcher for the Binding scan. It returns cframe as is, so trailing AmpCall
		/// arguments never reject the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Succeeds with cframe only when exp is nil; a non-nil remainder means theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBindingIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for an AmpParamList form in the AmpCall's second position and binds its operand
		/// via BindBindingHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindingHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList)) != null) {
				return BindBindingHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// One operand extends cframe with Expression = operand; zero or more than one gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBindingHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Direct alternative for the Binding matcher: the whole expression must be an AmpParamList
		/// form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindingHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList)) != null) {
				return BindBindingHeadOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For the operand list (e), returns cframe plus Expression = e; for () or (e1 e2),
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBindingHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First step of apply for closureid 0. Only a one-element argument list matches, and its
		/// element is bound to Expression in a new frame; otherwise theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V20 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				frame_V20 = frame_V20.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame_V20;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step for closureid 0. It forwards to the body with env already carrying the
		/// argument frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateFirstArgumentBody(env, globals);
		}
		/// <summary>
		/// Rewrites the argument for closureid 0 using the Guard matcher chain, with AmpBoolean on
		/// the ForceType path and the CBoolName list on the FuncallKeyword path. It takes the first
		/// match only and returns Compound.nil without a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V19 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V26 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any frame from InterleaveGuard counts as a match; the rest of the stream is not
			// consumed.
			if (!((frame_V19 = InterleaveGuard(exp, frame_V26, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  {
				// After adjoining, Expression resolves to the operand taken from inside the
				// AmpParamList form.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V19.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_V33 = null;
				// Enabled path: ForceType applied to the AmpBoolean result followed by the
				// operand.
				if (env.lookupVariable(SymbolCatalog.ApplyCodeImprovements).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result_V33 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpBoolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
 else  {
					// Disabled path: FuncallKeyword gets the IdKeyword result for the CBoolName
					// list and the operand passed through ForceToScalar.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V2F = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable argmts_V2F = env.lookupVariable(SymbolCatalog.IdKeyword);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arg_V34;
					// CompoundSlot95 caches the one-element CBoolName list across calls.
					if (CachedLists.CompoundSlot95 != null) arg_V34 = CachedLists.CompoundSlot95;
 else  {
						arg_V34 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.CBoolName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						(CachedLists.CompoundSlot95) = arg_V34;
					}
					result_V33 = func_V2F.apply(argmts_V2F.apply(arg_V34, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				return result_V33;
			}
 else  {
				// Neither accepted shape matched, so the body answers with an empty list value.
				frame_V19 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Matcher for closureid 0. It interleaves the direct AmpParamList match with the AmpCall
		/// match deferred under label 2, and both bind Expression to the single operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The incoming frame is kept so the deferred AmpCall branch starts from the same
			// bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_V25 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V1D = null;
			// Direct alternative; theEmptyStream unless the expression is a one-operand
			// AmpParamList form.
			frame_V1D = ProcessGuardHeadOperand(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V20 = frame_V1D;
			ControlFlowClosure closure_V69 = this;
			int label_V77 = 2;
			// State layout for label 2 is {exp, cframe, env, globals}; case 2 in call reads it by
			// position.
			object[] state_V77 = new object[]{exp, cframe_V25, env, globals};
			return func_V20.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V69, label_V77, state_V77));
		}
		/// <summary>
		/// Target of label 2; continues with ProcessGuard on the saved expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ProcessGuard(exp, cframe, env, globals);
		}
		/// <summary>
		/// Proceeds only for an AmpCall form, passing its argument list to ProcessGuardTail;
		/// anything else gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpCall)) != null) {
				return ProcessGuardTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips the first AmpCall argument, requires the second to be a one-operand AmpParamList
		/// form, and scans the rest. For example, (f (AmpParamList e)) binds Expression = e with
		/// nothing left to scan; (f (AmpParamList)) fails in BindGuardHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGuardTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An empty argument list fails before anything is bound.
			bool ifTest_V4D = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!ifTest_V4D)  {
				exp = exp.cdr;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A second argument must follow the skipped first one.
			ifTest_V4D = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (ifTest_V4D)  {
				// The second argument's operand is bound on top of cframe.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V1E = ProcessGuardHead(exp.car, cframe, env, globals);
				ControlFlowClosure closure_V6A = this;
				int label_V7A = 1;
				// State layout for label 1 is {remaining arguments, env, globals}; the frame comes
				// back through arg.
				object[] state_V7A = new object[]{exp.cdr, env, globals};
				// Each frame from the head match continues into the Guard scan of the remaining
				// arguments.
				return frame_V1E.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V6A, label_V7A, state_V7A));
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 1. It begins ScanGuardLoop with the cursor and iseg at the same list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanGuardEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ScanGuardLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts every remaining argument through IdentityGuardFrame. Singleton frames are
		/// handled inline, other streams are resumed per frame through flatmap under label 0, and
		/// the frame is returned once the list is used up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanGuardLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V26 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_V24 = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				if (!((frame_V26 = IdentityGuardFrame(exp.car, frame_V24, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  {
					exp = exp.cdr;
					// Singleton results update the working frame without leaving the loop.
					if (frame_V26.isSingletonStream())  {
						frame_V24 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V26.getHead();
					}
 else  {
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable func_V2A = frame_V26;
						ControlFlowClosure closure_V6B = this;
						int label_V79 = 0;
						// State layout for label 0 is {remaining list, iseg, env, globals},
						// matching case 0 in call.
						object[] state_V79 = new object[]{exp, iseg, env, globals};
						return func_V2A.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure_V6B, label_V79, state_V79));
					}
				}
 else  {
					// Only an empty element result arrives here; with exp still non-nil,
					// ReturnGuardFrame fails the match.
					return ReturnGuardFrame(exp, cframe, env, globals);
				}
			}
			// After the loop exp is nil, so the frame is returned.
			return ReturnGuardFrame(exp, cframe, env, globals);
		}
		/// <summary>
		/// Element matcher for the Guard scan: returns cframe untouched, accepting any element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IdentityGuardFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Returns cframe when the scan consumed every element, otherwise theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnGuardFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  {
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Verifies that the AmpCall's second argument is an AmpParamList form and binds its
		/// operand through BindGuardHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGuardHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList)) != null) {
				return BindGuardHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Adds Expression = operand to cframe when the operand list has exactly one element;
		/// otherwise theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Direct Guard alternative: the expression itself must be AmpParamList, with its operands
		/// passed to BindGuardHeadOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGuardHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList)) != null) {
				return BindGuardHeadOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For (e) returns cframe extended with Expression = e; other operand counts return
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))  {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
 else  {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes deferred work for every GenericPromise and GenericInternalFunction this class
		/// creates. The label picks the continuation, and state is unpacked by fixed positions. arg
		/// is the frame delivered by a flatmap and is ignored for promises. Adding or renumbering a
		/// label requires changing the creating method and this switch together.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			switch (label)  {
			// Labels 12, 9, 8, 5 and 2 come from interleave promises. State holds {expression,
			// saved frame, env, globals}, and the saved frame, not arg, is used.
			case 12:
				stream = ResumeSequenceFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Labels 11, 7, 4 and 1 come from the tail flatmaps. State holds {remaining arguments,
			// env, globals}, and arg is one frame produced by the AmpParamList head match.
			case 11:
				stream = ScanSequenceStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Labels 10, 6, 3 and 0 come from scan loops that met a multi-frame step. State holds
			// {remaining list, iseg, env, globals}, and arg is the frame from which the loop
			// resumes.
			case 10:
				stream = ScanSequenceLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Continues the type test with the AmpFunType alternative for EvaluateTypeTest.
			case 9:
				stream = ResumeTypeCheck((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Resumes the Choice matcher of closureid 2 with its AmpCall alternative.
			case 8:
				stream = ResumeChoice((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Starts the Choice scan from the frame bound by ProcessChoiceHead.
			case 7:
				stream = ScanChoiceEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Re-enters the Choice scan loop for one frame of a non-singleton step.
			case 6:
				stream = ScanChoiceLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Resumes the Binding matcher of closureid 1 with its AmpCall alternative.
			case 5:
				stream = ResumeBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Starts the Binding scan from the frame produced by ProcessBindingHead.
			case 4:
				stream = ScanBindingEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Re-enters the Binding scan loop for one frame.
			case 3:
				stream = ScanBindingLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Resumes the Guard matcher of closureid 0 with its AmpCall alternative.
			case 2:
				stream = ResumeGuard((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Starts the Guard scan from the frame produced by ProcessGuardHead.
			case 1:
				stream = ScanGuardEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Re-enters the Guard scan loop for one frame.
			case 0:
				stream = ScanGuardLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			}
			// A label outside 0 to 12 matches no case and returns null.
			return stream;
		}
		/// <summary>
		/// Chooses which of the four forms apply runs: 3 uses the Sequence chain, 2 the Choice
		/// chain plus the type test, 1 the Binding chain, and 0 the Guard chain. getcopy carries it
		/// over to copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept: env goes to the base ClosureAtom, and the globals parameter
		/// is not stored.
		/// </summary>
		public ControlFlowClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)  {
			closureid = cid;
		}
		/// <summary>
		/// Entry point when the closure is applied. It binds the argument list for the form
		/// selected by closureid and evaluates the body in env extended with that frame. When the
		/// arguments are not exactly one element, it falls back on exp: CallXOperator gives
		/// theEmptyStream, any other SymbolAtom is returned as the result, and anything else raises
		/// OutOfTheLanguageException. The body's own result, including Compound.nil for an
		/// unmatched shape, is returned as is.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame_V1F = null;
			bool ifTest_V50;
			// With a closureid outside 0 to 3 no case runs, so frame_V1F and stream both stay
			// null.
			switch (closureid)  {
			// closureid 3: single-argument form converted with AmpDouble or the CDblName list.
			case 3:
				frame_V1F = BindSingleArgument(args, env, globals);
				ifTest_V50 = frame_V1F == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!ifTest_V50)  {
					// The argument frame is adjoined to the closure's own env before evaluation,
					// so the body's lookup of Expression finds the argument.
					stream = EvaluateSingleArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V1F.getHead()), globals);
				}
				break;
			// closureid 2: the form converted with AmpDate, or, based on the numeric type test,
			// the DateFromOADate or CDateName list.
			case 2:
				frame_V1F = BindTypedArgument(args, env, globals);
				ifTest_V50 = frame_V1F == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!ifTest_V50)  {
					stream = EvaluateTypedArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V1F.getHead()), globals);
				}
				break;
			// closureid 1: the form converted with AmpCurrency or the CDecName list.
			case 1:
				frame_V1F = BindSecondArgument(args, env, globals);
				ifTest_V50 = frame_V1F == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!ifTest_V50)  {
					stream = EvaluateSecondArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V1F.getHead()), globals);
				}
				break;
			// closureid 0: the form converted with AmpBoolean or the CBoolName list.
			case 0:
				frame_V1F = BindFirstArgument(args, env, globals);
				ifTest_V50 = frame_V1F == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!ifTest_V50)  {
					stream = EvaluateFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame_V1F.getHead()), globals);
				}
				break;
			}
			// The fallback runs only for the "not exactly one argument" case; a null frame_V1F
			// from an unknown id skips it.
			ifTest_V50 = frame_V1F == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (ifTest_V50)  {
				// Comparison by reference with CallXOperator; that operator yields no results
				// instead of an error.
				ifTest_V50 = exp == SymbolCatalog.CallXOperator;
				if (!ifTest_V50)  {
					// A symbol in exp is passed back unchanged as the stream result.
					ifTest_V50 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (ifTest_V50)  {
						stream = exp;
					}
 else  {
						// Any other non-symbol exp is reported as outside the language.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
 else  {
					stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Either the body's result, the fallback value, or null for an unknown closureid.
			return stream;
		}
		/// <summary>
		/// Produces a closure with the same closureid bound to the given env; globals is passed as
		/// null because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ControlFlowClosure(closureid, env, null);
		}
	}
}

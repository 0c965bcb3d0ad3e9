/*
 * Rewrites an argument sequence by finding an element that is a compound whose head is
 * EscapedSubtractOperator, either directly or inside a typed expression. The sequence is split
 * around that element: the elements before it are bound to S1, the head to Func2, the head's
 * arguments to S3 and the elements after it to S2. The class holds four parallel pipelines, one
 * per closureid from 0 to 3. All four match the same way and differ only in the outer operator
 * used to rebuild the result: MultiplyOperator, DivideOperator, ModuloOperator or NotOperator.
 * Matching is lazy: each successful split point is interleaved with a GenericPromise that later
 * resumes the scan one element further through call(label, ...). The apply method either keeps
 * only the first match or, when invoked with CallXOperator, maps every match into a rebuilt
 * stream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
	/// <summary>
	/// A closure atom whose behaviour is chosen by closureid; the numeric labels passed to
	/// GenericPromise and GenericInternalFunction below are routed back into this instance's call
	/// method.
	/// </summary>
	[Serializable()]
	public class AmbClosure:global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Entry point for closureid 3. It starts matching at the head of args with an empty frame,
		/// so the first candidate split has an empty S1.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe9 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// exp is passed twice: once as the scan position and once as the fixed start of the S1
			// segment.
			return RunSequenceFrom(exp, exp, cframe9, env, globals);
		}
		/// <summary>
		/// Tries each position of exp in turn as the place of the subtract form. iseg stays the
		/// start of the whole argument list, so S1 always spans from iseg up to the current
		/// position. It returns the first non-empty match interleaved with a promise for the
		/// remaining positions, or the empty stream when no position matches.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceFrom(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Keeps the frame as it was before S1 is bound. The continuation restarts from this
			// frame and binds a fresh S1 segment, so S1 bindings do not pile up across retries.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe10 = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable zresult1 = null;
			// The segment starts empty (iseg to exp). Its end is moved forward in place by setEnd
			// as positions are skipped, so the S1 binding made on the next line always reflects
			// the elements already passed over.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));
			while(!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// A non-empty result means the element at exp matched. Label 10 later calls
				// RunSequenceFrom on exp.cdr with the same iseg and the saved frame, so the other
				// split points are produced lazily after this one.
				if(!((zresult1 = EvaluateHead(exp, cframe, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					return zresult1.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, cframe10, env, globals }));
				// No match here. The element joins the prefix: moving exp forward and then setting
				// the segment end keeps S1 equal to every element before the next candidate.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil at this point, so EvaluateHead returns the empty stream. An argument list
			// with no subtract form therefore yields theEmptyStream.
			return EvaluateHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches only the first element of exp. On success, label 9 receives each resulting frame
		/// and binds S2 to the rest of the list after that element (exp.cdr).
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return EvaluateExpression(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
		}
		/// <summary>
		/// Label-9 step of the closureid 3 pipeline: exp is the tail after the matched element, and
		/// cframe already holds S1, Func2 and S3.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestBinding(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return AddRestBindingFrame(exp, exp, cframe, env, globals);
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestBindingFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// S2 covers exp to the end of the list. If the matched element was last, exp is nil
			// and S2 is an empty segment. The extended frame itself is returned as the stream
			// result.
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Only a non-null result from wfeCheckExpression reaches the form check, and that result
		/// is cast to Compound; any other case yields no match.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateCompoundForm(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a compound only when its car is EscapedSubtractOperator, or is a typed
		/// expression wrapping it. Anything else, including nil, gives the empty stream and makes
		/// the caller skip this position.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundForm(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if(!((exp.car.equalp(Symbols.EscapedSubtractOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))))
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				// Func2 keeps the original car, so a typed-expression wrapper is kept in the
				// rebuilt output rather than being replaced by the bare operator.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
				// The subtract form's arguments (exp.cdr) are passed both as scan start and as
				// segment start.
				return BindArgumentSegment(exp.cdr, exp.cdr, cframe, env, globals);
			}
		}
		/// <summary>
		/// Binds S3 to every argument of the matched form, from exp to the end of the list; a form
		/// with no arguments gives an empty S3.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Rebuilds the expression from the bindings in env: Func2 is applied to S3's elements and
		/// wrapped by ParenOperator. S1's elements, that wrapped form and S2's elements are then
		/// assembled in order and passed to NotOperator. For args (a (- b c) d) this gives Not
		/// applied to a, Paren((- b c)), d. The null second argument to each apply is the same
		/// non-CallX mode that apply handles.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultStream(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (env.lookupVariable(Symbols.NotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}
		/// <summary>
		/// Entry point for closureid 2. It has the same scan as RunSequence but is routed through
		/// labels 7, 6 and 8, so its results are rebuilt by BuildFinalStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunOuterSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe9 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return RunSequenceFromFrame(exp, exp, cframe9, env, globals);
		}
		/// <summary>
		/// Same split-point scan as RunSequenceFrom. Label 7 resumes at exp.cdr from the frame
		/// saved before S1 was bound.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceFromFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe10 = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable zresult2 = null;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));
			while(!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// A non-empty match is returned at once, with the rest of the scan deferred behind
				// the label-7 promise.
				if(!((zresult2 = EvaluateHeadList(exp, cframe, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					return zresult2.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, cframe10, env, globals }));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return EvaluateHeadList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at the head of exp; label 6 then binds S2 to the tail exp.cdr.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return EvaluateExpressionNode(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
		}
		/// <summary>
		/// Label-6 step: exp is the tail after the matched element.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFullSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindFullSegmentFrame(exp, exp, cframe, env, globals);
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFullSegmentFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// S2 runs from exp to the end of the list and is empty when the match was the last
			// argument.
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// A non-null wfeCheckExpression result is treated as a Compound; otherwise this position
		/// has no match.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionNode(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateFormBody(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The head test is identical to EvaluateCompoundForm, so all four pipelines accept exactly
		/// the same subtract forms.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormBody(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if(!((exp.car.equalp(Symbols.EscapedSubtractOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))))
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				// Func2 is bound to the head as written, which may be a typed expression.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
				return BindArgsSegmentFrame(exp.cdr, exp.cdr, cframe, env, globals);
			}
		}
		/// <summary>
		/// S3 holds all arguments of the matched subtract form.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsSegmentFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Same assembly as BuildResultStream (S1, Paren-wrapped Func2 call over S3, S2), but the
		/// outer operator is ModuloOperator.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFinalStream(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (env.lookupVariable(Symbols.ModuloOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}
		/// <summary>
		/// Entry point for closureid 1, which uses labels 4, 3 and 5 and rebuilds its results with
		/// BuildStreamWithLookup.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceRoot(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe9 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return RunSegmentFrom(exp, exp, cframe9, env, globals);
		}
		/// <summary>
		/// Split-point scan for closureid 1. S1 grows by one element per skipped position, and
		/// label 4 retries from exp.cdr.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSegmentFrom(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe10 = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable zresult3 = null;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));
			while(!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// A match here is interleaved with the label-4 promise, so later split points are
				// produced only when the stream is forced that far.
				if(!((zresult3 = EvaluateRemainder(exp, cframe, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					return zresult3.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, cframe10, env, globals }));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return EvaluateRemainder(exp, cframe, env, globals);
		}
		/// <summary>
		/// Evaluates the element at the head of exp; label 3 binds S2 to exp.cdr for each resulting
		/// frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemainder(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return EvaluateItem(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
		}
		/// <summary>
		/// Label-3 step; exp is the list after the matched element.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBindingRun(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The iseg parameter is not used here: S2 always starts at exp and ends at nil.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Only a non-null wfeCheckExpression result is examined further, as a Compound.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateNestedForm(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Rejects nil and any compound not headed by EscapedSubtractOperator, plain or typed.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedForm(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if(!((exp.car.equalp(Symbols.EscapedSubtractOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))))
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				// Func2 records the matched head before S3 is bound.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
				return BindArgsFrame(exp.cdr, exp.cdr, cframe, env, globals);
			}
		}
		/// <summary>
		/// S3 spans the matched form's arguments up to nil.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Same assembly as the other builders, with DivideOperator as the outer operator.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStreamWithLookup(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (env.lookupVariable(Symbols.DivideOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}
		/// <summary>
		/// Entry point for closureid 0, which uses labels 1, 0 and 2 and rebuilds its results with
		/// BuildTopStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTopSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe9 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return RunTopSegmentFrom(exp, exp, cframe9, env, globals);
		}
		/// <summary>
		/// Split-point scan for closureid 0. Label 1 resumes one element past the last match, using
		/// the frame from before S1 was bound.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTopSegmentFrom(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe10 = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable zresult4 = null;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segment));
			while(!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Returns the first match found from this position on, together with a promise for
				// the later positions.
				if(!((zresult4 = EvaluateTopRest(exp, cframe, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					return zresult4.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, cframe10, env, globals }));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return EvaluateTopRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Evaluates the head element; label 0 then binds S2 to the remainder exp.cdr.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTopRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return EvaluateTopItem(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		}
		/// <summary>
		/// Label-0 step; exp is the tail after the matched element.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTopLevel(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindTopSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 spans exp to the end of the list; iseg is not used.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTopSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// A non-null wfeCheckExpression result is cast to Compound and checked; a null result
		/// gives no match.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTopItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateTopForm(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same subtract-head test as the other three pipelines.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTopForm(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if(!((exp.car.equalp(Symbols.EscapedSubtractOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))))
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				// Func2 keeps the matched head, typed wrapper included.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
				return BindTopArgs(exp.cdr, exp.cdr, cframe, env, globals);
			}
		}
		/// <summary>
		/// S3 spans every argument of the matched form.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTopArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Same assembly as the other builders, with MultiplyOperator as the outer operator.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTopStream(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (env.lookupVariable(Symbols.MultiplyOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}
		/// <summary>
		/// Continuation dispatcher. Each label is fixed by the code that created the promise or
		/// function, and state holds the values captured then. Labels 10, 7, 4 and 1 retry a scan;
		/// 9, 6, 3 and 0 bind S2 onto the frame in arg; 11, 8, 5 and 2 rebuild output from a match.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[]state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable zresult0 = null;
			switch (label) {
				// CallX path for closureid 3: the frame taken from arg.getHead() is adjoined to
				// this closure's own env. InternalFunction.addjoinresult is a shared field that is
				// written here and read on the next line.
				case 11:
					InternalFunction.addjoinresult = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					zresult0 =  BuildResultStream(InternalFunction.addjoinresult, ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				// Retry for closureid 3. state[0] is the position that just matched, so .cdr moves
				// on to the next candidate, while state[1] (the start of S1) and state[2] (the
				// frame before S1) are reused.
				case 10:
					zresult0 =  RunSequenceFrom(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				// In this label arg is cast directly to Frame, unlike the rebuild labels, which
				// take arg.getHead().
				case 9:
					zresult0 =  AddRestBinding(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				// CallX rebuild for closureid 2, in the same pattern as label 11 but through
				// BuildFinalStream.
				case 8:
					InternalFunction.addjoinresult = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					zresult0 =  BuildFinalStream(InternalFunction.addjoinresult, ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				// Retry for closureid 2, resuming one element after the last match.
				case 7:
					zresult0 =  RunSequenceFromFrame(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				// S2 binding for closureid 2.
				case 6:
					zresult0 =  BindFullSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				// CallX rebuild for closureid 1 through BuildStreamWithLookup.
				case 5:
					InternalFunction.addjoinresult = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					zresult0 =  BuildStreamWithLookup(InternalFunction.addjoinresult, ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				// Retry for closureid 1.
				case 4:
					zresult0 =  RunSegmentFrom(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				// S2 binding for closureid 1.
				case 3:
					zresult0 =  AddSegmentBindingRun(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				// CallX rebuild for closureid 0 through BuildTopStream.
				case 2:
					InternalFunction.addjoinresult = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
					zresult0 =  BuildTopStream(InternalFunction.addjoinresult, ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				// Retry for closureid 0.
				case 1:
					zresult0 =  RunTopSegmentFrom(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				// S2 binding for closureid 0.
				case 0:
					zresult0 =  RunTopLevel(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
			}
			// A label with no case leaves the result null.
			return zresult0;
			}
		/// <summary>
		/// Selects the pipeline in apply and is carried over by getcopy; the switch handles 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env goes to the base closure.
		/// </summary>
		public AmbClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the pipeline chosen by closureid on args. exp is compared by reference with
		/// CallXOperator to choose the mode. In CallX mode every match is rebuilt lazily; otherwise
		/// only the first match's frame (getHead) is rebuilt. When nothing matches, CallX mode
		/// yields the empty stream, a symbol exp is returned unchanged, and any other exp raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable zreturn9 = null;
			Flowable zabstractionResult = null;
			// A closureid outside 0 to 3 matches no case. zabstractionResult then stays null,
			// which differs from theEmptyStream, so the method returns null.
			switch (closureid) {
				case 3:
					// closureid 3 pairs with BuildResultStream (NotOperator) and label 11.
					zabstractionResult =  RunSequence(args, env, globals);
					if(!(zabstractionResult == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Outside CallX mode, only the first frame of the lazy match stream is
						// forced, so later split points are never computed.
						if(!(exp == Symbols.CallXOperator))
							zreturn9 =  BuildResultStream(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)zabstractionResult.getHead())), globals);
						else
							zreturn9 = zabstractionResult.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
					}
					break;
				case 2:
					// closureid 2 pairs with BuildFinalStream (ModuloOperator) and label 8.
					zabstractionResult =  RunOuterSequence(args, env, globals);
					if(!(zabstractionResult == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if(!(exp == Symbols.CallXOperator))
							zreturn9 =  BuildFinalStream(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)zabstractionResult.getHead())), globals);
						else
							zreturn9 = zabstractionResult.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
					}
					break;
				case 1:
					// closureid 1 pairs with BuildStreamWithLookup (DivideOperator) and label 5.
					zabstractionResult =  RunSequenceRoot(args, env, globals);
					if(!(zabstractionResult == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if(!(exp == Symbols.CallXOperator))
							zreturn9 =  BuildStreamWithLookup(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)zabstractionResult.getHead())), globals);
						else
							zreturn9 = zabstractionResult.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
					}
					break;
				case 0:
					// closureid 0 pairs with BuildTopStream (MultiplyOperator) and label 2.
					zabstractionResult =  RunTopSequence(args, env, globals);
					if(!(zabstractionResult == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if(!(exp == Symbols.CallXOperator))
							zreturn9 =  BuildTopStream(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)zabstractionResult.getHead())), globals);
						else
							zreturn9 = zabstractionResult.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
					}
					break;
			}
			// Reached when no element of args is a subtract form; this check comes after the
			// switch and covers all four pipelines.
			if(zabstractionResult == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if((exp == Symbols.CallXOperator))
					zreturn9 = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					zreturn9 = exp;
				else
					throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return zreturn9;
		}
		/// <summary>
		/// Makes a closure with the same closureid bound to the given environment; globals is
		/// passed as null because the constructor does not use it.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new AmbClosure(closureid, env, null);
		}
	}
}

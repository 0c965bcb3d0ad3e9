/*
 * Pattern-matching and rewriting steps for a rule, written as methods over streams of match
 * frames. Each matcher checks one layer of an s-expression, either a functor symbol through
 * WfeHelper or the length of a list. It then adds bindings to the current Frame and passes the
 * narrower piece to the next method. A failed check returns the shared empty stream, so a mismatch
 * gives zero results rather than an exception. Multi-step matches chain through flatmap and
 * interleave, using GenericInternalFunction and GenericPromise objects built over this closure,
 * which carry the remaining list, env and globals to later steps.
 */
namespace Zenletia.VBUpgrade.Maps {
	public partial class SSDataWidgets_B_ISSStyleSet_Font : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {		
		/// <summary>
		/// Guard step for an already evaluated condition. When it is FALSE, it builds a replacement
		/// stream from the Italic variant. Any other constant value is returned as the result
		/// itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGuardedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A symbolic condition has no fixed truth value yet, so the branch cannot be chosen.
			// The step stops with an exception instead of returning an empty stream.
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// FALSE is tested by reference against the single Globals.FALSE object. An equal but
			// distinct object would take the else branch.
			if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				// Traced: the Italic value is wrapped as the one-element list (Italic) and applied
				// to PretranslatedExp. That result r is consed onto (PropOptions), giving (r
				// PropOptions), which is applied to SegmentIncludes. Each element of that stream
				// then goes through this closure's continuation 20 via flatmap, carrying env and
				// globals.
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.SegmentIncludes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.PretranslatedExp).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Italic).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.PropOptions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, env, globals));
			} else {
				// A non-FALSE constant counts as true and is returned unchanged as the whole
				// result.
				return arg;
			}
		}
		/// <summary>
		/// Guard step that, like ApplyGuardedTail, rejects symbolic conditions but builds nothing.
		/// A constant condition is returned as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceBranchToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// Since the test is by reference, returning Globals.FALSE here returns the same object
			// that was passed in.
			if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else {
				return arg;
			}
		}
		/// <summary>
		/// Same guard shape as ApplyGuardedTail, but the FALSE case applies PretranslatedExp to
		/// (Underline) instead of (Italic). It continues through continuation 18.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGuardedAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				// Builds the list (PretranslatedExp-result PropOptions) and applies
				// SegmentIncludes to it. Each resulting element is flat-mapped through
				// continuation 18 of this closure.
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.SegmentIncludes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.PretranslatedExp).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Underline).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.PropOptions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, env, globals));
			} else {
				return arg;
			}
		}
		/// <summary>
		/// Guard step that lets a constant condition through unchanged and throws on a symbolic
		/// one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAlternateToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} else {
				return arg;
			}
		}
		/// <summary>
		/// Top-level match: ExpandFunctorArguments produces a stream of candidate frames. Each
		/// frame is then passed, together with the original exp, into continuation 17. If the
		/// AmpAssign check fails, the empty stream makes flatmap produce nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = ExpandFunctorArguments(exp, cframe, env, globals);
			// exp is captured here before any rebinding, so the continuation sees the whole
			// expression and not just its argument list.
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, exp, env, globals));
		}
		/// <summary>
		/// Records the matched expression under the Expression symbol. A Frame is itself a
		/// Flowable, so one successful match is returned without wrapping.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// addBinding returns the frame to use from here on. It is reassigned so that the
			// returned value includes the new binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Accepts exp only when WfeHelper confirms its functor is AmpAssign. The cdr, meaning the
		/// argument list after the functor, then goes to ExpandArgumentList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The check's non-null result replaces exp and is then treated as a Compound. A null
			// result means the functor did not match.
			if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpAssign))) != null) {
				return ExpandArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Walks a non-empty argument list one element at a time. The head is matched by
		/// EvaluateFunctorArguments, and the rest of the list is carried into continuation 16
		/// through flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return EvaluateFunctorArguments(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, exp.cdr, env, globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Length check for a list of exactly one element. For example, (x) passes x on, while ()
		/// and (x y) both produce the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return InterleaveArgument(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches one element in two ways and merges the results. The direct EvaluateBindingForm
		/// results come first, and a promise for continuation 15 supplies a lazily computed
		/// alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The frame from before this step is kept so the deferred alternative starts from the
			// same bindings as the first branch.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = EvaluateBindingForm(exp, cframe, env, globals);
			// interleave alternates between the two streams. A long or endless first stream
			// therefore does not starve the promised one.
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, exp, savedFrame, env, globals));
		}
		/// <summary>
		/// Entry point for the body pattern. It delegates unchanged to the chain beginning with the
		/// PretranslatedExp functor check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBodyEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ExpandBodyFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// First layer of the body pattern: exp must be a PretranslatedExp form, and its argument
		/// list goes to ExpandBodySingle.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBodyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.PretranslatedExp))) != null) {
				return ExpandBodySingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The PretranslatedExp form must have exactly one argument. That single argument is then
		/// checked for the NewKeyword functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBodySingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return ExpandBodyCall(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second layer: the single argument must be a NewKeyword form. Its arguments go to
		/// BindPairAndExpand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBodyCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.NewKeyword))) != null) {
				return BindPairAndExpand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Consumes the NewKeyword arguments. The first is bound as TypeSymbol, and exactly one
		/// more must follow, which is checked for ParamKeyword. For example, (NewKeyword T P) binds
		/// T and passes P on, while (NewKeyword T) or (NewKeyword T P Q) yields nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairAndExpand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The binding is added before the length check. If the check then fails, the empty
				// stream is returned and the extended frame is dropped.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After the type element is consumed, exactly one element must remain.
			if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return ExpandTailFunctor(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Third layer: the remaining element must be a ParamKeyword form. Its arguments are handed
		/// to BindTwoAndExpand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.ParamKeyword))) != null) {
				return BindTwoAndExpand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first ParamKeyword argument as NameSymbol and the second as Size. The third
		/// argument is matched by InterleaveExpression, and everything after it goes to
		/// continuation 14. Fewer than three arguments gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoAndExpand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Reached only after NameSymbol has been bound. A missing second argument still
			// discards the whole match.
			if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Size, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// Only exp.car is matched here. exp.cdr, which may be nil, is passed to
				// continuation 14 with each frame InterleaveExpression produces.
				return InterleaveExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, exp.cdr, env, globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Segment entry point: the whole list is bound as a Rest segment, so it matches any list,
		/// including an empty one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The list is wrapped in a SegmentAtom ending at nil, so Rest stands for all elements
			// of exp as one segment rather than a single value.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches exp against the BitOrKeyword pattern and interleaves those frames with a
		/// deferred alternative from continuation 13. That alternative starts from the frame as it
		/// was before the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = ExpandFunctorSegment(exp, cframe, env, globals);
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, exp, savedFrame, env, globals));
		}
		/// <summary>
		/// Binds exp itself, not a segment, under PropOptions and returns the extended frame as the
		/// single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.PropOptions, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Binds exp under AtSign in the current frame. The new frame is returned directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeferredValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AtSign, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
		}
		/// <summary>
		/// Entry point that forwards to ExpandCheckedSexp without changes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSexpEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ExpandCheckedSexp(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts sexp only if WfeHelper.wfeCheckExpression returns non-null. The result is then
		/// bound as a PropOptions segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCheckedSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The checked value replaces sexp and is cast to Compound on the next line. So a
			// non-null result from this check is handled as a list.
			if ((object)((sexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(sexp))) != null) {
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) sexp;
				return BindSegmentValue(compound, compound, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// PropOptions is bound to a SegmentAtom covering the whole list, from exp up to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.PropOptions, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches a BitOrKeyword form and binds everything after the functor as a segment. A
		/// non-matching functor produces the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.BitOrKeyword))) != null) {
				return ExpandSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards the BitOrKeyword argument list as both arguments of BindSegmentTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the whole argument list under PropOptions as a segment. An empty list still
		/// matches and binds an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.PropOptions, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	}
}

namespace Zenletia.VBUpgrade.Closures26 
{
	#region Imports

	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	#endregion
	#region Method Declaration

	public partial class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

		/// <summary>
		/// Acts as one link of a short-circuit or: a symbolic argument means the condition was not
		/// folded to a constant and raises UnknownErrorException, any constant other than
		/// Globals.FALSE is returned as the result, and only FALSE goes on to run the next test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionalFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// The test is by reference with Globals.FALSE, so only that exact object counts as
			// false.
			if(arg == Globals.FALSE)
			{
				// Conses the old complete type name and ComCtlToolBarTypeName onto Compound.nil as
				// an argument list. It applies the function bound to EqualPredicateSymbol in env,
				// passing null as the second argument, and hands every result to continuation 112
				// with env and globals.
				return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ComCtlToolBarTypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 112, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Same pattern as ReduceConditionalFirst; only the compared type name (M4ToolBarTypeName)
		/// and the continuation index (111) differ.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionalSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.M4ToolBarTypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 111, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Terminal link of the chain: after the symbolic check the argument comes back unchanged
		/// on both branches, so FALSE stays FALSE and no further test runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionalFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
			   	return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Succeeds only on a form whose functor is AttributeListSymbol; wfeFunctorCheckExpression
		/// returns null otherwise, which gives theEmptyStream. The reassigned exp is the checked
		/// form, and its cdr (the arguments without the functor) goes on to MatchSequenceFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.AttributeListSymbol))!= null))
			{
				return MatchSequenceFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Chooses between first binding and comparison: if XSymbol already has a value in cframe,
		/// the arguments must equal that earlier segment; otherwise a new segment is bound starting
		/// at the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			if((cframe.getValue(WellKnownSymbols.XSymbol)!= null))
			{
				return MatchSegmentBinding2(exp, cframe, env, globals);
			}
			else
			{
				return MatchSequenceLoop(exp, exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Binds XSymbol to a SegmentAtom running from iseg to exp, then grows the end one cell at
		/// a time until the remaining list is nil. Example with arguments (a b): the segment starts
		/// empty (end = (a b)), the end moves to (b) and then to nil, and the final end check
		/// returns the frame with X covering a and b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Keeps the frame before X was bound; the deferred promise is built from it rather
			// than from the frame that already holds this segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, seg));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// MatchSequenceEndCheck yields the frame only when exp is nil. A result here is
				// interleaved with a promise (index 110) holding the current position, the start
				// and the unbound frame.
				if((r = MatchSequenceEndCheck(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 110, new object[] {exp, iseg, _cframe, env, globals}));
				}
				else
				{
					// Moves the segment end past the current element, so the segment covers one
					// more argument before the next check.
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// Reached once the arguments run out; exp is nil here, so the check returns the frame
			// whose X segment ends at nil.
			return MatchSequenceEndCheck(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires X's first value to be a SegmentAtom and throws otherwise. It then walks the
		/// bound segment and the arguments in step, failing on the first pair that is not equalp or
		/// when the arguments run out. Example with X bound to (a b): arguments (a b) match, (a b
		/// c) leaves (c) and fails in MatchSequenceEnd, and (a) runs out and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start= null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp fv = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg;
			if(fv is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)fv;
				end = seg.getEnd();
				start = seg.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// The loop stops at the segment's end cell by identity, not at nil, so a bound segment
			// can cover a prefix of a longer list.
			while(start != end)
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if(!exp.car.equalp(start.car))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			// The arguments must be used up exactly; extra trailing elements fail the match.
			return MatchSequenceEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Returns the frame as a one-result stream when the list is exhausted, theEmptyStream
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same test as MatchSequenceEnd; MatchSequenceLoop uses it to decide whether the current
		/// segment end is acceptable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEndCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a form with functor WfcObjectSymbol and passes on its argument list, which
		/// MatchOrFrame uses as both current position and segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.WfcObjectSymbol))!= null))
			{
				return MatchOrFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchOrLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Splits the arguments into a leading run of attribute-list forms, bound under
		/// AttributesSymbol as a segment, and a remainder handed to MatchOrRest. Each leading
		/// element is matched against _cframe, the frame carrying bindings from earlier elements.
		/// The first matching element therefore binds X, and each later one must have the same
		/// arguments to match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res= null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.AttributesSymbol, seg));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Elements are matched against _cframe, which lacks the AttributesSymbol binding;
				// that binding is added back on the resulting frame below.
				if((res = MatchOrElement(exp.car, _cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single result lets the loop continue in place: its frame becomes the base
					// and AttributesSymbol is rebound to the segment on it. With several results
					// the loop cannot go on, so the rest of the work goes to continuation 109 with
					// the advanced position and the segment start.
					if(res.isSingletonStream())
					{
						_cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
						cframe = _cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.AttributesSymbol, seg));
					}
					else
					{
						return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 109, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					// The first element that is not a matching attribute-list form ends the run;
					// cframe, which carries the segment binding, is what MatchOrRest receives.
					return MatchOrRest(exp, cframe, env, globals);
				}
				// Moves the segment end past the element just matched, so the segment covers
				// exactly the matched run.
				seg.setEnd(exp);
			}
			// Reached when every argument was a matching attribute-list form; MatchOrRest then
			// receives nil and fails, so at least two further elements must follow the run.
			return MatchOrRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Each element of the leading run must pass the plain attribute-list match, including its
		/// comparison with any X segment already bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchPlainStart(exp, cframe, env, globals);
		}

		/// <summary>
		/// Needs at least two elements: it binds ActiveXFlagSymbol to the first, matches the second
		/// with MatchAlternative and, for every frame produced, passes what follows to continuation
		/// 108. Example: remainder (f k t) binds the flag to f, tests k and hands (t) on; a
		/// remainder of (f) or nil fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ActiveXFlagSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchAlternative(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 108, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds NameSymbol to the first element and RestSymbol to a segment covering the following
		/// elements up to nil; an empty list fails. Example: (n p q) binds Name to n and Rest to p
		/// q, while (n) binds Rest to an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The assignment's value is the new frame, returned as a single-result stream. The
			// segment ends at Compound.nil, so it takes the whole remainder.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Accepts only a form with functor ConstructorSymbol; its arguments go on to
		/// MatchEmptyTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.ConstructorSymbol))!= null))
			{
				return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches exactly one argument that is equalp to ToolStripStatusLabelTypeName; no
		/// argument, a different value or a second argument fails. The frame comes back unchanged
		/// because nothing new is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ToolStripStatusLabelTypeName))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same functor check on AttributeListSymbol as MatchSequenceStart, but it feeds the plain
		/// chain that MatchOrElement uses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.AttributeListSymbol))!= null))
			{
				return MatchPlainFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Compares against an existing X segment when X is bound in cframe; otherwise
		/// MatchPlainLoop binds X to the whole argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

			if((cframe.getValue(WellKnownSymbols.XSymbol)!= null))
			{
				return MatchPlainSegment(exp, cframe, env, globals);
			}
			else
			{
				return MatchPlainLoop(exp, exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Mirrors MatchSequenceLoop with its own end check and promise index 107. X is bound to a
		/// segment that starts empty and grows one element at a time until the arguments are
		/// exhausted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, seg));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((r = MatchPlainEndCheck(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 107, new object[] {exp, iseg, _cframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			return MatchPlainEndCheck(exp, cframe, env, globals);
		}

		/// <summary>
		/// Mirrors MatchSegmentBinding2: the arguments must equal, element by element with equalp,
		/// the segment already bound to X and must then be used up. Attribute-list forms in
		/// MatchOrLoop take this path once an earlier form has bound X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start= null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp fv = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg;
			if(fv is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)fv;
				end = seg.getEnd();
				start = seg.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while(start != end)
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if(!exp.car.equalp(start.car))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			return MatchPlainEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds with the frame only when the segment comparison consumed every argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exhaustion test for MatchPlainLoop; any remaining element gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainEndCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same guard pattern as ReduceConditionalFirst: symbolic input throws and a non-false
		/// constant is returned as is. FALSE triggers an EqualPredicateSymbol test of the old
		/// complete type name against ComctlButtonMenuTypeName, continued by index 105.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceGuardFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ComctlButtonMenuTypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 105, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Second guard link: on FALSE it compares the old complete type name with
		/// MsComctlIButtonMenuTypeName and continues with 104; otherwise it behaves like
		/// ReduceGuardFirst.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceGuardSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.MsComctlIButtonMenuTypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 104, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}
	}
	#endregion
}

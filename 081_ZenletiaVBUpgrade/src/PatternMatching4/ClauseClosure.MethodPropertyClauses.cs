/*
 * Matching clauses for s-expression lists that recognise method, property, blank-line and comment
 * directives, and that record the matched parts as bindings in environment frames. There are also
 * helpers that bind a single parameter or build declaration expressions through functions looked
 * up in the environment. Each Match method takes an expression and a frame and returns a Flowable.
 * That result is the empty stream when the shape does not fit, the frame itself as a one-solution
 * stream when it fits without new bindings, or a stream of extended frames. Directive checks test
 * the head through WfeHelper and then give the argument list (cdr) to a Bind method, which records
 * a SegmentAtom under a catalog symbol. Where several outcomes are possible, the first result is
 * either interleaved with a lazily built alternative or flat-mapped into a numbered continuation
 * on this closure, which receives the captured exp, env and globals.
 */
using System;
namespace Zenletia.VBUpgrade.PatternMatching4
{
	public partial class ClauseClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binds RestMethodsProps to a segment that starts at exp and ends at Compound.nil, so it
		/// covers every remaining element. The extended frame is returned as the single solution.
		/// No element is compared, so this method does not return the empty stream, even when exp
		/// is nil; it then binds an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestMethodsProps(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestMethodsProps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches exp as a method or property directive first. Through flatmap, each frame that
		/// step yields is passed, together with the captured exp, env and globals, to continuation
		/// number 13 on this closure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodPropertyClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = MatchMethodOrProperty(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Flowable = result;
			return temp_Flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new Object[] {exp, env, globals}));
		}
		/// <summary>
		/// Binds FirstMethodProp to exp itself rather than to a segment, and returns the extended
		/// frame as the one solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstMethodProp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstMethodProp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Tries the method-directive shape and interleaves its frames with an alternative that is
		/// built only when promise number 12 on this closure is forced. framet captures the
		/// incoming frame, so the deferred alternative starts from the same bindings as the first
		/// try.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodOrProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framet = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = MatchMethodDirective(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Flowable = result;
			return temp_Flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new Object[] {exp, framet, env, globals}));
		}
		/// <summary>
		/// Forwards to MatchPropertyDirective with the same arguments and adds nothing of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchPropertyDirective(exp, cframe, env, globals);
		}
		/// <summary>
		/// WfeHelper returns non-null only for a compound whose functor is PropertyDirective. exp
		/// is reassigned to that checked value, so the cast to Compound below is applied to the
		/// value that passed the check. Any other shape yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyDirective(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PropertyDirective)) == null))
			{
				// Only the arguments (cdr) are passed on; the functor itself is not bound.
				return MatchPropertyArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// exp is passed twice, once as the current position and once as the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPropertySegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds P to a segment from exp to the end of the list. Example: for (PropertyDirective a
		/// b), P covers (a b). A directive with no arguments still matches, and P then covers an
		/// empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropertySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Same shape test as MatchPropertyDirective, but the required functor is MethodDirective
		/// and the arguments end up under S instead of P.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodDirective(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MethodDirective)) == null))
			{
				return MatchMethodArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is passed both as the current position and as the segment start.
			return BindMethodSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMethodSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds S to a segment over all method arguments up to the end of the list. Like P, S
			// may cover an empty segment, and the match still succeeds then.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlankLineDirective(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The functor must be BlankLineDirective; any other shape gives the empty stream
			// before any binding is looked at.
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BlankLineDirective)) == null))
			{
				return MatchBlankArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlankArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// When Blank already has a value in this frame, the arguments must repeat that segment
			// element for element. Otherwise they are bound to Blank as a new segment.
			if (cframe.getValue(SymbolCatalog.Blank) != null)
			{
				return MatchBoundBlankSegment(exp, cframe, env, globals);
			}
			else
			{
				return BindBlankSegment(exp, exp, cframe, env, globals);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBlankSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// framet keeps the incoming frame, without the Blank binding, for the deferred
			// alternative below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framet = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The segment starts empty, because its start iseg and its end exp are the same cell.
			// It is bound to Blank before the loop, and its end is then moved forward with setEnd
			// as exp advances.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Blank, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			// Example: for arguments (a b c), MatchEndAfterSegment is tried at (a b c), (b c) and
			// (c) and returns the empty stream each time. After each try the end moves one cell
			// on. Once exp reaches nil, the check after the loop returns the frame, with Blank
			// covering a, b and c.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((result = MatchEndAfterSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// If a try succeeds, its frames are interleaved with promise number 11. That
					// promise receives the current position, the segment start and the frame
					// without Blank, so further segment lengths are only explored when the stream
					// is read further.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new Object[] {exp, iseg, framet, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached with exp at nil. This includes the case of no arguments, where Blank stays
			// an empty segment and the frame is returned.
			return MatchEndAfterSegment(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundBlankSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound bound = null;
			// The existing Blank value is read back as an s-expression. Anything other than a
			// SegmentAtom raises error #3055 as an exception rather than failing the match
			// quietly.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = cframe.getBinding(SymbolCatalog.Blank).firstValue();
			if (val is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) val;
				end = segment.getEnd();
				bound = segment.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Walks the bound segment from its start until it reaches its end cell, compared by
			// reference, while stepping through exp in parallel. Each pair must be equalp.
			// Example: with Blank bound to (x y), the arguments (x z) fail at the second element,
			// and (x) fails when exp reaches nil first.
			while (bound != end)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if (!exp.car.equalp(bound.car))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				bound = bound.cdr;
				exp = exp.cdr;
			}
			// After the walk every argument must be used up. Example: (x y) against a bound (x y)
			// succeeds, while (x y z) fails here with (z) left over.
			return MatchEndAfterBoundSegment(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns the unchanged frame, so a repeat of Blank adds no binding; any unconsumed
			// arguments mean no solution.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts only an exhausted argument list. BindBlankSegment relies on this to decide
			// when the growing segment has reached the end of the arguments.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Unlike the directive checks, no functor symbol is passed to WfeHelper here. A null
			// result means no match; otherwise the whole list, head included, goes on as a
			// Compound.
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) == null))
			{
				return MatchCommentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list cannot match. Otherwise the first element must be a comment directive,
			// and each frame it yields is flat-mapped into continuation number 10 together with
			// the remaining elements (cdr).
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable intermediateResult = MatchCommentDirective(exp.car, cframe, env, globals);
				return intermediateResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The current position is also passed as the start of the tail walk.
			return MatchCommentTailElements(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentTailElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// framel carries the frame forward from element to element, while cframe keeps the
			// frame the walk started with.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framel = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Consumes the elements one at a time. exp is advanced past each element that
				// matched before its result is inspected.
				if ((result = MatchAnyElement(exp.car, framel, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						// A single-frame result is unwrapped with getHead, and the loop goes on
						// with that frame instead of building a new stream.
						framel = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					}
					else
					{
						// When an element yields several frames, the rest of the walk is handed,
						// for each of those frames, to continuation number 9 together with the
						// already advanced exp and the original iseg.
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					// The unconsumed rest is passed to the end check, which accepts only nil.
					return MatchCommentTailEnd(exp, cframe, env, globals);
				}
			}
			// Reached once every element has been consumed. The end check then returns the frame
			// it is given, which here is the incoming cframe and not framel.
			return MatchCommentTailEnd(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts any element and returns the frame unchanged. In the tail walk, therefore,
			// every element matches and framel keeps the same bindings as cframe.
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentTailEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts only an exhausted list, so any element left after the walk makes the comment
			// tail fail.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentDirective(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// framet holds the incoming frame for the deferred alternative.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framet = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = MatchUpgradeTodoDirective(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Flowable = result;
			// UpgradeTodoDirective is tried first. Its frames are interleaved with promise number
			// 8, which is built from exp and the incoming frame and is evaluated only when more
			// solutions are read.
			return temp_Flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new Object[] {exp, framet, env, globals}));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentOpenDirective(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches, by equalp, either the bare CommentOpenDirective symbol or a typed
			// expression whose inner expression is that symbol. No binding is added, so a match
			// returns the frame unchanged.
			if (!(exp.equalp(SymbolCatalog.CommentOpenDirective) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.CommentOpenDirective)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemDirective(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same test as for CommentOpenDirective, made against RemDirective. A match also
			// returns the frame unchanged.
			if (!(exp.equalp(SymbolCatalog.RemDirective) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.RemDirective)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpgradeTodoDirective(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same two-way test, made against UpgradeTodoDirective, either bare or wrapped in a
			// typed expression.
			if (!(exp.equalp(SymbolCatalog.UpgradeTodoDirective) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.UpgradeTodoDirective)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindXParameter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from PairFrame.nil rather than from a caller's frame, so the result holds
			// only the X binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Requires exactly one argument, because the condition is the negation of "empty or
			// has a second element". Example: (a) binds X to a, while () and (a b) give the empty
			// stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildIntegerVariableDeclaration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The callable parts are looked up in env and not in a frame. Public is applied at
			// once with an empty argument list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actualParam1 = env.lookupVariable(SymbolCatalog.VariableListDirective);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actualParam2 = env.lookupVariable(SymbolCatalog.PublicDirective).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actualParam3 = env.lookupVariable(SymbolCatalog.VariableDirective);
			// The value of X is looked up in env and put into a one-element list with crossCons,
			// and Var is applied to that list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actualParam4 = env.lookupVariable(SymbolCatalog.VarDirective).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actualParam5 = env.lookupVariable(SymbolCatalog.UserTypeDirective);
			// The argument list (IntegerTypeName) is created on first use and cached in
			// CompoundHolder50, so later calls reuse the same Compound.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound actualParam6 = (SexpressionConstants.CompoundHolder50 == null ? SexpressionConstants.CompoundHolder50 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpressionConstants.IntegerTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : SexpressionConstants.CompoundHolder50);
			// Builds VariableList(Public(), Variable(Var(X), UserType(IntegerTypeName))), with
			// each argument list ending in Compound.nil. C# evaluates receivers before arguments,
			// so UserType is applied first, then Variable, then VariableList. apply always gets
			// null as its second argument here.
			return actualParam1.apply(actualParam2.crossCons(actualParam3.apply(actualParam4.crossCons(actualParam5.apply(actualParam6, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildContainerExtends(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The variable is set to FALSE in env, and the resulting stream is forced with
			// forceAllSolutions before the Extends call is looked up or applied.
			env.setVariable(SymbolCatalog.UserControlInterfaceForControlcontainer, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actualParam1 = env.lookupVariable(SymbolCatalog.ExtendsDirective);
			// The one-element argument list (ContainerControlTypeName) is created once and cached
			// in CompoundHolder51 for later calls.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound actualParam2 = (SexpressionConstants.CompoundHolder51 == null ? SexpressionConstants.CompoundHolder51 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpressionConstants.ContainerControlTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : SexpressionConstants.CompoundHolder51);
			return actualParam1.apply(actualParam2, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVarParameter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Like BindXParameter, this builds a fresh frame from PairFrame.nil instead of
			// extending a caller's frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one argument is accepted. Example: (v) binds Var to v, while an empty list
			// or a list of two or more elements gives the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Var, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSplitAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forwards env and globals to EvaluateSplitAppend and returns its stream as it is.
			return EvaluateSplitAppend(env, globals);
		}
	}
}

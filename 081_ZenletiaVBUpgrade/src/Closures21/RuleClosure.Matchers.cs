/*
 * Matches s-expressions against fixed shapes and computes results from the bindings each match
 * produces. Execute and EvaluateConditional read values from env, call them through apply, and
 * branch on whether a match succeeds. Each matcher either returns KStream.theEmptyStream for no
 * match or returns a Flowable of frames, and a Frame can itself be returned as that result. Two
 * parallel chains split a string's character list at an element equal to
 * SexpConstants.UnderscoreCharAtom, binding the part before under z168251 and the part after under
 * z168241; HasSolution and EvaluateAppendResult each start one chain from PairFrame.nil. When a
 * position yields more than one result, the remaining work is wrapped in GenericPromise or
 * GenericInternalFunction objects that capture the current position and frame.
 */
namespace Zenletia.VBUpgrade.Closures21
{
	using System;
	
	public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Builds a subject from env, matches it with MatchFunctorTail, and returns one of two
		/// applications depending on whether the match succeeded. Matching starts from the empty
		/// PairFrame.nil, so only the bindings made by BindTwoArguments are visible in the success
		/// branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The subject is the head of the stream produced by applying z167963 to a one-element
			// argument list holding m67996; only that first element is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  subject = env.lookupVariable(Symbols.z167963).apply(env.lookupVariable(Symbols.m67996).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is detected by reference equality with the shared theEmptyStream instance,
			// so a matcher must return that exact object to signal no match.
			if(!System.Object.ReferenceEquals(result = this.MatchFunctorTail(subject, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Adjoining the first matching frame makes m68282 and z168283 visible to the
				// lookups on the next line.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// Calls z167851 with one argument: z167643 applied to the values of m67642 on
				// m68282 and of m67642 on z168283. For a matched cdr of (a b), those inner calls
				// receive a and b.
				return env.lookupVariable(Symbols.z167851).apply(env.lookupVariable(Symbols.z167643).apply(env.lookupVariable(Symbols.m67642).apply(env.lookupVariable(Symbols.m68282).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.m67642).apply(env.lookupVariable(Symbols.z168283).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// On a failed match an empty frame is adjoined instead, so the scope nesting of
				// env has the same depth on both branches.
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// Falls back to applying z167677 to m67996, the same value that was used to build
				// the subject.
				return env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.m67996).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		
		/// <summary>
		/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression, given z167783, returns a
		/// non-null compound. The cdr of that compound is passed on, which means the element in car
		/// position is not bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from the check means no match, and the method then returns the empty
			// stream without binding anything.
			if(!System.Object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z167783), null))
			{
				return this.BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the two elements of exp to m68282 and z168283, in that order, on top of cframe.
		/// Lists of any other length yield the empty stream; for example, a one-element list (a) or
		/// a three-element list (a b c) both fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length check comes before any car/cdr access, so the two reads below cannot run
			// past the end of the list.
			if(exp.Length() == 2)
			{
				// addBinding's result is kept and returned, and cframe is reassigned after each
				// binding. The frame returned is the one holding both bindings.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.m68282, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.z168283, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Defines z168225, z168227 and z168229 in env and then chooses one of four results. If
		/// both z167785 tests return FALSE, it applies m68276. Otherwise, the value of z168229
		/// decides between a path that uses HasSolution and a path built from z168225 and z168227.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.z168225, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Symbols.m68226, env.lookupVariable(Symbols.z167935)).apply(env.lookupVariable(Symbols.m67722).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.z168227, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Symbols.m68228, env.lookupVariable(Symbols.z167935)).apply(env.lookupVariable(Symbols.m67722).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// Applies z167785 to two arguments: m67902 run on m67768 over (z167643 of
			// m67642(m67858) and m67642(z168227)), and the result of calling m68230 with no
			// arguments. The result is inverted: a FALSE head becomes TRUE, and any other head
			// becomes FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable negatedMatch = ((object) env.lookupVariable(Symbols.z167785).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Symbols.m67902, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167643).apply(env.lookupVariable(Symbols.m67642).apply(env.lookupVariable(Symbols.m67858).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.m67642).apply(env.lookupVariable(Symbols.z168227).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.m68230).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.z168229, negatedMatch)).forceAllSolutions();
			// negatedLookup is TRUE only when z167785 applied to (z168015 m67722) returns a head
			// identical to Globals.FALSE. The comparison is by reference, so only that exact
			// instance counts as false.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable negatedLookup = ((object) env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.z168015).crossCons(env.lookupVariable(Symbols.m67722).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// Works as a short-circuit AND: when negatedLookup is FALSE the test is FALSE;
			// otherwise the test uses z168229's head. Both z167785 calls must have returned FALSE
			// to enter the branch.
			if((object) (((object) negatedLookup.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.z168229)).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Applies m68276 run on z167935 to the three arguments z167769, z168225 and
				// z168227.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Symbols.m68276, env.lookupVariable(Symbols.z167935)).apply(env.lookupVariable(Symbols.z167769).crossCons(env.lookupVariable(Symbols.z168225).crossCons(env.lookupVariable(Symbols.z168227).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// negatedFlag inverts z168229, so negatedFlag is FALSE exactly when the first z167785
			// test returned FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable negatedFlag = ((object) env.lookupVariable(Symbols.z168229).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// When negatedFlag is FALSE, HasSolution decides the result: TRUE leads to
			// EvaluateAppendResult, and FALSE leads to the TRUE test, which selects z167677
			// applied to z167693. When negatedFlag is TRUE, the result is z167677 applied to
			// z168275 run on m67838 over two arguments: m67780 applied to the list (z168225,
			// DotAtom, z168227), and z168227.
			return ((object) negatedFlag.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (((object) this.HasSolution(env, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.z167693).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)) : this.EvaluateAppendResult(env, globals)) : env.lookupVariable(Symbols.z167677).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Symbols.z168275, env.lookupVariable(Symbols.m67838)).apply(env.lookupVariable(Symbols.m67780).apply(env.lookupVariable(Symbols.z168225).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpConstants.DotAtom).crossCons(env.lookupVariable(Symbols.z168227).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.z168227).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Reports whether z167693's head is a string that MatchStringAtom can split, as
		/// Globals.TRUE or Globals.FALSE. The bindings made during the match are dropped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  subject = env.lookupVariable(Symbols.z167693).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only success or failure is used here. For a character list (a b U c), where U equals
			// UnderscoreCharAtom, the result is TRUE; with no U element the result is FALSE.
			if(!System.Object.ReferenceEquals(result = this.MatchStringAtom(subject, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Anything that is not a StringAtom, including compounds and other atoms, fails at once. A
		/// string is turned into a character list and searched by MatchCharList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return this.MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts MatchSegment with the segment start and the current position both at the head of
		/// the list, so the first candidate prefix is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches for the first split point: it grows a prefix from iseg one element at a time
		/// and tries SkipSeparator at each position. The prefix is bound under z168251, and the
		/// returned frames come from the rest of the chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// initialFrame keeps the frame from before the z168251 binding so that the deferred
			// continuation can restart from it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  initialFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The segment starts with iseg and exp equal, so it is empty. This single object is
			// what z168251 is bound to, and no new binding is made as exp advances.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.z168251, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			for( ; !System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); )
			{
				// Trace for (a b U c U d): the attempts at a and b fail; the attempt at the first
				// U fails later because (c U d) holds another U; the attempt at c fails; the
				// attempt at the second U succeeds with z168251 ending at that U and the rest
				// being (d).
				if(!System.Object.ReferenceEquals(result = this.SkipSeparator(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// On success, the first results are interleaved with a GenericPromise that
					// captures exp, iseg and initialFrame. The promise is passed as a Forzable and
					// holds the data needed to continue from this position later.
					return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new System.Object[]{exp, iseg, initialFrame, env, globals}));
				}
				exp = exp.cdr;
				// The end is moved to the new exp on the segment object held by the z168251
				// binding, so the prefix extends to include the element just passed.
				segment.setEnd( exp);
			}
			// At this point exp is nil, and SkipSeparator returns the empty stream for nil. A list
			// with no separator therefore matches nothing.
			return this.SkipSeparator(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only if exp is non-empty and its first element is equalp to UnderscoreCharAtom.
		/// In that case it drops that element and matches the rest with MatchSequence, with both
		/// start and position set to the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nil check must come first, because reading exp.car on the empty list would
			// otherwise be the first access.
			if(!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpConstants.UnderscoreCharAtom))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.MatchSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Consumes the remaining elements, rejecting any separator, and binds the consumed part
		/// under z168241. It returns cframe only when the list is used up without meeting another
		/// separator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = null;
			// frame stays without the z168241 binding and is what each element test receives.
			// cframe, which has the binding, is what MatchEndOfList returns.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.z168241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			for( ; !System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); )
			{
				// MatchItemOrEnd accepts any element that is not the separator and returns the
				// frame it was given unchanged.
				if(!System.Object.ReferenceEquals(result = this.MatchItemOrEnd(exp.car, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A single result is carried forward in a loop instead of recursion, which
					// keeps long lists from building up nested calls.
					if(result.isSingletonStream())
					{
						frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					}
					else
					{
						// With several results, the rest of the loop is handed to flatmap through
						// a GenericInternalFunction that captures the advanced exp and iseg. The
						// z168241 binding made in this call is not among the captured values.
						return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// Reached when exp.car is a separator. exp is then a non-empty cell, so
					// MatchEndOfList fails; for example, (c U d) fails at U.
					return this.MatchEndOfList(exp, cframe, env, globals);
				}
				segment.setEnd( exp);
			}
			// The loop ended because exp is nil, so this call returns cframe with z168241 covering
			// every remaining element; for (d) that is the whole list.
			return this.MatchEndOfList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The inverse of MatchMarker2: a separator yields the empty stream, and any other element
		/// yields cframe unchanged, so this step adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemOrEnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!System.Object.ReferenceEquals(this.MatchMarker2(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Succeeds with cframe only at the end of the list. Any leftover element makes it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Compares with equalp, not with reference equality, against UnderscoreCharAtom. On a
		/// match it returns cframe, and otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarker2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpConstants.UnderscoreCharAtom))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Splits z167693's string the same way HasSolution does and, if the split succeeds, passes
		/// z168241 to z167971 and then to z167677. If the split fails, it returns Compound.nil, not
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAppendResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  subject = env.lookupVariable(Symbols.z167693).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// TryMatchString runs the second chain, which has the same shape as MatchStringAtom's.
			// The two chains differ only in their final element test and end test.
			if(!System.Object.ReferenceEquals(result = this.TryMatchString(subject, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Adjoining the first frame found makes z168241 and z168251 available for lookup.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// z168241 goes through crossAppend with nil instead of crossCons. It is not
				// wrapped as a single element the way the other arguments in this file are.
				return env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.z167971).apply(env.lookupVariable(Symbols.z168241).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// An empty list is returned here, so callers of EvaluateConditional receive nil
				// for a subject that has no split point.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Like MatchStringAtom, this fails at once for anything that is not a StringAtom and
		/// otherwise matches the string's character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return this.MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts MatchSegmentSequence with the segment start and the current position both at the
		/// head of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Has the same prefix search as MatchSegment: it binds the growing prefix under z168251
		/// and tries MatchRemainder at each position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  initialFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.z168251, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			for( ; !System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); )
			{
				// Each position is tried in order from the head of the list, and the first
				// position whose result is not the empty stream ends the loop.
				if(!System.Object.ReferenceEquals(result = this.MatchRemainder(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The first results are interleaved with a GenericPromise that captures exp,
					// iseg and initialFrame, the frame without the z168251 binding.
					return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new System.Object[]{exp, iseg, initialFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd( exp);
			}
			// exp is nil here, so MatchRemainder returns the empty stream.
			return this.MatchRemainder(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires a leading element equalp to UnderscoreCharAtom and drops it. It then continues
		/// with MatchWithSeparator on the rest, with both start and position set to that rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SexpConstants.UnderscoreCharAtom))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.MatchWithSeparator(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Has the same loop shape as MatchSequence: it binds z168241 to a segment starting at iseg
		/// and tests each element with z168235 against frame, the frame that does not hold z168241.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.z168241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			for( ; !System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); )
			{
				// The first empty stream from z168235 stops the loop, and the current position is
				// handed to m68236.
				if(!System.Object.ReferenceEquals(result = this.z168235(exp.car, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A single resulting frame becomes the frame for the next element; any other
					// stream is passed to flatmap.
					if(result.isSingletonStream())
					{
						frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					}
					else
					{
						// The GenericInternalFunction captures the advanced exp, iseg, env and
						// globals for each later frame.
						return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// m68236 receives cframe, which holds z168241, and the position where the
					// element test failed.
					return this.m68236(exp, cframe, env, globals);
				}
				segment.setEnd( exp);
			}
			// After all elements have been accepted, m68236 receives nil and cframe.
			return this.m68236(exp, cframe, env, globals);
		}
	}
}

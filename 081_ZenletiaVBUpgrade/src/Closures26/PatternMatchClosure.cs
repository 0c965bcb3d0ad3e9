/*
 * Implements four pattern-matching closures in one class: closureid picks which argument pattern
 * apply tries and which body runs on the first match. Each matcher method takes the remaining list
 * and a Frame of bindings. It returns either a Frame, which serves as a one-solution result, or
 * KStream.theEmptyStream for no match, so a pattern is a chain of these calls. When a step can
 * yield several frames, it passes its remaining work to GenericInternalFunction (through flatmap)
 * or GenericPromise (through interleave), tagged with a numeric label and saved state. The runtime
 * later calls back into call, which sends each label to the next matcher. Segment variables are
 * bound to SegmentAtom ranges over the input list, and later uses of the XSymbol segment are
 * compared element by element against the first binding.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures26
{
	/// <summary>
	/// A closure whose behaviour is fixed by closureid. env, held by the base class, is the
	/// defining environment, and each successful match extends it with its bindings before the body
	/// runs.
	/// </summary>
	[System.Serializable()]
public class PatternMatchClosure:ClosureAtom{
		/// <summary>
		/// Selects the pattern and body in apply (0 to 3) and is carried into copies by getcopy. It
		/// is public and writable, so changing it after construction changes what later calls do.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env goes to the base class, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public PatternMatchClosure(int cid,Environment env,Globals globals):base(env){
			closureid = cid;
		}
		/// <summary>
		/// Matches args against the pattern for closureid. On success, the head frame of the
		/// solution stream is adjoined to env and the body runs in that extended scope, so only the
		/// first match is used, except in case 3 under CallXOperatorSymbol. exp only matters when
		/// matching fails.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable _evaluateif = null;
			Flowable solution = null;
			switch (this.closureid){
				case 3:
					// Case 3 needs args to be a single SegmentAtom whose elements contain the two
					// WfcObject forms checked further down; its body only reports success.
					solution = this.MatchSingletonList(args,env,globals);
					if( ! (solution == KStream.theEmptyStream)) {
						// Outside a CallXOperatorSymbol call, one TRUE for the first match is
						// enough. Under it, label 27 maps every solution frame to TRUE, so the
						// caller gets one TRUE for each way the pattern matched.
						if( ! (exp == WellKnownSymbols.CallXOperatorSymbol)) {
							_evaluateif = this.ReturnTrue(this.env.adjoin((Frame)(solution).getHead()),globals);
						}
						else {
							Flowable temp_0 = solution;
							// Label 27 carries only globals as state, since it just adjoins the
							// frame and returns TRUE.
							temp_0 = temp_0.flatmap(new GenericInternalFunction(this,27,globals));
							_evaluateif = temp_0;
						}
					}
				break;
				case 2:
					// Case 2 accepts any single argument and binds nothing; its body then yields
					// FALSE.
					solution = MatchPairFrame(args,env,globals);
					if( ! (solution == KStream.theEmptyStream)) {
						_evaluateif = ReturnFalse(this.env.adjoin((Frame)(solution).getHead()),globals);
					}
				break;
				case 1:
					// Case 1 binds its two arguments to XSymbol and YSymbol and evaluates the
					// comparison in RunPredicateBody.
					solution = BindTwoArguments(args,env,globals);
					if( ! (solution == KStream.theEmptyStream)) {
						_evaluateif = this.RunPredicateWithEnv(this.env.adjoin((Frame)(solution).getHead()),globals);
					}
				break;
				case 0:
					// Case 0 binds its single argument to TheImportSymbol and runs the import
					// bookkeeping in RunSetterPredicates.
					solution = BindFirstArgument(args,env,globals);
					if( ! (solution == KStream.theEmptyStream)) {
						_evaluateif = this.RunSetterPredicates(this.env.adjoin((Frame)(solution).getHead()),globals);
					}
				break;
			}
			// On no match the result depends on exp. Under CallXOperatorSymbol, failure is an
			// empty stream; otherwise a SymbolAtom is returned as it is, and anything else throws
			// OutOfTheLanguageException. CallXOperatorSymbol is tested before the SymbolAtom
			// check, so it never takes the symbol branch.
			if( solution == KStream.theEmptyStream) {
				if( exp == WellKnownSymbols.CallXOperatorSymbol) {
					_evaluateif = KStream.theEmptyStream;
				}
				else {
					if( exp is  SymbolAtom) {
						_evaluateif = exp;
					}
					else 					throw new OutOfTheLanguageException(exp);
				}
			}
			return _evaluateif;
		}
		/// <summary>
		/// Exactly one argument passes: the test rejects nil and any list whose cdr is not nil. For
		/// example, (s) goes on, while () and (s t) give the empty stream. Matching starts from the
		/// empty PairFrame.nil.
		/// </summary>
		public Flowable MatchSingletonList(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			if( ! (( Compound.nil == exp ) || ( ! (Compound.nil == exp.cdr) ) )) {
				return MatchSingletonSegment(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom element goes on, and its segmentValue list is the one matched; any
		/// other element fails.
		/// </summary>
		public Flowable MatchSingletonSegment(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( exp is  SegmentAtom) {
				return MatchSegmentValue(((Sexp)exp).segmentValue(),cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the S0Symbol scan with the segment start and the scan position both at the head
		/// of the list.
		/// </summary>
		public Flowable MatchSegmentValue(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchSegmentBody(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Finds the first position where the rest of the list matches MatchSegmentRest and binds
		/// S0Symbol to the skipped prefix [iseg, exp). curterm is one mutable SegmentAtom already
		/// placed in cframe, so setEnd widens that binding as exp advances. For (a b c) with the
		/// match starting at b, S0Symbol covers (a). On the first hit it returns those solutions
		/// interleaved with a label 26 promise, which lazily retries from the next position rather
		/// than scanning every position up front.
		/// </summary>
		public Flowable MatchSegmentBody(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame currentframe = cframe;
			Flowable solutions = null;
			SegmentAtom curterm = new SegmentAtom(iseg,exp);
			// Bound before the loop so every attempt below sees S0Symbol. The promise gets
			// currentframe instead, because label 26 re-enters this method, and that call adds a
			// fresh S0Symbol binding of its own.
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.S0Symbol,curterm));
			while (( ! (Compound.nil == exp) )){
				if( ! ((solutions = MatchSegmentRest(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
					Flowable temp_0 = solutions;
					// The promise saves exp, iseg and currentframe, and label 26 restarts at
					// exp.cdr with iseg unchanged, so later prefixes still start at the head.
					temp_0 = temp_0.interleave(new GenericPromise(this,26,exp,iseg,currentframe,env,globals));
					return temp_0;
				}
				exp = exp.cdr;
				curterm.setEnd(exp);
			}
			// At the end of the list MatchSegmentRest sees nil and returns the empty stream, so a
			// full scan without a hit fails.
			return MatchSegmentRest(exp,cframe,env,globals);
		}
		/// <summary>
		/// The element at exp must be a WfcObject form accepted by MatchWfeExpression. Each
		/// resulting frame continues through label 25 with the elements after that form, which are
		/// scanned for the second WfcObject form.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				Flowable temp_1 = MatchWfeExpression(exp.car,cframe,env,globals);
				temp_1 = temp_1.flatmap(new GenericInternalFunction(this,25,exp.cdr,env,globals));
				return temp_1;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchSegmentSequenceAll(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Works like MatchSegmentBody but binds S1Symbol to the elements skipped before the second
		/// WfcObject form; label 24 resumes the scan one element further on.
		/// </summary>
		public Flowable MatchSegmentSequenceAll(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame currentframe = cframe;
			Flowable solutions = null;
			SegmentAtom curterm = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.S1Symbol,curterm));
			while (( ! (Compound.nil == exp) )){
				if( ! ((solutions = MatchSequenceRest(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
					Flowable temp_0 = solutions;
					temp_0 = temp_0.interleave(new GenericPromise(this,24,exp,iseg,currentframe,env,globals));
					return temp_0;
				}
				exp = exp.cdr;
				curterm.setEnd(exp);
			}
			return MatchSequenceRest(exp,cframe,env,globals);
		}
		/// <summary>
		/// Requires the element at exp to pass MatchFunctorExpression. Label 23 then binds whatever
		/// follows it to S2Symbol, so S0, the first form, S1, the second form and S2 together cover
		/// the whole segment.
		/// </summary>
		public Flowable MatchSequenceRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				Flowable temp_1 = MatchFunctorExpression(exp.car,cframe,env,globals);
				temp_1 = temp_1.flatmap(new GenericInternalFunction(this,23,exp.cdr,env,globals));
				return temp_1;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSequenceStart(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindEmptySegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds S2Symbol to the range from exp to nil, meaning all remaining elements, possibly
		/// none. This step cannot fail, so the extended frame is returned directly as the single
		/// solution.
		/// </summary>
		public Flowable BindEmptySegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.S2Symbol,new SegmentAtom(exp,Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp is not accepted for the WfcObjectSymbol
		/// functor. Otherwise its result is treated as a Compound, and its cdr, the argument list,
		/// is matched.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.WfcObjectSymbol)) != null ) {
				return MatchFunctorArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchGroupedElements(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Consumes, in order, the longest run of arguments that each pass MatchGroupedElement, and
		/// binds Attributes2Symbol to that run. currentframe carries bindings from one element to
		/// the next, while cframe holds only the incoming frame plus Attributes2Symbol. When an
		/// element yields several frames, each one re-enters this method through label 22 at the
		/// next element with iseg kept, so the run still starts at the first argument. The first
		/// failing element ends the run, and MatchGroupTail takes over at it.
		/// </summary>
		public Flowable MatchGroupedElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable solutions = null;
			Frame currentframe = cframe;
			SegmentAtom curterm = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.Attributes2Symbol,curterm));
			while (( ! (Compound.nil == exp) )){
				if( ! ((solutions = MatchGroupedElement(exp.car,currentframe,env,globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					// A single frame lets the loop continue in place; several frames are split by
					// flatmap, and each branch continues separately.
					if( solutions.isSingletonStream() ) {
						currentframe = (Frame)(solutions).getHead();
					}
					else {
						solutions = solutions.flatmap(new GenericInternalFunction(this,22,exp,iseg,env,globals));
						return solutions;
					}
				}
				else {
					return MatchGroupTail(exp,cframe,env,globals);
				}
				curterm.setEnd(exp);
			}
			// Reached only when every argument matched. MatchGroupTail then gets nil and fails, so
			// at least one argument must fall outside the run.
			return MatchGroupTail(exp,cframe,env,globals);
		}
		public Flowable MatchGroupedElement(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchCallExpression(exp,cframe,env,globals);
		}
		/// <summary>
		/// Skips exactly one element, the one that ended the run, whatever it is. It then requires
		/// the next element to be a ConstructorSymbol form whose only argument is
		/// StatusStripTypeName, and label 21 binds what follows it to StatusstripMembers2Symbol.
		/// For (m m q k r), where each m is in the run and k is the constructor form, q is skipped
		/// and StatusstripMembers2Symbol gets (r).
		/// </summary>
		public Flowable MatchGroupTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchFunctorGroup(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,21,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchGroupStart(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindSegmentTail(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds StatusstripMembers2Symbol to every element after the constructor form, possibly
		/// none; this step always succeeds.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.StatusstripMembers2Symbol,new SegmentAtom(exp,Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Accepts only a ConstructorSymbol form; MatchNilMarker then checks its arguments.
		/// </summary>
		public Flowable MatchFunctorGroup(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.ConstructorSymbol)) != null ) {
				return MatchNilMarker(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the argument list has exactly one element and that element is equalp
		/// to StatusStripTypeName; empty, longer or different lists fail.
		/// </summary>
		public Flowable MatchNilMarker(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr || ! (exp.car.equalp(VbUpgradeNameAtoms.StatusStripTypeName))) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Each grouped element must be an AttributeListSymbol form, and its arguments go to
		/// MatchLiteralSegment.
		/// </summary>
		public Flowable MatchCallExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.AttributeListSymbol)) != null ) {
				return MatchCallArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchLiteralSegment(exp,cframe,env,globals);
		}
		/// <summary>
		/// Requires the XSymbol binding in cframe to hold a SegmentAtom and throws otherwise. It
		/// walks that segment from getStart up to but not including getEnd, comparing each element
		/// with equalp against exp in step, and fails if exp runs out or differs. MatchLiteralTail
		/// then requires exp to be used up. So with XSymbol covering (p q), the arguments (p q)
		/// pass, while (p) and (p q r) fail.
		/// </summary>
		public Flowable MatchLiteralSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			Compound vaende = null;
			Compound vastart = null;
			Sexp temp_0 = (Sexp)cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
			if( temp_0 is  SegmentAtom ) {
				SegmentAtom temp_1 = (SegmentAtom) temp_0;
				vaende = temp_1.getEnd();
				vastart = temp_1.getStart();
			}
			else 			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// The walk stops by reference equality with the end pointer, so the end must be a tail
			// of the same list as the start or the walk runs past it.
			while (( ! (vastart == vaende) )){
				if( ! (Compound.nil == exp) ) {
					if( ! (exp.car.equalp(vastart.car))) {
						return KStream.theEmptyStream;
					}
				}
				else {
					return KStream.theEmptyStream;
				}
				vastart = vastart.cdr;
				exp = exp.cdr;
			}
			return MatchLiteralTail(exp,cframe,env,globals);
		}
		/// <summary>
		/// Succeeds only on nil, meaning nothing is left beyond the compared segment.
		/// </summary>
		public Flowable MatchLiteralTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil != exp) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first WfcObject form of the segment; its arguments go through
		/// MatchWfeSequence.
		/// </summary>
		public Flowable MatchWfeExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.WfcObjectSymbol)) != null ) {
				return MatchWfeArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchWfeArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchWfeSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same greedy run as MatchGroupedElements, binding Attributes1Symbol and using label 20 to
		/// split several frames. Here, though, each element goes through MatchWfeRoot, which can
		/// bind XSymbol rather than only compare against it.
		/// </summary>
		public Flowable MatchWfeSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable solutions = null;
			Frame currentframe = cframe;
			SegmentAtom curterm = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.Attributes1Symbol,curterm));
			while (( ! (Compound.nil == exp) )){
				if( ! ((solutions = MatchWfeElement((Sexp)exp.car,currentframe,env,globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if( solutions.isSingletonStream() ) {
						currentframe = (Frame)(solutions).getHead();
					}
					else {
						solutions = solutions.flatmap(new GenericInternalFunction(this,20,exp,iseg,env,globals));
						return solutions;
					}
				}
				else {
					return MatchWfeTail(exp,cframe,env,globals);
				}
				curterm.setEnd(exp);
			}
			// Reached when every argument matched, in which case MatchWfeTail gets nil and fails.
			return MatchWfeTail(exp,cframe,env,globals);
		}
		public Flowable MatchWfeElement(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchWfeRoot(exp,cframe,env,globals);
		}
		/// <summary>
		/// Skips the element that ended the run, then requires a ConstructorSymbol form with the
		/// single argument StatusStripTypeName. Label 19 binds the rest to
		/// StatusstripMembers1Symbol. Running out of elements at either step fails.
		/// </summary>
		public Flowable MatchWfeTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchWfeOperand(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,19,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindWfeSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindWfeEmpty(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds StatusstripMembers1Symbol to every element from exp on; this step always succeeds.
		/// </summary>
		public Flowable BindWfeEmpty(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.StatusstripMembers1Symbol,new SegmentAtom(exp,Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Same constructor check as MatchFunctorGroup, here for the first WfcObject form.
		/// </summary>
		public Flowable MatchWfeOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.ConstructorSymbol)) != null ) {
				return MatchWfeOperandRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchWfeOperandRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr || ! (exp.car.equalp(VbUpgradeNameAtoms.StatusStripTypeName))) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The element must be an AttributeListSymbol form; its arguments then either bind XSymbol
		/// or are compared with it.
		/// </summary>
		public Flowable MatchWfeRoot(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.AttributeListSymbol)) != null ) {
				return MatchWfeBoundCheck(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// If XSymbol has no value in cframe, the arguments become its binding through
		/// MatchBoundSegment. Once it is bound, later AttributeListSymbol forms must repeat the
		/// same elements, checked by MatchBoundSegmentRemainder.
		/// </summary>
		public Flowable MatchWfeBoundCheck(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (cframe.getValue(WellKnownSymbols.XSymbol) != null) ) {
				return MatchBoundSegment(exp,exp,cframe,env,globals);
			}
			else {
				return MatchBoundSegmentRemainder(exp,cframe,env,globals);
			}
		}
		/// <summary>
		/// Binds XSymbol to a growing SegmentAtom as the other scans do, but the test is
		/// MatchEndOfSegment, which succeeds only on nil, while the loop runs only on non-nil exp.
		/// The call after the loop therefore yields the single result, with XSymbol covering all of
		/// the arguments: (p q) binds it to (p q).
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame currentframe = cframe;
			Flowable solutions = null;
			SegmentAtom curterm = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol,curterm));
			while (( ! (Compound.nil == exp) )){
				if( ! ((solutions = MatchEndOfSegment(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
					Flowable temp_0 = solutions;
					temp_0 = temp_0.interleave(new GenericPromise(this,18,exp,iseg,currentframe,env,globals));
					return temp_0;
				}
				exp = exp.cdr;
				curterm.setEnd(exp);
			}
			return MatchEndOfSegment(exp,cframe,env,globals);
		}
		/// <summary>
		/// Compares the arguments with the segment already bound to XSymbol, as MatchLiteralSegment
		/// does, and throws when that binding is not a SegmentAtom.
		/// </summary>
		public Flowable MatchBoundSegmentRemainder(Compound exp,Frame cframe,Environment env,Globals globals) {
			Compound vaende = null;
			Compound vastart = null;
			Sexp temp_2 = (Sexp)cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
			if( temp_2 is  SegmentAtom ) {
				SegmentAtom temp_3 = (SegmentAtom) temp_2;
				vaende = temp_3.getEnd();
				vastart = temp_3.getStart();
			}
			else 			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			while (( ! (vastart == vaende) )){
				if( ! (Compound.nil == exp) ) {
					if( ! (exp.car.equalp(vastart.car))) {
						return KStream.theEmptyStream;
					}
				}
				else {
					return KStream.theEmptyStream;
				}
				vastart = vastart.cdr;
				exp = exp.cdr;
			}
			return MatchBoundSegmentEnd(exp,cframe,env,globals);
		}
		public Flowable MatchBoundSegmentEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil != exp) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on nil, so within the scan above it only succeeds after the last argument.
		/// </summary>
		public Flowable MatchEndOfSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil != exp) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of case 3; the environment is not used.
		/// </summary>
		public Flowable ReturnTrue(Environment env,Globals globals) {
			return Globals.TRUE;
		}
		/// <summary>
		/// Pattern for case 2: exactly one argument, with no bindings made.
		/// </summary>
		public Flowable MatchPairFrame(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			if( ! (( Compound.nil == exp ) || ( ! (Compound.nil == exp.cdr) ) )) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of case 2; the environment is not used.
		/// </summary>
		public Flowable ReturnFalse(Environment env,Globals globals) {
			return Globals.FALSE;
		}
		/// <summary>
		/// Requires a list of length 2 and binds its first element to XSymbol and its second to
		/// YSymbol in a new frame; any other length fails. For example, (a b) gives XSymbol = a and
		/// YSymbol = b.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			if( (exp.Length() == 2)) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.YSymbol,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable RunPredicateWithEnv(Environment env,Globals globals) {
			return RunPredicateBody(env,globals);
		}
		/// <summary>
		/// Calls the function bound to EpairSymbol with the values of XSymbol and YSymbol and takes
		/// the head of its result. That value must match the pattern below, which binds X1Symbol
		/// and Y1Symbol inside its first argument and X2Symbol and Y2Symbol inside its second. On a
		/// match, the function bound to GreaterThanSymbol is applied to (Y2, Y1), second value
		/// first. With no match the result is FALSE. Only the first match frame is used.
		/// </summary>
		public Flowable RunPredicateBody(Environment env,Globals globals) {
			Sexp epair = env.lookupVariable(WellKnownSymbols.EpairSymbol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.YSymbol).crossCons(Compound.nil)),null,globals).getHead();
			Frame wcframe = PairFrame.nil;
			Flowable _flFr = null;
			// wcframe starts empty, so XSymbol is unbound when the first AttributeListSymbol form
			// is reached and gets bound there.
			if( ! ((_flFr = MatchPredicateHead(epair,wcframe,env,globals)) == KStream.theEmptyStream)) {
				env = env.adjoin((Frame)(_flFr).getHead());
				// Arguments are built with crossCons onto Compound.nil, giving a two-element list
				// with the Y2Symbol value first.
				return env.lookupVariable(WellKnownSymbols.GreaterThanSymbol).apply(env.lookupVariable(WellKnownSymbols.Y2Symbol).crossCons(env.lookupVariable(WellKnownSymbols.Y1Symbol).crossCons(Compound.nil)),null,globals);
			}
			else {
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// The matched value's head functor must be EpairSymbol.
		/// </summary>
		public Flowable MatchPredicateHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.EpairSymbol)) != null ) {
				return MatchPredicateArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first Epair argument with MatchSegmentTermSingle; label 17 then requires
		/// exactly one more argument, which goes to MatchPredicateSingle.
		/// </summary>
		public Flowable MatchPredicateArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchSegmentTermSingle(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,17,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining element is accepted, and it is passed to MatchPredicateTerm.
		/// </summary>
		public Flowable MatchPredicateSingle(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (( Compound.nil == exp ) || ( ! (Compound.nil == exp.cdr) ) )) {
				return MatchPredicateTerm(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second Epair argument must be a WfcObject form.
		/// </summary>
		public Flowable MatchPredicateTerm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.WfcObjectSymbol)) != null ) {
				return MatchPredicateSequence(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPredicateSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchPredicateSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Greedy run bound to Attributes2Symbol, like MatchGroupedElements, whose elements must
		/// repeat the XSymbol segment bound from the first Epair argument; label 16 splits multiple
		/// frames.
		/// </summary>
		public Flowable MatchPredicateSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable solutions = null;
			Frame currentframe = cframe;
			SegmentAtom curterm = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.Attributes2Symbol,curterm));
			while (( ! (Compound.nil == exp) )){
				if( ! ((solutions = MatchPredicateElement((Sexp)exp.car,currentframe,env,globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if( solutions.isSingletonStream() ) {
						currentframe = (Frame)(solutions).getHead();
					}
					else {
						solutions = solutions.flatmap(new GenericInternalFunction(this,16,exp,iseg,env,globals));
						return solutions;
					}
				}
				else {
					return MatchPredicateTail(exp,cframe,env,globals);
				}
				curterm.setEnd(exp);
			}
			return MatchPredicateTail(exp,cframe,env,globals);
		}
		public Flowable MatchPredicateElement(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchSegmentTermBound(exp,cframe,env,globals);
		}
		/// <summary>
		/// Skips the element ending the run and requires the ConstructorSymbol form with
		/// StatusStripTypeName; label 15 then passes the elements after it to
		/// MatchPredicateSkipThree.
		/// </summary>
		public Flowable MatchPredicateTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchSegmentTermStart(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,15,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips three elements of any kind and requires the fourth to be a SegmentAtom handled by
		/// MatchSegmentTerm; label 14 continues with what follows it. For (a b c s d e f), s is
		/// tested and (d e f) is passed on. A list shorter than four elements fails at the first
		/// nil.
		/// </summary>
		public Flowable MatchPredicateSkipThree(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchSegmentTerm(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,14,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips two elements and requires the third to be a TypeAmpSymbol form whose single
		/// argument is StatusBarName; label 13 then demands exactly one element after it. With (d e
		/// t f), t is tested and f must be the last element.
		/// </summary>
		public Flowable MatchPredicateSkipTwo(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchPredicateOperand(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,13,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one remaining element of any kind and adds no binding.
		/// </summary>
		public Flowable MatchPredicateBoundCheck(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (( Compound.nil == exp ) || ( ! (Compound.nil == exp.cdr) ) )) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a TypeAmpSymbol form, whose arguments are checked next.
		/// </summary>
		public Flowable MatchPredicateOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.TypeAmpSymbol)) != null ) {
				return MatchPredicateOperandRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a single argument equalp to StatusBarName.
		/// </summary>
		public Flowable MatchPredicateOperandRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr || ! (exp.car.equalp(VbUpgradeNameAtoms.StatusBarName))) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom passes; its segmentValue elements are scanned by
		/// MatchSegmentTermSequence.
		/// </summary>
		public Flowable MatchSegmentTerm(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( exp is  SegmentAtom) {
				return MatchSegmentTermValue(((Sexp)exp).segmentValue(),cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentTermValue(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchSegmentTermSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Lazy scan binding S02Symbol to the prefix before the first element that starts a match,
		/// with label 12 trying later start positions, as in MatchSegmentBody.
		/// </summary>
		public Flowable MatchSegmentTermSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame currentframe = cframe;
			Flowable solutions = null;
			SegmentAtom curterm = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.S02Symbol,curterm));
			while (( ! (Compound.nil == exp) )){
				if( ! ((solutions = MatchSegmentTermHeadTail(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
					Flowable temp_0 = solutions;
					temp_0 = temp_0.interleave(new GenericPromise(this,12,exp,iseg,currentframe,env,globals));
					return temp_0;
				}
				exp = exp.cdr;
				curterm.setEnd(exp);
			}
			return MatchSegmentTermHeadTail(exp,cframe,env,globals);
		}
		/// <summary>
		/// The element must be an AssignSymbol form accepted by MatchSegmentTermCall; label 11
		/// binds everything after it to S12Symbol.
		/// </summary>
		public Flowable MatchSegmentTermHeadTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				Flowable temp_1 = MatchSegmentTermCall(exp.car,cframe,env,globals);
				temp_1 = temp_1.flatmap(new GenericInternalFunction(this,11,exp.cdr,env,globals));
				return temp_1;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentTermRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindSegmentTermEmpty(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds S12Symbol to all remaining elements, possibly none; this step always succeeds.
		/// </summary>
		public Flowable BindSegmentTermEmpty(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.S12Symbol,new SegmentAtom(exp,Compound.nil)));
			return cframe;
		}
		public Flowable MatchSegmentTermCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.AssignSymbol)) != null ) {
				return MatchSegmentTermArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first AssignSymbol argument goes to MatchSegmentTermHead; label 10 requires exactly
		/// one further argument, checked by MatchSegmentTermGroup.
		/// </summary>
		public Flowable MatchSegmentTermArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchSegmentTermHead(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,10,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining argument is accepted, and it must be a NewKeywordSymbol form.
		/// </summary>
		public Flowable MatchSegmentTermGroup(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (( Compound.nil == exp ) || ( ! (Compound.nil == exp.cdr) ) )) {
				return MatchSegmentTermOperand(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentTermOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.NewKeywordSymbol)) != null ) {
				return MatchSegmentTermOperands(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first NewKeywordSymbol argument must be the ConstructorSymbol form for
		/// PointTypeName; label 9 then requires exactly one more argument, a ParamSymbol form.
		/// </summary>
		public Flowable MatchSegmentTermOperands(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchSegmentTermFunctor(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,9,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentTermCheck(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (( Compound.nil == exp ) || ( ! (Compound.nil == exp.cdr) ) )) {
				return MatchSegmentTermOperandValue(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentTermOperandValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.ParamSymbol)) != null ) {
				return BindSegmentTermPair(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X2Symbol and Y2Symbol to the two ParamSymbol arguments in order; any other count
		/// fails. Y2Symbol is the first operand RunPredicateBody passes to GreaterThanSymbol.
		/// </summary>
		public Flowable BindSegmentTermPair(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( (exp.Length() == 2)) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.X2Symbol,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.Y2Symbol,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentTermFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.ConstructorSymbol)) != null ) {
				return MatchSegmentTermNil(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a single argument equalp to PointTypeName.
		/// </summary>
		public Flowable MatchSegmentTermNil(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr || ! (exp.car.equalp(VbUpgradeNameAtoms.PointTypeName))) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a DotKeywordSymbol form, whose arguments are checked next.
		/// </summary>
		public Flowable MatchSegmentTermHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.DotKeywordSymbol)) != null ) {
				return MatchSegmentTermTail(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Ignores the first DotKeywordSymbol argument and requires exactly one more, an
		/// IdKeywordSymbol form, so the form must have exactly two arguments.
		/// </summary>
		public Flowable MatchSegmentTermTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr) ) {
				return MatchSegmentTermLiteral((Sexp)exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentTermLiteral(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.IdKeywordSymbol)) != null ) {
				return MatchSegmentTermMarker(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a single argument equalp to LocationName.
		/// </summary>
		public Flowable MatchSegmentTermMarker(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr || ! (exp.car.equalp(VbUpgradeNameAtoms.LocationName))) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for the ConstructorSymbol form with StatusStripTypeName that follows the run in
		/// the second Epair argument.
		/// </summary>
		public Flowable MatchSegmentTermStart(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.ConstructorSymbol)) != null ) {
				return MatchSegmentTermEndMarker(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentTermEndMarker(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr || ! (exp.car.equalp(VbUpgradeNameAtoms.StatusStripTypeName))) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Each element in the second Epair argument's run must be an AttributeListSymbol form.
		/// </summary>
		public Flowable MatchSegmentTermBound(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.AttributeListSymbol)) != null ) {
				return MatchSegmentTermBoundRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentTermBoundRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchSegmentTermBoundCheck(exp,cframe,env,globals);
		}
		/// <summary>
		/// Here XSymbol is expected to be bound already; the arguments must equal its segment
		/// exactly, and a non-segment binding throws.
		/// </summary>
		public Flowable MatchSegmentTermBoundCheck(Compound exp,Frame cframe,Environment env,Globals globals) {
			Compound vaende = null;
			Compound vastart = null;
			Sexp temp_0 = (Sexp)cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
			if( temp_0 is  SegmentAtom ) {
				SegmentAtom temp_1 = (SegmentAtom) temp_0;
				vaende = temp_1.getEnd();
				vastart = temp_1.getStart();
			}
			else 			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			while (( ! (vastart == vaende) )){
				if( ! (Compound.nil == exp) ) {
					if( ! (exp.car.equalp(vastart.car))) {
						return KStream.theEmptyStream;
					}
				}
				else {
					return KStream.theEmptyStream;
				}
				vastart = vastart.cdr;
				exp = exp.cdr;
			}
			return MatchSegmentTermBoundEnd(exp,cframe,env,globals);
		}
		public Flowable MatchSegmentTermBoundEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil != exp) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first Epair argument must be a WfcObject form.
		/// </summary>
		public Flowable MatchSegmentTermSingle(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.WfcObjectSymbol)) != null ) {
				return MatchSegmentTermSingleArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentTermSingleArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchSegmentTermSingleSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Greedy run bound to Attributes1Symbol, using label 8 for splits. The first matching
		/// AttributeListSymbol form binds XSymbol, since the frame starts without it, and later
		/// forms must equal it.
		/// </summary>
		public Flowable MatchSegmentTermSingleSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable solutions = null;
			Frame currentframe = cframe;
			SegmentAtom curterm = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.Attributes1Symbol,curterm));
			while (( ! (Compound.nil == exp) )){
				if( ! ((solutions = MatchElementRest((Sexp)exp.car,currentframe,env,globals)) == KStream.theEmptyStream)) {
					exp = exp.cdr;
					if( solutions.isSingletonStream() ) {
						currentframe = (Frame)(solutions).getHead();
					}
					else {
						solutions = solutions.flatmap(new GenericInternalFunction(this,8,exp,iseg,env,globals));
						return solutions;
					}
				}
				else {
					return MatchElementEnd(exp,cframe,env,globals);
				}
				curterm.setEnd(exp);
			}
			return MatchElementEnd(exp,cframe,env,globals);
		}
		public Flowable MatchElementRest(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchElementCallHead(exp,cframe,env,globals);
		}
		/// <summary>
		/// After the run, skips one element and requires the StatusStripTypeName constructor form;
		/// label 7 hands the rest to MatchElementSkipThree.
		/// </summary>
		public Flowable MatchElementEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchElementCall(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,7,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips three elements and sends the fourth to MatchElementValue, which needs a
		/// SegmentAtom; label 6 continues with the elements after it.
		/// </summary>
		public Flowable MatchElementSkipThree(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchElementValue(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips two elements and requires the third to be the TypeAmpSymbol form for
		/// StatusBarName; label 5 then needs exactly one element after it.
		/// </summary>
		public Flowable MatchElementSkipTwo(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchElementOperand(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,5,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one remaining element of any kind.
		/// </summary>
		public Flowable MatchElementCheck(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (( Compound.nil == exp ) || ( ! (Compound.nil == exp.cdr) ) )) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.TypeAmpSymbol)) != null ) {
				return MatchElementOperandRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementOperandRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr || ! (exp.car.equalp(VbUpgradeNameAtoms.StatusBarName))) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom passes, and its segmentValue list is scanned by
		/// MatchElementInterleave.
		/// </summary>
		public Flowable MatchElementValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( exp is  SegmentAtom) {
				return MatchElementValueRest(((Sexp)exp).segmentValue(),cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementValueRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchElementInterleave(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Lazy scan binding S01Symbol to the prefix before the first AssignSymbol form that
		/// matches; label 4 retries later start positions.
		/// </summary>
		public Flowable MatchElementInterleave(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame currentframe = cframe;
			Flowable solutions = null;
			SegmentAtom curterm = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.S01Symbol,curterm));
			while (( ! (Compound.nil == exp) )){
				if( ! ((solutions = MatchElementHeadTail(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
					Flowable temp_0 = solutions;
					temp_0 = temp_0.interleave(new GenericPromise(this,4,exp,iseg,currentframe,env,globals));
					return temp_0;
				}
				exp = exp.cdr;
				curterm.setEnd(exp);
			}
			return MatchElementHeadTail(exp,cframe,env,globals);
		}
		/// <summary>
		/// The element at exp must be an AssignSymbol form; label 3 binds the elements after it to
		/// S11Symbol.
		/// </summary>
		public Flowable MatchElementHeadTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				Flowable temp_1 = MatchElementHead(exp.car,cframe,env,globals);
				temp_1 = temp_1.flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
				return temp_1;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementBindEmpty(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindElementEmpty(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds S11Symbol to everything after the matched form; this step always succeeds.
		/// </summary>
		public Flowable BindElementEmpty(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.S11Symbol,new SegmentAtom(exp,Compound.nil)));
			return cframe;
		}
		public Flowable MatchElementHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.AssignSymbol)) != null ) {
				return MatchElementHeadRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first AssignSymbol argument must be a DotKeywordSymbol form; label 2 needs exactly
		/// one more argument for MatchElementWrap.
		/// </summary>
		public Flowable MatchElementHeadRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchElementPairHead(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining argument is accepted, and it must be a NewKeywordSymbol form.
		/// </summary>
		public Flowable MatchElementWrap(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (( Compound.nil == exp ) || ( ! (Compound.nil == exp.cdr) ) )) {
				return MatchElementWrapOperand(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementWrapOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.NewKeywordSymbol)) != null ) {
				return MatchElementWrapRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first NewKeywordSymbol argument must be the constructor form for PointTypeName;
		/// label 1 needs exactly one ParamSymbol form after it.
		/// </summary>
		public Flowable MatchElementWrapRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				Flowable temp_0 = MatchElementPairOperand(exp.car,cframe,env,globals);
				temp_0 = temp_0.flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
				return temp_0;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementPair(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (( Compound.nil == exp ) || ( ! (Compound.nil == exp.cdr) ) )) {
				return MatchElementPairValue((Sexp)exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementPairValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.ParamSymbol)) != null ) {
				return MatchElementPairBind(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X1Symbol and Y1Symbol to the two ParamSymbol arguments in order; Y1Symbol is the
		/// second operand RunPredicateBody passes to GreaterThanSymbol.
		/// </summary>
		public Flowable MatchElementPairBind(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( (exp.Length() == 2)) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.X1Symbol,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.Y1Symbol,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementPairOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.ConstructorSymbol)) != null ) {
				return MatchElementPairCheck(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementPairCheck(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr || ! (exp.car.equalp(VbUpgradeNameAtoms.PointTypeName))) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementPairHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.DotKeywordSymbol)) != null ) {
				return MatchElementPairRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips the first DotKeywordSymbol argument; exactly one more must follow, and it must be
		/// an IdKeywordSymbol form.
		/// </summary>
		public Flowable MatchElementPairRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp) ) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr) ) {
				return MatchElementPairLiteral((Sexp)exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementPairLiteral(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.IdKeywordSymbol)) != null ) {
				return MatchElementPairNil(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a single argument equalp to LocationName.
		/// </summary>
		public Flowable MatchElementPairNil(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr || ! (exp.car.equalp(VbUpgradeNameAtoms.LocationName))) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.ConstructorSymbol)) != null ) {
				return MatchElementCallRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a single argument equalp to StatusStripTypeName.
		/// </summary>
		public Flowable MatchElementCallRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil == exp || Compound.nil != exp.cdr || ! (exp.car.equalp(VbUpgradeNameAtoms.StatusStripTypeName))) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementCallHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.AttributeListSymbol)) != null ) {
				return MatchElementCallCheck(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds XSymbol from these arguments if it has no value yet; otherwise the arguments must
		/// equal its segment.
		/// </summary>
		public Flowable MatchElementCallCheck(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (cframe.getValue(WellKnownSymbols.XSymbol) != null) ) {
				return MatchElementCallInterleave(exp,exp,cframe,env,globals);
			}
			else {
				return MatchElementCallBound(exp,cframe,env,globals);
			}
		}
		/// <summary>
		/// As in MatchBoundSegment, MatchElementCallEnd succeeds only on nil, so the result binds
		/// XSymbol to all of the arguments; label 0 resumes one element further on.
		/// </summary>
		public Flowable MatchElementCallInterleave(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame currentframe = cframe;
			Flowable solutions = null;
			SegmentAtom curterm = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol,curterm));
			while (( ! (Compound.nil == exp) )){
				if( ! ((solutions = MatchElementCallEnd(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
					Flowable temp_0 = solutions;
					temp_0 = temp_0.interleave(new GenericPromise(this,0,exp,iseg,currentframe,env,globals));
					return temp_0;
				}
				exp = exp.cdr;
				curterm.setEnd(exp);
			}
			return MatchElementCallEnd(exp,cframe,env,globals);
		}
		/// <summary>
		/// Compares the arguments with the segment bound to XSymbol and throws when that binding is
		/// not a SegmentAtom.
		/// </summary>
		public Flowable MatchElementCallBound(Compound exp,Frame cframe,Environment env,Globals globals) {
			Compound vaende = null;
			Compound vastart = null;
			Sexp temp_2 = (Sexp)cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
			if( temp_2 is  SegmentAtom ) {
				SegmentAtom temp_3 = (SegmentAtom) temp_2;
				vaende = temp_3.getEnd();
				vastart = temp_3.getStart();
			}
			else 			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			while (( ! (vastart == vaende) )){
				if( ! (Compound.nil == exp) ) {
					if( ! (exp.car.equalp(vastart.car))) {
						return KStream.theEmptyStream;
					}
				}
				else {
					return KStream.theEmptyStream;
				}
				vastart = vastart.cdr;
				exp = exp.cdr;
			}
			return MatchElementCallNil(exp,cframe,env,globals);
		}
		public Flowable MatchElementCallNil(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil != exp) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementCallEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
			if( ! (Compound.nil != exp) ) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to TheImportSymbol in a fresh frame.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			if( ! (( Compound.nil == exp ) || ( ! (Compound.nil == exp.cdr) ) )) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.TheImportSymbol,exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First applies the function bound to NotifyAddProjectReferenceSymbol to the import and
		/// forces all its solutions, so its effects happen now. It then defines ImportTableSymbol
		/// as the value of ActiveXImportsSymbol when StubImportNamespacesSymbol is FALSE, and of
		/// StubNamespacesToImportSymbol otherwise. The same flag chooses which list receives the
		/// import.
		/// </summary>
		public Flowable RunSetterPredicates(Environment env,Globals globals) {
			env.lookupVariable(WellKnownSymbols.NotifyAddProjectReferenceSymbol).apply(env.lookupVariable(WellKnownSymbols.TheImportSymbol).crossCons(Compound.nil),null,globals).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.ImportTableSymbol,(env.lookupVariable(WellKnownSymbols.StubImportNamespacesSymbol).getHead() == Globals.FALSE)?env.lookupVariable(WellKnownSymbols.ActiveXImportsSymbol):env.lookupVariable(WellKnownSymbols.StubNamespacesToImportSymbol))).forceAllSolutions();
			Flowable missing;
			// The flag is read again here, so the list updated below matches the one
			// ImportTableSymbol was given above.
			if((env.lookupVariable(WellKnownSymbols.StubImportNamespacesSymbol).getHead() != Globals.FALSE)){
				// The function bound to SegmentIncludesSymbol is called with (import, list), and
				// only the head of its result is compared with FALSE.
				if((env.lookupVariable(WellKnownSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(WellKnownSymbols.TheImportSymbol).crossCons(env.lookupVariable(WellKnownSymbols.StubNamespacesToImportSymbol).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE)) {
					// missing is TRUE only when the import is not in the list. When it is already
					// present the result is TRUE and nothing changes, so repeated calls with the
					// same import add it once.
					missing = Globals.FALSE;
				}
				 else 				missing = Globals.TRUE;
				if (missing.getHead() == Globals.FALSE) {
					return Globals.TRUE;
				}
				// The list becomes whatever the function bound to ConsSegmentSymbol returns for
				// (import, old list), and the result of setVariable is returned.
				return env.setVariable(WellKnownSymbols.StubNamespacesToImportSymbol,env.lookupVariable(WellKnownSymbols.ConsSegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.TheImportSymbol).crossCons(env.lookupVariable(WellKnownSymbols.StubNamespacesToImportSymbol).crossCons(Compound.nil)),null,globals));
			}
			else {
				if((env.lookupVariable(WellKnownSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(WellKnownSymbols.TheImportSymbol).crossCons(env.lookupVariable(WellKnownSymbols.ActiveXImportsSymbol).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE)) {
					missing = Globals.FALSE;
				}
				 else 				missing = Globals.TRUE;
				if (missing.getHead() == Globals.FALSE) {
					return Globals.TRUE;
				}
				// Same update as the branch above, applied to ActiveXImportsSymbol.
				return env.setVariable(WellKnownSymbols.ActiveXImportsSymbol,env.lookupVariable(WellKnownSymbols.ConsSegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.TheImportSymbol).crossCons(env.lookupVariable(WellKnownSymbols.ActiveXImportsSymbol).crossCons(Compound.nil)),null,globals));
			}
		}
		/// <summary>
		/// Dispatches the labels given to GenericInternalFunction and GenericPromise. Function
		/// labels receive one solution frame as arg and resume the chain with the saved list,
		/// environment and globals from state. Promise labels 0, 4, 12, 18, 24 and 26 ignore arg
		/// and restart a scan at state[0].cdr, one element past the earlier start, using the frame
		/// saved before the segment binding. Each label's state layout must match the constructor
		/// call that created it.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable result = null;
			switch (label){
				case 27:
					// Label 27 adjoins one case-3 solution frame to the closure's environment and
					// yields TRUE, passing the environment through the static
					// InternalFunction.addjoinresult field.
					InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
					result = ReturnTrue(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
				case 26:
					result = MatchSegmentBody(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
				case 25:
					result = MatchSegmentSequence((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 24:
					result = MatchSegmentSequenceAll(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
				case 23:
					result = MatchSequenceStart((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 22:
					result = MatchGroupedElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 21:
					result = MatchGroupStart((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 20:
					result = MatchWfeSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 19:
					result = BindWfeSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 18:
					result = MatchBoundSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
				case 17:
					result = MatchPredicateSingle((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 16:
					result = MatchPredicateSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 15:
					result = MatchPredicateSkipThree((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 14:
					result = MatchPredicateSkipTwo((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 13:
					result = MatchPredicateBoundCheck((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 12:
					result = MatchSegmentTermSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
				case 11:
					result = MatchSegmentTermRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 10:
					result = MatchSegmentTermGroup((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 9:
					result = MatchSegmentTermCheck((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 8:
					result = MatchSegmentTermSingleSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 7:
					result = MatchElementSkipThree((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 6:
					result = MatchElementSkipTwo((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 5:
					result = MatchElementCheck((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 4:
					result = MatchElementInterleave(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
				case 3:
					result = MatchElementBindEmpty((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 2:
					result = MatchElementWrap((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 1:
					result = MatchElementPair((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 0:
					result = MatchElementCallInterleave(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same closureid to another environment; globals is passed as null because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PatternMatchClosure(this.closureid,env,null);
		}
	}
}

/*
 * Implements four string-rewriting rules, chosen by closureid, that each take one string argument,
 * split it into a character list and search that list for a shape, producing a stream of binding
 * frames. Matchers are chained with flatmap and interleave on Flowable streams. A deferred step is
 * stored as a GenericInternalFunction or GenericPromise holding a label and an argument array, and
 * call dispatches on that label to resume the right method. apply runs the matcher for the id and,
 * when frames come back, runs a builder in the closure environment extended with a frame. Each
 * builder looks up procedures by KeywordSymbols names and passes rebuilt character lists through
 * StringAtom and ProcessDirectiveCondition.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Closures23
{
	/// <summary>
	/// The inherited env field is the environment the builders run in; call reads it directly, so a
	/// copy from getcopy expands in the copy's environment.
	/// </summary>
	[System.Serializable()]
	public class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Entry for id 3. It accepts only a one-element argument list; an empty or longer list
		/// gives the empty stream, which apply treats as no match. Matching starts from the empty
		/// frame PairFrame.nil.
		/// </summary>
		public  Flowable MatchFirstForm(Compound exp,Environment env,Globals globals)
		{
			
			var nullframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFormAtom(exp.car,
						nullframe,env,globals);
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable MatchFormAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			// Only a StringAtom is matched; toCharList turns it into a list so the walkers below
			// can step through it with car and cdr.
			if(exp is StringAtom){
				return MatchAtomCharList(((StringAtom)exp).toCharList(),
						cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable MatchAtomCharList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			return MatchSegmentLoop(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Searches for a split point: Rest is bound to the segment from iseg up to the current
		/// position, and MatchPatternSequence tries the remainder at each position. For characters
		/// a, b, space, space, position a fails because b is not a space; position b succeeds with
		/// Rest covering (a) and XAtom = b.
		/// </summary>
		public  Flowable MatchSegmentLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Keeps the frame without Rest so that a resumed search (label 21) binds a fresh
			// SegmentAtom instead of the one mutated below, leaving frames already handed out
			// unchanged.
			var nullframe = cframe;
			  Flowable result = null;
			var nullstore = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest,nullstore));
			while(exp!=Compound.nil){
				// On the first success, the frames found here are interleaved with a promise that
				// resumes through label 21 one element further on, so later split points are
				// searched only if the stream is read past this result.
				if((result = MatchPatternSequence(exp,cframe,env,globals))!=KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this,21,
			       	new object[]{exp,iseg,nullframe,env,globals}));
				
				else{
					
					// Advancing and moving the segment end together keeps Rest covering exactly
					// the elements already passed; setEnd changes the object already bound in
					// cframe, so no new binding is added.
					exp=exp.cdr;
					nullstore.setEnd(exp);
				}
				
			}
			
			// exp is nil here, so this returns the empty stream; an empty string, or one with no
			// split point, yields no frames.
			return MatchPatternSequence(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Succeeds when the list starts with an element other than VbTokens.SpaceChar, followed by
		/// a SpaceChar and then only SpaceChar elements to the end. The first element is bound to
		/// XAtom.
		/// </summary>
		public  Flowable MatchPatternSequence(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(exp != Compound.nil){
				// MatchGroupMarker returns a frame only for SpaceChar, so a non-empty result means
				// the head is a space and this position fails.
				if((MatchGroupMarker(exp.car,
						cframe,env,globals) != KStream.theEmptyStream))
					return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.XAtom,exp.car));
				exp = exp.cdr;
				
			}
			else {
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil)
			{
				// The element after XAtom must be SpaceChar; label 20 then passes the elements
				// after it to MatchAlternatives with the frame MatchRestMarker returned.
				return MatchRestMarker(exp.car,cframe,
						env,globals).flatmap(new GenericInternalFunction(this,20, new object[]{exp.cdr,exp,env,globals}));
			}
			
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Checks that every remaining element is SpaceChar; an empty remainder succeeds at once.
		/// For (space, space) both are consumed and the frame is returned; for (space, x) the x
		/// reaches MatchEmptyTail with a non-empty list and fails.
		/// </summary>
		public  Flowable MatchAlternatives(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable result = null;
			var current = cframe;
			while(exp!=Compound.nil){
				if((result = MatchEllipsisMarker(exp.car,
						current,env,globals))!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// The space test returns the frame itself, so the walk normally continues in
					// this loop; a multi-frame result is continued per frame through label 19.
					if(result.isSingletonStream())
						current = (Frame)result.getHead();
					else {
						return result.flatmap(new GenericInternalFunction(this,19, new object[]{exp,iseg,env,globals}));
					}
					
				}
				
				else{
					return MatchEmptyTail(exp,cframe,env,globals);
				}
				
			}
			
			// Returns cframe, not current; the space test adds no bindings, so both hold the same
			// frame here.
			return MatchEmptyTail(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Returns cframe unchanged when exp equals VbTokens.SpaceChar, and the empty stream
		/// otherwise.
		/// </summary>
		public  Flowable MatchEllipsisMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(!exp.equalp(VbTokens.SpaceChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same SpaceChar test; here a match is what lets the sequence continue.
		/// </summary>
		public  Flowable MatchRestMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(!exp.equalp(VbTokens.SpaceChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable MatchEmptyTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(exp == Compound.nil)
				return cframe;
			
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Same SpaceChar test; MatchPatternSequence treats its success as a rejection.
		/// </summary>
		public  Flowable MatchGroupMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(!exp.equalp(VbTokens.SpaceChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Builds the list Rest followed by XAtom, applies the StringAtom binding to it and passes
		/// that one result to ProcessDirectiveCondition. For a, b, space, space the list is (a b),
		/// so the trailing spaces are dropped.
		/// </summary>
		public  Flowable ExpandPatternSequence(Environment env,Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.ProcessDirectiveCondition).
			apply(env.lookupVariable(KeywordSymbols.StringAtom).
			apply(env.lookupVariable(KeywordSymbols.Rest).
			crossAppend(
			env.lookupVariable(KeywordSymbols.XAtom).
			crossCons(
			Compound.nil)),
			null,
			globals).crossCons(
			Compound.nil),
			null,
			globals);
		}
		
		/// <summary>
		/// Entry for id 2, with the same single-string precondition as MatchFirstForm.
		/// </summary>
		public  Flowable ExpandFirstForm(Compound exp,Environment env,Globals globals)
		{
			
			var nullframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return ExpandFormAtom(exp.car,
						nullframe,env,globals);
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable ExpandFormAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(exp is StringAtom){
				return ExpandCharList(((StringAtom)exp).toCharList(),
						cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The first element must be SpaceChar; label 17 then passes the tail and the frame to
		/// ExpandSegmentLoop. An empty string fails here.
		/// </summary>
		public  Flowable ExpandCharList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(exp != Compound.nil){
				return ExpandEllipsisMarker(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,17, new object[]{exp.cdr,exp,env,globals}));
			}
			
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Skips further SpaceChar elements and hands the first other element to
		/// ExpandSequenceTail. A list of only spaces reaches ExpandSequenceTail with nil and fails,
		/// so at least one non-space element is required.
		/// </summary>
		public  Flowable ExpandSegmentLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable result = null;
			var current = cframe;
			while(exp!=Compound.nil){
				if((result = ExpandRestMarker(exp.car,
						current,env,globals))!=KStream.theEmptyStream)
				{exp = exp.cdr;
				if(result.isSingletonStream())
					current = (Frame)result.getHead();else {
						// A multi-frame test result is continued per frame through label 16.
						return result.flatmap(new GenericInternalFunction(this,16, new object[]{exp,iseg,env,globals}));
					}
					
				}
				
				else {
					return ExpandSequenceTail(exp,cframe,env,globals);
				}
				
			}
			
			return ExpandSequenceTail(exp,cframe,env,globals);
		}
		
		public  Flowable ExpandRestMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(!exp.equalp(VbTokens.SpaceChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable ExpandEllipsisMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(!exp.equalp(VbTokens.SpaceChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Binds the first non-space element to XAtom and everything after it to Rest. For space,
		/// space, a, b this gives XAtom = a and Rest = (b).
		/// </summary>
		public  Flowable ExpandSequenceTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(exp != Compound.nil)
			{
				var r2 = ExpandGroupMarker(exp.car,cframe,
						env,globals);
				// The group test succeeds only on SpaceChar, which rejects; ExpandSegmentLoop
				// already stops at a non-space element before calling here.
				if(r2 != KStream.theEmptyStream) return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.XAtom,exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			
			return BindSegmentRest(exp,exp,cframe,env,globals);
		}
		
		public  Flowable BindSegmentRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Rest covers exp through the end of the list; iseg is not read.
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest,new SegmentAtom(exp,Compound.nil)));}
		
		public  Flowable ExpandGroupMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(!exp.equalp(VbTokens.SpaceChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable ExpandWithEllipsis(Environment env,Globals globals)
		{
			
			// Conses XAtom onto Rest, so space, space, a, b becomes (a b) before StringAtom and
			// ProcessDirectiveCondition are applied, dropping the leading spaces.
			return env.lookupVariable(KeywordSymbols.ProcessDirectiveCondition).
			apply(env.lookupVariable(KeywordSymbols.StringAtom).
			apply(env.lookupVariable(KeywordSymbols.XAtom).
			crossCons(
			env.lookupVariable(KeywordSymbols.Rest).
			crossAppend(
			Compound.nil)),
			null,
			globals).crossCons(
			Compound.nil),
			null,
			globals);
		}
		
		/// <summary>
		/// Entry for id 1: a single string is searched for the split checked by ExpandSequenceChain
		/// and MatchGuardedForm.
		/// </summary>
		public  Flowable ExpandAlternativeForm(Compound exp,Environment env,Globals globals)
		{
			
			var nullframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return ExpandAtomForm(exp.car,
						nullframe,env,globals);
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable ExpandAtomForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(exp is StringAtom){
				return ExpandCharsTemplate(((StringAtom)exp).toCharList(),
						cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable ExpandCharsTemplate(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			return ExpandSegmentTemplate(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Same split-point search as MatchSegmentLoop, but the growing prefix is bound to S1Atom
		/// and each position is tried with ExpandSequenceChain; label 14 resumes at the next
		/// position from the frame saved in nullframe.
		/// </summary>
		public  Flowable ExpandSegmentTemplate(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			var nullframe = cframe;
			Flowable result = null;
			var nullstore = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.S1Atom,nullstore));
			while(exp!=Compound.nil){
				if((result = ExpandSequenceChain(exp,cframe,env,globals))!=KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this,14,
						new object[]{exp,iseg,nullframe,env,globals}));
				
				else{
					
					exp=exp.cdr;
					nullstore.setEnd(exp);
				}
				
			}
			
			return ExpandSequenceChain(exp,cframe,env,globals);
		}
		
		public  Flowable ExpandSequenceChain(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			// Binds the element at this position to Char1 and keeps the frame only if Char1 is
			// neither alphabetic nor UnderscoreChar; label 13 then sends the rest to
			// MatchGuardedForm.
			if(exp != Compound.nil)
				return CheckMatchResultAlt(BindEllipsisBinding(exp.car,cframe,env,globals),
						env,globals).flatmap(new GenericInternalFunction(this,13, 
				new object[]{exp.cdr,env,globals}));
			
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Requires VbTokens.LetterO, then VbTokens.LetterR, then binds the next element to Char2
		/// and keeps the frame only if Char2 is not alphabetic; label 12 binds all remaining
		/// elements to S2Atom. A string that ends right after the two letters fails, because a
		/// Char2 is required.
		/// </summary>
		public  Flowable MatchGuardedForm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(exp == Compound.nil || !(exp.car.equalp(VbTokens.LetterO)))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			
			if(exp == Compound.nil || !(exp.car.equalp(VbTokens.LetterR)))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			
			if(exp != Compound.nil)
			{
				return CheckMatchResult(BindHeadBinding(exp.car,cframe,env,globals),
						env,
						globals).flatmap(new GenericInternalFunction(this,12, 
				new object[]{exp.cdr,env,globals}));
			}
			
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Entry for id 0, the same shape as id 1 but with LetterA, LetterN, LetterD in place of
		/// LetterO, LetterR.
		/// </summary>
		public  Flowable MatchFormHeadRule(Compound exp,Environment env,Globals globals)
		{
			
			var nullframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchAtomHeadRule(exp.car,
						nullframe,env,globals);
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable MatchAtomHeadRule(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			if(exp is StringAtom){
				return MatchCharHead(((StringAtom)exp).toCharList(),
						cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable MatchCharHead(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			return MatchCharHeadSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Split search binding the growing prefix to S1Atom, resumed through label 6.
		/// </summary>
		public  Flowable MatchCharHeadSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			var nullframe = cframe;
			Flowable result = null;
			var nullstore = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.S1Atom,
			nullstore));
			while(exp!=Compound.nil){
				if((result = MatchSequenceTemplate(exp,cframe,env,globals))!=KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this,6,
						new object[]{exp,iseg,nullframe,env,globals}));
				
				else{
					
					exp=exp.cdr;
					nullstore.setEnd(exp);
				}
				
			}
			
			return MatchSequenceTemplate(exp,cframe,env,globals);
		}
		
		public  Flowable MatchSequenceTemplate(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			// Binds Char1, filters it through CheckPairMatch and continues with label 5 into
			// MatchGuardedBody.
			if(exp != Compound.nil)
				return CheckPairMatch(BindPairHead(exp.car,cframe,env,globals),
						env,globals).flatmap(new GenericInternalFunction(this,5, 
				new object[]{exp.cdr,env,globals}));
			
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable MatchGuardedBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			// Requires the three letters in order, then a Char2 that CheckTailMatch accepts only
			// when it is not alphabetic; label 4 binds the remainder to S2Atom.
			if(exp == Compound.nil || !(exp.car.equalp(VbTokens.LetterA)))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			
			if(exp == Compound.nil || !(exp.car.equalp(VbTokens.LetterN)))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			
			if(exp == Compound.nil || !(exp.car.equalp(VbTokens.LetterD)))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if(exp != Compound.nil)
			{
				return CheckTailMatch(BindTailHead(exp.car,cframe,env,globals),
						env,
						globals).flatmap(new GenericInternalFunction(this,4, 
				new object[]{exp.cdr,env,globals}));
			}
			
			else {
				return KStream.theEmptyStream;
			}
			
		}
		
		public  Flowable MatchTailSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			return CaptureTailSegment(exp,exp,cframe,env,globals);
		}
		
		public  Flowable CaptureTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// S2Atom covers exp to the end of the list; iseg is not read.
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.S2Atom,
			new SegmentAtom(exp,Compound.nil)));}
		
		/// <summary>
		/// Turns a frame into a filter result: the test runs in env extended by the frame, and the
		/// frame is returned when the test gives anything but Globals.FALSE, otherwise the empty
		/// stream. A test result with more than one element is handled per element through label 3.
		/// </summary>
		public  Flowable CheckTailMatch(Flowable matchresult,Environment env,Globals globals)
		{
			
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			else {
				Flowable isneg;
				isneg=null;
				isneg=TestTailNotFalse(env.adjoin((Frame)matchresult),globals);
				if(isneg==KStream.theEmptyStream)
				{
					isneg=KStream.theEmptyStream;
				}
				
				else {
					if(!(isneg.isSingletonStream()))
					{
						return isneg.flatmap(new GenericInternalFunction(this,3,
						new object[]{matchresult}));
					}
					
					else {if(isneg != Globals.FALSE)
					{
						isneg=matchresult;
					}
					
					else {
						isneg=KStream.theEmptyStream;
					}}
					
				}
				
				
				return isneg;
				
			}
			
		}
		
		public  Flowable TestTailNotFalse(Environment env,Globals globals)
		{
			// Inverts IsCharAlphabetic on Char2, reading only the head of the applied result: an
			// alphabetic Char2 gives Globals.FALSE, so the frame is dropped.
			if((object)env.lookupVariable(KeywordSymbols.IsCharAlphabetic).
			apply(env.lookupVariable(KeywordSymbols.Char2).
			crossCons(
			Compound.nil),
			null,globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			
			return Globals.TRUE;
		}
		
		public  Flowable BindTailHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Char2,
			exp));}
		
		/// <summary>
		/// Same filter as CheckTailMatch, using TestPairNotFalse and label 2.
		/// </summary>
		public  Flowable CheckPairMatch(Flowable matchresult,Environment env,Globals globals)
		{
			
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			else {
				Flowable isneg;
				isneg=null;
				isneg=TestPairNotFalse(env.adjoin((Frame)matchresult),globals);
				if(isneg==KStream.theEmptyStream)
				{
					isneg=KStream.theEmptyStream;
				}
				
				else {
					if(!(isneg.isSingletonStream()))
					{
						return isneg.flatmap(new GenericInternalFunction(this,2,
						new object[]{matchresult}));
					}
					
					else {if(isneg != Globals.FALSE)
					{
						isneg=matchresult;
					}
					
					else {
						isneg=KStream.theEmptyStream;
					}}
					
				}
				
				
				return isneg;
				
			}
			
		}
		
		public  Flowable TestPairNotFalse(Environment env,Globals globals)
		{
			// Computes whether Char1 is alphabetic or, through labels 1 and 0, equal to
			// UnderscoreChar, then inverts it. For a letter or an underscore the result is
			// Globals.FALSE; for a space it is Globals.TRUE, so the frame is kept.
			var alphabetic = env.lookupVariable(KeywordSymbols.IsCharAlphabetic).
			apply(env.lookupVariable(KeywordSymbols.Char1).
			crossCons(
			Compound.nil),
			null,globals);
			if((object)alphabetic.flatmap(new GenericInternalFunction(this,1, new object[]{env,globals})).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			
			return Globals.TRUE;
		}
		
		public  Flowable BindPairHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Char1,
			exp));}
		
		public  Flowable EvaluateLiteralCondition(Sexp arg,Environment env,Globals globals)
		{
			
			// A symbolic value cannot be decided at this point and raises UnknownErrorException.
			if(arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			// Acts as an or: a non-FALSE alphabetic result is returned as is, while FALSE is
			// replaced by IsEqual applied to UnderscoreChar and Char1, finished by label 0.
			if((object)arg == Globals.FALSE)
			{
				return env.lookupVariable(KeywordSymbols.IsEqual).
				apply(VbTokens.UnderscoreChar.
				crossCons(env.lookupVariable(KeywordSymbols.Char1).
				crossCons(
				Compound.nil)),
				null,globals).flatmap(new GenericInternalFunction(this,0, new object[]{env,globals}));
			}
			return arg;
		}
		
		/// <summary>
		/// Final step of the or: FALSE stays FALSE, and any other non-symbolic value is returned
		/// unchanged.
		/// </summary>
		public  Flowable EvaluateBoolCondition(Sexp arg,Environment env,Globals globals)
		{
			
			if(arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if((object)arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
		
		public  Flowable CaptureSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
			// Used by label 12 for id 1: binds S2Atom to every element from exp to the end.
			return CaptureSegmentBinding(exp,exp,cframe,env,globals);
		}
		
		public  Flowable CaptureSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.S2Atom,
			new SegmentAtom(exp,Compound.nil)));}
		
		/// <summary>
		/// Same filter shape as CheckTailMatch, applied to Char2 after LetterO, LetterR, with label
		/// 11 for a multi-element test.
		/// </summary>
		public  Flowable CheckMatchResult(Flowable matchresult,Environment env,Globals globals)
		{
			
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			else {
				Flowable isneg;
				isneg=null;
				isneg=TestNoMatchFlag(env.adjoin((Frame)matchresult),globals);
				if(isneg==KStream.theEmptyStream)
				{
					isneg=KStream.theEmptyStream;
				}
				
				else {
					if(!(isneg.isSingletonStream()))
					{
						return isneg.flatmap(new GenericInternalFunction(this,11,
						new object[]{matchresult}));
					}
					
					else {if(isneg != Globals.FALSE)
					{
						isneg=matchresult;
					}
					
					else {
						isneg=KStream.theEmptyStream;
					}}
					
				}
				
				
				return isneg;
				
			}
			
		}
		
		public  Flowable TestNoMatchFlag(Environment env,Globals globals)
		{
			// Same test as TestTailNotFalse: Globals.TRUE only when Char2 is not alphabetic.
			if((object)env.lookupVariable(KeywordSymbols.IsCharAlphabetic).
			apply(env.lookupVariable(KeywordSymbols.Char2).
			crossCons(
			Compound.nil),
			null,globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			
			return Globals.TRUE;
		}
		
		public  Flowable BindHeadBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Char2,
			exp));}
		
		/// <summary>
		/// Filter for Char1 in id 1, with label 10 for a multi-element test; the else-branch layout
		/// differs, but the outcome matches CheckPairMatch.
		/// </summary>
		public  Flowable CheckMatchResultAlt(Flowable matchresult,Environment env,Globals globals)
		{
			
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable isneg;isneg=null;
			isneg=TestHeadNotFalse(env.adjoin((Frame)matchresult),globals);
			if(isneg==KStream.theEmptyStream)
			{
				isneg=KStream.theEmptyStream;
			}
			
			else {
				if(!(isneg.isSingletonStream()))
				{
					return isneg.flatmap(new GenericInternalFunction(this,10,
					new object[]{matchresult}));
				}
				
				else {if(isneg != Globals.FALSE)
				{
					isneg=matchresult;
				}
				
				else {
					isneg=KStream.theEmptyStream;
				}}
				
				
			}
			
			
			
			return isneg;
		}
		
		public  Flowable TestHeadNotFalse(Environment env,Globals globals)
		{
			// Same or-then-invert test as TestPairNotFalse, continued through labels 9 and 8.
			var alphabetic = env.lookupVariable(KeywordSymbols.IsCharAlphabetic).
			apply(env.lookupVariable(KeywordSymbols.Char1).
			crossCons(
			Compound.nil),
			null,globals);
			if((object)alphabetic.flatmap(new GenericInternalFunction(this,9, new object[]{env,globals})).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			
			return Globals.TRUE;
		}
		
		public  Flowable BindEllipsisBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Char1,
			exp));}
		
		/// <summary>
		/// Id 1 counterpart of EvaluateLiteralCondition; its IsEqual result goes to label 8.
		/// </summary>
		public  Flowable EvaluateConditional(Sexp arg,Environment env,Globals globals)
		{
			
			if(arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if((object)arg == Globals.FALSE)
			{
				return env.lookupVariable(KeywordSymbols.IsEqual).
				apply(VbTokens.UnderscoreChar.
				crossCons(env.lookupVariable(KeywordSymbols.Char1).
				crossCons(
				Compound.nil)),
				null,globals).flatmap(new GenericInternalFunction(this,8, new object[]{env,globals}));
			}
			return arg;
		}
		
		public  Flowable EvaluateConstantCondition(Sexp arg,Environment env,Globals globals)
		{
			
			if(arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if((object)arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Rebuilds the two halves around the matched letters: S1 plus Char1 on the left and Char2
		/// plus S2 on the right. Each half is turned into a string by StringAtom and processed by
		/// ProcessDirectiveCondition, then StringAppend receives (left, VbTokens.OrOperator,
		/// right). For x, space, LetterO, LetterR, space, y: S1 = (x), Char1 and Char2 are the
		/// spaces, and S2 = (y).
		/// </summary>
		public  Flowable BuildLookupChain(Environment env,Globals globals)
		{
			
			return env.lookupVariable(KeywordSymbols.StringAppend).
			apply(env.lookupVariable(KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(KeywordSymbols.StringAtom).
			apply(env.lookupVariable(KeywordSymbols.S1Atom).
			crossAppend(
			env.lookupVariable(KeywordSymbols.Char1)
			.crossCons(
			Compound.nil)),
			null,globals).crossCons(
			Compound.nil),
			null,globals).crossCons(VbTokens.OrOperator.crossCons(
			env.lookupVariable(KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(KeywordSymbols.StringAtom).
			apply(env.lookupVariable(KeywordSymbols.Char2).
			crossCons(
			env.lookupVariable(KeywordSymbols.S2Atom)
			.crossAppend(Compound.nil)),
			null,globals).crossCons(
			Compound.nil),
			null,globals).crossCons(
			Compound.nil))),
			null,
			globals);
		}
		
		/// <summary>
		/// Same construction as BuildLookupChain for id 0, joining the halves with
		/// VbTokens.AndOperator.
		/// </summary>
		public  Flowable BuildConditionalExpansion(Environment env,Globals globals)
		{
			
			return env.lookupVariable(KeywordSymbols.StringAppend).
			apply(env.lookupVariable(KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(KeywordSymbols.StringAtom).
			apply(env.lookupVariable(KeywordSymbols.S1Atom).
			crossAppend(
			env.lookupVariable(KeywordSymbols.Char1)
			.crossCons(
			Compound.nil)),
			null,globals).crossCons(
			Compound.nil),
			null,globals).crossCons(VbTokens.AndOperator.crossCons(
			env.lookupVariable(KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(KeywordSymbols.StringAtom).
			apply(env.lookupVariable(KeywordSymbols.Char2).
			crossCons(
			env.lookupVariable(KeywordSymbols.S2Atom)
			.crossAppend(Compound.nil)),
			null,globals).crossCons(
			Compound.nil),
			null,globals).crossCons(
			Compound.nil))),
			null,
			globals);
		}
		
		/// <summary>
		/// Resumes a stored step: label picks the method, state holds the arguments saved when the
		/// step was built, and arg is the value the stream supplies, either a frame or a test
		/// result.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result = null;
			switch(label){
			case 22:
				// Builder labels 22, 18, 15 and 7 extend the closure's own env field with the head
				// of arg; the value passes through the shared InternalFunction.addjoinresult field
				// and is read back immediately.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ExpandPatternSequence(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 21:
				// Promise label: resumes the split search one element past the position saved in
				// state[0], from the frame that has no prefix binding.
				result = MatchSegmentLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 20:
				result = MatchAlternatives((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 19:
				result = MatchAlternatives((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 18:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ExpandWithEllipsis(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 17:
				result = ExpandSegmentLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 16:
				result = ExpandSegmentLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 15:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildLookupChain(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 14:
				result = ExpandSegmentTemplate(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 13:
				result = MatchGuardedForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 12:
				result = CaptureSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 11:
				// Labels 11, 10, 3 and 2 finish a filter: the saved frame in state[0] is kept only
				// when this test value is not Globals.FALSE.
				if((object)arg != Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 10:
				if((object)arg != Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 9:
				// Labels 9 and 1 receive the IsCharAlphabetic result; labels 8 and 0 receive the
				// IsEqual result.
				result = EvaluateConditional(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 8:
				result = EvaluateConstantCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 7:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildConditionalExpansion(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 6:
				result = MatchCharHeadSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 5:
				result = MatchGuardedBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 4:
				result = MatchTailSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 3:
				if((object)arg != Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 2:
				if((object)arg != Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 1:
				result = EvaluateLiteralCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 0:
				result = EvaluateBoolCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which of the four rules apply runs; set by the constructor and carried over by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is not stored; only env is passed to the base class.
		/// </summary>
		public PatternClosure(int cid,Environment env,Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// exp doubles as a mode flag: KeywordSymbols.CallXOperator asks for every matching frame
		/// to be expanded as a stream, and any other value expands only the head frame.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch(closureid){
			case 3:
				frames = MatchFirstForm(args,env,globals);
				if(frames != KStream.theEmptyStream){
					if((object)exp != KeywordSymbols.CallXOperator)
						result = ExpandPatternSequence(env.adjoin((Frame)frames.getHead()),globals);
					else
						result = frames.flatmap(new GenericInternalFunction(this,22, new object[]{globals}));
				}
				break;
			case 2:
				frames = ExpandFirstForm(args,env,globals);
				if(frames != KStream.theEmptyStream){
					if((object)exp != KeywordSymbols.CallXOperator)
						result = ExpandWithEllipsis(env.adjoin((Frame)frames.getHead()),globals);
					else
						result = frames.flatmap(new GenericInternalFunction(this,18, new object[]{globals}));
				}
				break;
			case 1:
				frames = ExpandAlternativeForm(args,env,globals);
				if(frames != KStream.theEmptyStream){
					if((object)exp != KeywordSymbols.CallXOperator)
						result = BuildLookupChain(env.adjoin((Frame)frames.getHead()),globals);
					else
						result = frames.flatmap(new GenericInternalFunction(this,15, new object[]{globals}));
				}
				break;
			case 0:
				frames = MatchFormHeadRule(args,env,globals);
				if(frames != KStream.theEmptyStream){
					if((object)exp != KeywordSymbols.CallXOperator)
						result = BuildConditionalExpansion(env.adjoin((Frame)frames.getHead()),globals);
					else
						result = frames.flatmap(new GenericInternalFunction(this,7, new object[]{globals}));
				}
				break;
			}
			// With no match, CallXOperator gets the empty stream, a SymbolAtom exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException. An id outside 0–3
			// leaves frames null, so this branch is skipped and null is returned.
			if(frames == KStream.theEmptyStream){
				if((object)exp == KeywordSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if(exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Rebinds the same rule to a new environment; the null globals is never read by the
			// constructor.
			return new PatternClosure(closureid,env,null);
		}
	}
}

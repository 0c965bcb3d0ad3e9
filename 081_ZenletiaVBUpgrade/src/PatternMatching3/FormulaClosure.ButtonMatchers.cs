/*
 * Matches character lists and interpreter values against fixed patterns, returning streams of
 * binding frames; an empty stream means no match. The string entry points turn a StringAtom into a
 * character list. The prefix matchers then step through that list one character atom at a time
 * and, on success, bind the remaining tail to a parser symbol in a new frame. ScanButtonPicture
 * also tries the MatchButtonPicture prefix at every position, binding the skipped characters to
 * Column1 and interleaving a GenericPromise after the first result. The remaining methods look up
 * functions and values in the Environment, apply them, and invert a FALSE head into TRUE, or any
 * other head into FALSE, before handing the result to GenericInternalFunction continuations.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.PatternMatching3
{ 
	public partial class FormulaClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only if the list starts with exactly the thirteen character atoms checked
		/// below, in that order. A nil list or any mismatch, including a list that ends early,
		/// returns the empty stream at once. Each step moves exp one cell along, so after the last
		/// check exp is the tail following CharOpenParen.
		/// </summary>
		public Flowable MatchDisplayValue (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharD))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharI))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharS2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharP))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharL2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharA))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharY))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharV))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharA))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharL2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharU))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharE))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharOpenParen))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			// The tail after the prefix may be nil; it still becomes the bound segment.
			return BindDisplayValueArguments (exp, exp, cframe, env, globals);
		}
		public Flowable BindDisplayValueArguments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S5 to a segment from exp to the end of the list, where a nil end means through
			// the end. The frame returned by addBinding is itself the single result of a
			// successful match.
			return cframe = cframe.addBinding (new Binding (ParserSymbols.S5, new SegmentAtom (exp, Compound.nil)));
		}
		public Flowable MatchButtonPictureString (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		 // Anything other than a StringAtom cannot match and yields the empty stream.
		 if (exp is StringAtom) 
		 return MatchButtonPictureChars (((StringAtom)exp).toCharList (), cframe, env, globals);
		else return KStream.theEmptyStream;
		}
		public Flowable MatchButtonPictureChars (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Starts the scan with the segment start and the current position both at the head of
			// the list.
			return ScanButtonPicture (exp, exp, cframe, env, globals);
		}
		public Flowable ScanButtonPicture (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame from before the Column1 binding so that the deferred call below
			// receives it rather than the extended frame.
			Frame cframeOld = cframe;
			Flowable result=null;
			// The filler segment runs from iseg up to exp; since both start at the same cell, it
			// begins empty.
			SegmentAtom filler = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (ParserSymbols.Column1, filler));
			while (exp != Compound.nil)
			{
				// Stops at the first position where the prefix matches. That result is interleaved
				// with a GenericPromise holding the current position, iseg and the original frame,
				// dispatched through code 32 on this object.
				if ((result = MatchButtonPicture (exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave (new GenericPromise ((DelayedCallInterface)this, 32, new Object[]{exp, iseg, cframeOld, env, globals}));
				exp = exp.cdr;
				// filler is the object handed to the Column1 binding, so moving its end here
				// changes what that binding spans. Example: for [x, y, ...] with the prefix
				// starting at the third cell, the tries at x and y fail, and filler covers [x, y]
				// when the match succeeds.
				filler.setEnd (exp);
			}
			// Here exp is nil, so the first check in MatchButtonPicture fails and this always
			// returns the empty stream.
			return MatchButtonPicture (exp, cframe, env, globals);
		}

		/// <summary>
		/// Same step-by-step check as MatchDisplayValue, for fourteen character atoms ending in
		/// CharOpenParen. It is anchored at whatever position ScanButtonPicture passes in.
		/// </summary>
		public Flowable MatchButtonPicture (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharB2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharU))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharT2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharT2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharO))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharN2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharP2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharI))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharC))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharT2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharU))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharR))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharE))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharOpenParen))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			return BindButtonPictureArguments (exp, exp, cframe, env, globals);
		}
		public Flowable BindButtonPictureArguments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S4 to the rest of the list after the matched prefix and returns the extended
			// frame.
			return cframe = cframe.addBinding (new Binding (ParserSymbols.S4, new SegmentAtom (exp, Compound.nil)));
		}
		public Flowable MatchStyleDefsString (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		 // Non-string input yields the empty stream.
		 if (exp is StringAtom) 
		 return MatchStyleDefs (((StringAtom)exp).toCharList (), cframe, env, globals);
		else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Unlike the MatchButtonPicture path there is no scan here: the eleven atoms below must
		/// start the list.
		/// </summary>
		public Flowable MatchStyleDefs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharUnderscore))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharS))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharT2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharY))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharL2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharE))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharD2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharE))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharF))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharS2))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (!(exp == Compound.nil || !exp.car.equalp (SexpressionAtomTable.CharOpenParen))) exp = exp.cdr;
			else return KStream.theEmptyStream;
			return BindStyleDefsArguments (exp, exp, cframe, env, globals);
		}
		public Flowable BindStyleDefsArguments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to the tail after the prefix and returns the extended frame.
			return cframe = cframe.addBinding (new Binding (ParserSymbols.S2, new SegmentAtom (exp, Compound.nil)));
		}
		public Flowable CheckNotTrueDbGrid (Environment env, Globals globals)
		{
			// Applies the IsEqual function to the TypeNameKey value and TDBGridName, then inverts
			// its head: FALSE becomes TRUE and anything else becomes FALSE. The inverted flag goes
			// to the continuation with code 29, which carries env and globals.
			return (env.lookupVariable (ParserSymbols.IsEqual).apply (env.lookupVariable (ParserSymbols.TypeNameKey).crossCons (SexpressionAtomTable.TDBGridName.crossCons (Compound.nil)), null, globals).getHead () == Globals.FALSE ? Globals.TRUE : Globals.FALSE).flatmap (new GenericInternalFunction ((DelayedCallInterface)this, 29, new Object[]{env, globals}));
		}
		public Flowable MatchFormulaPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return m122536 (exp, cframe, env, globals);
		}
		public Flowable ContinueGridCondition (Sexp arg, Environment env, Globals globals)
		{
			// A symbolic argument has no fixed truth value, so it is rejected with
			// UnknownErrorException.
			if (arg.symbolicP ()) 			{
				throw new UnknownErrorException ("Condition not reducible to constant");
			}
			// Only the FALSE atom itself takes this branch; any other non-symbolic value, TRUE
			// included, is returned unchanged. Here the answer is the negation of RestMatches,
			// handed to continuation code 28.
			if (arg == Globals.FALSE) 			{
				return (RestMatches (env, globals).getHead () == Globals.FALSE ? Globals.TRUE : Globals.FALSE).flatmap (new GenericInternalFunction ((DelayedCallInterface)this, 28, new Object[]{env, globals}));
			}
			else 
			return arg;
		}
		/// <summary>
		/// Reduces a match of the Rest value to a yes/no answer. The match starts from the empty
		/// PairFrame, and any non-empty stream after the code-27 flatmap counts as TRUE, whatever
		/// bindings it holds.
		/// </summary>
		public Flowable RestMatches (Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable (ParserSymbols.Rest).getHead ();
			Flowable result=null;
			Frame cframe = PairFrame.nil;
			// Only whether the stream is empty matters, and the comparison is by reference against
			// theEmptyStream.
			if ((result = MatchRest (exp, cframe, env, globals).flatmap (new GenericInternalFunction ((DelayedCallInterface)this, 27, new Object[]{env, globals}))) != KStream.theEmptyStream)
			return Globals.TRUE;
			return Globals.FALSE;
		}
		public Flowable IsSplitBasicProperty (Environment env, Globals globals)
		{
			// Converts the PropNameText value with StringKeyword, then applies SegmentIncludes to
			// that result and the TruedbgridSplitBasicProperties value. The stream from
			// SegmentIncludes is returned as is.
			return env.lookupVariable (ParserSymbols.SegmentIncludes).apply (env.lookupVariable (ParserSymbols.StringKeyword).apply (env.lookupVariable (ParserSymbols.PropNameText).crossAppend (Compound.nil), null, globals).crossCons (env.lookupVariable (ParserSymbols.TruedbgridSplitBasicProperties).crossCons (Compound.nil)), null, globals);
		}
		public Flowable MatchRest (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRestSegment (exp, cframe, env, globals);
		}
		public Flowable MatchRestSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		 // Only a SegmentAtom can match, and MatchRestItems receives its segmentValue list. Any
		 // other value gives the empty stream.
		 if (exp is SegmentAtom) 
		 return MatchRestItems (((SegmentAtom)exp).segmentValue (), cframe, env, globals);
		else return KStream.theEmptyStream;
		}
		public Flowable MatchRestItems (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The list is passed twice, as both the current position and the segment start, as in
			// MatchButtonPictureChars.
			return z1122541 (exp, exp, cframe, env, globals);
		}
	}
}

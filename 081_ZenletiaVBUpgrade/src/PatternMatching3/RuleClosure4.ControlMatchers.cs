/*
 * Hand-written matchers test S-expressions and character lists against fixed shapes, extending a
 * binding Frame when they match. Each matcher returns either the incoming or extended Frame, used
 * directly as a Flowable result, or KStream.theEmptyStream for no match, and callers detect
 * failure by comparing with that stream by reference. Two parallel chains take a character list
 * through a fixed prefix ending in CharOpenParen, capture the characters up to CharCloseParen as a
 * SegmentAtom bound to IndexControl or Index, and then check what follows the close paren. Steps
 * that can yield several frames are chained with flatmap or interleave onto
 * GenericInternalFunction or GenericPromise objects built from this instance, a numeric selector
 * and the remaining input, and the rest of the match is handed to them.
 */
#region References
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
#endregion
namespace Zenletia.VBUpgrade.PatternMatching3
{
	public partial class RuleClosure4 : ClosureAtom
	{
		#region MatchOnlyCloseParen
		/// <summary>
		/// Succeeds only when exp is a one-element list holding CharCloseParen, and returns the
		/// frame unchanged; an empty list, or one with anything after the paren, gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchOnlyCloseParen(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharCloseParen)))
			{
				return cframe;
			}
			else
			{
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}
		}
		#endregion
		#region MatchCloseParen
		/// <summary>
		/// Single-atom test: the frame passes through unchanged when exp equals CharCloseParen,
		/// otherwise there is no match.
		/// </summary>
		public Flowable MatchCloseParen(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.equalp(SexpressionAtomTable.CharCloseParen)))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}
		#endregion
		#region MatchOpenParen
		/// <summary>
		/// Single-atom test for CharOpenParen, with the frame returned unchanged on success.
		/// </summary>
		public Flowable MatchOpenParen(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.equalp(SexpressionAtomTable.CharOpenParen)))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}
		#endregion
		#region MatchControlSegment
		/// <summary>
		/// Only a SegmentAtom is accepted; its segment value, as a Compound list, is matched
		/// against the control prefix, and any other Sexp fails.
		/// </summary>
		public Flowable MatchControlSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchControlPrefix(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}
		}
		#endregion
		#region MatchControlPrefix
		/// <summary>
		/// Consumes four leading elements in order, CharC2, CharT2, CharL2 and CharOpenParen, each
		/// step failing on an exhausted list or a mismatch, then passes the rest to
		/// MatchControlIndex with that list as both cursor and segment start.
		/// </summary>
		public Flowable MatchControlPrefix(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			bool cond;
			cond =exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharC2);
			if (!cond) exp = exp.cdr;
			else {
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			cond =exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT2);
			if (!cond) exp = exp.cdr;
			else {
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			cond =exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharL2);
			if (!cond) exp = exp.cdr;
			else {
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			cond =exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen);
			if (!cond) exp = exp.cdr;
			else {
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			return MatchControlIndex(exp,exp,cframe,env,globals);
		}
		#endregion
		#region MatchControlIndex
		/// <summary>
		/// The segment starts at iseg and initially ends there too, so it is empty when
		/// IndexControl is bound; its end is then moved with setEnd as each non-close-paren element
		/// is consumed. Example: with rest [a, b, ')'], a and b are accepted, the segment end moves
		/// past b, and the loop stops at ')' and hands [')'] to MatchControlClosing.
		/// </summary>
		public Flowable MatchControlIndex(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable vals = null;
			// ncframe threads frames through the per-character checks, while cframe, the frame
			// carrying the IndexControl binding, is what reaches the closing check.
			Frame ncframe=cframe;
			SegmentAtom segment=new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.IndexControl,segment));
			while (!(exp == Compound.nil))
			{
				if ((vals=MatchControlIndexChar(exp.car,ncframe,env,globals))!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A multi-frame result cannot be followed in this loop, so the rest is handed
					// to continuation 22 with the remaining input and iseg.
					if (vals.isSingletonStream()) ncframe = (Frame)vals.getHead();
					else return vals.flatmap((InternalFunction)(new GenericInternalFunction(this, 22, exp, iseg, env, globals)));
				}
				else return MatchControlClosing(exp,cframe,env,globals);
				// Runs after exp has advanced, so the segment end sits just past the consumed
				// character.
				segment.setEnd(exp);
			}
			// Reached only when the list ran out without a close paren; MatchControlClosing then
			// sees nil and fails.
			return MatchControlClosing(exp,cframe,env,globals);
		}
		#endregion
		#region MatchControlIndexChar
		/// <summary>
		/// Inverted test: succeeds for any element that is not CharCloseParen, which is what keeps
		/// the index scan going.
		/// </summary>
		public Flowable MatchControlIndexChar(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(MatchControlCloseParen(exp,cframe,env,globals)==KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}
		#endregion
		#region MatchControlClosing
		/// <summary>
		/// Same rule as MatchOnlyCloseParen: the remainder must be exactly [')'], so any element
		/// after the close paren makes the control form fail.
		/// </summary>
		public Flowable MatchControlClosing(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharCloseParen)))
			{
				return cframe;
			}
			else
			{
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}
		}
		#endregion
		#region MatchControlCloseParen
		/// <summary>
		/// Single-atom CharCloseParen test used only through the inverted check in
		/// MatchControlIndexChar.
		/// </summary>
		public Flowable MatchControlCloseParen(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.equalp(SexpressionAtomTable.CharCloseParen)))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}
		#endregion
		#region MatchVbProp
		/// <summary>
		/// wfeFunctorCheckExpression is given the VbProp symbol; a non-null result is cast to
		/// Compound and its cdr, the argument list, is matched, while null means no match.
		/// </summary>
		public Flowable MatchVbProp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp))!=null)
			{
				return MatchVbPropArgs(((Compound)exp).cdr,cframe,env,globals);
			}
			// Included all the return paths in a condition
			else return KStream.theEmptyStream;
		}
		#endregion
		#region MatchVbPropArgs
		/// <summary>
		/// The first argument must be a string that passes the pages pattern; every frame it yields
		/// goes with the remaining arguments to continuation 21. No arguments means no match.
		/// </summary>
		public Flowable MatchVbPropArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchPagesString(exp.car,cframe,env,globals).flatmap((InternalFunction)(new GenericInternalFunction(this, 21, exp.cdr, env, globals)));
			}
			// Included all the return paths in a condition
			else return KStream.theEmptyStream;
		}
		#endregion
		#region BindPropKey
		/// <summary>
		/// Binds PropKey to the first element and then PropInfo to everything after it; an empty
		/// list fails before any binding is made.
		/// </summary>
		public Flowable BindPropKey(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.PropKey,exp.car));
				exp = exp.cdr;
			}
			else
			{
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			return BindPropInfo(exp,exp,cframe,env,globals);
		}
		#endregion
		#region BindPropInfo
		/// <summary>
		/// PropInfo covers from exp to the end of the list, so an empty rest gives an empty
		/// segment.
		/// </summary>
		public Flowable BindPropInfo(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfo,new SegmentAtom(exp,Compound.nil)));
		}
		#endregion
		#region MatchPagesString
		/// <summary>
		/// Only a StringAtom is accepted, converted to a Compound list of characters so the prefix
		/// can be checked element by element.
		/// </summary>
		public Flowable MatchPagesString(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchPagesPrefix(((StringAtom)exp).toCharList(),cframe,env,globals);
			}
			else
			{
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}
		}
		#endregion
		#region MatchPagesPrefix
		/// <summary>
		/// Consumes CharP2, CharA, CharG2, CharE, CharS2 and CharOpenParen in that order; a short
		/// string or any mismatch fails at that step.
		/// </summary>
		public Flowable MatchPagesPrefix(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			bool cond;
			cond =exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharP2);
			if (!cond) exp = exp.cdr;
			else {
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			cond =exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharA);
			if (!cond) exp = exp.cdr;
			else {
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			cond =exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharG2);
			if (!cond) exp = exp.cdr;
			else {
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			cond =exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharE);
			if (!cond) exp = exp.cdr;
			else {
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			cond =exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS2);
			if (!cond) exp = exp.cdr;
			else {
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			cond =exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen);
			if (!cond) exp = exp.cdr;
			else {
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			return MatchPagesIndex(exp,exp,cframe,env,globals);
		}
		#endregion
		#region MatchPagesIndex
		/// <summary>
		/// Mirrors MatchControlIndex but binds Index and ends with MatchPagesClosing, whose rule
		/// differs; continuation 20 handles multi-frame character results.
		/// </summary>
		public Flowable MatchPagesIndex(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable vals = null;
			Frame ncframe=cframe;
			SegmentAtom segment=new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Index,segment));
			while (!(exp == Compound.nil))
			{
				if ((vals=MatchPagesIndexChar(exp.car,ncframe,env,globals))!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (vals.isSingletonStream()) ncframe = (Frame)vals.getHead();
					else return vals.flatmap((InternalFunction)(new GenericInternalFunction(this, 20, exp, iseg, env, globals)));
				}
				else return MatchPagesClosing(exp,cframe,env,globals);
				segment.setEnd(exp);
			}
			// A string with no close paren after the open paren arrives here with nil and fails.
			return MatchPagesClosing(exp,cframe,env,globals);
		}
		#endregion
		#region MatchPagesIndexChar
		public Flowable MatchPagesIndexChar(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(MatchPagesCloseParen(exp,cframe,env,globals)==KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}
		#endregion
		#region MatchPagesClosing
		/// <summary>
		/// Unlike MatchControlClosing, this needs only that the remainder start with
		/// CharCloseParen; the paren is dropped and everything after it, possibly nothing, becomes
		/// PropNameField. Example: remainder [')', x, y] binds PropNameField to [x, y], while
		/// remainder [')'] binds an empty segment.
		/// </summary>
		public Flowable MatchPagesClosing(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharCloseParen))) exp = exp.cdr;
			else {
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			return BindPropNameField(exp,exp,cframe,env,globals);
		}
		#endregion
		#region BindPropNameField
		public Flowable BindPropNameField(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropNameField,new SegmentAtom(exp,Compound.nil)));
		}
		#endregion
		#region MatchPagesCloseParen
		public Flowable MatchPagesCloseParen(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp.equalp(SexpressionAtomTable.CharCloseParen)))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}
		#endregion
		#region EvaluateSequence
		/// <summary>
		/// Starts from the empty frame PairFrame.nil, runs EvaluateForward on the first element,
		/// then pipes each result through continuation 12 and the outcome through continuation 18
		/// together with the remaining elements. An empty list yields no results.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				return EvaluateForward(exp.car,cframe,env,globals).flatmap((InternalFunction)(new GenericInternalFunction(this, 12, env, globals))).flatmap((InternalFunction)(new GenericInternalFunction(this, 18, exp.cdr, env, globals)));
			}
			// Included all the return paths in a condition
			else return KStream.theEmptyStream;
		}
		#endregion
		#region BindName
		/// <summary>
		/// Binds Name to the first element, then tries to split the rest into a Props1 prefix
		/// followed by a matching property list; an empty list fails.
		/// </summary>
		public Flowable BindName(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name,exp.car));
				exp = exp.cdr;
			}
			else
			{
				// Included all the return paths in a condition
				return KStream.theEmptyStream;
			}

			return MatchPropsSegment(exp,exp,cframe,env,globals);
		}
		#endregion
		#region MatchPropsSegment
		/// <summary>
		/// Tries split points from the left: at each position the list from exp is matched with
		/// cframe, whose Props1 binding was made with the segment whose end the loop keeps at exp.
		/// Example: for [p, q, r], if matching fails at [p, q, r] but succeeds at [q, r], the
		/// segment's end is at [q, r], so it spans [p] for those results.
		/// </summary>
		public Flowable MatchPropsSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// pframe keeps the frame from before the Props1 binding, so the promise can start from
			// a frame without that binding.
			Frame pframe=cframe;
			Flowable hframe=null;
			SegmentAtom segment=new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1,segment));
			while (!(exp == Compound.nil))
			{
				if ((hframe=MatchPropsList(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					// The first successful position returns at once; its frames are interleaved
					// with a GenericPromise carrying that position, iseg and pframe, so later
					// positions are left to that promise instead of this loop.
					return hframe.interleave((Forzable)(new GenericPromise(this, 17, exp, iseg, pframe, env, globals)));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// After every position has failed, exp is nil and MatchPropsList of nil yields the
			// empty stream.
			return MatchPropsList(exp,cframe,env,globals);
		}
		#endregion
		#region MatchPropsList
		/// <summary>
		/// Evaluates the first element with EvaluateProp and sends each resulting frame with the
		/// remaining elements to continuation 16; an empty list fails.
		/// </summary>
		public Flowable MatchPropsList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return EvaluateProp(exp.car,cframe,env,globals).flatmap((InternalFunction)(new GenericInternalFunction(this, 16, exp.cdr, env, globals)));
			}
			// Included all the return paths in a condition
			else return KStream.theEmptyStream;
		}
		#endregion
		#region BindRemainingProps
		/// <summary>
		/// Binds all of exp, to the end of the list, as Props2 by passing it as both start and
		/// cursor of the segment.
		/// </summary>
		public Flowable BindRemainingProps(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindProps2(exp,exp,cframe,env,globals);
		}
		#endregion
		#region BindProps2
		public Flowable BindProps2(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Props2,new SegmentAtom(exp,Compound.nil)));
		}
		#endregion
		#region EvaluateProp
		/// <summary>
		/// Runs EvaluateTail on the element and flatmaps each of its results into continuation 15,
		/// which also receives the original exp.
		/// </summary>
		public Flowable EvaluateProp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable evaluatedForms = null;
			evaluatedForms = EvaluateTail(exp,cframe,env,globals);
			return evaluatedForms.flatmap((InternalFunction)(new GenericInternalFunction(this, 15, exp, env, globals)));
		}
		#endregion
	}
}

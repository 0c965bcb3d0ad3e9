/*
 * Matches character-level patterns inside string atoms for this rule closure, returning streams of
 * frames in which KStream.theEmptyStream means failure and a frame stands for a single success.
 * One chain checks a string against a segment already bound under PrefixSegment. A second chain
 * splits a string at a separator character into a prefix and a trailing run. A third does the same
 * with a delimiter character for the value of a named argument in a call expression. Steps that
 * can yield several frames pass them on through flatmap or interleave with numbered callbacks on
 * this closure. Segment bindings are SegmentAtom objects whose end is moved in place after a frame
 * already holds them.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
	public partial class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Accepts only an argument list of exactly one element; nil, or a list of two or more,
		/// gives the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				return this.MatchBoundSegmentString(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only a StringAtom can match; its characters become a list so they can be compared one by
		/// one with the bound segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.MatchBoundSegmentChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchBoundSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when the character list equals, element by element under equalp, the cells
		/// from the segment's start up to its end, with nothing left over. Example: if
		/// PrefixSegment spans "ab" of "ab,c", then "ab" matches, "a" fails when the list runs out,
		/// and "abc" fails in MatchBoundSegmentEnd.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;
			
			Compound start = null;
			
			// The prefix segment must already be bound in cframe by an earlier match; a value that
			// is not a SegmentAtom is an evaluation error rather than a failed match.
			Sexp v = cframe.getBinding(PatternSymbols.PrefixSegment).firstValue();
			
			if (!(v is SegmentAtom))
			{
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			else
			{
				SegmentAtom seg = (SegmentAtom) v;
				
				end = seg.getEnd();
				
				start = seg.getStart();
			}
			
			// The walk stops at the end cell itself, so the end is exclusive: an empty segment,
			// whose start equals its end, matches only an empty string.
			while (start != end)
			{
				if (!((object) exp == (object) Compound.nil))
				{
					if (!(exp.car.equalp(start.car)))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				start = start.cdr;
				
				exp = (Compound) exp.cdr;
			}
			
			return this.MatchBoundSegmentEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Success means every character was consumed; the frame itself is returned as a one-result
		/// stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The expression must be a StringFunctor compound; its cdr holds the arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatedString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp v0 = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.StringFunctor);
			
			
			if (v0 != null)
			{
				return this.MatchSeparatedStringArguments(((Compound) v0).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one argument is allowed; nil or two or more fail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatedStringArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				return this.MatchSeparatedStringAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatedStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.MatchSeparatedChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The search starts with an empty prefix that begins and ends at the first character.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatedChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSeparatorPrefix(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the characters left to right, growing the prefix one cell at a time and trying a
		/// separator at each position. The first position that yields a result returns at once,
		/// interleaved with a promise carrying the original frame and that position; anything
		/// further is left to the promise. Example with "a,b,c": the ',' at index 1 fails because
		/// the rest "b,c" holds another separator, while the ',' at index 3 succeeds with prefix
		/// "a,b" and run "c".
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatorPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame without the prefix binding is kept for the promise, because the segment
			// bound below keeps changing.
			Frame original = cframe;
			
			Flowable s = null;
			
			SegmentAtom seg0 = (new SegmentAtom(iseg, exp));
			
			// seg0 is bound by reference, so each later setEnd changes what this frame sees;
			// returning right after the first success keeps a result's segment from being moved
			// further.
			cframe = cframe.addBinding(new Binding(PatternSymbols.PrefixSegment, seg0));
			
			while (exp != Compound.nil)
			{
				if ((object)(s = this.MatchSeparatorStart(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return s.interleave(new GenericPromise(this, 59, new object[]{exp, iseg, original, env, globals}));
				}
				
				exp = exp.cdr;
				
				// The end follows exp, so the prefix always covers exactly the cells before the
				// position tried next.
				seg0.setEnd(exp);
			}
			
			// Reached only with exp at nil, where MatchSeparatorStart yields the empty stream, so
			// a string with no usable separator fails.
			return this.MatchSeparatorStart(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The current character must be the separator; it is skipped and belongs to neither
		/// segment. Nil or any other character fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatorStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((object) exp == (object) Compound.nil || !exp.car.equalp(SyntaxConstants.SeparatorChar)))
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return this.MatchSeparatorRun(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SeparatorRunSegment from just after the separator and extends it over each
		/// non-separator character. Both a separator inside the run and running off the end lead to
		/// MatchSeparatorRunEnd, which succeeds only at nil. The run must therefore reach the end
		/// of the string with no further separator.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatorRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable s = null;
			
			Frame original = cframe;
			
			SegmentAtom seg0 = (new SegmentAtom(iseg, exp));
			
			cframe = cframe.addBinding(new Binding(PatternSymbols.SeparatorRunSegment, seg0));
			
			while (exp != Compound.nil)
			{
				// Each character is tested against the frame without the run binding;
				// MatchSeparatorRunChar returns its input frame on success.
				if ((object)(s = this.MatchSeparatorRunChar(exp.car, original, env, globals)) != KStream.theEmptyStream)
				{
					exp = (Compound) exp.cdr;
					
					// A single result lets the loop continue inline with that frame; a stream of
					// several is handed to callback 58 with the remaining characters.
					if (s.isSingletonStream())
					{
						original = (Frame) s.getHead();
					}
					else
					{
						return s.flatmap(new GenericInternalFunction(this, 58, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return this.MatchSeparatorRunEnd(exp, cframe, env, globals);
				}
				
				// The run's end follows exp, so the segment covers exactly the characters
				// consumed.
				seg0.setEnd(exp);
			}
			
			return this.MatchSeparatorRunEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Inverts MatchSeparatorChar: succeeds with the given frame only when the character is not
		/// the separator.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatorRunChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) this.MatchSeparatorChar(exp, cframe, env, globals) == (object) KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatorRunEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Compares the character with SyntaxConstants.SeparatorChar using equalp.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeparatorChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SyntaxConstants.SeparatorChar))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// The expression must be a CallFunctor compound; its cdr holds the call's arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp v0 = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.CallFunctor);
			
			
			if (v0 != null)
			{
				return this.MatchCallArguments(((Compound) v0).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A call needs at least one argument. The first must be a named argument, and each of its
		/// results is passed to callback 57 together with the remaining arguments. An empty
		/// argument list fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) exp == (object) Compound.nil))
			{
				return this.MatchNamedArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 57, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindRestArguments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds RestSegment to a segment running from exp to nil, so it covers every remaining
		/// element; this step cannot fail and returns the extended frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = cframe.addBinding(new Binding(PatternSymbols.RestSegment, new SegmentAtom(exp, ((Compound) Compound.nil)))));
		}
		
		/// <summary>
		/// The expression must be a NamedArgumentFunctor compound; its cdr holds the name and the
		/// value.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp v0 = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.NamedArgumentFunctor);
			
			
			if (v0 != null)
			{
				return this.MatchNamedArgumentParts(((Compound) v0).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expects exactly two parts: the first is bound as ArgumentName with no check on its form,
		/// and the second must be a delimited string. Example: parts (x s) bind x and go on with s.
		/// Parts (x) or (x s t) fail, and x's binding, made only in the local frame, is dropped.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedArgumentParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((object) exp == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(PatternSymbols.ArgumentName, exp.car));
				
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (! ((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				return this.MatchDelimitedString(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimitedString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp v0 = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.StringFunctor);
			
			
			if (v0 != null)
			{
				return this.MatchDelimitedStringArguments(((Compound) v0).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimitedStringArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				return this.MatchAndBindDelimitedString(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the string's characters first, then passes each resulting frame, with the
		/// original string expression, to callback 56.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndBindDelimitedString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable s = null;
			
			s = this.MatchDelimitedStringAtom(exp, cframe, env, globals);
			
			return s.flatmap(new GenericInternalFunction(this, 56, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Binds DelimitedString to the whole string expression rather than its character list;
		/// this step always succeeds.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDelimitedString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(PatternSymbols.DelimitedString, exp));
			return cframe;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimitedStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.MatchDelimitedChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The search starts with an empty prefix that begins and ends at the first character.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimitedChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchDelimiterPrefix(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Runs the same search as MatchSeparatorPrefix, but looks for DelimiterChar and records
		/// the part before it under DelimiterPrefixSegment; further results are left to the promise
		/// numbered 55.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimiterPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame original = cframe;
			
			Flowable s = null;
			
			SegmentAtom seg0 = (new SegmentAtom(iseg, exp));
			
			cframe = cframe.addBinding(new Binding(PatternSymbols.DelimiterPrefixSegment, seg0));
			
			while (exp != Compound.nil)
			{
				if ((object)(s = this.MatchDelimiterStart(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return s.interleave(new GenericPromise(this, 55, new object[]{exp, iseg, original, env, globals}));
				}
				
				exp = exp.cdr;
				
				seg0.setEnd(exp);
			}
			
			// Reached only with exp at nil, where MatchDelimiterStart yields the empty stream.
			return this.MatchDelimiterStart(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The current character must be the delimiter; it is skipped and belongs to neither
		/// segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimiterStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((object) exp == (object) Compound.nil || !exp.car.equalp(SyntaxConstants.DelimiterChar)))
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return this.MatchDelimiterRun(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds DelimiterRunSegment from just after the delimiter and extends it over each
		/// character that MatchDelimiterRunChar accepts. When a character is refused or the input
		/// runs out, the remaining list and the frame holding the run binding go to
		/// MatchNilCompound.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimiterRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable s = null;
			
			Frame original = cframe;
			
			SegmentAtom seg0 = (new SegmentAtom(iseg, exp));
			
			cframe = cframe.addBinding(new Binding(PatternSymbols.DelimiterRunSegment, seg0));
			
			while (exp != Compound.nil)
			{
				if ((object)(s = this.MatchDelimiterRunChar(exp.car, original, env, globals)) != KStream.theEmptyStream)
				{
					exp = (Compound) exp.cdr;
					
					if (s.isSingletonStream())
					{
						original = (Frame) s.getHead();
					}
					else
					{
						// Several results for one character are handed to callback 54 with the
						// remaining characters instead of continuing inline.
						return s.flatmap(new GenericInternalFunction(this, 54, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return this.MatchNilCompound(exp, cframe, env, globals);
				}
				
				seg0.setEnd(exp);
			}
			
			return this.MatchNilCompound(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with the given frame only when MatchConstantSexp fails for the character, the
		/// opposite of that match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimiterRunChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object) this.MatchConstantSexp(exp, cframe, env, globals) == (object) KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
	}
}

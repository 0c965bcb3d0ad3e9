/*
 * Matches the arguments of a call against four fixed patterns, chosen by closureid, and runs a
 * matching body for each success. Each pattern first requires exactly one argument; three then
 * walk that argument's characters, as a list, through small matcher methods that return either
 * KStream.theEmptyStream for failure or a Frame of bindings for success. When a step can yield
 * several frames, the rest of the match is put off in a GenericInternalFunction or GenericPromise
 * carrying a numeric label and its state array; call later routes that label back to the right
 * method. The bodies read the bound segments from the environment and combine the outputs of
 * ProcessDirectiveCondition, Trim and related functions.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures23
{
	
	/// <summary>
	/// A closure whose apply runs one of four pattern/body pairs chosen by closureid. call resumes
	/// matches and bodies that were put off lazily.
	/// </summary>
	[System.Serializable]
	public class PatternClosure3 : ClosureAtom
	{
		/// <summary>
		/// Entry match for closure 3. Starts from an empty frame and succeeds only when the
		/// argument list has exactly one element.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// True only when exp is non-nil and its cdr is nil, so zero or two or more arguments
			// fail.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchFirstElementInterleaved(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Yields the frames where the element equals OneString, followed lazily by those where it
		/// equals MinusOneString. At most one of the two can succeed for a given element, since
		/// both compare it with equalp.
		/// </summary>
		public Flowable MatchFirstElementInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable fr = null;
			fr = MatchKeywordAlternate(exp, cframe, env, globals);
			
			// The MinusOneString test is wrapped in promise label 11 with the original frame, so
			// it runs only when the stream is read past the first branch.
			return fr.interleave(new GenericPromise(this, 11, new object[] { exp, startFrame, env, globals} ));
		}
		public Flowable MatchKeywordFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(@VbTokens.MinusOneString))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchKeywordAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(@VbTokens.OneString))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Body of closure 3. It returns the constant LowerTrueString whatever the bindings are.
		/// </summary>
		public Flowable EmptyMatch(Environment env, Globals globals)
		{
			
			return @VbTokens.LowerTrueString;
		}
		/// <summary>
		/// Entry match for closure 2. The single argument must be a StringAtom whose characters are
		/// all PropDigit, with at least one of them.
		/// </summary>
		public Flowable MatchFirstElementAlternate(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchStringElement(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStringElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharSequence(((StringAtom) (exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first character is tested here, apart from the loop, so an empty string fails. Each
		/// frame that passes resumes as label 9 on the remaining characters.
		/// </summary>
		public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchTypeTestAlternate(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, exp, env, globals} ));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests each remaining character with MatchTypeTest, carrying the frame forward while each
		/// test yields one frame. The first failing character ends the match through
		/// MatchEndOfList; since exp is then non-nil, the result is empty. If every character
		/// passes, the loop exits with exp nil and the frame is returned.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ispresult = null;
			Frame currentFrame = cframe;
			while (!(exp == Compound.nil))
			{
				if ((ispresult = MatchTypeTest(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (ispresult.isSingletonStream())
					{
						currentFrame = (Frame) (ispresult.getHead());
					}
					else
					{
						Flowable alternatives = ispresult;
						
						// A test that yields several frames hands the rest of the list, already
						// advanced past this character, to label 8, which re-enters this loop once
						// per frame.
						return alternatives.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals} ));
					}
				}
				else
				{
					return MatchEndOfList(exp, cframe, env, globals);
				}
			}
			return MatchEndOfList(exp, cframe, env, globals);
		}
		public Flowable MatchTypeTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(@KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchTypeTestAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(@KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only when the whole character list has been used, so a match cannot leave
		/// trailing characters.
		/// </summary>
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EmptyMatchAlternate(Environment env, Globals globals)
		{
			
			return @VbTokens.LowerTrueString;
		}
		/// <summary>
		/// Entry match for closure 1. The single argument must be a StringAtom of the form
		/// OpenParenChar, any characters other than CloseParenChar, then CloseParenChar as the last
		/// character.
		/// </summary>
		public Flowable MatchFirstSkippingKeyword(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchStringSkippingKeyword(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStringSkippingKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchAfterKeyword(((StringAtom) (exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAfterKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first character must be OpenParenChar. It is dropped, and the segment match
			// starts on what follows.
			if (!(exp == Compound.nil || !exp.car.equalp(@VbTokens.OpenParenChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Cond to a SegmentAtom that starts at iseg and grows as characters are accepted.
		/// Example: for the characters after the opening one, [a, b, CloseParenChar], a and b pass
		/// MatchNotEmpty. The end moves to [CloseParenChar], which fails MatchNotEmpty, and
		/// MatchEndCheck accepts it, so Cond spans a and b.
		/// </summary>
		public Flowable MatchSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ispresult = null;
			Frame currentFrame = cframe;
			SegmentAtom concresult = new SegmentAtom(iseg, exp);
			
			// The binding goes into cframe, not currentFrame. That is why the frame returned at
			// the end carries Cond.
			cframe = cframe.addBinding(new Binding(@KeywordSymbols.Cond, concresult));
			while (!(exp == Compound.nil))
			{
				if ((ispresult = MatchNotEmpty(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (ispresult.isSingletonStream())
					{
						currentFrame = (Frame) (ispresult.getHead());
					}
					else
					{
						Flowable alternatives = ispresult;
						
						return alternatives.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals} ));
					}
				}
				else
				{
					// The first CloseParenChar stops the scan; it must also be the last character.
					// A string with no CloseParenChar runs the loop to nil, and MatchEndCheck
					// rejects that.
					return MatchEndCheck(exp, cframe, env, globals);
				}
				// Runs only after a character is accepted, moving the segment's end past it.
				concresult.setEnd(exp);
			}
			return MatchEndCheck(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts MatchLiteralNegated: the match succeeds for any character that is not
		/// CloseParenChar.
		/// </summary>
		public Flowable MatchNotEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(MatchLiteralNegated(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only when exactly one character remains and it equals CloseParenChar.
		/// </summary>
		public Flowable MatchEndCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(@VbTokens.CloseParenChar)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchLiteralNegated(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(@VbTokens.CloseParenChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Body of closure 1. It builds a string from the Cond segment with the StringAtom function
		/// and passes it as the one argument to ProcessDirectiveCondition.
		/// </summary>
		public Flowable ExpandCrossProduct(Environment env, Globals globals)
		{
			return env.lookupVariable(@KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(@KeywordSymbols.StringAtom).apply(env.lookupVariable(@KeywordSymbols.Cond).crossAppend(@Compound.nil), null, globals).crossCons(@Compound.nil), null, globals);
		}
		/// <summary>
		/// Entry match for closure 0. It splits the single string argument at each LessThanChar
		/// directly followed by GreaterThanChar. S1Atom is bound to the characters before the pair
		/// and S2Atom to those after it.
		/// </summary>
		public Flowable MatchHeadPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchStringHead(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStringHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchSegmentStart(((StringAtom) (exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentWithBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans for the pair and extends the S1Atom segment by one character per miss. Example:
		/// [x, LessThanChar, GreaterThanChar, y] misses at x, so S1Atom becomes [x]. It then
		/// matches at the next position, where S2Atom becomes [y]. The later search resumes at
		/// [GreaterThanChar, y] with a fresh segment.
		/// </summary>
		public Flowable MatchSegmentWithBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable ispresult = null;
			SegmentAtom concresult = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(@KeywordSymbols.S1Atom, concresult));
			while (!(exp == Compound.nil))
			{
				if ((ispresult = MatchTwoKeywords(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					// On a hit, this frame is yielded first; promise label 4 then resumes the scan
					// one character on. The scan restarts from startFrame with a new SegmentAtom,
					// so the yielded frame's S1Atom segment is not extended further.
					return ispresult.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, startFrame, env, globals} ));
				}
				else
				{
					exp = exp.cdr;
					concresult.setEnd(exp);
				}
			}
			// Here exp is nil, so this always yields the empty stream; a string without the pair
			// does not match.
			return MatchTwoKeywords(exp, cframe, env, globals);
		}
		public Flowable MatchTwoKeywords(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(@VbTokens.LessThanChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !exp.car.equalp(@VbTokens.GreaterThanChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2Atom spans from just after GreaterThanChar to the end of the list and may be empty.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(@KeywordSymbols.S2Atom, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Body of closure 0. It asks SwitchableFeatureManager whether
		/// SwFeatureAdvancedPreprocessorDirectives is on. When that answer is FALSE, it joins with
		/// StringAppend the processed S1Atom text, NotEqualsOperator and the processed S2Atom text.
		/// Otherwise it defers to DefineBothFlags.
		/// </summary>
		public Flowable ExecuteWhenTest(Environment env, Globals globals)
		{
			return (MUtils.the_sexecuting(@KeywordSymbols.IsFeatureOn, env.lookupVariable(@KeywordSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(@KeywordSymbols.SwFeatureAdvancedPreprocessorDirectives).crossCons(Compound.nil), null, globals).getHead() == @Globals.FALSE ? env.lookupVariable(@KeywordSymbols.StringAppend).apply(env.lookupVariable(@KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(@KeywordSymbols.StringAtom).apply(env.lookupVariable(@KeywordSymbols.S1Atom).crossAppend(@Compound.nil), null, globals).crossCons(@Compound.nil), null, globals).crossCons(@VbTokens.NotEqualsOperator.crossCons(env.lookupVariable(@KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(@KeywordSymbols.StringAtom).apply(env.lookupVariable(@KeywordSymbols.S2Atom).crossAppend(@Compound.nil), null, globals).crossCons(@Compound.nil), null, globals).crossCons(@Compound.nil))), null, globals) : DefineBothFlags(env, globals));
		}
		/// <summary>
		/// Defines LeftSide and RightSide as the trimmed segment texts. A side that is a string of
		/// digits is kept as it is, while any other side is replaced by its
		/// ProcessDirectiveCondition result. The two sides then go to
		/// GenerateProcessDirectiveCondition with FALSE as the third argument.
		/// </summary>
		public Flowable DefineBothFlags(Environment env, Globals globals)
		{
			env.defineVariable(@KeywordSymbols.LeftSide, env.lookupVariable(@KeywordSymbols.Trim).apply(env.lookupVariable(@KeywordSymbols.StringAtom).apply(env.lookupVariable(@KeywordSymbols.S1Atom).crossAppend(@Compound.nil), null, globals).crossCons(@Compound.nil), null, globals)).forceAllSolutions();
			
			Flowable leftFalse, leftFlag;
			// The flag is the inverse of the digit check: a digit-only LeftSide gives FALSE, which
			// skips the rewrite below.
			if (CheckFirstPattern(env, globals).getHead() != @Globals.FALSE)
			{
				leftFalse = @Globals.FALSE;
				leftFlag = leftFalse;
			}
			else
			{
				leftFlag = @Globals.TRUE;
			}
			(leftFlag.getHead() == @Globals.FALSE ? Globals.TRUE : env.setVariable(@KeywordSymbols.LeftSide, env.lookupVariable(@KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(@KeywordSymbols.LeftSide).crossCons(@Compound.nil), null, globals))).forceAllSolutions();
			// The definition is forced at once, so RightSide is defined before CheckSecondPattern
			// reads it.
			env.defineVariable(@KeywordSymbols.RightSide, env.lookupVariable(@KeywordSymbols.Trim).apply(env.lookupVariable(@KeywordSymbols.StringAtom).apply(env.lookupVariable(@KeywordSymbols.S2Atom).crossAppend(@Compound.nil), null, globals).crossCons(@Compound.nil), null, globals)).forceAllSolutions();
			
			Flowable rightFalse, rightFlag;
			if (CheckSecondPattern(env, globals).getHead() != @Globals.FALSE)
			{
				rightFalse = @Globals.FALSE;
				rightFlag = rightFalse;
			}
			else
			{
				rightFlag = @Globals.TRUE;
			}
			(rightFlag.getHead() == @Globals.FALSE ? Globals.TRUE : env.setVariable(@KeywordSymbols.RightSide, env.lookupVariable(@KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(@KeywordSymbols.RightSide).crossCons(@Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(@KeywordSymbols.GenerateProcessDirectiveCondition).apply(env.lookupVariable(@KeywordSymbols.LeftSide).crossCons(env.lookupVariable(@KeywordSymbols.RightSide).crossCons(@Globals.FALSE.crossCons(@Compound.nil))), null, globals);
		}
		/// <summary>
		/// Returns TRUE when the head of RightSide is a string of one or more PropDigit characters,
		/// and FALSE otherwise, including for non-strings.
		/// </summary>
		public Flowable CheckSecondPattern(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(@KeywordSymbols.RightSide).getHead();
			Flowable ir = null;
			Frame frame = PairFrame.nil;
			if (!((ir = MatchSexpItem(exp, frame, env, globals)) == KStream.theEmptyStream))
			{
				
				return Globals.TRUE;
			}
			else
			{
				ir = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		public Flowable MatchSexpItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchListItems(((StringAtom) (exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same digit-string match as MatchCharSequence: the first character is checked here, and
		/// label 3 continues with the rest in MatchCompoundLoop.
		/// </summary>
		public Flowable MatchListItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchTypeCheckAlternate(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, exp, env, globals} ));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCompoundLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ispresult = null;
			Frame currentFrame = cframe;
			while (!(exp == Compound.nil))
			{
				if ((ispresult = MatchTypeCheck(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (ispresult.isSingletonStream())
					{
						currentFrame = (Frame) (ispresult.getHead());
					}
					else
					{
						Flowable alternatives = ispresult;
						
						return alternatives.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals} ));
					}
				}
				else
				{
					return MatchNilEnd(exp, cframe, env, globals);
				}
			}
			return MatchNilEnd(exp, cframe, env, globals);
		}
		public Flowable MatchTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(@KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchTypeCheckAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(@KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchNilEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Digit-string test of LeftSide, built like CheckSecondPattern; it continues through
		/// labels 1 and 0.
		/// </summary>
		public Flowable CheckFirstPattern(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(@KeywordSymbols.LeftSide).getHead();
			Flowable ir = null;
			Frame frame = PairFrame.nil;
			if (!((ir = MatchSexpString(exp, frame, env, globals)) == KStream.theEmptyStream))
			{
				
				return Globals.TRUE;
			}
			else
			{
				ir = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		public Flowable MatchSexpString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchListHeads(((StringAtom) (exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchListHeads(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable matched = MatchTypeAliasAlternate(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, exp, env, globals} ));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCompoundLoopAlternate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ispresult = null;
			Frame currentFrame = cframe;
			while (!(exp == Compound.nil))
			{
				if ((ispresult = MatchTypeAlias(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (ispresult.isSingletonStream())
					{
						currentFrame = (Frame) (ispresult.getHead());
					}
					else
					{
						Flowable alternatives = ispresult;
						
						return alternatives.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals} ));
					}
				}
				else
				{
					return MatchNilAlternate(exp, cframe, env, globals);
				}
			}
			return MatchNilAlternate(exp, cframe, env, globals);
		}
		public Flowable MatchTypeAlias(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(@KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchTypeAliasAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(@KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchNilAlternate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Selects which of the four pattern/body pairs apply runs. It is set only by the
		/// constructor.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; bodies receive globals from apply or from call's
		/// state.
		/// </summary>
		public PatternClosure3(int cid, Environment env, Globals globals) : base(env)
		{
            
			closureid = cid;
		}
		/// <summary>
		/// Resumes deferred work by label. Labels 12, 10, 7 and 5 run a body for one matched frame.
		/// Labels 11 and 4 continue a promise from its saved state. The rest continue a character
		/// loop, with arg as the frame that passed so far.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable reslt = null;
			switch (label)
			{
				
				case 12: 
					{
						// The adjoined environment passes through the static
						// InternalFunction.addjoinresult before the body receives it.
						InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
						reslt = EmptyMatch(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					}
				
				case 11: 
					{
						reslt = MatchKeywordFrame((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;
					}
				
				case 10: 
					{
						InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
						reslt = EmptyMatchAlternate(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					}
				
				case 9: 
					{
						reslt = MatchSegmentLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;
					}
				
				case 8: 
					{
						reslt = MatchSegmentLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;
					}
				
				case 7: 
					{
						InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
						reslt = ExpandCrossProduct(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					}
				
				case 6: 
					{
						reslt = MatchSegmentBinding((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;
					}
				
				case 5: 
					{
						InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
						reslt = ExecuteWhenTest(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					}
				
				case 4: 
					{
						// Resumes the pair search one character past the last hit. The segment
						// still starts at state[1], the string's first character.
						reslt = MatchSegmentWithBinding(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					}
				
				case 3: 
					{
						reslt = MatchCompoundLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;
					}
				
				case 2: 
					{
						reslt = MatchCompoundLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;
					}
				
				case 1: 
					{
						reslt = MatchCompoundLoopAlternate((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;
					}
				
				case 0: 
					{
						reslt = MatchCompoundLoopAlternate((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;
					}
			}
			
			return reslt;
			
		}
		/// <summary>
		/// Matches args with the pattern for closureid. If the match fails, returns the empty
		/// stream when exp is CallXOperator, returns exp itself when it is a SymbolAtom, and throws
		/// otherwise.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable reslt = null;
			Flowable arglist = null;
			switch (closureid)
			{
				
				case 3: 
					{
						arglist = MatchFirstElement(args, env, globals);
						if (!(arglist == KStream.theEmptyStream))
						{
							// Without CallXOperator, only the first matching frame is used and the
							// body runs at once. With it, the body runs lazily once per frame
							// through the labels shown.
							if (!(exp == @KeywordSymbols.CallXOperator))
							{
								reslt = EmptyMatch(env.adjoin((Frame) (arglist.getHead())), globals);
							}
							else
							{
								reslt = arglist.flatmap(new GenericInternalFunction(this, 12, new object[] { globals} ));
							}
						}
						
						break;
					}
				
				case 2: 
					{
						arglist = MatchFirstElementAlternate(args, env, globals);
						if (!(arglist == KStream.theEmptyStream))
						{
							if (!(exp == @KeywordSymbols.CallXOperator))
							{
								reslt = EmptyMatchAlternate(env.adjoin((Frame) (arglist.getHead())), globals);
							}
							else
							{
								reslt = arglist.flatmap(new GenericInternalFunction(this, 10, new object[] { globals} ));
							}
						}
						
						break;
					}
				
				case 1: 
					{
						arglist = MatchFirstSkippingKeyword(args, env, globals);
						if (!(arglist == KStream.theEmptyStream))
						{
							if (!(exp == @KeywordSymbols.CallXOperator))
							{
								reslt = ExpandCrossProduct(env.adjoin((Frame) (arglist.getHead())), globals);
							}
							else
							{
								reslt = arglist.flatmap(new GenericInternalFunction(this, 7, new object[] { globals} ));
							}
						}
						
						break;
					}
				
				case 0: 
					{
						arglist = MatchHeadPair(args, env, globals);
						if (!(arglist == KStream.theEmptyStream))
						{
							if (!(exp == @KeywordSymbols.CallXOperator))
							{
								reslt = ExecuteWhenTest(env.adjoin((Frame) (arglist.getHead())), globals);
							}
							else
							{
								reslt = arglist.flatmap(new GenericInternalFunction(this, 5, new object[] { globals} ));
							}
						}
						
						break;
					}
			}
			
			if (arglist == KStream.theEmptyStream)
			{
				if (exp == @KeywordSymbols.CallXOperator)
				{
					reslt = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					reslt = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
				
			}
			return reslt;
		}
		/// <summary>
		/// Returns a new closure with the same closureid bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure3(closureid, env, null);
		}
	}
}

/*
 * Matches a SeqMarker form against a sequence pattern and returns a lazy stream of binding frames,
 * one frame for each way the match succeeds. smatch starts EvaluateForm with an empty frame.
 * EvaluateSegments then tries each split of the argument list and binds the skipped prefix to S1.
 * After the prefix, the list needs one element that EvaluateOperand accepts, then a run of
 * elements that EvaluateItem accepts, then a tail of BlankLineMarker forms, which is bound to
 * BlankLines. EvaluateOperand and EvaluateItem each interleave five parallel alternatives: four
 * CommentOpenMarker forms whose single string argument starts with a fixed run of cached
 * characters, and one BlankLineMarker form with exactly one argument. Work that is deferred or
 * branches is packed into GenericPromise or GenericInternalFunction objects, each carrying a label
 * and a state array, and call sends each label back to the method that resumes it.
 */
using System;

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	/// <summary>
	/// A pattern property whose matching is spread over many small methods that pass the same four
	/// trailing arguments down the chain. Each method returns either a Flowable of frames or
	/// KStream.theEmptyStream for no match, and callers test for failure by reference comparison
	/// with that empty stream.
	/// </summary>
	[Serializable()]
	public class SequenceEvaluator:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Entry point for matching an expression. The search always begins from the empty frame,
		/// so the only bindings in any result frame are the ones this class adds (S1 and
		/// BlankLines).
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			// PairFrame.nil is the starting frame with no bindings; addBinding calls further down
			// return new frames built on it.
			Frame cframe = PairFrame.nil;
			result = this.EvaluateForm(exp,cframe,env,globals); return result;}
		/// <summary>
		/// Accepts exp only if it is a functor form headed by SymbolRegistry.SeqMarker, and then
		/// matches its argument list (the cdr) as the sequence. Anything else yields no frames.
		/// </summary>
		public Flowable EvaluateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			// wfeFunctorCheckExpression returns null when exp is not the expected functor form;
			// otherwise its result replaces exp, so the cast to Compound below works only on a
			// non-null result.
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.SeqMarker))==null))
			{
				result = this.EvaluateBody((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				// A head mismatch is an ordinary failure reported as the empty stream, not an
				// exception.
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Starts the split search with the segment start (iseg) and the current position both at
		/// the head of the argument list, so S1 starts out empty.
		/// </summary>
		public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.EvaluateSegments(exp, exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Searches for the first position where the rest of the list matches, binding everything
		/// before that position to S1. For arguments (a b c): S1 first covers nothing and (a b c)
		/// is tried; on failure exp moves to (b c), S1 covers a, and (b c) is tried. The first
		/// success returns its frames interleaved with a promise that restarts the search one
		/// position later, so later splits are produced only when the stream is read that far.
		/// </summary>
		public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			// The frame before S1 is added is saved so the resumed search (label 19) binds a fresh
			// S1 on a clean frame rather than stacking a second S1 binding.
			Frame ocframe = cframe;
			Flowable fl = null;
			// SegmentAtom records iseg as its start and exp as its end; with both equal at entry
			// it describes an empty prefix.
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			// The same sa object is bound here and later has its end moved by setEnd, so the
			// binding follows the loop's position without building a new frame on each step.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, sa));
			while (!(exp == Compound.nil))
			{
				// FlatMapElements decides whether a match can start at the current position; the
				// reference test against theEmptyStream is how failure is detected.
				bool TempComparison20 = (fl = this.FlatMapElements(exp, cframe, env, globals)) == KStream.theEmptyStream;
				if (TempComparison20)
				{
					// No match here: advance one element and stretch the S1 segment so it now ends
					// at the new position, making the failed element part of the prefix.
					exp = (((Compound) exp)).cdr;
					sa.setEnd((Sexp) exp);
				}
				else
				{
					// On success the loop stops mutating sa, which fixes S1 for these frames.
					// Promise 19 carries exp, iseg and the original frame; call resumes at
					// exp.cdr, which yields later splits alternately with the current frames.
					return fl.interleave(new GenericPromise(this, 19, new object[] {exp, iseg, ocframe, env, globals}));
				}
			}
			// The loop ends only when exp is nil, and FlatMapElements on nil gives the empty
			// stream, so a split with an empty remainder never succeeds and an empty argument list
			// gives no frames.
			result = this.FlatMapElements(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Matches the remainder of the list in two steps. The first element must satisfy
		/// EvaluateOperand, and every frame it yields is passed on with the rest of the list to
		/// ChainFrames. A nil list fails at once.
		/// </summary>
		public Flowable FlatMapElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!(exp == Compound.nil))
			{
				// flatmap applies function 18 to every frame from EvaluateOperand; call then runs
				// ChainFrames on exp.cdr with exp as its iseg and that frame as cframe.
				result = this.EvaluateOperand(((Compound) exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] {(((Compound) exp).cdr), exp, env, globals}));
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Greedily consumes leading elements accepted by EvaluateItem without backtracking to
		/// shorter runs. It then hands whatever is left to ProcessCompound, which needs every
		/// remaining element to be a one-argument BlankLineMarker form. iseg is only passed along
		/// to the continuation and is not read here.
		/// </summary>
		public Flowable ChainFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable rFrame = default(Flowable);
			Frame res = cframe;
			while (!(exp == Compound.nil))
			{
				// res is the frame produced by the previous element, so each element is tested in
				// the frame left by the one before it.
				bool TempComparison21 = (rFrame = this.EvaluateItem(((Compound) exp).car, res, env, globals)) != KStream.theEmptyStream;
				if (TempComparison21)
				{
					exp = (((Compound) exp)).cdr;
					// A single frame is followed inside this loop. This keeps the common case
					// iterative and avoids one continuation per element.
					if (rFrame.isSingletonStream())
					{
						res = (Frame) rFrame.getHead();
					}
					else
					{
						// When an element yields several frames, the rest of the chain is
						// continued separately for each of them through function 17. By then exp
						// has already advanced, so each branch starts at the next element.
						return rFrame.flatmap(new GenericInternalFunction(this, 17, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					// The tail is handed on with the frame ChainFrames was called with, not res.
					return this.ProcessCompound(exp, cframe, env, globals);
				}
			}
			// All elements were consumed, so ProcessCompound gets nil and succeeds at once with
			// BlankLines bound to an empty segment.
			result = this.ProcessCompound(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// The per-element test used by ChainFrames; it delegates to InterleaveElement, which tries
		/// the five element alternatives.
		/// </summary>
		public Flowable EvaluateItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.InterleaveElement(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// The test for the first element after the S1 prefix; it delegates to
		/// EvaluateFunctorMatch, which tries the same five kinds of alternative as EvaluateItem
		/// through a parallel set of methods.
		/// </summary>
		public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.EvaluateFunctorMatch(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Starts the BlankLines segment at the current position, passing the same list as both
		/// start and position.
		/// </summary>
		public Flowable ProcessCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.ProcessSegmentBinding(exp, exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Binds BlankLines to the segment from iseg to the end of the list, and succeeds only if
		/// every element from exp onward passes ResolveElement. For a tail (x y) of two blank-line
		/// forms, sa moves its end to (y) and then to nil, and FinishFrame returns the frame with
		/// BlankLines covering x and y. If y fails, FinishFrame gets (y) and returns nothing.
		/// </summary>
		public Flowable ProcessSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable rFrame = default(Flowable);
			Frame res = cframe;
			// Like S1, the segment starts empty and grows through setEnd as elements are accepted.
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			// cframe is replaced by the frame carrying the binding, while res keeps the frame from
			// before the binding; ResolveElement is called with res.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.BlankLines, sa));
			while (!(exp == Compound.nil))
			{
				// ResolveElement gives back the frame it received, so on success res stays the
				// frame from before the binding.
				bool TempComparison22 = (rFrame = this.ResolveElement(((Compound) exp).car, res, env, globals)) != KStream.theEmptyStream;
				if (TempComparison22)
				{
					exp = (((Compound) exp)).cdr;
					if (rFrame.isSingletonStream())
					{
						res = (Frame) rFrame.getHead();
					}
					else
					{
						// For several frames, function 16 restarts ProcessSegmentBinding on the
						// remaining list with the same iseg for each frame, and every branch
						// builds its own SegmentAtom and binding.
						return rFrame.flatmap(new GenericInternalFunction(this, 16, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					// Any element that is not a one-argument BlankLineMarker form ends the match;
					// FinishFrame then sees a non-nil list and returns the empty stream.
					return this.FinishFrame(exp, cframe, env, globals);
				}
				// Reached only after an element was accepted as a single frame; it moves the
				// segment end to the element after it.
				sa.setEnd((Sexp) exp);
			}
			// The list is exhausted, so FinishFrame returns the frame that holds the BlankLines
			// binding.
			result = this.FinishFrame(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// The per-element test for the BlankLines tail.
		/// </summary>
		public Flowable ResolveElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.MatchFunctorBody(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Closes a segment loop: success means the whole list was consumed, and the result is then
		/// cframe itself as a one-frame result.
		/// </summary>
		public Flowable FinishFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (exp == Compound.nil)
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Accepts a BlankLineMarker functor form and checks its arguments; it adds no bindings.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.BlankLineMarker))==null))
			{
				result = this.CheckSingleElement((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// The negated conditional is true only for a list with exactly one element. For nil it
		/// fails, for (x) it succeeds, and for (x y) it fails because cdr is not nil. The argument
		/// itself is never examined.
		/// </summary>
		public Flowable CheckSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp == Compound.nil)?true:!(((((Compound) exp)).cdr == Compound.nil))))
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Tries the five element alternatives and merges their results with interleave. First
		/// comes the ten-character CommentOpenMarker prefix, then through promise labels 15, 14, 13
		/// and 12 the two five-character variants, the thirteen-character prefix and the
		/// one-argument BlankLineMarker form. None of them binds anything, so each alternative that
		/// matches contributes one copy of the frame.
		/// </summary>
		public Flowable InterleaveElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			// The frame is saved before the first alternative runs so the promise gets the same
			// frame that the first alternative was given.
			Frame ocframe = cframe;
			Flowable ffo = null;
			ffo = this.MatchFunctorHead(exp, cframe, env, globals);
			// interleave takes results alternately from the first alternative and the promise, so
			// a later alternative's frames are not kept waiting behind a long earlier stream.
			result = ffo.interleave(new GenericPromise(this, 15, new object[] {exp, ocframe, env, globals}));
			return result;
		}
		/// <summary>
		/// Fifth element alternative, reached through promise 12: a BlankLineMarker form with
		/// exactly one argument.
		/// </summary>
		public Flowable ProcessItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.MatchFunctorPair(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Third element alternative, reached through promise 14: a CommentOpenMarker form whose
		/// string starts with the thirteen-character run.
		/// </summary>
		public Flowable ProcessTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.MatchPairFunctor(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Second element alternative, reached through promise 15: the five-character run whose
		/// third atom is z116873.
		/// </summary>
		public Flowable ProcessExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.MatchFunctorTokens(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// First of the promise-driven element alternatives (label 15): the five-character run
		/// whose third atom is z116863.
		/// </summary>
		public Flowable ProcessValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.MatchFunctorKeyword(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Same test as MatchFunctorBody, kept as a separate method for the element chain.
		/// </summary>
		public Flowable MatchFunctorPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.BlankLineMarker))==null))
			{
				result = this.CheckSinglePair((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Same single-argument test as CheckSingleElement: (x) succeeds; nil or two or more
		/// arguments fail.
		/// </summary>
		public Flowable CheckSinglePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp == Compound.nil)?true:!(((((Compound) exp)).cdr == Compound.nil))))
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Accepts a CommentOpenMarker form and passes on its argument list for the
		/// thirteen-character prefix test.
		/// </summary>
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.CommentOpenMarker))==null))
			{
				result = this.CheckPairTail((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Requires exactly one argument and hands that argument to the string test; a form with
		/// none or several arguments fails here.
		/// </summary>
		public Flowable CheckPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp == Compound.nil)?true:!(((((Compound) exp)).cdr == Compound.nil))))
			{
				result = this.EvaluateStringHead(((Compound) exp).car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Only a StringAtom argument can match; its characters are turned into a list with
		/// toCharList so they can be compared one atom at a time.
		/// </summary>
		public Flowable EvaluateStringHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if ((exp is StringAtom))
			{
				result = this.MatchPrefixTokens(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Checks that the character list starts with a fixed run of thirteen cached character
		/// atoms, compared in order by equalp. The first mismatch, or running out of characters
		/// early, fails the match. Whatever follows the run goes to EvaluateTokens.
		/// </summary>
		public Flowable MatchPrefixTokens(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			// Each step has the same shape: fail if the list is exhausted or the head differs,
			// otherwise drop the head and go on to the next expected atom.
			bool TempComparison23 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16852)));
			if (!TempComparison23)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison24 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116891)));
			if (!TempComparison24)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison25 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16890)));
			if (!TempComparison25)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison26 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16844)));
			if (!TempComparison26)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison27 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116889)));
			if (!TempComparison27)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison28 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16888)));
			if (!TempComparison28)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison29 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16850)));
			if (!TempComparison29)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison30 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison30)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison31 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116887)));
			if (!TempComparison31)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison32 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16886)));
			if (!TempComparison32)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison33 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116885)));
			if (!TempComparison33)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison34 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16884)));
			if (!TempComparison34)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison35 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116883)));
			if (!TempComparison35)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The remaining characters serve as both the segment start and the current position,
			// as in the other segment loops.
			result = this.EvaluateTokens(exp, exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Walks the characters after the fixed prefix. ReturnFrame passes the frame through
		/// unchanged, so the loop reaches the end of the list and the test works as a prefix check
		/// that accepts any text after the run.
		/// </summary>
		public Flowable EvaluateTokens(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable rFrame = default(Flowable);
			Frame res = cframe;
			while (!(exp == Compound.nil))
			{
				// Any result other than the empty stream counts as acceptance of this character.
				bool TempComparison36 = (rFrame = this.ReturnFrame(((Compound) exp).car, res, env, globals)) != KStream.theEmptyStream;
				if (TempComparison36)
				{
					exp = (((Compound) exp)).cdr;
					if (rFrame.isSingletonStream())
					{
						res = (Frame) rFrame.getHead();
					}
					else
					{
						// Function 11 resumes this loop with each frame if a step ever yields more
						// than one.
						return rFrame.flatmap(new GenericInternalFunction(this, 11, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					// FinishTokens succeeds only on an exhausted list, so stopping early here
					// gives no frames.
					return this.FinishTokens(exp, cframe, env, globals);
				}
			}
			result = this.FinishTokens(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Accepts any character: it ignores exp and returns the frame it was given.
		/// </summary>
		public Flowable ReturnFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = cframe;
			return result;
		}
		/// <summary>
		/// End check for the character walk: nil means every character was consumed.
		/// </summary>
		public Flowable FinishTokens(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (exp == Compound.nil)
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Accepts a CommentOpenMarker form for the five-character run whose third atom is z116873.
		/// </summary>
		public Flowable MatchFunctorTokens(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.CommentOpenMarker))==null))
			{
				result = this.CheckTokenPair((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Exactly one argument is required, as in the other CommentOpenMarker checks.
		/// </summary>
		public Flowable CheckTokenPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp == Compound.nil)?true:!(((((Compound) exp)).cdr == Compound.nil))))
			{
				result = this.EvaluateTokenHead(((Compound) exp).car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// A non-string argument, such as a nested compound, fails here.
		/// </summary>
		public Flowable EvaluateTokenHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if ((exp is StringAtom))
			{
				result = this.MatchKeywordSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Checks a five-atom prefix of the string: z116847, m16862, z116873, m16862, z116847. The
		/// first and last atoms are the same, as are the second and fourth. It differs from
		/// MatchKeywordTokens only in the middle atom.
		/// </summary>
		public Flowable MatchKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			bool TempComparison37 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison37)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison38 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16862)));
			if (!TempComparison38)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison39 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116873)));
			if (!TempComparison39)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison40 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16862)));
			if (!TempComparison40)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison41 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison41)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			result = this.EvaluateKeywordSequence(exp, exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Same prefix-tail walk as EvaluateTokens; the remaining characters are accepted without
		/// inspection.
		/// </summary>
		public Flowable EvaluateKeywordSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable rFrame = default(Flowable);
			Frame res = cframe;
			while (!(exp == Compound.nil))
			{
				bool TempComparison42 = (rFrame = this.ReturnCurrentFrame(((Compound) exp).car, res, env, globals)) != KStream.theEmptyStream;
				if (TempComparison42)
				{
					exp = (((Compound) exp)).cdr;
					if (rFrame.isSingletonStream())
					{
						res = (Frame) rFrame.getHead();
					}
					else
					{
						// Continuation label 10 resumes this walk for each frame when a step
						// branches.
						return rFrame.flatmap(new GenericInternalFunction(this, 10, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return this.FinishKeywordSequence(exp, cframe, env, globals);
				}
			}
			result = this.FinishKeywordSequence(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Pass-through step: returns the frame unchanged whatever the character is.
		/// </summary>
		public Flowable ReturnCurrentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = cframe;
			return result;
		}
		/// <summary>
		/// Succeeds only when the character list has been fully consumed.
		/// </summary>
		public Flowable FinishKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (exp == Compound.nil)
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Accepts a CommentOpenMarker form for the five-character run whose third atom is z116863.
		/// </summary>
		public Flowable MatchFunctorKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.CommentOpenMarker))==null))
			{
				result = this.CheckKeywordPair((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Exactly one argument; the call with no argument or with two arguments fails.
		/// </summary>
		public Flowable CheckKeywordPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp == Compound.nil)?true:!(((((Compound) exp)).cdr == Compound.nil))))
			{
				result = this.EvaluateKeywordHead(((Compound) exp).car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// The argument must be a StringAtom before its characters are compared.
		/// </summary>
		public Flowable EvaluateKeywordHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if ((exp is StringAtom))
			{
				result = this.MatchKeywordTokens(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Five-atom prefix z116847, m16862, z116863, m16862, z116847; only the third atom differs
		/// from MatchKeywordSequence.
		/// </summary>
		public Flowable MatchKeywordTokens(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			bool TempComparison43 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison43)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison44 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16862)));
			if (!TempComparison44)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison45 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116863)));
			if (!TempComparison45)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison46 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16862)));
			if (!TempComparison46)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison47 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison47)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			result = this.EvaluateKeywordTokens(exp, exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Accepts the rest of the characters one by one and ends in FinishKeywordTokens.
		/// </summary>
		public Flowable EvaluateKeywordTokens(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable rFrame = default(Flowable);
			Frame res = cframe;
			while (!(exp == Compound.nil))
			{
				bool TempComparison48 = (rFrame = this.ReturnFrameAt(((Compound) exp).car, res, env, globals)) != KStream.theEmptyStream;
				if (TempComparison48)
				{
					exp = (((Compound) exp)).cdr;
					if (rFrame.isSingletonStream())
					{
						res = (Frame) rFrame.getHead();
					}
					else
					{
						// Continuation label 9 resumes this walk per frame.
						return rFrame.flatmap(new GenericInternalFunction(this, 9, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return this.FinishKeywordTokens(exp, cframe, env, globals);
				}
			}
			result = this.FinishKeywordTokens(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Pass-through step for each remaining character.
		/// </summary>
		public Flowable ReturnFrameAt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = cframe;
			return result;
		}
		/// <summary>
		/// A nil list means success and returns cframe; any leftover characters mean failure.
		/// </summary>
		public Flowable FinishKeywordTokens(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (exp == Compound.nil)
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// First element alternative: a CommentOpenMarker form whose string starts with the
		/// ten-character run.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.CommentOpenMarker))==null))
			{
				result = this.CheckHeadPair((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Requires exactly one argument before the string test.
		/// </summary>
		public Flowable CheckHeadPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp == Compound.nil)?true:!(((((Compound) exp)).cdr == Compound.nil))))
			{
				result = this.EvaluateHead(((Compound) exp).car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Only a StringAtom argument reaches the character comparison.
		/// </summary>
		public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if ((exp is StringAtom))
			{
				result = this.MatchHeadTokens(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Checks a ten-atom prefix: m16852, z116851, m16850, z116849, m16848, z116847, m16846,
		/// z116845, m16844, z116843. It shares its first atom, m16852, with the thirteen-atom run
		/// but differs at the second.
		/// </summary>
		public Flowable MatchHeadTokens(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			bool TempComparison49 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16852)));
			if (!TempComparison49)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison50 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116851)));
			if (!TempComparison50)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison51 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16850)));
			if (!TempComparison51)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison52 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116849)));
			if (!TempComparison52)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison53 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16848)));
			if (!TempComparison53)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison54 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison54)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison55 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16846)));
			if (!TempComparison55)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison56 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116845)));
			if (!TempComparison56)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison57 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16844)));
			if (!TempComparison57)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison58 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116843)));
			if (!TempComparison58)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			result = this.EvaluateHeadTokens(exp, exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Walks the characters after the ten-atom prefix; every one is accepted, so the walk ends
		/// with FinishHeadTokens on nil.
		/// </summary>
		public Flowable EvaluateHeadTokens(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable rFrame = default(Flowable);
			Frame res = cframe;
			while (!(exp == Compound.nil))
			{
				bool TempComparison59 = (rFrame = this.ReturnHeadFrame(((Compound) exp).car, res, env, globals)) != KStream.theEmptyStream;
				if (TempComparison59)
				{
					exp = (((Compound) exp)).cdr;
					if (rFrame.isSingletonStream())
					{
						res = (Frame) rFrame.getHead();
					}
					else
					{
						// Continuation label 8 resumes this walk per frame.
						return rFrame.flatmap(new GenericInternalFunction(this, 8, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return this.FinishHeadTokens(exp, cframe, env, globals);
				}
			}
			result = this.FinishHeadTokens(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Pass-through step returning the frame unchanged.
		/// </summary>
		public Flowable ReturnHeadFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = cframe;
			return result;
		}
		/// <summary>
		/// End-of-list check for the head-prefix walk.
		/// </summary>
		public Flowable FinishHeadTokens(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (exp == Compound.nil)
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Operand counterpart of InterleaveElement, with promise labels 7, 6, 5 and 4 in place of
		/// 15 to 12. It tests the same five alternatives in the same order through its own copies
		/// of the matching methods, so a change to what an element may look like has to be made in
		/// both chains.
		/// </summary>
		public Flowable EvaluateFunctorMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			Frame ocframe = cframe;
			Flowable ffo = null;
			ffo = this.MatchSegmentHead(exp, cframe, env, globals);
			// Promise 7 holds the expression and original frame so the later alternatives run on
			// the same inputs.
			result = ffo.interleave(new GenericPromise(this, 7, new object[] {exp, ocframe, env, globals}));
			return result;
		}
		/// <summary>
		/// Fifth operand alternative (label 4): a one-argument BlankLineMarker form.
		/// </summary>
		public Flowable ProcessMatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.MatchFunctorSegment(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Fourth operand alternative (label 5): the thirteen-character CommentOpenMarker prefix.
		/// </summary>
		public Flowable ProcessMatchTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.MatchFunctorPairSegment(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Third operand alternative (label 6): the five-character run with z116873 in the middle.
		/// </summary>
		public Flowable ProcessMatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.MatchSegmentFunctor(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Second operand alternative (label 7): the five-character run with z116863 in the middle.
		/// </summary>
		public Flowable ProcessMatchValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = this.MatchKeywordFunctor(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Same BlankLineMarker form test as MatchFunctorPair, used by the operand chain.
		/// </summary>
		public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.BlankLineMarker))==null))
			{
				result = this.CheckFunctorSegment((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Exactly one argument of any kind passes.
		/// </summary>
		public Flowable CheckFunctorSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp == Compound.nil)?true:!(((((Compound) exp)).cdr == Compound.nil))))
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Operand copy of MatchPairFunctor for the thirteen-character prefix.
		/// </summary>
		public Flowable MatchFunctorPairSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.CommentOpenMarker))==null))
			{
				result = this.CheckPairSegment((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// A CommentOpenMarker form must carry exactly one argument.
		/// </summary>
		public Flowable CheckPairSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp == Compound.nil)?true:!(((((Compound) exp)).cdr == Compound.nil))))
			{
				result = this.EvaluateSegmentHead(((Compound) exp).car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// The single argument must be a StringAtom.
		/// </summary>
		public Flowable EvaluateSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if ((exp is StringAtom))
			{
				result = this.MatchSegmentTokens(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Compares the same thirteen atoms in the same order as MatchPrefixTokens; any text after
		/// them is accepted.
		/// </summary>
		public Flowable MatchSegmentTokens(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			bool TempComparison60 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16852)));
			if (!TempComparison60)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison61 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116891)));
			if (!TempComparison61)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison62 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16890)));
			if (!TempComparison62)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison63 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16844)));
			if (!TempComparison63)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison64 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116889)));
			if (!TempComparison64)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison65 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16888)));
			if (!TempComparison65)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison66 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16850)));
			if (!TempComparison66)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison67 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison67)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison68 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116887)));
			if (!TempComparison68)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison69 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16886)));
			if (!TempComparison69)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison70 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116885)));
			if (!TempComparison70)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison71 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16884)));
			if (!TempComparison71)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison72 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116883)));
			if (!TempComparison72)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			result = this.EvaluateSegmentTokens(exp, exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Accepts the remaining characters after the thirteen-atom run.
		/// </summary>
		public Flowable EvaluateSegmentTokens(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable rFrame = default(Flowable);
			Frame res = cframe;
			while (!(exp == Compound.nil))
			{
				bool TempComparison73 = (rFrame = this.ReturnSegmentFrame(((Compound) exp).car, res, env, globals)) != KStream.theEmptyStream;
				if (TempComparison73)
				{
					exp = (((Compound) exp)).cdr;
					if (rFrame.isSingletonStream())
					{
						res = (Frame) rFrame.getHead();
					}
					else
					{
						// Continuation label 3 resumes this walk per frame.
						return rFrame.flatmap(new GenericInternalFunction(this, 3, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return this.FinishSegmentTokens(exp, cframe, env, globals);
				}
			}
			result = this.FinishSegmentTokens(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Pass-through step for each remaining character.
		/// </summary>
		public Flowable ReturnSegmentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = cframe;
			return result;
		}
		/// <summary>
		/// Success only on a fully consumed list.
		/// </summary>
		public Flowable FinishSegmentTokens(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (exp == Compound.nil)
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Operand copy of MatchFunctorTokens for the z116873 variant.
		/// </summary>
		public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.CommentOpenMarker))==null))
			{
				result = this.CheckSegmentFunctor((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Exactly one argument is required.
		/// </summary>
		public Flowable CheckSegmentFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp == Compound.nil)?true:!(((((Compound) exp)).cdr == Compound.nil))))
			{
				result = this.EvaluateSegmentFunctor(((Compound) exp).car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Non-string arguments fail.
		/// </summary>
		public Flowable EvaluateSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if ((exp is StringAtom))
			{
				result = this.MatchSegmentKeywords(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Same five atoms as MatchKeywordSequence: z116847, m16862, z116873, m16862, z116847.
		/// </summary>
		public Flowable MatchSegmentKeywords(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			bool TempComparison74 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison74)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison75 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16862)));
			if (!TempComparison75)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison76 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116873)));
			if (!TempComparison76)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison77 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16862)));
			if (!TempComparison77)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison78 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison78)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			result = this.EvaluateKeywordSegment(exp, exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Accepts the rest of the characters after the five-atom run.
		/// </summary>
		public Flowable EvaluateKeywordSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable rFrame = default(Flowable);
			Frame res = cframe;
			while (!(exp == Compound.nil))
			{
				bool TempComparison79 = (rFrame = this.ReturnKeywordSegment(((Compound) exp).car, res, env, globals)) != KStream.theEmptyStream;
				if (TempComparison79)
				{
					exp = (((Compound) exp)).cdr;
					if (rFrame.isSingletonStream())
					{
						res = (Frame) rFrame.getHead();
					}
					else
					{
						// Continuation label 2 resumes this walk per frame.
						return rFrame.flatmap(new GenericInternalFunction(this, 2, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return this.FinishKeywordSegment(exp, cframe, env, globals);
				}
			}
			result = this.FinishKeywordSegment(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Pass-through step.
		/// </summary>
		public Flowable ReturnKeywordSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = cframe;
			return result;
		}
		/// <summary>
		/// Success only on an exhausted list.
		/// </summary>
		public Flowable FinishKeywordSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (exp == Compound.nil)
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Operand copy of MatchFunctorKeyword for the z116863 variant.
		/// </summary>
		public Flowable MatchKeywordFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.CommentOpenMarker))==null))
			{
				result = this.CheckKeywordFunctor((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Exactly one argument is required.
		/// </summary>
		public Flowable CheckKeywordFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp == Compound.nil)?true:!(((((Compound) exp)).cdr == Compound.nil))))
			{
				result = this.EvaluateKeywordFunctor(((Compound) exp).car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// The argument must be a StringAtom.
		/// </summary>
		public Flowable EvaluateKeywordFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if ((exp is StringAtom))
			{
				result = this.MatchKeywordSegment(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Same five atoms as MatchKeywordTokens: z116847, m16862, z116863, m16862, z116847.
		/// </summary>
		public Flowable MatchKeywordSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			bool TempComparison80 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison80)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison81 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16862)));
			if (!TempComparison81)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison82 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116863)));
			if (!TempComparison82)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison83 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16862)));
			if (!TempComparison83)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison84 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison84)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			result = this.EvaluateKeywordSegments(exp, exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Accepts the remaining characters after the five-atom run.
		/// </summary>
		public Flowable EvaluateKeywordSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable rFrame = default(Flowable);
			Frame res = cframe;
			while (!(exp == Compound.nil))
			{
				bool TempComparison85 = (rFrame = this.ReturnKeywordFrame(((Compound) exp).car, res, env, globals)) != KStream.theEmptyStream;
				if (TempComparison85)
				{
					exp = (((Compound) exp)).cdr;
					if (rFrame.isSingletonStream())
					{
						res = (Frame) rFrame.getHead();
					}
					else
					{
						// Continuation label 1 resumes this walk per frame.
						return rFrame.flatmap(new GenericInternalFunction(this, 1, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return this.FinishKeywordSegments(exp, cframe, env, globals);
				}
			}
			result = this.FinishKeywordSegments(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Pass-through step.
		/// </summary>
		public Flowable ReturnKeywordFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = cframe;
			return result;
		}
		/// <summary>
		/// Success only on an exhausted list.
		/// </summary>
		public Flowable FinishKeywordSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (exp == Compound.nil)
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// First operand alternative: a CommentOpenMarker form whose string starts with the
		/// ten-character run.
		/// </summary>
		public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolRegistry.CommentOpenMarker))==null))
			{
				result = this.CheckSegmentHead((((Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Exactly one argument is required.
		/// </summary>
		public Flowable CheckSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (!((exp == Compound.nil)?true:!(((((Compound) exp)).cdr == Compound.nil))))
			{
				result = this.EvaluateSegmentHeadItem(((Compound) exp).car, cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Only a StringAtom argument is compared.
		/// </summary>
		public Flowable EvaluateSegmentHeadItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if ((exp is StringAtom))
			{
				result = this.MatchHeadSegment(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Same ten atoms in the same order as MatchHeadTokens.
		/// </summary>
		public Flowable MatchHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			bool TempComparison86 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16852)));
			if (!TempComparison86)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison87 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116851)));
			if (!TempComparison87)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison88 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16850)));
			if (!TempComparison88)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison89 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116849)));
			if (!TempComparison89)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison90 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16848)));
			if (!TempComparison90)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison91 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116847)));
			if (!TempComparison91)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison92 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16846)));
			if (!TempComparison92)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison93 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116845)));
			if (!TempComparison93)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison94 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.m16844)));
			if (!TempComparison94)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			bool TempComparison95 = (exp == Compound.nil || !(((Compound) exp).car.equalp(CompoundCache.z116843)));
			if (!TempComparison95)
			{
				exp = (((Compound) exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			result = this.EvaluateHeadSegments(exp, exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Accepts the remaining characters after the ten-atom run.
		/// </summary>
		public Flowable EvaluateHeadSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable rFrame = default(Flowable);
			Frame res = cframe;
			while (!(exp == Compound.nil))
			{
				bool TempComparison96 = (rFrame = this.ReturnHeadSegment(((Compound) exp).car, res, env, globals)) != KStream.theEmptyStream;
				if (TempComparison96)
				{
					exp = (((Compound) exp)).cdr;
					if (rFrame.isSingletonStream())
					{
						res = (Frame) rFrame.getHead();
					}
					else
					{
						// Continuation label 0 resumes this walk per frame.
						return rFrame.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return this.FinishHeadSegments(exp, cframe, env, globals);
				}
			}
			result = this.FinishHeadSegments(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// Pass-through step.
		/// </summary>
		public Flowable ReturnHeadSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = cframe;
			return result;
		}
		/// <summary>
		/// Success only on an exhausted list.
		/// </summary>
		public Flowable FinishHeadSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			if (exp == Compound.nil)
			{
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		/// <summary>
		/// Resumes a deferred step from its label and state array. Promise labels (19, 15 to 12, 7
		/// to 4) use only state and ignore arg. Function labels (18, 17, 16, 11 to 8, 3 to 0) take
		/// arg as the frame to continue with. Each state array's layout must match the casts below.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Split search resumed one element later: state holds the position, the segment
				// start and the frame without S1.
				case 19: 
				{
					result = this.EvaluateSegments((((Compound) state[0])).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}
				// After the first element matched: state[0] is the rest of the list and state[1]
				// the matched position, and the chain continues in the frame passed as arg.
				case 18: 
				{
					result = this.ChainFrames((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
				// Branch of ChainFrames for one of several frames yielded by an element.
				case 17: 
				{
					result = this.ChainFrames((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
				// Branch of ProcessSegmentBinding; every frame gets its own BlankLines segment
				// starting at the same iseg.
				case 16: 
				{
					result = this.ProcessSegmentBinding((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
				// Runs the second element alternative and queues the third behind it with the same
				// expression and frame.
				case 15: 
				{
					Flowable ffo = this.ProcessValue((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					result = ffo.interleave(new GenericPromise(this, 14, new object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				}
				case 14: 
				{
					Flowable ffo = this.ProcessExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					result = ffo.interleave(new GenericPromise(this, 13, new object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				}
				case 13: 
				{
					Flowable ffo = this.ProcessTerm((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					result = ffo.interleave(new GenericPromise(this, 12, new object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				}
				// Last element alternative, so nothing further is queued.
				case 12: 
				{
					result = this.ProcessItem((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				}
				// Labels 11 to 8 resume the element chain's character walks with the frame passed
				// as arg.
				case 11: 
				{
					result = this.EvaluateTokens((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
				case 10: 
				{
					result = this.EvaluateKeywordSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
				case 9: 
				{
					result = this.EvaluateKeywordTokens((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
				case 8: 
				{
					result = this.EvaluateHeadTokens((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
				// Operand chain: runs the second alternative and queues the next, mirroring labels
				// 15 to 13.
				case 7: 
				{
					Flowable ffo = this.ProcessMatchValue((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					result = ffo.interleave(new GenericPromise(this, 6, new object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				}
				case 6: 
				{
					Flowable ffo = this.ProcessMatchExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					result = ffo.interleave(new GenericPromise(this, 5, new object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				}
				case 5: 
				{
					Flowable ffo = this.ProcessMatchTerm((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					result = ffo.interleave(new GenericPromise(this, 4, new object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				}
				// Last operand alternative; nothing further is queued.
				case 4: 
				{
					result = this.ProcessMatchItem((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				}
				// Labels 3 to 0 resume the operand chain's character walks.
				case 3: 
				{
					result = this.EvaluateSegmentTokens((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
				case 2: 
				{
					result = this.EvaluateKeywordSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
				case 1: 
				{
					result = this.EvaluateKeywordSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
				case 0: 
				{
					result = this.EvaluateHeadSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
			}
			// A label with no case leaves result as null.
			return result;
		}
		/// <summary>
		/// Stores the environment and globals, sets the property type to
		/// DotnetSequenceEndingWithAspTag and registers this instance in env under that symbol, so
		/// constructing one is enough to make it available there.
		/// </summary>
		public SequenceEvaluator(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolRegistry.DotnetSequenceEndingWithAspTag;
			// env must already be set, since defineVariable is called on it just after the
			// assignment above.
			this.env.defineVariable(SymbolRegistry.DotnetSequenceEndingWithAspTag,this);
		}
	}
}

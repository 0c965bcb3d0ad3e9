/*
 * Closure that picks one of four pattern rules by closureid, matches its argument list into a
 * frame of bindings, and runs a body in the closure's environment extended by that frame. Rules 2
 * and 3 take one operand wrapped in an ampersand-id form, and rule 3 also requires a string that
 * it splits at a dot. Rule 1 binds its argument directly, and rule 0 maps a mouse-pointer constant
 * to a cursor name. Further solutions are deferred as promises or internal functions carrying a
 * label and a state array, which call resumes by label, so those labels must stay in step with
 * call's switch.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NTGmfyHsje_dpef_mtq
{
    /// <summary>
    /// Serializable closure atom; the environment it closes over is held by the base class, and it
    /// is what apply and the flatmap labels in call adjoin matched frames onto.
    /// </summary>
    [System.Serializable]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 3 is the dotted string rule, 2 the ampersand operand rule, 1
		/// the plain cursor rule and 0 the mouse-pointer rule. Any other value matches no case,
		/// leaving both results null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only cid and the environment passed to the base are
		/// kept.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args for the rule chosen by closureid and evaluates its body. When exp is the
		/// call-x operator symbol, rules 2 and 3 process every matching frame and return a stream
		/// of all results; otherwise only the first frame is used. When nothing matches, the result
		/// depends on exp: an empty stream for the call-x symbol, exp itself for any other symbol,
		/// and an OutOfTheLanguageException for anything else. Example: closureid 1 with args (a b)
		/// fails the one-argument check, so a symbol exp comes back unchanged.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// bool___ is reused as scratch for each test, and result___ stays null until a body
			// runs.
			Flowable result___ = null;
			Flowable finalresult___ = null;
			bool bool___ = false;
			switch (closureid)
			{
				// Dotted string rule: under the call-x operator each frame from the lazy split is
				// handed to label 19; otherwise only the first split is evaluated.
				case 3: 
					finalresult___ = MatchDottedStringArgs(args, env, globals);
					bool___ = finalresult___ == KStream.theEmptyStream;
					if (!bool___)
					{
						bool___ = exp == SymbolAtoms.CallXOperatorSymbol;
						if (!bool___)
						{
							// The head of the stream is the first frame produced; adjoining it
							// makes the Cursor binding visible to the body's lookups.
							result___ = ApplyStringCursorMatch(env.adjoin((Frame) finalresult___.getHead()), globals);
						}
						else
						{
							// Globals travel in the state array because call receives only the
							// label, the state and the current frame; label 19 adjoins each frame
							// to this closure's environment.
							result___ = finalresult___.flatmap(new GenericInternalFunction(this, 19,new Object[]{ globals}));
						}
					}
					break;
				// Same shape as rule 3, with label 17 as the per-frame continuation.
				case 2: 
					finalresult___ = MatchAmpersandArgs(args, env, globals);
					bool___ = finalresult___ == KStream.theEmptyStream;
					if (!bool___)
					{
						bool___ = exp == SymbolAtoms.CallXOperatorSymbol;
						if (!bool___)
						{
							result___ = ApplyAmpersandCursorMatch(env.adjoin((Frame) finalresult___.getHead()), globals);
						}
						else
						{
							result___ = finalresult___.flatmap(new GenericInternalFunction(this, 17,new Object[]{ globals}));
						}
					}
					break;
				// Rule 1 has no call-x branch, so only its head frame is evaluated whatever exp
				// is.
				case 1: 
					finalresult___ = MatchCursorArgs(args, env, globals);
					bool___ = finalresult___ == KStream.theEmptyStream;
					if (!bool___)
					{
						result___ = ApplyCursorMatch(env.adjoin((Frame) finalresult___.getHead()), globals);
					}
					break;
				// Rule 0 also evaluates only the head frame, with the argument bound under Id for
				// TranslateMousePointer.
				case 0: 
					finalresult___ = MatchMousePointerArgs(args, env, globals);
					bool___ = finalresult___ == KStream.theEmptyStream;
					if (!bool___)
					{
						result___ = MousePointerBody(env.adjoin((Frame) finalresult___.getHead()), globals);
					}
					break;
			}
			// Rechecked after the switch so that all four rules share one failure path; a
			// successful match skips this block because result___ was already set.
			bool___ = finalresult___ == KStream.theEmptyStream;
			if (bool___)
			{
				// Under the call-x operator a failed match means no solutions rather than an
				// error.
				bool___ = exp == SymbolAtoms.CallXOperatorSymbol;
				if (bool___)
				{
					result___ = KStream.theEmptyStream;
				}
				else
				{
					// A bare symbol that the rule cannot match is returned as it is.
					bool___ = exp is SymbolAtom;
					if (bool___)
					{
						result___ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result___;
		}

		//##--------------------------------##//
		//##---- OPERATORS AND FUNCTIONS ---##//
		//##--------------------------------##//
		public Flowable MatchDottedStringArgs(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty pair frame, and each step returns either the frame
			// extended so far or the empty stream on failure.
			Frame cframe = PairFrame.nil;
			// Exactly one argument is accepted: an empty list or a list of two or more gives the
			// empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchDottedStringOperation(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDottedStringOperation(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is used as a compound whose cdr holds the operands; null means exp
			// is not an ampersand-id form.
			Sexp currentOperation = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol);
			if (currentOperation != null)
			{
				return MatchDottedStringOperands(((Compound) currentOperation).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// As with the arguments, exactly one operand is accepted.
		/// </summary>
		public Flowable MatchDottedStringOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchStringLiteral(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStringLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a string atom can be split; any other operand, a symbol included, fails the
			// rule.
			if (exp is StringAtom)
			{
				return MatchStringChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the scan with both the segment start and the current position at the first
		/// character.
		/// </summary>
		public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCharsSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the character list for the first dot that has a non-dot character after it. Chars
		/// is bound to a segment running from iseg to the current position, and Cursor to
		/// everything after the dot. On a hit the frame is returned at once, and the rest of the
		/// scan is deferred as label 18, which restarts one character later from the original frame
		/// tframe, so each later dot can yield another solution. Example: "a..b" fails at the first
		/// dot because a dot follows, then succeeds at the second with Chars "a." and Cursor "b".
		/// </summary>
		public Flowable MatchCharsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			// The segment object is mutable: its end is moved forward below, and the Chars binding
			// refers to this same object, so Chars spans from iseg up to the character being
			// tested.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.CharsSymbol, seg));
			while (exp != Compound.nil)
			{
				result = MatchDotSuffix(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					// The loop stops here, so this segment's end stays fixed at the dot; the
					// resumed scan builds a fresh segment and leaves this frame's Chars as it was.
					return result.interleave(new GenericPromise(this, 18, new Object[]{ exp, iseg, tframe, env, globals}));
				}
				exp = exp.cdr;
				// Moves the Chars end past the character just rejected, so for "ab.c" Chars has
				// grown to "ab" by the time the dot is tested.
				seg.setEnd(exp);
			}
			// With exp now nil this check always fails, so a list with no usable dot ends in the
			// empty stream.
			return MatchDotSuffix(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when exp starts with a dot and the next character exists and is not itself
		/// a dot. A trailing dot, as in "a.", fails because nothing follows it, while ".b" succeeds
		/// with an empty Chars segment.
		/// </summary>
		public Flowable MatchDotSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(FlexGridConstants.DotCharacter))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// MatchDotCharacter succeeding means a second dot follows, which rejects this
				// position.
				if (MatchDotCharacter(exp.car, cframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The character checked above is not consumed: exp still starts at it, so Cursor
			// holds the rest of the list from that character on.
			return BindCursorRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Cursor to the segment from exp to the end of the list and returns the extended
		/// frame as the single solution.
		/// </summary>
		public Flowable BindCursorRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.CursorSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Returns the frame unchanged when exp equals the dot character and the empty stream
		/// otherwise; here it serves only as a test.
		/// </summary>
		public Flowable MatchDotCharacter(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.DotCharacter))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Reads the Cursor segment and passes it as the single argument to the function bound to
		/// the string symbol, then passes that result as the single argument to the grid cursor
		/// matcher.
		/// </summary>
		public Flowable ApplyStringCursorMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.MatchFlexGridCursorSymbol).apply(env.lookupVariable(SymbolAtoms.StringSymbol).apply(env.lookupVariable(SymbolAtoms.CursorSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Same one-argument, ampersand-id check as the dotted string rule, but the operand is
		/// bound as it is, with no string or dot requirement.
		/// </summary>
		public Flowable MatchAmpersandArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchAmpersandOperation(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpersandOperation(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp currentOperation = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol);
			if (currentOperation != null)
			{
				return MatchAmpersandOperands(((Compound) currentOperation).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpersandOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The single operand, whatever its kind, becomes the Cursor binding.
				cframe = cframe.addBinding(new Binding(SymbolAtoms.CursorSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the grid cursor matcher to the Cursor value as its one argument.
		/// </summary>
		public Flowable ApplyAmpersandCursorMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.MatchFlexGridCursorSymbol).apply(env.lookupVariable(SymbolAtoms.CursorSymbol).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Binds the single argument itself to Cursor, with no wrapping form required.
		/// </summary>
		public Flowable MatchCursorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.CursorSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same body as the ampersand rule; the two rules differ only in what they match.
		/// </summary>
		public Flowable ApplyCursorMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.MatchFlexGridCursorSymbol).apply(env.lookupVariable(SymbolAtoms.CursorSymbol).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Binds the single argument under Id, which TranslateMousePointer reads back.
		/// </summary>
		public Flowable MatchMousePointerArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MousePointerBody(Environment env, Globals globals)
		{
			return TranslateMousePointer(env, globals);
		}
		/// <summary>
		/// Tries the constant matchers in a fixed order and stops at the first that yields a
		/// solution, so an input equal to two constants would take the earlier branch. Most
		/// branches apply the colon-id function to a one-element list holding a cursor name. The
		/// custom, icon and size branches go through a Report method that also logs. An input that
		/// matches none returns Compound.nil rather than the empty stream.
		/// </summary>
		public Flowable TranslateMousePointer(Environment env, Globals globals)
		{
			// getHead takes the first element of the looked-up Id value, and that element is what
			// each matcher compares.
			Sexp str = env.lookupVariable(SymbolAtoms.IdSymbol).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// On success each matcher returns the unchanged empty pair frame, so adjoining it adds
			// no bindings and only confirms the match.
			if ((result = MatchFlexArrow(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding0 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				// The cursor name is wrapped in a one-element list because apply takes its
				// arguments as a compound list.
				return wholeAstForJavaBinding0.apply(new Compound(FlexGridConstants.ArrowCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexArrowHourGlass(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding1 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding1.apply(new Compound(FlexGridConstants.AppStartingCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexArrowQuestion(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding2 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding2.apply(new Compound(FlexGridConstants.HelpCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexCross(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding3 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding3.apply(new Compound(FlexGridConstants.CrossCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexCustom(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Custom maps to the default cursor name after logging.
				return ReportCustomCursor(env, globals);
			}
			else if ((result = MatchFlexDefault(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding4 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding4.apply(new Compound(FlexGridConstants.DefaultCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexHourglass(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding5 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding5.apply(new Compound(FlexGridConstants.WaitCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexIBeam(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding6 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding6.apply(new Compound(FlexGridConstants.IBeamCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexIcon(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Icon also maps to the default cursor name after logging.
				return ReportIconCursor(env, globals);
			}
			else if ((result = MatchFlexNoDrop(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding7 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding7.apply(new Compound(FlexGridConstants.NoCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexSize(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Size maps to the size-all cursor name after logging, while the size-all branch
				// below reaches the same name without logging.
				return ReportSizeCursor(env, globals);
			}
			else if ((result = MatchFlexSizeAll(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding8 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding8.apply(new Compound(FlexGridConstants.SizeAllCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexSizeEw(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding9 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding9.apply(new Compound(FlexGridConstants.SizeWeCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexSizeNesw(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding10 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding10.apply(new Compound(FlexGridConstants.SizeNeswCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexSizeNs(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding11 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding11.apply(new Compound(FlexGridConstants.SizeNsCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexSizeNwse(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding12 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding12.apply(new Compound(FlexGridConstants.SizeNwseCursorName, Compound.nil), null, globals);
			}
			else if ((result = MatchFlexUpArrow(str, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Flowable wholeAstForJavaBinding13 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
				return wholeAstForJavaBinding13.apply(new Compound(FlexGridConstants.UpArrowCursorName, Compound.nil), null, globals);
			}
			else
			{
				// No match is signalled with Compound.nil, not with the empty stream the matchers
				// use.
				return Compound.nil;
			}
		}
		/// <summary>
		/// Every MatchFlex method has this shape: it tests the value constant first and defers the
		/// name constant to call under its own label, 16 here, with the original frame, so either
		/// form of the constant matches.
		/// </summary>
		public Flowable MatchFlexUpArrow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexUpArrowValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 16, new Object[]{ exp, tframe, env, globals}));
		}
		/// <summary>
		/// Reached only through call label 16; returns the frame unchanged on equality and the
		/// empty stream otherwise.
		/// </summary>
		public Flowable MatchFlexUpArrowName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexUpArrowName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexUpArrowValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexUpArrowValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexSizeNwse(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexSizeNwseValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 15, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexSizeNwseName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeNwseName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexSizeNwseValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeNwseValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexSizeNs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexSizeNsValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 14, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexSizeNsName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeNsName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexSizeNsValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeNsValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexSizeNesw(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexSizeNeswValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 13, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexSizeNeswName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeNeswName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexSizeNeswValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeNeswValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexSizeEw(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexSizeEwValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 12, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexSizeEwName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeEwName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexSizeEwValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeEwValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexSizeAll(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexSizeAllValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 11, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexSizeAllName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeAllName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexSizeAllValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeAllValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The logging call's stream is forced with forceAllSolutions because its value is
		/// discarded; the log arguments pair the value bound to the behaviour-difference symbol
		/// with the mouse-pointer name.
		/// </summary>
		public Flowable ReportSizeCursor(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolAtoms.LogEwiSymbol).apply(env.lookupVariable(SymbolAtoms.LogErrorBehaviorDifferentSymbol).crossCons(FlexGridConstants.MousePointerName.crossCons(Compound.nil)), null, globals).forceAllSolutions();
			Flowable wholeAstForJavaBinding14 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
			return wholeAstForJavaBinding14.apply(new Compound(FlexGridConstants.SizeAllCursorName, Compound.nil), null, globals);
		}
		public Flowable MatchFlexSize(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexSizeValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 10, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexSizeName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexSizeValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexSizeValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexNoDrop(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexNoDropValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 9, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexNoDropName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexNoDropName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexNoDropValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexNoDropValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same logging as the size report, but the result is built from the default cursor name.
		/// </summary>
		public Flowable ReportIconCursor(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolAtoms.LogEwiSymbol).apply(env.lookupVariable(SymbolAtoms.LogErrorBehaviorDifferentSymbol).crossCons(FlexGridConstants.MousePointerName.crossCons(Compound.nil)), null, globals).forceAllSolutions();
			Flowable wholeAstForJavaBinding15 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
			return wholeAstForJavaBinding15.apply(new Compound(FlexGridConstants.DefaultCursorName, Compound.nil), null, globals);
		}
		public Flowable MatchFlexIcon(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexIconValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 8, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexIconName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexIconName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexIconValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexIconValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexIBeam(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexIBeamValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 7, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexIBeamName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexIBeamName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexIBeamValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexIBeamValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexHourglass(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexHourglassValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 6, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexHourglassName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexHourglassName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexHourglassValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexHourglassValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexDefault(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexDefaultValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 5, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexDefaultName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexDefaultName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexDefaultValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same as the icon report: it logs, then yields the default cursor name.
		/// </summary>
		public Flowable ReportCustomCursor(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolAtoms.LogEwiSymbol).apply(env.lookupVariable(SymbolAtoms.LogErrorBehaviorDifferentSymbol).crossCons(FlexGridConstants.MousePointerName.crossCons(Compound.nil)), null, globals).forceAllSolutions();
			Flowable wholeAstForJavaBinding16 = env.lookupVariable(SymbolAtoms.ColonIdSymbol);
			return wholeAstForJavaBinding16.apply(new Compound(FlexGridConstants.DefaultCursorName, Compound.nil), null, globals);
		}
		public Flowable MatchFlexCustom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexCustomValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 4, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexCustomName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexCustomName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexCustomValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexCustomValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexCross(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexCrossValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 3, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexCrossName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexCrossName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexCrossValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexCrossValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexArrowQuestion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexArrowQuestionValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 2, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexArrowQuestionName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexArrowQuestionName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexArrowQuestionValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexArrowQuestionValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexArrowHourGlass(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexArrowHourGlassValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 1, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexArrowHourGlassName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexArrowHourGlassName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexArrowHourGlassValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexArrowHourGlassValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// First matcher in TranslateMousePointer's chain; its name check runs under label 0.
		/// </summary>
		public Flowable MatchFlexArrow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable result = null;
			result = MatchFlexArrowValue(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 0, new Object[]{ exp, tframe, env, globals}));
		}
		public Flowable MatchFlexArrowName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexArrowName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFlexArrowValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(FlexGridConstants.FlexArrowValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Resumes deferred work by label. Labels 0 to 16 run the name check of each mouse-pointer
		/// matcher with the expression, frame, environment and globals saved in state. Label 18
		/// continues the dotted string scan one character past state[0]. Labels 17 and 19 are
		/// flatmap steps that receive each matched frame in arg and run the ampersand or dotted
		/// string body on it. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 19: 
					// The environment extended with this frame is stored in the static
					// InternalFunction.addjoinresult before use, so that field is shared across
					// all instances and holds whichever environment was adjoined last.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyStringCursorMatch(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 18: 
					// state holds the position where the last solution was found, the segment
					// start, the frame from before Chars was bound, the environment and globals,
					// in the order of the array built in MatchCharsSegment.
					result = MatchCharsSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 17: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyAmpersandCursorMatch(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 16: 
					result = MatchFlexUpArrowName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 15: 
					result = MatchFlexSizeNwseName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 14: 
					result = MatchFlexSizeNsName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 13: 
					result = MatchFlexSizeNeswName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 12: 
					result = MatchFlexSizeEwName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 11: 
					result = MatchFlexSizeAllName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 10: 
					result = MatchFlexSizeName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 9: 
					result = MatchFlexNoDropName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 8: 
					result = MatchFlexIconName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 7: 
					result = MatchFlexIBeamName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 6: 
					result = MatchFlexHourglassName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 5: 
					result = MatchFlexDefaultName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 4: 
					result = MatchFlexCustomName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 3: 
					result = MatchFlexCrossName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 2: 
					result = MatchFlexArrowQuestionName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1: 
					result = MatchFlexArrowHourGlassName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				// Name check for the first matcher in the mouse-pointer chain.
				case 0: 
					result = MatchFlexArrowName((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Copies the rule selection onto a new environment; passing null globals has no effect
		/// because the constructor does not use that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}

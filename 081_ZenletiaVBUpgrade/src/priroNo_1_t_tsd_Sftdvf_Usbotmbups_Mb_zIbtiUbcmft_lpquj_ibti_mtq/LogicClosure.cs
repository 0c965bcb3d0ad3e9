/*
 * Implements four closure bodies, chosen by closureid, that each match a single string argument
 * character by character and then evaluate a result in the closed-over environment extended with
 * the frame found. apply runs the matcher for its closureid and gets a stream of frames. For
 * closureids 1 to 3, when exp is CallXOperator, every frame is processed through flatmap;
 * otherwise only the head frame is used. An empty stream makes apply return the marker or symbol,
 * or throw. Matching is built from small methods that return either the empty stream or a frame,
 * and pending work is handed to GenericInternalFunction or GenericPromise objects. Each of these
 * carries an integer label and a state array, which call maps back to the method that continues
 * the match.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
	/// <summary>
	/// Each instance fixes one matcher through closureid, and call and apply adjoin matched frames
	/// onto the inherited env.
	/// </summary>
	[System.Serializable()]
	public class LogicClosure:ClosureAtom
	{
		/// <summary>
		/// Entry matcher for closureid 3. It succeeds only for exactly one argument, because the
		/// test rejects both an empty list and a list with a second element. Matching starts from
		/// the empty frame PairFrame.nil.
		/// </summary>
		public  Flowable EvaluateGoals(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
		        return EvaluateGoal(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// A non-string argument yields no frames, which sends apply to its fallback; a string is
		/// matched as its list of characters.
		/// </summary>
		public  Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
		        return ConjoinGoals(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first character must equal TabAtom or SpaceAtom. For each frame that yields, label
		/// 15 resumes in ConjoinSegment with the rest of the list as the cursor and the whole list
		/// as the segment start. An empty string gives no frames.
		/// </summary>
		public  Flowable ConjoinGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil))
			{
		        return SolveFirstAlternative(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[]{exp.cdr,exp,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Consumes further characters while each equals TabAtom or SpaceAtom. S1 is bound to a
		/// SegmentAtom running from iseg to the cursor, and that segment's end is moved forward as
		/// characters match. At the first non-matching character, or at the end of the list,
		/// ConjoinRemaining binds Content to everything from that position on. Example: for a
		/// TabAtom, a SpaceAtom, then two other characters, S1 ends after the second character and
		/// Content holds the last two.
		/// </summary>
		public  Flowable ConjoinSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable frames = null;
			Frame prev = (Frame)cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
		    // The binding goes onto cframe while tests continue from prev, the frame received;
		    // ConjoinRemaining is handed cframe so its result carries S1.
		    cframe = cframe.addBinding(new Binding(LispSymbolCatalog.S1, segment));
			while (! (exp == Compound.nil))
			{
				// The empty stream here means the character equals neither TabAtom nor SpaceAtom.
				if ((frames = SolveAlternative(exp.car, prev, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
			        // With one frame the loop continues in place. With more, each frame restarts
			        // ConjoinSegment through label 14 from the advanced cursor, which builds a
			        // fresh segment from iseg to that cursor.
			        if (frames.isSingletonStream())
			        {
			            prev = (Frame)frames.getHead();
			        }
					else
					{
			            return frames.flatmap(new GenericInternalFunction(this, 14, new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
			        // Content gets the unmatched remainder, starting at this character.
			        return ConjoinRemaining(exp, cframe, env, globals);
				}
				// Reached only after a match, so the S1 segment end follows the cursor.
				segment.setEnd(exp);
			}
		    // Every character matched, so exp is nil and Content gets a segment that starts at the
		    // end of the list.
		    return ConjoinRemaining(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same test as SolveFirstAlternative, but its delayed branch resumes through label 13
		/// instead of 12.
		/// </summary>
		public  Flowable SolveAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    return InterleaveAlternatives(exp, cframe, env, globals);
		}
		public  Flowable SolveFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    return InterleaveSecondary(exp, cframe, env, globals);
		}
		public  Flowable ConjoinRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the extended frame itself as the result; the Content segment runs from exp to
		/// Compound.nil, the end of the list.
		/// </summary>
		public  Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    return cframe = cframe.addBinding(new Binding(LispSymbolCatalog.Content, new SegmentAtom(exp,Compound.nil)));;
		}
		/// <summary>
		/// Tries RequirePresent now and RequireAbsent later through the promise with label 13, both
		/// against the same starting frame prev.
		/// </summary>
		public  Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame prev = cframe;
			Flowable head = RequirePresent(exp, cframe, env, globals);
			return head.interleave(new GenericPromise(this, 13, new object[]{exp,prev,env,globals}));
		}
		/// <summary>
		/// Passes the frame through unchanged when the character equals SpaceAtom, else fails with
		/// the empty stream; no binding is made.
		/// </summary>
		public  Flowable RequireAbsent(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if (!(exp.equalp(SexpressionAtoms.SpaceAtom)))
		    {
		        return KStream.theEmptyStream;
		    }
			return cframe;
		}
		/// <summary>
		/// Passes the frame through unchanged when the character equals TabAtom, else fails.
		/// </summary>
		public  Flowable RequirePresent(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if (!(exp.equalp(SexpressionAtoms.TabAtom)))
		    {
		        return KStream.theEmptyStream;
		    }
			return cframe;
		}
		/// <summary>
		/// Same pair of tests as InterleaveAlternatives, applied to the first character, with label
		/// 12 reaching RequireAbsentFallback.
		/// </summary>
		public  Flowable InterleaveSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame prev = cframe;
			Flowable head = RequirePresentFallback(exp, cframe, env, globals);
			return head.interleave(new GenericPromise(this, 12, new object[]{exp,prev,env,globals}));
		}
		public  Flowable RequireAbsentFallback(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if (!(exp.equalp(SexpressionAtoms.SpaceAtom)))
		    {
		        return KStream.theEmptyStream;
		    }
			return cframe;
		}
		public  Flowable RequirePresentFallback(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if (!(exp.equalp(SexpressionAtoms.TabAtom)))
		    {
		        return KStream.theEmptyStream;
		    }
			return cframe;
		}
		/// <summary>
		/// Result of closureid 3. It looks up Content, applies StringName to an argument list built
		/// from it by crossAppend, then applies StringToNumberAlt to that result wrapped by
		/// crossCons.
		/// </summary>
		public  Flowable ExpandAppendedPairs(Environment env, Globals globals)
		{
		    return (env.lookupVariable(LispSymbolCatalog.StringToNumberAlt)).apply(((env.lookupVariable(LispSymbolCatalog.StringName)).apply((env.lookupVariable(LispSymbolCatalog.Content)).crossAppend(Compound.nil),null, globals)).crossCons(Compound.nil), null,globals);
		}
		/// <summary>
		/// Entry matcher for closureid 2, with the same one-argument rule and empty starting frame
		/// as EvaluateGoals.
		/// </summary>
		public  Flowable EvaluateSingleGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
		        return EvaluateStringItem(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Non-strings produce no frames.
		/// </summary>
		public  Flowable EvaluateStringItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
		        return SkipHeadAndBind(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a non-empty list whose first character equals DashAtom; that character is
		/// dropped and the rest is bound. An empty string or any other first character gives the
		/// empty stream.
		/// </summary>
		public  Flowable SkipHeadAndBind(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (! (exp == Compound.nil || !(exp.car.equalp(SexpressionAtoms.DashAtom))))
		    {
		        exp = exp.cdr;
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		    return BindSegmentTail(exp,exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Number to the segment from exp to the end. For DashAtom followed by two
		/// characters, Number spans those two; for DashAtom alone it is empty.
		/// </summary>
		public  Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    return cframe = cframe.addBinding(new Binding(LispSymbolCatalog.Number, new SegmentAtom(exp, Compound.nil)));;
		}
		/// <summary>
		/// Result of closureid 2. NSymbol is defined as StringToNumberAlt applied to StringName of
		/// Number, and forceAllSolutions runs on the value defineVariable returns before NSymbol is
		/// read. If the head of IsNumber's result is Globals.FALSE the result is Compound.nil;
		/// otherwise NSymbol is multiplied by MinusOneAtom.
		/// </summary>
		public  Flowable EvaluateCrossAppend(Environment env, Globals globals)
		{
		    ((Sexp)env.defineVariable(LispSymbolCatalog.NSymbol, (env.lookupVariable(LispSymbolCatalog.StringToNumberAlt)).apply(((env.lookupVariable(LispSymbolCatalog.StringName)).apply((env.lookupVariable(LispSymbolCatalog.Number)).crossAppend(Compound.nil),null, globals)).crossCons(Compound.nil), null,globals))).forceAllSolutions();
		    return (((env.lookupVariable(LispSymbolCatalog.IsNumber)).apply((env.lookupVariable(LispSymbolCatalog.NSymbol)).crossCons(Compound.nil),null, globals).getHead()) == Globals.FALSE ? Compound.nil : (env.lookupVariable(LispSymbolCatalog.Multiply)).apply((env.lookupVariable(LispSymbolCatalog.NSymbol)).crossCons((SexpressionAtoms.MinusOneAtom).crossCons(Compound.nil)),null, globals));
		}
		/// <summary>
		/// Entry matcher for closureid 1, with the same one-argument rule.
		/// </summary>
		public  Flowable EvaluateFirstGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
		        return ChainGoal(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Gathers frames from three alternative string shapes, then uses label 9 to add a Str
		/// binding of the original argument to each frame.
		/// </summary>
		public  Flowable ChainGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable frame = null;
		    frame = InterleaveChained(exp, cframe, env, globals);
		    return frame.flatmap(new GenericInternalFunction(this, 9, new object[]{exp,env,globals}));
		}
		/// <summary>
		/// Binds Str to exp, the argument as given rather than its character list.
		/// </summary>
		public  Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LispSymbolCatalog.Str, exp));
			return cframe;
		}
		/// <summary>
		/// The first shape is EvaluateStringPart2. Label 8 later runs EvaluateStringPart and
		/// interleaves it with EvaluateStringAtom through label 7, so all three are tried from the
		/// same starting frame.
		/// </summary>
		public  Flowable InterleaveChained(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame prev = cframe;
			Flowable head = EvaluateStringPart2(exp, cframe, env, globals);
			return head.interleave(new GenericPromise(this, 8, new object[]{exp,prev,env,globals}));
		}
		public  Flowable DispatchChained(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    return EvaluateStringAtom(exp, cframe, env, globals);
		}
		public  Flowable DispatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    return EvaluateStringPart(exp, cframe, env, globals);
		}
		/// <summary>
		/// Third shape: a string that starts with DotCharAtom.
		/// </summary>
		public  Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
		        return ConjoinAfterMarker(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Drops a leading DotCharAtom, then requires at least one more character, which must pass
		/// the PropDigit test; label 6 checks the rest. So DotCharAtom alone fails.
		/// </summary>
		public  Flowable ConjoinAfterMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (!(exp == Compound.nil || ! (exp.car.equalp(SexpressionAtoms.DotCharAtom)))) 
		    {
		        exp = exp.cdr;
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
			if (! (exp == Compound.nil))
			{
		        return RequireTypeChecked(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr,exp,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Every remaining character must pass the PropDigit test. On a failing character exp is
		/// not nil, so ReturnIfEmpty gives the empty stream; reaching the end returns the frame. No
		/// bindings are added.
		/// </summary>
		public  Flowable ConjoinSegmentSkip(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable frames = null;
			Frame prev = (Frame)cframe;
			while (! (exp == Compound.nil))
			{
				if ((frames = RequireType(exp.car, prev, env, globals)) != KStream.theEmptyStream)
				{
			        exp = exp.cdr;
			        if (frames.isSingletonStream())
			        {
			            prev = (Frame)frames.getHead();
			        }
					else
					{
			            return frames.flatmap(new GenericInternalFunction(this, 5, new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
			        return ReturnIfEmpty(exp, cframe, env, globals);
				}
			}
		    return ReturnIfEmpty(exp, cframe, env, globals);
		}
		/// <summary>
		/// Character test used in the same form by RequireTypeA to RequireTypeE: AMHelper.isType
		/// with PropDigit in the given environment, passing the frame through unchanged.
		/// </summary>
		public  Flowable RequireType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! AMHelper.isType(LispSymbolCatalog.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public  Flowable RequireTypeChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! AMHelper.isType(LispSymbolCatalog.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only when the whole list has been consumed.
		/// </summary>
		public  Flowable ReturnIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp == Compound.nil)
		    {
		        return cframe;
		    }
		    else 
		    {
		        return KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Second shape: PropDigit characters, then DotCharAtom, then optional PropDigit
		/// characters.
		/// </summary>
		public  Flowable EvaluateStringPart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
		        return ConjoinList(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first character must pass PropDigit; label 4 continues with the rest in
		/// ConjoinSegmentNext.
		/// </summary>
		public  Flowable ConjoinList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil))
			{
		        return RequireTypeB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr,exp,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Consumes PropDigit characters, then hands the stopping position to ConjoinAfterMarker2,
		/// which needs DotCharAtom there. If the list ends first, ConjoinAfterMarker2 sees nil and
		/// fails, so a string of only PropDigit characters is not accepted by this shape.
		/// </summary>
		public  Flowable ConjoinSegmentNext(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable frames = null;
			Frame prev = (Frame)cframe;
			while (! (exp == Compound.nil))
			{
				if ((frames = RequireTypeA(exp.car, prev, env, globals)) != KStream.theEmptyStream)
				{
			        exp = exp.cdr;
			        if (frames.isSingletonStream())
			        {
			            prev = (Frame)frames.getHead();
			        }
					else
					{
			            return frames.flatmap(new GenericInternalFunction(this, 3, new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
			        return ConjoinAfterMarker2(exp, cframe, env, globals);
				}
			}
		    return ConjoinAfterMarker2(exp, cframe, env, globals);
		}
		public  Flowable RequireTypeA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! AMHelper.isType(LispSymbolCatalog.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public  Flowable RequireTypeB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! AMHelper.isType(LispSymbolCatalog.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Requires DotCharAtom at the cursor and skips it. ConjoinChecked then accepts zero or
		/// more PropDigit characters up to the end, so a string ending right at DotCharAtom passes.
		/// </summary>
		public  Flowable ConjoinAfterMarker2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (! (exp == Compound.nil || ! (exp.car.equalp(SexpressionAtoms.DotCharAtom)))) 
		    {
		        exp = exp.cdr;
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		    return ConjoinChecked(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same all-PropDigit loop as ConjoinSegmentSkip, resuming through label 2 and finishing in
		/// ReturnIfEmpty2.
		/// </summary>
		public  Flowable ConjoinChecked(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable frames = null;
			Frame prev = (Frame)cframe;
			while (! (exp == Compound.nil))
			{
				if ((frames = RequireTypeC(exp.car, prev, env, globals)) != KStream.theEmptyStream)
				{
			        exp = exp.cdr;
			        if (frames.isSingletonStream())
			        {
			            prev = (Frame)frames.getHead();
			        }
					else
					{
			            return frames.flatmap(new GenericInternalFunction(this, 2, new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					return ReturnIfEmpty2(exp, cframe, env, globals);
				}
			}
		    return ReturnIfEmpty2(exp, cframe, env, globals);
		}
		public  Flowable RequireTypeC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! AMHelper.isType(LispSymbolCatalog.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public  Flowable ReturnIfEmpty2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp == Compound.nil)
		    {
		        return cframe;
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// First shape: one or more PropDigit characters and nothing else.
		/// </summary>
		public  Flowable EvaluateStringPart2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
		        return ConjoinList2(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty string fails; label 1 checks the remaining characters in ConjoinSegmentFirst.
		/// </summary>
		public  Flowable ConjoinList2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil))
			{
		        return RequireTypeE(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr,exp,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only if every remaining character passes PropDigit; one failing character makes
		/// ReturnIfEmpty3 return the empty stream.
		/// </summary>
		public  Flowable ConjoinSegmentFirst(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable frames = null;
			Frame prev = (Frame)cframe;
			while (! (exp == Compound.nil))
			{
				if ((frames = RequireTypeD(exp.car, prev, env, globals)) != KStream.theEmptyStream)
				{
			        exp = exp.cdr;
			        if (frames.isSingletonStream())
			        {
			            prev = (Frame)frames.getHead();
			        }
					else
					{
			            return frames.flatmap(new GenericInternalFunction(this, 0, new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
			        return ReturnIfEmpty3(exp, cframe, env, globals);
				}
			}
		    return ReturnIfEmpty3(exp, cframe, env, globals);
		}
		public  Flowable RequireTypeD(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! AMHelper.isType(LispSymbolCatalog.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public  Flowable RequireTypeE(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! AMHelper.isType(LispSymbolCatalog.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public  Flowable ReturnIfEmpty3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp == Compound.nil)
		    {
		        return cframe;
		    }
		    else
		    {
		        return KStream.theEmptyStream;
		    }
		}
		/// <summary>
		/// Result of closureid 1: applies StringToNumber to the Str binding, which holds the
		/// original string.
		/// </summary>
		public  Flowable ExecuteLookup(Environment env, Globals globals)
		{
		    return (env.lookupVariable(LispSymbolCatalog.StringToNumber)).apply((env.lookupVariable(LispSymbolCatalog.Str)).crossCons(Compound.nil), null,globals);
		}
		/// <summary>
		/// Entry matcher for closureid 0. It accepts any single argument without inspecting it and
		/// returns the empty frame PairFrame.nil as the match.
		/// </summary>
		public  Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
		        return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Result of closureid 0, which is always Compound.nil.
		/// </summary>
		public  Flowable EmptyResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		/// <summary>
		/// Continuation dispatcher: every label given to a GenericInternalFunction or
		/// GenericPromise in this class has a case here. The state is unpacked in the order the
		/// creating method packed it. In flatmap cases arg is the frame to continue from. Labels
		/// 16, 11 and 10 instead take a frame from arg's head and adjoin it to this closure's env.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 16:
					// The adjoined environment is written to InternalFunction.addjoinresult and
					// read back at once; state[0] holds globals, as packed in apply.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExpandAppendedPairs(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 15:
				// Both the first-character continuation (15) and the loop continuation (14) resume
				// ConjoinSegment with state holding cursor, segment start, env and globals.
				case 14:
					result = ConjoinSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 13:
					// Delayed second branch of InterleaveAlternatives; state[1] is the frame saved
					// before the first branch ran.
					result = RequireAbsent((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 12:
					result = RequireAbsentFallback((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = EvaluateCrossAppend(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 10:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExecuteLookup(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 9:
					result = BindValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					// Label 8 interleaves again, so the three shapes for closureid 1 are tried as
					// nested pairs, with EvaluateStringAtom delayed behind label 7.
					result = DispatchInterleaved((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
						.interleave(new GenericPromise(this, 7, new object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 7:
					result = DispatchChained((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 6:
				case 5:
					result = ConjoinSegmentSkip((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 4:
				case 3:
					result = ConjoinSegmentNext((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 2:
					result = ConjoinChecked((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 1:
				case 0:
					result = ConjoinSegmentFirst((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the matcher and result used by apply; getcopy keeps it.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base class; globals is not stored.
		/// </summary>
		public LogicClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid on args. For closureids 3, 2 and 1, a CallXOperator exp
		/// evaluates every frame through labels 16, 11 and 10; any other exp adjoins only the head
		/// frame and evaluates once. Closureid 0 always uses the head.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
			{
				case 3:
					frames = EvaluateGoals(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						if (exp != LispSymbolCatalog.CallXOperator)
						{
							result = ExpandAppendedPairs(env.adjoin((Frame)frames.getHead()), globals);
						}
						else
						{
							result = frames.flatmap(new GenericInternalFunction(this, 16, new object[]{globals}));
						}
					}
					break;
				case 2:
					frames = EvaluateSingleGoal(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						if (exp != LispSymbolCatalog.CallXOperator)
						{
							result = EvaluateCrossAppend(env.adjoin((Frame)frames.getHead()), globals);
						}
						else
						{
							result = frames.flatmap(new GenericInternalFunction(this, 11, new object[]{globals}));
						}
					}
					break;
				case 1:
					frames = EvaluateFirstGoal(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						if (exp != LispSymbolCatalog.CallXOperator)
						{
							result = ExecuteLookup(env.adjoin((Frame)frames.getHead()), globals);
						}
						else
						{
							result = frames.flatmap(new GenericInternalFunction(this, 10, new object[]{globals}));
						}
					}
					break;
				case 0:
					frames = EvaluateHead(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						result = EmptyResult(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
			}
			// No match: with CallXOperator the result is the empty stream, a symbol exp is
			// returned as it is, and anything else raises OutOfTheLanguageException.
			if (frames == KStream.theEmptyStream)
			{
				if (exp == LispSymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same matcher to a new environment; null is passed for globals because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new LogicClosure(closureid, env, null);
		}
	}
}

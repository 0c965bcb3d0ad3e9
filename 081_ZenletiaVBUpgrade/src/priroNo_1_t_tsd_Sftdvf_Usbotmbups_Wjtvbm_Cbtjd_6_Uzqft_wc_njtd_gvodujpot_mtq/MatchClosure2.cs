/*
 * Implements four matching rules over an argument list and answers TRUE or FALSE, with closureid
 * choosing the rule that apply runs. Each rule is a chain of matcher methods that pass a Frame
 * forward on success and return KStream.theEmptyStream on failure. Where a step can yield several
 * frames, the rest of the work is captured with a numeric label in a GenericInternalFunction or
 * GenericPromise and resumed through call, which maps each label back to a method. Rules 0 and 1
 * compare strings carried inside functor expressions character by character: SegmentAtom bindings
 * under S1 and SingleName record slices of a character list, and UpgradeConstants.DotCharacter
 * marks the split point. Rule 2 tests two arguments for equality, and rule 3 binds the whole
 * argument list and answers FALSE.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	/// <summary>
	/// Each instance carries one rule id plus the environment held by the base ClosureAtom. The
	/// methods below are the matching steps of all four rules, reached either directly from apply
	/// or by label from call.
	/// </summary>
	[System.Serializable()]
	public class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
    /// <summary>
    /// Entry point for rule 3. It starts from the empty PairFrame.nil, so the resulting frame holds
    /// only the binding that BindSegment adds.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The argument list is passed both as the list and as the segment start, so the segment
      // covers it from its first cell.
      return BindSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds SymbolAtoms.Other to a SegmentAtom running from exp to Compound.nil, which is the
    /// entire argument list. The extended frame is itself the Flowable returned to apply.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Other, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Result step for rule 3. It answers Globals.FALSE in every case, whatever frame was adjoined
    /// into env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Rule 2 matcher. It succeeds only for exactly two arguments where the second is equalp to the
    /// first. The first argument is bound to SymbolAtoms.Type and the comparison reads it back from
    /// the frame, so a success returns a frame carrying that binding. Example: args (a a) give a
    /// frame with Type bound to a; (a b), (a) or an empty list give theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Length must be exactly two. One argument or three arguments both fail here, before
      // anything is bound.
      if ((exp.Length() == 2))
      {
        // The first argument is bound before the comparison, and the frame is returned only if the
        // second argument agrees with it.
        frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type, exp.car));
        exp = exp.cdr;
        if ((!frame.getBinding(SymbolAtoms.Type).firstValue().equalp(exp.car)))
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        exp = exp.cdr;
        return frame;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Result step for rule 2 after a successful pair match. It answers Globals.TRUE in every case.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SucceedMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }

    /// <summary>
    /// Rule 1 matcher, first stage. The first argument must be a functor expression wrapping a
    /// string with no DotCharacter, which yields a frame with SingleName bound to that string's
    /// characters. flatmap then hands each such frame (call label 6) to MatchSingleItem together
    /// with the remaining arguments. An empty argument list fails at once.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        // The state array is ordered {rest of args, env, globals}, and call case 6 reads it back
        // by those indices. The frame arrives there as arg.
        return MatchSexpHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Checks the second argument for rule 1. Exactly one argument must remain: a nil tail or a
    /// tail longer than one both fail. That argument is then matched against the frame from the
    /// first stage.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return MatchSingleSexp(exp.car, cframe, env, globals);
      }
    }

    /// <summary>
    /// A non-null result from wfeFunctorCheckExpression with PercentUserType counts as a pass. It
    /// is treated as a Compound whose cdr holds the functor's arguments; a null result fails the
    /// match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentUserType)) != null))
      {
        return MatchSingleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// The functor must have exactly one argument. Zero arguments or several arguments both give
    /// theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return MatchStringPattern(exp.car, cframe, env, globals);
      }
    }

    /// <summary>
    /// Only a StringAtom is accepted. Its characters are turned into a list by toCharList so they
    /// can be walked cell by cell.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
      {
        return MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) (exp)).toCharList(), cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// The list head is passed as both the scan position and the segment start, so S1 begins at the
    /// first character.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      return MatchSegmentLoop(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Tries each position in the character list as the split point. S1 is bound to the characters
    /// before exp, and SkipLeadingMarker then needs a DotCharacter at exp followed by exactly the
    /// SingleName characters. The first position that works is returned, interleaved with a promise
    /// (label 5) that resumes the scan one cell later, so later split points are produced lazily.
    /// Example: chars a b M a, with M the marker and SingleName = a. Positions a and b fail; at M,
    /// S1 covers a b and the remaining a matches, giving one frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      // Keeps the frame without the S1 binding. A resumed scan adds its own fresh segment to this
      // frame instead of stacking a second S1.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame savedcframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      // The segment starts at the list head iseg and ends at the current exp. On the first call S1
      // is empty; on a resumed call it already covers every character skipped so far.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      // The binding is added before the loop, and setEnd below widens the same segment object. At
      // each test, S1 therefore spans everything before the current position.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1, newsegment));
      while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        // Success is any Flowable other than theEmptyStream, tested by reference.
        if (((result = SkipLeadingMarker(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
          // The promise stores {position, list head, frame without S1, env, globals}. Call case 5
          // restarts from the position's cdr, so a split point that already matched is never tried
          // twice.
          return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, iseg, savedcframe, env, globals}));
        }
        exp = exp.cdr;
        // Moves the end of S1 in step with exp so the segment never includes the character under
        // test.
        newsegment.setEnd(exp);
      }
      // After the loop exp is nil, and SkipLeadingMarker fails on nil. So this returns
      // theEmptyStream when no split point worked, including for an empty string.
      return SkipLeadingMarker(exp, cframe, env, globals);
    }

    /// <summary>
    /// Succeeds only when exp is non-empty and starts with UpgradeConstants.DotCharacter. It drops
    /// that one marker and hands the rest on, so the marker itself is in neither S1 nor the
    /// compared tail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(UpgradeConstants.DotCharacter)))
      {
        exp = exp.cdr;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return MatchSegmentElements(exp, cframe, env, globals);
    }

    /// <summary>
    /// Compares exp element by element, using equalp, with the segment bound to SingleName, walking
    /// from its start cell to its end cell. It fails if exp runs out first or any element differs,
    /// then requires exp to be exhausted, so the tail must equal the segment exactly. A SingleName
    /// value that is not a SegmentAtom raises the invalid-segment exception.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound esegend = null;
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound esegstart = null;
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segv = cframe.getBinding(SymbolAtoms.SingleName).firstValue();
      if ((segv is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
      {
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (segv);
        esegend = segatom.getEnd();
        esegstart = segatom.getStart();
      }
      else
      {
        throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      }
      // The walk stops on reference equality of list cells. The end is either a cell of the same
      // list or nil, so cdr steps reach it.
      while ((esegstart != esegend))
      {
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
          if ((!exp.car.equalp(esegstart.car)))
          {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        else
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        esegstart = esegstart.cdr;
        exp = exp.cdr;
      }
      return MatchEndOfList(exp, cframe, env, globals);
    }

    /// <summary>
    /// Accepts only a fully consumed list. The frame is returned unchanged as the single success
    /// value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return cframe;
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// First-argument check for rule 1. The functor check must pass, and only the functor's
    /// arguments (the cdr) go on to MatchSexpItem.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentUserType)) != null))
      {
        return MatchSexpItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one functor argument is allowed. An empty tail or extra arguments fail here.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return MatchStringItem(exp.car, cframe, env, globals);
      }
    }

    /// <summary>
    /// Non-string arguments fail. A string is split into its character list for MatchRepeatedItems.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
      {
        return MatchCharItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) (exp)).toCharList(), cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Passes the character list as both scan position and segment start, so SingleName begins at
    /// the first character.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      return MatchRepeatedItems(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds SingleName to a segment that grows over each character MatchOptionalItem accepts,
    /// which is any character other than the marker. A marker anywhere leaves exp non-nil for
    /// CheckEndOfRepeat and fails the match, so a success means the whole string has no marker and
    /// SingleName covers all of it. Example: for chars a b, the segment end moves from the a-cell
    /// to the b-cell to nil, so SingleName = a b.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      // The per-character test runs against savedcframe, and this variable is replaced by the head
      // frame whenever the test returns a single frame.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame savedcframe = cframe;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      // The frame that is finally returned is this one, built from the entry frame. setEnd keeps
      // its SingleName segment current as the loop advances.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SingleName, newsegment));
      while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        if (((result = MatchOptionalItem(exp.car, savedcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
          exp = exp.cdr;
          // With exactly one frame the loop simply continues. Otherwise each frame resumes the
          // scan through call label 4 with exp already advanced past the accepted character.
          if (result.isSingletonStream())
          {
            savedcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead());
          }
          else
          {
            // The state array is ordered {advanced position, list head, env, globals}. The frame
            // to continue with arrives as arg in call case 4.
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp, iseg, env, globals}));
          }
        }
        else
        {
          // Reached at a marker character. exp is still non-nil there, so CheckEndOfRepeat returns
          // theEmptyStream.
          return CheckEndOfRepeat(exp, cframe, env, globals);
        }
        newsegment.setEnd(exp);
      }
      // Every character was accepted and exp is nil. The frame holding the full SingleName segment
      // is returned.
      return CheckEndOfRepeat(exp, cframe, env, globals);
    }

    /// <summary>
    /// Inverts MatchOptionalMarker: it gives theEmptyStream for a marker and the unchanged frame
    /// for any other element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((MatchOptionalMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return cframe;
    }

    /// <summary>
    /// Succeeds only when the whole list was consumed. It returns the frame carrying the SingleName
    /// binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfRepeat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return cframe;
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Succeeds only for an element that is equalp to UpgradeConstants.DotCharacter, and returns
    /// the frame unchanged in that case.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((!exp.equalp(UpgradeConstants.DotCharacter)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return cframe;
    }

    /// <summary>
    /// Result step for rule 1. It answers Globals.TRUE in every case, whatever frame was adjoined.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SucceedOptional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }

    /// <summary>
    /// Rule 0 matcher, first stage. The first argument must be a functor wrapping a string that
    /// contains a marker. MatchFirstItem yields frames with S1 bound to the text before a marker
    /// and SingleName to the text after it. flatmap (label 2) then passes each frame to
    /// MatchGroupStart, which needs exactly one more argument whose string equals SingleName. An
    /// empty argument list fails at once.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        // The state array is ordered {rest of args, env, globals}, matching the reads in call case
        // 2.
        return MatchFirstItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Checks the second argument for rule 0. Exactly one argument must remain; it is matched
    /// against the SingleName segment already in the frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return MatchGroupItem(exp.car, cframe, env, globals);
      }
    }

    /// <summary>
    /// The functor check must pass; only the functor's arguments continue to MatchGroupTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentUserType)) != null))
      {
        return MatchGroupTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one functor argument is allowed.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return MatchGroupString(exp.car, cframe, env, globals);
      }
    }

    /// <summary>
    /// Non-string arguments fail. A string becomes a character list for comparison.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
      {
        return MatchGroupChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) (exp)).toCharList(), cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// No new segment is built here. The characters are compared directly with the SingleName
    /// segment bound by the first stage.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      return MatchGroupSequence(exp, cframe, env, globals);
    }

    /// <summary>
    /// Same comparison as MatchSegmentElements: the characters must equal the SingleName segment,
    /// and MatchGroupEnd then rejects anything left over. Example: with SingleName = c d, chars c d
    /// pass; c fails because exp runs out; c d e fails at the end check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound esegend = null;
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound esegstart = null;
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segv = cframe.getBinding(SymbolAtoms.SingleName).firstValue();
      if ((segv is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
      {
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (segv);
        esegend = segatom.getEnd();
        esegstart = segatom.getStart();
      }
      else
      {
        throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      }
      // Walks the segment from its start cell until it reaches the recorded end cell, comparing
      // one element per step.
      while ((esegstart != esegend))
      {
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
          if ((!exp.car.equalp(esegstart.car)))
          {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        else
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        esegstart = esegstart.cdr;
        exp = exp.cdr;
      }
      return MatchGroupEnd(exp, cframe, env, globals);
    }

    /// <summary>
    /// Success needs the compared list to be fully consumed; the frame is returned unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return cframe;
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// The functor check on rule 0's first argument. A pass sends the functor's arguments to
    /// MatchFirstTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentUserType)) != null))
      {
        return MatchFirstTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one functor argument is allowed.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return MatchFirstString(exp.car, cframe, env, globals);
      }
    }

    /// <summary>
    /// Only a StringAtom continues, as its character list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
      {
        return MatchFirstChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) (exp)).toCharList(), cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// The list head is both scan position and segment start, so S1 begins at the first character.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      return MatchLeadingSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Scans for a marker position the same way MatchSegmentLoop does, binding S1 to the characters
    /// before it. MatchLeadingRest then needs the characters after the marker to contain no marker,
    /// so only the last marker in the string can succeed. The promise (label 1) still resumes the
    /// scan after a success. Example: for a M b M c, the first M fails because b M c holds a
    /// marker; the second M gives S1 = a M b and SingleName = c.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      // Keeps the frame without S1 so a resumed scan binds a fresh segment rather than a second
      // S1.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame savedcframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      // The same segment object is widened by setEnd below, so S1 always ends just before the
      // position being tested.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1, newsegment));
      while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        if (((result = MatchLeadingRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
          // The state array is ordered {position, list head, frame without S1, env, globals}. Call
          // case 1 restarts one cell past this position.
          return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, iseg, savedcframe, env, globals}));
        }
        exp = exp.cdr;
        newsegment.setEnd(exp);
      }
      // exp is nil here and MatchLeadingRest fails on nil. A string with no working marker, or an
      // empty string, therefore yields theEmptyStream.
      return MatchLeadingRest(exp, cframe, env, globals);
    }

    /// <summary>
    /// Needs a marker at exp and drops it. The rest is passed as both list and segment start, so
    /// SingleName begins right after the marker.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(UpgradeConstants.DotCharacter)))
      {
        exp = exp.cdr;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return MatchLeadingElements(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same scan as MatchRepeatedItems, applied to the text after the marker. SingleName widens
    /// over each non-marker character, and any further marker makes MatchLeadingEnd fail. An empty
    /// remainder, where the marker is the last character, skips the loop and succeeds with an empty
    /// SingleName.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame savedcframe = cframe;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SingleName, newsegment));
      while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        // Each character is tested against savedcframe, which is replaced by the head frame when
        // the test gives a single frame.
        if (((result = MatchLeadingOptional(exp.car, savedcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
          exp = exp.cdr;
          if (result.isSingletonStream())
          {
            savedcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead());
          }
          else
          {
            // The state array is ordered {advanced position, segment start, env, globals}. The
            // frame arrives as arg in call case 0.
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals}));
          }
        }
        else
        {
          // A second marker leaves exp non-nil, so MatchLeadingEnd returns theEmptyStream.
          return MatchLeadingEnd(exp, cframe, env, globals);
        }
        newsegment.setEnd(exp);
      }
      // All characters after the marker were accepted; the frame with the SingleName segment is
      // returned.
      return MatchLeadingEnd(exp, cframe, env, globals);
    }

    /// <summary>
    /// Inverts MatchLeadingMarker: theEmptyStream for a marker, the unchanged frame otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingOptional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((MatchLeadingMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return cframe;
    }

    /// <summary>
    /// Accepts only a fully consumed list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return cframe;
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    /// <summary>
    /// Succeeds only for an element equalp to UpgradeConstants.DotCharacter.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      if ((!exp.equalp(UpgradeConstants.DotCharacter)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return cframe;
    }

    /// <summary>
    /// Result step for rule 0. It answers Globals.TRUE in every case.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SucceedLeading(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }

    /// <summary>
    /// Chooses the rule apply runs; apply handles the values 0 to 3. getcopy carries this value
    /// into the copy.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// Stores the rule id; the environment goes to the base ClosureAtom. globals is accepted but
    /// not kept.
    /// </summary>
    public MatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
            base(env)
    {

      this.closureid = cid;
    }

    /// <summary>
    /// Resumes a deferred step. label says which step to run, state holds the arguments captured
    /// when the function or promise was built, and arg is the stream element. Labels 0, 2, 4 and 6
    /// use arg as the frame to continue with. Labels 1 and 5 ignore arg and restart a scan one cell
    /// after the saved position. Labels 3, 7 and 8 adjoin the frame at arg's head to env and
    /// produce the rule's final result.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch (label)
      {
        case 8:
          // InternalFunction.addjoinresult is a static field; it is written here and read on the
          // next line.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
          result = FailMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
          break;
        case 7:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
          result = SucceedOptional(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
          break;
        case 6:
          // Hands the remaining arguments and the frame from the first-argument stage to the rule
          // 1 second-argument check.
          result = MatchSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
          break;
        case 5:
          // The cdr skips the position that already produced a match, and state[2] is the frame
          // without S1.
          result = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
          break;
        case 4:
          // Continues the character scan from the advanced position, with each frame from a
          // multi-frame test as the current frame.
          result = MatchRepeatedItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
          break;
        case 3:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
          result = SucceedLeading(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
          break;
        case 2:
          result = MatchGroupStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
          break;
        case 1:
          // Restarts the rule 0 marker scan one cell past the position that already matched.
          result = MatchLeadingSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
          break;
        case 0:
          // Continues the after-marker scan with each frame from a multi-frame test.
          result = MatchLeadingElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
          break;
      }
      return result;
    }

    /// <summary>
    /// Runs the rule chosen by closureid over args. When exp is not SymbolAtoms.CallXOperator, only
    /// the first frame (getHead) is adjoined to env and the result method runs once. When it is,
    /// each frame is mapped through call with label 8, 7 or 3. Rule 2 always takes the first-frame
    /// path. If the match is empty, the result is theEmptyStream for CallXOperator, exp itself when
    /// it is a SymbolAtom, and otherwise an OutOfTheLanguageException.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      // Starts as null, so the failure handling below runs only after a matcher has actually
      // returned theEmptyStream.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable gmatchok = null;
      switch (closureid)
      {
        case 3: 
          if ((((gmatchok = BindSegmentStart(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
          {
            // exp is compared with CallXOperator by reference to pick single-result or streamed
            // mode.
            if ((exp != SymbolAtoms.CallXOperator))
            {
              result = FailMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)gmatchok.getHead()), globals);
            }
            else
            {
              // Label 8 adjoins each frame and answers FALSE for each; globals is the only
              // captured state.
              result = gmatchok.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{globals}));
            }
          }
          break;
        case 2: 
          if ((((gmatchok = MatchEqualPair(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
          {
            // Rule 2 has no streamed branch: a successful pair match answers TRUE even when exp is
            // CallXOperator.
            result = SucceedMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)gmatchok.getHead()), globals);
          }
          break;
        case 1: 
          if ((((gmatchok = MatchHeadItem(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
          {
            if ((exp != SymbolAtoms.CallXOperator))
            {
              result = SucceedOptional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)gmatchok.getHead()), globals);
            }
            else
            {
              result = gmatchok.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{globals}));
            }
          }
          break;
        case 0: 
          if ((((gmatchok = MatchFirstGroup(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
          {
            if ((exp != SymbolAtoms.CallXOperator))
            {
              result = SucceedLeading(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)gmatchok.getHead()), globals);
            }
            else
            {
              result = gmatchok.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
            }
          }
          break;
      }
      // A failed match gives theEmptyStream in streamed mode. Otherwise a symbol exp passes
      // through, and any other exp is rejected.
      if (((gmatchok == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
      {
        if ((exp == SymbolAtoms.CallXOperator))
        {
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
          {
            result = exp;
          }
          else
          {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Builds a fresh closure for the same rule, bound to another environment. The constructor does
    /// not keep globals, so passing null loses nothing.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {

      return new MatchClosure2(this.closureid, env, null);
    }
	}

}

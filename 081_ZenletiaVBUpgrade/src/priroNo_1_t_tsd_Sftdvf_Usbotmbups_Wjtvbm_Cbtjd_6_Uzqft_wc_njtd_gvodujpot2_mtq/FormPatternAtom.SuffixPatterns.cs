/*
 * Matches a string against fixed eight-character endings and yields a stream of frames in which
 * LispSymbols.Rest is bound to the characters in front of the ending. Each ending has its own
 * chain of methods. MatchSuffixX accepts only a StringAtom and turns it into a character list.
 * MatchSuffixXChars starts the search at the list head. SearchSuffixX walks every tail of the list
 * while widening a SegmentAtom over the skipped characters, and IsTailX tests whether the current
 * tail is exactly the wanted characters. Any failure returns KStream.theEmptyStream, and the
 * search loop tests results against that same object, so IsTail must return it and not some other
 * empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq {
  public partial class FormPatternAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Entry point for the first ending. Any input other than a StringAtom, including lists and
    /// symbols, cannot match and yields the empty stream without any search.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix00578B2E(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;
    // toCharList turns the string into a Compound of character atoms, which is the shape that the
    // search and IsTail00578B2E walk with car and cdr.
    if ((exp) is (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
    {return MatchSuffix00578B2EChars((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp)).toCharList(),cframe,env,globals);} else
    { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}

    /// <summary>
    /// Passes the character list twice: once as the moving position and once as the fixed start of
    /// the Rest segment, so the search begins with an empty prefix.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix00578B2EChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return SearchSuffix00578B2E(exp,exp,cframe,env,globals);}

    /// <summary>
    /// exp is the tail still to be tested and iseg is where the Rest segment begins. Each pass of
    /// the loop tests one tail and then drops one leading character, so a list of n characters gets
    /// n tests inside the loop plus one final test on nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchSuffix00578B2E(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;

      // The caller's frame is kept before Rest is bound, so that the promise built on a match
      // carries the frame without this search's binding.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstresult = null;
      // The segment is built from iseg and the current position. It is empty at the start, because
      // both arguments are the same list on the first call from MatchSuffix00578B2EChars.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segres = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
      // The bound value is the segres object itself, and setEnd later changes that object in
      // place. The binding therefore always shows the prefix skipped up to the tail that is being
      // tested.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest,segres));
      while (exp != Compound.nil) {
        // On the first matching tail, the search stops walking and returns the match interleaved
        // with a GenericPromise. The promise holds this instance, the number 48, the matched
        // position, the segment start and the frame from before the binding. No further tails are
        // tested here.
        if ((firstresult = IsTail00578B2E(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {return firstresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,48,new object[]{exp,iseg,oldframe,env,globals}));}
        exp = exp.cdr;
        // The segment end moves after exp advances. For "X00578B2E", the first tail has nine
        // characters and fails; then exp moves to "00578B2E", and Rest covers "X" when that tail
        // matches.
        segres.setEnd(exp);
      }
      // This runs only when no tail inside the loop matched. exp is then nil, which gets the same
      // test, so an empty input string also reaches this line directly.
      return IsTail00578B2E(exp,cframe,env,globals);
    }

    /// <summary>
    /// Succeeds only when the tail has exactly eight elements. Because of that, a shorter or longer
    /// tail fails at once, and only the string's last eight characters can ever match. A success
    /// returns the frame itself as the result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTail00578B2E(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;
      // The length check comes before any car access, so the eight steps down the list below
      // cannot run past its end.
      if (exp.Length() == 8) {
        // The characters are compared in order with equalp against named ConversionConstants, and
        // the first mismatch returns the empty stream. For the first ending the sequence is
        // Digit0Char, Digit0Char, Digit5Char, Digit7Char, Digit8Char, CharB, Digit2Char, CharE.
        if (!exp.car.equalp(ConversionConstants.Digit0Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit0Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit5Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit7Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit8Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharB)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit2Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharE)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        // The frame is returned as the single result. It already holds the Rest binding added by
        // SearchSuffix00578B2E.
        return cframe;
      }
      // Reached for any tail whose length is not eight, including the nil list given after the
      // search loop ends.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    /// <summary>
    /// Same type gate as MatchSuffix00578B2E, for the second ending. Anything but a StringAtom
    /// gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix0071B33C(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp) is (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
    {return MatchSuffix0071B33CChars((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp)).toCharList(),cframe,env,globals);} else
    { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}

    /// <summary>
    /// Starts SearchSuffix0071B33C with an empty Rest segment at the head of the character list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix0071B33CChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return SearchSuffix0071B33C(exp,exp,cframe,env,globals);}

    /// <summary>
    /// Walks the tails in the same way as SearchSuffix00578B2E and stops at the first tail that
    /// IsTail0071B33C accepts.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchSuffix0071B33C(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;

      Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstresult = null;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segres = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
      // Rest is bound to the segment that grows as characters are skipped, while oldframe stays
      // free of it for the promise.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest,segres));
      while (exp != Compound.nil) {
        // The promise made on a match holds the number 47 and the same kind of arguments as in the
        // first search.
        if ((firstresult = IsTail0071B33C(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {return firstresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,47,new object[]{exp,iseg,oldframe,env,globals}));}
        exp = exp.cdr;
        segres.setEnd(exp);
      }
      // Final test after the walk reaches nil, so an input with no matching tail ends with the
      // result of this check.
      return IsTail0071B33C(exp,cframe,env,globals);
    }

    /// <summary>
    /// Accepts only a tail of exactly eight characters: Digit0Char, Digit0Char, Digit7Char,
    /// Digit1Char, CharB, Digit3Char, Digit3Char, CharC, in that order.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTail0071B33C(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;
      // Tails that are not exactly eight long are rejected before their elements are read.
      if (exp.Length() == 8) {
        if (!exp.car.equalp(ConversionConstants.Digit0Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit0Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit7Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit1Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharB)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit3Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit3Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharC)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        // A full match returns the frame carrying the Rest binding of the calling search.
        return cframe;
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    /// <summary>
    /// Type gate for the third ending, turning a StringAtom into its character list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix00AACD66(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp) is (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
    {return MatchSuffix00AACD66Chars((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp)).toCharList(),cframe,env,globals);} else
    { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}

    /// <summary>
    /// Starts SearchSuffix00AACD66 at the list head with an empty Rest segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix00AACD66Chars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return SearchSuffix00AACD66(exp,exp,cframe,env,globals);}

    /// <summary>
    /// Same walk as the other searches. Rest grows by one character for each tail that fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchSuffix00AACD66(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;

      Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstresult = null;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segres = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest,segres));
      while (exp != Compound.nil) {
        // The promise made on a match holds the number 46 together with the position, segment
        // start and the frame from before the binding.
        if ((firstresult = IsTail00AACD66(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {return firstresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,46,new object[]{exp,iseg,oldframe,env,globals}));}
        exp = exp.cdr;
        segres.setEnd(exp);
      }
      // Test on the nil tail after every non-empty tail has failed.
      return IsTail00AACD66(exp,cframe,env,globals);
    }

    /// <summary>
    /// Exact-length test for the third ending: Digit0Char, Digit0Char, CharA, CharA, CharC, CharD,
    /// Digit6Char, Digit6Char.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTail00AACD66(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;
      // The length guard means a string shorter than eight characters never matches, since no tail
      // of it can reach this length.
      if (exp.Length() == 8) {
        if (!exp.car.equalp(ConversionConstants.Digit0Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit0Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharA)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharA)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharC)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharD)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit6Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit6Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        // All eight comparisons passed, so the frame with Rest bound is the result.
        return cframe;
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    /// <summary>
    /// Type gate for the fourth ending. Only a StringAtom goes on to a search.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix00D4FF7F(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp) is (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
    {return MatchSuffix00D4FF7FChars((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp)).toCharList(),cframe,env,globals);} else
    { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}

    /// <summary>
    /// Starts SearchSuffix00D4FF7F with the moving position and the segment start set to the same
    /// list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix00D4FF7FChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return SearchSuffix00D4FF7F(exp,exp,cframe,env,globals);}

    /// <summary>
    /// Tail walk for the fourth ending, built the same way as the three searches above.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchSuffix00D4FF7F(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;

      Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstresult = null;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segres = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest,segres));
      while (exp != Compound.nil) {
        // The promise made on a match holds the number 45 and the state at the point where the
        // tail matched.
        if ((firstresult = IsTail00D4FF7F(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {return firstresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,45,new object[]{exp,iseg,oldframe,env,globals}));}
        exp = exp.cdr;
        segres.setEnd(exp);
      }
      // Last check on nil after the walk.
      return IsTail00D4FF7F(exp,cframe,env,globals);
    }

    /// <summary>
    /// Exact-length test for the fourth ending: Digit0Char, Digit0Char, CharD, Digit4Char, CharF,
    /// CharF, Digit7Char, CharF.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTail00D4FF7F(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;
      // The comparisons run only on a tail of exactly eight elements, and any other length gives
      // the empty stream.
      if (exp.Length() == 8) {
        if (!exp.car.equalp(ConversionConstants.Digit0Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit0Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharD)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit4Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharF)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharF)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.Digit7Char)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        if (!exp.car.equalp(ConversionConstants.CharF)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        exp = exp.cdr;
        // Success returns the frame holding the Rest segment.
        return cframe;
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

    /// <summary>
    /// Type gate for the last chain. Anything that is not a StringAtom gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix44(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp) is (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
    {return MatchSuffix44Chars((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp)).toCharList(),cframe,env,globals);} else
    { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}

    /// <summary>
    /// Starts SearchSuffix44 at the head of the character list with an empty Rest segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix44Chars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return SearchSuffix44(exp,exp,cframe,env,globals);}

    /// <summary>
    /// Uses the same tail walk as the other searches, but each tail is tested by m62414 and not by
    /// an IsTail method in this file.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchSuffix44(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {;

      Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstresult = null;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segres = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
      // As in the other searches, Rest is bound to the growing segment before any tail is tested,
      // so m62414 receives a frame that already has it.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest,segres));
      while (exp != Compound.nil) {
        // Any result from m62414 other than the empty stream ends the walk. It is interleaved with
        // a promise holding the number 44 and the state at this position.
        if ((firstresult = m62414(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {return firstresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,44,new object[]{exp,iseg,oldframe,env,globals}));}
        exp = exp.cdr;
        segres.setEnd(exp);
      }
      // When no tail in the loop matched, the nil tail goes to m62414 and its result is returned
      // as it is.
      return m62414(exp,cframe,env,globals);
    }} 
}

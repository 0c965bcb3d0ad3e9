/*
 * Matches an argument list against one of four fixed shapes and, when it matches, builds a new
 * call from the values it captured. apply picks the shape by closureid. In every shape the first
 * argument must pass the TypeDotMarker functor check with exactly two IdMarker operands, and it is
 * bound to LetterT. The second argument is bound to Name. Everything after that is bound to Props
 * as a SegmentAtom, provided no element is a VbProp form carrying the shape's tag. Stream steps do
 * not use lambdas: each step is a GenericInternalFunction or GenericPromise holding an integer
 * label and a state array, and call switches on that label to resume the right method. The matched
 * frame is then adjoined to the closure's environment, and a Build method assembles the result
 * through the VbObjectMarker value, using a type-tag list that is built once and cached in
 * SexpressionAtomTable.
 */
namespace Zenletia.VBUpgrade.PatternMatching3 {
    #region === Class: Zenletia.VBUpgrade.PatternMatching3.MatchClosure2 ===

    /// <summary>
    /// A ClosureAtom whose behaviour is fixed by closureid. Its four pipelines are laid out in file
    /// order: closureid 3 runs from MatchSequence to BuildRuleExpansion, 2 from MatchSequenceRest
    /// to BuildSequenceRule, 1 from MatchTermSequence to BuildTermRule, and 0 from
    /// MatchBodySequence to BuildBodyRule. Each pipeline owns a block of eight continuation labels:
    /// 24–31, 16–23, 8–15 and 0–7 respectively. A label given when a GenericInternalFunction or
    /// GenericPromise is constructed must match a case in call, so renumbering one side means
    /// renumbering the other.
    /// </summary>
    [System.Serializable]
    public class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
        #region === Method: MatchSequence ===
        /// <summary>
        /// Entry of the closureid 3 pipeline. Starting from an empty PairFrame,
        /// MatchFirstAlternative matches the head argument. Each frame it yields goes through label
        /// 30 to BindLeadingSingle together with the remaining arguments, so the result holds every
        /// frame that survives both stages. An empty argument list yields the empty stream
        /// directly, and apply treats that as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 46: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  startFrame;
            // PairFrame.nil is the empty frame. Along the success path of this pipeline, only
            // LetterT, Name and Props are added on top of it; the head checks return the frame
            // they are given unchanged.
            startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // exp.cdr is saved in the continuation state instead of being matched now, because
            // BindLeadingSingle must run once for each frame the head match produces, each time on
            // the same remaining arguments.
            return MatchFirstAlternative(exp.car, startFrame, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 30 , new object[] {exp.cdr, env, globals} ) );
          } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: BindLeadingSingle ===
        /// <summary>
        /// Second stage of closureid 3. It binds Name to the first remaining argument, then hands
        /// everything after it to MatchSegmentChain as both the moving cursor and the fixed segment
        /// start. With args (H N x y), once H has matched, this receives (N x y), binds Name to N
        /// and walks (x y). If nothing follows the head argument, the match fails with the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 47: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            /* 48: seq */
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Name, exp.car ) );
            // The list moves past the Name cell before segment matching, so the Props segment
            // never includes the Name argument.
            exp = exp.cdr;
          }
          else {
            /* 49: Exit */
            /* 51: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          // exp is passed twice on purpose. The first copy is the cursor that advances; the second
          // (iseg) stays fixed as the start of the Props segment.
          return MatchSegmentChain(exp, exp, env, cframe, globals);
        }
        #endregion

        #region === Method: MatchSegmentChain ===
        /// <summary>
        /// Gathers the tail after Name into one SegmentAtom bound to Props. An element is accepted
        /// only when MatchElementFrame lets it through, that is, when it is not a VbProp form whose
        /// first argument is DataTypeTag. One such element anywhere in the tail fails the whole
        /// match. Example: for (x y) with neither element excluded, the loop runs twice, the
        /// segment end moves to (y) and then to nil, and FinishIfEmptyList returns the frame with
        /// Props spanning x and y. For an empty tail the loop is skipped and Props is bound to an
        /// empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // traverse_result holds the outcome of the end-of-list test made at the top of each
          // iteration. Failure throughout this class is signalled by returning
          // KStream.theEmptyStream, and every test compares against that value.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          /* 52: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  segmentFrame;
            // segmentFrame starts as the incoming frame and gains the Props binding once, before
            // the walk. The frame handed back at the end is segmentFrame, not elementFrames.
            segmentFrame = cframe;
            /* 53: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  elementFrames;
            // elementFrames serves as both the input frame for each element test and that test's
            // result. MatchElementFrame returns its input frame unchanged on success, so the frame
            // carried forward holds the same bindings as cframe.
            elementFrames = segmentFrame;
            /* 54: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  segment;
            // The segment starts empty, with both start and end at the current position. setEnd
            // below widens it one element at a time.
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp );
            // Props is bound to the same SegmentAtom instance that the loop later moves forward
            // through setEnd.
            segmentFrame = segmentFrame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Props, segment ) );
          // The loop ends at the end of the list. It returns early when an element is rejected,
          // when the end test succeeds, or when an element yields more than one frame.
          while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 55: if */
            if ( (traverse_result = FinishIfEmptyList(exp, segmentFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              // On this branch the finished frame is interleaved with a GenericPromise under label
              // 28. The promise carries the current position, the segment start, the pre-Props
              // frame, env and globals, so further results are computed only when the promise is
              // resumed through call.
              return traverse_result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 28 , new object[] {exp, iseg, cframe, env, globals}));
            }
            /* 56: if */
            if ( (elementFrames = MatchElementFrame(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)elementFrames, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              // exp advances before the singleton test, so both the in-place path and the flatmap
              // continuation see the list that follows the element just accepted.
              exp = exp.cdr;
              /* 57: if */
              if ( elementFrames.isSingletonStream() )
              {
                // With exactly one frame, the stream is unwrapped back to a Frame. This keeps the
                // walk iterative instead of nesting one continuation per element.
                elementFrames = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)elementFrames.getHead());
              }
              else {
                // With several frames, the rest of the walk resumes once per frame through label
                // 29. That label calls this method again with the advanced list and the same iseg,
                // so each branch builds a new segment that still begins at the original start.
                return elementFrames.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 29 , new object[] {exp, iseg, globals} ) );
              }
            }
            else {
              /* 58: Exit */
              /* 59: Exit */
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The segment end follows the cursor after every accepted element. From a start of (x
            // y), the end goes (x y), then (y), then nil.
            segment.setEnd(exp);
          }
          /* 61: Exit*/
          return FinishIfEmptyList(exp, segmentFrame, env, globals);
        }
        #endregion

        #region === Method: MatchElementFrame ===
        /// <summary>
        /// Negative test for one tail element. If MatchFunctorCall finds a VbProp form whose first
        /// argument is DataTypeTag, the element is rejected with the empty stream; otherwise the
        /// frame passed in is returned unchanged. Bindings that MatchFunctorCall builds, such as
        /// Propargs, are discarded because only whether it matched is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 62: if */
          if ( MatchFunctorCall(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            /* 63: Exit */
            /* 65: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          /* 66: Exit*/
          return cframe;
        }
        #endregion

        #region === Method: FinishIfEmptyList ===
        /// <summary>
        /// Succeeds only at the end of the list: it returns the given frame when exp is nil and the
        /// empty stream otherwise. As the last step of MatchSegmentChain, it ensures a frame is
        /// produced only after the whole tail has been consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishIfEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 67: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 68: Exit*/
            return cframe;
          }
          else {
            /* 69: Exit */
            /* 71: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchFunctorCall ===
        /// <summary>
        /// Checks whether exp is a VbProp functor form using WfeHelper.wfeFunctorCheckExpression,
        /// which returns null when the check fails. On success the checked value is cast to
        /// Compound, its car is skipped as the functor, and its cdr (the argument list) goes to
        /// MatchFunctorBody. A non-matching exp gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 72: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
          {
            // The cast relies on a non-null check result being a Compound. Only the arguments
            // after the functor are examined further.
            return MatchFunctorBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 73: Exit */
            /* 75: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchFunctorBody ===
        /// <summary>
        /// Requires the first argument to equal DataTypeTag by equalp, and consumes it. The
        /// remaining arguments are matched as a Propargs segment. If the frame already has a
        /// Propargs value, they must repeat that segment element by element
        /// (MatchBoundSegmentElements); otherwise any remaining arguments are accepted and bound
        /// (MatchSegmentBinding). An empty argument list fails before equalp is called.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 76: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.DataTypeTag) )
          {
            /* 77: seq */
            exp = exp.cdr;
          }
          else {
            /* 78: Exit */
            /* 80: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          /* 82: if */
          if ( cframe.getValue( ParserSymbols.Propargs ) != null )
          {
            // A non-null getValue result is taken to mean Propargs is already bound.
            // MatchBoundSegmentElements reads the same binding again through getBinding.
            return MatchBoundSegmentElements(exp, cframe, env, globals);
          }
          else {
            // Both list arguments start at the same cell. MatchSegmentBinding advances only the
            // first and keeps the second as the segment start.
            return MatchSegmentBinding(exp, exp, cframe, env, globals);
          }
        }
        #endregion

        #region === Method: MatchSegmentBinding ===
        /// <summary>
        /// Binds Propargs to a SegmentAtom over the remaining arguments and widens it until the
        /// list runs out, so on this path every argument list is accepted, including an empty one.
        /// Example: for (u v), the end moves from (u v) to (v) to nil, and FinishSegmentRest
        /// returns the frame with Propargs spanning u and v.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          /* 83: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  originalFrame;
            // originalFrame keeps the frame from before Propargs was added. The label 26 promise
            // resumes from it, so a retry binds Propargs once instead of stacking a second binding
            // on the first.
            originalFrame = cframe;
            /* 84: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  segment;
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp );
            // From here on cframe includes Propargs, and every frame this method returns carries
            // it.
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Propargs, segment ) );
          while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 85: if */
            if ( (traverse_result = FinishSegmentRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              // The promise state holds exp, iseg and originalFrame. Call case 26 re-enters this
              // method with exp.cdr, so the resumed walk starts one element further on while the
              // segment keeps the same start.
              return traverse_result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 26 , new object[] {exp, iseg, originalFrame, env, globals}));
            }
            exp = exp.cdr;
            // The end is updated after the cursor moves, so after n steps the segment covers
            // exactly the first n arguments after iseg.
            segment.setEnd(exp);
          }
          /* 87: Exit*/
          return FinishSegmentRest(exp, cframe, env, globals);
        }
        #endregion

        #region === Method: MatchBoundSegmentElements ===
        /// <summary>
        /// Matches the remaining arguments against a Propargs segment bound earlier. It walks the
        /// segment from getStart to getEnd, requiring each argument to be equalp to the segment
        /// element at the same position, then requires the arguments to end exactly there. With a
        /// bound segment (a b): (a b) succeeds; (a b c) fails in FinishBoundSegment; (a) fails when
        /// the arguments run out first; (a x) fails on the mismatch. A Propargs value that is not a
        /// SegmentAtom raises error #3055.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 88: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentEnd;
            // Both walking cursors start as null and are set only on the SegmentAtom branch. The
            // other branch throws, so the loop never runs with them unset.
            segmentEnd = null;
            /* 89: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentCursor;
            segmentCursor = null;
            /* 90: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  boundValue;
            // The caller comes here only after getValue found a Propargs value, and this lookup
            // depends on that check.
            boundValue = cframe.getBinding( ParserSymbols.Propargs ).firstValue();
            /* 91: if */
            if ( boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )
            {
              /* 92: var */
              Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  boundSegment;
              boundSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)boundValue;
              /* 93: var */
              segmentEnd = boundSegment.getEnd();
              /* 94: var */
              segmentCursor = boundSegment.getStart();
            }
            else {
              // A non-SegmentAtom under Propargs is treated as a matcher error, not a failed
              // match. It leaves as an exception instead of the empty stream and propagates out of
              // apply, which has no handler for it.
              throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
          // The walk stops when the cursor reaches the cell the segment recorded as its end. If
          // start and end are the same cell, the bound segment is empty and the loop does not run.
          while ( segmentCursor != segmentEnd)
          {
            /* 95: if */
            if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
            {
              /* 96: if */
              if ( !exp.car.equalp(segmentCursor.car) )
              {
                /* 97: Exit */
                /* 99: Exit */
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
            }
            else {
              /* 100: Exit */
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /* 101: seq */
            segmentCursor = segmentCursor.cdr;
            // The segment cursor and the argument list advance together, keeping positions aligned
            // for the next equalp comparison.
            exp = exp.cdr;
          }
          /* 103: Exit*/
          return FinishBoundSegment(exp, cframe, env, globals);
        }
        #endregion

        #region === Method: FinishBoundSegment ===
        /// <summary>
        /// Final check after a repeated segment: the frame is returned only if no arguments remain.
        /// This is what rejects extra trailing arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 104: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 105: Exit*/
            return cframe;
          }
          else {
            /* 106: Exit */
            /* 108: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishSegmentRest ===
        /// <summary>
        /// End test for MatchSegmentBinding. It returns the frame, carrying Propargs, when exp is
        /// nil, and the empty stream otherwise. It is also the early-exit test at the top of each
        /// iteration of that loop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 109: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 110: Exit*/
            return cframe;
          }
          else {
            /* 111: Exit */
            /* 113: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchFirstAlternative ===
        /// <summary>
        /// Matches the head argument for closureid 3. For each frame that passes
        /// MatchFunctorWrapper, label 25 binds LetterT to the whole head form. The original exp
        /// goes into the continuation state because MatchFunctorWrapper returns frames only, not
        /// the form it checked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          return (traverse_result = MatchFunctorWrapper(exp, cframe, env, globals)).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 25 , new object[] {exp, env, globals} ) );
        }
        #endregion

        #region === Method: BindSingleTerm ===
        /// <summary>
        /// Adds LetterT, bound to the head argument exactly as it appeared in the argument list, to
        /// a frame from the head match. It never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          return cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.LetterT, exp ) );
        }
        #endregion

        #region === Method: MatchFunctorWrapper ===
        /// <summary>
        /// Head check for closureid 3: the argument must pass the TypeDotMarker functor check, and
        /// its argument list goes to MatchFunctorPair. A failed check gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorWrapper(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 115: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
          {
            return MatchFunctorPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 116: Exit */
            /* 118: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchFunctorPair ===
        /// <summary>
        /// Requires at least one operand. The first must be an IdMarker form whose only argument
        /// equals CSTextLibCtlName (MatchOperandCall). For each frame that produces, label 24
        /// passes the rest of the operand list to MatchOperandPrefix. An empty operand list gives
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 119: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            // exp.cdr goes into the state array so that the second-operand check runs on each
            // frame MatchOperandCall yields.
            return MatchOperandCall(exp.car, cframe, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 24 , new object[] {exp.cdr, env, globals} ) );
          }
          else {
            /* 121: Exit */
            /* 123: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchOperandPrefix ===
        /// <summary>
        /// Requires exactly one remaining operand (non-empty, with a nil cdr) and checks it with
        /// MatchOperandFunctorForm. Together with MatchFunctorPair, this means the TypeDotMarker
        /// form must have exactly two operands; with one or three, the match fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 124: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
          {
            return MatchOperandFunctorForm(exp.car, cframe, env, globals);
          }
          else {
            /* 125: Exit */
            /* 127: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchOperandFunctorForm ===
        /// <summary>
        /// Checks the second operand of the head form: it must pass the IdMarker functor check, and
        /// its own arguments go to FinishOperandTerm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 128: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
          {
            return FinishOperandTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 129: Exit */
            /* 131: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishOperandTerm ===
        /// <summary>
        /// Accepts only a one-element list whose element equals SilgEditName. closureid 2 ends its
        /// head check with the same value, while closureid 1 and 0 use SidtEditName and
        /// SicrEditName in this position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOperandTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 132: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.SilgEditName) )
          {
            /* 133: Exit*/
            return cframe;
          }
          else {
            /* 134: Exit */
            /* 136: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchOperandCall ===
        /// <summary>
        /// Checks the first operand of the head form: it must pass the IdMarker functor check, and
        /// the arguments after the functor go to FinishOperandCall.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 137: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
          {
            return FinishOperandCall(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 138: Exit */
            /* 140: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishOperandCall ===
        /// <summary>
        /// Accepts only a single argument equal to CSTextLibCtlName by equalp; an empty list, a
        /// longer list or any other value fails. All four pipelines make the same demand of the
        /// first head operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOperandCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 141: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CSTextLibCtlName) )
          {
            /* 142: Exit*/
            return cframe;
          }
          else {
            /* 143: Exit */
            /* 145: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: BuildRuleExpansion ===
        /// <summary>
        /// Builds the closureid 3 result from an environment where the matched frame has been
        /// adjoined, so LetterT, Name and Props come from the match. VbObjectMarker and VbProp come
        /// from whatever that environment holds for them. The VbProp value is applied to the cached
        /// list (DataTypeTag Int64TypeName). The VbObjectMarker value is then applied to an
        /// argument list built by nested crossCons calls: LetterT, then Name, then that VbProp
        /// result, then the Props value passed through crossAppend with nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 144: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  objectMarker;
            // All five lookups use the env passed in. Both callers, apply and call case 31, pass
            // env.adjoin(frame), never the bare closure environment.
            objectMarker = env.lookupVariable(ParserSymbols.VbObjectMarker);
            /* 145: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  letterT;
            letterT = env.lookupVariable(ParserSymbols.LetterT);
            /* 146: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  nameValue;
            nameValue = env.lookupVariable(ParserSymbols.Name);
            /* 147: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  vbProp;
            vbProp = env.lookupVariable(ParserSymbols.VbProp);
            /* 148: if */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeTag;
            // The type-tag list is built on first use and stored in
            // SexpressionAtomTable.UnsetCompound43. Later calls from any instance reuse that same
            // Compound instead of building a new one.
            if ( SexpressionAtomTable.UnsetCompound43 != null ) typeTag = SexpressionAtomTable.UnsetCompound43; else {
              // The list has two cells: DataTypeTag, then Int64TypeName, ending in nil.
              typeTag = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( SexpressionAtomTable.DataTypeTag, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( SexpressionAtomTable.Int64TypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) );
              SexpressionAtomTable.UnsetCompound43 = typeTag;
            }
            // nameValue.crossCons wraps the tail first and letterT.crossCons wraps that, which
            // puts LetterT in front. Both apply calls receive globals, with null as their second
            // argument.
            return objectMarker.apply( letterT.crossCons( nameValue.crossCons( vbProp.apply( typeTag, null, globals ).crossCons( env.lookupVariable( ParserSymbols.Props ).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ) ), null, globals);
        }
        #endregion

        #region === Method: MatchSequenceRest ===
        /// <summary>
        /// Entry of the closureid 2 pipeline, with the same shape as MatchSequence.
        /// MatchSequenceHead matches the head argument from an empty PairFrame, and each resulting
        /// frame continues through label 22 into MatchSingleSequenceBind with the remaining
        /// arguments. An empty argument list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 149: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  startFrame;
            startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // The head check here uses the same constants as closureid 3, CSTextLibCtlName then
            // SilgEditName. This pipeline differs in excluding VbProp forms tagged FormatTypeTag
            // from the tail, and in the tag list its builder uses.
            return MatchSequenceHead(exp.car, startFrame, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 22 , new object[] {exp.cdr, env, globals} ) );
          } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchSingleSequenceBind ===
        /// <summary>
        /// Binds Name to the argument after the head, then passes the rest to MatchSegmentRun with
        /// the segment start fixed at that rest. If no argument follows the head, the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSequenceBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 151: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            /* 152: seq */
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Name, exp.car ) );
            // Moving past the Name cell here keeps Name out of Props. For example, remaining (N p
            // q) gives Name = N and a walk over (p q).
            exp = exp.cdr;
          }
          else {
            /* 153: Exit */
            /* 155: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          // The same list is passed as both the moving position and the segment start.
          return MatchSegmentRun(exp, exp, env, cframe, globals);
        }
        #endregion

        #region === Method: MatchSegmentRun ===
        /// <summary>
        /// Tail walker for closureid 2, built like MatchSegmentChain. Props is bound once to a
        /// SegmentAtom starting at iseg. An element is kept only if MatchSequenceFunctor does not
        /// accept it (that is, it is not a VbProp form whose first argument is FormatTypeTag). The
        /// frame is returned only once the list is used up. Example: in tail (p q), if q is such a
        /// form the walk fails at q, and so the whole closureid 2 match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRun(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          /* 156: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  segmentFrame;
            segmentFrame = cframe;
            /* 157: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  elementFrames;
            // elementFrames is taken straight from cframe. segmentFrame has not yet gained Props
            // at this point, so the element tests start from the frame without it.
            elementFrames = cframe;
            /* 158: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  segment;
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp );
            // Props must be bound before the walk, because FinishSequenceMatch returns
            // segmentFrame, whose segment end is then moved by setEnd.
            segmentFrame = segmentFrame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Props, segment ) );
          while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 159: if */
            if ( (traverse_result = FinishSequenceMatch(exp, segmentFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              // Label 20 resumes lazily. It matches the car of the saved position against the
              // saved pre-Props frame and continues the walk through label 19.
              return traverse_result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 20 , new object[] {exp, iseg, cframe, env, globals}));
            }
            /* 160: if */
            if ( (elementFrames = MatchElementSequence(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)elementFrames, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              exp = exp.cdr;
              /* 161: if */
              if ( elementFrames.isSingletonStream() )
              {
                // Single frame: unwrap it and keep looping in place.
                elementFrames = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)elementFrames.getHead());
              }
              else {
                // Several frames: label 21 re-enters MatchSegmentRun for each one, with the
                // advanced list and the unchanged segment start.
                return elementFrames.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 21 , new object[] {exp, iseg, globals} ) );
              }
            }
            else {
              /* 162: Exit */
              /* 163: Exit */
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The segment end follows the cursor, so Props covers exactly the elements accepted so
            // far.
            segment.setEnd(exp);
          }
          /* 165: Exit*/
          return FinishSequenceMatch(exp, segmentFrame, env, globals);
        }
        #endregion

        #region === Method: MatchElementSequence ===
        /// <summary>
        /// Negation used by MatchSegmentRun. An element that MatchSequenceFunctor accepts causes
        /// failure; anything else passes, and the input frame is returned as is. The frame
        /// MatchSequenceFunctor builds, with its Propargs binding, is discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 166: if */
          if ( MatchSequenceFunctor(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            /* 167: Exit */
            /* 169: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          /* 170: Exit*/
          return cframe;
        }
        #endregion

        #region === Method: FinishSequenceMatch ===
        /// <summary>
        /// Returns the frame only when the list is exhausted. MatchSegmentRun uses it both as the
        /// test inside its loop and as its final result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequenceMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 171: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 172: Exit*/
            return cframe;
          }
          else {
            /* 173: Exit */
            /* 175: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchSequenceFunctor ===
        /// <summary>
        /// Tests for a VbProp functor form and passes its arguments to MatchSequenceArguments. A
        /// null from the WfeHelper check means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 176: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
          {
            return MatchSequenceArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 177: Exit */
            /* 179: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchSequenceArguments ===
        /// <summary>
        /// The closureid 2 counterpart of MatchFunctorBody, requiring FormatTypeTag instead of
        /// DataTypeTag as the first argument. After that, a Propargs value already in the frame
        /// selects the repeat check in MatchSequenceSegmentBound; otherwise MatchSequenceSegment
        /// binds whatever remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 180: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.FormatTypeTag) )
          {
            /* 181: seq */
            exp = exp.cdr;
          }
          else {
            /* 182: Exit */
            /* 184: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          /* 186: if */
          if ( cframe.getValue( ParserSymbols.Propargs ) != null )
          {
            return MatchSequenceSegmentBound(exp, cframe, env, globals);
          }
          else {
            return MatchSequenceSegment(exp, exp, cframe, env, globals);
          }
        }
        #endregion

        #region === Method: MatchSequenceSegment ===
        /// <summary>
        /// Binds Propargs to the arguments after FormatTypeTag and widens the segment to the end of
        /// the list. Example: for arguments (r), the loop runs once, the end moves from (r) to nil,
        /// and FinishSequenceTail returns the frame. With no arguments the loop is skipped and an
        /// empty segment is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          /* 187: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  originalFrame;
            // Kept so that the label 18 promise can restart from the frame without Propargs.
            originalFrame = cframe;
            /* 188: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  segment;
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp );
            // After this step cframe carries Propargs, and FinishSequenceTail returns that frame.
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Propargs, segment ) );
          while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 189: if */
            if ( (traverse_result = FinishSequenceTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              // Call case 18 re-enters with the cdr of the saved position, the same iseg and
              // originalFrame.
              return traverse_result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 18 , new object[] {exp, iseg, originalFrame, env, globals}));
            }
            exp = exp.cdr;
            // Calling setEnd after each step keeps the segment's start-to-end span equal to the
            // arguments walked so far.
            segment.setEnd(exp);
          }
          /* 191: Exit*/
          return FinishSequenceTail(exp, cframe, env, globals);
        }
        #endregion

        #region === Method: MatchSequenceSegmentBound ===
        /// <summary>
        /// Repeat check for a Propargs segment already in the frame. Each remaining argument must
        /// be equalp to the segment element at the same position, and FinishSequenceSegment then
        /// requires the arguments to be used up. A bound segment (k) accepts exactly (k); (), (j)
        /// and (k k) all fail. A value under Propargs that is not a SegmentAtom raises error #3055.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegmentBound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 192: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentEnd;
            segmentEnd = null;
            /* 193: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentCursor;
            segmentCursor = null;
            /* 194: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  boundValue;
            // Reads the value of the Propargs binding, which the caller has just confirmed through
            // getValue.
            boundValue = cframe.getBinding( ParserSymbols.Propargs ).firstValue();
            /* 195: if */
            if ( boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )
            {
              /* 196: var */
              Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  boundSegment;
              boundSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)boundValue;
              /* 197: var */
              segmentEnd = boundSegment.getEnd();
              /* 198: var */
              segmentCursor = boundSegment.getStart();
            }
            else {
              // Throws instead of returning the empty stream, so a malformed binding leaves apply
              // as an exception and the fallback there for failed matches does not run.
              throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
          // The loop runs once per element of the bound segment. An empty bound segment skips it
          // and goes straight to the end check.
          while ( segmentCursor != segmentEnd)
          {
            /* 199: if */
            if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
            {
              /* 200: if */
              if ( !exp.car.equalp(segmentCursor.car) )
              {
                /* 201: Exit */
                /* 203: Exit */
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
            }
            else {
              /* 204: Exit */
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /* 205: seq */
            segmentCursor = segmentCursor.cdr;
            // The argument list advances in step with the segment cursor.
            exp = exp.cdr;
          }
          /* 207: Exit*/
          return FinishSequenceSegment(exp, cframe, env, globals);
        }
        #endregion

        #region === Method: FinishSequenceSegment ===
        /// <summary>
        /// Accepts the frame only when no arguments remain after the repeated segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 208: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 209: Exit*/
            return cframe;
          }
          else {
            /* 210: Exit */
            /* 212: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishSequenceTail ===
        /// <summary>
        /// End-of-list test for MatchSequenceSegment: when exp is nil it returns the frame carrying
        /// Propargs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 213: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 214: Exit*/
            return cframe;
          }
          else {
            /* 215: Exit */
            /* 217: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchSequenceHead ===
        /// <summary>
        /// Head match for closureid 2. It runs MatchSequenceFunctorCall and, for each resulting
        /// frame, binds LetterT to the unmodified head form through label 17.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          return (traverse_result = MatchSequenceFunctorCall(exp, cframe, env, globals)).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 17 , new object[] {exp, env, globals} ) );
        }
        #endregion

        #region === Method: BindSequenceTerm ===
        /// <summary>
        /// Adds LetterT for the head argument and never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          return cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.LetterT, exp ) );
        }
        #endregion

        #region === Method: MatchSequenceFunctorCall ===
        /// <summary>
        /// The head argument must pass the TypeDotMarker check, and its operands go to
        /// MatchSequenceOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 219: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
          {
            return MatchSequenceOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 220: Exit */
            /* 222: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchSequenceOperands ===
        /// <summary>
        /// The first operand goes to MatchSequenceEndOperand, which requires an IdMarker form
        /// holding only CSTextLibCtlName. For each resulting frame, label 16 sends the rest to
        /// MatchSequenceEndPair. An empty operand list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 223: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            return MatchSequenceEndOperand(exp.car, cframe, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 16 , new object[] {exp.cdr, env, globals} ) );
          }
          else {
            /* 225: Exit */
            /* 227: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchSequenceEndPair ===
        /// <summary>
        /// Requires exactly one operand left, so the head form takes two operands in total, and
        /// checks it with MatchSequenceEndCall.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEndPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 228: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
          {
            return MatchSequenceEndCall(exp.car, cframe, env, globals);
          }
          else {
            /* 229: Exit */
            /* 231: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchSequenceEndCall ===
        /// <summary>
        /// The second operand must pass the IdMarker check, and its arguments go to
        /// FinishSequenceEndPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEndCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 232: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
          {
            return FinishSequenceEndPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 233: Exit */
            /* 235: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishSequenceEndPair ===
        /// <summary>
        /// The second operand's content must be the single value SilgEditName, the same value
        /// closureid 3 requires.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequenceEndPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 236: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.SilgEditName) )
          {
            /* 237: Exit*/
            return cframe;
          }
          else {
            /* 238: Exit */
            /* 240: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchSequenceEndOperand ===
        /// <summary>
        /// The first operand must pass the IdMarker check, and its arguments go to
        /// FinishSequenceEndOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEndOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 241: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
          {
            return FinishSequenceEndOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 242: Exit */
            /* 244: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishSequenceEndOperand ===
        /// <summary>
        /// The first operand's content must be exactly one element equal to CSTextLibCtlName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequenceEndOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 245: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CSTextLibCtlName) )
          {
            /* 246: Exit*/
            return cframe;
          }
          else {
            /* 247: Exit */
            /* 249: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: BuildSequenceRule ===
        /// <summary>
        /// Builds the closureid 2 result the same way as BuildRuleExpansion, except that the VbProp
        /// value is applied to the cached list (FormatTypeTag IntegerFormatName) kept in
        /// SexpressionAtomTable.UnsetCompound44. The argument list order is LetterT, Name, that
        /// VbProp result, then the Props segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSequenceRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 248: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  objectMarker;
            objectMarker = env.lookupVariable(ParserSymbols.VbObjectMarker);
            /* 249: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  letterT;
            letterT = env.lookupVariable(ParserSymbols.LetterT);
            /* 250: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  nameValue;
            nameValue = env.lookupVariable(ParserSymbols.Name);
            /* 251: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  vbProp;
            vbProp = env.lookupVariable(ParserSymbols.VbProp);
            /* 252: if */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeTag;
            // Built once and then reused. Each of the four builders has its own slot (43 to 46),
            // so no two pipelines share a tag list.
            if ( SexpressionAtomTable.UnsetCompound44 != null ) typeTag = SexpressionAtomTable.UnsetCompound44; else {
              // The list has two cells: FormatTypeTag followed by IntegerFormatName.
              typeTag = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( SexpressionAtomTable.FormatTypeTag, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( SexpressionAtomTable.IntegerFormatName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) );
              SexpressionAtomTable.UnsetCompound44 = typeTag;
            }
            // The Props lookup returns the segment bound by MatchSegmentRun. As in the other
            // builders, it passes through crossAppend with nil before being placed behind the
            // VbProp result.
            return objectMarker.apply( letterT.crossCons( nameValue.crossCons( vbProp.apply( typeTag, null, globals ).crossCons( env.lookupVariable( ParserSymbols.Props ).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ) ), null, globals);
        }
        #endregion

        #region === Method: MatchTermSequence ===
        /// <summary>
        /// Entry of the closureid 1 pipeline. MatchTermHead matches the first argument from an
        /// empty frame, then label 14 carries each frame into BindTermVariable with the remaining
        /// arguments. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 253: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  startFrame;
            startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // Compared with closureid 3 and 2, the head form here must end in SidtEditName. Tail
            // elements are rejected when they are VbProp forms tagged FormatTypeTag, as in
            // closureid 2.
            return MatchTermHead(exp.car, startFrame, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 14 , new object[] {exp.cdr, env, globals} ) );
          } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: BindTermVariable ===
        /// <summary>
        /// Binds Name to the second argument and walks the rest with MatchTermSegment, using the
        /// rest as both cursor and segment start. It fails if only the head argument was given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 255: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            /* 256: seq */
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Name, exp.car ) );
            // The Name cell is consumed here, so Props starts one cell after it.
            exp = exp.cdr;
          }
          else {
            /* 257: Exit */
            /* 259: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          return MatchTermSegment(exp, exp, env, cframe, globals);
        }
        #endregion

        #region === Method: MatchTermSegment ===
        /// <summary>
        /// Tail walker for closureid 1. It binds Props once to a SegmentAtom at iseg, keeps each
        /// element that MatchTermElement lets through, widens the segment after each, and at the
        /// end of the list returns segmentFrame through FinishTermSegment. Example: tail (a b c)
        /// with nothing rejected ends with Props spanning a, b and c. If b is a VbProp form tagged
        /// FormatTypeTag, the walk stops at b with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          /* 260: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  segmentFrame;
            segmentFrame = cframe;
            /* 261: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  elementFrames;
            // elementFrames is the frame fed to each element test, and it is replaced by that
            // test's single result.
            elementFrames = cframe;
            /* 262: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  segment;
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp );
            // Props goes on segmentFrame only; elementFrames keeps the frame without it.
            segmentFrame = segmentFrame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Props, segment ) );
          while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 263: if */
            if ( (traverse_result = FinishTermSegment(exp, segmentFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              // Label 12 resumes lazily: it matches the saved element against the saved frame and
              // continues through label 11.
              return traverse_result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 12 , new object[] {exp, iseg, cframe, env, globals}));
            }
            /* 264: if */
            if ( (elementFrames = MatchTermElement(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)elementFrames, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              // Advance before deciding how to continue, so both continuation paths start after
              // the accepted element.
              exp = exp.cdr;
              /* 265: if */
              if ( elementFrames.isSingletonStream() )
              {
                // One frame: unwrap it and loop again.
                elementFrames = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)elementFrames.getHead());
              }
              else {
                // Many frames: label 13 re-enters MatchTermSegment for each one, keeping iseg as
                // the segment start.
                return elementFrames.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 13 , new object[] {exp, iseg, globals} ) );
              }
            }
            else {
              /* 266: Exit */
              /* 267: Exit */
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Widen the segment to cover the element just accepted.
            segment.setEnd(exp);
          }
          /* 269: Exit*/
          return FinishTermSegment(exp, segmentFrame, env, globals);
        }
        #endregion

        #region === Method: MatchTermElement ===
        /// <summary>
        /// Negated check for one tail element. If MatchTermFunctor accepts the element, the walk
        /// fails; otherwise the input frame passes through unchanged, and the frame built by the
        /// check is dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 270: if */
          if ( MatchTermFunctor(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            /* 271: Exit */
            /* 273: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          /* 274: Exit*/
          return cframe;
        }
        #endregion

        #region === Method: FinishTermSegment ===
        /// <summary>
        /// Returns the frame when the tail is exhausted, and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTermSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 275: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 276: Exit*/
            return cframe;
          }
          else {
            /* 277: Exit */
            /* 279: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchTermFunctor ===
        /// <summary>
        /// Tests for a VbProp functor form, and passes its arguments to MatchTermArguments when the
        /// WfeHelper check returns non-null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 280: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
          {
            return MatchTermArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 281: Exit */
            /* 283: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchTermArguments ===
        /// <summary>
        /// Requires FormatTypeTag as the first argument and consumes it. A Propargs value already
        /// in the frame sends the rest to MatchTermBoundSegment for the repeat check; otherwise
        /// MatchTermSegmentBound binds the remainder as a new segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 284: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.FormatTypeTag) )
          {
            /* 285: seq */
            exp = exp.cdr;
          }
          else {
            /* 286: Exit */
            /* 288: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          /* 290: if */
          if ( cframe.getValue( ParserSymbols.Propargs ) != null )
          {
            return MatchTermBoundSegment(exp, cframe, env, globals);
          }
          else {
            return MatchTermSegmentBound(exp, exp, cframe, env, globals);
          }
        }
        #endregion

        #region === Method: MatchTermSegmentBound ===
        /// <summary>
        /// Binds Propargs to everything after FormatTypeTag. The segment starts at iseg and its end
        /// is moved to nil one step at a time. For arguments (s t), the end goes (s t), then (t),
        /// then nil, and FinishTermSegmentRest returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermSegmentBound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          /* 291: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  originalFrame;
            // The pre-Propargs frame is kept for the label 10 promise.
            originalFrame = cframe;
            /* 292: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  segment;
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp );
            // Every frame returned from here on carries this Propargs binding.
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Propargs, segment ) );
          while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 293: if */
            if ( (traverse_result = FinishTermSegmentRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              // Call case 10 re-enters with the cdr of the saved position, the same start and the
              // frame saved before Propargs was bound.
              return traverse_result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 10 , new object[] {exp, iseg, originalFrame, env, globals}));
            }
            exp = exp.cdr;
            // The end trails the cursor, so the segment always covers exactly the arguments walked
            // so far.
            segment.setEnd(exp);
          }
          /* 295: Exit*/
          return FinishTermSegmentRest(exp, cframe, env, globals);
        }
        #endregion

        #region === Method: MatchTermBoundSegment ===
        /// <summary>
        /// Repeat check for closureid 1. The arguments must equal, by equalp and in order, the
        /// elements of the SegmentAtom bound to Propargs, and none may be left over. With a bound
        /// segment (m n): (m n) passes; (m) runs out early; (m n o) leaves (o), so
        /// FinishTermBoundSegment fails. A non-SegmentAtom binding throws error #3055.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 296: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentEnd;
            segmentEnd = null;
            /* 297: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentCursor;
            segmentCursor = null;
            /* 298: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  boundValue;
            // Depends on the caller's getValue check having found Propargs.
            boundValue = cframe.getBinding( ParserSymbols.Propargs ).firstValue();
            /* 299: if */
            if ( boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )
            {
              /* 300: var */
              Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  boundSegment;
              boundSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)boundValue;
              /* 301: var */
              segmentEnd = boundSegment.getEnd();
              /* 302: var */
              segmentCursor = boundSegment.getStart();
            }
            else {
              // Reported as an exception instead of a failed match, so it propagates through
              // apply.
              throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
          // One iteration per element of the bound segment; when start and end are the same cell,
          // this goes straight to the end check.
          while ( segmentCursor != segmentEnd)
          {
            /* 303: if */
            if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
            {
              /* 304: if */
              if ( !exp.car.equalp(segmentCursor.car) )
              {
                /* 305: Exit */
                /* 307: Exit */
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
            }
            else {
              /* 308: Exit */
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /* 309: seq */
            segmentCursor = segmentCursor.cdr;
            // Both cursors step together.
            exp = exp.cdr;
          }
          /* 311: Exit*/
          return FinishTermBoundSegment(exp, cframe, env, globals);
        }
        #endregion

        #region === Method: FinishTermBoundSegment ===
        /// <summary>
        /// Accepts the frame only when the arguments end exactly where the repeated segment ended.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTermBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 312: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 313: Exit*/
            return cframe;
          }
          else {
            /* 314: Exit */
            /* 316: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishTermSegmentRest ===
        /// <summary>
        /// End-of-list test for MatchTermSegmentBound, returning the frame with its Propargs
        /// binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTermSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 317: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 318: Exit*/
            return cframe;
          }
          else {
            /* 319: Exit */
            /* 321: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchTermHead ===
        /// <summary>
        /// Head match for closureid 1. For each frame from MatchTermFunctorCall, label 9 binds
        /// LetterT to the original head form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          return (traverse_result = MatchTermFunctorCall(exp, cframe, env, globals)).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 9 , new object[] {exp, env, globals} ) );
        }
        #endregion

        #region === Method: BindTermConstant ===
        /// <summary>
        /// Adds LetterT for the head argument and never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          return cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.LetterT, exp ) );
        }
        #endregion

        #region === Method: MatchTermFunctorCall ===
        /// <summary>
        /// The head argument must pass the TypeDotMarker check, and its operands go to
        /// MatchTermFunctorArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 323: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
          {
            return MatchTermFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 324: Exit */
            /* 326: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchTermFunctorArgs ===
        /// <summary>
        /// The first operand is checked by MatchTermOperand (an IdMarker form holding only
        /// CSTextLibCtlName). Then, for each frame, label 8 checks the rest with MatchTermPair. An
        /// empty operand list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 327: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            return MatchTermOperand(exp.car, cframe, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 8 , new object[] {exp.cdr, env, globals} ) );
          }
          else {
            /* 329: Exit */
            /* 331: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchTermPair ===
        /// <summary>
        /// Exactly one operand must remain; it is checked by MatchTermOperandCall. One or three
        /// operands in total fail here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 332: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
          {
            return MatchTermOperandCall(exp.car, cframe, env, globals);
          }
          else {
            /* 333: Exit */
            /* 335: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchTermOperandCall ===
        /// <summary>
        /// The second operand must pass the IdMarker check, and its arguments go to
        /// FinishTermOperandPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermOperandCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 336: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
          {
            return FinishTermOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 337: Exit */
            /* 339: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishTermOperandPair ===
        /// <summary>
        /// The second operand's content must be the single value SidtEditName; this is what sets
        /// the closureid 1 head apart from the others.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTermOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 340: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.SidtEditName) )
          {
            /* 341: Exit*/
            return cframe;
          }
          else {
            /* 342: Exit */
            /* 344: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishTermOperandCall ===
        /// <summary>
        /// The first operand's content must be exactly one element equal to CSTextLibCtlName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTermOperandCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 345: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CSTextLibCtlName) )
          {
            /* 346: Exit*/
            return cframe;
          }
          else {
            /* 347: Exit */
            /* 349: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchTermOperand ===
        /// <summary>
        /// The first operand must pass the IdMarker check, and its arguments go to
        /// FinishTermOperandCall.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 350: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
          {
            return FinishTermOperandCall(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 351: Exit */
            /* 353: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: BuildTermRule ===
        /// <summary>
        /// Builds the closureid 1 result like the other builders, applying the VbProp value to the
        /// cached list (FormatTypeTag ShortDateFormatName) kept in
        /// SexpressionAtomTable.UnsetCompound45. The VbObjectMarker value is then applied to
        /// LetterT, Name, that result and the Props segment, in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTermRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 354: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  objectMarker;
            objectMarker = env.lookupVariable(ParserSymbols.VbObjectMarker);
            /* 355: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  letterT;
            letterT = env.lookupVariable(ParserSymbols.LetterT);
            /* 356: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  nameValue;
            nameValue = env.lookupVariable(ParserSymbols.Name);
            /* 357: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  vbProp;
            vbProp = env.lookupVariable(ParserSymbols.VbProp);
            /* 358: if */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeTag;
            // Built on first use and shared by every later call through slot 45.
            if ( SexpressionAtomTable.UnsetCompound45 != null ) typeTag = SexpressionAtomTable.UnsetCompound45; else {
              // The list has two cells: FormatTypeTag followed by ShortDateFormatName.
              typeTag = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( SexpressionAtomTable.FormatTypeTag, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( SexpressionAtomTable.ShortDateFormatName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) );
              SexpressionAtomTable.UnsetCompound45 = typeTag;
            }
            // The same nesting as the other builders: crossAppend of Props onto nil is the
            // innermost step, and LetterT is consed on last, so it ends up first.
            return objectMarker.apply( letterT.crossCons( nameValue.crossCons( vbProp.apply( typeTag, null, globals ).crossCons( env.lookupVariable( ParserSymbols.Props ).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ) ), null, globals);
        }
        #endregion

        #region === Method: MatchBodySequence ===
        /// <summary>
        /// Entry of the closureid 0 pipeline. MatchBodyHead matches the first argument from an
        /// empty frame, then label 6 carries each frame into BindBodyVariable with the remaining
        /// arguments. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 359: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  startFrame;
            startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // Here the head form must end in SicrEditName, and tail elements are rejected when
            // they are VbProp forms tagged DataTypeTag, as in closureid 3.
            return MatchBodyHead(exp.car, startFrame, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 6 , new object[] {exp.cdr, env, globals} ) );
          } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: BindBodyVariable ===
        /// <summary>
        /// Binds Name to the second argument and walks the rest with MatchBodySegment, using the
        /// rest as both cursor and segment start. It fails if only the head argument was given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodyVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 361: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            /* 362: seq */
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Name, exp.car ) );
            // The Name cell is consumed here, keeping it out of Props.
            exp = exp.cdr;
          }
          else {
            /* 363: Exit */
            /* 365: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          // The same list goes in twice: one copy as the moving position, the other as the fixed
          // segment start.
          return MatchBodySegment(exp, exp, env, cframe, globals);
        }
        #endregion

        #region === Method: MatchBodySegment ===
        /// <summary>
        /// Tail walker for closureid 0. Props is bound once to a SegmentAtom at iseg, each element
        /// must pass MatchBodyElement, the segment widens after each, and the frame is returned
        /// through FinishBodySegment once the list is exhausted. Example: for tail (d), the loop
        /// runs once, the end moves from (d) to nil, and the frame with Props spanning d is
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          /* 366: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  segmentFrame;
            segmentFrame = cframe;
            /* 367: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  elementFrames;
            // elementFrames starts as the frame without Props and is what each element test
            // receives.
            elementFrames = cframe;
            /* 368: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  segment;
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp );
            // Props is added to segmentFrame, the frame that FinishBodySegment eventually returns.
            segmentFrame = segmentFrame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Props, segment ) );
          while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 369: if */
            if ( (traverse_result = FinishBodySegment(exp, segmentFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              // Label 4 resumes lazily: it re-tests the saved element against the saved frame,
              // then continues through label 3.
              return traverse_result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 4 , new object[] {exp, iseg, cframe, env, globals}));
            }
            /* 370: if */
            if ( (elementFrames = MatchBodyElement(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)elementFrames, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              // Advance first, so both continuation paths begin after the accepted element.
              exp = exp.cdr;
              /* 371: if */
              if ( elementFrames.isSingletonStream() )
              {
                // One frame: unwrap it and continue in place.
                elementFrames = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)elementFrames.getHead());
              }
              else {
                // Many frames: label 5 re-enters MatchBodySegment for each one with the same
                // segment start.
                return elementFrames.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 5 , new object[] {exp, iseg, globals} ) );
              }
            }
            else {
              /* 372: Exit */
              /* 373: Exit */
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Move the segment end to the current position after each accepted element.
            segment.setEnd(exp);
          }
          /* 375: Exit*/
          return FinishBodySegment(exp, segmentFrame, env, globals);
        }
        #endregion

        #region === Method: MatchBodyElement ===
        /// <summary>
        /// Negated check for one tail element. An element that MatchBodyFunctorPair accepts fails
        /// the walk; anything else passes, and the input frame is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 376: if */
          if ( MatchBodyFunctorPair(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            /* 377: Exit */
            /* 379: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          /* 380: Exit*/
          return cframe;
        }
        #endregion

        #region === Method: FinishBodySegment ===
        /// <summary>
        /// Returns the frame when no tail elements remain, and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 381: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 382: Exit*/
            return cframe;
          }
          else {
            /* 383: Exit */
            /* 385: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchBodyFunctorPair ===
        /// <summary>
        /// Tests for a VbProp functor form and passes its arguments to MatchBodyFunctorArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFunctorPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 386: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
          {
            return MatchBodyFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 387: Exit */
            /* 389: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchBodyFunctorArgs ===
        /// <summary>
        /// Requires DataTypeTag as the first argument and consumes it. A Propargs value already in
        /// the frame sends the rest to MatchBodySegmentBound for the repeat check; otherwise
        /// MatchBodyBoundSegment binds the remainder as a new segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 390: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.DataTypeTag) )
          {
            /* 391: seq */
            exp = exp.cdr;
          }
          else {
            /* 392: Exit */
            /* 394: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          /* 396: if */
          if ( cframe.getValue( ParserSymbols.Propargs ) != null )
          {
            return MatchBodySegmentBound(exp, cframe, env, globals);
          }
          else {
            return MatchBodyBoundSegment(exp, exp, cframe, env, globals);
          }
        }
        #endregion

        #region === Method: MatchBodyBoundSegment ===
        /// <summary>
        /// Binds Propargs to the arguments after DataTypeTag and widens the segment to the end of
        /// the list, so on this path every argument list is accepted. For arguments (e f), the end
        /// goes (e f), then (f), then nil before FinishBodyTail returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          /* 397: var */
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  originalFrame;
            // Kept for the label 2 promise, so a retry does not stack Propargs twice.
            originalFrame = cframe;
            /* 398: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  segment;
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp );
            // From here on cframe carries Propargs, which FinishBodyTail hands back.
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Propargs, segment ) );
          while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 399: if */
            if ( (traverse_result = FinishBodyTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
            {
              // Call case 2 re-enters with the cdr of the saved position, the same iseg and
              // originalFrame.
              return traverse_result.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 2 , new object[] {exp, iseg, originalFrame, env, globals}));
            }
            exp = exp.cdr;
            // The end trails the cursor, so the segment covers exactly the arguments stepped over.
            segment.setEnd(exp);
          }
          /* 401: Exit*/
          return FinishBodyTail(exp, cframe, env, globals);
        }
        #endregion

        #region === Method: MatchBodySegmentBound ===
        /// <summary>
        /// Repeat check for closureid 0. The arguments must match, by equalp and position by
        /// position, the SegmentAtom already bound to Propargs, with nothing left over. A bound
        /// segment (g) accepts (g) and rejects (), (h) and (g g). A non-SegmentAtom binding raises
        /// error #3055.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySegmentBound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 402: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentEnd;
            segmentEnd = null;
            /* 403: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentCursor;
            segmentCursor = null;
            /* 404: var */
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  boundValue;
            // Relies on the caller's getValue check having found a Propargs value.
            boundValue = cframe.getBinding( ParserSymbols.Propargs ).firstValue();
            /* 405: if */
            if ( boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )
            {
              /* 406: var */
              Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  boundSegment;
              boundSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)boundValue;
              /* 407: var */
              segmentEnd = boundSegment.getEnd();
              /* 408: var */
              segmentCursor = boundSegment.getStart();
            }
            else {
              // Thrown instead of returned as the empty stream, so it leaves apply as an
              // exception.
              throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
          // The walk stops at the segment's recorded end cell; an empty bound segment skips the
          // loop.
          while ( segmentCursor != segmentEnd)
          {
            /* 409: if */
            if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
            {
              /* 410: if */
              if ( !exp.car.equalp(segmentCursor.car) )
              {
                /* 411: Exit */
                /* 413: Exit */
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
            }
            else {
              /* 414: Exit */
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /* 415: seq */
            segmentCursor = segmentCursor.cdr;
            // The argument list steps in lockstep with the segment cursor.
            exp = exp.cdr;
          }
          /* 417: Exit*/
          return FinishBodySegmentBound(exp, cframe, env, globals);
        }
        #endregion

        #region === Method: FinishBodySegmentBound ===
        /// <summary>
        /// Accepts the frame only when the arguments end together with the repeated segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBodySegmentBound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 418: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 419: Exit*/
            return cframe;
          }
          else {
            /* 420: Exit */
            /* 422: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishBodyTail ===
        /// <summary>
        /// End-of-list test for MatchBodyBoundSegment, returning the frame with Propargs when exp
        /// is nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBodyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 423: if */
          if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            /* 424: Exit*/
            return cframe;
          }
          else {
            /* 425: Exit */
            /* 427: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchBodyHead ===
        /// <summary>
        /// Head match for closureid 0. For each frame from MatchBodyFunctor, label 1 binds LetterT
        /// to the original head form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
          return (traverse_result = MatchBodyFunctor(exp, cframe, env, globals)).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 1 , new object[] {exp, env, globals} ) );
        }
        #endregion

        #region === Method: BindBodyConstant ===
        /// <summary>
        /// Adds LetterT for the head argument and never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodyConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          return cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.LetterT, exp ) );
        }
        #endregion

        #region === Method: MatchBodyFunctor ===
        /// <summary>
        /// The head argument must pass the TypeDotMarker check, and its operands go to
        /// MatchBodyArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 429: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
          {
            return MatchBodyArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 430: Exit */
            /* 432: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchBodyArguments ===
        /// <summary>
        /// The first operand is checked by MatchBodyOperand (an IdMarker form holding only
        /// CSTextLibCtlName). Then, for each frame, label 0 checks the remaining operands with
        /// MatchBodyPair. An empty operand list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 433: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
            return MatchBodyOperand(exp.car, cframe, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 0 , new object[] {exp.cdr, env, globals} ) );
          }
          else {
            /* 435: Exit */
            /* 437: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchBodyPair ===
        /// <summary>
        /// Exactly one operand must remain, and it goes to MatchBodyOperandCall. This limits the
        /// head form to two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 438: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
          {
            return MatchBodyOperandCall(exp.car, cframe, env, globals);
          }
          else {
            /* 439: Exit */
            /* 441: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchBodyOperandCall ===
        /// <summary>
        /// The second operand must pass the IdMarker check, and its arguments go to
        /// FinishBodyOperandPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyOperandCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 442: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
          {
            return FinishBodyOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 443: Exit */
            /* 445: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishBodyOperandPair ===
        /// <summary>
        /// The second operand's content must be the single value SicrEditName; this is what sets
        /// the closureid 0 head apart from the others.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBodyOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 446: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.SicrEditName) )
          {
            /* 447: Exit*/
            return cframe;
          }
          else {
            /* 448: Exit */
            /* 450: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: MatchBodyOperand ===
        /// <summary>
        /// The first operand must pass the IdMarker check, and its arguments go to
        /// FinishBodyOperandCall.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 451: if */
          if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
          {
            return FinishBodyOperandCall(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else {
            /* 452: Exit */
            /* 454: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: FinishBodyOperandCall ===
        /// <summary>
        /// The first operand's content must be exactly one element equal to CSTextLibCtlName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBodyOperandCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 455: if */
          if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CSTextLibCtlName) )
          {
            /* 456: Exit*/
            return cframe;
          }
          else {
            /* 457: Exit */
            /* 459: Exit */
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        #endregion

        #region === Method: BuildBodyRule ===
        /// <summary>
        /// Builds the closureid 0 result like the other builders, applying the VbProp value to the
        /// cached list (DataTypeTag DecimalTypeName) kept in SexpressionAtomTable.UnsetCompound46.
        /// The VbObjectMarker value is then applied to LetterT, Name, that result and the Props
        /// segment, in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBodyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          /* 460: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  objectMarker;
            objectMarker = env.lookupVariable(ParserSymbols.VbObjectMarker);
            /* 461: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  letterT;
            letterT = env.lookupVariable(ParserSymbols.LetterT);
            /* 462: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  nameValue;
            nameValue = env.lookupVariable(ParserSymbols.Name);
            /* 463: var */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  vbProp;
            vbProp = env.lookupVariable(ParserSymbols.VbProp);
            /* 464: if */
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeTag;
            // Built on first use and reused afterwards through slot 46.
            if ( SexpressionAtomTable.UnsetCompound46 != null ) typeTag = SexpressionAtomTable.UnsetCompound46; else {
              // The list has two cells: DataTypeTag followed by DecimalTypeName.
              typeTag = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( SexpressionAtomTable.DataTypeTag, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( SexpressionAtomTable.DecimalTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) );
              SexpressionAtomTable.UnsetCompound46 = typeTag;
            }
            // LetterT ends up first because its crossCons wraps everything else; Props comes last,
            // after passing through crossAppend with nil.
            return objectMarker.apply( letterT.crossCons( nameValue.crossCons( vbProp.apply( typeTag, null, globals ).crossCons( env.lookupVariable( ParserSymbols.Props ).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ) ), null, globals);
        }
        #endregion

        #region === Method: call ===
        /// <summary>
        /// Resumes a suspended step. Every GenericInternalFunction and GenericPromise built in this
        /// class carries this closure, a label and a state array, and this switch maps the label
        /// back to the method that continues the match. flatmap continuations use arg as the
        /// current frame; the promise labels (28, 26, 20, 18, 12, 10, 4, 2) use only their state.
        /// State layouts are positional: {rest, env, globals} for most flatmap labels, {rest, iseg,
        /// globals} for segment re-entry, {position, iseg, frame, env, globals} for promises, and
        /// {globals} for the build labels. A label with no case returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
            
            switch(label)
            {
              case 31:
                // Build labels 31, 23, 15 and 7 take the head of arg as the matched frame, adjoin
                // it to the closure's own env, pass the result through the shared static
                // InternalFunction.addjoinresult, and build the result from it. This is the
                // per-frame version of what apply does for the first frame only.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                // state[0] is globals, the only item stored for the build labels.
                return BuildRuleExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
              case 30:
                // Label 30: arg is a frame from the head match, and state[0] is the argument list
                // that follows the head.
                return BindLeadingSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 29:
                // Labels 29 and 27 use the closure's env field, because their state holds only the
                // list, the segment start and globals.
                return MatchSegmentChain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 28:
                // Label 28 is the promise from MatchSegmentChain. It tests the saved element
                // against the saved frame, then continues the walk with the rest of the list
                // through label 27, keeping the same segment start.
                return (traverse_result = MatchElementFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4])).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 27 , new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]} ) );
              case 27:
                return MatchSegmentChain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 26:
                // Label 26 restarts MatchSegmentBinding one element further on, from the frame
                // saved before Propargs was bound.
                return MatchSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
              case 25:
                // Label 25 binds LetterT to the saved head form on the frame produced by the head
                // check.
                return BindSingleTerm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 24:
                // Label 24 checks the head form's remaining operands on the frame that passed the
                // first-operand check.
                return MatchOperandPrefix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 23:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                // Labels 23 down to 16 repeat the roles of 31 down to 24 for closureid 2: build,
                // Name binding, segment re-entry, promise, Propargs restart, LetterT binding and
                // second-operand check.
                return BuildSequenceRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
              case 22:
                // Label 22: bind Name and walk the tail for closureid 2.
                return MatchSingleSequenceBind((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 21:
                return MatchSegmentRun((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 20:
                // Label 20 re-tests the saved element and continues the closureid 2 walk through
                // label 19 with the same segment start.
                return (traverse_result = MatchElementSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4])).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 19 , new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]} ) );
              case 19:
                return MatchSegmentRun((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 18:
                // Label 18 restarts MatchSequenceSegment one element further on, from the frame
                // without Propargs.
                return MatchSequenceSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
              case 17:
                return BindSequenceTerm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 16:
                // Label 16 checks the second head operand for closureid 2.
                return MatchSequenceEndPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 15:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                // Labels 15 down to 8 serve closureid 1 in the same order, starting with the
                // per-frame BuildTermRule.
                return BuildTermRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
              case 14:
                // Label 14: bind Name and walk the tail for closureid 1.
                return BindTermVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 13:
                return MatchTermSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 12:
                // Label 12 re-tests the saved element and continues through label 11.
                return (traverse_result = MatchTermElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4])).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 11 , new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]} ) );
              case 11:
                return MatchTermSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 10:
                // Label 10 restarts MatchTermSegmentBound one element further on, from the frame
                // saved before Propargs.
                return MatchTermSegmentBound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
              case 9:
                return BindTermConstant((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 8:
                // Label 8 checks the second head operand for closureid 1.
                return MatchTermPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 7:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                // Labels 7 down to 0 serve closureid 0, starting with the per-frame BuildBodyRule.
                return BuildBodyRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
              case 6:
                // Label 6: bind Name and walk the tail for closureid 0.
                return BindBodyVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 5:
                return MatchBodySegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 4:
                // Label 4 re-tests the saved element and continues through label 3.
                return (traverse_result = MatchBodyElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4])).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 3 , new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]} ) );
              case 3:
                return MatchBodySegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 2:
                // Label 2 restarts MatchBodyBoundSegment one element further on, from the frame
                // saved before Propargs.
                return MatchBodyBoundSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
              case 1:
                return BindBodyConstant((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              case 0:
                // Label 0 checks the second head operand for closureid 0.
                return MatchBodyPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            default:break;}
            return null;
        }
        #endregion

          /// <summary>
          /// Selects which pipeline apply runs: 3, 2, 1 or 0. Only the constructor sets it, and
          /// getcopy carries it over unchanged.
          /// </summary>
          public int closureid = 0;
          #region === Constructor: MatchClosure2 ===

          /// <summary>
          /// Stores the pipeline selector and passes env to the ClosureAtom base. The globals
          /// argument is not kept; apply receives globals on every call and threads it through the
          /// state arrays.
          /// </summary>
          public MatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
          {
          closureid = cid;

          }
          #endregion

        #region === Method: apply ===
        /// <summary>
        /// Runs the pipeline chosen by closureid on args. If the match yields frames and exp is
        /// anything other than Callxoperator, only the first frame is expanded, right away. If exp
        /// is Callxoperator, every frame is expanded lazily through a build label. If the match
        /// fails, Callxoperator gets the empty stream, a SymbolAtom exp is returned unchanged, and
        /// any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable traverse_result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
            
            switch(closureid)
            {
              case 3:
                // Run the closureid 3 match on the argument list, giving a stream of frames or the
                // empty stream.
                traverse_result = MatchSequence(args, env, globals);
                if(traverse_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                {
                  // exp is checked against Callxoperator to choose between eager and lazy
                  // expansion.
                  if(exp != ParserSymbols.Callxoperator)
                  {
                    // Eager path: only the head frame is used. If two frames match, the second is
                    // never expanded here.
                    retValue = BuildRuleExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)traverse_result.getHead()), globals);
                  }
                  else {
                    // Lazy path: each matching frame is expanded through label 31, giving a stream
                    // of results.
                    retValue = traverse_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 31 , new object[] {globals}));
                  }
                }
                break;
              case 2:
                // closureid 2 follows the same steps with its own match and builder.
                traverse_result = MatchSequenceRest(args, env, globals);
                if(traverse_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                {
                  if(exp != ParserSymbols.Callxoperator)
                  {
                    retValue = BuildSequenceRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)traverse_result.getHead()), globals);
                  }
                  else {
                    // Label 23 expands each closureid 2 frame with BuildSequenceRule.
                    retValue = traverse_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 23 , new object[] {globals}));
                  }
                }
                break;
              case 1:
                // closureid 1 follows the same steps with its own match and builder.
                traverse_result = MatchTermSequence(args, env, globals);
                if(traverse_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                {
                  if(exp != ParserSymbols.Callxoperator)
                  {
                    retValue = BuildTermRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)traverse_result.getHead()), globals);
                  }
                  else {
                    // Label 15 expands each closureid 1 frame with BuildTermRule.
                    retValue = traverse_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 15 , new object[] {globals}));
                  }
                }
                break;
              case 0:
                // closureid 0 follows the same steps with its own match and builder.
                traverse_result = MatchBodySequence(args, env, globals);
                if(traverse_result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                {
                  if(exp != ParserSymbols.Callxoperator)
                  {
                    retValue = BuildBodyRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)traverse_result.getHead()), globals);
                  }
                  else {
                    // Label 7 expands each closureid 0 frame with BuildBodyRule.
                    retValue = traverse_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 7 , new object[] {globals}));
                  }
                }
                break;
            default:break;}
            // Failed match, decided by the exp argument: the empty stream for Callxoperator, a
            // symbol exp passed back as is, and an exception carrying exp for anything else.
            if(traverse_result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              if(exp == ParserSymbols.Callxoperator)
              {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }
              else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
              {
                return exp;
              }
              else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            
            // retValue is the eager build result or the lazy flatmap stream set in the case above.
            return retValue;
          }
        #endregion


        #region === Method: getcopy ===
        /// <summary>
        /// Makes a new closure with the same pipeline selector bound to a different environment.
        /// globals is passed as null, which the constructor does not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
          return new Zenletia.VBUpgrade.PatternMatching3.MatchClosure2(closureid, env, null);
        }
        #endregion


    }
    #endregion

}

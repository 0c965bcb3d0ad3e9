/*
 * Rewrites a list of property forms by matching one of four patterns and splicing a new list in
 * their place. The closure's `closureid` picks the pattern. Each pattern is a chain of scanners: a
 * scanner walks the list, tries to match one item at each position, and passes the frame it gets
 * to the next scanner through a labelled `GenericInternalFunction`. If the item does not match,
 * the scanner moves one step on. Alternatives at later positions are deferred as a labelled
 * `GenericPromise` and interleaved, so the result is a lazy stream of binding frames. `apply`
 * either builds a replacement from the first frame or maps the matching Build method over every
 * frame, and `call` dispatches all the numbered continuations back into these methods.
 */
using System;

namespace Zenletia.VBUpgrade.ClosureAtoms2
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


    /// <summary>
    /// Rule closure whose patterns scan for `VbPropSymbol`-headed forms, bind their values to
    /// symbols such as W, H, X and Y, and bind the untouched stretches of the list to segment
    /// symbols S0 to S4. The Build methods later look these symbols up, after the match frame has
    /// been adjoined to the closure environment, to assemble the output list.
    /// </summary>
    [Serializable]
    public class SqlQueryClosure : ClosureAtom
    {
        /// <summary>
        /// Entry scanner for rule 3, the width-then-height image size pattern. It starts from the
        /// empty frame and treats the whole argument list as both the scan position and the start
        /// of the S0 segment.
        /// </summary>
        public Flowable ExpandBody(Compound exp, Environment env, Globals globals)
        {
            Frame af20 = PairFrame.nil;
            return ExpandBodyFrom(exp, exp, af20, env, globals);
        }
        /// <summary>
        /// Scans exp one position at a time for a form that `EvaluateBodyForm` accepts, binding S0
        /// to the elements skipped so far. It returns the first non-empty match stream interleaved
        /// with a promise (label 22) that resumes the scan one element later, or the empty stream
        /// when no position matches.
        /// </summary>
        public Flowable ExpandBodyFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          // Keeps the frame from before S0 is added. The resume promise restarts from it, so the
          // next position builds its own S0 binding instead of stacking a second one on this
          // frame.
          Frame joinframe = cframe;
          Flowable joinresult = null;

          // Starts as an empty segment because iseg and exp are the same list at entry. The end is
          // moved forward as positions are skipped.
          SegmentAtom iseg_segment = new SegmentAtom(iseg, exp);
          cframe = cframe.addBinding (new Binding (SymbolCatalog.S0Symbol, iseg_segment));
          while (exp != Compound.nil) {
            // The frame bound here holds the same segment object that `setEnd` moves below. The
            // loop stops moving it as soon as a match is returned, so a returned frame's S0 ends
            // at the matched item.
            if ((joinresult = EvaluateBodyForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
              // Label 22 carries exp, not exp.cdr. The `call` handler takes the cdr itself, so the
              // resumed scan starts at the element after the one just matched.
              return joinresult.interleave (new GenericPromise (this, 22, new object[] { exp, iseg, joinframe, env, globals })); }
            exp = exp.cdr;
            // Extends S0 so that it now also covers the element just rejected.
            iseg_segment.setEnd (exp);
          }
        // Only reached with exp equal to nil, where `EvaluateBodyForm` returns the empty stream.
        // An empty or fully unmatched list therefore yields no frames.
        return EvaluateBodyForm (exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at this position and, for each frame produced, continues with the
        /// rest of the list through label 21 (`ExpandBindings`). The flatmap carries every partial
        /// match forward, not just the first.
        /// </summary>
        public Flowable EvaluateBodyForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateAssignmentEntry(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 21, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second scanner of rule 3. It searches the elements after the width form for the height
        /// form, binding S1 to the elements in between.
        /// </summary>
        public Flowable ExpandBindings(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandBindingsFrom(exp, exp, cframe, env, globals);
        }
        public Flowable ExpandBindingsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          Frame joinframe = cframe;
          Flowable joinresult = null;

          SegmentAtom iseg_segment = new SegmentAtom(iseg, exp);
          // S1 records the gap between the first matched form and the second. The Build method
          // splices it back after the replacement form.
          cframe = cframe.addBinding (new Binding (SymbolCatalog.S1Symbol, iseg_segment));
          while (exp != Compound.nil) {
            if ((joinresult = EvaluateBindingForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
              // Label 20 resumes this scan at the next element, using the frame from before S1 was
              // bound.
              return joinresult.interleave (new GenericPromise (this, 20, new object[] { exp, iseg, joinframe, env, globals })); }
            exp = exp.cdr;
            iseg_segment.setEnd (exp);
          }
        return EvaluateBindingForm (exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries the height form at this position and then hands the remainder to `BindSegment` via
        /// label 19.
        /// </summary>
        public Flowable EvaluateBindingForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateBindingsEntry(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 19, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Final step of rule 3. Whatever follows the height form, possibly nothing, becomes S2,
        /// and the resulting frame is a complete match.
        /// </summary>
        public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame is returned as the match result. It is a single frame, not a stream of
            // alternatives.
            return cframe = cframe.addBinding (new Binding (SymbolCatalog.S2Symbol, new SegmentAtom (exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts only an element that `WfeHelper.wfeFunctorCheckExpression` returns non-null for
        /// with `VbPropSymbol`. The cdr of the returned compound (its argument list) is parsed; any
        /// other element yields the empty stream, which makes the scanner move on.
        /// </summary>
        public Flowable EvaluateBindingsEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.VbPropSymbol)) != null) {
                return ParseLetClause (((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the argument list to start with `ImageHeightName` followed by at least one
        /// value. For example, (ImageHeightName 20 z) binds H to 20 and E2 to (z), while
        /// (ImageHeightName) or (ImageWidthName 20) produce the empty stream.
        /// </summary>
        public Flowable ParseLetClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp (SerializedPropertyTable.ImageHeightName))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil) {
              // Binds only the first value. Any further arguments are left for `BindRemainder`.
              cframe = cframe.addBinding (new Binding (SymbolCatalog.HSymbol, exp.car));
              exp = exp.cdr;
            } else {
              return KStream.theEmptyStream;
            }
        return BindRemainder (exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds E2 to the arguments after the height value, which may be an empty segment.
        /// </summary>
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding (new Binding (SymbolCatalog.E2Symbol, new SegmentAtom (exp, Compound.nil)));
        }
        /// <summary>
        /// Same functor check as `EvaluateBindingsEntry`, but the arguments are parsed as the width
        /// form that opens rule 3.
        /// </summary>
        public Flowable EvaluateAssignmentEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.VbPropSymbol)) != null) {
                return ParseAssignmentClause (((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires `ImageWidthName` and a value, then binds W to that value and E1 to any further
        /// arguments. For example, (ImageWidthName 10 e) gives W=10 and E1=(e).
        /// </summary>
        public Flowable ParseAssignmentClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp (SerializedPropertyTable.ImageWidthName))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil) {
              cframe = cframe.addBinding (new Binding (SymbolCatalog.WSymbol, exp.car));
              exp = exp.cdr;
            } else {
              return KStream.theEmptyStream;
            }
        return BindAssignmentRest (exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// E1 is the tail after the width value; `BuildJoinQuery` copies it into the merged form
        /// after the size object.
        /// </summary>
        public Flowable BindAssignmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding (new Binding (SymbolCatalog.E1Symbol, new SegmentAtom (exp, Compound.nil)));
        }
        /// <summary>
        /// Builds the rule 3 output: S0, then one `VbPropSymbol` form named `ImageSizeName` whose
        /// value is `NewSymbol` applied to the `AmpTypeSymbol` result for `ReservedCompound13` with
        /// W and H, followed by E1, and then S1 and S2, all passed to `ProcessPropsSymbol`.
        /// Example: (a (VbProp ImageWidthName 10 e) b (VbProp ImageHeightName 20) c) yields S0=(a),
        /// W=10, E1=(e), S1=(b), H=20, S2=(c), so the list passed is (a, size form, b, c). The
        /// height form is not re-emitted.
        /// </summary>
        public Flowable BuildJoinQuery(Environment env, Globals globals)
        {
            // Builds the one-element type list on first use and keeps it in the shared static
            // field, so later builds reuse the same compound.
            if (SerializedPropertyTable.ReservedCompound13 == null)
                SerializedPropertyTable.ReservedCompound13 = new Compound (SerializedPropertyTable.SizeTypeName, Compound.nil);
            return env.lookupVariable (SymbolCatalog.ProcessPropsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.S0Symbol).crossAppend (
                    env.lookupVariable (SymbolCatalog.VbPropSymbol).apply (
                    SerializedPropertyTable.ImageSizeName.crossCons (
                    env.lookupVariable (SymbolCatalog.NewSymbol).apply (
                    env.lookupVariable(SymbolCatalog.AmpTypeSymbol).apply (
                    SerializedPropertyTable.ReservedCompound13, null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.WSymbol).crossCons (
                    env.lookupVariable (SymbolCatalog.HSymbol).crossCons (
                    Compound.nil))), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.E1Symbol).crossAppend (
                    Compound.nil))), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.S1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.S2Symbol).crossAppend (
                    Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Entry scanner for rule 2. It looks for a three-argument `LowerWidthName` form and then a
        /// three-argument `LowerHeightName` form later in the list, in that order.
        /// </summary>
        public Flowable ExpandSelectBody(Compound exp, Environment env, Globals globals)
        {
            Frame af21 = PairFrame.nil;
            return ExpandSelectFrom(exp, exp, af21, env, globals);
        }
        /// <summary>
        /// Same scan-and-resume scheme as `ExpandBodyFrom`, with label 17 as the resume point and
        /// `EvaluateSelectForm` as the per-position test.
        /// </summary>
        public Flowable ExpandSelectFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          Frame joinframe = cframe;
          Flowable joinresult = null;

          SegmentAtom iseg_segment = new SegmentAtom(iseg, exp);
          cframe = cframe.addBinding (new Binding (SymbolCatalog.S0Symbol, iseg_segment));
          while (exp != Compound.nil) {
            if ((joinresult = EvaluateSelectForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
              return joinresult.interleave (new GenericPromise (this, 17, new object[] { exp, iseg, joinframe, env, globals })); }
            exp = exp.cdr;
            iseg_segment.setEnd (exp);
          }
        return EvaluateSelectForm (exp, cframe, env, globals);
        }
        /// <summary>
        /// Continues through label 16 into `ExpandSelectClauses` on the elements after the matched
        /// width form.
        /// </summary>
        public Flowable EvaluateSelectForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateSelectItem(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 16, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second scanner of rule 2. It binds S1 to the gap before the height form and resumes
        /// through label 15.
        /// </summary>
        public Flowable ExpandSelectClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandSelectClausesFrom(exp, exp, cframe, env, globals);
        }
        public Flowable ExpandSelectClausesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          Frame joinframe = cframe;
          Flowable joinresult = null;

          SegmentAtom iseg_segment = new SegmentAtom(iseg, exp);
          cframe = cframe.addBinding (new Binding (SymbolCatalog.S1Symbol, iseg_segment));
          while (exp != Compound.nil) {
            if ((joinresult = EvaluateSelectClause(exp, cframe, env, globals)) != KStream.theEmptyStream) {
              return joinresult.interleave (new GenericPromise (this, 15, new object[] { exp, iseg, joinframe, env, globals })); }
            exp = exp.cdr;
            iseg_segment.setEnd (exp);
          }
        return EvaluateSelectClause (exp, cframe, env, globals);
        }
        /// <summary>
        /// After the height form matches, label 14 binds the rest of the list as S2.
        /// </summary>
        public Flowable EvaluateSelectClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateSelectClauseEntry(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 14, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindSelectTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSelectSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Completes a rule 2 match by binding S2 to everything after the height form.
        /// </summary>
        public Flowable BindSelectSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding (new Binding (SymbolCatalog.S2Symbol, new SegmentAtom (exp, Compound.nil)));
        }
        /// <summary>
        /// Filters for a `VbPropSymbol`-headed form, then checks its arguments as a height entry.
        /// </summary>
        public Flowable EvaluateSelectClauseEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.VbPropSymbol)) != null) {
                return ParseSelectClause (((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly three arguments: `LowerHeightName`, the value bound to H, and a third
        /// value bound to `DefaultFlag1Symbol`. For example, (LowerHeightName 300 flag) gives
        /// H=300, while a list of two or four arguments is rejected.
        /// </summary>
        public Flowable ParseSelectClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Checking the length first ensures that the car reads below each find an element.
            if (exp.Length () == 3)
            {
                if (!exp.car.equalp (SerializedPropertyTable.LowerHeightName))
                    return KStream.theEmptyStream;
                else
                    exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.HSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.DefaultFlag1Symbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Functor check for the width entry of rule 2.
        /// </summary>
        public Flowable EvaluateSelectItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.VbPropSymbol)) != null) {
                return ParseSelectItem (((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Like `ParseSelectClause` but keyed on `LowerWidthName`. It binds W and
        /// `DefaultFlag2Symbol` from a list of exactly three arguments.
        /// </summary>
        public Flowable ParseSelectItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length () == 3)
            {
                if (!exp.car.equalp (SerializedPropertyTable.LowerWidthName))
                    return KStream.theEmptyStream;
                else
                    exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.WSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.DefaultFlag2Symbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Rule 2 output: S0, then a `SizeName` form built from W and H (each first passed through
        /// the horizontal or vertical twips mapping function) with `DefaultFlag1Symbol` as the
        /// trailing value, followed by S1 and S2. The `DefaultFlag2Symbol` value captured from the
        /// width form does not appear in the output.
        /// </summary>
        public Flowable BuildSelectQuery(Environment env, Globals globals)
        {
            if (SerializedPropertyTable.ReservedCompound13 == null)
                SerializedPropertyTable.ReservedCompound13 = new Compound (SerializedPropertyTable.SizeTypeName, Compound.nil);
            return env.lookupVariable (SymbolCatalog.ProcessPropsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.S0Symbol).crossAppend (
                    env.lookupVariable (SymbolCatalog.VbPropSymbol).apply (
                    SerializedPropertyTable.SizeName.crossCons (
                    env.lookupVariable (SymbolCatalog.NewSymbol).apply (
                    env.lookupVariable(SymbolCatalog.AmpTypeSymbol).apply (
                    SerializedPropertyTable.ReservedCompound13, null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.MapHorizontalTwipsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.WSymbol).crossCons (
                    Compound.nil), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.MapVerticalTwipsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.HSymbol).crossCons (
                    Compound.nil), null, globals).crossCons (
                    Compound.nil))), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.DefaultFlag1Symbol).crossCons (
                    Compound.nil))), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.S1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.S2Symbol).crossAppend (
                    Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Entry scanner for rule 1. It matches the same two three-argument forms as rule 2 but in
        /// the opposite order, height first and width second, so the two rules between them cover
        /// either order.
        /// </summary>
        public Flowable ExpandUpdateBody(Compound exp, Environment env, Globals globals)
        {
            Frame af22 = PairFrame.nil;
            return ExpandUpdateFrom(exp, exp, af22, env, globals);
        }
        /// <summary>
        /// Scan-and-resume loop for the height form, with label 12 as the resume point.
        /// </summary>
        public Flowable ExpandUpdateFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          Frame joinframe = cframe;
          Flowable joinresult = null;

          SegmentAtom iseg_segment = new SegmentAtom(iseg, exp);
          cframe = cframe.addBinding (new Binding (SymbolCatalog.S0Symbol, iseg_segment));
          while (exp != Compound.nil) {
            if ((joinresult = EvaluateUpdateForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
              return joinresult.interleave (new GenericPromise (this, 12, new object[] { exp, iseg, joinframe, env, globals })); }
            exp = exp.cdr;
            iseg_segment.setEnd (exp);
          }
        return EvaluateUpdateForm (exp, cframe, env, globals);
        }
        /// <summary>
        /// After a height match, label 11 continues into `ExpandUpdateClauses` on the remaining
        /// elements.
        /// </summary>
        public Flowable EvaluateUpdateForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateUpdateEntry(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 11, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second scanner of rule 1. It looks for the width form after the height form.
        /// </summary>
        public Flowable ExpandUpdateClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandUpdateClausesFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S1 to the gap between the two forms. Label 10 resumes the scan one element later.
        /// </summary>
        public Flowable ExpandUpdateClausesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          Frame joinframe = cframe;
          Flowable joinresult = null;

          SegmentAtom iseg_segment = new SegmentAtom(iseg, exp);
          cframe = cframe.addBinding (new Binding (SymbolCatalog.S1Symbol, iseg_segment));
          while (exp != Compound.nil) {
            if ((joinresult = EvaluateUpdateClause(exp, cframe, env, globals)) != KStream.theEmptyStream) {
              return joinresult.interleave (new GenericPromise (this, 10, new object[] { exp, iseg, joinframe, env, globals })); }
            exp = exp.cdr;
            iseg_segment.setEnd (exp);
          }
        return EvaluateUpdateClause (exp, cframe, env, globals);
        }
        /// <summary>
        /// A width match continues through label 9 to bind the tail as S2.
        /// </summary>
        public Flowable EvaluateUpdateClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateUpdateClauseEntry(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 9, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindUpdateTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindUpdateSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Completes a rule 1 match with S2 covering everything after the width form.
        /// </summary>
        public Flowable BindUpdateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding (new Binding (SymbolCatalog.S2Symbol, new SegmentAtom (exp, Compound.nil)));
        }
        /// <summary>
        /// Functor filter for the width entry of rule 1.
        /// </summary>
        public Flowable EvaluateUpdateClauseEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.VbPropSymbol)) != null) {
                return ParseUpdateClause (((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Parses the width entry of rule 1. It has the same shape and bindings as
        /// `ParseSelectItem`: `LowerWidthName`, then W, then `DefaultFlag2Symbol`.
        /// </summary>
        public Flowable ParseUpdateClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length () == 3)
            {
                if (!exp.car.equalp (SerializedPropertyTable.LowerWidthName))
                    return KStream.theEmptyStream;
                else
                    exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.WSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.DefaultFlag2Symbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Functor filter for the height entry that opens rule 1.
        /// </summary>
        public Flowable EvaluateUpdateEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.VbPropSymbol)) != null) {
                return ParseUpdateAssignment (((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Parses the height entry of rule 1. It has the same shape and bindings as
        /// `ParseSelectClause`: `LowerHeightName`, then H, then `DefaultFlag1Symbol`.
        /// </summary>
        public Flowable ParseUpdateAssignment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length () == 3)
            {
                if (!exp.car.equalp (SerializedPropertyTable.LowerHeightName))
                    return KStream.theEmptyStream;
                else
                    exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.HSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.DefaultFlag1Symbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Produces the same output shape as `BuildSelectQuery`, so a rule 1 match and a rule 2
        /// match with the same values rewrite to the same form, except that the order of S0 and the
        /// gaps reflects where each form was found.
        /// </summary>
        public Flowable BuildUpdateQuery(Environment env, Globals globals)
        {
            if (SerializedPropertyTable.ReservedCompound13 == null)
                SerializedPropertyTable.ReservedCompound13 = new Compound (SerializedPropertyTable.SizeTypeName, Compound.nil);
            return env.lookupVariable (SymbolCatalog.ProcessPropsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.S0Symbol).crossAppend (
                    env.lookupVariable (SymbolCatalog.VbPropSymbol).apply (
                    SerializedPropertyTable.SizeName.crossCons (
                    env.lookupVariable (SymbolCatalog.NewSymbol).apply (
                    env.lookupVariable(SymbolCatalog.AmpTypeSymbol).apply (
                    SerializedPropertyTable.ReservedCompound13, null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.MapHorizontalTwipsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.WSymbol).crossCons (
                    Compound.nil), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.MapVerticalTwipsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.HSymbol).crossCons (
                    Compound.nil), null, globals).crossCons (
                    Compound.nil))), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.DefaultFlag1Symbol).crossCons (
                    Compound.nil))), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.S1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.S2Symbol).crossAppend (
                    Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Entry scanner for rule 0, the longest chain. It finds four three-argument forms in
        /// order: `ClientHeightName` (H), `ClientLeftName` (X), `ClientTopName` (Y) and
        /// `ClientWidthName` (W), binding S0 to S4 to the elements before, between and after them.
        /// </summary>
        public Flowable ExpandDeleteBody(Compound exp, Environment env, Globals globals)
        {
            Frame af23 = PairFrame.nil;
            return ExpandDeleteFrom(exp, exp, af23, env, globals);
        }
        /// <summary>
        /// Scans for the client height form, with label 7 as the resume point.
        /// </summary>
        public Flowable ExpandDeleteFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          Frame joinframe = cframe;
          Flowable joinresult = null;

          SegmentAtom iseg_segment = new SegmentAtom(iseg, exp);
          cframe = cframe.addBinding (new Binding (SymbolCatalog.S0Symbol, iseg_segment));
          while (exp != Compound.nil) {
            if ((joinresult = EvaluateDeleteForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
              return joinresult.interleave (new GenericPromise (this, 7, new object[] { exp, iseg, joinframe, env, globals })); }
            exp = exp.cdr;
            iseg_segment.setEnd (exp);
          }
        return EvaluateDeleteForm (exp, cframe, env, globals);
        }
        /// <summary>
        /// On a height match, label 6 passes the rest of the list to the scanner for the left form.
        /// </summary>
        public Flowable EvaluateDeleteForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return ParseIndexEntry(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second scanner of rule 0. It binds S1 to the gap between the height form and the left
        /// form.
        /// </summary>
        public Flowable ExpandDeleteClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandDeleteClausesFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scan loop for the left form, with label 5 as the resume point.
        /// </summary>
        public Flowable ExpandDeleteClausesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          Frame joinframe = cframe;
          Flowable joinresult = null;

          SegmentAtom iseg_segment = new SegmentAtom(iseg, exp);
          cframe = cframe.addBinding (new Binding (SymbolCatalog.S1Symbol, iseg_segment));
          while (exp != Compound.nil) {
            if ((joinresult = EvaluateDeleteClause(exp, cframe, env, globals)) != KStream.theEmptyStream) {
              return joinresult.interleave (new GenericPromise (this, 5, new object[] { exp, iseg, joinframe, env, globals })); }
            exp = exp.cdr;
            iseg_segment.setEnd (exp);
          }
        return EvaluateDeleteClause (exp, cframe, env, globals);
        }
        /// <summary>
        /// On a left match, label 4 passes the rest of the list to the scanner for the top form.
        /// </summary>
        public Flowable EvaluateDeleteClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return ParseDefineEntry(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Third scanner of rule 0, which looks for the top form.
        /// </summary>
        public Flowable ExpandDeleteTarget(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandDeleteTargetFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scan loop for the top form, with label 3 as the resume point.
        /// </summary>
        public Flowable ExpandDeleteTargetFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          Frame joinframe = cframe;
          Flowable joinresult = null;

          SegmentAtom iseg_segment = new SegmentAtom(iseg, exp);
          // Here S2 is the gap before the top form, not the list tail as in the two-form rules.
          cframe = cframe.addBinding (new Binding (SymbolCatalog.S2Symbol, iseg_segment));
          while (exp != Compound.nil) {
            if ((joinresult = EvaluateDeleteTarget(exp, cframe, env, globals)) != KStream.theEmptyStream) {
              return joinresult.interleave (new GenericPromise (this, 3, new object[] { exp, iseg, joinframe, env, globals })); }
            exp = exp.cdr;
            iseg_segment.setEnd (exp);
          }
        return EvaluateDeleteTarget (exp, cframe, env, globals);
        }
        /// <summary>
        /// On a top match, label 2 passes the rest of the list to the scanner for the width form.
        /// </summary>
        public Flowable EvaluateDeleteTarget(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return ParseInsertItem(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Fourth scanner of rule 0, which looks for the width form.
        /// </summary>
        public Flowable ExpandInsertBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandInsertFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scan loop for the width form, with label 1 as the resume point.
        /// </summary>
        public Flowable ExpandInsertFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
          Frame joinframe = cframe;
          Flowable joinresult = null;

          SegmentAtom iseg_segment = new SegmentAtom(iseg, exp);
          // S3 covers the gap between the top form and the width form.
          cframe = cframe.addBinding (new Binding (SymbolCatalog.S3Symbol, iseg_segment));
          while (exp != Compound.nil) {
            if ((joinresult = EvaluateInsertForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
              return joinresult.interleave (new GenericPromise (this, 1, new object[] { exp, iseg, joinframe, env, globals })); }
            exp = exp.cdr;
            iseg_segment.setEnd (exp);
          }
        return EvaluateInsertForm (exp, cframe, env, globals);
        }
        /// <summary>
        /// On a width match, label 0 binds whatever follows as S4, completing the match.
        /// </summary>
        public Flowable EvaluateInsertForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateInsertEntry(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        public Flowable ExpandInsertValues(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindInsertValues(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S4 is the tail after the last of the four forms; a match is only complete once this
        /// binding is made.
        /// </summary>
        public Flowable BindInsertValues(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding (new Binding (SymbolCatalog.S4Symbol, new SegmentAtom (exp, Compound.nil)));
        }
        /// <summary>
        /// Functor filter for the client width entry.
        /// </summary>
        public Flowable EvaluateInsertEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.VbPropSymbol)) != null) {
                return ParseInsertClause (((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly (`ClientWidthName`, value, flag), binding W and `DefaultFlag4Symbol`.
        /// </summary>
        public Flowable ParseInsertClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length () == 3)
            {
                if (!exp.car.equalp (SerializedPropertyTable.ClientWidthName))
                    return KStream.theEmptyStream;
                else
                    exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.WSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.DefaultFlag4Symbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Functor filter for the client top entry.
        /// </summary>
        public Flowable ParseInsertItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.VbPropSymbol)) != null) {
                return ParseInsertItems (((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly (`ClientTopName`, value, flag), binding Y and `DefaultFlag3Symbol`.
        /// </summary>
        public Flowable ParseInsertItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length () == 3)
            {
                if (!exp.car.equalp (SerializedPropertyTable.ClientTopName))
                    return KStream.theEmptyStream;
                else
                    exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.YSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.DefaultFlag3Symbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Functor filter for the client left entry.
        /// </summary>
        public Flowable ParseDefineEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.VbPropSymbol)) != null) {
                return ParseDefineClause (((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly (`ClientLeftName`, value, flag), binding X and `DefaultFlag2Symbol`.
        /// </summary>
        public Flowable ParseDefineClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length () == 3)
            {
                if (!exp.car.equalp (SerializedPropertyTable.ClientLeftName))
                    return KStream.theEmptyStream;
                else
                    exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.XSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.DefaultFlag2Symbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Functor filter for the client height entry that opens rule 0.
        /// </summary>
        public Flowable ParseIndexEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.VbPropSymbol)) != null) {
                return ParseIndexClause (((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly (`ClientHeightName`, value, flag), binding H and `DefaultFlag1Symbol`.
        /// </summary>
        public Flowable ParseIndexClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length () == 3)
            {
                if (!exp.car.equalp (SerializedPropertyTable.ClientHeightName))
                    return KStream.theEmptyStream;
                else
                    exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.HSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (SymbolCatalog.DefaultFlag1Symbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Rule 0 output: S0, then two new forms, and then S1, S2, S3 and S4 in order, so the four
        /// matched forms are replaced by two placed where the height form was. The `ClientSizeKey`
        /// form takes twips-mapped W and H, and the `LocationName` form takes twips-mapped X and Y.
        /// Both end with `Globals.FALSE` rather than any of the captured flag values.
        /// </summary>
        public Flowable BuildCreateQuery(Environment env, Globals globals)
        {
            if (SerializedPropertyTable.ReservedCompound13 == null)
                SerializedPropertyTable.ReservedCompound13 = new Compound (SerializedPropertyTable.SizeTypeName, Compound.nil);
            // A second cached type list, used for the `LocationName` object, alongside the one
            // used for the size object.
            if (SerializedPropertyTable.ReservedCompound12 == null)
                SerializedPropertyTable.ReservedCompound12 = new Compound (SerializedPropertyTable.PointTypeName, Compound.nil);
            return env.lookupVariable (SymbolCatalog.ProcessPropsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.S0Symbol).crossAppend (
                    env.lookupVariable (SymbolCatalog.VbPropSymbol).apply (
                    SerializedPropertyTable.ClientSizeKey.crossCons (
                    env.lookupVariable (SymbolCatalog.NewSymbol).apply (
                    env.lookupVariable(SymbolCatalog.AmpTypeSymbol).apply (
                    SerializedPropertyTable.ReservedCompound13, null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.MapHorizontalTwipsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.WSymbol).crossCons (
                    Compound.nil), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.MapVerticalTwipsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.HSymbol).crossCons (
                    Compound.nil), null, globals).crossCons (
                    Compound.nil))), null, globals).crossCons (
                    Globals.FALSE.crossCons (
                    Compound.nil))), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.VbPropSymbol).apply (
                    SerializedPropertyTable.LocationName.crossCons (
                    env.lookupVariable (SymbolCatalog.NewSymbol).apply (
                    env.lookupVariable(SymbolCatalog.AmpTypeSymbol).apply (
                    SerializedPropertyTable.ReservedCompound12, null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.MapHorizontalTwipsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.XSymbol).crossCons (
                    Compound.nil), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.MapVerticalTwipsSymbol).apply (
                    env.lookupVariable (SymbolCatalog.YSymbol).crossCons (
                    Compound.nil), null, globals).crossCons (
                    Compound.nil))), null, globals).crossCons (
                    Globals.FALSE.crossCons (
                    Compound.nil))), null, globals).crossCons (
                    env.lookupVariable (SymbolCatalog.S1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.S2Symbol).crossAppend(env.lookupVariable(SymbolCatalog.S3Symbol).crossAppend(env.lookupVariable(SymbolCatalog.S4Symbol).crossAppend (
                    Compound.nil))))))), null, globals);
        }

        /// <summary>
        /// Selects which of the four patterns `apply` runs (3, 2, 1 or 0). It is set once by the
        /// constructor and carried over by `getcopy`.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; globals reach the match methods through each `apply`
        /// and `call` instead.
        /// </summary>
        public SqlQueryClosure(int cid, Environment env, Globals globals) :
            base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the pattern chosen by `closureid` on args. When exp is not `CallXOperatorSymbol`,
        /// only the first match frame is used and its rewritten list is returned. When exp is
        /// `CallXOperatorSymbol`, every match frame is mapped through the corresponding build
        /// continuation and the whole stream is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable joinresult = null;
            switch (closureid)
            {
                // Rule 3. Label 23 is the continuation that builds one result per frame.
                case 3:
                    joinresult = ExpandBody(args, env, globals);
                    // The condition checks whether any match exists. `getHead` then forces only
                    // the first frame, so later alternatives are never computed in this branch.
                    if (joinresult != KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperatorSymbol)
                            res = BuildJoinQuery(env.adjoin((Frame)joinresult.getHead()), globals);
                        else
                            res = joinresult.flatmap(new GenericInternalFunction(this, 23, globals));
                    break;
                // Rule 2. Label 18 is its per-frame build continuation.
                case 2:
                    joinresult = ExpandSelectBody(args, env, globals);
                    if (joinresult != KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperatorSymbol)
                            res = BuildSelectQuery(env.adjoin((Frame)joinresult.getHead()), globals);
                        else
                            res = joinresult.flatmap(new GenericInternalFunction(this, 18, globals));
                    break;
                // Rule 1. Label 13 is its per-frame build continuation.
                case 1:
                    joinresult = ExpandUpdateBody(args, env, globals);
                    if (joinresult != KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperatorSymbol)
                            res = BuildUpdateQuery(env.adjoin((Frame)joinresult.getHead()), globals);
                        else
                            res = joinresult.flatmap(new GenericInternalFunction(this, 13, globals));
                    break;
                // Rule 0. Label 8 is its per-frame build continuation.
                case 0:
                    joinresult = ExpandDeleteBody(args, env, globals);
                    if (joinresult != KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperatorSymbol)
                            res = BuildCreateQuery(env.adjoin((Frame)joinresult.getHead()), globals);
                        else
                            res = joinresult.flatmap(new GenericInternalFunction(this, 8, globals));
                    break;
            }

            // No match: in stream mode the result is the empty stream; otherwise a symbol exp is
            // returned unchanged, and any other exp raises `OutOfTheLanguageException`.
            if (joinresult == KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperatorSymbol)
                    res = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    res = exp;
                else
                    throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);

            // An id outside 0 to 3 leaves joinresult null, so neither the rewrite nor the no-match
            // branch runs and null is returned.
            return res;
        }


        /// <summary>
        /// Keeps the same pattern id and attaches it to the given environment. Globals is passed as
        /// null, which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SqlQueryClosure(closureid, env, null);
        }

        /// <summary>
        /// Continuation dispatcher. The labels fall into three groups. Builder labels 23, 18, 13
        /// and 8 expect globals in state[0]. Resume labels (22, 20, 17, 15, 12, 10, 7, 5, 3, 1)
        /// expect {position, segment start, frame, env, globals} and restart a scan at the cdr of
        /// the position. Chain labels (21, 19, 16, 14, 11, 9, 6, 4, 2, 0) expect {rest, env,
        /// globals} and receive the partial match frame as arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            switch (label)
            {
                case 23:
                    // Stores the adjoined environment in the shared
                    // `InternalFunction.addjoinresult` field before building, so the field holds
                    // the environment of the most recent build.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = BuildJoinQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Resumes the rule 3 width scan one element past the last tried position.
                case 22:
                    res = ExpandBodyFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Continues from a width match into the height scan, with arg as the frame holding
                // S0, W and E1.
                case 21:
                    res = ExpandBindings((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 20:
                    res = ExpandBindingsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Ends a rule 3 match by binding S2 on the frame that already has S1, H and E2.
                case 19:
                    res = BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Builds one rule 2 result from a complete match frame.
                case 18:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = BuildSelectQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Resume and chain steps for rule 2, in the order they were scheduled.
                case 17:
                    res = ExpandSelectFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 16:
                    res = ExpandSelectClauses((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    res = ExpandSelectClausesFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 14:
                    res = BindSelectTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Builds one rule 1 result from a complete match frame.
                case 13:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = BuildUpdateQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Resume and chain steps for rule 1.
                case 12:
                    res = ExpandUpdateFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    res = ExpandUpdateClauses((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    res = ExpandUpdateClausesFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 9:
                    res = BindUpdateTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Builds one rule 0 result from a frame holding H, X, Y, W and S0 to S4.
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = BuildCreateQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Labels 7 down to 0 step through the four scanners of rule 0, alternating between
                // resuming a scan and advancing to the next form.
                case 7:
                    res = ExpandDeleteFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 6:
                    res = ExpandDeleteClauses((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    res = ExpandDeleteClausesFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 4:
                    res = ExpandDeleteTarget((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    res = ExpandDeleteTargetFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    res = ExpandInsertBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    res = ExpandInsertFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    res = ExpandInsertValues((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return res;
        }
    }
}

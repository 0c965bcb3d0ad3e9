/*
 * Implements four rule closures over s-expressions, chosen by closureid: rewriting a property type
 * modifier, testing whether a property's extra attributes lack a NotShadowable marker, testing
 * whether they lack a NotOverridable marker, and computing the shadowing condition for a user
 * control property. apply binds the call's arguments into a frame, adjoins it to the closure's
 * environment and runs the selected rule. Each rule calls further rules looked up by symbol in
 * that environment. The marker scans and the shadowing check build result streams through Continue
 * and Interleave, which re-enter call with a label and a state array, so each label's state layout
 * must match what its creator passed.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures24
{
    /// <summary>
    /// Compiled rule closures: property type mapping, detection of NotOverridable and
    /// NotShadowable markers, and the shadowing check for user control properties.
    /// </summary>
    [System.Serializable]
    public class SpecialFormClosure : ClosureAtom
    {
        /// <summary>
        /// Values of closureid that apply switches on to pick the rule; getcopy carries the id
        /// over, so a copy runs the same rule.
        /// </summary>
        private const int MapPropertyTypeClosure = 0;
        private const int LacksNotOverridableClosure = 1;
        private const int PropertyShadowingClosure = 2;
        private const int LacksNotShadowableClosure = 3;

        /// <summary>
        /// Continuation labels dispatched in call. ScanNext labels expect state [list at the
        /// matched element, segment start, frame before the scan, env, globals]; Matched labels
        /// expect [list after the matched item, env, globals] with the matched frame as arg; the
        /// remaining labels expect [env, globals] with a truth value as arg.
        /// </summary>
        private const int NotOverridableInnerMatched = 0;
        private const int NotOverridableInnerScanNext = 1;
        private const int NotOverridableOuterMatched = 2;
        private const int NotOverridableOuterScanNext = 3;
        /// <summary>
        /// Labels for the or-chain of CheckPropertyShadowing; the three Finish labels all end in
        /// FinishOr.
        /// </summary>
        private const int FinishRenamesDefault = 4;
        private const int ContinueWithRenamesDefault = 5;
        private const int FinishPrefixedConflict = 6;
        private const int FinishRenamesPublic = 7;
        private const int ContinueWithRenamesPublic = 8;
        private const int ContinueWithPrefixedConflict = 9;
        private const int ContinueAfterShadowableProp = 10;
        /// <summary>
        /// Same roles as the NotOverridable labels above, for the NotShadowable scans.
        /// </summary>
        private const int NotShadowableInnerMatched = 11;
        private const int NotShadowableInnerScanNext = 12;
        private const int NotShadowableOuterMatched = 13;
        private const int NotShadowableOuterScanNext = 14;

        /// <summary>
        /// Set by the constructor and read by apply to choose the rule.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; globals reach the rules through apply's parameter or
        /// the continuation state.
        /// </summary>
        public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Each case binds args according to the rule's arity, adjoins the bound frame to the
        /// closure environment and runs the rule with it. Only the head frame of the binding stream
        /// is used, since each binder yields at most one frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid)
            {
                case LacksNotShadowableClosure:
                    bindings = BindPropCompleteName(args);
                    if (!IsEmpty(bindings))
                        result = LacksNotShadowable(env.adjoin(HeadFrame(bindings)), globals);
                    break;
                case PropertyShadowingClosure:
                    bindings = BindTypeAndPropName(args);
                    if (!IsEmpty(bindings))
                        result = CheckPropertyShadowing(env.adjoin(HeadFrame(bindings)), globals);
                    break;
                case LacksNotOverridableClosure:
                    bindings = BindPropCompleteName(args);
                    if (!IsEmpty(bindings))
                        result = LacksNotOverridable(env.adjoin(HeadFrame(bindings)), globals);
                    break;
                case MapPropertyTypeClosure:
                    bindings = BindType(args);
                    if (!IsEmpty(bindings))
                        result = MapPropertyType(env.adjoin(HeadFrame(bindings)), globals);
                    break;
            }
            // Arity mismatch fallback: the call-operator symbol yields no results, any other
            // symbol is returned unevaluated, and a non-symbol expression is rejected as outside
            // the language. Example: a two-argument call to the MapPropertyType closure fails
            // BindType and lands here.
            if (IsEmpty(bindings))
            {
                if ((object)exp == (object)SymbolCatalog.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// Rebinds the same rule to another environment; globals is passed as null because the
        /// constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure(closureid, env, null);
        }

        /// <summary>
        /// Resumes a suspended match or or-step. For ScanNext labels state[0] is the element where
        /// a match was found, so scanning restarts at its cdr with the frame from before that scan,
        /// yielding the later alternatives. For Matched labels arg is the frame produced by the
        /// inner match and state[0] is the list after the matched item, bound as the trailing
        /// segment.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case NotShadowableOuterScanNext:
                    result = ScanNotShadowableOuter(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case NotShadowableOuterMatched:
                    result = BindOuterRest((Compound)state[0], ToFrame(arg));
                    break;
                case NotShadowableInnerScanNext:
                    result = ScanNotShadowableInner(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case NotShadowableInnerMatched:
                    result = BindInnerRest((Compound)state[0], ToFrame(arg));
                    break;
                case ContinueAfterShadowableProp:
                    result = OrAfterShadowableProp(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case ContinueWithPrefixedConflict:
                    result = OrAfterPublicConflict(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case ContinueWithRenamesPublic:
                    result = OrRenamesPublic(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                // All three finish steps only check that the last disjunct is constant and return
                // it unchanged.
                case FinishRenamesPublic:
                case FinishPrefixedConflict:
                case FinishRenamesDefault:
                    result = FinishOr(arg);
                    break;
                case ContinueWithRenamesDefault:
                    result = OrRenamesDefault(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case NotOverridableOuterScanNext:
                    result = ScanNotOverridableOuter(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case NotOverridableOuterMatched:
                    result = BindOuterRest((Compound)state[0], ToFrame(arg));
                    break;
                case NotOverridableInnerScanNext:
                    result = ScanNotOverridableInner(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case NotOverridableInnerMatched:
                    result = BindInnerRest((Compound)state[0], ToFrame(arg));
                    break;
            }
            return result;
        }

        #region Helpers

        /// <summary>
        /// The empty list typed as Compound, used as an empty argument list and as the terminator
        /// when argument lists are built with crossCons.
        /// </summary>
        private static Compound Nil
        {
            get { return (Compound)Compound.nil; }
        }

        /// <summary>
        /// Compares by reference with the shared nil list, as IsEmpty and IsFalse do with the
        /// shared empty stream and FALSE value.
        /// </summary>
        private static bool IsNil(Compound list)
        {
            return (object)list == (object)Compound.nil;
        }

        /// <summary>
        /// True only for a one-element list: (a) gives true, () and (a b) give false.
        /// </summary>
        private static bool HasSingleElement(Compound list)
        {
            return !IsNil(list) && IsNil(list.cdr);
        }

        private static bool IsEmpty(Flowable stream)
        {
            return (object)stream == (object)KStream.theEmptyStream;
        }

        private static bool IsFalse(Sexp value)
        {
            return (object)value == (object)Globals.FALSE;
        }

        private static Frame ToFrame(object value)
        {
            return (Frame)value;
        }

        /// <summary>
        /// Casts the first element of a binding or match stream to the Frame it holds.
        /// </summary>
        private static Frame HeadFrame(Flowable stream)
        {
            return ToFrame(stream.getHead());
        }

        /// <summary>
        /// Logical not on a truth value: only FALSE gives TRUE; TRUE and any other value give
        /// FALSE.
        /// </summary>
        private static Flowable Negate(Sexp value)
        {
            if (!IsFalse(value))
                return Globals.FALSE;
            return Globals.TRUE;
        }

        /// <summary>
        /// The or-chain in the shadowing check branches on concrete truth values; a symbolic
        /// condition would otherwise count as non-FALSE and be returned as true, so it aborts with
        /// an exception instead.
        /// </summary>
        private static void RequireConstantCondition(Sexp condition)
        {
            if (condition.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
        }

        /// <summary>
        /// Passes every element of source to call with this label and state, and flattens the
        /// streams it returns into one.
        /// </summary>
        private Flowable Continue(Flowable source, int label, params object[] state)
        {
            return source.flatmap(new GenericInternalFunction(this, label, state));
        }

        /// <summary>
        /// Joins source with the stream of a promise that re-enters call with label and state; the
        /// scans use it to add the frames of later alternatives to those of the first match.
        /// </summary>
        private Flowable Interleave(Flowable source, int label, params object[] state)
        {
            return source.interleave(new GenericPromise(this, label, state));
        }

        #endregion

        #region Argument binding

        /// <summary>
        /// Accepts exactly one argument and binds it to PropCompleteNameSymbol; any other count
        /// returns the empty stream, which apply treats as an arity mismatch. The frame itself is
        /// returned as the result stream.
        /// </summary>
        private static Flowable BindPropCompleteName(Compound exp)
        {
            if (!HasSingleElement(exp))
                return KStream.theEmptyStream;
            Frame frame = PairFrame.nil;
            return frame.addBinding(new Binding(SymbolCatalog.PropCompleteNameSymbol, (Flowable)exp.car));
        }

        /// <summary>
        /// Same as BindPropCompleteName, but binds the single argument to TypeSymbol.
        /// </summary>
        private static Flowable BindType(Compound exp)
        {
            if (!HasSingleElement(exp))
                return KStream.theEmptyStream;
            Frame frame = PairFrame.nil;
            return frame.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable)exp.car));
        }

        /// <summary>
        /// Requires exactly two arguments: the first is bound to TypeNameSymbol and the second to
        /// PropNameSymbol, in that order.
        /// </summary>
        private static Flowable BindTypeAndPropName(Compound exp)
        {
            if (exp.Length() != 2)
                return KStream.theEmptyStream;
            Frame frame = PairFrame.nil;
            frame = frame.addBinding(new Binding(SymbolCatalog.TypeNameSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.PropNameSymbol, (Flowable)exp.car));
            return frame;
        }

        #endregion

        #region Property type mapping

        /// <summary>
        /// Rewrites a property type: a TypeModifier of OleColorType becomes the result of the Long
        /// rule called with no arguments, a TypeModifier of PictureAtom or PictureIconAtom becomes
        /// the TypeModifier rule applied to StdPictureAtom, and any other type is returned as it
        /// was bound.
        /// </summary>
        public Flowable MapPropertyType(Environment env, Globals globals)
        {
            // Only the first value bound to TypeSymbol is examined.
            Sexp type = env.lookupVariable(SymbolCatalog.TypeSymbol).getHead();
            Flowable matches = MatchTypeModifier(type, (Sexp)VbTokenTable.OleColorType, PairFrame.nil);
            if (!IsEmpty(matches))
            {
                env = env.adjoin(HeadFrame(matches));
                // The match frame binds nothing, so adjoining it leaves lookups unchanged and the
                // Long rule comes from the closure environment.
                return env.lookupVariable(SymbolCatalog.LongSymbol).apply(Nil, (Flowable)null, globals);
            }
            // PictureIconAtom is tried only when PictureAtom does not match; both lead to the same
            // replacement.
            matches = MatchTypeModifier(type, (Sexp)VbTokenTable.PictureAtom, PairFrame.nil);
            if (IsEmpty(matches))
                matches = MatchTypeModifier(type, (Sexp)VbTokenTable.PictureIconAtom, PairFrame.nil);
            if (!IsEmpty(matches))
            {
                env = env.adjoin(HeadFrame(matches));
                return env.lookupVariable(SymbolCatalog.TypeModifierSymbol).apply(StdPictureArguments(), (Flowable)null, globals);
            }
            // The fallthrough returns the whole value stream bound to TypeSymbol, not only the
            // head examined above.
            env = env.adjoin(HeadFrame(PairFrame.nil));
            return env.lookupVariable(SymbolCatalog.TypeSymbol);
        }

        /// <summary>
        /// Matches exp against (TypeModifier token) with exactly one argument equal to token.
        /// Example: (TypeModifier OleColorType) matches the token OleColorType, while (TypeModifier
        /// OleColorType x) does not. No variables are bound, so on success the input frame is
        /// returned unchanged.
        /// </summary>
        private static Flowable MatchTypeModifier(Sexp exp, Sexp token, Frame cframe)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.TypeModifierSymbol);
            // A null result from the functor check means exp is not an application of the expected
            // functor.
            if ((object)exp == null)
                return KStream.theEmptyStream;
            Compound args = ((Compound)exp).cdr;
            if (!HasSingleElement(args) || !args.car.equalp(token))
                return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Builds the one-element argument list (StdPictureAtom) on first use and stores it in
        /// VbTokenTable.PendingCompound; later calls return that same stored list object.
        /// </summary>
        private static Compound StdPictureArguments()
        {
            Compound arguments = VbTokenTable.PendingCompound;
            if ((object)arguments == null)
            {
                arguments = new Compound((Sexp)VbTokenTable.StdPictureAtom, Nil);
                VbTokenTable.PendingCompound = arguments;
            }
            return arguments;
        }

        #endregion

        #region Marker detection

        /// <summary>
        /// Calls the Epair rule on the property's complete name and its extra attributes and takes
        /// the first result; the marker scans expect it in the form (Epair key segment).
        /// </summary>
        private static Sexp BuildAttributePair(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EpairSymbol).apply(
                env.lookupVariable(SymbolCatalog.PropCompleteNameSymbol).crossCons(
                    env.lookupVariable(SymbolCatalog.PropsExtraAttribSymbol).crossCons(Nil)),
                (Flowable)null, globals).getHead();
        }

        /// <summary>
        /// Binds the elements from rest to the end of the list as the trailing segment of the outer
        /// scan. BindInnerRest does the same for the inner scan under its own symbol, so both
        /// suffixes stay bound in one frame.
        /// </summary>
        private static Flowable BindOuterRest(Compound rest, Frame cframe)
        {
            return cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolTwo, (Flowable)new SegmentAtom(rest, Nil)));
        }

        private static Flowable BindInnerRest(Compound rest, Frame cframe)
        {
            return cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolZeroTwo, (Flowable)new SegmentAtom(rest, Nil)));
        }

        /// <summary>
        /// Matches a bare marker, meaning marker applied to no arguments. Example: (NotShadowable)
        /// matches, (NotShadowable x) does not.
        /// </summary>
        private static Flowable MatchMarker(Sexp exp, Sexp marker, Frame cframe)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, marker);
            if ((object)exp == null)
                return KStream.theEmptyStream;
            if (!IsNil(((Compound)exp).cdr))
                return KStream.theEmptyStream;
            return cframe;
        }

        #endregion

        #region NotShadowable marker

        /// <summary>
        /// Returns FALSE as soon as the attribute pair yields any match and TRUE otherwise; the
        /// match frames themselves are discarded.
        /// </summary>
        public Flowable LacksNotShadowable(Environment env, Globals globals)
        {
            Sexp attributes = BuildAttributePair(env, globals);
            if (!IsEmpty(MatchNotShadowablePair(attributes, PairFrame.nil, env, globals)))
                return Globals.FALSE;
            return Globals.TRUE;
        }

        /// <summary>
        /// The pair's first argument is bound to LetterXSymbol so that every nested entry must
        /// carry an equal key. The second argument must be the last one and a segment; its elements
        /// are then scanned for such entries.
        /// </summary>
        private Flowable MatchNotShadowablePair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.EpairSymbol);
            if ((object)exp == null)
                return KStream.theEmptyStream;
            Compound args = ((Compound)exp).cdr;
            if (IsNil(args))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterXSymbol, (Flowable)args.car));
            args = args.cdr;
            if (!HasSingleElement(args) || !(args.car is SegmentAtom))
                return KStream.theEmptyStream;
            Compound entries = ((SegmentAtom)args.car).segmentValue();
            return ScanNotShadowableOuter(entries, entries, cframe, env, globals);
        }

        /// <summary>
        /// Segment-style search: ScratchSymbolOne is bound to the span from iseg up to the current
        /// candidate, and the candidate is tried. On its first success the matches are returned,
        /// joined with a promise that resumes at the next element. Example: for entries (a b c)
        /// where b matches, the prefix is (a) and (c) is later bound as the suffix; the promise
        /// then tries c with the prefix (a b).
        /// </summary>
        private Flowable ScanNotShadowableOuter(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept so that a resumed scan starts from the frame without this scan's prefix
            // binding.
            Frame initialFrame = cframe;
            // The frame binding holds this same segment object, so setEnd below widens the bound
            // prefix in place. The loop returns on the first match, so a returned frame's prefix
            // is not widened afterwards.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolOne, (Flowable)segment));
            while (!IsNil(exp))
            {
                Flowable matches = MatchNotShadowableOuterItem(exp, cframe, env, globals);
                if (!IsEmpty(matches))
                    return Interleave(matches, NotShadowableOuterScanNext, exp, iseg, initialFrame, env, globals);
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only with exp at nil, where the item match yields the empty stream, so a
            // list with no matching element produces no frames.
            return MatchNotShadowableOuterItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries the candidate as a nested pair and, for every frame that succeeds, binds the
        /// remainder after it through NotShadowableOuterMatched.
        /// </summary>
        private Flowable MatchNotShadowableOuterItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return KStream.theEmptyStream;
            return Continue(MatchNotShadowableInnerPair(exp.car, cframe, env, globals), NotShadowableOuterMatched, exp.cdr, env, globals);
        }

        /// <summary>
        /// A nested entry must be (Epair key segment) with key equalp to the outer key bound in
        /// LetterXSymbol; the elements of its segment are then scanned for the marker.
        /// </summary>
        private Flowable MatchNotShadowableInnerPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.EpairSymbol);
            if ((object)exp == null)
                return KStream.theEmptyStream;
            Compound args = ((Compound)exp).cdr;
            if (IsNil(args) || !cframe.getBinding(SymbolCatalog.LetterXSymbol).firstValue().equalp(args.car))
                return KStream.theEmptyStream;
            args = args.cdr;
            if (!HasSingleElement(args) || !(args.car is SegmentAtom))
                return KStream.theEmptyStream;
            Compound modifiers = ((SegmentAtom)args.car).segmentValue();
            return ScanNotShadowableInner(modifiers, modifiers, cframe, env, globals);
        }

        /// <summary>
        /// Same search as ScanNotShadowableOuter, over the modifiers, with ScratchSymbolZeroOne as
        /// the prefix symbol so the outer prefix binding is kept.
        /// </summary>
        private Flowable ScanNotShadowableInner(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolZeroOne, (Flowable)segment));
            while (!IsNil(exp))
            {
                Flowable matches = MatchNotShadowableInnerItem(exp, cframe, env, globals);
                if (!IsEmpty(matches))
                    return Interleave(matches, NotShadowableInnerScanNext, exp, iseg, initialFrame, env, globals);
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchNotShadowableInnerItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tests the candidate for a bare NotShadowable marker and binds the modifiers after it
        /// through NotShadowableInnerMatched.
        /// </summary>
        private Flowable MatchNotShadowableInnerItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return KStream.theEmptyStream;
            return Continue(MatchMarker(exp.car, (Sexp)SymbolCatalog.NotShadowableSymbol, cframe), NotShadowableInnerMatched, exp.cdr, env, globals);
        }

        #endregion

        #region NotOverridable marker

        /// <summary>
        /// Mirrors LacksNotShadowable with NotOverridableSymbol as the marker, using the same key
        /// binding and scratch symbols.
        /// </summary>
        public Flowable LacksNotOverridable(Environment env, Globals globals)
        {
            Sexp attributes = BuildAttributePair(env, globals);
            if (!IsEmpty(MatchNotOverridablePair(attributes, PairFrame.nil, env, globals)))
                return Globals.FALSE;
            return Globals.TRUE;
        }

        private Flowable MatchNotOverridablePair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.EpairSymbol);
            if ((object)exp == null)
                return KStream.theEmptyStream;
            Compound args = ((Compound)exp).cdr;
            if (IsNil(args))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterXSymbol, (Flowable)args.car));
            args = args.cdr;
            if (!HasSingleElement(args) || !(args.car is SegmentAtom))
                return KStream.theEmptyStream;
            Compound entries = ((SegmentAtom)args.car).segmentValue();
            return ScanNotOverridableOuter(entries, entries, cframe, env, globals);
        }

        /// <summary>
        /// Same segment search as the NotShadowable outer scan; it resumes through
        /// NotOverridableOuterScanNext.
        /// </summary>
        private Flowable ScanNotOverridableOuter(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolOne, (Flowable)segment));
            while (!IsNil(exp))
            {
                Flowable matches = MatchNotOverridableOuterItem(exp, cframe, env, globals);
                if (!IsEmpty(matches))
                    return Interleave(matches, NotOverridableOuterScanNext, exp, iseg, initialFrame, env, globals);
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchNotOverridableOuterItem(exp, cframe, env, globals);
        }

        private Flowable MatchNotOverridableOuterItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return KStream.theEmptyStream;
            return Continue(MatchNotOverridableInnerPair(exp.car, cframe, env, globals), NotOverridableOuterMatched, exp.cdr, env, globals);
        }

        private Flowable MatchNotOverridableInnerPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.EpairSymbol);
            if ((object)exp == null)
                return KStream.theEmptyStream;
            Compound args = ((Compound)exp).cdr;
            if (IsNil(args) || !cframe.getBinding(SymbolCatalog.LetterXSymbol).firstValue().equalp(args.car))
                return KStream.theEmptyStream;
            args = args.cdr;
            if (!HasSingleElement(args) || !(args.car is SegmentAtom))
                return KStream.theEmptyStream;
            Compound modifiers = ((SegmentAtom)args.car).segmentValue();
            return ScanNotOverridableInner(modifiers, modifiers, cframe, env, globals);
        }

        /// <summary>
        /// Same inner search as the NotShadowable one; it resumes through
        /// NotOverridableInnerScanNext.
        /// </summary>
        private Flowable ScanNotOverridableInner(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolZeroOne, (Flowable)segment));
            while (!IsNil(exp))
            {
                Flowable matches = MatchNotOverridableInnerItem(exp, cframe, env, globals);
                if (!IsEmpty(matches))
                    return Interleave(matches, NotOverridableInnerScanNext, exp, iseg, initialFrame, env, globals);
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchNotOverridableInnerItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tests the candidate for a bare NotOverridable marker and binds the modifiers after it.
        /// </summary>
        private Flowable MatchNotOverridableInnerItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
                return KStream.theEmptyStream;
            return Continue(MatchMarker(exp.car, (Sexp)SymbolCatalog.NotOverridableSymbol, cframe), NotOverridableInnerMatched, exp.cdr, env, globals);
        }

        #endregion

        #region Property shadowing

        /// <summary>
        /// Computes a chain of ors over truth values. First comes IsShadowableProp of TypeName,
        /// DotSeparator and PropName appended together. Next is the negation of (prefixed member
        /// not shadowable, or the signature's scheme under the public modifier is Renames). Last is
        /// (prefixed member not shadowable, or the signature's default scheme is Renames). Each
        /// step runs for every value of the previous stream.
        /// </summary>
        public Flowable CheckPropertyShadowing(Environment env, Globals globals)
        {
            Flowable qualifiedName = env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(
                env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(
                    ((Sexp)VbTokenTable.DotSeparator).crossCons(
                        env.lookupVariable(SymbolCatalog.PropNameSymbol).crossCons(Nil))),
                (Flowable)null, globals);
            Flowable shadowable = env.lookupVariable(SymbolCatalog.IsShadowablePropSymbol).apply(qualifiedName.crossCons(Nil), (Flowable)null, globals);
            return Continue(shadowable, ContinueAfterShadowableProp, env, globals);
        }

        /// <summary>
        /// First or step: a non-FALSE shadowable result is returned as the answer; otherwise the
        /// public-modifier disjunction is built and negated before the next step.
        /// </summary>
        private Flowable OrAfterShadowableProp(Sexp arg, Environment env, Globals globals)
        {
            RequireConstantCondition(arg);
            if (!IsFalse(arg))
                return arg;
            Flowable publicConflict = Continue(IsPrefixedMemberNotShadowable(env, globals), ContinueWithRenamesPublic, env, globals);
            // Only the first value of publicConflict is negated; any further values are ignored.
            Flowable negated = Negate(publicConflict.getHead());
            return Continue(negated, ContinueWithPrefixedConflict, env, globals);
        }

        /// <summary>
        /// Second or step: the negated public conflict is the answer when it is not FALSE;
        /// otherwise the answer is the default-scheme disjunction, which FinishOr checks for
        /// constancy.
        /// </summary>
        private Flowable OrAfterPublicConflict(Sexp arg, Environment env, Globals globals)
        {
            RequireConstantCondition(arg);
            if (!IsFalse(arg))
                return arg;
            Flowable defaultConflict = Continue(IsPrefixedMemberNotShadowable(env, globals), ContinueWithRenamesDefault, env, globals);
            return Continue(defaultConflict, FinishPrefixedConflict, env, globals);
        }

        /// <summary>
        /// Reached for each value of the prefixed-member test. A FALSE value is replaced by the
        /// test of whether the conflict resolution scheme for the signature and the PublicModifier
        /// rule's result equals RenamesKeyword.
        /// </summary>
        private Flowable OrRenamesPublic(Sexp arg, Environment env, Globals globals)
        {
            RequireConstantCondition(arg);
            if (!IsFalse(arg))
                return arg;
            Compound schemeArguments = BuildPropertySignature(env, globals).crossCons(
                env.lookupVariable(SymbolCatalog.PublicModifierSymbol).apply(Nil, (Flowable)null, globals).crossCons(Nil));
            return Continue(IsRenamesScheme(schemeArguments, env, globals), FinishRenamesPublic, env, globals);
        }

        /// <summary>
        /// As OrRenamesPublic, but the signature is passed alone, without a modifier.
        /// </summary>
        private Flowable OrRenamesDefault(Sexp arg, Environment env, Globals globals)
        {
            RequireConstantCondition(arg);
            if (!IsFalse(arg))
                return arg;
            Compound schemeArguments = BuildPropertySignature(env, globals).crossCons(Nil);
            return Continue(IsRenamesScheme(schemeArguments, env, globals), FinishRenamesDefault, env, globals);
        }

        private static Flowable FinishOr(Sexp arg)
        {
            RequireConstantCondition(arg);
            return arg;
        }

        /// <summary>
        /// Calls PmeSignatureModifier with five arguments: PropertyKeyword, nil, the property name,
        /// nil and the result of the Segment rule. BindSignatureParts accepts only this count of
        /// five.
        /// </summary>
        private static Flowable BuildPropertySignature(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.PmeSignatureModifierSymbol).apply(
                ((Sexp)VbTokenTable.PropertyKeyword).crossCons(
                    Nil.crossCons(
                        env.lookupVariable(SymbolCatalog.PropNameSymbol).crossCons(
                            Nil.crossCons(
                                env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Nil, (Flowable)null, globals).crossCons(Nil))))),
                (Flowable)null, globals);
        }

        /// <summary>
        /// The comparison with RenamesKeyword goes through the IsEqual rule, so the result is that
        /// rule's truth value.
        /// </summary>
        private static Flowable IsRenamesScheme(Compound schemeArguments, Environment env, Globals globals)
        {
            Flowable scheme = env.lookupVariable(SymbolCatalog.GetConflictResolutionSchemeSymbol).apply(schemeArguments, (Flowable)null, globals);
            return env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(
                ((Sexp)VbTokenTable.RenamesKeyword).crossCons(scheme.crossCons(Nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Returns FALSE when the built signature does not have the five-part PmeSignatureModifier
        /// form. Otherwise the bound PmeName is appended to UserControlPrefix, and the result is
        /// TRUE exactly when IsShadowableProp returns FALSE for that name.
        /// </summary>
        private static Flowable IsPrefixedMemberNotShadowable(Environment env, Globals globals)
        {
            Sexp signature = BuildPropertySignature(env, globals).getHead();
            Flowable matches = MatchSignatureModifier(signature, PairFrame.nil);
            if (IsEmpty(matches))
                return Globals.FALSE;
            env = env.adjoin(HeadFrame(matches));
            Flowable prefixedName = env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(
                ((Sexp)VbTokenTable.UserControlPrefix).crossCons(
                    env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(Nil)),
                (Flowable)null, globals);
            Sexp shadowable = env.lookupVariable(SymbolCatalog.IsShadowablePropSymbol).apply(prefixedName.crossCons(Nil), (Flowable)null, globals).getHead();
            return Negate(shadowable);
        }

        private static Flowable MatchSignatureModifier(Sexp exp, Frame cframe)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PmeSignatureModifierSymbol);
            if ((object)exp == null)
                return KStream.theEmptyStream;
            return BindSignatureParts(((Compound)exp).cdr, cframe);
        }

        /// <summary>
        /// Binds the five signature parts in order to PmeClass, AccessType, PmeName, ReturnType and
        /// ArgTypes; any other length gives the empty stream. Of these, only PmeName is read
        /// afterwards.
        /// </summary>
        private static Flowable BindSignatureParts(Compound exp, Frame cframe)
        {
            if (exp.Length() != 5)
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeClassSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, (Flowable)exp.car));
            return cframe;
        }

        #endregion
    }
}

/*
 * Implements four closure behaviours, chosen by closureid in apply. One appends a call form of the
 * shape (call (dot (call (id CType) (param (dot (this) (id <control>)) (usertype
 * <support-initialize type>))) (id BeginInit)) (param)) to the begin-init statements, and
 * optionally the matching EndInit form to the end-init statements. One reports whether such a
 * BeginInit form for a given control is already present. One reports whether a declaration (def
 * <name> (constructor <type>) ...) exists. One binds a name and the remaining arguments when
 * design mode is off. Each matcher is a chain of small methods, one per nested form, that returns
 * the extended frame or KStream.theEmptyStream for failure. Steps that can yield several frames
 * flatmap into a GenericInternalFunction or interleave a GenericPromise carrying a label and saved
 * state, and call dispatches on that label to resume the chain.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.PatternMatching4 {
	#region Main class : SupportInitializeClosure
	/// <summary>
	/// Closure whose single apply entry point runs one of four matchers against its argument list,
	/// then evaluates a body in the closure environment extended with the resulting bindings;
	/// getcopy rebinds it to another environment with the same closureid.
	/// </summary>
	[Serializable]
    public class SupportInitializeClosure : ClosureAtom 
    {
		#region Fields
        /// <summary>
        /// Selects the behaviour in apply: 3 appends init statements, 2 binds a name and rest when
        /// not in design mode, 1 checks for an existing BeginInit call, 0 checks for an existing
        /// constructor declaration.
        /// </summary>
        public int closureid = 0;
		#endregion

		#region Constructor
		/// <summary>
		/// The globals argument is not stored; only env goes to the base closure, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public SupportInitializeClosure(int cid, Environment env, Globals globals) 
            : base(env)
        {
            closureid = cid;
        }
		#endregion
		
		#region Required methods
        #region Method : BindPairArguments
        /// <summary>
        /// Argument matcher for closureid 3: binds ControlName to the first argument and
        /// AddEndInitQuery to the second, returning the two-binding frame.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // The list must have exactly two elements; for args (c q) the frame gets
            // ControlName=c, then exp moves to (q) so AddEndInitQuery=q.
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Binding(SymbolCatalog.ControlName, (Flowable) exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(SymbolCatalog.AddEndInitQuery, (Flowable) exp.car));
                return frame;
            }
            else {
                // Any other length yields the empty stream, which apply treats as a failed match
                // and falls back on exp.
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : EvaluateConstraint
        /// <summary>
        /// Body for closureid 3, run in the closure environment extended with ControlName and
        /// AddEndInitQuery. Builds the cast-and-call form for BeginInit and appends it to the
        /// begin-init statements, then builds the same form with EndInit for the end-init
        /// statements unless AddEndInitQuery is FALSE.
        /// </summary>
        public Flowable EvaluateConstraint(Environment env, Globals globals) {
            Flowable segmentFn = env.lookupVariable(SymbolCatalog.Segment);
            Flowable beginStatements = env.lookupVariable(SymbolCatalog.AdditionalInitializecomponentBeginInitStatements);
            Flowable callFn = env.lookupVariable(SymbolCatalog.CallDirective);
            Flowable dotFn = env.lookupVariable(SymbolCatalog.DotDirective);
            // The cast uses the same CallDirective as the outer call; it is expressed as a call
            // whose head is (id CType), which is also the shape MatchFunctorSymbolE and
            // MatchNilOrNotEqualK expect.
            Flowable castCallFn = env.lookupVariable(SymbolCatalog.CallDirective);
            Flowable idFn = env.lookupVariable(SymbolCatalog.IdDirective);
            // The one-element argument list (CTypeName) is built once and kept in a static holder,
            // so later calls and the EndInit branch reuse the same Compound instance.
            Compound ctypeArgs = SexpressionConstants.CompoundHolder81;
            if (ctypeArgs == null) {
                ctypeArgs = new Compound(SexpressionConstants.CTypeName, Compound.nil);
                SexpressionConstants.CompoundHolder81 = ctypeArgs;
            }
            // ctypeId is the (id CType) form; it becomes the first element of the cast call's
            // argument list.
            Flowable ctypeId = idFn.apply(ctypeArgs, null, globals);
            Flowable paramFn = env.lookupVariable(SymbolCatalog.ParamDirective);
            // controlRef is (dot (this) (id <ControlName value>)): ThisDirective is applied to an
            // empty list, and IdDirective to a one-element list holding the ControlName value.
            Flowable controlRef = env.lookupVariable(SymbolCatalog.DotDirective).apply(env.lookupVariable(SymbolCatalog.ThisDirective).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdDirective).apply(env.lookupVariable(SymbolCatalog.ControlName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable userTypeFn = env.lookupVariable(SymbolCatalog.UserTypeDirective);
            // Same lazy static caching as above, for the one-element list holding the
            // support-initialize type name.
            Compound supportInitArgs = SexpressionConstants.CompoundHolder80;
            if (supportInitArgs == null) {
                supportInitArgs = new Compound(SexpressionConstants.SupportInitializeTypeName, Compound.nil);
                SexpressionConstants.CompoundHolder80 = supportInitArgs;
            }
            // castControl is (call (id CType) (param controlRef (usertype
            // SupportInitializeTypeName))), with param holding two arguments: the control
            // reference and the user type.
            Flowable castControl = castCallFn.apply(ctypeId.crossCons(paramFn.apply(controlRef.crossCons(userTypeFn.apply(supportInitArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable beginIdFn = env.lookupVariable(SymbolCatalog.IdDirective);
            // Cached one-element list holding the BeginInit name, used as the argument to
            // IdDirective below.
            Compound beginInitArgs = SexpressionConstants.CompoundHolder79;
            if (beginInitArgs == null) {
                beginInitArgs = new Compound(SexpressionConstants.BeginInitName, Compound.nil);
                SexpressionConstants.CompoundHolder79 = beginInitArgs;
            }
            // Appends one element (call (dot castControl (id BeginInit)) (param)) to the current
            // begin-init statements with crossAppend, wraps the result with the Segment function
            // and stores it back. The setVariable result is forced with forceAllSolutions and
            // discarded.
            env.setVariable(SymbolCatalog.AdditionalInitializecomponentBeginInitStatements, segmentFn.apply(beginStatements.crossAppend(callFn.apply(dotFn.apply(castControl.crossCons(beginIdFn.apply(beginInitArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();

            // When the caller passed FALSE as its second argument, only the BeginInit statement is
            // added and the method reports TRUE.
            if (object.ReferenceEquals(env.lookupVariable(SymbolCatalog.AddEndInitQuery).getHead(), Globals.FALSE)) {
                return Globals.TRUE;
            }
            // The EndInit branch repeats every lookup and construction from the BeginInit branch;
            // only the name list (EndInitName) and the target variable differ.
            Flowable endSegmentFn = env.lookupVariable(SymbolCatalog.Segment);
            Flowable endStatements = env.lookupVariable(SymbolCatalog.AdditionalInitializecomponentEndInitStatements);
            Flowable endCallFn = env.lookupVariable(SymbolCatalog.CallDirective);
            Flowable endDotFn = env.lookupVariable(SymbolCatalog.DotDirective);
            Flowable endCastCallFn = env.lookupVariable(SymbolCatalog.CallDirective);
            Flowable endIdFn = env.lookupVariable(SymbolCatalog.IdDirective);
            // Reads the same static holder as the BeginInit branch, so after the first call both
            // branches share one (CTypeName) list.
            Compound endCtypeArgs = SexpressionConstants.CompoundHolder81;
            if (endCtypeArgs == null) {
                endCtypeArgs = new Compound(SexpressionConstants.CTypeName, Compound.nil);
                SexpressionConstants.CompoundHolder81 = endCtypeArgs;
            }
            Flowable endCtypeId = endIdFn.apply(endCtypeArgs, null, globals);
            Flowable endParamFn = env.lookupVariable(SymbolCatalog.ParamDirective);
            Flowable endControlRef = env.lookupVariable(SymbolCatalog.DotDirective).apply(env.lookupVariable(SymbolCatalog.ThisDirective).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdDirective).apply(env.lookupVariable(SymbolCatalog.ControlName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable endUserTypeFn = env.lookupVariable(SymbolCatalog.UserTypeDirective);
            Compound endSupportInitArgs = SexpressionConstants.CompoundHolder80;
            if (endSupportInitArgs == null) {
                endSupportInitArgs = new Compound(SexpressionConstants.SupportInitializeTypeName, Compound.nil);
                SexpressionConstants.CompoundHolder80 = endSupportInitArgs;
            }
            // endCastControl has the same shape as castControl, rebuilt from fresh lookups rather
            // than reused.
            Flowable endCastControl = endCastCallFn.apply(endCtypeId.crossCons(endParamFn.apply(endControlRef.crossCons(endUserTypeFn.apply(endSupportInitArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable endIdNameFn = env.lookupVariable(SymbolCatalog.IdDirective);
            // Cached one-element list holding the EndInit name, stored in its own holder distinct
            // from the BeginInit one.
            Compound endInitArgs = SexpressionConstants.CompoundHolder78;
            if (endInitArgs == null) {
                endInitArgs = new Compound(SexpressionConstants.EndInitName, Compound.nil);
                SexpressionConstants.CompoundHolder78 = endInitArgs;
            }
            // Unlike the BeginInit branch, the setVariable result here is returned as the
            // closure's result instead of being forced and dropped.
            return env.setVariable(SymbolCatalog.AdditionalInitializecomponentEndInitStatements, endSegmentFn.apply(endStatements.crossAppend(endCallFn.apply(endDotFn.apply(endCastControl.crossCons(endIdNameFn.apply(endInitArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
        }
        #endregion

        #region Method : MatchAllElements
        /// <summary>
        /// Argument matcher for closureid 2: needs at least one argument, binds Name to the first,
        /// keeps it only while design mode is off, then binds Rest to the remaining arguments.
        /// </summary>
        public Flowable MatchAllElements(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil) {
                // ExtendMatchResult filters the one-binding frame through the design-mode check;
                // each surviving frame is passed to label 15 in call, which carries exp.cdr so
                // MatchSegmentTail can bind the rest. For args (n a b): Name=n, then Rest=(a b).
                return ExtendMatchResult(BindSingleElement(exp.car, frame, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            }
            else {
                // An empty argument list fails the match.
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchSegmentTail
        /// <summary>
        /// Binds the whole remaining argument list as Rest; the same list is passed as both the
        /// list and its start.
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentFrame(exp, exp, cframe, env, globals);
        }
        #endregion

        #region Method : MatchSegmentFrame
        /// <summary>
        /// The SegmentAtom spans from exp to the end of the list, so with exp = (a b) Rest holds a
        /// and b; iseg is not consulted.
        /// </summary>
        public Flowable MatchSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        #endregion

        #region Method : ExtendMatchResult
        /// <summary>
        /// Guards a candidate frame with a boolean test run in the environment extended by that
        /// frame; the frame survives unless the test is FALSE.
        /// </summary>
        public Flowable ExtendMatchResult(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            // The cast through object turns the stream value into the Frame it holds when a single
            // match was produced.
            Flowable res = NegateMatchResult(env.adjoin((Frame) (object) matchresult), globals);
            if (res == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            // A single-valued result is decided at once: FALSE drops the frame, anything else
            // returns the original matchresult unchanged.
            if (res.isSingletonStream()) {
                if (object.ReferenceEquals(res, Globals.FALSE)) {
                    return KStream.theEmptyStream;
                }
                return matchresult;
            }
            // A multi-valued result is expanded with label 14, which keeps matchresult once for
            // every non-FALSE value.
            return res.flatmap(new GenericInternalFunction(this, 14, new object[] { matchresult }));
        }
        #endregion

        #region Method : NegateMatchResult
        /// <summary>
        /// Returns FALSE when IsDesignMode is bound to anything but FALSE, and TRUE only when it is
        /// FALSE, so ExtendMatchResult keeps frames only outside design mode.
        /// </summary>
        public Flowable NegateMatchResult(Environment env, Globals globals) {
            if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.IsDesignMode).getHead(), Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return Globals.TRUE;
            }
        }
        #endregion

        #region Method : BindSingleElement
        /// <summary>
        /// Adds Name bound to the given element; exp is cast to Flowable, so the element must be
        /// one.
        /// </summary>
        public Flowable BindSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable) exp));
        }
        #endregion

        #region Method : EmptyMatchResult
        /// <summary>
        /// Body for closureid 2: returns the empty list whatever the bindings are, so the closure's
        /// effect is only whether the match succeeded.
        /// </summary>
        public Flowable EmptyMatchResult(Environment env, Globals globals) {
            return Compound.nil;
        }
        #endregion

        #region Method : MatchSingleElement
        /// <summary>
        /// Argument matcher for closureid 1: succeeds only on exactly one argument, binding it as
        /// ControlName.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // For args (c) the frame has ControlName=c; both () and (c d) fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return frame.addBinding(new Binding(SymbolCatalog.ControlName, (Flowable) exp.car));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : CheckMatchSuccess
        /// <summary>
        /// Body for closureid 1; delegates to CheckMatchSuccessCore in the environment extended
        /// with ControlName.
        /// </summary>
        public Flowable CheckMatchSuccess(Environment env, Globals globals) {
            return CheckMatchSuccessCore(env, globals);
        }
        #endregion

        #region Method : CheckMatchSuccessCore
        /// <summary>
        /// Reports whether the begin-init statements already hold a call of the form ((CType
        /// this.&lt;ControlName&gt; ...).BeginInit()). The control name in the statement must
        /// equal the caller's ControlName, so only that control's BeginInit counts.
        /// </summary>
        public Flowable CheckMatchSuccessCore(Environment env, Globals globals) {
            // The begin-init statements are expected to hold a SegmentAtom as head; any other
            // value makes MatchSegmentValue fail and the result FALSE.
            Sexp head = env.lookupVariable(SymbolCatalog.AdditionalInitializecomponentBeginInitStatements).getHead();
            // Only whether at least one match exists matters; the bindings S1 and S2 produced by
            // the search are discarded.
            if (MatchSegmentValue(head, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        #endregion

        #region Method : MatchSegmentValue
        /// <summary>
        /// Unwraps a SegmentAtom into its element list before the search; non-segment values fail
        /// immediately.
        /// </summary>
        public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchSegmentList
        /// <summary>
        /// Starts the search at the head of the list, which is also recorded as the segment start
        /// iseg.
        /// </summary>
        public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentInterleave(exp, exp, cframe, env, globals);
        }
        #endregion

        #region Method : MatchSegmentInterleave
        /// <summary>
        /// Scans the list for an element matching the BeginInit call shape, binding S1 to the
        /// prefix before it and S2 to the suffix after it. E.g. for (a b c) where only b matches: a
        /// fails, the prefix grows to (a), b matches, giving S1=(a) and S2=(c).
        /// </summary>
        public Flowable MatchSegmentInterleave(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame outerFrame = cframe;
            // The S1 SegmentAtom is bound once and then moved with setEnd, so the binding always
            // covers iseg up to the current candidate.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, segment));
            while (exp != Compound.nil) {
                Flowable res = MatchRemainingSegments(exp, cframe, env, globals);
                if (res != KStream.theEmptyStream) {
                    // Further matches are produced lazily: label 13 restarts the scan at exp.cdr
                    // from outerFrame, so the resumed search adds a new S1 rather than a second
                    // one on top.
                    return res.interleave(new GenericPromise(this, 13, new object[] { exp, iseg, outerFrame, env, globals }));
                }
                exp = exp.cdr;
                // Extends the prefix to include the element just rejected before trying the next
                // one.
                segment.setEnd(exp);
            }
            // When the loop runs out the list is empty, so this call always yields the empty
            // stream.
            return MatchRemainingSegments(exp, cframe, env, globals);
        }
        #endregion

        #region Method : MatchRemainingSegments
        /// <summary>
        /// Matches the current element against the call shape; each resulting frame goes to label
        /// 12, which binds the remaining elements as S2.
        /// </summary>
        public Flowable MatchRemainingSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchFunctorTailA(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : BindSegmentCaptures
        /// <summary>
        /// Binds S2 to the list after the matched element.
        /// </summary>
        public Flowable BindSegmentCaptures(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        #endregion

        #region Method : BindSegmentAtom
        /// <summary>
        /// S2 spans from exp to the list's end; iseg is not used.
        /// </summary>
        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
        }
        #endregion

        #region Method : MatchFunctorTailA
        /// <summary>
        /// Outer form check: the element must be a CallDirective form; its arguments are then
        /// matched by MatchFunctorArgsA.
        /// </summary>
        public Flowable MatchFunctorTailA(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallDirective)) != null) {
                return MatchFunctorArgsA(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorArgsA
        /// <summary>
        /// The call's first argument must be a dot form (checked by MatchFunctorSymbolC); label 11
        /// then requires exactly one further argument.
        /// </summary>
        public Flowable MatchFunctorArgsA(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchFunctorSymbolC(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchSingleTail
        /// <summary>
        /// The call must have exactly one argument after the dot form, and it must be a param form.
        /// </summary>
        public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchFunctorSymbolB(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorSymbolB
        /// <summary>
        /// Param form whose argument list is checked by MatchEmptyTail.
        /// </summary>
        public Flowable MatchFunctorSymbolB(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective)) != null) {
                return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchEmptyTail
        /// <summary>
        /// Only an empty param list matches, i.e. (param) with no arguments.
        /// </summary>
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorSymbolC
        /// <summary>
        /// The dot form's arguments start with the cast call (MatchFunctorSymbolE); label 10 checks
        /// what follows.
        /// </summary>
        public Flowable MatchFunctorSymbolC(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective)) != null) {
                return MatchFunctorArgsC(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorArgsC
        /// <summary>
        /// First dot argument is matched as the cast call, then exactly one more argument is
        /// required via label 10.
        /// </summary>
        public Flowable MatchFunctorArgsC(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchFunctorSymbolE(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchSingleSecond
        /// <summary>
        /// The second dot argument must be the only one left, and must be an id form.
        /// </summary>
        public Flowable MatchSingleSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchFunctorSymbolD(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorSymbolD
        /// <summary>
        /// The id form must name BeginInit; EndInit forms therefore never match this check.
        /// </summary>
        public Flowable MatchFunctorSymbolD(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective)) != null) {
                return MatchNilOrNotEqualD(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchNilOrNotEqualD
        /// <summary>
        /// Exactly one argument, equalp to BeginInitName, is accepted; anything else fails.
        /// </summary>
        public Flowable MatchNilOrNotEqualD(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionConstants.BeginInitName)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorSymbolE
        /// <summary>
        /// The cast itself is a CallDirective form whose argument list is checked by
        /// MatchFunctorArgsE.
        /// </summary>
        public Flowable MatchFunctorSymbolE(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallDirective)) != null) {
                return MatchFunctorArgsE(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorArgsE
        /// <summary>
        /// The cast call's first argument must be (id CType); label 9 then requires exactly one
        /// param argument after it.
        /// </summary>
        public Flowable MatchFunctorArgsE(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchFunctorSymbolK(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchSingleThird
        /// <summary>
        /// After (id CType) there must be exactly one more argument, and it must be a param form.
        /// </summary>
        public Flowable MatchSingleThird(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchFunctorSymbolF(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorSymbolF
        /// <summary>
        /// The param form's arguments are matched by MatchFunctorArgsF.
        /// </summary>
        public Flowable MatchFunctorSymbolF(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective)) != null) {
                return MatchFunctorArgsF(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorArgsF
        /// <summary>
        /// Param's first argument must be a dot form (the control reference); label 8 then requires
        /// exactly one argument after it.
        /// </summary>
        public Flowable MatchFunctorArgsF(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchFunctorSymbolH(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchSingleFourth
        /// <summary>
        /// After the control reference, param must have exactly one more argument.
        /// </summary>
        public Flowable MatchSingleFourth(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchFunctorSymbolG(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorSymbolG
        /// <summary>
        /// That last param argument must be a usertype form.
        /// </summary>
        public Flowable MatchFunctorSymbolG(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UserTypeDirective)) != null) {
                return MatchFunctorArgsG(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorArgsG
        /// <summary>
        /// The usertype form must carry exactly one argument, equalp to SupportInitializeTypeName.
        /// </summary>
        public Flowable MatchFunctorArgsG(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionConstants.SupportInitializeTypeName)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorSymbolH
        /// <summary>
        /// The control reference is a dot form whose arguments are matched by MatchFunctorArgsH.
        /// </summary>
        public Flowable MatchFunctorSymbolH(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective)) != null) {
                return MatchFunctorArgsH(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorArgsH
        /// <summary>
        /// The dot's first argument must be (this); label 7 then requires exactly one id argument
        /// after it.
        /// </summary>
        public Flowable MatchFunctorArgsH(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchFunctorSymbolJ(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchSingleFifth
        /// <summary>
        /// The control reference must have exactly one argument after (this).
        /// </summary>
        public Flowable MatchSingleFifth(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchFunctorSymbolI(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorSymbolI
        /// <summary>
        /// That argument must be an id form, whose name is compared in MatchFunctorArgsI.
        /// </summary>
        public Flowable MatchFunctorSymbolI(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective)) != null) {
                return MatchFunctorArgsI(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorArgsI
        /// <summary>
        /// This is where the control name inside the found statement is compared with the
        /// caller's ControlName.
        /// </summary>
        public Flowable MatchFunctorArgsI(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The ControlName value is read through getHead from the environment apply extended in
            // case 1; the id must carry exactly one argument.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(env.lookupVariable(SymbolCatalog.ControlName).getHead())) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorSymbolJ
        /// <summary>
        /// The first element of the control reference must be a this form.
        /// </summary>
        public Flowable MatchFunctorSymbolJ(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ThisDirective)) != null) {
                return MatchFunctorArgsJ(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorArgsJ
        /// <summary>
        /// Only (this) with no arguments matches.
        /// </summary>
        public Flowable MatchFunctorArgsJ(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorSymbolK
        /// <summary>
        /// The cast call's first argument must be an id form.
        /// </summary>
        public Flowable MatchFunctorSymbolK(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective)) != null) {
                return MatchNilOrNotEqualK(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchNilOrNotEqualK
        /// <summary>
        /// Exactly one argument equalp to CTypeName is accepted.
        /// </summary>
        public Flowable MatchNilOrNotEqualK(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionConstants.CTypeName)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchBindingFrame
        /// <summary>
        /// Argument matcher for closureid 0: needs at least two arguments, binding Name to the
        /// first, TypeNameField to the second and ConstructorParams to any rest. For (n t p q):
        /// Name=n, TypeNameField=t, ConstructorParams=(p q); for (n) or () it fails.
        /// </summary>
        public Flowable MatchBindingFrame(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.Name, (Flowable) exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.TypeNameField, (Flowable) exp.car));
            exp = exp.cdr;
            // The rest may be empty; exp is passed as both the list and its start.
            return BindSegmentWithAtom(exp, exp, frame, env, globals);
        }
        #endregion

        #region Method : BindSegmentWithAtom
        /// <summary>
        /// ConstructorParams spans from exp to the list's end; with exactly two arguments it is an
        /// empty segment.
        /// </summary>
        public Flowable BindSegmentWithAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.ConstructorParams, new SegmentAtom(exp, Compound.nil)));
        }
        #endregion

        #region Method : CheckMatchSuccessB
        public Flowable CheckMatchSuccessB(Environment env, Globals globals) {
            return CheckMatchSuccessCoreB(env, globals);
        }
        #endregion

        #region Method : CheckMatchSuccessCoreB
        /// <summary>
        /// Body for closureid 0: reports TRUE when the pre-InitializeComponent declaration list
        /// holds a (def Name (constructor TypeNameField) ...) form, else FALSE. A non-segment value
        /// gives FALSE.
        /// </summary>
        public Flowable CheckMatchSuccessCoreB(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(SymbolCatalog.AdditionalPreInitializecomponentDeclaration).getHead();
            if (MatchSegmentValueB(head, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        #endregion

        #region Method : MatchSegmentValueB
        /// <summary>
        /// Unwraps a SegmentAtom into its element list; any other value fails at once.
        /// </summary>
        public Flowable MatchSegmentValueB(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchSegmentListB(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchSegmentListB
        public Flowable MatchSegmentListB(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentInterleaveB(exp, exp, cframe, env, globals);
        }
        #endregion

        #region Method : MatchSegmentInterleaveB
        /// <summary>
        /// Same prefix-scan as MatchSegmentInterleave, but matching def forms; S1 is the prefix
        /// before the matched element and label 5 resumes the scan after it.
        /// </summary>
        public Flowable MatchSegmentInterleaveB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame outerFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, segment));
            while (exp != Compound.nil) {
                Flowable res = MatchRemainingSegmentsB(exp, cframe, env, globals);
                if (res != KStream.theEmptyStream) {
                    return res.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, outerFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchRemainingSegmentsB(exp, cframe, env, globals);
        }
        #endregion

        #region Method : MatchRemainingSegmentsB
        /// <summary>
        /// Matches the current element as a def form; label 4 binds the elements after it as S2.
        /// </summary>
        public Flowable MatchRemainingSegmentsB(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchFunctorSymbolL(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : BindSegmentCapturesB
        /// <summary>
        /// Binds S2 to the elements after the matched declaration.
        /// </summary>
        public Flowable BindSegmentCapturesB(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentAtomB(exp, exp, cframe, env, globals);
        }
        #endregion

        #region Method : BindSegmentAtomB
        public Flowable BindSegmentAtomB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
        }
        #endregion

        #region Method : MatchFunctorSymbolL
        /// <summary>
        /// The element must be a DefKeyword form; its argument list goes to MatchFunctorArgsL.
        /// </summary>
        public Flowable MatchFunctorSymbolL(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefKeyword)) != null) {
                return MatchFunctorArgsL(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorArgsL
        /// <summary>
        /// Binds the def's first argument as DefName and keeps the frame only if it equals Name;
        /// label 3 then matches the remaining def arguments.
        /// </summary>
        public Flowable MatchFunctorArgsL(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return ExtendMatchResultC(BindFrameSegmentB(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchSingleSixth
        /// <summary>
        /// The next def argument must be a constructor form; label 2 binds whatever follows it as
        /// Rest, so any trailing arguments are accepted.
        /// </summary>
        public Flowable MatchSingleSixth(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchFunctorSymbolM(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchSingleSeventh
        /// <summary>
        /// Binds the def arguments after the constructor form as Rest.
        /// </summary>
        public Flowable MatchSingleSeventh(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentAtomC(exp, exp, cframe, env, globals);
        }
        #endregion

        #region Method : BindSegmentAtomC
        /// <summary>
        /// Rest spans from exp to the list's end; iseg is not used.
        /// </summary>
        public Flowable BindSegmentAtomC(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        #endregion

        #region Method : MatchFunctorSymbolM
        /// <summary>
        /// The element must be a ConstructorKeyword form; its arguments are checked by
        /// MatchFunctorArgsM.
        /// </summary>
        public Flowable MatchFunctorSymbolM(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorKeyword)) != null) {
                return MatchFunctorArgsM(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : MatchFunctorArgsM
        /// <summary>
        /// The constructor form must carry exactly one argument, bound as ConstructorName and kept
        /// only if it equals TypeNameField.
        /// </summary>
        public Flowable MatchFunctorArgsM(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return ExtendMatchResultB(BindFrameSegmentA(exp.car, cframe, env, globals), env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        #endregion

        #region Method : ExtendMatchResultB
        /// <summary>
        /// Same filter as ExtendMatchResult, with the equality test from AdjoinLookupA; label 1
        /// expands multi-valued results.
        /// </summary>
        public Flowable ExtendMatchResultB(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            Flowable res = AdjoinLookupA(env.adjoin((Frame) (object) matchresult), globals);
            if (res == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            if (res.isSingletonStream()) {
                if (object.ReferenceEquals(res, Globals.FALSE)) {
                    return KStream.theEmptyStream;
                }
                return matchresult;
            }
            return res.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
        }
        #endregion

        #region Method : AdjoinLookupA
        /// <summary>
        /// Applies the EqualQuery function to (ConstructorName TypeNameField), both looked up in
        /// the environment extended with the candidate frame.
        /// </summary>
        public Flowable AdjoinLookupA(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.ConstructorName).crossCons(env.lookupVariable(SymbolCatalog.TypeNameField).crossCons(Compound.nil)), null, globals);
        }
        #endregion

        #region Method : BindFrameSegmentA
        /// <summary>
        /// Binds ConstructorName to the constructor form's single argument.
        /// </summary>
        public Flowable BindFrameSegmentA(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.ConstructorName, (Flowable) exp));
        }
        #endregion

        #region Method : ExtendMatchResultC
        /// <summary>
        /// Same filter as ExtendMatchResult, with the equality test from AdjoinLookupB; label 0
        /// expands multi-valued results.
        /// </summary>
        public Flowable ExtendMatchResultC(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            Flowable res = AdjoinLookupB(env.adjoin((Frame) (object) matchresult), globals);
            if (res == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            if (res.isSingletonStream()) {
                if (object.ReferenceEquals(res, Globals.FALSE)) {
                    return KStream.theEmptyStream;
                }
                return matchresult;
            }
            return res.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
        }
        #endregion

        #region Method : AdjoinLookupB
        /// <summary>
        /// Applies the EqualQuery function to (DefName Name), so a declaration counts only when its
        /// name equals the first argument given to the closure.
        /// </summary>
        public Flowable AdjoinLookupB(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.DefName).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil)), null, globals);
        }
        #endregion

        #region Method : BindFrameSegmentB
        /// <summary>
        /// Binds DefName to the def form's first argument.
        /// </summary>
        public Flowable BindFrameSegmentB(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.DefName, (Flowable) exp));
        }
        #endregion
		#endregion

		#region Continuation dispatch
        /// <summary>
        /// Resumes a matcher chain: label picks the step, state holds the values saved when the
        /// function or promise was created, and arg is the frame (or boolean) produced by the
        /// previous step.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable temp = null;
            switch (label) {
                case 16:
                    // Labels 16 and 6 run a closure body per frame, adjoining the frame onto the
                    // closure's own env; the adjoined environment is stored in
                    // InternalFunction.addjoinresult before use.
                    InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
                    temp = EmptyMatchResult(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 15:
                    temp = MatchSegmentTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 14:
                    // Label 14 filters the boolean results of the design-mode test: FALSE drops
                    // the frame, anything else keeps the saved matchresult.
                    if (object.ReferenceEquals(arg, Globals.FALSE)) {
                        return KStream.theEmptyStream;
                    }
                    temp = (Flowable) state[0];
                    break;
                case 13:
                    // Label 13 is the promise that restarts the BeginInit scan one element after
                    // the last match, from the saved start and outer frame.
                    temp = MatchSegmentInterleave(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 12:
                    temp = BindSegmentCaptures((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 11:
                    temp = MatchSingleTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 10:
                    temp = MatchSingleSecond((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 9:
                    temp = MatchSingleThird((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 8:
                    temp = MatchSingleFourth((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 7:
                    temp = MatchSingleFifth((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
                    temp = CheckMatchSuccessB(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 5:
                    // Label 5 restarts the declaration scan in the same way.
                    temp = MatchSegmentInterleaveB(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 4:
                    temp = BindSegmentCapturesB((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 3:
                    temp = MatchSingleSixth((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 2:
                    temp = MatchSingleSeventh((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 1:
                // Labels 1 and 0 filter equality results: FALSE drops the frame, any other value
                // yields the saved matchresult.
                case 0:
                    if (object.ReferenceEquals(arg, Globals.FALSE)) {
                        return KStream.theEmptyStream;
                    }
                    temp = (Flowable) state[0];
                    break;
            }
            return temp;
        }
		#endregion

		#region Closure application
        /// <summary>
        /// Matches args with the matcher chosen by closureid and, on success, runs the matching
        /// body. exp distinguishes a Callxoperator invocation, which gets a stream over every
        /// binding frame, from other uses, which evaluate the body only for the first frame via
        /// getHead.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid) {
                case 3:
                    bindings = BindPairArguments(args, env, globals);
                    if (bindings != KStream.theEmptyStream) {
                        result = EvaluateConstraint(env.adjoin((Frame) (object) bindings.getHead()), globals);
                    }
                    break;
                case 2:
                    bindings = MatchAllElements(args, env, globals);
                    if (bindings != KStream.theEmptyStream) {
                        if (!object.ReferenceEquals(exp, SymbolCatalog.Callxoperator)) {
                            result = EmptyMatchResult(env.adjoin((Frame) (object) bindings.getHead()), globals);
                        }
                        else {
                            // For Callxoperator each binding frame becomes its own result through
                            // label 16, so the result stream has one element per match.
                            result = bindings.flatmap(new GenericInternalFunction(this, 16, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    bindings = MatchSingleElement(args, env, globals);
                    if (bindings != KStream.theEmptyStream) {
                        result = CheckMatchSuccess(env.adjoin((Frame) (object) bindings.getHead()), globals);
                    }
                    break;
                case 0:
                    bindings = MatchBindingFrame(args, env, globals);
                    if (bindings != KStream.theEmptyStream) {
                        if (!object.ReferenceEquals(exp, SymbolCatalog.Callxoperator)) {
                            result = CheckMatchSuccessB(env.adjoin((Frame) (object) bindings.getHead()), globals);
                        }
                        else {
                            // Same per-frame expansion as case 2, through label 6.
                            result = bindings.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }
                    break;
            }
            // On a failed match the result depends on exp: Callxoperator gets the empty stream, a
            // symbol is returned unchanged, and any other value raises OutOfTheLanguageException.
            if (bindings == KStream.theEmptyStream) {
                if (object.ReferenceEquals(exp, SymbolCatalog.Callxoperator)) {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    result = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid and takes the new environment; null globals is accepted because
        /// the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SupportInitializeClosure(closureid, env, null);
        }
		#endregion
    }
	#endregion
}

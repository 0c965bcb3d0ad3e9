/*
 * Rewrites Sub declarations for ADO recordset events and runs three smaller argument-correction
 * rules, all from one closure whose closureid picks the rule that apply runs. Rule 2 matches a
 * single VbSubDecl form and splits its string method name at the last separator character into
 * Component and Event segments. It then rebuilds the declaration with a sender parameter, an
 * event-specific parameter and a body wrapped in correction and copy-back statements. Every
 * matcher returns either a frame of bindings or theEmptyStream. Steps that can yield several
 * frames are chained with flatmap, interleave and promises, which re-enter this object through
 * call with a numeric label and a saved state array. A failed match returns the empty stream under
 * CallXOperator, returns a symbol unchanged, and throws for anything else.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq {
    /// <summary>
    /// Serializable closure that keeps the captured environment through ClosureAtom, plus
    /// closureid. apply dispatches on closureid and call dispatches on continuation labels, so a
    /// new rule or continuation needs a case in the matching switch and a state array built in the
    /// layout that case expects.
    /// </summary>
    [Serializable]
    public class AdoCommonEventRulesClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builds a fresh frame for rule 3 from exactly three arguments. Any other count returns
        /// theEmptyStream, which apply treats as a failed match. The frame starts from
        /// PairFrame.nil, so it carries none of the caller's bindings.
        /// </summary>
        public Flowable BindCallArgsCorrectionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame r = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The length is checked before walking the list, so the car/cdr steps below never run
            // past its end.
            switch (exp.Length()) {
                case 3:
                    // Arguments are bound in call order: the first becomes Exp, the second FunType
                    // and the third Args. CallArgsCorrectionBody reads them back by these names.
                    r = r.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    r = r.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    r = r.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    return r;
            }
            // apply detects a failed binding by comparing against theEmptyStream, not null, so
            // this return value has to stay theEmptyStream.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Forwards the three bound values to the CallArgsCorrection helper found in the
        /// environment and adds a fourth argument, built by Segment from a cached three-element
        /// list. The list is created on first use and stored in CompoundCache.z1209085, so later
        /// calls reuse the same object. Its first and third elements are the same cached value,
        /// z1208669.
        /// </summary>
        public Flowable CallArgsCorrectionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.CallArgsCorrection).apply(env.lookupVariable(Symbols.Exp).crossCons(env.lookupVariable(Symbols.FunType).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.z1209085 == null) ? CompoundCache.z1209085 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1208669, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209084, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1208669, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) : CompoundCache.z1209085))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Entry matcher for rule 2. It accepts exactly one argument and hands it to MatchVbSubDecl
        /// with an empty starting frame. An empty argument list, or two or more arguments, gives
        /// theEmptyStream. On success the result is a stream of frames, one per way the
        /// declaration's method name can be split.
        /// </summary>
        public Flowable MatchEventHandlerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The cdr test rejects a second argument without walking the whole list.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchVbSubDecl(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Proceeds only when wfeFunctorCheckExpression returns non-null for exp and the VbSubDecl
        /// symbol. The returned value replaces exp and is cast to Compound. Its cdr, everything
        /// after the first element, is matched part by part.
        /// </summary>
        public Flowable MatchVbSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl)))) {
                return this.MatchVbSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Matches the declaration parts by position. Modifiers and TypeName are bound as they
        /// stand. The third part must be a method-name string that MatchMethodName can split, and
        /// the rest go to BindVbSubDeclTail, which needs exactly four. Running out of parts at any
        /// of the first three positions returns theEmptyStream.
        /// </summary>
        public Flowable MatchVbSubDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The value is not inspected, so any element in this position is accepted as the
                // modifiers.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // MatchMethodName may yield several frames. flatmap with label 3 sends each one
                // through call to BindVbSubDeclTail with the parts after the name, so every split
                // of the name gets the same tail bindings. Example: parts (m, t, name, a, i, b, h)
                // bind m and t here, split name, and then bind a, i, b and h.
                return this.MatchMethodName(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Continuation for label 3. It requires exactly four remaining parts and binds them in
        /// order as Args, Imps, Body and HandlesName on the frame produced by the name match. Three
        /// or five parts give theEmptyStream, which flatmap drops, so a declaration with the wrong
        /// number of parts yields no frames at all.
        /// </summary>
        public Flowable BindVbSubDeclTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            switch (exp.Length()) {
                case 4:
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Imps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandlesName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Splits the name with MatchMethodNameString and, through flatmap label 2, adds a
        /// MethodName binding to each resulting frame. exp is kept in the state array so that the
        /// binding holds the original string atom rather than its character list.
        /// </summary>
        public Flowable MatchMethodName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable s = null;
            s = this.MatchMethodNameString(exp, cframe, env, globals);
            return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                            exp,
                            env,
                            globals}));
        }
    
        /// <summary>
        /// Continuation for label 2. It only extends the frame and never fails, so whether the name
        /// matches depends entirely on the string split.
        /// </summary>
        public Flowable BindMethodName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
    
        /// <summary>
        /// Only a StringAtom can be split. A symbol or compound in the name position returns
        /// theEmptyStream, which makes the whole declaration fail to match.
        /// </summary>
        public Flowable MatchMethodNameString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) != null) {
                return this.MatchMethodNameChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Passes the same list as both position and segment start, so the scan begins with an
        /// empty component at the first character.
        /// </summary>
        public Flowable MatchMethodNameChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchComponentSegment(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Scans the character list left to right for a split position. The Component binding holds
        /// the segment from iseg up to the current position, and at each position
        /// MatchSeparatorAndEvent tries to read the rest as a separator followed by an event. The
        /// segment atom is bound once and then changed with setEnd, so the binding always shows the
        /// current end. Example with characters (a, S, b), where S is the separator: position 0
        /// fails, and position 1 gives Component (a) and Event (b).
        /// </summary>
        public Flowable MatchComponentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // myCframe keeps the frame without the Component binding. A search resumed through
            // label 1 can then bind a fresh segment instead of stacking a second Component.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame myCframe = cframe;
            Flowable joinSequenceResult;
            // On the first call exp and iseg are the same list, so the segment starts empty. On a
            // resumed call it already spans everything from iseg up to the new position.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Component, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(s))));
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ) {
                // Only a non-empty result stops the scan. theEmptyStream means the separator test
                // or the event check failed at this position, and the component grows by one
                // character.
                if (((joinSequenceResult = this.MatchSeparatorAndEvent(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // interleave merges this split with a lazy promise (label 1) that restarts the
                    // scan one character later, so further split points are explored only when
                    // more solutions are demanded.
                    return joinSequenceResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {
                                    exp,
                                    iseg,
                                    myCframe,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                // Extending the shared segment here also changes the Component value already
                // placed in cframe.
                s.setEnd(exp);
            }
            // Reached only at the end of the list, where MatchSeparatorAndEvent returns
            // theEmptyStream because exp is nil. A name with no separator therefore fails to
            // match.
            return this.MatchSeparatorAndEvent(exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Succeeds only when the current character equals the cached separator atom
        /// CompoundCache.z1209055 under equalp. It then skips exactly that one character and
        /// matches the remainder as the event segment.
        /// </summary>
        public Flowable MatchSeparatorAndEvent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.car.equalp(CompoundCache.z1209055) != false))) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.MatchEventSegment(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Binds Event to a segment that starts after the separator and extends it over each
        /// following character that is not a separator. The match succeeds only if the list ends
        /// before another separator appears, so only the last separator in a name can produce a
        /// split. For (a, S, b, S, c) the attempt at index 1 fails on the second S, and the attempt
        /// at index 3 yields Component (a, S, b) and Event (c).
        /// </summary>
        public Flowable MatchEventSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable z;
            // Each character test receives myCframe and may replace it with its single result.
            // cframe, which carries the Event binding, is what the end check returns.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame myCframe = cframe;
            // The Event segment starts empty at the first character after the separator.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Event, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(s))));
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ) {
                // A character test that returns theEmptyStream means this character is a
                // separator.
                if (((z = this.MatchNonSeparatorChar(exp.car, myCframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    // A single result frame is adopted directly and the loop continues. If there
                    // are several, the rest of the scan goes to flatmap with label 0, which
                    // resumes at the next character once for each frame.
                    if (z.isSingletonStream()) {
                        myCframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(z.getHead()));
                    }
                    else {
                        return z.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}));
                    }
                }
                else {
                    // A separator inside the event part: exp is not nil here, so MatchEndOfChars
                    // returns theEmptyStream and this split is rejected.
                    return this.MatchEndOfChars(exp, cframe, env, globals);
                }
                // Extends the bound Event segment over the character just accepted.
                s.setEnd(exp);
            }
            // The list is exhausted, so the frame with the Event binding is returned. An empty
            // event, when the separator is the last character, also ends here successfully.
            return this.MatchEndOfChars(exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Inverts MatchSeparatorChar: it returns the unchanged frame for any character that does
        /// not equal the separator and theEmptyStream for the separator itself.
        /// </summary>
        public Flowable MatchNonSeparatorChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((this.MatchSeparatorChar(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The frame passed in is returned as it is, with no new binding.
            return cframe;
        }
    
        /// <summary>
        /// Succeeds, returning the frame, only at the end of the character list.
        /// </summary>
        public Flowable MatchEndOfChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Returns the frame when exp equals the cached separator atom under equalp, and
        /// theEmptyStream otherwise. MatchSeparatorAndEvent compares against the same atom, so both
        /// tests must change together.
        /// </summary>
        public Flowable MatchSeparatorChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(CompoundCache.z1209055) == false)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
    
        /// <summary>
        /// Rewrites a matched event-handler declaration. Component and Event are turned into
        /// strings by StringType, and SenderName is defined as the cached constant m208996.
        /// ParameterCorrectionLambda and LocalValueToEventArgsLambda are defined first with
        /// defaults: the end-of-recordset correction and the common recordset copy-back. The result
        /// of each defineVariable is forced with forceAllSolutions before the next statement reads
        /// the environment.
        /// </summary>
        public Flowable EventHandlerBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.ComponentName, env.lookupVariable(Symbols.StringType).apply(env.lookupVariable(Symbols.Component).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.EventName, env.lookupVariable(Symbols.StringType).apply(env.lookupVariable(Symbols.Event).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.SenderName, CompoundCache.m208996))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdoCommonEndOfRecordsetParameterCorrection)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.LocalValueToEventArgsLambda, env.lookupVariable(Symbols.AdoCommonRecordsetEventsCommonSetLocalValueToEventArgs)))).forceAllSolutions();
            // Builds the first new parameter with ColonVbArg from FALSE, a ColonConstructor type
            // made from a lazily cached one-element list, and SenderName. SenderName is the
            // constant defined just above, not the name from the original declaration.
            Flowable senderParameter = env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.z1209001 == null) ? CompoundCache.z1209001 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209000, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.z1209001))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.SenderName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            // The branches below reassign ParameterCorrectionLambda through setVariable, and the
            // first branch also reassigns LocalValueToEventArgsLambda. This only works because
            // both variables were defined above, before the dispatch.
            Flowable eventParameter;
            // EqualQuery is checked in a fixed order, and the first comparison whose head is not
            // Globals.FALSE wins. Each branch calls a helper that both reassigns the correction
            // lambda and returns the second parameter. Example: if EventName equals m209010,
            // WillMoveParameter sets ParameterCorrectionLambda to
            // AdoCommonWillMoveParameterCorrection.
            if ((env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209038.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                eventParameter = this.EndOfRecordsetParameter(env, globals);
            }
            else if ((env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209034.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                eventParameter = this.WillChangeFieldParameter(env, globals);
            }
            else if ((env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209030.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                eventParameter = this.FieldChangeCompleteParameter(env, globals);
            }
            else if ((env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209026.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                eventParameter = this.WillChangeRecordParameter(env, globals);
            }
            else if ((env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209022.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                eventParameter = this.RecordChangeCompleteParameter(env, globals);
            }
            else if ((env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209018.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                eventParameter = this.WillChangeRecordsetParameter(env, globals);
            }
            else if ((env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209014.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                eventParameter = this.RecordsetChangeCompleteParameter(env, globals);
            }
            else if ((env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209010.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                eventParameter = this.WillMoveParameter(env, globals);
            }
            else if ((env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209006.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                eventParameter = this.MoveCompleteParameter(env, globals);
            }
            else {
                // No event name matched. The second parameter is the empty list, and both lambdas
                // keep the defaults defined above.
                eventParameter = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.NewParameters, env.lookupVariable(Symbols.Segment).apply(senderParameter.crossCons(eventParameter.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // NewParameters has just been defined by Segment over the sender and event parameters.
            // Body is then replaced in place by a SeqOp over three pieces joined with crossAppend:
            // the correction lambda's statements for (SenderName, Args), the original Body, and
            // the copy-back lambda's statements for Args. This must run after the dispatch,
            // because it calls whichever helpers the dispatch left in the two lambda variables.
            env.setVariable(Symbols.Body, env.lookupVariable(Symbols.SeqOp).apply(env.lookupVariable(Symbols.ParameterCorrectionLambda).apply(env.lookupVariable(Symbols.SenderName).crossCons(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(env.lookupVariable(Symbols.Body).crossAppend(env.lookupVariable(Symbols.LocalValueToEventArgsLambda).apply(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)).forceAllSolutions();
            // Returns a one-element SeqOp holding ChangeRubyEventParamsToWfcEvents applied to
            // NewParameters and a rebuilt VbSubDecl. The rebuilt declaration reuses the matched
            // Modifiers, TypeName, MethodName, Args, Imps and HandlesName, with the rewritten Body
            // in place of the original.
            return env.lookupVariable(Symbols.SeqOp).apply(env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(Symbols.NewParameters).crossCons(env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// The only per-event helper that also replaces LocalValueToEventArgsLambda, setting it to
        /// the end-of-recordset copy-back; the other seven leave the common default. Like the
        /// others, it returns a ColonVbArg of FALSE, a ColonConstructor built from a lazily cached
        /// one-element list, and the shared cached value z1209005.
        /// </summary>
        public Flowable EndOfRecordsetParameter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdoCommonEndOfRecordsetParameterCorrection)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.setVariable(Symbols.LocalValueToEventArgsLambda, env.lookupVariable(Symbols.AdoCommonEndOfRecordsetSetLocalValueToEventArgs)))).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.z1209037 == null) ? CompoundCache.z1209037 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209036, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.z1209037))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Sets the will-change-field correction and returns the second parameter. It has the same
        /// shape as EndOfRecordsetParameter and differs only in the correction helper and the
        /// cached type list, z1209033, built from m209032.
        /// </summary>
        public Flowable WillChangeFieldParameter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdoCommonWillChangeFieldParameterCorrection)))).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.z1209033 == null) ? CompoundCache.z1209033 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209032, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.z1209033))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Sets the field-change-complete correction. The returned parameter differs from the other
        /// helpers only in the cached type list, z1209029, built from m209028.
        /// </summary>
        public Flowable FieldChangeCompleteParameter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdoCommonFieldChangeCompleteParameterCorrection)))).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.z1209029 == null) ? CompoundCache.z1209029 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209028, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.z1209029))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Sets the will-change-record correction. The type list, z1209025, is built once from
        /// m209024 and reused afterwards.
        /// </summary>
        public Flowable WillChangeRecordParameter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdoCommonWillChangeRecordParameterCorrection)))).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.z1209025 == null) ? CompoundCache.z1209025 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209024, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.z1209025))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Sets AdoCommonChangeRecordCompleteParameterCorrection. The type list, z1209021, is built
        /// from m209020, and the third ColonVbArg element is the shared z1209005.
        /// </summary>
        public Flowable RecordChangeCompleteParameter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdoCommonChangeRecordCompleteParameterCorrection)))).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.z1209021 == null) ? CompoundCache.z1209021 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209020, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.z1209021))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Sets the will-change-recordset correction. The cached type list is z1209017, built from
        /// m209016.
        /// </summary>
        public Flowable WillChangeRecordsetParameter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdoCommonWillChangeRecordsetParameterCorrection)))).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.z1209017 == null) ? CompoundCache.z1209017 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209016, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.z1209017))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Sets AdoCommonChangeRecordsetCompleteParameterCorrection. The cached type list is
        /// z1209013, built from m209012.
        /// </summary>
        public Flowable RecordsetChangeCompleteParameter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdoCommonChangeRecordsetCompleteParameterCorrection)))).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.z1209013 == null) ? CompoundCache.z1209013 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209012, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.z1209013))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Sets the will-move correction, the same helper that rule 1 calls directly. The cached
        /// type list is z1209009, built from m209008.
        /// </summary>
        public Flowable WillMoveParameter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdoCommonWillMoveParameterCorrection)))).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.z1209009 == null) ? CompoundCache.z1209009 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209008, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.z1209009))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Sets the move-complete correction. Here the cached list is stored in m209004 and wraps
        /// z1209003, following the same create-once pattern as the other helpers.
        /// </summary>
        public Flowable MoveCompleteParameter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdoCommonMoveCompleteParameterCorrection)))).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.m209004 == null) ? CompoundCache.m209004 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1209003, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.m209004))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Rule 1 binder. Exactly two arguments are bound in a fresh frame, the first as SenderName
        /// and the second as Args. Any other count gives theEmptyStream.
        /// </summary>
        public Flowable BindWillMoveArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame r = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            switch (exp.Length()) {
                case 2:
                    r = r.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SenderName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    r = r.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    return r;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Produces a Segment made of the will-move correction statements for (SenderName, Args),
        /// followed by one ArgToLocalVar statement. That statement takes the element of Args
        /// selected by SegmentRef with cached value m208916. It types it with ColonArray over an
        /// empty Dimensions call and ColonString, names it with a ColonId built from a lazily
        /// cached list, and passes FALSE as the final argument.
        /// </summary>
        public Flowable WillMoveArgsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.AdoCommonWillMoveParameterCorrection).apply(env.lookupVariable(Symbols.SenderName).crossCons(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(env.lookupVariable(Symbols.ArgToLocalVar).apply(env.lookupVariable(Symbols.SegmentRef).apply(CompoundCache.m208916.crossCons(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.ColonArray).apply(env.lookupVariable(Symbols.Dimensions).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.ColonString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.ColonId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.m208954 == null) ? CompoundCache.m208954 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1208953, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.m208954))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Rule 0 binder with the same shape as BindWillMoveArgs: exactly two arguments become
        /// SenderName and Args.
        /// </summary>
        public Flowable BindRecordsetEventsCommonArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame r = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            switch (exp.Length()) {
                case 2:
                    r = r.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SenderName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    r = r.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    return r;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Produces a Segment of the common recordset parameter-correction statements for
        /// (SenderName, Args), followed by one ArgToLocalVar call. That call applies to the first
        /// element of Args (SegmentFirst) and passes a ColonConstructor type and a ColonId name,
        /// each built from a lazily cached one-element list, plus FALSE.
        /// </summary>
        public Flowable RecordsetEventsCommonArgsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.AdoCommonRecordsetEventsCommonParamsCorrection).apply(env.lookupVariable(Symbols.SenderName).crossCons(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossAppend(env.lookupVariable(Symbols.ArgToLocalVar).apply(env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.m208960 == null) ? CompoundCache.m208960 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1208959, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.m208960))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.ColonId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((CompoundCache.m208962 == null) ? CompoundCache.m208962 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1208961, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : CompoundCache.m208962))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
    
        /// <summary>
        /// Resumes suspended matching steps. flatmap and interleave call back here with the label
        /// and state array captured when the continuation was created, and arg carries the frame
        /// produced so far. The state layout read by each case must match the object array built
        /// where that label is used.
        /// </summary>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Flowable r = null;
            switch (label) {
                case 4:
                    // Label 4, the CallXOperator path of rule 2. It extends the captured env with
                    // the head of arg and runs EventHandlerBody. The extended environment passes
                    // through the static InternalFunction.addjoinresult field, which every
                    // instance shares.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    r = this.EventHandlerBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 3:
                    // Label 3, from MatchVbSubDeclParts. state holds the parts after the method
                    // name, then env and globals, and arg is the frame from the name match.
                    r = this.BindVbSubDeclTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    // Label 2, from MatchMethodName. state[0] is the original name atom, and arg
                    // is the frame from the string split.
                    r = this.BindMethodName(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    // Label 1, the interleave promise. state[0] is the position where a split was
                    // found, so the search restarts at its cdr with the original start iseg and
                    // the frame saved before the Component binding.
                    r = this.MatchComponentSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 0:
                    // Label 0, from MatchEventSegment. state[0] already points past the accepted
                    // character, so no cdr is taken here, and arg becomes the frame for the rest
                    // of the scan.
                    r = this.MatchEventSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
            }
            return r;
        }
    
        /// <summary>
        /// Selects the rule that apply runs: 0 is the recordset-events argument rule, 1 the
        /// will-move argument rule, 2 the event handler and 3 the call-argument correction. It is
        /// set in the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
    
        /// <summary>
        /// globals is accepted but not stored. Only env is kept, through the base constructor.
        /// </summary>
        public AdoCommonEventRulesClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
    
        /// <summary>
        /// Runs the rule chosen by closureid. Its binder or matcher turns args into frames, and on
        /// success the body runs in this.env extended with a frame through adjoin. A failed match
        /// leaves joinSequenceResult equal to theEmptyStream, which the check after the switch
        /// handles.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable r = null;
            Flowable joinSequenceResult = null;
            switch (this.closureid) {
                case 3:
                    // Rules 3, 1 and 0 have binders that return either one frame or
                    // theEmptyStream, so taking the head loses no solutions.
                    if (((joinSequenceResult = this.BindCallArgsCorrectionArgs(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        r = this.CallArgsCorrectionBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(joinSequenceResult.getHead()))), globals);
                    }
                    break;
                case 2:
                    if (((joinSequenceResult = this.MatchEventHandlerArgs(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // exp is compared by reference with the CallXOperator symbol. In that mode
                        // every split of the method name is rewritten; otherwise only the first
                        // frame is used.
                        if ((exp != Symbols.CallXOperator)) {
                            r = this.EventHandlerBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(joinSequenceResult.getHead()))), globals);
                        }
                        else {
                            // The state holds only globals, because the environment is taken from
                            // this.env inside call.
                            r = joinSequenceResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                            globals}));
                        }
                    }
                    break;
                case 1:
                    if (((joinSequenceResult = this.BindWillMoveArgs(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        r = this.WillMoveArgsBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(joinSequenceResult.getHead()))), globals);
                    }
                    break;
                case 0:
                    if (((joinSequenceResult = this.BindRecordsetEventsCommonArgs(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        r = this.RecordsetEventsCommonArgsBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(joinSequenceResult.getHead()))), globals);
                    }
                    break;
            }
            // Handles a failed match. Under CallXOperator the empty stream is returned; otherwise
            // a symbol is returned unchanged and anything else raises OutOfTheLanguageException.
            if ((joinSequenceResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Symbols.CallXOperator)) {
                    r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) != null) {
                        // An unmatched symbol is its own result.
                        r = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return r;
        }
    
        /// <summary>
        /// Clones the closure onto another environment and keeps closureid. Passing null for
        /// globals loses nothing, because the constructor never reads it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq.AdoCommonEventRulesClosure(this.closureid, env, null);
        }
    }
}

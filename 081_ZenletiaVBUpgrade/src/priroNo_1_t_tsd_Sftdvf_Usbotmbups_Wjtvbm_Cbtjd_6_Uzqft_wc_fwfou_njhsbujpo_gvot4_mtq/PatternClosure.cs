/*
 * Implements four pattern-matched rewrite rules in one closure, chosen by closureid. Each rule
 * matches an argument list against a fixed shape, binds the matched parts in a Frame, and
 * evaluates a rule body in the closure environment extended with that frame. Matching yields a
 * Flowable stream of frames, and KStream.theEmptyStream means no match. When the caller passes
 * Callxoperator as exp, every frame is evaluated through flatmap; otherwise only the first frame
 * is used. Two rules split an id string at an underscore into a component part and an event part,
 * then rebuild the id, one of them inside a dot form; one rule is guarded by a StringQuery test,
 * and one returns its second argument. Deferred work is carried by GenericPromise and
 * GenericInternalFunction objects holding a numeric label and saved state, which call routes back
 * to the right matching step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using System.Runtime;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    
    /// <summary>
    /// Each instance runs one rule; the environment handed to the base constructor is the one every
    /// rule body is evaluated in, extended through env.adjoin with the match frame.
    /// </summary>
    [Serializable()]
    public class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule in apply: 3 is the id split, 2 the dot-wrapped id split, 1 the guarded
        /// rename, and 0 returns the second argument.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored, and getcopy passes null for it.
        /// </summary>
        public PatternClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches rule 3's argument list, which must have exactly two elements: the first is bound
        /// to TheCompName and the second goes to checkidfunctor3. An empty list, one element, or
        /// three or more give the empty stream.
        /// </summary>
        public Flowable applycase1(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                frame = frame.addBinding(new Binding(MigrationSymbols.TheCompName, ((Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // True only when exactly one element remains after the first was taken, so the list
            // had two elements.
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                return checkidfunctor3(((Sexp)(exp.car)), frame, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable checkidfunctor3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp is not a KwId form; otherwise the
            // result is cast to Compound, and its cdr holds the form's arguments.
            exp = (Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwId));
            if ((exp != null))
            {
                return checkidargs3(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable checkidargs3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument inside the id form.
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                return checkstring3(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable checkstring3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
            {
                // The string becomes a list of characters so that the split below can walk it one
                // cell at a time.
                return applycase2(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable applycase2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Both the scan position and the start of the component segment begin at the first
            // character.
            return applycase4(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries the underscores one by one, left to right, as the split point between CompName and
        /// EventName. iseg is the start of the string and exp is the candidate position. CompName
        /// is bound to a SegmentAtom from iseg to exp that starts out empty, and setEnd stretches
        /// it as exp advances. For Button1_Click the loop advances seven cells, then
        /// matchunderscore3 succeeds with CompName covering Button1.
        /// </summary>
        public Flowable applycase4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept without the CompName binding, so a resumed search under label 6 in call builds
            // a fresh segment instead of reusing this one.
            Frame origcframe = cframe;
            Flowable matched = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.CompName, segment));
            
            while ((exp != Compound.nil))
            {
                // A match returns at once. The remaining split points are deferred in a
                // GenericPromise labelled 6, which resumes at exp.cdr, and interleave merges those
                // later results with this one.
                if ((((matched = matchunderscore3(exp, cframe, env, globals)) == KStream.theEmptyStream) == false))
                {
                    return matched.interleave(new GenericPromise(this, 6, exp, iseg, origcframe, env, globals));
                }
                // Reached only after a failed try, so the segment inside a returned frame is not
                // stretched any further by this loop.
                exp = ((Compound)(exp.cdr));
                segment.setEnd(exp);
            }
            // Final try at the end of the list. matchunderscore3 gives the empty stream on nil, so
            // a string with no underscore fails.
            return matchunderscore3(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only if the current character is an underscore. That character is skipped, so
        /// it belongs to neither segment.
        /// </summary>
        public Flowable matchunderscore3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) 
                        || (exp.car.equalp(ControlEventAtoms.UnderscoreChar) != true)))
            {
                exp = ((Compound)(exp.cdr));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The event part starts right after the underscore.
            return applycase5(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds EventName to the characters from iseg to the end and requires that none of them is
        /// an underscore, so only the last underscore of the string can produce a match. For a_b_c,
        /// the split after a fails when it meets the second underscore, and the split after a_b
        /// matches with EventName c.
        /// </summary>
        public Flowable applycase5(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable passed = null;
            // nextframe lacks the EventName binding and is what each character test receives. The
            // frame with EventName, cframe, is the one finally returned.
            Frame nextframe = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.EventName, segment));
            
            while ((exp != Compound.nil))
            {
                if ((((passed = matcheventchar3(exp.car, nextframe, env, globals)) == KStream.theEmptyStream) == false))
                {
                    exp = ((Compound)(exp.cdr));
                    // A single resulting frame carries on in this loop. A stream of several frames
                    // continues each one through label 5 in call, which restarts this method at
                    // the remaining characters.
                    if ((passed.isSingletonStream() == true))
                    {
                        nextframe = ((Frame)(passed.getHead()));
                    }
                    else
                    {
                        return passed.flatmap(new GenericInternalFunction(this, 5, exp, iseg, env, globals));
                    }
                }
                else
                {
                    // An underscore ends the scan, and applycase6 then fails because characters
                    // remain.
                    return applycase6(exp, cframe, env, globals);
                }
                // Stretches EventName over the characters accepted so far; at loop exit it spans
                // the whole rest of the string.
                segment.setEnd(exp);
            }
            return applycase6(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The inverse of isunderscore3: a character passes, and the frame is returned, exactly
        /// when it is not an underscore.
        /// </summary>
        public Flowable matcheventchar3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((isunderscore3(exp, cframe, env, globals) != KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Accepts only when the whole string has been consumed.
        /// </summary>
        public Flowable applycase6(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable isunderscore3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.equalp(ControlEventAtoms.UnderscoreChar) != true))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Body of rule 3, evaluated in an environment holding TheCompName, CompName and EventName.
        /// It calls KwId on StringAppend of two values: StringText applied to CompName followed by
        /// an underscore character, and RenameEventCallIfNeeded applied to TheCompName and
        /// StringText of EventName. Every function is fetched from env by lookupVariable. For
        /// Button1_Click, StringText gets the characters of Button1_ and the rename call gets the
        /// Click characters.
        /// </summary>
        public Flowable applycase9(Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.KwId).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.CompName).crossAppend(ControlEventAtoms.UnderscoreChar.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.RenameEventCallIfNeeded).apply(env.lookupVariable(MigrationSymbols.TheCompName).crossCons(env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.EventName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Rule 2's argument match: exactly two arguments. The first is bound to TheCompName, and
        /// the second must be a KwDot form, which applycase8 checks.
        /// </summary>
        public Flowable applycase7(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                frame = frame.addBinding(new Binding(MigrationSymbols.TheCompName, ((Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                return applycase8(exp.car, frame, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable applycase8(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwDot)));
            if ((exp != null))
            {
                // The KwDot form's arguments go to applycase24, which needs exactly two: a target
                // bound to SymbolX and an id form.
                return applycase24(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable applycase24(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                // The first dot argument is bound as it is; only the second is checked further.
                cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolX, ((Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                return applycase23(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable applycase23(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // From here the chain applycase22, applycase19, applycase18, applycase25,
            // matchunderscore2 and applycase26 repeats the rule 3 split step by step, with
            // continuation labels 3 and 2 in place of 6 and 5.
            exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwId)));
            if ((exp != null))
            {
                return applycase22(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable applycase22(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                return applycase19(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable applycase19(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
            {
                return applycase18(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable applycase18(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return applycase25(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same left-to-right split search as applycase4; a match defers the later split points to
        /// label 3.
        /// </summary>
        public Flowable applycase25(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame origcframe = cframe;
            Flowable matched = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.CompName, segment));
            while ((exp != Compound.nil))
            {
                if ((((matched = matchunderscore2(exp, cframe, env, globals)) == KStream.theEmptyStream) == false))
                {
                    return matched.interleave(new GenericPromise(this, 3, exp, iseg, origcframe, env, globals));
                }
                exp = ((Compound)(exp.cdr));
                segment.setEnd(exp);
            }
            return matchunderscore2(exp, cframe, env, globals);
        }
        
        public Flowable matchunderscore2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) 
                        || (exp.car.equalp(ControlEventAtoms.UnderscoreChar) != true)))
            {
                exp = ((Compound)(exp.cdr));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return applycase26(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same as applycase5: EventName must contain no underscore, and several frames continue
        /// through label 2.
        /// </summary>
        public Flowable applycase26(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable passed = null;
            Frame nextframe = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.EventName, segment));
            while ((exp != Compound.nil))
            {
                if ((((passed = matcheventchar2(exp.car, nextframe, env, globals)) == KStream.theEmptyStream) == false))
                {
                    exp = ((Compound)(exp.cdr));
                    if ((passed.isSingletonStream() == true))
                    {
                        nextframe = ((Frame)(passed.getHead()));
                    }
                    else
                    {
                        return passed.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
                    }
                }
                else
                {
                    return applycase27(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return applycase27(exp, cframe, env, globals);
        }
        
        public Flowable matcheventchar2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((isunderscore2(exp, cframe, env, globals) != KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable applycase27(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable isunderscore2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.equalp(ControlEventAtoms.UnderscoreChar) != true))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Body of rule 2. It builds the same id as applycase9 and passes it as the second argument
        /// of KwDot, with the value of SymbolX as the first, so the dot target is kept and only the
        /// id is rebuilt.
        /// </summary>
        public Flowable applycase17(Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.KwDot).apply(env.lookupVariable(MigrationSymbols.SymbolX).crossCons(env.lookupVariable(MigrationSymbols.KwId).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.CompName).crossAppend(ControlEventAtoms.UnderscoreChar.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.RenameEventCallIfNeeded).apply(env.lookupVariable(MigrationSymbols.TheCompName).crossCons(env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.EventName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Rule 1: exactly two arguments. The first is bound to TheCompName and the second to
        /// SymbolN by applycase15, and the resulting frame must then pass testguard.
        /// </summary>
        public Flowable applycase16(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                frame = frame.addBinding(new Binding(MigrationSymbols.TheCompName, ((Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                // applycase15 always returns a frame, so on this branch the guard is the only
                // thing that can reject the match.
                return testguard(applycase15(exp.car, frame, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Evaluates the guard applycase14 in env extended with the match frame, and keeps the
        /// frame only if the guard result is not Globals.FALSE. An empty guard result rejects the
        /// match. A stream of several guard results is handled by label 0 in call, which yields the
        /// frame once for each result that is not FALSE.
        /// </summary>
        public Flowable testguard(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable result = null;
                result = applycase14(env.adjoin(((Frame)(matchresult))), globals);
                if ((result == KStream.theEmptyStream))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if ((result.isSingletonStream() == true))
                    {
                        // Any value other than Globals.FALSE counts as passing, including values
                        // that are not booleans.
                        if ((result != Globals.FALSE))
                        {
                            result = matchresult;
                        }
                        else
                        {
                            result = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Guard of rule 1: applies StringQuery to a one-element list holding the value of SymbolN.
        /// </summary>
        public Flowable applycase14(Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.StringQuery).apply(env.lookupVariable(MigrationSymbols.SymbolN).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable applycase15(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolN, exp));
            return cframe;
        }
        
        public Flowable applycase13(Environment env, Globals globals)
        {
            // Body of rule 1: calls RenameThiseventIfIsNecessary with four arguments, namely
            // TheCompName, the empty list, and the value of SymbolN twice.
            return env.lookupVariable(MigrationSymbols.RenameThiseventIfIsNecessary).apply(env.lookupVariable(MigrationSymbols.TheCompName).crossCons(((Sexp)(Compound.nil)).crossCons(env.lookupVariable(MigrationSymbols.SymbolN).crossCons(env.lookupVariable(MigrationSymbols.SymbolN).crossCons(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Rule 0 checks only the length. Any two-element list matches, binding the first element
        /// to TheCompName and the second to SymbolK.
        /// </summary>
        public Flowable applycase12(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp.Length() == 2))
            {
                frame = frame.addBinding(new Binding(MigrationSymbols.TheCompName, ((Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
                frame = frame.addBinding(new Binding(MigrationSymbols.SymbolK, ((Flowable)(exp.car))));
                exp = ((Compound)(exp.cdr));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable applycase11(Environment env, Globals globals)
        {
            // Body of rule 0: the second argument, unchanged.
            return env.lookupVariable(MigrationSymbols.SymbolK);
        }

        /// <summary>
        /// Continuation entry for the GenericPromise and GenericInternalFunction objects built in
        /// this class. label picks the step, and state holds the saved arguments in the order they
        /// were passed. Labels 7, 4 and 1 evaluate the bodies of rules 3, 2 and 1 for one frame,
        /// with state[0] being globals. Labels 6 and 3 resume the split search, 5 and 2 resume the
        /// event scan, and 0 filters guard results. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, System.Object[] state, Sexp arg)
        {
            Flowable value = null;
            switch (label)
            {
                case 7:
                    // Uses the closure's own env field and keeps the extended environment in the
                    // static InternalFunction.addjoinresult before evaluating the body; the frame
                    // is the head of arg.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    value = applycase9(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 6:
                    // state[0] is the position where the last match was found, so its cdr restarts
                    // the search one character past that underscore. The frame in state[2] lacks
                    // the CompName binding.
                    value = applycase4(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 5:
                    // Here arg is used directly as the frame, not as a stream.
                    value = applycase5(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 4:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    value = applycase17(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 3:
                    value = applycase25(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 2:
                    value = applycase26(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    value = applycase13(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 0:
                    // arg is one guard result, and state[0] is the match frame saved by testguard.
                    if ((arg != Globals.FALSE))
                    {
                        value = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            return value;
        }

        /// <Summary>
        /// Application of the Closure Atom, reify the function, the wfe execution
        /// </Summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // context holds the stream of match frames for the chosen rule. result stays null for
            // a closureid outside 0 to 3.
            Flowable result = null;
            Flowable context = null;
            switch (closureid)
            {
                case 3:
                    context = applycase1(args, env, globals);
                    if ((context != KStream.theEmptyStream))
                    {
                        // Without Callxoperator, only the first frame, taken through getHead, is
                        // used. With it, every frame is evaluated through the labelled
                        // continuation.
                        if ((exp != MigrationSymbols.Callxoperator))
                        {
                            result = applycase9(env.adjoin(((Frame)(context.getHead()))), globals);
                        }
                        else
                        {
                            result = context.flatmap(new GenericInternalFunction(this, 7, globals));
                        }
                    }
                    break;
                case 2:
                    context = applycase7(args, env, globals);
                    if ((context != KStream.theEmptyStream))
                    {
                        if ((exp != MigrationSymbols.Callxoperator))
                        {
                            result = applycase17(env.adjoin(((Frame)(context.getHead()))), globals);
                        }
                        else
                        {
                            result = context.flatmap(new GenericInternalFunction(this, 4, globals));
                        }
                    }
                    break;
                case 1:
                    context = applycase16(args, env, globals);
                    if ((context != KStream.theEmptyStream))
                    {
                        if ((exp != MigrationSymbols.Callxoperator))
                        {
                            result = applycase13(env.adjoin(((Frame)(context.getHead()))), globals);
                        }
                        else
                        {
                            result = context.flatmap(new GenericInternalFunction(this, 1, globals));
                        }
                    }
                    break;
                case 0:
                    // Rule 0 has no Callxoperator branch and always uses the first frame.
                    context = applycase12(args, env, globals);
                    if ((context != KStream.theEmptyStream))
                    {
                        result = applycase11(env.adjoin(((Frame)(context.getHead()))), globals);
                    }
                    break;
            }
            // On no match, Callxoperator gets the empty stream to signal failure. Otherwise a
            // symbol exp is returned unchanged and any other exp raises OutOfTheLanguageException.
            // For example, closureid 0 called with three arguments returns a symbol exp as it is.
            if ((context == KStream.theEmptyStream))
            {
                if ((exp == MigrationSymbols.Callxoperator))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        public override ClosureAtom getcopy(Environment env)
        {
            // Produces a closure that runs the same rule over another environment. globals is
            // passed as null, which the constructor does not use.
            return new PatternClosure(closureid, env, null);
        }
    }
}

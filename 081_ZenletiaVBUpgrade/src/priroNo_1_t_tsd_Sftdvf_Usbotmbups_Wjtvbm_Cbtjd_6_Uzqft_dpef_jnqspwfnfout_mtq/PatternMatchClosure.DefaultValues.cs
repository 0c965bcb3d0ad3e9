/*
 * Matches parsed s-expressions against a set of small patterns: a bare default-value functor,
 * one-character comparison strings, segments of value or format strings, and pattern segments.
 * Each method reports success by returning a frame, which carries any bindings, and failure by
 * returning the shared KStream.theEmptyStream. Simple tests pass the incoming frame through or
 * fail. Strings are turned into cons lists of characters and walked by loops that carry a frame
 * from one element to the next. When a sub-match yields a stream that is not a singleton, the
 * remaining work is packaged as a callback on this closure, identified by a step number and an
 * args array, and attached with flatmap; one alternative is instead combined with interleave
 * through a GenericPromise.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    public partial class PatternMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry point for the default-value pattern. It delegates straight to the functor check,
        /// so it succeeds exactly when MatchDefaultValueFunctor does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchDefaultValueFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds with the unchanged frame only when the remaining list is nil. Any leftover cell
        /// means more input than the pattern allows, so the empty stream signals failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Casting both sides to object forces a reference comparison, which bypasses any ==
            // defined on Compound. An empty list is recognised only by identity with the shared
            // Compound.nil instance, and every end check in this class relies on that.
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts an expression whose functor is the AmpDefaultValue symbol and which has no
        /// arguments. wfeFunctorCheckExpression returns null when the functor test fails. Otherwise
        /// its result is treated as a Compound whose cdr is the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is reassigned inside the condition, so the cast on the next line applies to the
            // value the helper returned, not to the original argument.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpDefaultValue)) != null) {
                return MatchDefaultValueArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The default-value form takes no arguments. Only a nil argument list passes, and the
        /// frame comes back unchanged with no bindings added. For example, the functor with one
        /// argument reaches here with a one-cell list and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only string atoms qualify. The string is split into a cons list of characters so that
        /// its length can be checked structurally in MatchSingleChar.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompCharString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                return MatchSingleChar(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp).toCharList(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleChar(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The condition reduces to exp != nil && exp.cdr == nil, meaning a list of exactly one
            // character. An empty string fails on the first test. A two-character string fails
            // because its cdr is a further cell and not nil.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchCompChar(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs the comparison-character match on the single character, then attaches the step-9
        /// callback to the resulting stream with flatmap. The character, env and globals go into
        /// args. The frame is not stored here, unlike in MatchComparisonChar, which keeps it at
        /// index 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchComparisonChar(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternMatchClosure closure = this;
            // The step number and args are handed back to this closure through
            // DelayedCallInterface when the callback runs. Within this file, each number from 1 to
            // 9 appears at exactly one call site, so a number identifies its site. Renumbering
            // must stay consistent with that.
            int step = 9;
            object[] args = new object[3];
            args[0] = exp;
            args[1] = env;
            args[2] = globals;
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, step, args));
        }
        /// <summary>
        /// Records the matched character under the CompChar symbol by adding one binding. The
        /// method returns the frame that addBinding gives back, not the frame it was passed, so
        /// callers must use the result to see the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CompChar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Tries the greater-than comparison first and combines its stream, through interleave,
        /// with an alternative held in a GenericPromise under step 8. The promise is only
        /// constructed here and passed as a Forzable, so the alternative is not computed by this
        /// method.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComparisonChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // frame keeps the incoming frame so that the deferred alternative starts from the same
            // bindings as the greater-than attempt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchGreaterThan(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternMatchClosure closure = this;
            int step = 8;
            object[] args = new object[4];
            args[0] = exp;
            args[1] = frame;
            args[2] = env;
            args[3] = globals;
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, step, args));
        }
        /// <summary>
        /// Succeeds with the unchanged frame when the expression is equalp to
        /// VbNameMappings.CharLessThan, and fails otherwise. The test uses equalp, not reference
        /// identity.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLessThan(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.CharLessThan)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Counterpart of MatchLessThan for VbNameMappings.CharGreaterThan, tested the same way
        /// with equalp and passing the frame through on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterThan(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.CharGreaterThan)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Only a segment atom qualifies. Its segmentValue list is matched item by item, so any
        /// non-segment expression fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValueSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchValueSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least one item. The first item is matched as a value string, and the rest of
        /// the list travels in args to the step-7 callback, which is applied through flatmap. An
        /// empty segment fails rather than matching vacuously.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValueSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchValueString(exp.car, cframe, env, globals);
                PatternMatchClosure closure = this;
                int step = 7;
                object[] args = new object[3];
                // Storing exp.cdr rather than exp means the callback continues from the second
                // item, because MatchValueString has already consumed the first.
                args[0] = exp.cdr;
                args[1] = env;
                args[2] = globals;
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, step, args));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as MatchValueSegmentItems, except that the first item must be a format string
        /// and the callback is step 6. An empty list fails here too.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormatSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchFormatString(exp.car, cframe, env, globals);
                PatternMatchClosure closure = this;
                int step = 6;
                object[] args = new object[3];
                args[0] = exp.cdr;
                args[1] = env;
                args[2] = globals;
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, step, args));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the walk with iseg equal to the whole list, so the step-5 callback can still see
        /// where the sequence began after exp has been advanced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchDefaultValueSequenceFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the list and requires every element to match the bare default-value form, carrying
        /// the current frame from one element to the next. Deterministic matches are handled in the
        /// loop itself. When an element's result is not a singleton, the rest of the walk goes to
        /// the step-5 callback via flatmap and the method returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame current = cframe;
            // Worked example: for a list of three bare default-value forms, each element returns
            // its frame, which is a singleton. The loop runs three times, exp reaches nil, and the
            // end check succeeds. An empty list skips the loop and succeeds at once.
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                matches = MatchDefaultValueElement(exp.car, current, env, globals);
                // Failure is recognised by identity with the shared empty stream. At this point
                // exp is still a cell, so the end check returns the empty stream, and the whole
                // sequence fails at the first element that does not match.
                if ((object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return MatchDefaultValueSequenceEnd(exp, cframe, env, globals);
                }
                // exp is advanced before the branch so that the callback receives only the
                // elements still to be matched, not the one just consumed.
                exp = exp.cdr;
                // A singleton's head is its one result. Casting it to Frame lets the loop continue
                // with that frame directly instead of building a flatmap for every element.
                if (matches.isSingletonStream()) {
                    current = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead();
                } else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
                    PatternMatchClosure closure = this;
                    int step = 5;
                    object[] args = new object[4];
                    args[0] = exp;
                    args[1] = iseg;
                    args[2] = env;
                    args[3] = globals;
                    return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, step, args));
                }
            }
            // Reached only when the loop has exhausted the list, because every other exit returns
            // from inside the loop. The end check therefore sees nil here.
            return MatchDefaultValueSequenceEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches one element of the sequence by delegating to the functor check, so only a bare
        /// AmpDefaultValue form is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchDefaultValueElementFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Sequence end check. It passes the frame through for nil and fails for a remaining cell,
        /// using the same reference test as the other end checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same test as MatchDefaultValueFunctor, applied to each element. The functor must be
        /// AmpDefaultValue, and MatchDefaultValueElementArgs then requires the argument list to be
        /// nil. exp is reassigned in the condition exactly as there.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueElementFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpDefaultValue)) != null) {
                return MatchDefaultValueElementArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An element with any argument fails. A nil argument list returns the frame unchanged,
        /// which the sequence loop sees as a singleton.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueElementArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks that the expression is a string made only of format-string characters. It then
        /// applies the step-4 callback to the resulting stream, with the original string atom in
        /// args, so the callback receives the whole string rather than its character list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormatString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchFormatStringAtom(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternMatchClosure closure = this;
            int step = 4;
            object[] args = new object[3];
            args[0] = exp;
            args[1] = env;
            args[2] = globals;
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, step, args));
        }
        /// <summary>
        /// Adds one binding of FormatString to the matched expression and returns the frame
        /// produced by addBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormatString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FormatString, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Non-strings fail immediately. Strings become a character list that MatchFormatChars
        /// walks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormatStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                return MatchFormatChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp).toCharList(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormatChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFormatCharsFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same frame-threading loop as MatchDefaultValueSequenceFrom, but each character must pass
        /// the CiFormatStringChar type check. A non-singleton result hands the remaining characters
        /// and iseg to the step-3 callback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormatCharsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame current = cframe;
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                matches = MatchFormatStringChar(exp.car, current, env, globals);
                // The first character that fails the type check leaves exp non-nil, so the end
                // check fails the whole string. One rejected character therefore rejects the
                // string.
                if ((object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return MatchFormatCharsEnd(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (matches.isSingletonStream()) {
                    current = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead();
                } else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
                    PatternMatchClosure closure = this;
                    int step = 3;
                    object[] args = new object[4];
                    args[0] = exp;
                    args[1] = iseg;
                    args[2] = env;
                    args[3] = globals;
                    return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, step, args));
                }
            }
            return MatchFormatCharsEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Delegates classification to AMHelper.isType with CiFormatStringChar. This is the only
        /// step on the format path that uses env and globals, and on success the frame passes
        /// through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormatStringChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.CiFormatStringChar, exp, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormatCharsEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Value strings follow the same two stages as format strings: first the character walk,
        /// then the step-2 callback, which receives the original atom together with env and
        /// globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValueString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchValueStringAtom(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternMatchClosure closure = this;
            int step = 2;
            object[] args = new object[3];
            args[0] = exp;
            args[1] = env;
            args[2] = globals;
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, step, args));
        }
        /// <summary>
        /// Adds one binding of ValueString to the matched expression and returns the frame that
        /// addBinding produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ValueString, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Non-strings fail. A string is converted to its character list for MatchValueChars.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValueStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                return MatchValueChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp).toCharList(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValueChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchValueCharsFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the characters and requires each to be non-numeric; a non-singleton result passes
        /// the rest to step 1. Example: in a three-character string whose second character passes
        /// the CiFormatNumeric check, the first iteration succeeds. The second gets the empty
        /// stream with exp still on that cell, so the end check fails the string.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValueCharsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame current = cframe;
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                matches = MatchNonNumericChar(exp.car, current, env, globals);
                if ((object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return MatchValueCharsEnd(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (matches.isSingletonStream()) {
                    current = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead();
                } else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
                    PatternMatchClosure closure = this;
                    int step = 1;
                    object[] args = new object[4];
                    args[0] = exp;
                    args[1] = iseg;
                    args[2] = env;
                    args[3] = globals;
                    return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, step, args));
                }
            }
            return MatchValueCharsEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Negation by failure: MatchNumericChar runs only to see whether it returns the empty
        /// stream. If it does, the character is accepted with the original frame. If it yields
        /// anything, the character is rejected. Any frame the numeric test produced is discarded,
        /// so it adds no bindings here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonNumericChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)MatchNumericChar(exp, cframe, env, globals) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValueCharsEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A character is numeric when AMHelper.isType accepts it under CiFormatNumeric. The frame
        /// passes through unchanged, since this test only classifies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNumericChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.CiFormatNumeric, exp, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Only a segment atom qualifies. Its item list goes to MatchPatternSegmentItems, and
        /// anything else fails immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchPatternSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first segment item to P, then passes the remaining items to
        /// EvaluateComprehension. An empty segment fails before any binding is made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The frame returned by addBinding replaces cframe, so EvaluateComprehension
                // receives the frame that holds the P binding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remainder is passed twice, just as the walks above receive their list as both
            // exp and iseg. For a three-item segment, P is bound to the first item and both
            // arguments are the two-item rest. A one-item segment passes nil for both.
            return EvaluateComprehension(exp, exp, cframe, env, globals);
        }
    }
}

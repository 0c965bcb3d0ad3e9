/*
 * Implements four pattern-matching closures, chosen by closureid, that take apart their
 * s-expression arguments against fixed shapes and then evaluate a body in the closure environment
 * extended with the variables bound by the match. Each matcher step takes a frame and returns
 * either a frame (one match) or KStream.theEmptyStream (no match), and callers compare against
 * that object by reference. Patterns with several steps are chained through flatmap with a
 * GenericInternalFunction; its numeric label tells call which continuation to run. Searches over
 * variable-length segments resume through a GenericPromise via interleave. When nothing matches,
 * apply returns the empty stream, returns exp itself if it is a symbol, or throws
 * OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq {
    /// <summary>
    /// The class declares closureid as its only field. The environment is handed to the ClosureAtom
    /// base, and every intermediate binding lives in the frames passed along the matcher chain, so
    /// one instance can be applied repeatedly without its own state changing.
    /// </summary>
    [global::System.Serializable]
    public class UnificationClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry matcher for closureid 3. It succeeds only when args is a one-element list, such as
        /// (x) but not () or (x y), and it matches that element starting from the empty
        /// PairFrame.nil. The resulting stream yields one frame for each way the method-name string
        /// can be split (see BindSegmentList). Each frame carries SubDecl, Modifiers, CompName,
        /// EventName, MethodName, Args, Imps, Code and HandlesName.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test reads "not nil and no second element", so the lists () and (x y)
            // both fall through to the empty stream.
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return FlatMapFirstSexp(exp.car, frame, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The whole element is checked against the KwVbSubDecl pattern first. Only afterwards,
        /// through label 19, is SubDecl bound to the element exactly as it was received, so SubDecl
        /// sits on top of every frame the inner match produces. RunMainProgram later reads SubDecl
        /// to pass the untouched declaration on.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFirstSexp(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchFunctorExpression(exp, cframe, env, globals);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
            // The exp captured here is the original element, not the argument list that
            // MatchFunctorExpression walks; label 19 hands it to BindSubjectExpression.
            global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, exp, env, globals);
            return stream.flatmap(fun);
        }
        /// <summary>
        /// Continuation for label 19. It cannot fail: it adds SubDecl, holding the full
        /// declaration, to whatever frame the inner match delivered and returns that frame as a
        /// one-element result.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubjectExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.SubDecl, exp));
            return cframe;
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives a non-null result only when exp has KwVbSubDecl as its
        /// functor, and the cdr of that result is the argument list. That list must then hold, in
        /// order: modifiers, a bare (KwVoid) form, the name string, and exactly four more elements,
        /// for seven in all.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is reassigned to the checked form inside the condition, so the cast below works
            // on what the check returned rather than on the original argument.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVbSubDecl)) != null) {
                return ProcessArgumentList(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first argument to Modifiers whatever it is. The second argument must be a bare
        /// (KwVoid) form. The remainder goes through label 18 to the name string and the four
        /// trailing elements. An argument list with fewer than two elements fails with the empty
        /// stream at one of the two nil checks.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isNil = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Modifiers, exp.car));
                exp = exp.cdr;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchFunctorWithSymbol(exp.car, cframe, env, globals);
                // exp.cdr, not exp, is captured, so ProcessCompoundList resumes just after the
                // (KwVoid) element, with the frame that MatchFunctorWithSymbol returned.
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, exp.cdr, env, globals);
                return stream.flatmap(fun);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the name string at the head of the list, then through label 17 requires exactly
        /// four remaining elements. For a rest of ("Text1_Change" a i c h), it binds MethodName to
        /// the whole string, CompName to Text1, EventName to Change, and then Args=a, Imps=i,
        /// Code=c, HandlesName=h. An empty list fails at once.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCompoundList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateThenFlatMap(exp.car, cframe, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, exp.cdr, env, globals);
                return stream.flatmap(fun);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The length is checked once, up front, so each car and cdr step below works on a
        /// non-empty list. A list of three or five elements fails as a whole rather than binding a
        /// prefix. Bindings are added in list order: Args, Imps, Code, HandlesName.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Imps, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Code, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.HandlesName, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the string first. Label 16 then adds MethodName, holding the whole unsplit string
        /// atom, to every frame the split produces, so each split result still carries the full
        /// name.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenFlatMap(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = ExtractStringChars(exp, cframe, env, globals);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
            global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, exp, env, globals);
            return stream.flatmap(fun);
        }
        /// <summary>
        /// Continuation for label 16. It cannot fail: it binds MethodName to the original string
        /// atom on top of the frame that already holds CompName and EventName.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.MethodName, exp));
            return cframe;
        }
        /// <summary>
        /// Only a StringAtom can match. It is turned into a list of characters so the segment
        /// search can walk it one cell at a time. A symbol, a number or a compound fails here with
        /// the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractStringChars(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                return MatchStringSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the CompName segment at the first character. Passing the same list as both exp
        /// and iseg makes the segment begin empty.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentList(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches for a split point in a character list: CompName takes a prefix, and the
        /// characters after a following underscore must pass ProcessSegmentPairs. The prefix grows
        /// by one character on each pass. When SkipKeywordPrefix succeeds, that stream is returned
        /// interleaved with a promise that continues the scan one cell further, so later split
        /// points are produced lazily. For a_b_c, the split at the first underscore fails because
        /// b_c contains an underscore. The split at the second underscore gives CompName a_b and
        /// EventName c.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // startFrame keeps the frame as it was on entry, without CompName. The promise resumes
            // from it and binds CompName afresh for the longer prefix.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // The segment spans from iseg up to, but not including, exp. Since exp starts equal to
            // iseg, the first attempt tries an empty CompName, which matches when the string
            // starts with an underscore.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CompName, segment));
            while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // SkipKeywordPrefix sees the frame that already holds CompName, so every frame it
                // yields carries both CompName and EventName.
                if ((match = SkipKeywordPrefix(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable next = match;
                    // The promise stores exp, iseg, startFrame, env and globals. Case 15 resumes
                    // at exp.cdr, so the next attempt includes the current character, the
                    // underscore just used, in CompName.
                    global::Zenletia.Kablok.Runtime.utils.GenericPromise promise = new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, exp, iseg, startFrame, env, globals);
                    return next.interleave(promise);
                }
                exp = exp.cdr;
                // Moves the segment's end along with exp, so at each attempt the segment covers
                // exactly the characters already passed over.
                segment.setEnd(exp);
            }
            // exp is nil here, and SkipKeywordPrefix fails on nil, so this ends the search with
            // the empty stream once every position has been tried. The same happens at once for an
            // empty string.
            return SkipKeywordPrefix(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when the current cell holds UnderscoreChar. The underscore itself is
        /// dropped, and matching continues on the characters after it, which become EventName. A
        /// nil list fails, so a string with no underscore yields no frame at all.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipKeywordPrefix(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(ControlEventAtoms.UnderscoreChar))) {
                exp = exp.cdr;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return ProcessSegmentPairs(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds EventName to the characters from iseg onward and accepts only if none of them is
        /// UnderscoreChar. Each non-underscore character extends the segment. An underscore fails
        /// through ConsumeNilTail, because exp is not nil there. Reaching the end succeeds with the
        /// frame holding EventName. An empty remainder, as in a string ending in an underscore,
        /// yields an empty EventName.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentPairs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // headFrame is the frame without EventName; it is what CheckEndMarker is given and
            // returns on success. cframe, which does carry EventName, is what ConsumeNilTail
            // finally returns.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame headFrame = cframe;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.EventName, segment));
            while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // CheckEndMarker succeeds for any character other than UnderscoreChar, so this
                // loop walks exactly the underscore-free stretch of the remaining characters.
                if ((match = CheckEndMarker(exp.car, headFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // A single result is taken inline and the loop carries on. Only a stream with
                    // several results needs label 14, which restarts this method on the rest of
                    // the list once for each of those frames.
                    if (match.isSingletonStream()) {
                        headFrame = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead();
                    } else {
                        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = match;
                        // The state holds the already-advanced exp and the original iseg, so case
                        // 14 rebuilds the EventName segment over the same starting point, with the
                        // incoming frame as both headFrame and base.
                        global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, exp, iseg, env, globals);
                        return stream.flatmap(fun);
                    }
                } else {
                    // exp still points at the underscore that stopped the scan, so it is not nil,
                    // and this attempt fails with the empty stream.
                    return ConsumeNilTail(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            // The whole remainder was free of underscores and exp is now nil, so this returns
            // cframe with EventName spanning every character after the split.
            return ConsumeNilTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Negates MatchEqualityMarker: it returns the empty stream for UnderscoreChar and the
        /// given frame, unchanged, for any other character.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndMarker(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (MatchEqualityMarker(exp, cframe, env, globals) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds only at the end of the list, returning the frame unchanged. Any remaining
        /// element means failure.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeNilTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Compares with equalp rather than by reference, so any atom equal to UnderscoreChar
        /// counts as a match, not only that one object.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualityMarker(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(ControlEventAtoms.UnderscoreChar)) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Matches a form whose functor is KwVoid and which has no arguments. A form such as
        /// (KwVoid x) passes the functor check but fails in CompleteIfNil.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorWithSymbol(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVoid)) != null) {
                return CompleteIfNil(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when nothing follows the functor, returning the frame unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteIfNil(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closureid 3, evaluated in the closure environment extended with one match frame.
        /// The steps run in this order because later ones read variables the earlier ones define.
        /// TypeCompleteName is first defined as nil. TypeTem is fetched from SymbolTable through
        /// FetchType, using AmpId of StringText of CompName. OnlyTypeTem is computed through
        /// GetOnlyType, GetCompleteName and GetRightSide. Only then is TypeCompleteName set from
        /// TypeTem. Each definition's result is forced with forceAllSolutions before the next step.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMainProgram(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TypeCompleteName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TypeTem, global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.FetchType, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.AmpId).apply(env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.CompName).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.OnlyTypeTem, env.lookupVariable(MigrationSymbols.GetRightSide).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.GetOnlyType).apply(env.lookupVariable(MigrationSymbols.AmpId).apply(env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.CompName).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // setVariable updates the TypeCompleteName defined at the top of this method, now
            // computed from TypeTem through GetCompleteName on SymbolTable. TypeTem has to be
            // defined before this line can read it.
            env.setVariable(MigrationSymbols.TypeCompleteName, global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.TypeTem).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // The result is KwSeq applied to two values. The first is LogAndGetEwi with seven
            // arguments, in order: LogmPmeUpgradedDiffnameNewBehavior, OnlyTypeTem, GetStringRes
            // of IdsEvent, StringText of CompName, ChangeEventName, StringText of CompName again,
            // and TextChangedEventName. The second is RubyeventcorrectionWithisinitializingvar
            // applied to SubDecl. CompName is passed to StringText through crossAppend rather than
            // crossCons.
            return env.lookupVariable(MigrationSymbols.KwSeq).apply(env.lookupVariable(MigrationSymbols.LogAndGetEwi).apply(env.lookupVariable(MigrationSymbols.LogmPmeUpgradedDiffnameNewBehavior).crossCons(env.lookupVariable(MigrationSymbols.OnlyTypeTem).crossCons(env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.IdsEvent).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.CompName).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(ControlEventAtoms.ChangeEventName.crossCons(env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.CompName).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(ControlEventAtoms.TextChangedEventName.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.RubyeventcorrectionWithisinitializingvar).apply(env.lookupVariable(MigrationSymbols.SubDecl).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Entry matcher for closureid 2. args must have exactly three elements, bound in order to
        /// Args, TypeCompleteName and EventName on a fresh PairFrame.nil. Any other length fails,
        /// and apply then uses its fallback.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TypeCompleteName, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.EventName, exp.car));
                exp = exp.cdr;
                return frame;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Defines EventsInterfaceType as GetEventInterfaceType applied to TypeCompleteName, then
        /// passes it to NullQuery. Only when NullQuery's first result is the Globals.FALSE object
        /// does the method go on to SolveFirstQuery. Any other answer returns Args unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondaryProgram(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.EventsInterfaceType, env.lookupVariable(MigrationSymbols.GetEventInterfaceType).apply(env.lookupVariable(MigrationSymbols.TypeCompleteName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // The test compares references, so only the Globals.FALSE object itself leads to
            // SolveFirstQuery; any other head value, including one that merely prints as false,
            // returns Args.
            return (object)env.lookupVariable(MigrationSymbols.NullQuery).apply(env.lookupVariable(MigrationSymbols.EventsInterfaceType).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? SolveFirstQuery(env, globals) : env.lookupVariable(MigrationSymbols.Args);
        }
        /// <summary>
        /// Fetches the type for EventsInterfaceType from SymbolTable and keeps only the first
        /// solution through getHead. If that value is a MultipleHashtable, BindGoalType binds it as
        /// TypeofeventsinterfaceType and ContinueQuerySolving runs in the extended environment.
        /// Otherwise Args is returned as it is.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstQuery(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp query = global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.FetchType, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.EventsInterfaceType).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // BindGoalType starts from an empty frame. Its frame is adjoined to env before
            // ContinueQuerySolving, which looks up TypeofeventsinterfaceType there.
            if ((match = BindGoalType(query, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                return ContinueQuerySolving(env, globals);
            } else {
                emptyFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)emptyFrame.getHead());
                return env.lookupVariable(MigrationSymbols.Args);
            }
        }
        /// <summary>
        /// Looks up EventName in the TypeofeventsinterfaceType table through its Get method and
        /// expects an entry shaped (AmpFunType (AmpVoid) newargs). On a match, NewArgs is bound and
        /// the result is SegmentReverse of ChangeEventparamstypes. Any other entry shape returns
        /// Args unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueQuerySolving(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp clause = global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.Get, env.lookupVariable(MigrationSymbols.TypeofeventsinterfaceType)).apply(env.lookupVariable(MigrationSymbols.EventName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((match = MatchClauseHead(clause, emptyFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                // ChangeEventparamstypes receives three arguments, in order: an empty Segment(),
                // NewArgs from the entry, and Args. This is the same three-part layout that
                // closureids 0 and 1 accept. Whatever comes back is reversed once by
                // SegmentReverse before being returned.
                return env.lookupVariable(MigrationSymbols.SegmentReverse).apply(env.lookupVariable(MigrationSymbols.ChangeEventparamstypes).apply(env.lookupVariable(MigrationSymbols.Segment).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.NewArgs).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            } else {
                emptyFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)emptyFrame.getHead());
                return env.lookupVariable(MigrationSymbols.Args);
            }
        }
        /// <summary>
        /// Matches a form whose functor is AmpFunType; its arguments must be (AmpVoid) followed by
        /// exactly one more element.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpFunType)) != null) {
                return ProcessClauseBody(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument must match MatchClauseFunctor. Label 13 then requires exactly one
        /// remaining element, which becomes NewArgs. An empty argument list fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseBody(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchClauseFunctor(exp.car, cframe, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, exp.cdr, env, globals);
                return stream.flatmap(fun);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 13. It binds NewArgs only when exactly one element is left. For
        /// () or (a b) it returns the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NewArgs, exp.car));
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a bare (AmpVoid) form; any arguments after the functor make CompleteClauseList
        /// fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpVoid)) != null) {
                return CompleteClauseList(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the AmpVoid form has no arguments, returning the frame unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteClauseList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A type test rather than a structural match: AMHelper.isType decides whether expr is a
        /// MultipleHashtable in env. Nothing is taken apart; the whole value is bound as
        /// TypeofeventsinterfaceType.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.MultipleHashtable, expr, env, globals)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TypeofeventsinterfaceType, expr));
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Entry matcher for closureid 1, for args shaped (newargs seg1 seg2). NewArgs takes the
        /// first element. seg1 must be a segment whose first item is (AmpArg ... (AmpType t) name).
        /// seg2 must be a segment whose first item is (KwVbArg flag (KwConstructor t2) name2). The
        /// leftovers of the two segments become Rest1 and Rest2. An args list of any other length
        /// fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool isNil = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NewArgs, exp.car));
                exp = exp.cdr;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                // The second element is matched on a frame that already holds NewArgs. Label 11
                // then handles the third element, and the list must end there.
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchSegmentArgument(exp.car, frame, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, exp.cdr, env, globals);
                return stream.flatmap(fun);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 11. Exactly one element must remain, and it is matched as a
        /// segment. A missing or extra element gives the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchSegmentAtom(exp.car, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom can match. Its segmentValue gives the list of items it spans, which
        /// ProcessSegmentValues then walks. A plain compound list fails here.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return ProcessSegmentValues(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first item of the segment must be the KwVbArg form. Label 10 then binds Rest2 to all
        /// items after it. An empty segment fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentValues(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchSegmentFunctor(exp.car, cframe, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, exp.cdr, env, globals);
                return stream.flatmap(fun);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 10. It binds Rest2 over the remaining list, even an empty one,
        /// and so cannot fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Rest2 is a new segment running from exp to the end of the list (end nil), so it captures
        /// the whole remainder in one binding.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest2, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches (KwVbArg flag (KwConstructor t) name): the functor must be KwVbArg, and
        /// ProcessBinaryArguments takes the argument list.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVbArg)) != null) {
                return ProcessBinaryArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first argument to Flag. The second must be a KwConstructor form with one
        /// argument. Label 9 requires exactly one more element, which becomes Name2. For example,
        /// (KwVbArg f (KwConstructor T) n) binds Flag=f, Type2=T and Name2=n, while a fourth
        /// argument makes the match fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBinaryArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isNil = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Flag, exp.car));
                exp = exp.cdr;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchArgumentFunctor(exp.car, cframe, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals);
                return stream.flatmap(fun);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 9. It binds Name2 only when exactly one element is left.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name2, exp.car));
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a KwConstructor form with exactly one argument, which ProcessBindSingle binds as
        /// Type2.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwConstructor)) != null) {
                return ProcessBindSingle(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Type2 when the KwConstructor form has exactly one argument. An empty list or an
        /// extra argument fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindSingle(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Type2, exp.car));
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second element of closureid 1's args must be a SegmentAtom. Its items are matched by
        /// ProcessSegmentList.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return ProcessSegmentList(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first item must be an AmpArg form. Label 8 then binds Rest1 to every item after it.
        /// An empty segment fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchConsFunctor(exp.car, cframe, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals);
                return stream.flatmap(fun);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 8. It binds Rest1 to whatever follows the AmpArg item, possibly
        /// nothing, and cannot fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentAtomTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Rest1 is a new segment from exp to the end of the list, so all later items of seg1
        /// travel on together.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtomTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest1, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The functor must be AmpArg. Its arguments go to the ByvalFlag prefix search in
        /// ProcessSegmentPairsTail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConsFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpArg)) != null) {
                return ProcessConsArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the ByvalFlag segment at the first argument. With the same list as exp and iseg,
        /// the prefix begins empty.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessConsArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ProcessSegmentPairsTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Lets ByvalFlag take any number of leading arguments of the AmpArg form, provided what
        /// follows is exactly an AmpType form and then a name. The shortest prefix is tried first.
        /// On success, the stream is interleaved with a promise (label 7) that retries with one
        /// more element in ByvalFlag. For arguments (f (AmpType Integer) x), only the split with
        /// prefix (f) can yield a frame, and it binds TypeName Integer, Type (AmpType Integer) and
        /// Name1 x.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentPairsTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // startFrame is the frame without ByvalFlag. The promise resumes from it, so each
            // longer prefix gets a fresh ByvalFlag binding.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ByvalFlag, segment));
            while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // ProcessNextSexp sees the frame that already holds ByvalFlag, so every frame it
                // returns carries the prefix along with Type, TypeName and Name1.
                if ((match = ProcessNextSexp(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable next = match;
                    // Case 7 resumes at exp.cdr with the same iseg, so the retried segment
                    // includes the current element.
                    global::Zenletia.Kablok.Runtime.utils.GenericPromise promise = new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, exp, iseg, startFrame, env, globals);
                    return next.interleave(promise);
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, and ProcessNextSexp fails on nil, so this closes the search with
            // the empty stream after the last prefix has been tried.
            return ProcessNextSexp(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires a non-empty remainder. Its head must be an AmpType form, and label 6 then
        /// requires exactly one more element, which becomes Name1.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNextSexp(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateSexpWithFlatMap(exp.car, cframe, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals);
                return stream.flatmap(fun);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 6. It binds Name1 only when exactly one element is left after the
        /// AmpType form.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name1, exp.car));
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the AmpType form, binding TypeName to its argument. Label 5 then binds Type to
        /// the whole form, so both the inner name and the full expression are available later.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpWithFlatMap(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchExpressionFunctor(exp, cframe, env, globals);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
            global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp, env, globals);
            return stream.flatmap(fun);
        }
        /// <summary>
        /// Continuation for label 5. It cannot fail: it binds Type to the complete AmpType
        /// expression that was matched.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Type, exp));
            return cframe;
        }
        /// <summary>
        /// The functor must be AmpType. ProcessExpressionArgs requires exactly one argument.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpType)) != null) {
                return ProcessExpressionArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds TypeName when the AmpType form has exactly one argument. (AmpType) and (AmpType a
        /// b) both fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessExpressionArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TypeName, exp.car));
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closureid 1. It builds a KwVbArg call from Flag, ArrowRes of the whole Type
        /// form, and Name2, then conses that onto NewArgs with ConsSegment. The result is passed to
        /// ChangeEventparamstypes together with Rest1 and Rest2. Flag and Name2 come from the head
        /// of seg2, while the type comes from the (AmpType t) form in seg1 through ArrowRes.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultList(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(MigrationSymbols.ChangeEventparamstypes).apply(env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.KwVbArg).apply(env.lookupVariable(MigrationSymbols.Flag).crossCons(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Name2).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.NewArgs).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Rest1).crossCons(env.lookupVariable(MigrationSymbols.Rest2).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry matcher for closureid 0, for args shaped (newargs seg1 seg2), with looser item
        /// shapes than closureid 1. The first item of seg1 is an AmpArg form whose last two
        /// arguments become Type1 and Name1, with any earlier arguments taken as ByvalFlag. The
        /// first item of seg2 is any KwVbArg form with exactly three arguments: Flag, Type2 and
        /// Name2. The leftovers become Rest1 and Rest2.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstTriple(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool isNil = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NewArgs, exp.car));
                exp = exp.cdr;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchSegmentSexp(exp.car, frame, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals);
                return stream.flatmap(fun);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 3. Exactly one element must remain after seg1, and it must be a
        /// segment.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchSegmentValue(exp.car, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom can match. Its items go to ProcessSegmentTail, and anything else
        /// fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return ProcessSegmentTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first item must be a three-argument KwVbArg form. Label 2 binds Rest2 to every item
        /// after it. An empty segment fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchFunctorArgs(exp.car, cframe, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals);
                return stream.flatmap(fun);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 2. It binds Rest2 over the remaining items, even none, and cannot
        /// fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentWithNull(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentAtomWithNull(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Rest2 spans from exp to the end of the list, capturing the rest of seg2 in one binding.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtomWithNull(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest2, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The functor must be KwVbArg. Unlike closureid 1, its second argument is not required to
        /// be a KwConstructor form.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVbArg)) != null) {
                return BindTripleArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The length is checked first, so the three car and cdr steps below are on a non-empty
        /// list. Bindings are added in order: Flag, Type2, Name2. Two or four arguments fail as a
        /// whole.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Flag, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Type2, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name2, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second element of closureid 0's args must be a SegmentAtom; its items are matched by
        /// ProcessSegmentSexp.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSexp(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return ProcessSegmentSexp(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first item must be an AmpArg form. Label 1 then binds Rest1 to the items after it.
        /// An empty segment fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentSexp(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchConsExpression(exp.car, cframe, env, globals);
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals);
                return stream.flatmap(fun);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 1. It binds Rest1 to what follows the AmpArg item and cannot
        /// fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentRestAtom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Rest1 spans from exp to the end of seg1's item list.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRestAtom(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest1, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The functor must be AmpArg. Its arguments go to the ByvalFlag prefix search in
        /// ProcessPairSegments.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConsExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpArg)) != null) {
                return ProcessConsTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the ByvalFlag segment empty, at the first argument of the AmpArg form.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessConsTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ProcessPairSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same prefix search as ProcessSegmentPairsTail, but what follows ByvalFlag only has to be
        /// exactly two elements, of any shape, which BindPairArguments binds as Type1 and Name1.
        /// Because the remainder must have length two, only one prefix length can succeed. For (a b
        /// c), that prefix is (a), giving Type1=b and Name1=c.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPairSegments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ByvalFlag, segment));
            while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((match = BindPairArguments(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable next = match;
                    // Case 0 resumes at exp.cdr from startFrame, so the retry puts one more
                    // element into ByvalFlag.
                    global::Zenletia.Kablok.Runtime.utils.GenericPromise promise = new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, iseg, startFrame, env, globals);
                    return next.interleave(promise);
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here. A nil list has length zero, so BindPairArguments fails and the
            // search ends.
            return BindPairArguments(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when exactly two elements are left, binding the first as Type1 and the
        /// second as Name1.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Type1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name1, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closureid 0. It builds a KwVbArg call from Flag, Type2 and Name2 exactly as
        /// matched, conses it onto NewArgs with ConsSegment, and passes it to
        /// ChangeEventparamstypes with Rest1 and Rest2. Unlike BuildResultList, the type is taken
        /// unchanged from seg2.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairResult(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(MigrationSymbols.ChangeEventparamstypes).apply(env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.KwVbArg).apply(env.lookupVariable(MigrationSymbols.Flag).crossCons(env.lookupVariable(MigrationSymbols.Type2).crossCons(env.lookupVariable(MigrationSymbols.Name2).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.NewArgs).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Rest1).crossCons(env.lookupVariable(MigrationSymbols.Rest2).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Continuation dispatcher for every GenericInternalFunction and GenericPromise built in
        /// this class. The casts expect state to hold, in order, the values passed after the label
        /// when the function or promise was created. For function labels, arg is the frame produced
        /// upstream. Promise labels 15, 7 and 0 ignore arg and resume their scan one element
        /// further from the saved start frame.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                // Labels 20, 12 and 4 run a body once per match. The frame is adjoined to this
                // closure's own environment, stored in the shared static
                // InternalFunction.addjoinresult, and passed on with the globals held in state[0].
                case 20:
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = RunMainProgram(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
                case 19:
                    result = BindSubjectExpression(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 18:
                    result = ProcessCompoundList(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 17:
                    result = BindFourArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 16:
                    result = BindSexpression(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Promise resume for BindSegmentList. state[0] is the position that matched, so
                // its cdr makes CompName one character longer, and state[2] is the frame from
                // before CompName was bound.
                case 15:
                    result = BindSegmentList(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Multi-result resume for ProcessSegmentPairs. Here state[0] is already advanced,
                // so it is used as is, and the incoming frame replaces both headFrame and the base
                // frame.
                case 14:
                    result = ProcessSegmentPairs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 13:
                    result = BindLastArgument(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Label 12 runs closureid 1's body for one of possibly several matches when apply
                // was given Callxoperator.
                case 12:
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = BuildResultList(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
                case 11:
                    result = ProcessSingleExpression(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 10:
                    result = ProcessSegmentArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 9:
                    result = BindSingleArgument(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 8:
                    result = BindCompoundSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Promise resume for ProcessSegmentPairsTail, mirroring case 15: ByvalFlag grows
                // by one element, starting again from the frame saved before it was bound.
                case 7:
                    result = ProcessSegmentPairsTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 6:
                    result = BindOptionalArgument(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 5:
                    result = BindExpression(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Label 4 runs closureid 0's body for each match in the Callxoperator path.
                case 4:
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = BuildPairResult(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
                case 3:
                    result = ProcessSingleArgument(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    result = BindSegmentWithNull(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    result = BindSegmentRest(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Promise resume for ProcessPairSegments, extending ByvalFlag by one element.
                case 0:
                    result = ProcessPairSegments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // A label not listed leaves result null, which is what call then returns.
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects which of the four patterns and bodies apply runs: 3 for the KwVbSubDecl form, 2
        /// for three plain arguments, 1 and 0 for the two segment-based forms.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the ClosureAtom base; closureid is stored here and read by apply and
        /// getcopy.
        /// </summary>
        public UnificationClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs the matcher for closureid on args. Without Callxoperator, only the first matched
        /// frame is used, adjoined to the closure environment, and its body runs directly. With
        /// Callxoperator, the body is flatmapped over every matched frame through labels 20, 12 or
        /// 4. For a closureid outside 0 to 3, match stays null, so the fallback block below is
        /// skipped and null is returned.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            switch (closureid) {
                // For a name such as a_b_c, the matcher may produce frames for more than one
                // split. The direct path evaluates RunMainProgram for the first frame only.
                case 3:
                    match = ApplyFirstArgument(args, env, globals);
                    if (match != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // exp is compared by reference with the Callxoperator object; only that
                        // exact value selects the stream-over-all-matches path.
                        if (exp != MigrationSymbols.Callxoperator) {
                            result = RunMainProgram(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                        } else {
                            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = match;
                            global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, globals);
                            result = fl.flatmap(fun);
                        }
                    }
                    break;
                // closureid 2 always uses the single frame from BindThreeArguments and does not
                // look at Callxoperator when a match exists.
                case 2:
                    match = BindThreeArguments(args, env, globals);
                    if (match != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = RunSecondaryProgram(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                    }
                    break;
                // The direct path here builds the result from the first frame only. In the
                // Callxoperator path, label 12 builds one result per way ByvalFlag can be split.
                case 1:
                    match = ProcessRuleHead(args, env, globals);
                    if (match != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != MigrationSymbols.Callxoperator) {
                            result = BuildResultList(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                        } else {
                            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = match;
                            global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, globals);
                            result = fl.flatmap(fun);
                        }
                    }
                    break;
                // Same structure as case 1, with the looser closureid 0 pattern and
                // BuildPairResult as the body.
                case 0:
                    match = ProcessFirstTriple(args, env, globals);
                    if (match != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != MigrationSymbols.Callxoperator) {
                            result = BuildPairResult(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                        } else {
                            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = match;
                            global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction fun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, globals);
                            result = fl.flatmap(fun);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Fallback when the pattern did not match. A Callxoperator caller gets the empty
            // stream, a SymbolAtom passed as exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException carrying that exp.
            if (match == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == MigrationSymbols.Callxoperator) {
                    result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A symbol in exp is returned as the result, so a failed match with a symbol
                    // yields that symbol rather than an error.
                    if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        result = exp;
                    } else {
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid but is bound to the supplied env. null is passed for globals,
        /// which the constructor does not forward to the base.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new UnificationClosure(closureid, env, null);
        }
    }
}

/*
 * Turns a single argument into a type expression, with closureid choosing one of four rules in
 * apply. Rule 3 takes a string and splits its characters at a DotChar into a qualifier bound to S1
 * and a dot-free trailing name bound to Name, then builds the type through TypeDotSymbol. Rule 2
 * accepts a single argument for which IsString is not FALSE and builds it through TypeSymbol; rule
 * 1 reduces a VbUserType value; rule 0 reports any other single argument to the console. Each
 * matcher returns theEmptyStream for no match, or a frame or stream of frames of bindings, which
 * apply adjoins to the closure's environment before calling a builder. Where matching must branch,
 * work continues through GenericPromise and GenericInternalFunction objects that call back into
 * call with a numeric label and a saved state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    /// <summary>
    /// Serializable closure whose behaviour is fixed by closureid; getcopy rebuilds it with the
    /// same id over another environment.
    /// </summary>
    [System.Serializable]
    public class ComplexNameToTypeClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Rule 3 entry: args must hold exactly one element, which is matched as a string starting
        /// from an empty frame; anything else yields theEmptyStream, so apply falls through to its
        /// no-match handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDottedNameArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe;
            // Start from the empty PairFrame so that only the bindings made by this match (S1 and
            // Name) end up in the result.
            aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A one-element list is non-nil with a nil cdr; an empty list or two or more arguments
            // fail here.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr
                           == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : false))) {
                return MatchStringArgument(exp.car, aframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a StringAtom can match; its characters are turned into a list by toCharList and
        /// scanned one by one, so a symbol or compound argument fails with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return MatchCharacters(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(),
                                       cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                                                                   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                                   Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                   Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The list is passed twice: once as the scan position and once as the start of the
            // qualifier segment, which therefore begins at the first character.
            return MatchQualifierSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds the splits of the character list at a DotChar, binding S1 to the characters before
        /// the split and leaving the rest to MatchDotSeparator. The first split is returned at
        /// once, and later splits are explored only when the promise is forced. Example with A.B.C:
        /// the split after A fails because the rest, B.C, still contains a dot. The promise resumes
        /// scanning from B with the qualifier still starting at A, so the split after A.B succeeds
        /// with S1 = A.B and Name = C.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifierSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                                                                         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                                                                                         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                                         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keep the frame without the S1 binding, so a resumed scan for a later dot binds S1
            // afresh instead of stacking a second S1 on top of this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retv;
            retv = null;
            // The segment runs from iseg up to the current scan position and starts out empty.
            // When the promise resumes, it starts one past the dot just tried, so it already
            // includes that dot.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,
                                                                                                                                                    exp);
            // S1 is bound to the segment object itself, and setEnd below moves its end in place,
            // so the binding seen by MatchDotSeparator covers exactly the characters scanned so
            // far.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,
                                                                                                   ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(sa))));
            // A split is tried at every position, including before the first character, which
            // allows an empty qualifier when the string starts with DotChar.
            while (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                if (((retv = MatchDotSeparator(exp, cframe, env,
                                               globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // A split was found here: interleave its results with a promise (call label 3)
                    // that restarts this scan one character after this dot, with the same segment
                    // start and the frame from before the S1 binding, so splits at later dots are
                    // produced too.
                    return retv.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3,
                                                                                                                                                    new object[] {
                                                                                                                                                      exp,
                                                                                                                                                      iseg,
                                                                                                                                                      oldFrame,
                                                                                                                                                      env,
                                                                                                                                                      globals
                                                                                                                                                    }))));
                } else {
                    // No dot at this position: advance and grow the qualifier to include the
                    // skipped character.
                    exp = exp.cdr;
                    sa.setEnd(exp);
                }
            }
            // At the end of the list MatchDotSeparator sees nil and returns theEmptyStream, so a
            // string with no dot after the current start gives no match.
            return MatchDotSeparator(exp, cframe, env, globals);
        }

        /// <summary>
        /// Consumes exactly one DotChar at the head of the list and then matches the rest as the
        /// final name segment; an empty list or any other head character gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                                                                     Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                                     Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                     Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && ((exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.DotChar)))) ? true : false)) ? true : false)) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining list after the dot serves as both the scan position and the start of
            // the name segment.
            return MatchNameSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Name to the characters from iseg to the end of the list and succeeds only if none
        /// of them is DotChar. The name may be empty: a string ending in DotChar reaches nil at
        /// once, and MatchEndOfCharacters returns the frame. Example: after A. the rest, B.C, fails
        /// when the scan reaches the second dot, because the list is not yet at its end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                                                                                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retv;
            retv = null;
            // Per-character checks run against the frame without the Name binding; only the
            // returned cframe carries Name, plus S1 from the caller.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,
                                                                                                                                                    exp);
            // As with S1, Name is bound to the segment object, and setEnd advances its end after
            // each accepted character.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name,
                                                                                                   ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(sa))));
            while (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // A dot inside the name stops the scan; MatchEndOfCharacters then fails because
                // the list is not at its end.
                if (((retv = MatchNonDotCharacter(exp.car, elementFrame, env,
                                                  globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return MatchEndOfCharacters(exp, cframe, env, globals);
                }
                // Advance before choosing how to continue, so both the loop and the flatmap
                // continuation resume at the next character.
                exp = exp.cdr;
                // A single frame is carried on directly; MatchNonDotCharacter returns the frame it
                // is given, so this is the usual path.
                if ((retv.isSingletonStream())) {
                    elementFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retv.getHead()));
                } else {
                    // If the check yielded several frames, each one is resumed through call label
                    // 2, which restarts MatchNameSegment from the advanced position with the same
                    // segment start and that frame.
                    return retv.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2,
                                                                                                                                                                  new object[] {
                                                                                                                                                                    exp,
                                                                                                                                                                    iseg,
                                                                                                                                                                    env,
                                                                                                                                                                    globals
                                                                                                                                                                  }))));
                }
                // Extend the Name segment over the character just accepted.
                sa.setEnd(exp);
            }
            // The loop ends only at nil, so this always returns cframe with S1 and Name bound.
            return MatchEndOfCharacters(exp, cframe, env, globals);
        }

        /// <summary>
        /// The inverse of MatchDotCharacter: returns the given frame unchanged for any character
        /// other than DotChar, and theEmptyStream for DotChar.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonDotCharacter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                                                                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((MatchDotCharacter(exp, cframe, env,
                                    globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds with the frame only when the whole character list has been consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                                                                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Compares one character with UpgradeSymbols.DotChar through equalp, returning the frame
        /// on equality and theEmptyStream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotCharacter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                                                                     Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                                     Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                     Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.DotChar))))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds the qualified type from a frame holding S1 and Name. S1's segment is appended
        /// onto an empty list, turned into a string by the String function and passed to
        /// CompleteNameToExp; Name's segment goes through String and then IdSymbol. TypeDotSymbol
        /// is applied to the two-element list of those results, qualifier first. Every function is
        /// looked up in env, so the frame must already be adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQualifiedType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                      Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.TypeDotSymbol).apply(env.lookupVariable(Symbols.CompleteNameToExp).apply(env.lookupVariable(Symbols.String).apply(env.lookupVariable(Symbols.S1).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                                                                                                                                                  null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                                                                                                      null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.String).apply(env.lookupVariable(Symbols.Name).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                                                                                                                                                                                                                   null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                                                                                                                                                                          null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                                                                   null, globals);
        }

        /// <summary>
        /// Rule 2 entry: takes exactly one argument, binds it to Name in an empty frame, and keeps
        /// it only if IsString does not give FALSE for it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                                                                      Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                      Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe;
            aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr
                           == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : false))) {
                // Binding comes first so that FilterStringNames can evaluate IsString against the
                // Name value.
                return FilterStringNames(BindName(exp.car, aframe, env, globals),
                                         env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns matchresult unchanged when IsString, evaluated with matchresult's bindings,
        /// gives a value other than FALSE, and theEmptyStream otherwise. When IsString yields
        /// several values, each is tested through call label 0, so matchresult is repeated once per
        /// non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterStringNames(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,
                                                                                     Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                     Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A failed match is passed through without evaluating anything.
            if (((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable zref;
                zref = null;
                // Adjoining the frame makes Name visible to the IsString lookup.
                zref = EvaluateIsString(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))),
                                        globals);
                if (((zref == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                    zref = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if ((zref.isSingletonStream())) {
                    // FALSE is compared by reference with Globals.FALSE; any other single value
                    // counts as a pass.
                    if ((zref == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        zref = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        zref = matchresult;
                    }
                } else {
                    // Several IsString values: each is checked by call label 0, with matchresult
                    // saved as state[0].
                    zref = zref.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,
                                                                                                                                                                  new object[] {
                                                                                                                                                                    matchresult
                                                                                                                                                                  }))));
                }
                return zref;
            }
        }

        /// <summary>
        /// Applies the IsString function to the one-element list holding the current Name value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIsString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.IsString).apply(env.lookupVariable(Symbols.Name).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                                              null, globals);
        }

        /// <summary>
        /// Binds Name to the argument as it is, with no check on its kind; FilterStringNames does
        /// the checking.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name,
                                                                                                   ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// Applies TypeSymbol to a one-element list holding Name, looked up in the adjoined
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSimpleType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                   Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.TypeSymbol).apply(env.lookupVariable(Symbols.Name).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                                                null, globals);
        }

        /// <summary>
        /// Rule 1 entry: exactly one argument that AMHelper.isType accepts as VbUserType, bound to
        /// T in an empty frame; any other argument or argument count gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                                                                          Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                          Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe;
            aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr
                           == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : false))) {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbUserType,
                                                                     exp.car,
                                                                     env, globals)) {
                    aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.T,
                                                                                                           ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return aframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Gets a callable from MUtils.the_sexecuting for Reduce and the value bound to T, and
        /// applies it to an empty argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.Reduce,
                                                                          env.lookupVariable(Symbols.T))
                                                          .apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                                                 null, globals);
        }

        /// <summary>
        /// Rule 0 entry: accepts any single argument without a test and binds it to Other, so only
        /// a wrong argument count fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                                                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe;
            aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr
                           == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : false))) {
                aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Other,
                                                                                                       ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return aframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Sends ComplexNameToTypeMessage and the Other value, as a two-element list, to
        /// ReportErrorToConsole.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportUnsupportedName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                                         Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // forceAllSolutions makes the report run now rather than when some lazy stream is
            // consumed, since its result is discarded.
            env.lookupVariable(Symbols.ReportErrorToConsole).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.ComplexNameToTypeMessage)).crossCons(env.lookupVariable(Symbols.Other).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                                                                   null, globals).forceAllSolutions();
            // The result of the report is dropped, and the caller gets the empty compound nil.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Continuation dispatch for the GenericPromise and GenericInternalFunction objects created
        /// above. The label picks the resumption, and state holds the values saved at creation, in
        /// the order listed there. Labels 4 and 1 finish apply's flatmaps, 3 resumes the qualifier
        /// scan, 2 the name scan, and 0 the IsString filter.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,
                                                                                 object[] state,
                                                                                 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            switch (label) {
            case 4:
                // Label 4: adjoin the solution frame to this closure's environment, keep it in the
                // static InternalFunction.addjoinresult, and build the qualified type with the
                // globals saved in state[0].
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                return BuildQualifiedType(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
                                          ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));

            case 3:
                // Label 3: forcing the promise resumes the qualifier scan one character past the
                // dot saved in state[0], with the original segment start and the frame from before
                // S1 was bound.
                return MatchQualifierSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr,
                                             ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),
                                             ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));

            case 2:
                // Label 2: arg is one frame produced by the per-character check and becomes the
                // frame for the resumed name scan.
                return MatchNameSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),
                                        ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                        ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));

            case 1:
                // Label 1: same as label 4, but builds the simple type from Name.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                return BuildSimpleType(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));

            case 0:
                // Label 0: arg is one IsString value; any value other than Globals.FALSE yields
                // the saved matchresult.
                if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            // Any other label gives null.
            return null;
        }

        /// <summary>
        /// Selects the rule apply runs: 3 for a dotted string, 2 for a string name, 1 for a user
        /// type, 0 for the fallback report.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the environment reaches the base class.
        /// </summary>
        public ComplexNameToTypeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                        Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args, with exp acting as the mode. When exp is
        /// Symbols.CallXOperator, rules 3 and 2 build a result for every solution frame via
        /// flatmap, and a failed match gives theEmptyStream. In any other mode only the first frame
        /// is used, and a failed match returns exp if it is a SymbolAtom and throws
        /// OutOfTheLanguageException otherwise.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                                                                                  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                                                                                  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retv, frame;
            retv = null;
            frame = null;
            // An id outside 0 to 3 matches no case, which leaves frame null, so neither no-match
            // branch runs and null is returned.
            switch (closureid) {
            case 3:
                frame = MatchDottedNameArguments(args, env, globals);
                if ((frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((exp != Symbols.CallXOperator)) {
                        // Outside CallXOperator mode only the first solution frame is built; for a
                        // dotted string, that is the split found first, as traced at
                        // MatchQualifierSegment.
                        retv = BuildQualifiedType(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead()))),
                                                  globals);
                    } else {
                        // CallXOperator mode: each solution frame is built through call label 4,
                        // with globals saved as state[0].
                        retv = frame.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4,
                                                                                                                                                                       new object[] {
                                                                                                                                                                         globals
                                                                                                                                                                       }))));
                    }
                }
                break;

            case 2:
                frame = MatchNameArguments(args, env, globals);
                if ((frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((exp != Symbols.CallXOperator)) {
                        retv = BuildSimpleType(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead()))),
                                               globals);
                    } else {
                        // As in rule 3, each frame goes through call label 1 in CallXOperator
                        // mode.
                        retv = frame.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1,
                                                                                                                                                                       new object[] {
                                                                                                                                                                         globals
                                                                                                                                                                       }))));
                    }
                }
                break;

            case 1:
                frame = MatchUserTypeArguments(args, env, globals);
                if ((frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Rule 1 always uses only the first frame, whatever exp is.
                    retv = ReduceUserType(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead()))),
                                          globals);
                }
                break;

            case 0:
                frame = MatchOtherArguments(args, env, globals);
                if ((frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Rule 0 reports the argument and returns nil, whatever exp is.
                    retv = ReportUnsupportedName(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead()))),
                                                 globals);
                }
                break;
            }
            // Reached only when the chosen rule's matcher rejected the arguments.
            if ((frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Symbols.CallXOperator)) {
                    retv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    // A symbol given as the mode is returned as the result.
                    retv = exp;
                } else {
                    // Any other mode value is rejected.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return retv;
        }

        /// <summary>
        /// Copies the closure onto another environment with the same closureid; globals is passed
        /// as null, which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ComplexNameToTypeClosure(closureid, env, null);
        }

    }
}

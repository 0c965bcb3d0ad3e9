/*
 * Implements four rewrite rules as one closure, with closureid choosing the rule inside apply.
 * Each rule first matches the argument list into a frame of bindings. That frame is then adjoined
 * to the closure's environment, and an expansion builder reads the bindings back by symbol. Rule 3
 * accepts any arguments and yields nil. Rule 2 checks that a single string starts with a fixed run
 * of character constants and rebuilds it with the two groups reordered; rule 1 splits a single
 * string at each plus character; rule 0 takes any single argument. When the caller passes
 * Symbols.CallXOperator, matches are expanded lazily through flatmap and call; otherwise only the
 * first match is expanded.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    /// <summary>
    /// Every instance runs one of four rules that share this code. The inherited env is the
    /// environment that match frames are adjoined to. The call override is the re-entry point for
    /// work deferred by flatmap functions and promises.
    /// </summary>
    [System.Serializable]
    public class PatternRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Match step for rule 3, which cannot fail. It binds Symbols.Anything to a segment over
        /// the whole argument list in a fresh empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                return BindSegment(exp, exp, frame, env, globals);
            }
        }
        #region loop method
        /// <summary>
        /// The segment runs from exp to Compound.nil, so it covers every remaining element; iseg is
        /// not read. The extended frame itself is returned as the Flowable, and apply recovers it
        /// with getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Anything,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
        }
        #endregion
        /// <summary>
        /// Expansion for rule 3. It ignores every binding and yields the empty list, so any form
        /// handled by this rule expands to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Match step for rule 2. The guard accepts only a list with exactly one element; an empty
        /// list, or one whose cdr is not nil, gives the empty stream, which apply treats as no
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                {
                    return MatchStringArgument(exp.car, frame, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// A non-string argument fails here. A string is turned into its character list so the next
        /// matcher can walk it one cons cell at a time.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return MatchHeaderSymbols(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Consumes eleven character constants in a fixed order, each block advancing exp by one
        /// cell on success. A different character at any position, or running out of characters,
        /// returns the empty stream at once. This means a string shorter than the prefix fails
        /// instead of reading past its end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeaderSymbols(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // The nil test comes first so exp.car is never read on an exhausted list.
                var mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.UpperSChar);
                if (!mismatch)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                var mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.LowerHChar);
                if (!mismatch)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                var mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.LowerIChar);
                if (!mismatch)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                var mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.LowerFChar);
                if (!mismatch)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                var mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.LowerTChar);
                if (!mismatch)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                // This plus constant ends the first group of five checked characters; a second
                // plus ends the group of four that follows it.
                var mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.PlusChar);
                if (!mismatch)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                var mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.UpperCChar);
                if (!mismatch)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                var mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.LowerTChar);
                if (!mismatch)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                var mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.LowerRChar);
                if (!mismatch)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                var mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.LowerLChar);
                if (!mismatch)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                var mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.PlusChar);
                if (!mismatch)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                // Whatever follows the prefix becomes the Rest binding; a string that is exactly
                // the prefix leaves Rest empty.
                return BindRemainder(exp, exp, cframe, env, globals);
            }
        }
        #region loop method
        /// <summary>
        /// Binds Symbols.Rest to the unmatched tail, from exp to the end of the list, and returns
        /// the extended frame as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
        }
        #endregion
        /// <summary>
        /// Expansion for rule 2. The builder takes each operator from the adjoined environment. The
        /// value bound to Symbols.String builds a string from characters, and Symbols.StringUpcase
        /// uppercases it. The Symbols.IdMarker value is applied to the shortcut list and to the
        /// uppercased string. The Symbols.DotMarker value is then applied to those two results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                var dot = env.lookupVariable(Symbols.DotMarker);
                var id = env.lookupVariable(Symbols.IdMarker);
                // The one-element list holding ShortcutName is created on first use and stored in
                // UpgradeSymbols.CompoundSlot49, so every expansion builder reuses that one
                // instance afterwards.
                var shortcut = UpgradeSymbols.CompoundSlot49;
                if (shortcut == null)
                {
                    shortcut = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.ShortcutName,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot49 = shortcut;
                }
                // The shortcut list is passed to the id value as its whole argument list.
                var shortcutId = id.apply(shortcut, null, globals);
                // Looked up under the same symbol as id, in the same environment.
                var outerId = env.lookupVariable(Symbols.IdMarker);
                var upcase = env.lookupVariable(Symbols.StringUpcase);
                var toText = env.lookupVariable(Symbols.String);
                // Reorders the matched groups: the four characters checked after the first plus
                // come first, then an underscore, the five checked before that plus, a second
                // underscore, and the Rest characters. For a prefix of groups G1 and G2 followed
                // by R, the list becomes G2, underscore, G1, underscore, R.
                var chars = UpgradeSymbols.UpperCChar.crossCons(UpgradeSymbols.LowerTChar.crossCons(UpgradeSymbols.LowerRChar.crossCons(UpgradeSymbols.LowerLChar.crossCons(UpgradeSymbols.UnderscoreChar.crossCons(UpgradeSymbols.UpperSChar.crossCons(UpgradeSymbols.LowerHChar.crossCons(UpgradeSymbols.LowerIChar.crossCons(UpgradeSymbols.LowerFChar.crossCons(UpgradeSymbols.LowerTChar.crossCons(UpgradeSymbols.UnderscoreChar.crossCons(env.lookupVariable(Symbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))));
                // The character list is passed as the whole argument list, so each character is a
                // separate argument to the String value.
                var text = toText.apply( chars, null, globals );
                // The built string is the only argument to the upcase value.
                var upper = upcase.apply(text.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                // The dot value receives a two-element argument list: the id result for the
                // shortcut list first, then the id result for the uppercased string.
                return  dot.apply(shortcutId.crossCons(outerId.apply(upper.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    null, globals);
            }
        }
        /// <summary>
        /// Match step for rule 1, with the same exactly-one-argument guard as rule 2. The single
        /// element must then be a string.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                {
                    return MatchStringFirst(exp.car, frame, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                // Only a string reaches the split search; any other single argument fails the
                // rule.
                return MatchSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the split search with the scan position and the segment start both at the first
        /// character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                return MatchSegmentSequence(exp, exp, cframe, env, globals);
            }
        }
        #region loop method
        /// <summary>
        /// Yields one frame for each plus character in the list, from left to right. Before is a
        /// segment from iseg to the scan position, and After holds what follows the chosen plus. At
        /// the first plus found, that frame is returned interleaved with a promise. Forcing the
        /// promise re-enters through call with label 0 and resumes the scan just past that plus.
        /// When no plus remains, the stream ends empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame without Before is kept so every resumed scan adds its own Before binding
            // instead of stacking onto this one.
            var startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Created for each call, so the setEnd calls of a resumed scan never alter the Before
            // held by a frame already returned.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom before = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Before, before));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Writing P for the plus constant, characters a P b P c give a first frame with
                // Before = a and After = b P c. The resumed scan gives Before = a P b and After =
                // c, and the next scan reaches the end with no match.
                if (!((result = MatchTrailingSeparator(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = result;
                    // The promise state is filled in the order call expects: the position of the
                    // matched plus, the segment start, the frame before Before, the environment
                    // and globals.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentStart = iseg;
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame  savedFrame = startFrame;
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment  savedEnv = env; Zenletia.Kablok.Runtime.evaluator.Globals  savedGlobals = globals;
                    // interleave defers the remaining splits, so they are produced only when the
                    // stream is read past this one.
                    return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 0, new object[] { exp, segmentStart, savedFrame, savedEnv, savedGlobals }));
                }
                else
                {
                    exp = exp.cdr;
                    // Moves the end of Before past the skipped character, so Before always ends
                    // where the scan stands.
                    before.setEnd(exp);
                }
            }
            {
                // Reached only with exp at nil, where the separator test fails, so the scan
                // finishes with the empty stream.
                return MatchTrailingSeparator(exp, cframe, env, globals);
            }
        }
        #endregion
        /// <summary>
        /// Succeeds only when exp starts with the plus constant, and then binds After to everything
        /// past that plus. Nil input returns the empty stream before exp.car is read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.PlusChar)))
                {
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            {
                return BindSegmentRest(exp, exp, cframe, env, globals);
            }
        }
        #region loop method
        /// <summary>
        /// Binds Symbols.After to the tail from exp to the end; it is empty when the plus was the
        /// last character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.After,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
        }
        #endregion
        /// <summary>
        /// Expansion for rule 1. The chosen plus is replaced by an underscore between Before and
        /// After. The string is then built, uppercased and wrapped exactly as in the rule 2
        /// expansion.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                var dot = env.lookupVariable(Symbols.DotMarker);
                var id = env.lookupVariable(Symbols.IdMarker);
                var shortcut = UpgradeSymbols.CompoundSlot49;
                if (shortcut == null)
                {
                    shortcut = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.ShortcutName,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot49 = shortcut;
                }
                var shortcutId = id.apply(shortcut, null, globals);
                var outerId = env.lookupVariable(Symbols.IdMarker);
                var upcase = env.lookupVariable(Symbols.StringUpcase);
                var toText = env.lookupVariable(Symbols.String);
                // With Before = a and After = b P c, the characters become a, underscore, b, P, c;
                // plus characters inside Before or After are kept.
                var chars = env.lookupVariable(Symbols.Before).crossAppend(UpgradeSymbols.UnderscoreChar.crossCons(env.lookupVariable(Symbols.After).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                var text = toText.apply( chars, null, globals );
                var upper = upcase.apply(text.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                return dot.apply(shortcutId.crossCons(outerId.apply(upper.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    null, globals);
            }
        }
        /// <summary>
        /// Match step for rule 0. Any single argument is accepted without a type check and bound to
        /// Symbols.X, while more or fewer arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                {
                    {
                        {
                            return frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, exp.car));
                        }
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Expansion for rule 0. The bound value goes straight to the upcase value as its only
        /// argument, with no String conversion, and is then wrapped and combined with the shortcut
        /// id as in the other builders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSimpleExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                var dot = env.lookupVariable(Symbols.DotMarker);
                var id = env.lookupVariable(Symbols.IdMarker);
                var shortcut = UpgradeSymbols.CompoundSlot49;
                if (shortcut == null)
                {
                    shortcut = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.ShortcutName,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot49 = shortcut;
                }
                var shortcutId = id.apply(shortcut, null, globals);
                var outerId = env.lookupVariable(Symbols.IdMarker);
                var upcase = env.lookupVariable(Symbols.StringUpcase);
                var symbol = env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                var upper = upcase.apply(symbol, null, globals);
                return dot.apply(shortcutId.crossCons(outerId.apply(upper.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    null, globals);
            }
        }
        /// <summary>
        /// Selects the rule in apply: 3, 2, 1 and 0 have cases. Any other value matches no case,
        /// leaving res0 null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only the rule id and the base environment are kept.
        /// </summary>
        public PatternRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs deferred work. Labels 1 to 3 come from the flatmap functions built in apply, with
        /// state[0] holding globals. Label 0 comes from the promise in MatchSegmentSequence and
        /// carries its five saved values.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null; switch(label)
            {
            case 3:
                // Each frame taken from the match stream is adjoined to the closure environment.
                // The result passes through the static InternalFunction.addjoinresult field before
                // the builder receives it.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); 
                a = ReturnNil( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 2:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); 
                a = BuildAppendExpansion( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 1:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); 
                a = BuildSegmentExpansion( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 0:
                // state[0] is the list position at the plus that produced the previous split; its
                // cdr resumes the scan just after that plus.
                a = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            }
            return a;
        }
        /// <summary>
        /// Runs the match step chosen by closureid on args. If exp equals Symbols.CallXOperator,
        /// every frame in the match stream is expanded through flatmap, keeping all alternatives.
        /// Otherwise only the first frame, taken with getHead, is adjoined and expanded directly.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res0 = null; switch(closureid)
            {
            case 3:
                res0 = BindWholeForm(args, env, globals);
                {
                    if (!(res0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        {
                            if (!(exp == Symbols.CallXOperator))
                            {
                                res = ReturnNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res0.getHead()), globals);
                            }
                            else
                            {
                                {
                                    // The label tells call which builder to run for each frame.
                                    // globals travels in the state array because call receives no
                                    // globals parameter.
                                    res= res0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 3, new object[] { globals }));
                                }
                            }
                        }
                    }
                }
                break;
            case 2:
                res0 = MatchSingleArgument(args, env, globals);
                {
                    if (!(res0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        {
                            if (!(exp == Symbols.CallXOperator))
                            {
                                res = BuildAppendExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res0.getHead()), globals);
                            }
                            else
                            {
                                {
                                    res= res0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 2, new object[] { globals }));
                                }
                            }
                        }
                    }
                }
                break;
            case 1:
                res0 = MatchFirstArgument(args, env, globals);
                {
                    if (!(res0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        {
                            if (!(exp == Symbols.CallXOperator))
                            {
                                res = BuildSegmentExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res0.getHead()), globals);
                            }
                            else
                            {
                                {
                                    res= res0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 1, new object[] { globals }));
                                }
                            }
                        }
                    }
                }
                break;
            case 0:
                // Rule 0 has no flatmap branch; a successful match always expands the head
                // directly, whatever exp is.
                res0 = MatchSingleSymbol(args, env, globals);
                {
                    if (!(res0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        {
                            res = BuildSimpleExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res0.getHead()), globals);
                        }
                    }
                }
                break;
            }
            {
                // Handles a failed match. When CallXOperator was passed, the caller gets the empty
                // stream; otherwise a SymbolAtom in exp is returned unchanged, and any other exp
                // raises OutOfTheLanguageException. Rule 3 never gets here because its match
                // cannot fail.
                if (res0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    {
                        if (exp == Symbols.CallXOperator)
                        {
                            res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                            {
                                res =  exp;
                            }
                            else
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                        }
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Copies the rule over a different environment, keeping closureid; globals is passed as
        /// null because the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PatternRuleClosure(closureid, env, null);
        }
    }
}

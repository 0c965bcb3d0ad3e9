/*
 * Implements three callable clauses, selected by closureid, that work on a library name, a type
 * name and a member name. Clause 2 takes one string and splits its characters at dot characters
 * into LibName, TypeName and MemberName segments, then passes the split to the function bound to
 * MemberHasExternalCorrection. Clause 1 answers FALSE for any single argument. Clause 0 takes
 * three names and answers TRUE when the table bound to LibraryTypeMemberCorrections has an entry
 * whose library and type match and whose member list holds the member. Matching is a backtracking
 * search: each step returns either KStream.theEmptyStream for failure or a frame or stream of
 * frames, and flatmap, interleave and the numbered labels of call resume the search after each
 * partial match. Frames grow through addBinding and are read back through env.adjoin and
 * lookupVariable, so names bound in earlier steps are visible to the EqualQuery tests in later
 * ones.
 */
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    /// <summary>
    /// The closureid field chooses the clause that apply runs, and getcopy carries it over. The env
    /// used by apply and by label 12 of call is inherited from the ClosureAtom base, which receives
    /// it from the constructor.
    /// </summary>
    [System.Serializable]
    public class PatternClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts the argument list only when it holds exactly one element (non-nil, with a nil
        /// cdr). Any other shape returns the empty stream, which makes apply fall through to its
        /// fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The split starts from the empty PairFrame.nil, so the resulting frame holds only the
            // bindings made while splitting.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The single argument is passed on with this empty frame as the frame to extend.
                return EvaluateStringAtom(exp.car, frame, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Only a StringAtom can be split. It is turned into a compound of characters so the scan
        /// can walk it one cell at a time; any other atom fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return EvaluateCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Starts the LibName scan with the segment start and the scan position both on the first
        /// character, so the first LibName tried is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Grows the LibName segment one character at a time: seafo spans from iseg up to, but not
        /// including, exp, and setEnd moves its end as exp advances. At each position
        /// MatchAfterKeyword needs a dot at exp. The first success is returned interleaved with a
        /// label 11 promise that resumes the scan one cell further, so later dots yield further
        /// splits lazily. Example with "a.b": at 'a' the LibName is empty and 'a' is not a dot, so
        /// this fails; at '.' the LibName is "a" and "b" is matched as the rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // frame keeps the caller's frame without the LibName binding. The promise stores this
            // frame so that a resumed scan binds a fresh segment instead of stacking a second
            // LibName.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            // seafo is bound once, before the loop, and then changed in place through setEnd. The
            // binding already in cframe therefore sees each new end without being rebound.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seafo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.LibName, seafo));
            while (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // A failed attempt is recognised by identity with theEmptyStream. Any other value
                // means at least one full split was found from this LibName.
                if (((object)(resultado = MatchAfterKeyword(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The result carries seafo as it stands now, because the method returns here
                    // and no further setEnd runs on it. The promise captures the current position,
                    // so label 11 reruns this method from exp.cdr with the same iseg and builds a
                    // new, longer segment.
                    return resultado.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr;
                // Moving the end after advancing keeps LibName ending just before the cell that is
                // tested next as the dot.
                seafo.setEnd(exp);
            }

            // This is reached only once exp has become nil. MatchAfterKeyword fails on nil, so a
            // string without a usable dot gives the empty stream.
            return MatchAfterKeyword(exp, cframe, env, globals);
        }

        /// <summary>
        /// Consumes exactly one DotChar after the LibName. The remainder after the dot starts the
        /// TypeName scan, so the TypeName may be empty: "a..b" gives LibName "a", an empty TypeName
        /// and MemberName "b".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The nil test comes first because car cannot be read from the end of the list.
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KnownNameAtoms.DotChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return MatchSegmentsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Runs the same growing-segment scan as InterleaveSegments, but binds TypeName and needs a
        /// second dot through MatchAfterKeywordSegments; label 10 resumes it. For "a.b.c.d" with
        /// LibName "a", the first TypeName found is "b", leaving "c.d" for the member. The promise
        /// later yields TypeName "b.c" with member "d".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seafo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.TypeName, seafo));
            while (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (((object)(resultado = MatchAfterKeywordSegments(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The promise saves the position, the TypeName start and the frame without
                    // TypeName, so label 10 can retry with a TypeName one cell longer.
                    return resultado.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr;
                seafo.setEnd(exp);
            }

            // This trailing attempt runs at nil and so always fails, because no cell is left to
            // hold the second dot.
            return MatchAfterKeywordSegments(exp, cframe, env, globals);
        }

        /// <summary>
        /// Needs the second DotChar. Everything after it, including any further dots, becomes the
        /// MemberName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterKeywordSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KnownNameAtoms.DotChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return BindRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds MemberName to a segment that runs from exp to the end of the list, and returns the
        /// extended frame as the single result. An empty remainder, as in a string that ends with
        /// the second dot, still succeeds with an empty MemberName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.MemberName, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Reads the three segments bound by the split and converts each one through the function
        /// bound to String, after passing it through crossAppend with nil. It then builds a
        /// three-element argument list with crossCons, in the order LibName, TypeName, MemberName,
        /// and applies MemberHasExternalCorrection to that list. env must already hold all three
        /// bindings; apply and label 12 of call ensure this by adjoining a split frame first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.MemberHasExternalCorrection).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.String).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.LibName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.String).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.TypeName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.String).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.MemberName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// With exactly one argument, binds it to NotACompleteMemberName in a new frame and returns
        /// that frame. Any other count returns the empty stream and leads to apply's fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.NotACompleteMemberName, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The single-argument clause ignores the bound value and always answers Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// The length must be exactly 3. The arguments are bound in order, so ("L","T","M") gives
        /// LibName=L, TypeName=T and MemberName=M as plain values rather than segments. Any other
        /// length returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.LibName, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.TypeName, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.MemberName, exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Clause 0's body; its answer comes from MatchesPattern alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchesPattern(env, globals);
        }

        /// <summary>
        /// Takes the head of the value bound to LibraryTypeMemberCorrections and searches it from
        /// an empty frame. Only whether the result is empty matters: any matching entry gives TRUE
        /// and no match gives FALSE, so the frames built along the way are discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.LibraryTypeMemberCorrections).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object)(resultado = MatchSegmentValue(exp, frame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }

        }

        /// <summary>
        /// The table must be a SegmentAtom, whose segmentValue is the list of entries to scan. Any
        /// other value fails, which MatchesPattern reports as FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return ProcessSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ProcessSegmentsLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans the entry list. BeforeType is bound to the entries skipped so far (seafo from iseg
        /// to exp), and FlatMapRest tries the entry at exp. The first position that matches is
        /// returned interleaved with a label 9 promise that resumes from the next entry, so every
        /// matching entry can be reached. Example: with entries E1 and E2 where only E2 matches, E1
        /// fails, the end moves past E1, and the result has BeforeType=[E1].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seafo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.BeforeType, seafo));
            while (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (((object)(resultado = FlatMapRest(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The promise stores the frame without BeforeType, so the resumed scan binds a
                    // new BeforeType segment one entry longer.
                    return resultado.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr;
                seafo.setEnd(exp);
            }

            // At nil FlatMapRest fails, so an exhausted or empty table yields the empty stream.
            return FlatMapRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the entry at exp. For each frame that results, label 8 binds AfterType to the
        /// entries after it (exp.cdr, captured here).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckFunctorThenMatch(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 8 arrives here with the entries that follow the matched one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentRestOf(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds AfterType to the entries from exp to the end of the list. The extended frame is
        /// the single success of this step, even when no entries follow.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRestOf(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.AfterType, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// An entry must pass wfeFunctorCheckExpression for the Epair functor, that is, give a
        /// non-null result. exp is replaced by that result, and its cdr holds the arguments that
        /// FlatMapArguments matches in order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.Epair)) != null))
            {
                return FlatMapArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The first Epair argument must be the AmpersandTypeDot form that holds the library and
        /// the type. For each frame it yields, label 7 hands the remaining Epair arguments to
        /// MatchFirstSegment. An Epair with no arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckSegmentsFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// After the library/type form, the Epair must have exactly one more argument, the member
        /// list. Zero or several further arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchFirstSegmentValue(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The member list must be a SegmentAtom. Its elements are scanned by ProcessFirstSegment;
        /// any other value fails the entry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return ProcessFirstSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ProcessFirstSegmentsLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Runs the same scan as ProcessSegmentsLoop, over the member list. BeforeMember is bound
        /// to the members skipped, FlatMapSegments tests the member at exp, and label 6 resumes
        /// from the next member, so each matching member position in the list yields its own frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstSegmentsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seafo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.BeforeMember, seafo));
            while (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (((object)(resultado = FlatMapSegments(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The promise keeps the frame without BeforeMember, so the retry rebinds it
                    // one member longer.
                    return resultado.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr;
                seafo.setEnd(exp);
            }

            return FlatMapSegments(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tests one member element. For each frame that results, label 5 binds AfterMember to the
        /// members after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckSegmentFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 5 arrives here with the members that follow the matched one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentsTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds AfterMember to the members from exp to the end of the list, which may be empty,
        /// and returns the extended frame as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.AfterMember, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// A member element must also pass the Epair functor check. Its arguments then go to
        /// FlatMapSegmentsAfterCheck.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.Epair)) != null))
            {
                return FlatMapSegmentsAfterCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The first argument of the member Epair is bound to AMemberName and must equal MemberName
        /// under EqualQuery. Frames that pass go through label 4, which binds Rest to the member
        /// Epair's remaining arguments whatever they hold.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSegmentsAfterCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The binding is made before the test because ResolveMatchResult reads AMemberName
                // from env adjoined with this frame.
                return ResolveMatchResult(BindMatchKey(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 4 arrives here with the member Epair's arguments that follow the member name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentsTailLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a segment from exp to the end of the list. The extended frame is the
        /// single success, even for an empty rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentsTailLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Filters a candidate frame by the EqualQuery test, run in env extended with that frame.
        /// An empty candidate or an empty test result fails. A singleton test result keeps the
        /// candidate unless it is Globals.FALSE. A longer test result is flatmapped through label
        /// 3, which yields the candidate for each non-FALSE value and nothing for each FALSE one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
                // The cast to Frame holds because the only caller passes the frame returned by
                // BindMatchKey.
                resultado = ApplyJoinMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (((object)resultado == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // FALSE is detected by identity with Globals.FALSE, so only that exact object
                    // counts as a failed test.
                    if (resultado.isSingletonStream())
                    {
                        if (((object)resultado != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            resultado = matchresult;
                        }
                        else
                        {
                            resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }

                    }
                    else
                    {
                        resultado = resultado.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, matchresult));
                    }

                }

                return resultado;
            }

        }

        /// <summary>
        /// Calls the function bound to EqualQuery with (AMemberName, MemberName), which compares
        /// the member named in the table entry with the requested member.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoinMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.EqualQuery).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.AMemberName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.MemberName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds AMemberName to the member value taken from the table and returns that frame as the
        /// candidate to be filtered.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.AMemberName, exp));
            return cframe;
        }

        /// <summary>
        /// The first Epair argument must pass the check for AmpersandTypeDot. Its arguments are
        /// then the library part and the type part, in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentsFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.AmpersandTypeDot)) != null))
            {
                return FlatMapMatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The first AmpersandTypeDot argument is matched as the library. Each frame that survives
        /// passes through label 2, which matches the remaining arguments as the type, so the
        /// library test always runs before the type test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapMatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckMatchFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Exactly one argument must remain after the library part, so a matching AmpersandTypeDot
        /// has two arguments in total.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckPatternFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The type part must be an AmpersandId form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.AmpersandId)) != null))
            {
                return ProcessPatternSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The AmpersandId must wrap exactly one value. That value is bound to ATypeName and tested
        /// against TypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPatternSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ResolvePatternResult(BindPatternKey(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Applies the same filtering as ResolveMatchResult, with ApplyPatternMatch as the test and
        /// label 1 for multi-valued results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolvePatternResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
                // The frame that holds ATypeName is adjoined so the test can see it together with
                // the LibName, TypeName and MemberName bound earlier.
                resultado = ApplyPatternMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (((object)resultado == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (resultado.isSingletonStream())
                    {
                        if (((object)resultado != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            resultado = matchresult;
                        }
                        else
                        {
                            resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }

                    }
                    else
                    {
                        resultado = resultado.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, matchresult));
                    }

                }

                return resultado;
            }

        }

        /// <summary>
        /// Calls EqualQuery on (ATypeName, TypeName), which compares the table's type with the
        /// requested type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.EqualQuery).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.ATypeName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds ATypeName to the type value taken from the table and returns that frame as the
        /// candidate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.ATypeName, exp));
            return cframe;
        }

        /// <summary>
        /// The library part must be an AmpersandId form, whose single value is handled by
        /// ProcessMatchSegments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.AmpersandId)) != null))
            {
                return ProcessMatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The AmpersandId must wrap exactly one value. That value is bound to ALibName and tested
        /// against LibName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ResolveSegmentResult(BindSegmentKey(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Applies the same filtering as ResolveMatchResult, with ApplySegmentMatch as the test and
        /// label 0 for multi-valued results. This is the first of the three tests each entry meets,
        /// so an entry with a different library is dropped before its type or members are examined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
                resultado = ApplySegmentMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (((object)resultado == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (resultado.isSingletonStream())
                    {
                        if (((object)resultado != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            resultado = matchresult;
                        }
                        else
                        {
                            resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }

                    }
                    else
                    {
                        resultado = resultado.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
                    }

                }

                return resultado;
            }

        }

        /// <summary>
        /// Calls EqualQuery on (ALibName, LibName), which compares the table's library with the
        /// requested library.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegmentMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.EqualQuery).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.ALibName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.LibName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds ALibName to the library value taken from the table and returns that frame as the
        /// candidate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.ALibName, exp));
            return cframe;
        }

        /// <summary>
        /// Continuation entry point used by GenericPromise and GenericInternalFunction. label names
        /// the step to resume, and state holds the values captured when the continuation was built,
        /// in constructor argument order. Promise labels 11, 10, 9 and 6 receive (position, segment
        /// start, frame without the segment binding, env, globals) and rerun their scan from
        /// position.cdr. Function labels 8, 7, 5, 4 and 2 receive (remaining list, env, globals)
        /// and take arg as the frame produced by the step before. Labels 3, 1 and 0 hold a
        /// candidate frame and filter it on arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            switch (label)
            {
                // Resolves one split frame for the Callxoperator path of clause 2. It adjoins the
                // frame to the closure's own env, stores the result in the shared static
                // InternalFunction.addjoinresult, and builds the result from it using the globals
                // held in state[0].
                case 12:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    resultado = BuildJoinResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 11:
                    // Resumes the LibName scan one cell past the saved position, keeping the
                    // original start.
                    resultado = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 10:
                    resultado = MatchSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 9:
                    resultado = ProcessSegmentsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 8:
                    // Binds AfterType for the table entry that has just matched.
                    resultado = BindSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 7:
                    // Continues the Epair after its library/type form has matched.
                    resultado = MatchFirstSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 6:
                    resultado = ProcessFirstSegmentsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 5:
                    // Binds AfterMember for the member element that has just matched.
                    resultado = MatchSegmentsTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 4:
                    // Binds Rest to the member Epair's arguments after the member name.
                    resultado = ProcessSegmentsTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 3:
                    // The empty stream is returned directly for FALSE, so flatmap adds nothing for
                    // that test value. Any other value passes the saved candidate frame on.
                    if (((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        resultado = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }

                    break;
                case 2:
                    // Matches the type part once the library part has passed.
                    resultado = MatchFirstPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    // Applies the same FALSE filter as label 3, here for the type test.
                    if (((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        resultado = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }

                    break;
                case 0:
                    // Applies the same FALSE filter as label 3, here for the library test.
                    if (((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        resultado = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }

                    break;
            }

            return resultado;
        }

        /// <summary>
        /// Selects the clause that apply runs: 0 is the three-name table lookup, 1 is the
        /// single-argument FALSE, and 2 is the string split. It is set once by the constructor and
        /// copied by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored. Only env reaches the base class.
        /// </summary>
        public PatternClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the clause named by closureid. Each clause first binds its arguments into frame. A
        /// non-empty frame has its head adjoined to env before the body runs, while
        /// KStream.theEmptyStream marks arguments that did not fit and triggers the fallback below.
        /// A closureid other than 0, 1 or 2 leaves frame null, so neither branch runs and null is
        /// returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            // frame is typed Flowable because it holds either a binding frame or the empty stream.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            switch (closureid)
            {
                case 2:
                    // The split uses the closure's own env, and the first frame found comes back
                    // as the stream's head.
                    frame = EvaluateFirstElement(args, env, globals);
                    if (((object)frame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Unless exp is Callxoperator, only the first split found, frame.getHead,
                        // is used. For "a.b.c.d" that split is LibName "a", TypeName "b" and
                        // MemberName "c.d".
                        if (((object)exp != (object)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.Callxoperator))
                        {
                            resultado = BuildJoinResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                        }
                        else
                        {
                            // With Callxoperator, every split of the string goes through label 12,
                            // which runs BuildJoinResult once per split; flatmap combines the
                            // results.
                            resultado = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, globals));
                        }

                    }

                    break;
                case 1:
                    frame = BindSingleArgument(args, env, globals);
                    if (((object)frame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // The bound argument is made visible, but ReturnFalse does not read it.
                        resultado = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                    }

                    break;
                case 0:
                    frame = BindThreeArguments(args, env, globals);
                    if (((object)frame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Clause 0's result is TRUE or FALSE, taken from MatchesPattern.
                        resultado = EvaluateSegmentMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                    }

                    break;
            }

            // This fallback runs when the arguments did not fit. With Callxoperator the failure is
            // reported as the empty stream.
            if (((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if (((object)exp == (object)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.SymbolAtoms.Callxoperator))
                {
                    resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Otherwise a symbol exp is returned unchanged, and any other exp raises
                    // OutOfTheLanguageException.
                    if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        resultado = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }

                }

            }

            return resultado;
        }

        /// <summary>
        /// Makes a fresh closure with the same closureid over the given env. globals is passed as
        /// null, which the constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.PatternClosure2(closureid, env, null);
        }
    }
}

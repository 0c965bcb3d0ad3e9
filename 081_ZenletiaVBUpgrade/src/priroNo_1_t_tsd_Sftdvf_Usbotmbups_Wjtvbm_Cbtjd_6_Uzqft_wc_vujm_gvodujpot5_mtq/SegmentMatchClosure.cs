/*
 * Runs four closures of an interpreted language from one ClosureAtom subclass; closureid picks
 * which one. apply checks the argument list with the matching MatchArgumentsN, adjoins the
 * returned frame to the captured environment and runs BodyN. Two of the closures search a segment
 * held inside an m50148 compound for a six-field m50148 item keyed by m55482. LookupValue0 returns
 * that item's last field. BuildValue2 passes the prefix, a rebuilt item and the remainder to
 * z149699 and Body2 stores the result in z155481. Each matcher returns either a frame or
 * KStream.theEmptyStream, and segment scans yield later matches lazily through numbered promises
 * and continuations that call dispatches back into this class.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    /// <summary>
    /// Marks the closure for .NET serialization, so the public closureid field is part of the
    /// serialized state.
    /// </summary>
    [System.Serializable()]
    public class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts exactly three arguments and binds them, in order, to m55482, m55664 and z155665
        /// in a fresh frame. Any other count yields the empty stream, which apply treats as a
        /// failed match. The frame itself is the success value, and apply reads it back with
        /// getHead. Example: args (a b c) give the frame {m55482=a, m55664=b, z155665=c}.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 3)) {
                // Each binding takes the current car and the following cdr moves to the next
                // argument, so the binding order follows the argument order.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55482, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55664, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155665, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs three steps in a fixed order, inside the environment built from MatchArguments3's
        /// frame. It defines z155661 as z155533 applied to m55482, defines m52286 as z155593
        /// applied to m55482, and then calls z155623 on m55482 only for its effect. The returned
        /// expression looks up both new definitions, so the definitions must run first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.z155661, env.lookupVariable(SymbolCatalog.z155533).apply(env.lookupVariable(SymbolCatalog.m55482).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.m52286, env.lookupVariable(SymbolCatalog.z155593).apply(env.lookupVariable(SymbolCatalog.m55482).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
            // This result is discarded after it is forced; only its effect matters.
            env.lookupVariable(SymbolCatalog.z155623).apply(env.lookupVariable(SymbolCatalog.m55482).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // Returns z150441 applied to two arguments: the value of z155661, and m53532 applied
            // to m52286. This stream is returned without being forced.
            return env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.z155661).crossCons(env.lookupVariable(SymbolCatalog.m53532).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Accepts exactly one argument, meaning a non-nil list whose cdr is nil, and binds it to
        /// m55482. No arguments, or two or more, give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55482, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Assigns z155481 with setVariable, unlike the defineVariable calls in Body3, so the value
        /// computed from the current z155481 replaces it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(SymbolCatalog.z155481, BuildValue2(env, globals));
        }
        /// <summary>
        /// Builds an m50148 value from m55482 and z155481 and takes its first solution. It then
        /// tries two patterns on it in order: first the segment pattern, which looks for an item
        /// keyed by m55482, then the two-field fallback. Only the first frame of a successful
        /// pattern is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildValue2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The argument order is key first, then z155481. MatchSegmentFields expects this
            // order, while LookupValue0 builds its compound the other way round.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmpres = env.lookupVariable(SymbolCatalog.m50148).apply(env.lookupVariable(SymbolCatalog.m55482).crossCons(env.lookupVariable(SymbolCatalog.z155481).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable next = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // On a match the frame holds m55482 from the compound's first field; m55632, z155633,
            // m55634, z155635 and m52286 from the found item; z150153 for the elements before the
            // item; and m50158 for the elements after it.
            if (((next = MatchSegmentResult(tmpres, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Adjoining the first frame makes these bindings visible to the lookups on the
                // next line. Later matches that the scan could produce lazily are never requested.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(next.getHead())));
                // Calls z149699 with this argument list: the prefix segment's elements, then a new
                // m50148 item, then the remainder segment's elements. The new item keeps the first
                // five fields and replaces the last with m55652 applied to the old m52286 and the
                // keyword z152139. Example: with prefix (p), item X and remainder (r s), z149699
                // receives p, X', r, s, where X' differs from X only in its last field.
                return env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.z150153).crossAppend(env.lookupVariable(SymbolCatalog.m50148).apply(env.lookupVariable(SymbolCatalog.m55632).crossCons(env.lookupVariable(SymbolCatalog.m55482).crossCons(env.lookupVariable(SymbolCatalog.z155633).crossCons(env.lookupVariable(SymbolCatalog.m55634).crossCons(env.lookupVariable(SymbolCatalog.z155635).crossCons(env.lookupVariable(SymbolCatalog.m55652).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z152139)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m50158).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            else {
                // Reached when tmpres is not an m50148 compound of a key followed by a segment, or
                // when no item in the segment carries the key. The fallback needs only an m50148
                // compound with exactly two fields.
                next = MatchFallbackResult(tmpres, frame, env, globals);
                if ((next != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(next.getHead())));
                    // Returns the compound's second field, which MatchFallbackFields bound to
                    // SegmentKey, as the value for Body2 to store.
                    return env.lookupVariable(SymbolCatalog.SegmentKey);
                }
                else {
                    // Neither pattern fits, so the closure raises OutOfTheLanguageException
                    // carrying Keywords.m49734 instead of returning a stream.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Keywords.m49734)));
                }
            }
        }
        /// <summary>
        /// Succeeds only when wfeFunctorCheckExpression returns non-null for exp checked against
        /// m50148. The cdr of the checked compound, rather than the whole compound, goes on to the
        /// field matcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallbackResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.m50148)))) != null)) {
                return MatchFallbackFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two fields. It steps past the first without binding it, binds the
        /// second to SegmentKey, and returns the frame itself as the success value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallbackFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentKey, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the same m50148 head check as MatchFallbackResult, then applies the stricter
        /// key-and-segment field pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.m50148)))) != null)) {
                return MatchSegmentFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expects exactly two fields. The first, whatever its value, is bound to m55482 as the
        /// key. The second must be the last field and goes to MatchSegment. No fields, one field,
        /// or three or more fields yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool tmpcond1 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((tmpcond1 == false)) {
                // The key has to be in cframe before the scan starts, because MatchItemFields
                // compares each candidate's second field with this binding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55482, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // True when there is no second field or when more fields follow it.
            tmpcond1 = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((tmpcond1 == false)) {
                return MatchSegment(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom can hold the items, so any other value in this position fails.
        /// segmentValue supplies the Compound that the scan walks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return MatchSegmentStart(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with the prefix start and the current position both at the segment's
        /// first element, so the prefix begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ScanSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the list from exp to find the first element that MatchSegmentItem accepts. While
        /// it walks, z150153 is bound to a SegmentAtom that spans from iseg up to the current
        /// element. On the first hit it returns that element's matches, interleaved with a promise
        /// (label 4) that resumes the scan one element later, so further matches are computed only
        /// on demand. The local frame keeps the incoming frame without the z150153 binding, so the
        /// resumed scan binds a fresh prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable next = null;
            // seg is the same object placed in the binding below, so each setEnd in the loop
            // widens the prefix that the binding already refers to. Example: over (a b c) with a
            // match at c, the end moves past a and then past b, so z150153 spans (a b) when c is
            // tried.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150153, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg))));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (((next = MatchSegmentItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // The state array stores exp, iseg, frame, env and globals in the order in
                    // which call reads them for label 4. call resumes from exp.cdr, so the matched
                    // element is not tried again.
                    return next.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {exp, iseg, frame, env, globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here, so this call yields the empty stream: a scan that finds no matching
            // element fails.
            return MatchSegmentItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries the current element as the item. For each frame that yields, label 3 carries on
        /// with the elements after it and binds them as the remainder. nil has no element to try
        /// and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes exp as both the segment start and the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds m50158 to a SegmentAtom that runs from exp to the nil end, so every element
            // after the matched item is in the remainder. This step never rejects a frame, and
            // when exp is nil the remainder is empty.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50158, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        /// <summary>
        /// A candidate must pass the same m50148 head check. Elements that fail it return the empty
        /// stream, and the scan moves on to the next element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.m50148)))) != null)) {
                return MatchItemFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly six fields. It binds the first to m55632, requires the second to be
        /// equalp to the key already bound to m55482 in cframe, then binds fields three to six to
        /// z155633, m55634, z155635 and m52286. Example: with the key k, (f k a b c v) matches and
        /// binds v to m52286, while (f j a b c v) fails when j is not equalp to k.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool tmpcond1 = !((exp.Length() == 6));
            if ((tmpcond1 == false)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55632, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // tmpcond1 becomes true when the second field differs from the key.
                tmpcond1 = !(cframe.getBinding(SymbolCatalog.m55482).firstValue().equalp(exp.car));
                // The double negation means this branch runs when the fields differ, and it
                // returns the empty stream early.
                if ((!(tmpcond1) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155633, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55634, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155635, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one argument but binds nothing, so Body1 runs with an empty extra frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the empty list Compound.nil whatever the environment holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Accepts exactly one argument and binds it to m55482, which LookupValue0 then uses as the
        /// key.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55482, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return LookupValue0(env, globals);
        }
        /// <summary>
        /// Builds an m50148 value from z155481 and m55482, segment first and key last, and takes
        /// its first solution. It then searches the segment for an item whose second field equals
        /// the key. On success it returns that item's sixth field, and otherwise Keywords.m52098;
        /// unlike BuildValue2 it never throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupValue0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The order here is the reverse of BuildValue2, because MatchLookupFields expects the
            // segment first and the key as the last field.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmpres = env.lookupVariable(SymbolCatalog.m50148).apply(env.lookupVariable(SymbolCatalog.z155481).crossCons(env.lookupVariable(SymbolCatalog.m55482).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable next = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((next = MatchLookupResult(tmpres, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Only the first surviving frame is used. Its m52286 binding comes from the
                // matched item's sixth field.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(next.getHead())));
                return env.lookupVariable(SymbolCatalog.m52286);
            }
            else {
                next = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // Reached when no item carries the key or tmpres lacks the expected shape; the
                // keyword m52098 becomes the value.
                return Keywords.m52098;
            }
        }
        /// <summary>
        /// Applies the same m50148 head check as the other result matchers, then applies the
        /// segment-first field pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.m50148)))) != null)) {
                return MatchLookupFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first field with a segment scan, then checks the remaining fields through
        /// label 2 (MatchLookupTail) for each frame the scan yields. The key check happens only
        /// after an item is chosen, so flatmap filters out items with a different key, and later
        /// items are reached through the scan's promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchLookupSegment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one field after the segment, and that field must be equalp to the
        /// m55482 binding. Here m55482 holds the candidate item's second field, not an argument
        /// value. Example: the fields (seg k) with candidate (x k a b c v) pass; with candidate (x
        /// j a b c v) they fail unless j is equalp to k.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr
                        == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (cframe.getBinding(SymbolCatalog.m55482).firstValue().equalp(exp.car) == true)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// As in MatchSegment, only a SegmentAtom is scanned and any other first field fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return MatchLookupSegmentStart(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ScanLookupSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same prefix-tracking scan as ScanSegment, but it resumes through label 1 and
        /// tries each element with MatchLookupSegmentItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanLookupSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable next = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150153, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg))));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (((next = MatchLookupSegmentItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // The state layout matches what call reads for label 1, and the scan resumes
                    // from exp.cdr with the saved frame.
                    return next.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, iseg, frame, env, globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here, so the scan ends with the empty stream.
            return MatchLookupSegmentItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// For each frame the item match yields, label 0 binds the elements after the item as the
        /// remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchLookupItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindLookupSegmentRest(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLookupSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds m50158 to the elements from exp to the end; this step never rejects a frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50158, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        /// <summary>
        /// Elements that fail the m50148 head check are skipped by the scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.m50148)))) != null)) {
                return MatchLookupItemFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly six fields. It skips the first, binds the second to m55482 for the
        /// later tail check, skips fields three to five, and binds the sixth to m52286. No key
        /// comparison happens here; MatchLookupTail makes it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupItemFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 6)) {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55482, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                exp = exp.cdr;
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Resumes deferred work created by GenericPromise and GenericInternalFunction, and each
        /// label casts the state array in the order its creation site built it. Labels 4 and 1
        /// restart a scan one element past the saved position, using the saved frame. Labels 3 and
        /// 0 receive a candidate frame as arg and bind the remainder. Label 2 receives a frame and
        /// checks the tail. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            switch (label) {
                case 4 :
                    tmp = ScanSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 3 :
                    tmp = MatchSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2 :
                    tmp = MatchLookupTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1 :
                    tmp = ScanLookupSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 0 :
                    tmp = MatchLookupSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return tmp;
        }
        /// <summary>
        /// Selects which MatchArguments and Body pair apply runs; the cases handled are 0 to 3.
        /// getcopy carries the value over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores cid in closureid and hands env to the ClosureAtom base, which is where apply
        /// reads env from.
        /// </summary>
        public SegmentMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Matches args against the selected closure's parameter pattern and, on success, runs its
        /// body in the captured environment extended by the parameter frame. exp is consulted only
        /// when the match fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable next = null;
            switch (this.closureid) {
                case 3 :
                    next = MatchArguments3(args, env, globals);
                    if ((next != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // adjoin builds a new environment with the parameter frame in front, so
                        // the body's lookups see the arguments before the captured bindings.
                        tmp = Body3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(next.getHead()))), globals);
                    }
                    break;
                case 2 :
                    next = MatchArguments2(args, env, globals);
                    if ((next != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        tmp = Body2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(next.getHead()))), globals);
                    }
                    break;
                case 1 :
                    next = MatchArguments1(args, env, globals);
                    if ((next != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        tmp = Body1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(next.getHead()))), globals);
                    }
                    break;
                case 0 :
                    next = MatchArguments0(args, env, globals);
                    if ((next != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        tmp = Body0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(next.getHead()))), globals);
                    }
                    break;
            }
            // The parameter match failed, and the value of exp decides the outcome.
            if ((next == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // This is a reference comparison with SymbolCatalog.EndMarker; only that exact
                // object turns the failure into the empty stream.
                if (((object)(exp) == (object)(SymbolCatalog.EndMarker))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        // A symbol passed as exp is returned as the result in place of a body
                        // value.
                        return exp;
                    }
                    else {
                        // Any other exp value leads to OutOfTheLanguageException carrying that
                        // value.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return tmp;
        }
        /// <summary>
        /// Builds a new closure with the same closureid over the given environment. It passes null
        /// for globals, which the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SegmentMatchClosure(this.closureid, env, null);
        }
    }
}

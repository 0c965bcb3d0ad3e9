/*
 * Runs four pattern rules from one closure class, and closureid chooses which rule apply executes.
 * Three of the rules match the argument list against a pattern. They sweep segment variables over
 * sublists and collect bindings in PairFrame frames; a matched frame is adjoined to the closure's
 * env, and the rule body then calls functions looked up there by keyword. Further matches are
 * produced lazily: a search returns its first result interleaved with a GenericPromise, or
 * flatmapped through a GenericInternalFunction, and both kinds of continuation come back through
 * call under an integer label. The fourth rule takes no arguments and only builds a nested call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
	using System;

    /// <summary>
    /// Each instance runs one rule. closureid, fixed by the constructor, selects the branch in
    /// apply, and getcopy keeps that id when the closure is rebound to another environment. The
    /// inherited env is what matched frames are adjoined to, both directly in apply and in the
    /// label 17 and 13 continuations inside call. A copy made by getcopy therefore evaluates its
    /// bodies against the new environment.
    /// </summary>
    [Serializable]
    public class PatternRuleClosure :
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Body of rule 3, reached from apply only when the argument list is nil. The result is
        /// built from the inside out. The value from MUtils.the_sexecuting is applied to a
        /// one-element list holding ParameterProgId. That result and ParameterVariableName go to
        /// the z1149041 function. Its result is wrapped by a call to the m148024 function. The
        /// wrapped value, placed after the result of calling m148024 with no arguments, forms the
        /// two arguments to the m149040 function. The final call passes that creation and two
        /// m149044 results to m148024.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildParameterCreation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // m148024 is looked up three times in this method; outerFunction and wrapper keep the
            // function itself and are applied later.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                outerFunction = env.lookupVariable(Keywords.m148024);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                creator = env.lookupVariable(Keywords.m149040);
            // Unlike outerFunction and wrapper, this lookup of m148024 is called at once with
            // Compound.nil, so emptyResult holds a call result rather than a function.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                emptyResult = env.lookupVariable(Keywords.m148024).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                wrapper = env.lookupVariable(Keywords.m148024);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                nameBuilder = env.lookupVariable(Keywords.z1149041);
            // ParameterVariableName becomes the first of the two arguments to nameBuilder, ahead
            // of the executor result.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom
                parameterName = CachedAtoms.ParameterVariableName;
            // the_sexecuting receives the m148474 keyword and the value bound to z1148475;
            // whatever it returns is applied to progIdArgs below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                executor = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m148474, env.lookupVariable(Keywords.z1148475));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                progIdArgs;
            // The one-element list (ParameterProgId) is built on first use and stored in the
            // static CachedAtoms.CachedCompound15. After that, every call passes the same Compound
            // instance instead of building a new one. A null field is the only sign that the list
            // still has to be built.
            if ((object)CachedAtoms.CachedCompound15 != null)
            {
                progIdArgs = CachedAtoms.CachedCompound15;
            }
            else
            {
                // Consing ParameterProgId onto Compound.nil gives a list of exactly one element,
                // so the executor receives a single argument.
                progIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.ParameterProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedAtoms.CachedCompound15 = progIdArgs;
            }
            // The apply calls run innermost first: executor on progIdArgs, then nameBuilder on
            // (ParameterVariableName, that result), then wrapper on the one-element list of that,
            // and last creator on (emptyResult, wrapped value). Each crossCons onto Compound.nil
            // closes an argument list, so each function receives exactly the arguments listed.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                creation = creator.apply(emptyResult.crossCons(wrapper.apply(nameBuilder.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)parameterName).crossCons(executor.apply(progIdArgs, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                firstCounter = env.lookupVariable(Keywords.m149044);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                firstOneArgs;
            // The same lazy fill-in as above, for the one-element list (OneValue) kept in the
            // static CachedAtoms.CachedCompound14. That list is the argument to both m149044
            // calls.
            if ((object)CachedAtoms.CachedCompound14 != null)
            {
                firstOneArgs = CachedAtoms.CachedCompound14;
            }
            else
            {
                firstOneArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.OneValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedAtoms.CachedCompound14 = firstOneArgs;
            }
            // firstCount is computed before the second m149044 lookup and call, so the two results
            // are produced in that order from the same cached argument list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                firstCount = firstCounter.apply(firstOneArgs, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                secondCounter = env.lookupVariable(Keywords.m149044);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                secondOneArgs;
            // The cache is checked again before the second call. Unless the first m149044 call
            // cleared the field, the block above has already set it, and the existing list is
            // reused.
            if ((object)CachedAtoms.CachedCompound14 != null)
            {
                secondOneArgs = CachedAtoms.CachedCompound14;
            }
            else
            {
                secondOneArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.OneValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedAtoms.CachedCompound14 = secondOneArgs;
            }
            // Result of rule 3: m148024 applied to three arguments, in order the creation value,
            // firstCount and a second m149044 result on (OneValue).
            return
                outerFunction.apply(creation.crossCons(firstCount.crossCons(secondCounter.apply(secondOneArgs, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Pattern for rule 2. All but the last argument go into the segment variable z1148043, and
        /// the last argument goes into m149004. It starts from an empty PairFrame and passes exp
        /// twice, because MatchPairsPrefix needs the list head both as the fixed start of the
        /// segment and as the current position. For args (a b c), the single frame binds z1148043
        /// to a segment over (a b) and m149004 to c. For one argument the segment is empty, and for
        /// nil no frame is produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyAndPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
                newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return
                MatchPairsPrefix(exp, exp, newFrame, env, globals);
        }
        /// <summary>
        /// Sweeps the segment variable z1148043 forward from iseg. The segment always runs from
        /// iseg up to, but not including, exp, and at each position MatchKeyElement tries to match
        /// the remainder. frame keeps cframe as passed in, before the segment binding, so a resumed
        /// search can add its own fresh binding. MatchKeyElement only succeeds on a one-element
        /// remainder, so at most one position matches: for (a b c), the attempts at (a b c) and (b
        /// c) fail, and the attempt at (c) succeeds with the segment covering (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairsPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
                frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                solution = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
                segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            // The SegmentAtom is bound now, while it is still empty. setEnd then lengthens it in
            // place, so the frame handed to MatchKeyElement always sees the current prefix.
            cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.z1148043, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment)));

            while (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // On the first success the frame is returned at once, interleaved with a
                // GenericPromise labelled 16. call resumes that search at exp.cdr with the saved
                // iseg and the frame from before the binding. A new SegmentAtom is made there, so
                // the one inside the returned frame is not stretched any further.
                if (!(((object)(solution = MatchKeyElement(exp, cframe, env, globals)) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    return
                        solution.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)16, new object[] { exp, iseg, frame, env, globals })));
                }

                // No match at this position: step one element on and move the bound segment's end
                // there, so it covers one more element of the original list.
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;

                segment.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
            }

            // After the loop exp is nil, and MatchKeyElement rejects nil, so this returns
            // KStream.theEmptyStream. It also covers a nil argument list, where the loop never
            // runs.
            return
                MatchKeyElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only on a list of exactly one element. It binds m149004 to that element and
        /// returns the extended frame, which itself serves as the Flowable solution. A nil list, or
        /// one with two or more elements, yields KStream.theEmptyStream, which callers compare by
        /// reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                )
            {
                // The frame returned here is a copy of cframe with the binding added; this
                // extended frame is the value handed back as the solution.
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.m149004, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));

                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry to rule 2's body, used both from apply on the first frame and from call label 17
        /// for each frame. env must already hold the z1148043 and m149004 bindings made by
        /// MatchKeyAndPairs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateKeyLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                LookupKeyValue(env, globals);
        }
        /// <summary>
        /// Calls the function bound to m148858 with the m149004 value and the z1148043 segment, and
        /// keeps only the head of its result. That head is matched as described in
        /// MatchLookupResult, and on success the m148894 value found there is returned. Otherwise
        /// CachedAtoms.EmptyString is returned, so a failed lookup still yields a value rather than
        /// an empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupKeyValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
                result = env.lookupVariable(Keywords.m148858).apply(env.lookupVariable(Keywords.m149004).crossCons(env.lookupVariable(Keywords.z1148043).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                newFrame = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
                emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The match starts from a fresh empty PairFrame, and only the head of its stream is
            // adjoined. When several entries in the searched list carry the same key, the earliest
            // one wins.
            if (
                !(((object)(newFrame = MatchLookupResult(result, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                )
            {
                // Adjoining the matched frame makes m148894, bound by MatchPairKeyAndValue,
                // visible to the lookup that follows.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()));
                return
                    env.lookupVariable(Keywords.m148894);
            }
            else
            {
                return
                    CachedAtoms.EmptyString;
            }
        }
        /// <summary>
        /// Accepts the lookup result only when WfeHelper.wfeFunctorCheckExpression returns non-null
        /// for it against the m148858 keyword. The returned value is treated as a Compound and its
        /// cdr goes to MatchLookupResultBody; a null return gives KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m148858)) != (object)(null))
                )
            {
                return
                    MatchLookupResultBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a list of exactly two elements. The first element, whatever it is, is bound to
        /// m149008, and the second must be the last element and goes on to MatchPairListSegment.
        /// m149008 has to be bound first, because MatchPairKeyAndValue reads it back from the frame
        /// to compare keys. An empty list, or a list of one, three or more elements, gives
        /// KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupResultBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                )
            {
                // Binding before descending means every frame produced further down already
                // carries m149008.
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.m149008, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The same exactly-one-remaining test as in MatchKeyElement: exp must be non-nil and
            // its cdr must be nil.
            if (
                !(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                )
            {
                return
                    MatchPairListSegment(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the element to be a SegmentAtom, and its segmentValue list is what gets
        /// searched. Any other Sexp, including a plain Compound, yields KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
                )
            {
                return
                    MatchPairList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the search with the list head as both segment start and current position, so the
        /// z1148209 prefix is empty at the first attempt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                MatchPairListPrefix(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches the list positions for an element that MatchPairAtHead accepts, with z1148209
        /// bound to a SegmentAtom over the elements skipped so far. It has the same structure as
        /// MatchPairsPrefix, but any position may match, so several solutions can come out. The
        /// first is returned immediately, and the GenericPromise labelled 15 lets call continue
        /// from the next position. For (e1 e2 e3), if the attempt at e1 comes back as
        /// KStream.theEmptyStream and e2 is accepted, the prefix grows to (e1), and the solution at
        /// e2 carries z1148209 over (e1).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairListPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
                frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                solution = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
                segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            // Bound while the prefix is still empty; the setEnd calls below widen this same
            // object.
            cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.z1148209, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment)));

            while (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                if (!(((object)(solution = MatchPairAtHead(exp, cframe, env, globals)) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    // frame, not cframe, goes into the promise, so the resumed call starts without
                    // this search's segment binding and builds a new SegmentAtom.
                    return
                        solution.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)15, new object[] { exp, iseg, frame, env, globals })));
                }

                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;

                segment.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
            }

            // Reached only with exp nil, for which MatchPairAtHead returns KStream.theEmptyStream,
            // so an empty list gives no frames.
            return
                MatchPairAtHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries the element at the current position with MatchPairFunctor. For each frame that
        /// yields, GenericInternalFunction label 14 (BindPairListRest) binds the rest of the list
        /// after that element. exp.cdr is packed into the state array because that function
        /// receives only the frame as its argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairAtHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                )
            {
                return
                    MatchPairFunctor(exp.car, cframe, env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)14, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes exp as both start and position, so the segment bound below starts exactly at exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                BindPairListRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds z1148199 to a SegmentAtom running from exp to the end of the list, which is
        /// everything after the matched element. For (e1 e2 e3) matched at e2 that is (e3), and a
        /// match at the last element gives an empty segment. This step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairListRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.z1148199, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Accepts an element only when WfeHelper.wfeFunctorCheckExpression returns non-null for it
        /// against z1148197. The cdr of the returned Compound is then matched as key, value and
        /// rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z1148197)) != (object)(null))
                )
            {
                return
                    MatchPairKeyAndValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches (key value rest...). key must be equalp to the value already bound to m149008 in
        /// cframe, value is bound to m148894, and the remainder goes to BindPairRest. With m149008
        /// bound to k, the list (k v x y) binds m148894 to v and z1148239 to a segment over (x y).
        /// (j v), where j is not equalp to k, as well as (k) and nil, all give
        /// KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairKeyAndValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getBinding(m149008) is read from cframe, so this test relies on
            // MatchLookupResultBody having added that binding earlier in the same frame chain. The
            // comparison uses equalp, not reference identity.
            if (
                !(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)cframe.getBinding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.m149008).firstValue()).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car))
                )
            {
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (
                !((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                )
            {
                // A key with no value after it was rejected above, so reaching here means exp has
                // at least the value element.
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.m148894, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return
                BindPairRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds z1148239 to a SegmentAtom from exp to the end of the list, which may be empty. The
        /// frame with this binding is the solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.z1148239, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Pattern for rule 1: a list of exactly three elements, bound in order to z1148043,
        /// z1148847 and m148848 in a new frame, so (a b c) gives z1148043=a, z1148847=b and
        /// m148848=c. Any other length, including nil, returns KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
                newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Length is converted to Decimal before the comparison with 3.
            if (((System.Decimal)exp.Length()) == 3)
            {
                newFrame = newFrame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.z1148043, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                newFrame = newFrame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.z1148847, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                newFrame = newFrame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.m148848, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return
                    newFrame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 1. It runs five steps in a fixed order and calls forceAllSolutions on each
        /// step's result before the next. First it defines m148974 and z1148975 as results of
        /// calling m148024 with no arguments. Then SplitInitialBinding splits the z1148043 value.
        /// Last it defines z1148983 from BuildFirstDefinition and m148992 from
        /// BuildSecondDefinition. The order matters: SplitInitialBinding assigns the two variables
        /// just defined with setVariable, and the two Build methods read m148974 and z1148975.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Keywords.m148974, env.lookupVariable(Keywords.m148024).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Keywords.z1148975, env.lookupVariable(Keywords.m148024).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // Either both defaults are replaced, or only m148974 is, with the z1148043 value; in
            // that case z1148975 keeps the value from its define above.
            SplitInitialBinding(env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Keywords.z1148983, BuildFirstDefinition(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Keywords.m148992, BuildSecondDefinition(env, globals))).forceAllSolutions();
            // The result is m148024 applied to the z1148983 value crossAppended with the m148992
            // value, so the argument list is built from the contents of both.
            return
                env.lookupVariable(Keywords.m148024).apply((env.lookupVariable(Keywords.z1148983)).crossAppend((env.lookupVariable(Keywords.m148992)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same steps as BuildFirstDefinition, but with z1148975 in place of m148974 and a
        /// different fourth argument. On a match it returns FinishSecondDefinition's z1148589
        /// value; otherwise it returns the result of calling m148024 with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The argument list to m148846 has four elements: Compound.nil, the z1148975 value,
            // the z1148683 function applied to the z1148847 value, and the m148096 function
            // applied to the result of z1148141 on (FieldPrefix, z1148143 value). The result of
            // m148846 is crossAppended onto nil to become the argument list of m148986. That
            // single result is passed to m148094, and only the head of its result is kept.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
                definition = env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.m148986).apply(env.lookupVariable(Keywords.m148846).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(Keywords.z1148975).crossCons(env.lookupVariable(Keywords.z1148683).apply(env.lookupVariable(Keywords.z1148847).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Keywords.m148096).apply(env.lookupVariable(Keywords.z1148141).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.FieldPrefix).crossCons(env.lookupVariable(Keywords.z1148143).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                newFrame = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
                emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The head is matched against a fresh empty frame, and only the first frame of a match
            // is adjoined.
            if (
                !(((object)(newFrame = MatchSecondDefinition(definition, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                )
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()));
                return
                    FinishSecondDefinition(env, globals);
            }
            else
            {
                // On no match the environment is extended with an empty frame, and the fallback
                // result is the m148024 function called with no arguments.
                newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()));
                return
                    env.lookupVariable(Keywords.m148024).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
        }
        /// <summary>
        /// Forces the z1148991 value, found by lookup through env, then returns the z1148589
        /// segment bound by BindSecondDefinitionBody. The force happens on every successful match,
        /// and its result is discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSecondDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Keywords.z1148991).forceAllSolutions();
            return
                env.lookupVariable(Keywords.z1148589);
        }
        /// <summary>
        /// Accepts the definition only when WfeHelper.wfeFunctorCheckExpression returns non-null
        /// for it against m148128. The cdr of the returned Compound is then bound whole.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m148128)) != (object)(null))
                )
            {
                return
                    MatchSecondDefinitionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondDefinitionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                BindSecondDefinitionBody(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds z1148589 to a SegmentAtom over the whole cdr, so any number of elements, including
        /// none, matches, and this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondDefinitionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.z1148589, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Builds a value from the m148974 value, matches it, and returns the matched tail or a
        /// default. On a match, env gains a frame binding z1148589, and FinishFirstDefinition
        /// returns that segment. Otherwise the result is the m148024 function called with no
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The four arguments to m148846 are Compound.nil, the m148974 value, the z1148683
            // function applied to the z1148847 value, and the m148096 function applied to the
            // m148848 value. The outer m148986 and m148094 calls and the head taken are as in
            // BuildSecondDefinition.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
                definition = env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.m148986).apply(env.lookupVariable(Keywords.m148846).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(Keywords.m148974).crossCons(env.lookupVariable(Keywords.z1148683).apply(env.lookupVariable(Keywords.z1148847).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Keywords.m148096).apply(env.lookupVariable(Keywords.m148848).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                newFrame = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
                emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (
                !(((object)(newFrame = MatchFirstDefinition(definition, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                )
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()));
                return
                    FinishFirstDefinition(env, globals);
            }
            else
            {
                newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()));
                return
                    env.lookupVariable(Keywords.m148024).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
        }
        /// <summary>
        /// Same steps as FinishSecondDefinition: force the z1148991 value, then return the z1148589
        /// segment bound by BindFirstDefinitionBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFirstDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Keywords.z1148991).forceAllSolutions();
            return
                env.lookupVariable(Keywords.z1148589);
        }
        /// <summary>
        /// Same acceptance test against m148128 as MatchSecondDefinition; a null return from the
        /// check gives KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m148128)) != (object)(null))
                )
            {
                return
                    MatchFirstDefinitionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDefinitionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                BindFirstDefinitionBody(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds z1148589 to everything after the accepted head, possibly empty, so a definition
        /// that passes the functor check always matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstDefinitionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.z1148589, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Calls the z1148853 function on the z1148043 value, the first argument of rule 1, and
        /// uses the head of its result to update m148974 and z1148975. If the head is accepted for
        /// m148858 and its cdr has exactly two elements (p q), m148974 becomes p and z1148975
        /// becomes q. For any other result, m148974 becomes the z1148043 value itself and z1148975
        /// is left as it was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitInitialBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
                split = env.lookupVariable(Keywords.z1148853).apply(env.lookupVariable(Keywords.z1148043).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                newFrame = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
                emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Only the first frame of the match is adjoined, so the two parts read by
            // AssignSplitBinding come from a single match.
            if (
                !(((object)(newFrame = MatchSplitResult(split, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                )
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()));
                return
                    AssignSplitBinding(env, globals);
            }
            else
            {
                // No split: the environment is extended with an empty frame, and only m148974 is
                // assigned, from the z1148043 value.
                newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()));
                return
                    env.setVariable(Keywords.m148974, env.lookupVariable(Keywords.z1148043));
            }
        }
        /// <summary>
        /// Copies the two parts bound by MatchSplitPair into the variables defined by
        /// EvaluateDefinitions. m148974 is assigned and forced first, and the z1148975 assignment
        /// is what gets returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignSplitBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(Keywords.m148974, env.lookupVariable(Keywords.m148978)).forceAllSolutions();
            return
                env.setVariable(Keywords.z1148975, env.lookupVariable(Keywords.z1148979));
        }
        /// <summary>
        /// Same acceptance test against m148858 as MatchLookupResult, but the cdr must then have
        /// exactly two elements instead of the pair-list shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplitResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m148858)) != (object)(null))
                )
            {
                return
                    MatchSplitPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two elements, with Length converted to Decimal for the comparison. It
        /// binds m148978 to the first and z1148979 to the second. A list of one or three elements,
        /// or nil, gives KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplitPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((System.Decimal)exp.Length()) == 2)
            {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.m148978, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;

                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.z1148979, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return
                    cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pattern for rule 0: exactly one argument, which must be a SegmentAtom whose list holds
        /// an element (z1148197 name rest...) whose name is among the known property atoms. A
        /// successful frame binds z1148209 to the elements before that element, z1148199 to those
        /// after it, and m148010 to the rest inside the element after its name. Zero arguments, or
        /// two or more, give KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
                newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (
                !(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                )
            {
                return
                    MatchPropertySegment(exp.car, newFrame, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom argument is searched; any other Sexp yields KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
                )
            {
                return
                    MatchPropertyList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                MatchPropertyListPrefix(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same positional search as MatchPairListPrefix, with GenericPromise label 12 resuming at
        /// the next element from the saved frame taken before the binding. Each accepted element
        /// yields its own frame, and the frame for the earliest accepted element comes first. A
        /// list with two known properties can therefore give two frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyListPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
                frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                solution = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
                segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            // Like z1148209 in the pair search, this segment is widened in place by setEnd as the
            // position moves.
            cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.z1148209, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment)));

            while (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                if (!(((object)(solution = MatchPropertyAtHead(exp, cframe, env, globals))) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    return
                        solution.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)12, new object[] { exp, iseg, frame, env, globals })));
                }

                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;

                segment.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
            }

            return
                MatchPropertyAtHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
        }
        /// <summary>
        /// Same as MatchPairAtHead, but it goes through MatchPropertyFunctor, and label 11
        /// (BindPropertyListRest) binds the tail after the element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyAtHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                )
            {
                return
                    MatchPropertyFunctor(exp.car, cframe, env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)11, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropertyListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                BindPropertyListRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds z1148199 to the elements after the accepted property element, possibly none;
        /// EvaluatePropertyRule later reads it together with z1148209.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropertyListRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.z1148199, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Accepts an element only when WfeHelper.wfeFunctorCheckExpression returns non-null for it
        /// against z1148197, then checks the name and rest in its cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z1148197)) != (object)(null))
                )
            {
                return
                    MatchPropertyNameAndValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires at least one element, the name, which MatchKnownPropertyName checks. For each
        /// frame that yields, label 10 (BindPropertyRest) binds everything after the name. A nil
        /// list gives KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyNameAndValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                )
            {
                return
                    MatchKnownPropertyName(exp.car, cframe, env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)10, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropertyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                BindPropertyRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds m148010 to a SegmentAtom from exp to the end. For the element (z1148197 name x y)
        /// that is (x y), and for (z1148197 name) it is an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropertyRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Keywords.m148010, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Tries eleven fixed names in turn. MatchActiveConnection runs here, and then the promise
        /// chain in call runs labels 9 down to 0: CommandDispId, RecordsetDispId, NumFields,
        /// NumGroups, ParamCount, RelationCount, AggregateCount, SourceOfData, Expanded and
        /// DbObjectType. Each test compares with equalp and returns cframe unchanged on success, so
        /// the solutions add no bindings and only decide whether the element is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKnownPropertyName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
                frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                solution = null;
            solution = MatchActiveConnection(exp, cframe, env, globals);

            // The interleave is applied even when the first test gave KStream.theEmptyStream, so
            // the remaining names are still tried.
            return
                solution.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)9, new object[] { exp, frame, env, globals })));
        }
        /// <summary>
        /// Accepts exp only when it is equalp to CachedAtoms.DbObjectTypeName and returns the frame
        /// unchanged; otherwise it returns KStream.theEmptyStream. This is the last alternative,
        /// reached through call label 0, and the other name tests below follow the same form with
        /// their own CachedAtoms value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDbObjectType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.DbObjectTypeName))
                )
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return
                cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpanded(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.ExpandedName))
                )
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return
                cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSourceOfData(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.SourceOfDataName))
                )
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return
                cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAggregateCount(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.AggregateCountName))
                )
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return
                cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRelationCount(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.RelationCountName))
                )
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return
                cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamCount(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.ParamCountName))
                )
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return
                cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNumGroups(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.NumGroupsName))
                )
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return
                cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNumFields(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.NumFieldsName))
                )
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return
                cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetDispId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.RecordsetDispIdName))
                )
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return
                cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommandDispId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.CommandDispIdName))
                )
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return
                cframe;
        }
        /// <summary>
        /// First alternative tried by MatchKnownPropertyName, called directly rather than through a
        /// promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchActiveConnection(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (
                !(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.ActiveConnectionKey))
                )
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return
                cframe;
        }
        /// <summary>
        /// Body of rule 0. The z1148853 function is applied to one argument: the result of calling
        /// m148024 on the z1148209 elements followed by the z1148199 elements. These are the
        /// elements before and after the matched property, so the matched element itself is left
        /// out. For a segment over (e1 e2 e3) matched at e2, m148024 is called with e1 and e3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePropertyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
                (env.lookupVariable(Keywords.z1148853)).apply((env.lookupVariable(Keywords.m148024)).apply((env.lookupVariable(Keywords.z1148209)).crossAppend((env.lookupVariable(Keywords.z1148199)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Single entry point for every continuation this class creates, selected by label.
        /// GenericPromise labels (16, 15, 12, and 9 down to 0) carry everything in state and do not
        /// use arg. GenericInternalFunction labels (17, 14, 13, 11, 10) receive in arg the frame
        /// produced by a flatmap. Each case casts state entries in the order the creating site
        /// packed them, so the two must be changed together.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                solution = null;
            switch (label)
            {
                // Label 17 comes from rule 2 in apply. Each frame is adjoined to the closure's own
                // env and stored in the static InternalFunction.addjoinresult, which every such
                // step overwrites. That value is then read back to run EvaluateKeyLookup, and
                // state[0] holds globals.
                case 17:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    solution = EvaluateKeyLookup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Resumes MatchPairsPrefix one element past where the last solution was found.
                // state holds exp, iseg, the frame from before the binding, env and globals, in
                // that order. Labels 15 and 12 below do the same for MatchPairListPrefix and
                // MatchPropertyListPrefix.
                case 16:
                    solution = MatchPairsPrefix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 15:
                    solution = MatchPairListPrefix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Binds the tail after a matched pair element. state[0] is the tail captured in
                // MatchPairAtHead, and arg is the frame from MatchPairFunctor. Labels 11 and 10 do
                // the same for property lists and for the tail after a property name.
                case 14:
                    solution = BindPairListRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 13:
                    // Label 13 mirrors label 17 for rule 0: the frame is adjoined to the closure's
                    // env through the same static field, and EvaluatePropertyRule runs on it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    solution = EvaluatePropertyRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 12:
                    solution = MatchPropertyListPrefix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 11:
                    solution = BindPropertyListRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 10:
                    solution = BindPropertyRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Labels 9 to 1 each test one property name and interleave the result with a
                // promise for the next lower label. Each passes the same exp, frame, env and
                // globals along, so together with MatchActiveConnection the eleven tests form a
                // chain that ends at label 0.
                case 9:
                    solution = MatchCommandDispId((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)8, new object[] { state[0], state[1], state[2], state[3] })));
                    break;
                case 8:
                    solution = MatchRecordsetDispId((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)7, new object[] { state[0], state[1], state[2], state[3] })));
                    break;
                case 7:
                    solution = MatchNumFields((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)6, new object[] { state[0], state[1], state[2], state[3] })));
                    break;
                case 6:
                    solution = MatchNumGroups((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)5, new object[] { state[0], state[1], state[2], state[3] })));
                    break;
                case 5:
                    solution = MatchParamCount((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)4, new object[] { state[0], state[1], state[2], state[3] })));
                    break;
                case 4:
                    solution = MatchRelationCount((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)3, new object[] { state[0], state[1], state[2], state[3] })));
                    break;
                case 3:
                    solution = MatchAggregateCount((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)2, new object[] { state[0], state[1], state[2], state[3] })));
                    break;
                case 2:
                    solution = MatchSourceOfData((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)1, new object[] { state[0], state[1], state[2], state[3] })));
                    break;
                case 1:
                    solution = MatchExpanded((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)0, new object[] { state[0], state[1], state[2], state[3] })));
                    break;
                // Last alternative; no promise follows, which ends the chain.
                case 0:
                    solution = MatchDbObjectType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }

            return solution;
        }
        /// <summary>
        /// Rule selector read by apply: 3 for BuildParameterCreation, 2 for MatchKeyAndPairs with
        /// EvaluateKeyLookup, 1 for MatchThreeArguments with EvaluateDefinitions, and 0 for
        /// MatchPropertyArguments with EvaluatePropertyRule. It is public and writable, so
        /// assigning it after construction changes which rule a later apply runs.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored, because apply receives globals on every call; this is why getcopy
        /// can pass null.
        /// </summary>
        public PatternRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args with the pattern of the rule chosen by closureid, then evaluates the body
        /// against env with the matched frame adjoined. For rules 2 and 0, exp picks the mode: when
        /// it is the z1148023 keyword, every frame goes through flatmap; otherwise only the first
        /// frame is used, as rules 1 and 3 always do. On a failed match, a z1148023 exp gives
        /// KStream.theEmptyStream, a SymbolAtom exp is returned as it is, and any other exp throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                solution = null, frame = null;
            switch (closureid)
            {
                // Rule 3 takes no arguments: only a nil args list matches, and the body runs
                // against env extended with an empty frame. Any argument makes frame the empty
                // stream, so the failure handling below applies.
                case 3:
                    if (
                        ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        )
                    {
                        frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        solution = BuildParameterCreation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // MatchKeyAndPairs yields at most one frame, so both branches evaluate the same
                // match. They differ only in the form of the result: a direct EvaluateKeyLookup
                // value, or a flatmap stream through label 17.
                case 2:
                    frame = MatchKeyAndPairs(args, env, globals);
                    if (
                        !((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        )
                    {
                        if (
                            !((object)exp == (object)Keywords.z1148023)
                            )
                        {
                            solution = EvaluateKeyLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                        }
                        else
                        {
                            solution = frame.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)17, new object[] { globals })));
                        }
                    }
                    break;
                // Rule 1 ignores the z1148023 mode: a three-argument match is evaluated once, with
                // EvaluateDefinitions run against its first frame.
                case 1:
                    frame = MatchThreeArguments(args, env, globals);
                    if (
                        !((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        )
                    {
                        solution = EvaluateDefinitions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                    }
                    break;
                // Rule 0 can produce several frames, one per accepted property element. Without
                // z1148023 only the first frame is evaluated; with it, each frame goes through
                // label 13 to EvaluatePropertyRule.
                case 0:
                    frame = MatchPropertyArguments(args, env, globals);
                    if (
                        !((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        )
                    {
                        if (
                            !((object)exp == (object)Keywords.z1148023)
                            )
                        {
                            solution = EvaluatePropertyRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                        }
                        else
                        {
                            solution = frame.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)13, new object[] { globals })));
                        }
                    }
                    break;
            }

            // Shared failure handling for all four rules. It runs only when frame is the
            // empty-stream object itself, so a successful match never reaches it.
            if (
                ((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                )
            {
                if (
                    ((object)exp == (object)Keywords.z1148023)
                    )
                {
                    solution = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                        if (
                            exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom
                            )
                        {
                            // A symbol that fits none of the patterns is returned unchanged as the
                            // result.
                            solution = exp;
                        }
                        else
                        {
                            // Any other unmatched exp, for example a Compound, is reported by
                            // throwing OutOfTheLanguageException with that exp.
                            throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
                        }
            }
            return
                solution;
        }

        /// <summary>
        /// Returns a new closure for the same rule over another environment. globals is null
        /// because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PatternRuleClosure(closureid, env, null);
        }

    }

}

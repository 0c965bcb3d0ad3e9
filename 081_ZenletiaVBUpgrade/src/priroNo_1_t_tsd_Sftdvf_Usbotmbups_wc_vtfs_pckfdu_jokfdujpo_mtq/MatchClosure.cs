/*
 * Matches an s-expression list against a fixed pattern using a chain of methods, each consuming
 * part of the list and passing the remaining tail, a frame of bindings, the environment and
 * globals to the next. Results are streams of frames: the empty stream means no match, a singleton
 * stream is followed inline, and a stream of several frames is resumed per frame through flatmap
 * callbacks built on this closure with a numeric index and captured arguments. Segment variables
 * are bound to a SegmentAtom whose end is moved forward with setEnd after the binding is made, so
 * the bound value covers whatever has been consumed so far. Two segment styles appear: greedy
 * loops that take elements until one fails and then commit, and lazy loops that try the shortest
 * segment first and interleave a promise for longer ones. MatchBoundValue and MatchSegmentValues
 * compare a list with a segment bound earlier, and FilterByCondition keeps a frame only if a
 * condition evaluated with that frame's bindings is not false.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq
{
    
    
    [System.Serializable()]
    public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry point. It starts from a frame with no bindings and passes the whole of exp both as
        /// the scan position and as the start of the first segment. The result is the stream of
        /// frames produced by the whole chain, or the empty stream if no path matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
            // PairFrame.nil is the starting frame; addBinding returns a frame, and each use in
            // this class assigns that result back.
            frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.MatchRenamesSegment(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Greedy segment for SymbolRenamesP. It takes elements while MatchRenamesElement accepts
        /// them, then hands the untaken tail to MatchNameElement. Once an element fails there is no
        /// retry with a shorter prefix; alternatives arise only when an element yields several
        /// frames, and each of those frames resumes the scan through the callback. iseg is the list
        /// cell where the segment starts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRenamesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame envframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
            matched = null;
            // envframe is the frame that element matches run against and that advances with each
            // accepted element; cframe receives the segment binding and is what the next pattern
            // step gets.
            envframe = cframe;
            // With exp equal to iseg on the first call, the segment starts out empty; its end is
            // moved forward as elements are accepted.
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds this segment object, so the later setEnd calls change what
            // SymbolRenamesP denotes in cframe without rebinding it.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolRenamesP, segment));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Each element is matched against envframe, which carries the bindings from
                // earlier elements of this segment; failure is detected by reference comparison
                // with KStream.theEmptyStream.
                if ((matched = this.MatchRenamesElement(exp.car, envframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The first failing element ends the segment. Example: for (a b c), where a
                    // and b match and c does not, SymbolRenamesP covers a b and MatchNameElement
                    // starts at (c).
                    return this.MatchNameElement(exp, cframe, env, globals);
                }
                else
                {
                    // Advancing before the branch makes both the inline path and the callback
                    // start after the accepted element.
                    exp = exp.cdr;
                    if (matched.isSingletonStream())
                    {
                        // With exactly one result frame, the loop continues against that frame
                        // without building a callback.
                        envframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) matched.getHead();
                    }
                    else
                    {
                        // Several frames: flatmap applies the callback to each frame, capturing
                        // the already advanced exp and the original iseg, so each frame resumes
                        // the segment scan on its own.
                        return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                }
                // Moves the segment end to the new tail. After a is accepted from (a b c), the end
                // becomes (b c) and the segment covers just a.
                segment.setEnd(exp);
            }
            // Reached only once exp is nil. MatchNameElement then returns the empty stream, so a
            // match needs at least one element left after this segment.
            return this.MatchNameElement(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRenamesElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Renames elements are judged by MatchVariableTerm; its result stream decides whether
            // the segment keeps growing.
            return this.MatchVariableTerm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SymbolName to exactly one element and passes the remaining elements on to the S1
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                // No element is left for SymbolName, so this path fails.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The tail is both the scan position and the start of the S1 segment, so S1 can be
            // empty.
            return this.MatchS1Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Lazy segment for SymbolS1, trying the shortest segment first. At each position,
        /// MatchClassElement is tried on the rest of the list. On the first success, those frames
        /// are returned interleaved with a promise that continues the search with longer segments,
        /// so later alternatives are produced only when the stream is read that far.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame envframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
            // envframe keeps the frame without the S1 binding; it is captured in the promise so
            // that the continuation starts from the same bindings.
            envframe = cframe;
            matched = null;
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Binding before the loop lets MatchClassElement see SymbolS1 bound to the segment as
            // it stands at each position tried.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolS1, segment));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Unlike the greedy loops, the whole rest of the list is matched here, and the
                // first success ends the loop.
                if ((matched = this.MatchClassElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Example: for (p q r), where a SymbolClass form first matches at (q r), S1 is
                    // bound to p, and the promise captures exp (q r) and iseg (p q r) for later
                    // alternatives.
                    return matched.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 42, new object[] {
                                exp,
                                iseg,
                                envframe,
                                env,
                                globals}));
                }
                // On failure the segment grows by one element and the next position is tried.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only with exp nil, where MatchClassElement returns the empty stream.
            return this.MatchClassElement(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the first element as a SymbolClass form, then continues on the rest of the list
        /// for each resulting frame via the flatmap callback. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchClassFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds SymbolS2 to everything that is left; no branch here fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS2Values(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindS2Segment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
            frame = cframe;
            // SegmentAtom(exp, nil) runs from exp to the end of the list: for (x y), S2 covers x
            // y, and for nil it is empty.
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolS2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            // The frame itself is the result; the cast requires it to be a Flowable at run time,
            // and it stands for a one-frame result.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The checker receives the element and SymbolClass. A null result is treated as no
            // match; otherwise the result is used as a Compound whose cdr holds the arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolClass)) != null)
            {
                return this.MatchClassArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The argument list is both the scan start and the start of the SymbolGlobalP segment.
            return this.MatchGlobalSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy segment for SymbolGlobalP, with the same shape as MatchRenamesSegment: leading
        /// arguments accepted by MatchGlobalElement form the segment, the rest goes to
        /// MatchBoundElement, and an element yielding several frames resumes per frame via its
        /// callback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGlobalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tpvf;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame envframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
            tpvf = null;
            envframe = cframe;
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolGlobalP, segment));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Example: for arguments (g1 g2 x), where only g1 and g2 pass, SymbolGlobalP
                // covers g1 g2 and MatchBoundElement starts at (x).
                if ((tpvf = this.MatchGlobalElement(exp.car, envframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return this.MatchBoundElement(exp, cframe, env, globals);
                }
                else
                {
                    // Advancing before the branch makes both the inline path and the callback
                    // start after the accepted argument.
                    exp = exp.cdr;
                    if (tpvf.isSingletonStream())
                    {
                        // One result frame continues the loop inline.
                        envframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) tpvf.getHead();
                    }
                    else
                    {
                        // Several frames each resume the scan from the advanced exp, with iseg
                        // keeping the segment start.
                        return tpvf.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 40, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                }
                // The end moves past the accepted argument, so the bound segment grows with it.
                segment.setEnd(exp);
            }
            // With exp nil, MatchBoundElement returns the empty stream, so at least one argument
            // must follow the global segment.
            return this.MatchBoundElement(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGlobalElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each global-segment element is judged by MatchEndMarkerTerm.
            return this.MatchEndMarkerTerm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the first remaining argument through BindSingleton, passes that result through
        /// ExtendMatchResult, and continues on the rest for each resulting frame. An empty list
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.ExtendMatchResult(this.BindSingleton(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as MatchClassElement, but the first element is matched with MatchFunctorTerm
        /// and its frames continue through a different callback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchFunctorTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Compares the start of exp with the elements that SymbolRenamesP is bound to in cframe.
        /// Each result of that comparison goes to the callback along with cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRenamesRepeat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable seg;
            // cframe must already bind SymbolRenamesP, as MatchRenamesSegment does. The value
            // there is a SegmentAtom, but MatchBoundValue also accepts a plain Compound.
            seg = this.MatchBoundValue(cframe.getValue(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolRenamesP), exp, cframe, env, globals);
            return seg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 37, new object[] {
                            cframe,
                            env,
                            globals}));
        }
        /// <summary>
        /// Walks the segment from ini up to fin alongside exp. It returns the rest of exp once ini
        /// reaches fin, and returns KABLOK_SYSTEM_INDICATOR, not the empty stream, when exp runs
        /// out first or an element differs. Each equal element is also matched with
        /// MatchSegmentElement, and the walk continues per frame with ini.cdr and exp.cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ini, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fin, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame frame, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tvf;
            // For the segments built in this class, fin is reached from ini by cdr steps. Example:
            // with ini (a b c), fin (c) and exp (a b d), a and b compare equal, ini becomes (c),
            // which is fin, and (d) is returned.
            if ((ini == fin))
            {
                return exp;
            }
            // exp is shorter than the segment, so the walk fails.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR;
            }
            // Elements are compared by value with equal, unlike the == test between ini and fin.
            if (exp.car.equal(ini.car))
            {
                // An equal element must also pass MatchSegmentElement against frame, and the
                // resulting frames drive the continuation.
                tvf = this.MatchSegmentElement(exp.car, frame, env, globals);
                return tvf.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 36, new object[] {
                                ini.cdr,
                                fin,
                                exp.cdr,
                                frame,
                                env,
                                globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR;
            }
        }
        /// <summary>
        /// Turns a bound value into a start and end for MatchSegmentValues. A SegmentAtom supplies
        /// its own start and end, a Compound counts as a segment running to the end of its list,
        /// and any other value throws UnknownErrorException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundValue(Zenletia.Kablok.Runtime.evaluator.streams.Flowable bvalue, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame frame, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ini;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fin;
            ini = null;
            fin = null;
            if ((bvalue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                ini = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) bvalue).getStart();
                fin = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) bvalue).getEnd();
            }
            else
            {
                if ((bvalue is Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound))
                {
                    ini = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) bvalue);
                    // With Compound.nil as the end, every element of the list is compared; for a
                    // bound value (a b), exp must start with a b.
                    fin = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid value");
                }
            }
            return this.MatchSegmentValues(ini, fin, exp, frame, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Repeated elements are also checked by MatchPairFunctor.
            return this.MatchPairFunctor(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventInterfaces(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list is both the scan start and the start of the SymbolEventInterfaceP segment.
            return this.MatchEventInterfaceSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy segment for SymbolEventInterfaceP, with the same shape as MatchRenamesSegment:
        /// leading elements accepted by MatchEventInterfaceElement form the segment, the rest goes
        /// to MatchComponentElements, and an element yielding several frames resumes per frame via
        /// its callback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventInterfaceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame envframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
            matched = null;
            envframe = cframe;
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolEventInterfaceP, segment));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((matched = this.MatchEventInterfaceElement(exp.car, envframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The first element MatchCountFunctor rejects starts the component list, and
                    // that element is not part of the segment.
                    return this.MatchComponentElements(exp, cframe, env, globals);
                }
                else
                {
                    // Advancing before the branch makes both the inline path and the callback
                    // start after the accepted element.
                    exp = exp.cdr;
                    if (matched.isSingletonStream())
                    {
                        // One result frame continues the loop inline.
                        envframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) matched.getHead();
                    }
                    else
                    {
                        // Each of several frames resumes the scan from the advanced exp.
                        return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                }
                // The end moves past the accepted element, extending what SymbolEventInterfaceP
                // covers.
                segment.setEnd(exp);
            }
            // With exp nil the component chain finds nothing to match and returns the empty
            // stream, so at least one element must follow.
            return this.MatchComponentElements(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventInterfaceElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Event interface elements are judged by MatchCountFunctor.
            return this.MatchCountFunctor(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The remaining elements are split into a leading segment and one last component.
            return this.MatchFirstComponentSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Lazy segment for SymbolFirstComponentElements, shaped like MatchS1Segment.
        /// MatchLastComponent accepts only a list of exactly one element, so the first success
        /// comes when one element is left and the segment holds all but the last. Example: (x y z)
        /// binds the segment to x y and the last component to z.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstComponentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame envframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
            envframe = cframe;
            matched = null;
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolFirstComponentElements, segment));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Positions with two or more elements left return the empty stream, and the loop
                // moves on.
                if ((matched = this.MatchLastComponent(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The promise captures the current position, the segment start and the frame
                    // without the segment binding, so it can search further positions.
                    return matched.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 34, new object[] {
                                exp,
                                iseg,
                                envframe,
                                env,
                                globals}));
                }
                // The segment grows by one element before the next position is tried.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only with exp nil, which returns the empty stream.
            return this.MatchLastComponent(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastComponent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches only a list of exactly one element; both nil and longer lists fail.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // BindLastComponent returns one frame, which FilterByCondition then keeps or
                // drops.
                return this.FilterByCondition(this.BindLastComponent(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Keeps matchresult only where the condition holds, evaluating it in env adjoined with
        /// matchresult so that it sees the match bindings. An empty condition result or a single
        /// FALSE drops the match; any other single value keeps matchresult unchanged; several
        /// values are each passed to the callback with matchresult captured.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByCondition(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            res = null;
            // The cast needs matchresult to be a single Frame, as BindLastComponent supplies, not
            // a stream of frames.
            res = this.EvaluateCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
            if ((res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                if (res.isSingletonStream())
                {
                    // A single value is compared by reference with Globals.FALSE; any other single
                    // value counts as true.
                    if ((res == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        res = matchresult;
                    }
                }
                else
                {
                    // With several condition values, each one is judged by the callback, which
                    // also receives matchresult.
                    res = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, new object[] {
                                    matchresult}));
                }
            }
            return res;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The truth value is computed by EvaluateTruth in the environment that includes the
            // match bindings.
            return this.EvaluateTruth(env, globals);
        }
        /// <summary>
        /// Binds SymbolLastComponentElement to the last element and returns the frame as a
        /// one-frame result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastComponent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolLastComponentElement, exp));
            return cframe;
        }
    }
}

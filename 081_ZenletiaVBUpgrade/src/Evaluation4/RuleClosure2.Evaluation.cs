/*
 * Matches and runs rule clauses for a logic-style evaluator, working on list expressions and
 * frames of variable bindings. Each matcher takes a list expression and a frame. On success it
 * returns a frame, extended with bindings and usable directly as a stream; on failure it returns
 * KStream.theEmptyStream. Segment matchers walk a list and bind a SegmentAtom span at each split
 * point. Each split's solutions are interleaved with a deferred promise for the later splits, and
 * per-solution continuations go through numbered GenericInternalFunction calls on this object.
 * Rule bodies look their arguments up in an Environment and apply procedures found there. Some
 * bodies force a call for its side effects first, and only then build the stream they return.
 */
namespace Zenletia.VBUpgrade.Evaluation4
{
    using SEXP = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using SXCA = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

    public partial class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches a three-element list whose first element equals BindingAtoms.DataMemberName,
        /// binding Tbl to the second element and Flag to the third in the given frame. Any other
        /// length, or a different head, gives the empty stream. Example: (DataMemberName t f)
        /// yields cframe plus Tbl=t and Flag=f.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                // check is true when the length is not 3; that case skips the whole block and
                // falls through to the empty-stream return at the end.
                bool check = !(exp.Length() == 3);
                if (!check)
                {
                    // The head is compared with equalp against the atom, not by reference.
                    check = exp.car.equalp((SEXP)BindingAtoms.DataMemberName);
                    if (!check)
                        return SXCA.theEmptyStream;
                    else
                    {
                        // Step past the matched head so that car is the second element.
                        exp = exp.cdr;
                        // Each addBinding result is reassigned, because the frame returned is the
                        // one that carries the new binding.
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.TblSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.FlagSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                        exp = exp.cdr;
                        return cframe;
                    }
                }
            }
            // Reached only when the length test fails.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs a two-step rule body. It first applies the procedure bound to IterSegment for its
        /// side effects, then returns the stream from GetDataBindingsInfo1 applied to RestObjects.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryAndCollect(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The argument list is a new RuleClosure2 built over the same env and globals,
            // followed by the current Dbase, Tbl and Fld values. forceAllSolutions drains every
            // solution so all effects happen before the next line reads the environment.
            env.lookupVariable(GeneratorSymbols.IterSegmentSymbol).apply(new RuleClosure2(2, env, globals).crossCons((env.lookupVariable(GeneratorSymbols.DbaseSymbol)).crossCons((env.lookupVariable(GeneratorSymbols.TblSymbol)).crossCons((env.lookupVariable(GeneratorSymbols.FldSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // crossAppend is used here rather than crossCons, so RestObjects is not wrapped as a
            // single argument; the resulting stream is returned as is.
            return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply((env.lookupVariable(GeneratorSymbols.RestObjectsSymbol)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Matches exactly three elements, binding Db, Table and Field to them in order, in a new
        /// frame. Example: (d t f) yields Db=d, Table=t, Field=f; a list of any other length gives
        /// the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTripleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty PairFrame, so no bindings from the caller's frame reach the
            // result.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.DbSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.TableSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.FieldSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies the procedure bound to AddDataBindingsInfo to the five values Type, Name, Db,
        /// Table and Field, looked up in env. These are the same three names BuildTripleFrame
        /// binds. Its stream is returned unchanged.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallRuleWithBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply((env.lookupVariable(GeneratorSymbols.TypeSymbol)).crossCons((env.lookupVariable(GeneratorSymbols.NameSymbol)).crossCons((env.lookupVariable(GeneratorSymbols.DbSymbol)).crossCons((env.lookupVariable(GeneratorSymbols.TableSymbol)).crossCons((env.lookupVariable(GeneratorSymbols.FieldSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Accepts only an expression whose functor is EPair. It then evaluates the arguments after
        /// the functor as a sequence, and gives the empty stream when the functor check returns
        /// null.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBody(SEXP exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SEXP)GeneratorSymbols.EPairSymbol)) != null)
            {
                // The checked expression's car is the functor, so cdr is the argument list passed
                // on.
                return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluates the first element with EvaluateSegmentAtom. Each frame it yields is handed to
        /// the delayed call 30 on this object, together with the rest of the list, env and globals.
        /// An empty list yields the empty stream here rather than a success.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateSegmentAtom(exp.car, cframe, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 30, new object[] {exp.cdr, env, globals}));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a list of exactly one element and binds Dbase to it. Example: (x) gives Dbase=x,
        /// while () or (x y) give the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Both conditions are needed: the list must be non-nil and must have nothing after its
            // first element.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.DbaseSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Only a SegmentAtom is accepted: its list value is unwrapped and matched by
        /// EvaluateSegment. Any other expression gives the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom(SEXP exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return EvaluateSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes the list twice: once as the moving position and once as iseg, the fixed start
            // of the segment.
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries every split of the list in order. S4 is bound to the span from iseg up to the
        /// current position, and the remainder is matched with FlatMapRemainder. At the first split
        /// that gives solutions, those solutions are interleaved with a promise (call 29) that can
        /// supply the later splits on demand. Example: for (a b c), S4 is first the empty span with
        /// remainder (a b c); if that fails, S4 becomes (a) with remainder (b c), and so on.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Saves the frame as it was before S4 is bound, so the deferred promise starts from a
            // frame without this S4 binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame b0_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The span begins empty, since start and end are both the current position.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
            // S4 is bound once. The loop widens the same SegmentAtom in place with setEnd rather
            // than adding a new binding for each split.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S4Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)s));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The empty stream is the failure signal, so it is compared by identity with
                // KStream.theEmptyStream.
                if ((result = FlatMapRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // interleave alternates this split's solutions with those of the deferred
                    // later splits, so a long or endless stream from one split does not starve the
                    // others.
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result).interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 29, new object[] {exp, iseg, b0_cframe, env, globals})));
                }
                exp = exp.cdr;
                // Moving the end past one more element makes the bound span include the element
                // just skipped.
                s.setEnd(exp);
                continue;
            }
            // Here the whole list has been consumed, and FlatMapRemainder on nil gives the empty
            // stream; a match needs at least one remaining element.
            return FlatMapRemainder(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the first remaining element with EvaluateWfeFirst in the frame that holds S4.
        /// Each resulting frame goes on to the delayed call 28 with the rest of the list. nil gives
        /// the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateWfeFirst(exp.car, cframe, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 28, new object[] {exp.cdr, env, globals}));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentsWithFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same entry shape as EvaluateSegment, with the list as both the moving position and
            // the fixed start.
            return InterleaveSecondary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same split search as InterleaveSegments, but it binds S5, matches the remainder with
        /// FlatMapSecondary, and defers later splits through promise 27.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSecondary(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame b0_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
            // As with S4, this binding holds the SegmentAtom that the loop then widens with
            // setEnd.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S5Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)s));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((result = FlatMapSecondary(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result).interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 27, new object[] {exp, iseg, b0_cframe, env, globals})));
                }
                exp = exp.cdr;
                s.setEnd(exp);
                continue;
            }
            // The whole list has been consumed, so this returns the empty stream.
            return FlatMapSecondary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the first remaining element with EvaluateWfeSecond and continues each frame
        /// through the delayed call 26. nil gives the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSecondary(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateWfeSecond(exp.car, cframe, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 26, new object[] {exp.cdr, env, globals}));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Delegates with the list as both position and start.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsPlain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindEmptySegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S6 to a segment running from exp to the end of the list, which here is the whole
        /// list. It always succeeds with a single frame, even for an empty list.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame b0_cframe;
            return b0_cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S6Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Accepts a VbPropList form whose first argument equals DataMemberName.
        /// SkipFirstAndEvaluate then binds Tbl to all the arguments after it.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWfeSecond(SEXP exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SEXP)GeneratorSymbols.VbPropListSymbol)) != null)
            {
                return SkipFirstAndEvaluate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: the arguments (DataMemberName a b) give Tbl bound to the segment (a b). An
        /// empty argument list, or a different first argument, gives the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipFirstAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((SEXP)BindingAtoms.DataMemberName)))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // After the skip, exp is the start of the tail and is passed as both position and
            // start.
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Tbl to a SegmentAtom from exp to the end of the list. Unlike BindQueryTerms, which
        /// binds Tbl to one element, this binds it to a span.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame b0_cframe;
            return b0_cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.TblSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Accepts a VbPropList form whose first argument equals DataFieldName, and binds Fld to
        /// the rest of the arguments.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWfeFirst(SEXP exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (SEXP)GeneratorSymbols.VbPropListSymbol)) != null)
            {
                return SkipFirstAndEvaluateAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: (DataFieldName f g) gives Fld bound to the segment (f g). An empty list or any
        /// other first argument gives the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipFirstAndEvaluateAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((SEXP)BindingAtoms.DataFieldName)))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Fld to a SegmentAtom covering exp through the end of the list; an empty tail gives
        /// an empty span, not a failure.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame b0_cframe;
            return b0_cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.FldSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Matches a non-empty list whose first element passes AMHelper.isType for
        /// RubyObjectSymbol. It binds X to that element and RestObjects to a segment of the
        /// remaining elements, starting from a new empty frame. Example: (o p q) with o of that
        /// type gives X=o and RestObjects=(p q).
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseHeadedForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                // An empty list is rejected before car is read.
                bool check = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!check)
                {
                    // The type test is made against env and globals, so the same element can match
                    // in one environment and not in another.
                    check = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(GeneratorSymbols.RubyObjectSymbol, exp.car, env, globals);
                    if (!check)
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    // Advance past the head so the tail segment starts at the second element.
                    exp = exp.cdr;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindTailSegment2(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds RestObjects to the span from exp to the end of the list. It always succeeds,
        /// including when no elements remain.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame b0_cframe;
            return b0_cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.RestObjectsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }


        /// <summary>
        /// Forces every solution of ApplyLookedUpProcedure for its side effects, then returns what
        /// ResolveFirstMatch produces.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndResolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ApplyLookedUpProcedure(env, globals).forceAllSolutions();
            return ResolveFirstMatch(env, globals);
        }

        /// <summary>
        /// Dispatches on the value of X. Four matchers are tried in a fixed order, each on a new
        /// empty frame. The first one that does not return the empty stream wins: its first frame
        /// is adjoined to env and its paired body is run. If none matches, the body applies
        /// GetDataBindingsInfo1 to RestObjects.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of X's value is matched, so any further values are ignored.
            SEXP Frame = env.lookupVariable(GeneratorSymbols.XSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Earlier matchers take priority. Reordering these branches changes which body runs
            // when more than one pattern fits.
            if ((result = z1114247(Frame, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first frame of the matcher's result is adjoined; other solutions of the
                // match are not used.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return m114248(env, globals);
            }
            else
            if ((result = z1114381(Frame, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return m114382(env, globals);
            }
            else
            if ((result = EvaluateAlternateForm(Frame, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return EvaluateSolveAndCheck(env, globals);
            }
            else
            if ((result = EvaluateBindPairForm(Frame, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return EvaluateNotClause(env, globals);
            }
            else
            {
                // The fallback still adjoins a frame taken from the empty PairFrame, so the
                // lookups below run in an extended environment like the other branches.
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply((env.lookupVariable(GeneratorSymbols.RestObjectsSymbol)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }

        /// <summary>
        /// Calls the Equal procedure on Fld and BindingAtoms.EmptyString, and runs DefineAndRun
        /// only when Equal answers FALSE. Whatever that outcome, it then returns
        /// GetDataBindingsInfo1 applied to RestObjects.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable negated;
                // Trace: Equal returns FALSE, so negated becomes TRUE, and the conditional below
                // takes the DefineAndRun branch. Any other answer makes negated FALSE, and TRUE is
                // forced instead. The conditional operator evaluates only the chosen branch, so
                // DefineAndRun is not called in that case.
                if (env.lookupVariable(GeneratorSymbols.EqualSymbol).apply((env.lookupVariable(GeneratorSymbols.FldSymbol)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)BindingAtoms.EmptyString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    negated = falseValue;
                }
                else negated = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)negated).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : DefineAndRun(env, globals)).forceAllSolutions();
            }
            // Runs after the conditional step has been forced, so any DbName definition it made is
            // already in env.
            return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply((env.lookupVariable(GeneratorSymbols.RestObjectsSymbol)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Defines DbName in env as the result of GetDataEnvironmentName applied to Fld, forcing
        /// that step. It then returns AddDataBindingsInfo applied to Type, Name, DbName and Fld.
        /// The definition must come first, because the lookup of DbName below reads it.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndRun(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((SEXP)env.defineVariable(GeneratorSymbols.DbNameSymbol, env.lookupVariable(GeneratorSymbols.GetDataEnvironmentNameSymbol).apply((env.lookupVariable(GeneratorSymbols.FldSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Compared with CallRuleWithBindings, DbName takes the Db position, and Fld fills both
            // the Table and the Field positions.
            return env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply((env.lookupVariable(GeneratorSymbols.TypeSymbol)).crossCons((env.lookupVariable(GeneratorSymbols.NameSymbol)).crossCons((env.lookupVariable(GeneratorSymbols.DbNameSymbol)).crossCons((env.lookupVariable(GeneratorSymbols.FldSymbol)).crossCons((env.lookupVariable(GeneratorSymbols.FldSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
    }
}

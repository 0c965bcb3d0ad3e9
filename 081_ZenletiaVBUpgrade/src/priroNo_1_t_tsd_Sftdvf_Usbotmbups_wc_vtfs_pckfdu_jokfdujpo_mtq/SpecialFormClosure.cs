/*
 * Implements several interpreter special forms that load and register object injections; closureid
 * chooses which form apply runs. Each form first matches its argument list into a Frame of named
 * bindings, returning theEmptyStream when the shape does not fit. On a match it adjoins that frame
 * to the closure's captured environment and evaluates a body that looks up functions in the
 * environment and applies them. Form 3 loads through SymbolLoadMultilingual and feeds each entry
 * to a fresh form-5 closure through SymbolMapSegment, using form 4 to handle a throw. Deferred
 * work, such as further comma splits and later solutions of a loaded stream, resumes through call,
 * whose labels match the GenericPromise and GenericInternalFunction objects created here.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq
{
    /// <summary>
    /// The only state declared here is closureid; the environment passed to the base ClosureAtom is
    /// what every form adjoins its frame to, so a closure must be built, or copied with getcopy,
    /// for the environment it should act in.
    /// </summary>
    [System.Serializable]
    public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Form 3's matcher accepts exactly one argument and binds it to SymbolFileName. The test
        /// reads as "not (empty or has a second element)", so both a nil list and a list of two or
        /// more yield theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // admissability test A
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // completation of configuration of the current frame
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolFileName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // The frame itself is returned as the match result; apply reads it back with
                // getHead and casts it to a Frame before adjoining it.
                return cframe;
            }
            else // if admissability test A fails
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of form 3, run where SymbolFileName is bound. The order matters:
        /// SymbolVbUserObjectInjections must be defined first (here from SymbolSegment applied to
        /// no arguments), because TryEvaluateBody assigns it with setVariable, and the mapping step
        /// reads the loaded value afterwards.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.SymbolVbUserObjectInjections, env.lookupVariable(SymbolTableAtoms.SymbolSegment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // Forcing every solution drives the load to completion here, including later solutions
            // that InterleaveSolutions guards, so any throw reaches HandleThrow before the mapping
            // starts.
            TryEvaluateBody(env, globals).forceAllSolutions();
            // SymbolMapSegment receives a new form-5 closure built over this same env, followed by
            // the loaded value. Each entry therefore runs through BindFirstOrEmpty and
            // ApplyPairFunction with access to the bindings of this load.
            env.lookupVariable(SymbolTableAtoms.SymbolMapSegment).apply(new SpecialFormClosure(5, env, globals).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolVbUserObjectInjections).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The form always yields nil; its effect lies entirely in the variables and tables
            // updated above.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Form 5's matcher applies the same one-argument test as form 3, then hands the argument
        /// to BindListContent, which requires a list with at least two elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // admissability test A
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return BindListContent(exp.car, cframe, env, globals);
            else // if admissability test A fails
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Any argument that is not a ListAtom fails the match with theEmptyStream rather than
        /// throwing; a list is expanded with getExpandedListContent before its elements are bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListContent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) // admissability test C
                return BindPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)(object)exp).getExpandedListContent(), cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Takes the head as the object name and requires a non-empty remainder. For content (n x
        /// y), SymbolObjectCompleteName becomes n and the rest after n goes to BindRest. Content
        /// (n) fails at test E even though a binding was already added, because the partly built
        /// frame is discarded with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // completation of configuration of the current frame
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolObjectCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // move to the rest after construction
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Every accepted entry therefore carries a name and at least one more element;
            // withEndingAtomToKons converts the remainder before it is bound.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) // admissability test E
                return BindRest(exp.withEndingAtomToKons(), cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// This is the last step of the form-5 match: it binds SymbolObjectInjections to the whole
        /// remainder, has no failure case, and returns the finished frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // completation of configuration of the current frame
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolObjectInjections, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Body of form 5, also reached through call label 3. It applies
        /// SymbolPutVbUserObjectInjections to the two values the matcher bound, name first and
        /// remainder second, and returns that call's stream unforced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairFunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolTableAtoms.SymbolPutVbUserObjectInjections).apply(env.lookupVariable(SymbolTableAtoms.SymbolObjectCompleteName).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolObjectInjections).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Shared catch handler for the load in TryEvaluateBody and for later solutions handled by
        /// call label 2. The exception is rethrown unchanged only when AddTagFrame returns
        /// theEmptyStream. Otherwise a new form-4 closure over env is combined through flatmap with
        /// a KCatchInternalFunction that holds the exception and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HandleThrow(Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (AddTagFrame(c.type, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                throw c;
            // The form-4 closure captures env, so the message that ApplyRaiseResult builds reads
            // the SymbolFileName of the load that threw.
            return new SpecialFormClosure(4, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.KCatchInternalFunction(c, globals));
        }

        /// <summary>
        /// Form 4's matcher accepts exactly one argument and binds it to SymbolEx. A nil list or a
        /// list of two or more arguments fails with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThrowTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // admissability test A
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // completation of configuration of the current frame
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolEx, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else // if admissability test A fails
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of form 4. SymbolStringAppend joins LiteralAtoms.InjectionLoadErrorMessage with the
        /// current SymbolFileName, and the result is passed after SymbolIdsUpdatingMessage to
        /// SymbolRsUpdateStatus. SymbolFileName must be visible in env, as it is when the closure
        /// was created from form 3's environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRaiseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolTableAtoms.SymbolRsUpdateStatus).apply(env.lookupVariable(SymbolTableAtoms.SymbolIdsUpdatingMessage).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolStringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LiteralAtoms.InjectionLoadErrorMessage).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolFileName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Keeps a stream with several solutions under the catch handler. An empty stream or one
        /// with a single solution is returned as it is. Otherwise the head is interleaved with a
        /// promise for call label 2, which computes the tail later inside a try block, so a
        /// UserThrownKablokException raised while producing the second or any later solution still
        /// reaches HandleThrow.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSolutions(Zenletia.Kablok.Runtime.evaluator.streams.Flowable result, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream || result.isSingletonStream()))
            {
                // The head is taken now so the first solution is available at once. The promise
                // stores the whole stream rather than its tail, and call label 2 computes the tail
                // only when it is demanded.
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp00 = result.getHead();
                return tmp00.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[] { result, env, globals }));
            }
            else
                return result;
        }

        /// <summary>
        /// Applies SymbolLoadMultilingual to SymbolFileName and assigns the result to
        /// SymbolVbUserObjectInjections with setVariable. That assignment requires
        /// ExecuteDefinition to have defined the variable beforehand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryEvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // catchresult doubles as a flag: it stays null unless an exception was caught, and
            // only then is the normal interleaving path skipped.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null, catchresult = null;
            try
            {
                // This try covers only producing the first result; solutions computed later are
                // covered by the label-2 continuation that InterleaveSolutions installs.
                head = env.setVariable(SymbolTableAtoms.SymbolVbUserObjectInjections, env.lookupVariable(SymbolTableAtoms.SymbolLoadMultilingual).apply(env.lookupVariable(SymbolTableAtoms.SymbolFileName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
            }
            // catching
            catch (Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c)
            {
                catchresult = HandleThrow(c, env, globals);
            }
            // end catching
            if (catchresult == null)
                catchresult = InterleaveSolutions(head, env, globals);
            return catchresult;
        }

        /// <summary>
        /// Returns cframe extended with a SymbolExcep binding for exp. HandleThrow compares this
        /// result with theEmptyStream to decide whether to rethrow.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTagFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable isectionborders = null;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolExcep, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            isectionborders = cframe;
            return isectionborders;
        }

        /// <summary>
        /// Form 2's matcher accepts exactly one argument, and DispatchString then requires it to be
        /// a StringAtom. Its characters are searched for comma split points, so one call can
        /// produce several frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // admissability test A
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return DispatchString(exp.car, cframe, env, globals);
            else // if admissability test A fails
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// A non-string argument fails with theEmptyStream. A StringAtom is turned into a Compound
        /// of its characters with toCharList before the search.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) // admissability test C
                return BindStringSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp).toCharList(), cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the search with the segment start and the scan position both at the first
        /// character, so the first prefix is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans for a CommaSeparator and yields one frame per comma, lazily. newiseg is the prefix
        /// from iseg up to the scan position, bound to SymbolFilename. At a comma, SkipKeyword adds
        /// SymbolRest, and the frame is interleaved with a promise (call label 0) that resumes the
        /// scan after that comma. For "a,b,c" the frames are Filename "a" with Rest "b,c", then
        /// "a,b" with "c", and then the scan reaches the end and yields nothing more.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame from before the SymbolFilename binding is saved so a resumed scan adds its
            // own prefix binding to it, rather than stacking a second one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame currentcframesave = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable testresult = null;
            // On the first call iseg and exp are the same, so the prefix is empty. On a resumed
            // call the prefix already spans everything up to and including the previous comma.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newiseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolFilename, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)newiseg));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // SkipKeyword returns theEmptyStream unless the current character is the
                // separator.
                if ((testresult = SkipKeyword(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp01 = testresult;
                    // The promise saves the position of this comma, not the next character. Label
                    // 0 steps past it with cdr and keeps the same iseg, so later prefixes still
                    // start at the beginning of the string.
                    return tmp01.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[] { exp, iseg, currentcframesave, env, globals }));
                }
                exp = exp.cdr;
                // Extends the prefix over the character just passed, so that when a comma is found
                // the prefix ends right before it.
                newiseg.setEnd(exp);
            }
            // Reached only once no comma remains. exp is nil here, so SkipKeyword returns
            // theEmptyStream and the stream of splits ends.
            return SkipKeyword(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when exp is non-empty and its first element equals
        /// LiteralAtoms.CommaSeparator under equalp. It then steps over that single separator and
        /// binds what follows it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool result = !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LiteralAtoms.CommaSeparator));
            // admissability test A
            if (result)
                exp = exp.cdr; // move to the rest after construction
            else // if admissability test A fails
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolRest to a segment that runs from exp to the end of the list. After a
        /// trailing comma exp is nil, so Rest is an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolRest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Body of form 2, also reached once per split through call label 1. The prefix bound to
        /// SymbolFilename becomes the argument list of SymbolString via crossAppend, and that
        /// string goes to SymbolLoadVbUserObjectInjections, forced fully. Only then is the text
        /// after the comma, built into a string the same way, passed to
        /// SymbolLoadVbUserObjectInjectionsStr, whose stream is returned unforced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSegmentRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolTableAtoms.SymbolLoadVbUserObjectInjections).apply(env.lookupVariable(SymbolTableAtoms.SymbolString).apply(env.lookupVariable(SymbolTableAtoms.SymbolFilename).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolTableAtoms.SymbolLoadVbUserObjectInjectionsStr).apply(env.lookupVariable(SymbolTableAtoms.SymbolString).apply(env.lookupVariable(SymbolTableAtoms.SymbolRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Form 1's matcher accepts exactly one argument and binds it to SymbolS. Any other count
        /// fails with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // admissability test A
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // completation of configuration of the current frame
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolS, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else // if admissability test A fails
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of form 1. It passes the argument to SymbolLoadVbUserObjectInjections as it is,
        /// whereas form 2 first builds its argument with SymbolString.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolTableAtoms.SymbolLoadVbUserObjectInjections).apply(env.lookupVariable(SymbolTableAtoms.SymbolS).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Form 0's matcher uses Length() rather than the nil/cdr test, so it needs exactly two
        /// arguments. The first becomes SymbolUserObjectCompleteName and the second
        /// SymbolObjectInjections; with one or three arguments nothing is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOfArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // admissability test A
            if (exp.Length() == 2)
            {
                // completation of configuration of the current frame
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolUserObjectCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // move to the rest after construction
                exp = exp.cdr;
                // completation of configuration of the current frame
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolObjectInjections, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // move to the rest after construction
                exp = exp.cdr;
                return cframe;
            }
            else // if admissability test A fails
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of form 0. It defines three variables in order, forcing each at once because the
        /// next line looks it up: SymbolUserComponentCompleteName and SymbolObjectName come from
        /// SymbolGetLeftSide and SymbolGetRightSide of the full name, then
        /// SymbolComponentInjections from SymbolGetVbUserObjectInjections of the component name. If
        /// SymbolNullP reports that lookup as non-false, SymbolComponentInjections is set to a
        /// fresh SymbolMakeHash table, which is put into SymbolVbUserObjectInjectionsTable under
        /// the component name. Otherwise the step yields TRUE and changes nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.SymbolUserComponentCompleteName, env.lookupVariable(SymbolTableAtoms.SymbolGetLeftSide).apply(env.lookupVariable(SymbolTableAtoms.SymbolUserObjectCompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.SymbolObjectName, env.lookupVariable(SymbolTableAtoms.SymbolGetRightSide).apply(env.lookupVariable(SymbolTableAtoms.SymbolUserObjectCompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.SymbolComponentInjections, env.lookupVariable(SymbolTableAtoms.SymbolGetVbUserObjectInjections).apply(env.lookupVariable(SymbolTableAtoms.SymbolUserComponentCompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((env.lookupVariable(SymbolTableAtoms.SymbolNullP).apply(env.lookupVariable(SymbolTableAtoms.SymbolComponentInjections).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolTableAtoms.SymbolPutHash).apply(env.lookupVariable(SymbolTableAtoms.SymbolUserComponentCompleteName).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolVbUserObjectInjectionsTable).crossCons(env.setVariable(SymbolTableAtoms.SymbolComponentInjections, env.lookupVariable(SymbolTableAtoms.SymbolMakeHash).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            // Calls SymbolPutHash with the object name, the component table and
            // SymbolObjectInjections only when SymbolGetHash finds nothing for that name. An
            // existing entry is kept and TRUE is returned, so a repeated name leaves the first
            // value in place.
            return ((env.lookupVariable(SymbolTableAtoms.SymbolNullP).apply(env.lookupVariable(SymbolTableAtoms.SymbolGetHash).apply(env.lookupVariable(SymbolTableAtoms.SymbolObjectName).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolComponentInjections).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolTableAtoms.SymbolPutHash).apply(env.lookupVariable(SymbolTableAtoms.SymbolObjectName).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolComponentInjections).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolObjectInjections).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
        }

        /// <summary>
        /// Resumes deferred work created in this class: label selects the continuation, and state
        /// carries what was saved when it was built. Labels 1 and 3 receive one match per call from
        /// flatmap in arg, adjoin it to this closure's env and run the body of form 2 or form 5,
        /// with state[0] as globals. Label 0 continues the comma scan, and label 2 takes the
        /// guarded tail of a loaded stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 3:
                    // The adjoined environment is kept in the static
                    // InternalFunction.addjoinresult before use, so every such call overwrites it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = ApplyPairFunction(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tail = null, catchresult = null;
                    try
                    {
                        // tail() may compute the next solution of the loaded stream, so it runs
                        // inside try, and a throw goes to HandleThrow with the env and globals
                        // saved in state.
                        tail = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]).tail();
                    }
                    // catching
                    catch (Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c)
                    {
                        catchresult = HandleThrow(c, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    }
                    // end catching
                    if (catchresult == null)
                        catchresult = InterleaveSolutions(tail, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    result = catchresult;
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = ExecuteSegmentRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    // state[0] is the comma that matched, and its cdr resumes the scan after it.
                    // The scan keeps the original prefix start and the frame saved before the
                    // prefix binding.
                    result = BindSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects the form that apply runs: 0 EvaluateCondition, 1 ApplyFirstElement, 2
        /// ExecuteSegmentRules, 3 ExecuteDefinition, 4 ApplyRaiseResult, 5 ApplyPairFunction. For
        /// any other value apply returns null, because tmpresult is never set.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env is handed to the base ClosureAtom; every form later adjoins its matched frame
        /// to that environment.
        /// </summary>
        public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args with the form's matcher, then evaluates the form's body in env extended
        /// with the resulting frame. When exp is SymbolCallXOperator, forms 5 and 2 flatmap over
        /// every match through call labels 3 and 1, so form 2 then handles every comma split. In
        /// all other cases only the first frame is used.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable isectionborders = null, tmpresult = null;
            switch (closureid)
            {
                case 5:
                    tmpresult = BindFirstOrEmpty(args, env, globals);
                    if (tmpresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolTableAtoms.SymbolCallXOperator)
                        {
                            isectionborders = ApplyPairFunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmpresult.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp02 = tmpresult;
                            // The saved state holds only globals; call takes the environment from
                            // this closure's env field.
                            isectionborders = tmp02.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 4:
                    tmpresult = BindThrowTag(args, env, globals);
                    if (tmpresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        isectionborders = ApplyRaiseResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmpresult.getHead()), globals);
                    }
                    break;
                case 3:
                    tmpresult = BindOneArgument(args, env, globals);
                    if (tmpresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Form 3's result is the nil from ExecuteDefinition, whatever exp is, once
                        // the match succeeds.
                        isectionborders = ExecuteDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmpresult.getHead()), globals);
                    }
                    break;
                case 2:
                    tmpresult = BindStringArgument(args, env, globals);
                    if (tmpresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolTableAtoms.SymbolCallXOperator)
                        {
                            isectionborders = ExecuteSegmentRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmpresult.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp03 = tmpresult;
                            isectionborders = tmp03.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    tmpresult = BindFirstElement(args, env, globals);
                    if (tmpresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        isectionborders = ApplyFirstElement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmpresult.getHead()), globals);
                    }
                    break;
                case 0:
                    tmpresult = BindPairOfArguments(args, env, globals);
                    if (tmpresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        isectionborders = EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tmpresult.getHead()), globals);
                    }
                    break;
            }
            // A failed match is resolved through exp. Under SymbolCallXOperator the form yields no
            // solutions, an exp that is a SymbolAtom is returned as the result, and anything else
            // raises OutOfTheLanguageException. For example, form 0 given three arguments with a
            // symbol exp returns that symbol.
            if (tmpresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolTableAtoms.SymbolCallXOperator)
                    isectionborders = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    isectionborders = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // A null result occurs only for an unrecognised closureid: tmpresult then stays null,
            // which is not theEmptyStream, so neither branch sets isectionborders.
            return isectionborders;
        }

        /// <summary>
        /// Rebinds the same form to another environment. null is passed for globals because the
        /// constructor reads only cid and env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SpecialFormClosure(closureid, env, null);
        }
    }
}

/*
 * Implements four pattern-matching closures, selected by closureid, that turn module names,
 * identifiers and dotted strings into default-instance names or global-instance access expressions
 * for the rule evaluator. apply matches the argument list with a Match method into a Frame of
 * bindings, adjoins that frame onto the closure's environment, and evaluates the paired Build body
 * against it. A failed match yields the empty stream, the expression itself when it is a symbol,
 * or an exception. The dotted-string matcher is lazy: it yields one frame per dot and leaves the
 * rest of the search in a GenericPromise, which comes back through call with label 2. Bodies read
 * their arguments only through env lookups of SymbolAtoms names, so the names a matcher binds must
 * match those its body reads.
 */
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
    /// <summary>
    /// Serializable closure whose behaviour depends entirely on closureid; the environment it
    /// closes over lives in the ClosureAtom base and is read as env in apply and call.
    /// </summary>
    [System.Serializable]
    public class EnvironmentFlow : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Matches exactly two arguments, binding the first to X and the second to Y in a fresh
        /// frame; any other count returns the empty stream, which apply treats as no match. apply
        /// reads the frame back through getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Y, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closure 3: ignores the X and Y bindings and yields the empty list Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Accepts a one-element argument list and hands its element to the string matcher with an
        /// empty starting frame. Example: ("A.B") goes on, while () and ("A" "B") fail with the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchStringAtom(exp.car, cframe, env, globals);
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only string atoms are split; the string becomes a list of character atoms so the
            // segment matcher can walk it cell by cell. Any other value, a symbol for instance,
            // fails the match.
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
                return MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the split with the leading segment beginning and ending at the first character,
        /// so S1 is empty before the first step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchLeadingSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Enumerates each way to split the character list at a dot, binding S1 to the characters
        /// before it and S2 to those after it. exp is the scan position and iseg the fixed start of
        /// S1, whose end follows exp. At the first dot it returns that frame interleaved with a
        /// promise that resumes the scan past the dot, so later splits are computed only when the
        /// stream is pulled. Example for a.b.c: {S1=a, S2=b.c} now, {S1=a.b, S2=c} from the
        /// promise; a string without a dot yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Kept so the resumed search starts from the caller's frame rather than one that
            // already carries this call's S1 binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // The segment atom is bound by reference, so moving its end with setEnd below changes
            // what S1 holds in cframe without rebinding it.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1, sAtom));

            while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Tries the current cell as the separator; any result other than the empty stream
                // means exp sits on a dot and the frame already has S1 and S2.
                if ((object)(result = MatchDotSeparator(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable retAcum = result;
                    EnvironmentFlow current = this;
                    int tailLabel = 2;
                    // Saves the dot position itself; call label 2 takes its cdr when the promise
                    // is forced. initFrame is saved so the resumed call binds a new SegmentAtom.
                    object[] state = new object[] {exp, iseg, initFrame, env, globals};
                    // Returning here ends the setEnd calls on this sAtom, which would otherwise
                    // change the S1 of the frame just produced.
                    return retAcum.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(current, tailLabel, state));
                }

                // Not a dot: the cell joins S1 by moving the segment end to the next cell.
                exp = exp.cdr;

                sAtom.setEnd(exp);
            }
            // Reached only with exp at nil, where MatchDotSeparator fails, so running off the end
            // contributes no further split.
            return MatchDotSeparator(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when exp is non-empty and its first element equals DotChar under equalp;
        /// the dot is skipped so it belongs to neither segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KnownNameAtoms.DotChar))
                exp = exp.cdr;
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindTrailingSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the segment from exp to the end of the list, so everything after the chosen
        /// dot, later dots included, lands in S2; the extended frame is the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Body for closure 2: joins S1, the UnderscoreChar atom and S2 into one character list,
        /// turns it into a string with the String function, then string-appends
        /// DefaultInstanceSuffix. Example: S1 = a and S2 = b give a, UnderscoreChar, b followed by
        /// the suffix, so the dot is replaced. The nested applies pass null as their expression
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentDefaultName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(KnownNameAtoms.UnderscoreChar.crossCons(env.lookupVariable(SymbolAtoms.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(KnownNameAtoms.DefaultInstanceSuffix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Matches a single argument and binds it to ModuleName; nil or a longer list returns the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModulePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ModuleName, exp.car));
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body for closure 1: string-appends ModuleName and DefaultInstanceSuffix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildModuleDefaultName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.ModuleName).crossCons(KnownNameAtoms.DefaultInstanceSuffix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Callback for label 0, fed the EqualQuery result: a non-symbolic value throws, FALSE
        /// stays FALSE and any other symbol passes through, so the equality answer becomes the
        /// answer of the null check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRightSideEqual(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!arg.symbolicP())
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            else
                return arg;
        }

        /// <summary>
        /// Matches exactly two arguments, binding ModuleName and then IdName; other counts return
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuleIdPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ModuleName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closure 0. It first defines GlobalInstResult in env: when IsFromUserLibrary
        /// answers non-FALSE for ModuleName, a dot expression of ModuleName's id and the
        /// DefaultInstanceKeyword id, otherwise the result of ResolveGlobalInstance. The
        /// one-element DefaultInstanceKeyword list is built once and cached in
        /// KnownNameAtoms.ReservedCompound22. forceAllSolutions makes the definition happen now,
        /// before the lookups below read it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGlobalInstanceAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.GlobalInstResult, (object)env.lookupVariable(SymbolAtoms.IsFromUserLibrary).apply(env.lookupVariable(SymbolAtoms.ModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolAtoms.DotKeyword).apply(env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.ModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeyword).apply((KnownNameAtoms.ReservedCompound22 != null ? KnownNameAtoms.ReservedCompound22 : KnownNameAtoms.ReservedCompound22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownNameAtoms.DefaultInstanceKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : ResolveGlobalInstance(env, globals))).forceAllSolutions();
            // Runs NullQuery on IdName and then CheckIdIsNull through label 1. FALSE means IdName
            // is not null and differs from ModuleName's right side, so the id is added as a member
            // access on GlobalInstResult; otherwise the instance expression alone is returned.
            if ((object)env.lookupVariable(SymbolAtoms.NullQuery).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {env, globals})).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                return env.lookupVariable(SymbolAtoms.DotKeyword).apply(env.lookupVariable(SymbolAtoms.GlobalInstResult).crossCons(env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            else
                return env.lookupVariable(SymbolAtoms.GlobalInstResult);
        }

        /// <summary>
        /// Callback for label 1, fed the NullQuery result; a non-symbolic value throws. When IdName
        /// is not null (FALSE), EqualQuery compares GetRightSide of ModuleName with IdName and
        /// label 0 passes that answer on; otherwise the non-FALSE null answer is returned. The
        /// result is non-FALSE when the id is null or equals that right side.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckIdIsNull(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!arg.symbolicP())
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                return env.lookupVariable(SymbolAtoms.EqualQuery).apply(env.lookupVariable(SymbolAtoms.GetRightSide).apply(env.lookupVariable(SymbolAtoms.ModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {env, globals}));
            else
                return arg;
        }

        /// <summary>
        /// Builds the instance for modules not from the user library. It asks
        /// ActivexComponentsManager, through the AddDefaultInstanceMethod member run by
        /// the_sexecuting, for default-instance code for ModuleName, ModuleName and FALSE, and
        /// defines it as DefaultInstanceCode. It then adds that code with AddUpgradeSupportElem
        /// when non-empty, defines GlobalInstName and returns it wrapped by IdKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGlobalInstance(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.DefaultInstanceCode, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.AddDefaultInstanceMethod, env.lookupVariable(SymbolAtoms.ActivexComponentsManager)).apply(env.lookupVariable(SymbolAtoms.ModuleName).crossCons(env.lookupVariable(SymbolAtoms.ModuleName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
            // codeMissing is TRUE exactly when EmptySegmentQuery answers FALSE, that is when code
            // was produced; the next statement calls AddUpgradeSupportElem only then and otherwise
            // evaluates TRUE, adding nothing.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable codeMissing = (object)env.lookupVariable(SymbolAtoms.EmptySegmentQuery).apply(env.lookupVariable(SymbolAtoms.DefaultInstanceCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            ((object)codeMissing.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolAtoms.AddUpgradeSupportElem).apply(env.lookupVariable(SymbolAtoms.DefaultInstanceCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.GlobalInstName, (object)env.lookupVariable(SymbolAtoms.GenerateCsharp).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolAtoms.GetGlobalNameStr).apply(env.lookupVariable(SymbolAtoms.ModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(SymbolAtoms.StringAppend).apply(KnownNameAtoms.UpgradeSupportPrefix.crossCons(env.lookupVariable(SymbolAtoms.GetGlobalNameStr).apply(env.lookupVariable(SymbolAtoms.ModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // GlobalInstName, defined just above, is GetGlobalNameStr of ModuleName, prefixed with
            // UpgradeSupportPrefix when GenerateCsharp is non-FALSE.
            return env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.GlobalInstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Dispatches resumptions of the promises and internal functions this class creates: label
        /// picks the target and state holds the arguments saved at creation, in the order each case
        /// unpacks them. arg is the value the stream supplies; label 2 ignores it. An unknown label
        /// returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            switch (label)
            {
                // Resumes the dot search one cell past the dot of the previous split, with the
                // saved start and starting frame.
                case 2:
                    retVal = MatchLeadingSegment( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 3:
                    // Per-frame callback of Callxoperator mode: extends the closure's own env with
                    // each split frame. The adjoined environment passes through the static
                    // InternalFunction.addjoinresult, overwritten on each call, before the body
                    // uses it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    retVal =  BuildSegmentDefaultName(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Label 1 receives the NullQuery result; state holds env and globals.
                case 1:
                    retVal =  CheckIdIsNull(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                // Label 0 receives the EqualQuery result with the same state layout.
                case 0:
                    retVal =  CheckRightSideEqual(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Selects which matcher and body pair apply runs: 3 pair, 2 dotted string, 1 module, 0
        /// module and id. getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base, where apply and call read it as env.
        /// </summary>
        public EnvironmentFlow(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs the closure on an argument list. exp is compared with Callxoperator by reference to
        /// choose the calling mode. A match evaluates the body in env extended with the matched
        /// frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFrame = null;
            switch (closureid)
            {
                case 3:
                    newFrame = MatchPairPattern(args, env, globals);
                    if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        retVal = EmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()), globals);
                    break;
                case 2:
                    newFrame = MatchStringPattern(args, env, globals);
                    if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Outside Callxoperator mode only the first split, at the first dot, is
                        // used; in that mode each split becomes a name by flatmapping label 3 over
                        // the frame stream.
                        if ((object)exp != (object)SymbolAtoms.Callxoperator)
                            retVal = BuildSegmentDefaultName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()), globals);
                        else
                            retVal = newFrame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {globals}));
                    }
                    break;
                case 1:
                    newFrame = MatchModulePattern(args, env, globals);
                    if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        retVal = BuildModuleDefaultName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()), globals);
                    break;
                case 0:
                    newFrame = MatchModuleIdPattern(args, env, globals);
                    if ((object)newFrame != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        retVal = BuildGlobalInstanceAccess(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()), globals);
                    break;
            }
            // No match: in Callxoperator mode the empty stream reports failure, a symbol
            // expression is returned unchanged, and anything else throws
            // OutOfTheLanguageException.
            if ((object)newFrame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object)exp == (object)SymbolAtoms.Callxoperator)
                    retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    retVal = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return retVal;
        }

        /// <summary>
        /// Rebinds the same closure kind to another environment as a new instance, keeping
        /// closureid.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new EnvironmentFlow(closureid, env, null);
        }
    }
}

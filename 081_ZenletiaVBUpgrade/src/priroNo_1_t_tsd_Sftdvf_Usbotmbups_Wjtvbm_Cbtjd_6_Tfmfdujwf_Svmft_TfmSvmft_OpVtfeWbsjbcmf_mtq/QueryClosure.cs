namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OpVtfeWbsjbcmf_mtq {
    /// <summary>
    /// Closure whose closureid selects which of four bodies apply runs. Every
    /// GenericInternalFunction or GenericPromise built in this class is given this instance as its
    /// DelayedCallInterface, so its label is handled by call here.
    /// </summary>
    [System.Serializable]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Argument binder for closureid 3. It needs exactly two arguments: CodeSymbol is bound to
        /// the first and VarNameSymbol to the second. Any other length yields theEmptyStream, which
        /// apply treats as a failed call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                // The first argument is the code to rewrite; ExecuteBody reads it back through
                // CodeSymbol.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // VarNameSymbol is later compared with each candidate Def's VName in CheckMatch.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The frame itself is returned as the Flowable; apply takes its head and adjoins
                // it to the environment.
                return frame;
            } else {
                // The theEmptyStream instance, compared by reference through an object cast, is
                // the failure signal throughout this class, so any new failure path must return
                // this exact object.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closureid 3, run in an environment that already holds CodeSymbol and
        /// VarNameSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExecuteBody(env, globals);
        }

        /// <summary>
        /// Tries to match the code against the Seq pattern and, on success, rewrites it with
        /// ProcessStep. Only the first solution is used, because later elements of the matches
        /// stream are never read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp code = env.lookupVariable(RuleSymbols.CodeSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            // Matching starts from an empty frame, so the bindings it produces come from the code
            // alone.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(matches = MatchFunctor(code, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Adjoining the first frame makes S1, Mods, D1, VName, Type, Init, D2 and S2
                // visible to ProcessStep through lookupVariable.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead());
                return ProcessStep(env, globals);
            } else {
                // On no match, an empty frame is adjoined and the code bound to CodeSymbol is
                // returned unchanged. A form not headed by Seq, or a Seq with no fitting
                // declaration, therefore passes through as is.
                matches = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead());
                return env.lookupVariable(RuleSymbols.CodeSymbol);
            }
        }

        /// <summary>
        /// Builds the rewritten code from the match bindings. First, DefResult is defined as the
        /// value of SegmentSymbol applied to no arguments, and it is forced at once. Next,
        /// SegmentLengthSymbol's value is applied to the segment made from D1 followed by D2, and
        /// the result is compared with ZeroInteger through GreaterThanSymbol. A FALSE answer takes
        /// the TRUE branch, which changes nothing. Any other answer resets DefResult to DefList
        /// applied to Mods and that D1-plus-D2 segment, keeping the sibling declarations.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.DefResultSymbol, env.lookupVariable(RuleSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((object)env.lookupVariable(RuleSymbols.GreaterThanSymbol).apply(env.lookupVariable(RuleSymbols.SegmentLengthSymbol).apply(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.D1Symbol).crossAppend(env.lookupVariable(RuleSymbols.D2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConstantAtoms.ZeroInteger).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(RuleSymbols.DefResultSymbol, env.lookupVariable(RuleSymbols.DefListSymbol).apply(env.lookupVariable(RuleSymbols.ModsSymbol).crossCons(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.D1Symbol).crossAppend(env.lookupVariable(RuleSymbols.D2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // isUnused is TRUE only when VarUsedInCode applied to (VName S2) yields FALSE; any
            // other head value counts as used.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable isUnused;
            // Only S2, the code after the matched DefList, is passed, so S1 and the sibling
            // declarations in D1 and D2 are not checked here.
            if ((object)env.lookupVariable(RuleSymbols.VarUsedInCodeSymbol).apply(env.lookupVariable(RuleSymbols.VNameSymbol).crossCons(env.lookupVariable(RuleSymbols.S2Symbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                isUnused = falseValue;
            } else isUnused = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // When the name counts as used, the original code is returned untouched. Otherwise Seq
            // is applied to S1, DefResult and S2 joined with crossAppend, which leaves out the
            // matched Def. Example: with S1 spanning a and S2 spanning b, the result is Seq built
            // from a, then DefResult, then b.
            return (object)isUnused.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(RuleSymbols.CodeSymbol) : env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.S1Symbol).crossAppend(env.lookupVariable(RuleSymbols.DefResultSymbol).crossAppend(env.lookupVariable(RuleSymbols.S2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Uses WfeHelper.wfeFunctorCheckExpression to require a form headed by SeqSymbol. A null
        /// answer fails the match with theEmptyStream; on success, the Seq's arguments (its cdr)
        /// are scanned by MatchArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.SeqSymbol)) != null) {
                return MatchArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the split search with the scan position and the segment start both at the first
        /// argument, so S1 begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ConjoinSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches the argument list left to right for an element matching the DefList pattern. S1
        /// is bound to a SegmentAtom from iseg to the current position. Each step moves exp forward
        /// one cell and calls setEnd, so the same SegmentAtom object, already stored in cframe,
        /// grows over the skipped elements. Example: for arguments (a b c), the first try has exp
        /// at a and S1 spanning nothing; the second has exp at b and S1 spanning a.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // originalFrame is kept without S1, so a resumed search binds a fresh SegmentAtom
            // instead of sharing the one this call keeps mutating.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // At the first position that yields matches, the loop stops and returns them
                // interleaved with a GenericPromise labelled 7. The remaining positions are handed
                // to that promise instead of being scanned now.
                if (!((object)(matches = ConjoinRest(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // The state array holds exactly what case 7 of call reads. state[0].cdr is the
                    // next position, iseg and originalFrame restart S1 from the same start, and
                    // env and globals pass through.
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = originalFrame;
                    state[3] = env;
                    state[4] = globals;
                    return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 7, state));
                }
                exp = exp.cdr;
                // setEnd follows the advance so that S1 is aligned with exp when the next
                // ConjoinRest runs.
                segment.setEnd(exp);
            }
            // After the last element exp is nil, so this ConjoinRest call returns theEmptyStream;
            // a list with no matching element therefore fails.
            return ConjoinRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at exp against the DefList pattern, then flatmaps the resulting
        /// frames through label 6 (BindSegment), which binds S2 to the elements after it. Returns
        /// theEmptyStream when exp is nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchHead(exp.car, cframe, env, globals);
                QueryClosure self = this;
                int label = 6;
                object[] state = new object[3];
                // state[0] is the tail after the matched element, which case 6 turns into the S2
                // segment.
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Called from case 6 with a frame from MatchHead; binds S2 and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The SegmentAtom runs from exp to Compound.nil, so S2 spans every element after the
            // match, possibly none.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Requires a form headed by DefListSymbol; other Seq elements fail here, which moves
        /// ConjoinSegments on to the next position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DefListSymbol)) != null) {
                return ProcessArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly two DefList arguments. ModsSymbol is bound to the first, and the second is
        /// accepted only if it is the last. Zero arguments, one argument, or three or more give
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool fails = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!fails) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ModsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            fails = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!fails) {
                // The second argument is handed on as the declaration list.
                return ProcessSegment(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The declaration list must be a SegmentAtom, and its segmentValue is scanned by
        /// MatchSegments. Any other kind of expression fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the declaration scan with D1 empty, in the same way MatchArgs starts S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ConjoinSegmentsWithAtom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Runs the same left-to-right split search as ConjoinSegments, but over the declarations.
        /// D1 is a SegmentAtom from iseg to the current position, grown in place with setEnd, and
        /// positions are tested with ConjoinAlternatives. The first position with matches returns
        /// them interleaved with a GenericPromise labelled 5, which resumes one cell further on
        /// from originalFrame so that later positions get a fresh D1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinSegmentsWithAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.D1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (!((object)(matches = ConjoinAlternatives(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = originalFrame;
                    state[3] = env;
                    state[4] = globals;
                    return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, state));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only after every position failed; with exp nil this returns theEmptyStream.
            return ConjoinAlternatives(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches one declaration against the Def pattern, then flatmaps the resulting frames
        /// through label 4 (BindAlternative), which binds D2 to the declarations after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchAlternative(exp.car, cframe, env, globals);
                QueryClosure self = this;
                int label = 4;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Called from case 4 with a frame that passed the Def match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentAlt(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // D2 gets a SegmentAtom from exp to Compound.nil, covering all declarations after the
            // matched Def, possibly none.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.D2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Requires a form headed by DefSymbol; its arguments go to ProcessAlternatives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DefSymbol)) != null) {
                return ProcessAlternatives(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds VName to the Def's first argument and keeps the frame only if FilterMatchResult
        /// accepts it. Surviving frames are flatmapped through label 3 (ProcessPair) with the
        /// remaining arguments, and a Def with no arguments fails. Example: for Def arguments (v t
        /// e1 e2), VName is v, Type becomes t and Init spans e1 e2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // AddBindingFrame returns the extended frame. FilterMatchResult adjoins it to run
                // the test and passes it on when the test succeeds.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = FilterMatchResult(AddBindingFrame(exp.car, cframe, env, globals), env, globals);
                QueryClosure self = this;
                int label = 3;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Called from case 3 with a frame that passed the name test. TypeSymbol is bound to the
        /// next Def argument and InitSymbol to everything after it. A Def holding only the name
        /// fails here, so a matching Def needs at least a name and a type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindTail(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // InitSymbol gets a SegmentAtom from exp to Compound.nil, which is empty when the Def
            // has only a name and a type.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.InitSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Filters a candidate frame by running CheckMatch in env extended with that frame. An
        /// empty candidate or an empty test result gives theEmptyStream. A singleton result keeps
        /// the frame unless the result object is Globals.FALSE itself. A longer result is
        /// flatmapped through label 2, which yields the frame once for each answer that is not
        /// FALSE, so the same frame can come out several times.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            bool condition = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                // matchresult is a Frame carried as a Flowable, so it is cast back before adjoin.
                result = CheckMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                condition = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    condition = !result.isSingletonStream();
                    if (!condition) {
                        // The singleton case compares the stream object itself with Globals.FALSE,
                        // not its head.
                        condition = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!condition) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        QueryClosure self = this;
                        int label = 2;
                        object[] state = new object[1];
                        state[0] = matchresult;
                        result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Applies EqualSymbol's value to VName and VarName, both looked up in the environment
        /// FilterMatchResult built. This compares the candidate's VName binding with the VarName
        /// given to apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.EqualSymbol).apply(env.lookupVariable(RuleSymbols.VNameSymbol).crossCons(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Binds VNameSymbol to the Def's first argument and returns the frame as the candidate
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Argument binder for closureid 1. It takes exactly one argument and matches it with
        /// ProcessFirst, starting from an empty frame; zero or several arguments give
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test is true only when exp is non-nil and exp.cdr is nil.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ProcessFirst(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits the single argument into functor and rest via CheckExpression. The resulting
        /// frames are flatmapped through label 0 (BindSexp), so each also records the whole
        /// argument under OriginalStructureSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = CheckExpression(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            QueryClosure self = this;
            int label = 0;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
        }

        /// <summary>
        /// Called from case 0 with a frame from CheckExpression; adds the binding and returns the
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.OriginalStructureSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// WfeHelper.wfeCheckExpression returning null fails the match; otherwise its value is cast
        /// to Compound and split by ProcessRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ProcessRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds FunctorSymbol to the first element and RestSymbol to the remaining elements; an
        /// empty Compound fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FunctorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // RestSymbol gets a SegmentAtom from exp to Compound.nil, covering all arguments after
            // the functor, possibly none.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Body of closureid 1. NewRest is defined by applying MapSegment to a new closureid 2
        /// QueryClosure over this environment and to Rest; that closure, applied to one argument,
        /// evaluates it with EvalDepthFirst. Eval is then applied to Functor and env.optimize().
        /// Its value is applied to NewRest spliced as the argument list, and the outcome is defined
        /// as Result. Both definitions are forced with forceAllSolutions before the lookups that
        /// follow.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTrial(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.NewRestSymbol, env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(RuleSymbols.RestSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(RuleSymbols.NewRestSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.ResultSymbol);
        }

        /// <summary>
        /// Argument binder for closureid 2: binds XSymbol to the single argument, and any other
        /// count fails with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closureid 2: applies EvalDepthFirstSymbol's value to a one-element list holding
        /// X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Argument binder for closureid 0, with the same shape as BindHead: exactly one argument,
        /// bound to XSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closureid 0: defines Result as Eval applied to X and env.optimize(), forces it,
        /// and returns it through a fresh lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimized(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.ResultSymbol);
        }

        /// <summary>
        /// Dispatch target for the deferred steps created above. label selects the step and state
        /// holds the values saved when the step was built. arg is the stream element being
        /// processed: a frame for labels 0, 1, 3, 4 and 6, or a test answer for label 2. Labels 5
        /// and 7 come from GenericPromise and ignore arg; a label outside 0 to 7 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 7 :
                // Resumes the Seq split search one position past the saved one, starting again
                // from the frame without S1.
                result = ConjoinSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;

            case 6 :
                result = BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;

            case 5 :
                // Resumes the declaration split search one position further on, starting from the
                // frame without D1.
                result = ConjoinSegmentsWithAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;

            case 4 :
                result = BindAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;

            case 3 :
                result = ProcessPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;

            case 2 :
                // Per-answer step of FilterMatchResult: a FALSE answer drops the frame, and any
                // other answer yields the saved frame.
                if (!((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;

            case 1 :
                // Used when closureid 1 is applied with CallXOperatorSymbol. Each candidate frame
                // is adjoined to the closure's own env and run through DefineTrial. The adjoined
                // environment is first stored in the static field InternalFunction.addjoinresult,
                // which each pass through this label overwrites.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = DefineTrial(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;

            case 0 :
                // Adds the OriginalStructure binding to a frame from CheckExpression.
                result = BindSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return result;
        }

        /// <summary>
        /// Selects the body apply runs (0, 1, 2 or 3); getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the environment goes to ClosureAtom.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs the body chosen by closureid. Its binder turns args into a frame or theEmptyStream;
        /// on success, the first frame is adjoined to the captured env and the body runs with it.
        /// exp is compared with CallXOperatorSymbol by reference, and that comparison changes both
        /// the closureid 1 path and the fallback below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool condition;
            switch (closureid) {
            case 2 :
                // Evaluates the one argument through RunHead.
                frames = BindHead(args, env, globals);
                condition = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = RunHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                }
                break;

            case 3 :
                // Runs the Seq rewrite on the (code varName) pair.
                frames = BuildPairFrame(args, env, globals);
                condition = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = Run(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                }
                break;

            case 1 :
                frames = ProcessSingle(args, env, globals);
                condition = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    // With an exp other than CallXOperatorSymbol, only the first frame is used.
                    // With CallXOperatorSymbol, the whole frame stream is flatmapped through label
                    // 1, so DefineTrial runs once per frame.
                    condition = (object)exp == (object)RuleSymbols.CallXOperatorSymbol;
                    if (!condition) {
                        result = DefineTrial(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = frames;
                        QueryClosure self = this;
                        int label = 1;
                        object[] state = new object[1];
                        state[0] = globals;
                        result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                break;

            case 0 :
                // Evaluates the one argument in the optimized environment via DefineOptimized.
                frames = BindFirstAtom(args, env, globals);
                condition = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = DefineOptimized(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                }
                break;
            }
            // Fallback when the binder rejected args. With CallXOperatorSymbol the call yields
            // theEmptyStream, with another SymbolAtom exp is returned as the value, and anything
            // else throws OutOfTheLanguageException. Example: closureid 0 applied to two arguments
            // with a symbol as exp returns that symbol.
            condition = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                condition = !((object)exp == (object)RuleSymbols.CallXOperatorSymbol);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    condition = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!condition) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Makes a closure with the same closureid over the given environment, passing null for
        /// globals, which the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure(closureid, env, null);
        }
    }
}

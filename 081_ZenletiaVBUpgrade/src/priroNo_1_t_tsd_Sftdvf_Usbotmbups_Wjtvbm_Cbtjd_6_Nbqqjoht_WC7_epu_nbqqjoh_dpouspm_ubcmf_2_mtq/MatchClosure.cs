/*
 * Implements four pattern-matching closures, selected by closureid, that each take exactly one
 * argument and turn a matched expression tree into a new expression built from functions looked up
 * in the environment. apply binds that argument into a fresh frame, adjoins the frame to the
 * closure's environment and runs the body for the id. If the argument count is wrong, apply
 * instead returns the empty stream or the symbol exp, or throws. Bodies test the bound expression
 * with chains of Resolve, Scan and Bind methods, each returning an extended frame or the shared
 * empty stream. Multi-operand steps are chained through flatmap continuations that re-enter call
 * by numeric label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq {
    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid at construction. Id 3 rewrites a CallType
    /// expression. Ids 2 and 0 each try a bare DotType form and then an AndAssignType form. Id 1
    /// passes its argument to MapTagProperty. All match state travels in the Frame values returned
    /// by the Bind methods, and closureid is the only field declared here.
    /// </summary>
    [System.Serializable]
    public class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Argument binder for closure id 3. It succeeds only for a list of exactly one element,
        /// which becomes the value of ParserSymbols.Expression in a new frame. Any other shape
        /// yields theEmptyStream, which apply treats as a failed call and handles in its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Example: (e) passes because its cdr is nil. () fails the first test, and (e f) fails
            // the second because its cdr is (f).
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // apply later takes getHead of this returned value and casts it back to Frame
                // before adjoining it to env.
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return bindings;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body entry for id 3, called by apply with an environment that already holds Expression.
        /// It delegates to EvaluateBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateBody(env, globals);
        }
        /// <summary>
        /// Rewrites the bound expression when it passes the CallType check and its operands match,
        /// in order, a DotType form (Id plus an IdType form naming TextHeightName), a ParamListType
        /// form holding one value (Str), and any further operands. The result is a Helpers
        /// MethodCall. Any other shape gives Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value of the Expression variable, and the whole pattern is
            // matched against that single Sexp.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a1 = env.lookupVariable(ParserSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameStream;
            // Matching starts from an empty PairFrame, so the frame that comes back holds only the
            // names bound by this pattern: Id, Str and StatementPredicate.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // ResolveHead runs the chain ScanArguments, ResolveThird, BindPair, ResolveFourth and
            // CheckEmpty for the first operand. It then runs ScanArgumentsTail, ResolveSecond and
            // BindSingle for the second operand, and ScanSegment for the rest.
            frameStream = ResolveHead(a1, emptyframe, env, globals);
            // frameStream is compared with the shared KStream.theEmptyStream, which every Resolve,
            // Scan and Bind step returns on failure.
            if (frameStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Only the first frame of the stream is adjoined, and any later alternative frames
                // are not consulted. Adjoining makes Id and Str visible to the lookupVariable
                // calls in the construction below.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameStream.getHead());
                // Builds the list (ControlHelperName TextHeightName ToRes(Id)
                // ForceType(StringType(), Str)) with crossCons and applies the MethodCall member
                // of the Helpers object to it through MUtils.the_sexecuting. ToRes, ForceType and
                // StringType are also looked up in env and applied with a null exp, so each must
                // be bound there when this runs.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.MethodCall, env.lookupVariable(ParserSymbols.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlNameTable.ControlHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlNameTable.TextHeightName).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Id).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.Str).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // No match: Compound.nil is returned instead of theEmptyStream. Because the
                // argument itself did bind, apply's fallback does not run for this case.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// First pattern step for id 3. When the CallType functor check returns non-null, the
        /// expression's operands (its cdr) go to ScanArguments. Otherwise the result is
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The check's result replaces exp, and a non-null value is cast to Compound before its
            // cdr is taken.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.CallType)) != null) {
                return ScanArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first operand with ResolveThird, then continues with the remaining operands
        /// for each frame that match yields. An empty operand list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureStream = ResolveThird(exp.car, cframe, env, globals);
                // flatmap runs this continuation for the frames in closureStream. Label 3 routes
                // through call to ScanArgumentsTail with state[0] as the remaining operands,
                // state[1] as env, state[2] as globals, and each produced frame as arg.
                return closureStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second-operand step. It needs at least one remaining operand, matches it with
        /// ResolveSecond and hands the rest to ScanSegment through label 2. Example: for operands
        /// (d p), exp here is (p) and the list passed on is ().
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanArgumentsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureStream = ResolveSecond(exp.car, cframe, env, globals);
                return closureStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else {
                // A CallType form with only one operand fails here, so the ParamListType operand
                // is required.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Collects whatever operands remain after the first two, including none, by passing the
        /// same list as both exp and iseg to BindSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Always succeeds. It binds StatementPredicate to a SegmentAtom built from the
            // remaining operand list and Compound.nil, so a CallType form with exactly two
            // operands gets a segment over ().
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.StatementPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Applies the ParamListType functor check to the second operand and passes its own
        /// operands to BindSingle. Otherwise it returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.ParamListType)) != null) {
                return BindSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one inner operand and binds it to Str in the running frame, which
        /// already holds Id. Example: inner (s) binds Str=s, while () and (s t) return
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Str, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the DotType functor check to the first CallType operand and hands the DotType
        /// operands to BindPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.DotType)) != null) {
                return BindPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expects exactly two DotType operands. The first is bound to Id and the second must pass
        /// ResolveFourth. The two mismatch tests run in order, so Id is bound before the tail's
        /// length is checked. On a later failure that extended frame is dropped and theEmptyStream
        /// is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool mismatch;
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!mismatch) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first operand is consumed, exactly one must remain. Example: (a b) leaves
            // (b) with a nil cdr, so b goes to ResolveFourth. (a) leaves (), and (a b c) leaves a
            // non-nil cdr, so both are mismatches.
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!mismatch) {
                // The frame with Id already bound is passed along, so a successful ResolveFourth
                // returns a frame that includes Id.
                return ResolveFourth(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the IdType functor check to the second DotType operand, then checks that form's
        /// operands in CheckEmpty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.IdType)) != null) {
                return CheckEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds only when the IdType form has exactly one operand that is equalp to
            // ControlNameTable.TextHeightName. In that case it returns the frame unchanged and
            // binds nothing. Any other name, or any other operand count, yields theEmptyStream.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlNameTable.TextHeightName)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument binder for closure id 2. It uses the same single-argument rule as BindOperand
        /// and binds Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return bindings;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body entry for id 2. It delegates to EvaluateFirstOnly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithFirstOnly(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateFirstOnly(env, globals);
        }
        /// <summary>
        /// Tries two patterns in order on the bound expression. The first is a bare DotType form
        /// with two operands. The second is an AndAssignType form whose first operand is such a
        /// DotType form and whose second is any single value. The first pattern that matches
        /// decides the result, and if neither does, Compound.nil is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOnly(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a1 = env.lookupVariable(ParserSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameStream;
            // Both attempts below start from this same PairFrame.nil.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First pattern: the DotType functor check on the whole expression with exactly two
            // operands, binding X and Y.
            if ((frameStream = ResolveCondition(a1, emptyframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameStream.getHead());
                // Returns DotKeyword applied to (ToRes(X) IdKeyword(TextName)). The (TextName)
                // compound passed to IdKeyword is built on first use, stored in the static
                // ControlNameTable.UnsetCompound23, and reused after that, including by the
                // alternate branch below.
                return env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound23 != null ? ControlNameTable.UnsetCompound23 : (ControlNameTable.UnsetCompound23 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.TextName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // Reached only when the bare DotType pattern failed. It matches AndAssignType, binding
            // X and Y from its first operand and Z from its second.
            if ((frameStream = ResolveAlternate(a1, emptyframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameStream.getHead());
                // Returns AssignKeyword applied to (DotKeyword(ToRes(X) IdKeyword(TextName))
                // ForceType(StringType(), Z)), reusing the cached UnsetCompound23.
                return env.lookupVariable(ParserSymbols.AssignKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound23 != null ? ControlNameTable.UnsetCompound23 : (ControlNameTable.UnsetCompound23 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.TextName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // Neither pattern matched the bound expression.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Applies the AndAssignType functor check and passes that form's operands to
        /// ScanAlternate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.AndAssignType)) != null) {
                return ScanAlternate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first AndAssignType operand with ResolveAlternateTail, then binds the
        /// remaining operands in BindAlternate through label 1. An empty operand list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureStream = ResolveAlternateTail(exp.car, cframe, env, globals);
                return closureStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one operand after the DotType form and binds it to Z in the frame that
        /// already holds X and Y. Example: operands (pair v) arrive here as (v), giving Z=v, while
        /// (v w) or () fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the DotType functor check to the first AndAssignType operand and passes its
        /// operands to BindPairValues.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternateTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.DotType)) != null) {
                return BindPairValues(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Requires exactly two operands, binding the first to X and the second to Y. Example:
            // (a b) has Length 2, so X=a and Y=b. (a) or (a b c) return theEmptyStream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotType functor check used by id 2's first pattern on the whole bound expression. Its
        /// operands go to BindConditionPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.DotType)) != null) {
                return BindConditionPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Uses the same two-operand rule as BindPairValues: X gets the first operand, Y the
            // second, and any other count fails.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument binder for closure id 1. The single argument is bound directly to X instead of
        /// Expression, because LookupSum reads X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return bindings;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 1. It applies the MapTagProperty value from env to the one-element list (X)
        /// and returns the result unchanged, without testing any pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSum(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.MapTagProperty).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Argument binder for closure id 0. It binds the single argument to Expression, like
        /// BindOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return bindings;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body entry for id 0. It delegates to EvaluateListHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunListHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateListHead(env, globals);
        }
        /// <summary>
        /// Uses the same two-pattern order as EvaluateFirstOnly: a bare DotType form first, then an
        /// AndAssignType whose first operand is a DotType form. The second branch hands off to
        /// DefineAndSolve instead of building its result inline.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a1 = env.lookupVariable(ParserSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameStream;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((frameStream = ResolveListTail(a1, emptyframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameStream.getHead());
                // Returns DotKeyword applied to (ToRes(X) IdKeyword(SizeName)). The (SizeName)
                // compound is cached in ControlNameTable.UnsetCompound26, the same cache
                // DefineAndSolve reads.
                return env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound26 != null ? ControlNameTable.UnsetCompound26 : (ControlNameTable.UnsetCompound26 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.SizeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // Binds X and Y from the DotType operand of AndAssignType and Z from the value that
            // follows it.
            if ((frameStream = ResolveListHead(a1, emptyframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameStream.getHead());
                // DefineAndSolve looks up X and Z and defines further variables, so it must
                // receive this adjoined environment and not the captured one.
                return DefineAndSolve(env, globals);
            } else {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Builds an assignment of ToRes(Z) to the IdKeyword(SizeName) member of ToRes(X). When the
        /// complete type name found for X equals VbLabelTypeName, it first adds a matching
        /// assignment to the MinimumSizeName member through StatementsControl.AddPreStats.
        /// CompleteName is GetCompleteNameSafe applied to the result of GetTypeName on (X), both
        /// reached through SymbolTableName. CompleteName, UpgradedSizeValue and UpgradedX are
        /// defined in that order, and forceAllSolutions is called on each result before the branch
        /// reads them back by lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.CompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetCompleteNameSafe, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.UpgradedSizeValue, env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.UpgradedX, env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // preStats holds the result of the optional pre-statement, and it is forced below
            // whichever branch assigns it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable preStats;
            // EqualPredicate compares CompleteName with ControlNameTable.VbLabelTypeName. Any
            // first result other than Globals.FALSE counts as a match and takes the AddPreStats
            // branch.
            if (env.lookupVariable(ParserSymbols.EqualPredicate).apply(env.lookupVariable(ParserSymbols.CompleteName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlNameTable.VbLabelTypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                // Adds AssignKeyword(DotKeyword(UpgradedX IdKeyword(MinimumSizeName))
                // UpgradedSizeValue) through AddPreStats on the StatementsControl object. The
                // (MinimumSizeName) compound is cached in ControlNameTable.UnsetCompound25 on
                // first use.
                preStats = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.AddPreStats, env.lookupVariable(ParserSymbols.StatementsControl)).apply(env.lookupVariable(ParserSymbols.AssignKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.UpgradedX).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound25 != null ? ControlNameTable.UnsetCompound25 : (ControlNameTable.UnsetCompound25 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.MinimumSizeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.UpgradedSizeValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // Globals.TRUE is assigned so preStats is never null when forceAllSolutions runs
                // below.
                preStats = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            // preStats is forced here, before the main assignment is built and returned.
            preStats.forceAllSolutions();
            // Returns AssignKeyword(DotKeyword(UpgradedX IdKeyword(SizeName)) UpgradedSizeValue),
            // reusing UnsetCompound26. For a VbLabelTypeName match, both the SizeName and
            // MinimumSizeName members receive the same UpgradedSizeValue.
            return env.lookupVariable(ParserSymbols.AssignKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.UpgradedX).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound26 != null ? ControlNameTable.UnsetCompound26 : (ControlNameTable.UnsetCompound26 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.SizeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.UpgradedSizeValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// AndAssignType functor check for id 0's second pattern. Its operands go to ScanListHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveListHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.AndAssignType)) != null) {
                return ScanListHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first AndAssignType operand with ResolveListItem. An empty operand list
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureStream = ResolveListItem(exp.car, cframe, env, globals);
                // Label 0 continues in BindListItem with the remaining operands and each frame
                // that ResolveListItem produced.
                return closureStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{
                    exp.cdr,
                    env,
                    globals
                }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly one operand must follow the DotType form. It becomes Z, the value
            // DefineAndSolve passes through ToRes.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the DotType functor check to the first AndAssignType operand and passes its
        /// operands to BindListPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveListItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.DotType)) != null) {
                return BindListPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Two-operand rule: X comes from the first operand and Y from the second. One or three
            // operands fail with theEmptyStream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotType functor check for id 0's first pattern on the whole bound expression. Its
        /// operands go to BindListTwo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveListTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.DotType)) != null) {
                return BindListTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Uses the same X and Y binding as BindListPair. Example: (a b) gives X=a and Y=b,
            // while (a) fails.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation dispatcher reached through GenericInternalFunction during flatmap. label
        /// selects the step created with that number: 3 is ScanArgumentsTail, 2 ScanSegment, 1
        /// BindAlternate and 0 BindListItem. state is the array built at the flatmap site, and arg
        /// is the frame yielded by the previous step. These labels must stay in step with the
        /// numbers passed to GenericInternalFunction, or frames would reach the wrong pattern step.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
            switch (label) {
            case 3:
                returnValue = ScanArgumentsTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 2:
                returnValue = ScanSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 1:
                returnValue = BindAlternate((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 0:
                returnValue = BindListItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // A label outside 0 to 3 falls through with returnValue still null.
            return returnValue;
        }
        /// <summary>
        /// Selects which of the four bodies apply runs. It is set once by the constructor and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid is stored here. env goes to the ClosureAtom base constructor, and apply later
        /// reads it back as env.
        /// </summary>
        public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Binds args, runs the selected body in env adjoined with the new frame and returns the
        /// body's result. exp is consulted only when binding failed.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            // Each case pairs a binder with its body: 3 is BindOperand with RunWithOperand, 2 is
            // BindFirstOnly with RunWithFirstOnly, 1 is BindSingleOperand with LookupSum, and 0 is
            // BindListHead with RunListHead.
            switch (closureid) {
            case 3:
                frame = BindOperand(args, env, globals);
                if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The body sees the captured env plus the new frame, so Expression resolves to
                    // the single argument.
                    result = RunWithOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
                break;
            case 2:
                frame = BindFirstOnly(args, env, globals);
                if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = RunWithFirstOnly(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
                break;
            case 1:
                frame = BindSingleOperand(args, env, globals);
                if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = LookupSum(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
                break;
            case 0:
                frame = BindListHead(args, env, globals);
                if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = RunListHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
                break;
            }
            // Runs only when binding failed because of a wrong argument count. A closureid outside
            // 0 to 3 leaves frame null, skips this block and returns null.
            if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // When exp is the CallXOperator symbol, the call fails with the empty stream.
                if ((object)exp == (object)ParserSymbols.CallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // Any other symbol exp is returned as the result.
                    result = exp;
                } else {
                    // A non-symbol exp ends evaluation with OutOfTheLanguageException carrying
                    // exp.
                    throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the closure into the given environment with the same closureid. globals is passed
        /// as null, and the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchClosure(closureid, env, null);
        }
    }
}

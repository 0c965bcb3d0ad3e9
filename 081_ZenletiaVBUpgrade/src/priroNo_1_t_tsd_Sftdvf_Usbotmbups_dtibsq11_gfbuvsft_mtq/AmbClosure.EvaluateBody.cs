/*
 * Rewrites the statement bound to Stat into a new Seq form built around the NewDeclaration
 * binding, choosing the shape by which pattern the statement matches first. A Try pattern is tried
 * first, then a segment pattern under Sch, then a sequence pattern under Sch, and a plain Seq is
 * the fallback. The Try pattern is matched by a chain of methods: MatchTry strips the Try functor,
 * MatchTryArgs matches the first argument through MatchBody and MatchSeq, and the Bind methods add
 * bindings such as Code, InternalBody and Rest to a frame. Each matcher returns a stream of
 * frames, and theEmptyStream marks no match.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Each branch adjoins the first frame of a successful match to env, so later lookups such
        /// as Expr4 or NewVarName read values bound by that match. The branches are ordered: once
        /// one matches, the later patterns are never tried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the Stat value is matched. Any further elements of that stream are
            // ignored here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp mr_expr = env.lookupVariable(ParserSymbols.Stat).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_result = null;
            // Every pattern starts from the empty frame, so bindings from a failed attempt never
            // reach the next attempt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame currentframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Failure is detected by reference comparison with the shared empty-stream instance,
            // so a matcher must return exactly theEmptyStream to report no match.
            bool Mf_BoolExpr_80 = (object)(mf_result = this.MatchTry(mr_expr, currentframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!Mf_BoolExpr_80)
            {
                // Only the first matching frame is used, even if the stream holds more.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mf_result.getHead());
                // Builds DiscardVariables applied to a single Seq. Inside it, S1, NewDeclaration
                // and S2 are joined with crossAppend, then a DiscardTry call on NewVarName and
                // Stat is added with crossCons, followed by S3.
                return env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.NewDeclaration).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.DiscardTry).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else
            {
                // The second pattern runs MatchSchArgs with a SegmentMatcher. Its frames are then
                // flatmapped through SchMatcherInternalFunction under the Sch symbol, using a
                // second, separate SegmentMatcher over the same env.
                Mf_BoolExpr_80 = (object)(mf_result = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmbClosure.SegmentMatcher(env), null), mr_expr, currentframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmbClosure.SegmentMatcher(env), null), mr_expr, env))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!Mf_BoolExpr_80)
                {
                    // Rebinding env here makes Sch2, SeqAtt1, SeqAtt2 and Expr4 from the segment
                    // match visible to the lookups below.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mf_result.getHead());
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_175 = env.lookupVariable(ParserSymbols.DiscardVariables);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_176 = env.lookupVariable(ParserSymbols.SeqKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_177 = env.lookupVariable(ParserSymbols.S1);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_178 = env.lookupVariable(ParserSymbols.NewDeclaration);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_179 = env.lookupVariable(ParserSymbols.S2);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_180 = env.lookupVariable(ParserSymbols.CaretKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_181 = env.lookupVariable(ParserSymbols.Sch);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_182 = env.lookupVariable(ParserSymbols.SeqKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_183 = env.lookupVariable(ParserSymbols.SeqAtt1);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_184 = env.lookupVariable(ParserSymbols.CaretKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_185 = env.lookupVariable(ParserSymbols.Sch2);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_186 = env.lookupVariable(ParserSymbols.EqualsKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_187 = env.lookupVariable(ParserSymbols.IdKeyword);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mf_188;
                    // The one-element compound holding UnderscoreSeparator is built on first use
                    // and cached in a static slot. Later calls, and the sequence branch below,
                    // reuse the same instance.
                    if (UsingDefaultsTable.UsingsCompoundSlot3 != null) mf_188 = UsingDefaultsTable.UsingsCompoundSlot3;
                    else
                    {
                        mf_188 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UsingDefaultsTable.UnderscoreSeparator, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        UsingDefaultsTable.UsingsCompoundSlot3 = mf_188;
                    }
                    // Result shape: DiscardVariables(Seq(S1, NewDeclaration, S2, Caret(Sch,
                    // Seq(SeqAtt1, Caret(Sch2, Equals(Id(cached), Expr4)), SeqAtt2)), S3)). Here
                    // S1, NewDeclaration, S2, SeqAtt1, SeqAtt2 and S3 are spliced with
                    // crossAppend, and the other parts are added as single elements.
                    return mf_175.apply(mf_176.apply(mf_177.crossAppend(mf_178.crossAppend(mf_179.crossAppend(mf_180.apply(mf_181.crossCons(mf_182.apply(mf_183.crossAppend(mf_184.apply(mf_185.crossCons(mf_186.apply(mf_187.apply(mf_188, null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr4).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.SeqAtt2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }
                else
                {
                    // The third pattern has the same structure as the segment pattern, but uses
                    // SequenceMatcher in both places.
                    Mf_BoolExpr_80 = (object)(mf_result = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmbClosure.SequenceMatcher(env), null), mr_expr, currentframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmbClosure.SequenceMatcher(env), null), mr_expr, env))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!Mf_BoolExpr_80)
                    {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mf_result.getHead());
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_189 = env.lookupVariable(ParserSymbols.DiscardVariables);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_190 = env.lookupVariable(ParserSymbols.SeqKeyword);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_191 = env.lookupVariable(ParserSymbols.S1);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_192 = env.lookupVariable(ParserSymbols.NewDeclaration);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_193 = env.lookupVariable(ParserSymbols.S2);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_194 = env.lookupVariable(ParserSymbols.Replace);
                        // Builds Equals(Id(NewVarName), Expr4) ahead of time. It becomes the first
                        // argument of the Replace call below.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_195 = env.lookupVariable(ParserSymbols.EqualsKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr4).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_196 = env.lookupVariable(ParserSymbols.EqualsKeyword);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_197 = env.lookupVariable(ParserSymbols.IdKeyword);
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mf_198;
                        if (UsingDefaultsTable.UsingsCompoundSlot3 != null) mf_198 = UsingDefaultsTable.UsingsCompoundSlot3;
                        else
                        {
                            mf_198 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UsingDefaultsTable.UnderscoreSeparator, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                            UsingDefaultsTable.UsingsCompoundSlot3 = mf_198;
                        }
                        // Result shape: DiscardVariables(Seq(S1, NewDeclaration, S2,
                        // Replace(Equals(Id(NewVarName), Expr4), Equals(Id(cached), Expr4), Stat),
                        // S3)). The Replace call and Stat are each added as single elements.
                        return mf_189.apply(mf_190.apply(mf_191.crossAppend(mf_192.crossAppend(mf_193.crossAppend(mf_194.apply(mf_195.crossCons(mf_196.apply(mf_197.apply(mf_198, null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr4).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    }
                    else
                    {
                        // When no pattern matches, the code continues with the empty frame rather
                        // than failing. Stat is then inserted unchanged.
                        mf_result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mf_result.getHead());
                        // Unlike the other branches, this result has no DiscardVariables wrapper.
                        // It is Seq(S1, NewDeclaration, S2, Stat, S3), with Stat added as one
                        // element between S2 and S3.
                        return env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.NewDeclaration).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
                    }
                }
            }
        }
        /// <summary>
        /// If exp has the Try functor, the check returns a non-null expression whose cdr is the Try
        /// argument list. Any other form yields theEmptyStream, meaning no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TryKeyword)) != null)
            {
                return this.MatchTryArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A Try with no arguments does not match. Otherwise the first argument must match
        /// MatchBody, and the remaining arguments are handled per resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // For each frame produced by MatchBody, the continuation with selector 1 receives
                // that frame together with the remaining arguments, env and globals. For (Try (Seq
                // a b) c), the first argument is (Seq a b) and the remaining list is (c).
                return this.MatchBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the whole remaining list, passing it as both the expression and the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rest is bound to a SegmentAtom over the entire list, ending at nil, so this step
            // always succeeds, including on an empty list. The updated frame is returned as a
            // single result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matching the Seq form comes first. Every frame it yields is then extended by the
        /// continuation with selector 0, which receives the whole original exp, not just its
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mf_result = null;
            mf_result = this.MatchSeq(exp, cframe, env, globals);
            // exp still refers to the full body expression here because MatchSeq received a copy
            // of the reference. For (Seq a b), the continuation gets (Seq a b) itself.
            return mf_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Records the entire body expression under InternalBody, alongside the Code segment bound
        /// earlier. The frame is returned as the single match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInternalBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.InternalBody, exp));
            return cframe;
        }
        /// <summary>
        /// Only a form whose functor is SeqKeyword matches. Its argument list, the cdr, goes to
        /// BindCode, and anything else yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
            {
                return this.BindCode(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the argument list as both the expression and the segment start, so the whole list
        /// becomes one segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCode(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindCodeSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCodeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Code is bound to every argument of the Seq form as one SegmentAtom ending at nil.
            // For example, (Seq a b) binds Code to the segment (a b), and (Seq) binds it to an
            // empty segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Code, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    }
}

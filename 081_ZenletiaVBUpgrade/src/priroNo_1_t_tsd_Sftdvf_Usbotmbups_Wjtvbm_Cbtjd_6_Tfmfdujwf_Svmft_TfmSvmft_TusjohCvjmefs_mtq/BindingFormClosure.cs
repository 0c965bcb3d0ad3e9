/*
 * Rewrites one matched argument form into a nested tree of tag-function applications, as one of
 * four rules chosen by closureid. apply runs the rule's Match…Args method, which accepts exactly
 * one argument and passes it to a nested SchMatcherFunc. Each matcher checks for the
 * SpecialMarkTagSymbol functor, an exact operand count and a leading literal name, then records
 * the following operands as VarNameSymbol and ValueKeywordSymbol bindings in a frame. That frame
 * is adjoined to the closure's environment, and the paired ExpandForm method looks those names up
 * to build the output. When exp is the CallXOperatorSymbol object, every match is expanded lazily
 * through flatmap and call; otherwise only the first one is, and a failed match falls back to an
 * empty stream, the symbol itself or an exception.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TusjohCvjmefs_mtq
{
    /// <summary>
    /// Closure whose rule is fixed by closureid: 3 pairs MatchFormArgs with ExpandForm3, 2 pairs
    /// MatchAltFormArgs with ExpandForm2, 1 pairs MatchTailArgs with ExpandForm1, and 0 pairs
    /// MatchSingleArgs with ExpandForm0. The class is marked Serializable, as are its nested
    /// matchers, each of which holds an Environment reference.
    /// </summary>
    [Serializable]
    public class BindingFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matcher for rule 3. It succeeds only on a one-element argument list whose element passes
        /// HeadBindingMatcher, that is, a SpecialMarkTagSymbol form whose operands are the
        /// ToStringMethodName constant followed by one value. It returns a stream of frames, or
        /// KStream.theEmptyStream when the list has zero elements or more than one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty PairFrame, so the resulting frames hold only bindings
            // made by this rule's matcher and none copied from env.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts exp only when it has exactly one element: nil fails the first test, and a
            // non-nil cdr means two or more arguments. Example: (a) passes, while () and (a b)
            // both return the empty stream.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // MatchSchArgs applies the one-matcher list to the single argument, starting from
                // the empty frame. Its stream is then flatmapped through a
                // SchMatcherInternalFunction given the same matcher list, argument and
                // environment, so the matcher library produces the final frames. A separate
                // HeadBindingMatcher is built for each of the two uses.
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BindingFormClosure.HeadBindingMatcher(env), null), exp.car, emptyframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BindingFormClosure.HeadBindingMatcher(env), null), exp.car, env));
            }
            else
            {
                // apply detects a failed match by comparing param with this same singleton
                // instance, so failure is reported with exactly this object.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds rule 3's output from env, which must already hold the VarNameSymbol binding made
        /// by HeadBindingMatcher. Each tag function is fetched with lookupVariable when the method
        /// runs, so the output depends on what those symbols are bound to in env. The shape is
        /// StringBuilderUnmark(Caret(Sch, Funcall(Dot(Id(var), Id(ToStringMethodName))))), and
        /// every application passes null as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandForm3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The one-element list holding ToStringMethodName is built on first use and kept in
            // the static LiteralConstants.PlaceholderCompound5. Later calls, from this or any
            // other closure, reuse that same object.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cached = LiteralConstants.PlaceholderCompound5;
            if (cached == null)
            {
                cached = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LiteralConstants.ToStringMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                LiteralConstants.PlaceholderCompound5 = cached;
            }
            // Reading from the inside out: the value bound to VarNameSymbol is wrapped by
            // IdTagSymbol's function, and so is the cached name list. DotTagSymbol joins the two,
            // and FuncallTagSymbol wraps the dot. SchSymbol's value is crossCons'd in front of
            // that. CaretTagSymbol and then StringBuilderUnmarkSymbol wrap the whole. The result
            // is whatever stream the outermost apply returns.
            return env.lookupVariable(RuleSymbols.StringBuilderUnmarkSymbol).apply(env.lookupVariable(RuleSymbols.CaretTagSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.FuncallTagSymbol).apply(env.lookupVariable(RuleSymbols.DotTagSymbol).apply(env.lookupVariable(RuleSymbols.IdTagSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdTagSymbol).apply(cached, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Matcher for rule 2, with the same single-argument path as MatchFormArgs but using
        /// TwoBindingMatcher. That matcher wants the AssignName constant followed by two values and
        /// binds VarNameSymbol and ValueKeywordSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BindingFormClosure.TwoBindingMatcher(env), null), exp.car, emptyframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BindingFormClosure.TwoBindingMatcher(env), null), exp.car, env));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds rule 2's output. AssignTagSymbol's function is applied to the Id-wrapped
        /// VarNameSymbol value and the ValueKeywordSymbol value; the result is then wrapped by
        /// SchSymbol, CaretTagSymbol and StringBuilderUnmarkSymbol, as in ExpandForm3. Both
        /// bindings from TwoBindingMatcher must be in env. No cached compound is needed, because no
        /// literal name appears in this output.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandForm2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The ValueKeywordSymbol value is passed in directly, not through IdTagSymbol as the
            // variable is.
            return env.lookupVariable(RuleSymbols.StringBuilderUnmarkSymbol).apply(env.lookupVariable(RuleSymbols.CaretTagSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.AssignTagSymbol).apply(env.lookupVariable(RuleSymbols.IdTagSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueKeywordSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Matcher for rule 1, using AltTwoBindingMatcher. It accepts a SpecialMarkTagSymbol form
        /// whose operands are the AppendName constant followed by two values. This method feeds
        /// ExpandForm1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Same single-argument path as MatchFormArgs; only the matcher type differs.
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BindingFormClosure.AltTwoBindingMatcher(env), null), exp.car, emptyframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BindingFormClosure.AltTwoBindingMatcher(env), null), exp.car, env));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds rule 1's output: CallTagSymbol's function applied to a Dot of Id(var) and
        /// Id(AppendName), plus the ValueKeywordSymbol value, wrapped as in the other ExpandForm
        /// methods. It differs from ExpandForm3 by passing the extra value argument and by using
        /// CallTagSymbol rather than FuncallTagSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandForm1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Cached lazily in the static PlaceholderCompound6, which is separate from
            // ExpandForm3's cache because the two lists hold different names.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cached = LiteralConstants.PlaceholderCompound6;
            if (cached == null)
            {
                cached = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(LiteralConstants.AppendName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                LiteralConstants.PlaceholderCompound6 = cached;
            }
            // The argument list given to CallTagSymbol's function has two entries: first the dot
            // expression, then the value bound by AltTwoBindingMatcher.
            return env.lookupVariable(RuleSymbols.StringBuilderUnmarkSymbol).apply(env.lookupVariable(RuleSymbols.CaretTagSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.CallTagSymbol).apply(env.lookupVariable(RuleSymbols.DotTagSymbol).apply(env.lookupVariable(RuleSymbols.IdTagSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdTagSymbol).apply(cached, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueKeywordSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Matcher for rule 0, using TailBindingMatcher. It accepts a SpecialMarkTagSymbol form
        /// whose operands are the DotName constant followed by one value, which is bound to
        /// VarNameSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BindingFormClosure.TailBindingMatcher(env), null), exp.car, emptyframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new BindingFormClosure.TailBindingMatcher(env), null), exp.car, env));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The simplest rule: the VarNameSymbol value is wrapped only by IdTagSymbol, then by
        /// SchSymbol, CaretTagSymbol and StringBuilderUnmarkSymbol. Example: a match whose value is
        /// x yields StringBuilderUnmark(Caret(Sch, Id(x))).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandForm0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(RuleSymbols.StringBuilderUnmarkSymbol).apply(env.lookupVariable(RuleSymbols.CaretTagSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.IdTagSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Callback for the GenericInternalFunction objects that apply creates for flatmap. label
        /// repeats the closureid that created it, state[0] holds the Globals passed to apply, and
        /// arg is a stream element whose head is a match frame. Each call adjoins that frame to
        /// this closure's own env and runs that label's ExpandForm; a label outside 0 to 3 returns
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label)
            {
                case 3:
                    // The adjoined environment is first written to the static
                    // InternalFunction.addjoinresult and then read back. That field is shared by
                    // every caller and holds only the latest environment, so another call can
                    // overwrite it at any time.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    // state[0] is cast to Globals. apply always stores globals in that slot, so
                    // any other code that builds a state array must use the same layout.
                    ret = ExpandForm3(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    ret = ExpandForm2(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    ret = ExpandForm1(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    ret = ExpandForm0(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Selects the rule that apply runs and is carried over by getcopy; only the values 0 to 3
        /// have rules.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only cid and the environment handed to the base
        /// class are kept.
        /// </summary>
        public BindingFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the rule for closureid on args. exp acts as a mode: when it is the
        /// CallXOperatorSymbol object, every match frame is expanded lazily through flatmap;
        /// otherwise only the first frame is expanded, right away. When nothing matches, the
        /// fallback after the switch decides the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable param = null;
            bool flag;
            object[] callState;
            switch (this.closureid)
            {
                case 3:
                    // param is the stream of match frames. It is KStream.theEmptyStream when the
                    // single argument does not fit HeadBindingMatcher or the argument count is not
                    // one.
                    param = MatchFormArgs(args, env, globals);
                    flag = (param != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flag)
                    {
                        // exp is compared with != against the CallXOperatorSymbol object, so only
                        // that object selects the all-matches branch.
                        flag = (exp != RuleSymbols.CallXOperatorSymbol);
                        if (flag)
                        {
                            // Only param.getHead() is used, so any further frames in the stream
                            // are not expanded on this branch.
                            ret = ExpandForm3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(param.getHead())), globals);
                        }
                        else
                        {
                            // The flatmap function captures this closure, label 3 and a one-slot
                            // state array holding globals, and call later unpacks them. The label
                            // must equal this case's closureid for call to pick the same
                            // ExpandForm.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream3 = param;
                            BindingFormClosure closure3 = this;
                            int label3 = 3;
                            callState = new object[1];
                            callState[0] = globals;
                            ret = stream3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure3, label3, callState));
                        }
                    }
                    break;
                case 2:
                    // Rule 2 follows the same steps as case 3, with MatchAltFormArgs and
                    // ExpandForm2.
                    param = MatchAltFormArgs(args, env, globals);
                    flag = (param != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flag)
                    {
                        flag = (exp != RuleSymbols.CallXOperatorSymbol);
                        if (flag)
                        {
                            ret = ExpandForm2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(param.getHead())), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream2 = param;
                            BindingFormClosure closure2 = this;
                            int label2 = 2;
                            callState = new object[1];
                            callState[0] = globals;
                            ret = stream2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure2, label2, callState));
                        }
                    }
                    break;
                case 1:
                    // Rule 1 follows the same steps, with MatchTailArgs and ExpandForm1.
                    param = MatchTailArgs(args, env, globals);
                    flag = (param != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flag)
                    {
                        flag = (exp != RuleSymbols.CallXOperatorSymbol);
                        if (flag)
                        {
                            ret = ExpandForm1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(param.getHead())), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream1 = param;
                            BindingFormClosure closure1 = this;
                            int label1 = 1;
                            callState = new object[1];
                            callState[0] = globals;
                            ret = stream1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure1, label1, callState));
                        }
                    }
                    break;
                case 0:
                    // Rule 0 follows the same steps, with MatchSingleArgs and ExpandForm0.
                    param = MatchSingleArgs(args, env, globals);
                    flag = (param != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flag)
                    {
                        flag = (exp != RuleSymbols.CallXOperatorSymbol);
                        if (flag)
                        {
                            ret = ExpandForm0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(param.getHead())), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream0 = param;
                            BindingFormClosure closure0 = this;
                            int label0 = 0;
                            callState = new object[1];
                            callState[0] = globals;
                            ret = stream0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure0, label0, callState));
                        }
                    }
                    break;
            }
            // Fallback for a failed match. It sits after the switch so it serves every rule, and
            // it tests param again because on failure each case leaves ret unset.
            flag = (param != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag)
            {
                // In the all-matches mode, having no match gives an empty result rather than an
                // error.
                flag = (exp == RuleSymbols.CallXOperatorSymbol);
                if (flag)
                {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Otherwise a symbol exp is returned unchanged, so the closure passes symbols
                    // through. Any other exp falls outside these rules and raises
                    // OutOfTheLanguageException carrying exp.
                    flag = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (flag)
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Makes a closure with the same rule bound to another environment. The constructor does
        /// not keep globals, so passing null loses nothing.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new BindingFormClosure(closureid, env, null);
        }

        /// <summary>
        /// Matcher used by rule 3. match delegates to MatchBindingExpression, which checks for the
        /// SpecialMarkTagSymbol functor, and then to BindHeadValue, which checks the operands and
        /// extends the frame. Failure at any step yields KStream.theEmptyStream.
        /// </summary>
        [Serializable]
        public class HeadBindingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public HeadBindingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // wfeFunctorCheckExpression returns null unless exp passes its check against
                // SpecialMarkTagSymbol. A non-null result is cast to Compound, and its cdr holds
                // the form's operands.
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SpecialMarkTagSymbol)) != null)
                {
                    return this.BindHeadValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Requires exactly two operands: the literal name and one value. The length test
                // runs first, so car is never read on a shorter list. Example: (ToStringMethodName
                // x) has Length 2 and passes, while (ToStringMethodName x y) has 3 and fails.
                bool flag = !(exp.Length() == 2);
                if (!flag)
                {
                    // equalp compares the first operand with the ToStringMethodName constant; any
                    // other leading name fails the match.
                    flag = exp.car.equalp(LiteralConstants.ToStringMethodName);
                    if (!flag)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        // Binds VarNameSymbol to the second operand. The frame returned by
                        // addBinding is the one passed on, so the assignment back to cframe is
                        // what carries the binding out.
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                        exp = exp.cdr;
                        // On success, the extended frame is returned cast to Flowable; the empty
                        // stream is the failure value.
                        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return this.MatchBindingExpression(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Matcher used by rule 2. It takes the same steps as HeadBindingMatcher but requires the
        /// AssignName constant followed by exactly two values, which it binds to VarNameSymbol and
        /// ValueKeywordSymbol.
        /// </summary>
        [Serializable]
        public class TwoBindingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public TwoBindingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SpecialMarkTagSymbol)) != null)
                {
                    return this.BindPairValues(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Length 3 covers the name and two values. Example: (AssignName v e) passes, with
                // VarNameSymbol bound to v and ValueKeywordSymbol bound to e, while (AssignName v)
                // fails.
                bool flag = !(exp.Length() == 3);
                if (!flag)
                {
                    flag = exp.car.equalp(LiteralConstants.AssignName);
                    if (!flag)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                        exp = exp.cdr;
                        // The second binding is added to the frame that already holds
                        // VarNameSymbol, so ExpandForm2 finds both names once the frame is
                        // adjoined.
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ValueKeywordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                        exp = exp.cdr;
                        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return this.MatchPairExpression(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Matcher used by rule 1. It is the same as TwoBindingMatcher except that the leading
        /// operand must equal the AppendName constant.
        /// </summary>
        [Serializable]
        public class AltTwoBindingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public AltTwoBindingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltPairExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SpecialMarkTagSymbol)) != null)
                {
                    return this.BindAltPairValues(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltPairValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                bool flag = !(exp.Length() == 3);
                if (!flag)
                {
                    // This literal is the only difference from BindPairValues; the same
                    // VarNameSymbol and ValueKeywordSymbol bindings feed ExpandForm1.
                    flag = exp.car.equalp(LiteralConstants.AppendName);
                    if (!flag)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ValueKeywordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                        exp = exp.cdr;
                        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return this.MatchAltPairExpression(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Matcher used by rule 0. It requires the DotName constant followed by exactly one value,
        /// which it binds to VarNameSymbol for ExpandForm0.
        /// </summary>
        [Serializable]
        public class TailBindingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public TailBindingMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SpecialMarkTagSymbol)) != null)
                {
                    return this.BindTailValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                bool flag = !(exp.Length() == 2);
                if (!flag)
                {
                    // Example: (DotName x) passes and binds x, while (DotName) has Length 1 and
                    // fails before equalp is reached.
                    flag = exp.car.equalp(LiteralConstants.DotName);
                    if (!flag)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                        exp = exp.cdr;
                        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return this.MatchTailExpression(exp, cframe, env, globals);
            }
        }
    }
}

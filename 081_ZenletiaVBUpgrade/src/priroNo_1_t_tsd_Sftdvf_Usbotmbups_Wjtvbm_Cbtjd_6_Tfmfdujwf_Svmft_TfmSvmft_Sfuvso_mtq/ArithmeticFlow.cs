/*
 * Rewrites four rule-language forms, selected by the closure id each instance carries: a
 * pass-through of one argument, a switch whose cases are mapped through a force-rule closure, a
 * force wrapper, and a try form whose statement goes through ForceCreateReturnStatements while its
 * catches and trailing elements are rebuilt. apply matches its arguments into a Frame of bindings,
 * adjoins that frame to the closure's environment and calls the matching Build method. Each Build
 * method looks up the bound symbols and reassembles the output through functions looked up by
 * symbol. Under the CallXOperator marker, the try and switch rules instead flatmap over the match
 * stream with GenericInternalFunction, which re-enters call with a numeric label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq
{
    [System.Serializable]
    public class ArithmeticFlow : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry matcher for the try rule: the argument list must hold exactly one element, the try
        /// expression itself. Matching starts from the empty PairFrame, so bindings from earlier
        /// matches never leak in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Zero arguments or two or more arguments both give the empty stream, which apply
            // treats as a failed match.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchTryExpression(exp.car, a_cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks that the expression is a compound headed by TrySymbol, then hands its elements
        /// after the head on to MatchTryElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTryExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The helper returns null when the functor check fails. On success the reassigned exp
            // is a Compound, which is why the cast on the next line holds.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.TrySymbol)) != null)
                return MatchTryElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Walks the try form's elements in order. The first becomes TryStatement, the second must
        /// be a catches form, and everything after it becomes Rest. Example: the elements s,
        /// (Catches c1 c2), x, y bind TryStatement to s, CatchStatement to the segment c1 c2 and
        /// Rest to the segment x y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTryElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Frames are extended by addBinding, which returns the frame to use from here on,
                // so the result must be reassigned.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.TryStatement, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The catches form is required; a try with only a statement fails. Each frame the
            // catches match yields is passed, through label 1 of call, to MatchRest together with
            // the remaining elements, env and globals stored in the state array in that order.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchCatches(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Reached only through call label 1. Rest always matches, including when no elements
        /// follow the catches form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a segment running from exp up to nil, i.e. the whole remaining list, and
        /// returns the extended frame itself as the result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Same functor check as the try matcher, but for a compound headed by CatchesSymbol; its
        /// elements after the head are all taken as catch statements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.CatchesSymbol)) != null)
                return MatchCatchElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts any element list, including an empty one, so a bare catches form with no clauses
        /// still matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatchElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindCatchStatements(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds CatchStatement to a segment over the whole catch list so the builder can splice
        /// the clauses back in. The frame is returned as the match stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCatchStatements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.CatchStatement, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Rebuilds the try form as TrySymbol's function applied to three parts. First is
        /// ForceCreateReturnStatements applied to the try statement. Second is CatchesSymbol's
        /// function applied to the catch segment. Last come the Rest elements. With the example
        /// above this gives try over (forced s), (catches c1 c2), x, y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rest is joined with crossAppend rather than crossCons, so its elements follow the
            // catches part rather than forming one nested item. The catch segment is passed the
            // same way.
            return env.lookupVariable(CodeRuleSymbols.TrySymbol).apply(env.lookupVariable(CodeRuleSymbols.ForceCreateReturnStatements).apply(env.lookupVariable(CodeRuleSymbols.TryStatement).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.CatchesSymbol).apply(env.lookupVariable(CodeRuleSymbols.CatchStatement).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry matcher for the switch rule: exactly one argument is required, and it must be a
        /// segment atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSwitchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchSwitchSegment(exp.car, a_cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Only a SegmentAtom is accepted. Its segmentValue supplies the case list; any other atom
        /// or compound fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSwitchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                return MatchSwitchCases(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Every case list matches, including an empty one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSwitchCases(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSwitchCases(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Stores the whole case list under SwitchCases as a segment from exp to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSwitchCases(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.SwitchCases, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Builds a new closure with id 2, the force rule, and passes it with the case segment to
        /// the MapSegment function. That result is then wrapped by the Segment function, so the
        /// switch yields a segment again rather than a single expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSwitchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(CodeRuleSymbols.Segment).apply(env.lookupVariable(CodeRuleSymbols.MapSegment).apply(new ArithmeticFlow(2, env, globals).crossCons(env.lookupVariable(CodeRuleSymbols.SwitchCases).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Force rule matcher: one argument of any shape is bound to XSymbol. Any other argument
        /// count fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                a_cframe = a_cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.XSymbol, exp.car));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The one-binding frame is returned directly as the match stream.
            return a_cframe;
        }
        /// <summary>
        /// Output is ForceCreateReturnStatements applied to a one-element list holding the bound
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildForceResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(CodeRuleSymbols.ForceCreateReturnStatements).apply(env.lookupVariable(CodeRuleSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Fallback rule matcher: binds the single argument to AnyOtherThing. It accepts any shape,
        /// but only one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                a_cframe = a_cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.AnyOtherThing, exp.car));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return a_cframe;
        }
        /// <summary>
        /// Returns the bound argument unchanged, making closure id 0 an identity on its one
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAnyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(CodeRuleSymbols.AnyOtherThing);
        }

        /// <summary>
        /// Re-entry point for GenericInternalFunction. The label picks the continuation and state
        /// carries the captured values. Labels 0 and 2 read globals from state[0]. Label 1 reads
        /// the rest list, environment and globals from state[0], state[1] and state[2].
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            switch (label)
            {
                case 2:
                    // The adjoined environment is kept in the static
                    // InternalFunction.addjoinresult before use. Every label 0 or 2 call
                    // overwrites it, so it holds only the latest value.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildTryResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Continuation of MatchTryElements: the incoming arg is the frame produced by the
                // catches match, and it is extended with the Rest binding.
                case 1:
                    result = MatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    // Here arg is not cast to a frame directly; its head is taken as the frame,
                    // matching how apply reads the head of a match stream.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildSwitchResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects the rule apply runs: 0 any, 1 switch, 2 force, 3 try. Any other value matches
        /// nothing, leaving result null and skipping the fallback block.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only the environment, through the base constructor, and the id are kept; globals is not
        /// stored.
        /// </summary>
        public ArithmeticFlow(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// exp is the operator context of the call. Under CallXOperator, try and switch produce
        /// results lazily over the whole match stream; otherwise only the first frame of the match
        /// is used.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wfeQuery = null;


            switch (closureid)
            {
                case 2:
                    wfeQuery = MatchForceArgs(args, env, globals);
                    if (wfeQuery != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = BuildForceResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)wfeQuery.getHead()), globals);
                    break;
                case 3:
                    wfeQuery = MatchTryArgs(args, env, globals);
                    if (wfeQuery != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Example: a try called under CallXOperator flatmaps every matched frame
                        // through label 2. Called any other way, it builds directly from the head
                        // frame.
                        if (exp == CodeRuleSymbols.CallXOperator)
                            result = wfeQuery.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                        else
                            result = BuildTryResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)wfeQuery.getHead()), globals);
                    }
                    break;
                case 1:
                    wfeQuery = MatchSwitchArgs(args, env, globals);
                    if (wfeQuery != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp == CodeRuleSymbols.CallXOperator)
                            result = wfeQuery.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        else
                            result = BuildSwitchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)wfeQuery.getHead()), globals);
                    }
                    break;
                // Rule 0 matches any single argument, so it fails only on argument count.
                case 0:
                    wfeQuery = MatchAnyArgs(args, env, globals);
                    if (wfeQuery != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = BuildAnyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)wfeQuery.getHead()), globals);
                    break;
            }
            // Fallback after a failed match. CallXOperator gets the empty stream, so callers can
            // keep composing. A SymbolAtom context is returned unchanged. Any other context raises
            // OutOfTheLanguageException carrying exp.
            if (wfeQuery == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == CodeRuleSymbols.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// Copies the rule onto another environment with the same closure id. Passing null for
        /// globals changes nothing, because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ArithmeticFlow(this.closureid, env, null);
        }
    }

}

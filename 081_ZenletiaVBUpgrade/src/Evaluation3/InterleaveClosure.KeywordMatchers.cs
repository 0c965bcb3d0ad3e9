/*
 * Holds pattern matchers and evaluation steps of the InterleaveClosure closure atom, which report
 * failure with KStream.theEmptyStream and success with a Frame of bindings. The MatchKeyword
 * methods accept an expression only when it is equalp to one VbNameTable entry. RunMainLoop fills
 * Res from the function held in FunRef and may rewrite it for event calls. It then lets
 * ResolveFirstMatch try a FuncallKeyword form and after that a CallKeyword form, replacing Res
 * with the FRef element bound by the first form that matches. MatchExpressionResult and
 * DispatchMatch take a one-element argument list, bind its element, and pass the resulting frame
 * through a further check.
 */
#pragma warning disable

namespace Zenletia.VBUpgrade.Evaluation3
{
    public partial class InterleaveClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Succeeds only when exp is equalp to VbNameTable.CustFindName. No bindings are added, so
        /// on success the incoming cframe is handed back unchanged as the one-frame result. env and
        /// globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword01(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The test uses equalp on exp. Every other expression yields the empty stream, which
            // the matching code in this class treats as no match.
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.CustFindName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            // Returning cframe itself keeps every binding the caller had already gathered in it.
            return cframe;
        }

        /// <summary>
        /// Same test as MatchKeyword01, but against CtmsFindName. Each MatchKeyword method in this
        /// class differs only in the VbNameTable entry it compares with.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword02(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.CtmsFindName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword03(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.CostQuoteFindName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword04(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.ConvertMetricName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword05(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.ClaimFindName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword06(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.CityStateName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword07(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.UnicodeTextBoxName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword08(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.CheckFindName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword09(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.CarrFindName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword102(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.CanGetFindName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword11(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.BranchFindName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword122(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.BidFindName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword13(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.VbLabelName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword142(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.VbRadioButtonName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword15(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.VbTextBoxName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword162(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.VbCheckBoxName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword17(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.SsDropDownName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword182(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.SsDbComboName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        /// <summary>
        /// This is the last keyword test, comparing with VbComboBoxName. Like the others, it
        /// returns cframe on success and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword19(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.VbComboBoxName)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }

        /// <summary>
        /// Copies the current value of PType into ParamType, then sets AddEwi to Globals.TRUE. The
        /// first assignment is forced with forceAllSolutions before the second runs. The method's
        /// result is whatever setVariable returns for the AddEwi assignment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(WellKnownSymbols.ParamType, env.lookupVariable(WellKnownSymbols.PType)).forceAllSolutions();
			return env.setVariable(WellKnownSymbols.AddEwi, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
        }

        /// <summary>
        /// Matches an argument list of exactly one element and binds that element to FunRef in a
        /// fresh frame. Example: a list (x) yields a frame with FunRef = x, while () and (x y) both
        /// yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starting from PairFrame.nil means the result holds only the FunRef binding and
            // nothing from an outer match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test reads as "exp is non-empty and its cdr is nil", which means a
            // length of one. The same guard appears in MatchExpressionResult and DispatchMatch.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            _cframe = _cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FunRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return _cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Computes Res, adjusts it for event calls, records the call, resolves Res against the
        /// funcall and call patterns, and returns the final Res. Each crossCons onto Compound.nil
        /// below builds a one-element argument list, so FunRef's value is passed as the single
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMainLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Res starts as ResArrow applied to the value of FunRef. Later statements in this
            // method read and set Res, so this defineVariable comes first.
            env.defineVariable(WellKnownSymbols.Res, env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals)).forceAllSolutions();
            (env.lookupVariable(WellKnownSymbols.IsUsercontrolEventCall).apply(env.lookupVariable(WellKnownSymbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(WellKnownSymbols.Res, env.lookupVariable(WellKnownSymbols.RenameEventCallIfNeeded).apply(env.lookupVariable(WellKnownSymbols.GetComponentId).apply(env.lookupVariable(WellKnownSymbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).crossCons(env.lookupVariable(WellKnownSymbols.Res).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals))).forceAllSolutions();
            // The statement above tests IsUsercontrolEventCall on FunRef. When its first result is
            // Globals.FALSE, the conditional yields TRUE and changes nothing. Otherwise Res is
            // replaced by RenameEventCallIfNeeded applied to two arguments in this order: the
            // GetComponentId result for FunRef, then the current Res. CurrentCall is then set to
            // the same FunRef value.
            env.setVariable(WellKnownSymbols.CurrentCall, env.lookupVariable(WellKnownSymbols.FunRef)).forceAllSolutions();
            // ResolveFirstMatch reads the head of Res, so it must come after both Res assignments
            // above. Its own return value is discarded; only its setVariable on Res counts here.
            ResolveFirstMatch(env, globals).forceAllSolutions();
            // Res is looked up afresh here, after every step that may have set it, instead of
            // reusing an earlier value.
            return env.lookupVariable(WellKnownSymbols.Res);
        }

        /// <summary>
        /// Takes the first value of Res and tries two forms in a fixed order: MatchHeadPattern
        /// (FuncallKeyword) first, then MatchTailPattern (CallKeyword). The first success wins, and
        /// the second pattern is then not tried. Example: if the head of Res is (FuncallKeyword f a
        /// b), the frame binds FRef = f and RSymbol to the segment (a b), and Res is set to f.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the Res stream is examined. Any further solutions it holds are not
            // looked at by this method.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp = env.lookupVariable(WellKnownSymbols.Res).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _matchresult = null;
            // Both attempts start from the same empty frame, so a failed head attempt leaves no
            // bindings behind for the tail attempt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((_matchresult = MatchHeadPattern(_exp, _cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The success result is a stream whose head is the frame of bindings. Adjoining
                // that frame lets the following lookup of FRef see the value the pattern bound.
                // The reassigned env exists only inside this method.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)_matchresult.getHead());
                return env.setVariable(WellKnownSymbols.Res, env.lookupVariable(WellKnownSymbols.FRef));
            } 
            if ((_matchresult = MatchTailPattern(_exp, _cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)_matchresult.getHead());
                return env.setVariable(WellKnownSymbols.Res, env.lookupVariable(WellKnownSymbols.FRef));
            } 
            // When neither form matches, this method sets nothing and returns Compound.nil.
            _matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Accepts an expression whose functor is CallKeyword, as judged by
        /// WfeHelper.wfeFunctorCheckExpression; a non-null return counts as a match. The remainder
        /// after the functor (its cdr) is then split by BindRestSegment. Any other shape yields the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment inside the condition replaces exp with the checker's result. That
            // result is then cast to Compound for the cdr access.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.CallKeyword)) != null) {
            return BindRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires at least one element: the first is bound to FRef and the rest becomes a segment
        /// through BindSegment. Example: (f a b) gives FRef = f and a segment over (a b), and (f)
        /// gives FRef = f and an empty segment. An empty list gives the empty stream, so a bare
        /// (CallKeyword) form does not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // exp has already been advanced past the FRef element here, so the segment starts at
            // the second element.
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds RSymbol to a SegmentAtom that runs from exp to Compound.nil, which is the whole
        /// remaining list. No length check is made, so this step never fails, and the extended
        /// frame is returned as the success result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment to cframe matters only for the value returned, since the parameter is
            // not read afterwards.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Mirrors MatchTailPattern for FuncallKeyword forms. ResolveFirstMatch tries this one
        /// first, so an expression accepted here never reaches the CallKeyword test. The arguments
        /// after the functor go to BindRestFirst.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownSymbols.FuncallKeyword)) != null) {
            return BindRestFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Uses the same binding rule as BindRestSegment: FRef takes the first element, the step
        /// fails on an empty list, and BindTailSegment captures what follows. Example:
        /// (FuncallKeyword g x) yields FRef = g and RSymbol bound to the segment (x).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Has the same effect as BindSegment: RSymbol is bound to the segment from exp to the end
        /// of the list, and this step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Accepts only a one-element argument list and binds that element to Function with
        /// BindExpression. ApplyMatchResult then decides whether the binding survives. Example: (t)
        /// passes t on to the check, while () and (t u) give the empty stream without calling
        /// ExecuteMatchCall.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionResult(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return ApplyMatchResult(BindExpression(exp.car, _cframe, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Filters a match frame by running ExecuteMatchCall in env extended with that frame. An
        /// empty match, an empty check result, or a single Globals.FALSE result each give the empty
        /// stream. A single non-FALSE result returns the original frame rather than the check's
        /// value, so callers receive bindings instead of a boolean.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
            // The frame is adjoined on top of env so that ExecuteMatchCall's lookup of Function
            // finds the value bound by BindExpression. The double cast through object is there
            // because the parameter is typed as Flowable.
            _result = ExecuteMatchCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
            if (_result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            _result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else if (_result.isSingletonStream()) {
                if (_result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                _result = matchresult;
                } else {
                    _result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            } else {
                // A result that is neither empty nor a singleton is not decided here. Instead,
                // flatmap passes it to a GenericInternalFunction built on this instance, with the
                // argument 2 and the original frame captured in its object array.
                _result = _result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[] { matchresult }));
            }

            return _result;
        }

        /// <summary>
        /// Applies IsEqual to two values. The first is the GetType/SymbolTableName executor applied
        /// to the value of Function; the second is AmpType applied to a list holding ArrayListName.
        /// That list is built on first use and cached in VbNameTable.PlaceholderCompound02, so
        /// later calls reuse the same compound. IsEqual's result stream is returned as is, and
        /// ApplyMatchResult interprets it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteMatchCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(WellKnownSymbols.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).crossCons(env.lookupVariable(WellKnownSymbols.AmpType).apply(VbNameTable.PlaceholderCompound02 != null? VbNameTable.PlaceholderCompound02:VbNameTable.PlaceholderCompound02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.ArrayListName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals);
        }

        /// <summary>
        /// Adds one binding, Function to exp, to the given frame and returns the extended frame. It
        /// never fails, so whether a match is kept rests entirely on ApplyMatchResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Function, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Calls ValInArrayKeyword with an argument list made of two parts. The first element is
        /// FunctionRefToRes applied to Function. After it come the elements of ForceArgTypes
        /// applied to Function and Exps, spliced in as the tail through crossAppend with
        /// Compound.nil rather than nested. Example: if the first call gives r and ForceArgTypes
        /// gives (a b), ValInArrayKeyword receives (r a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(WellKnownSymbols.ValInArrayKeyword).apply(env.lookupVariable(WellKnownSymbols.FunctionRefToRes).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply(env.lookupVariable(WellKnownSymbols.Function).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals);
        }

        /// <summary>
        /// Uses the same one-element guard as MatchExpressionResult. On success it binds the
        /// element with BindDispatchExpression and returns what ApplyDispatchResult gives for that
        /// frame. Any other list length gives the empty stream without calling either of them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return ApplyDispatchResult(BindDispatchExpression(exp.car, _cframe, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}

/*
 * Rewrites a parsed call expression, held as an s-expression, into a new call form by structural
 * pattern matching. Closure id 1 handles calls whose parameter list starts with a control type and
 * an instance name. Closure id 0 handles one-argument calls on a dotted target whose member equals
 * ControlNameTable.RemoveMethodName. apply binds its single argument as ParserSymbols.Expression,
 * and a Translate method tries its patterns in a fixed order, then builds the output from runtime
 * functions looked up in the environment. Matchers thread a Frame of bindings and return that
 * frame, or KStream.theEmptyStream for no match; continuations are GenericInternalFunction or
 * GenericPromise objects whose integer labels call dispatches back into this class.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq {
    /// <summary>
    /// A closure atom whose behavior is picked by closureid; apply evaluates against this.env, the
    /// environment inherited from ClosureAtom, and holds all matching state in parameters and
    /// frames rather than fields. The label numbers given to GenericInternalFunction and
    /// GenericPromise must stay in step with the cases of call, because call picks the method to
    /// run only from that number: renumbering one side without the other sends a continuation to
    /// the wrong method, with the wrong casts on its state array.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts exactly one argument, meaning a non-nil args list whose cdr is nil. For args (e)
        /// it returns a frame built from PairFrame.nil with ParserSymbols.Expression bound to e.
        /// For () or (e f) it returns KStream.theEmptyStream, which apply treats as a failed
        /// application and answers through its fallback on exp. apply reads the frame back with
        /// getHead and casts it to Frame, so a lone frame here serves as a one-element result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starting from PairFrame.nil means the returned frame holds only the Expression
            // binding; apply layers it on top of this.env with adjoin.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Called by apply once the one-argument frame has been adjoined, so env binds
        /// ParserSymbols.Expression, which TranslateAddCall reads before anything else. The result
        /// is whatever TranslateAddCall built, including Compound.nil when neither Add pattern
        /// fits.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAddRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return TranslateAddCall(env, globals);
        }
        
        /// <summary>
        /// Tries two patterns on the bound expression in order, the three-parameter form carrying a
        /// Parent first and the plain two-parameter form second, and builds a helper extension call
        /// from the bindings of the first one that matches. If neither matches it returns
        /// Compound.nil. Because apply got a non-empty frame from MatchAddArguments, apply returns
        /// that nil as the value instead of falling back to returning exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateAddCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value of the Expression binding; everything below matches
            // against that single s-expression.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            // Both alternatives start from this same empty frame, so bindings made by a failed
            // first attempt are never seen by the second.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The with-parent pattern must come first: MatchAddCall accepts any parameter list
            // with at least two items and puts the extras into ParserSymbols.Rest. A three-item
            // list such as (T, n, p) would therefore also match it, and p would never reach the
            // Parent slot of the output.
            if (((object) (cframe = MatchAddWithParentCall(exp, mframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Only the first frame of the match result is used; any further solutions the
                // matcher streams out are ignored. Adjoining it makes ControlTypeName,
                // NewInstanceName and Parent resolvable by the lookups in the output expression.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()));
                // Applies the ParserSymbols.ExtensionMethodCall function, found through
                // MUtils.the_sexecuting on the Helpers binding, to a seven-item list. The items
                // are ControlHelperName, an IdKeyword form over ControlsName, AddMethodName, a
                // CallKeyword form of an IdKeyword over GetExecutingAssemblyKey with no arguments,
                // ForceType of StringType over the ControlTypeName value, ForceType of StringType
                // over the NewInstanceName value, and ToRes of the Parent value. The two
                // one-element compounds are built once into static ControlNameTable fields and
                // then reused by every call.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.ExtensionMethodCall, env.lookupVariable(ParserSymbols.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.ControlHelperName).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound05 ?? (ControlNameTable.UnsetCompound05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.ControlsName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.AddMethodName).crossCons(env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound01 ?? (ControlNameTable.UnsetCompound01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.GetExecutingAssemblyKey, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.ControlTypeName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.NewInstanceName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Parent).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
            } else if (((object) (cframe = MatchAddCall(exp, mframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Same adjoin step as the first branch; here the frame comes from MatchAddCall and
                // so has no Parent binding.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()));
                // Builds the same helper call as the with-parent branch but with six items,
                // omitting the trailing ToRes of Parent. The bound XSymbol, YSymbol, Rest and
                // FSymbol values are not used, so any parameters past the second and any call
                // elements after the parameter list do not appear in the output.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.ExtensionMethodCall, env.lookupVariable(ParserSymbols.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.ControlHelperName).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound05 ?? (ControlNameTable.UnsetCompound05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.ControlsName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.AddMethodName).crossCons(env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound01 ?? (ControlNameTable.UnsetCompound01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.GetExecutingAssemblyKey, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.ControlTypeName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.NewInstanceName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
            } else {
                // Falls through when neither pattern matches; the Compound.nil returned here
                // travels back through ApplyAddRule to apply unchanged.
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Top of the plain Add pattern. wfeFunctorCheckExpression is asked whether exp is a form
        /// headed by ParserSymbols.CallType; a null result counts as no match, and a non-null one
        /// is cast to Compound so its cdr, the elements after the functor, can go to
        /// MatchAddCallTarget.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.CallType)))) != null) {
                return this.MatchAddCallTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first call element is the target and must be a dot form. For each frame MatchAddDot
        /// yields, flatmap hands that frame to call with label 21 and the state {rest of elements,
        /// env, globals}, which resumes in MatchAddCallParams. Example: for call(dot(a, b),
        /// paramlist(T, n), z) the dot binds X and Y, then label 21 continues on (paramlist(T, n)
        /// z). An empty element list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchAddDot(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 21, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 21: cframe is the frame produced by the dot match. The next
        /// element must be a parameter list; each frame it yields goes to label 20,
        /// MatchAddCallTail, with whatever follows it, for instance (z) in the example above or nil
        /// when the call ends there.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchAddParamList(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 20, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the remaining elements twice to the binder, matching the two-list shape shared by
        /// every Bind...Tail method here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindAddCallTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ParserSymbols.FSymbol to a SegmentAtom over all remaining call elements, including
        /// an empty remainder. This step never returns the empty stream, so the plain Add pattern
        /// accepts any number of elements after the parameter list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.FSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// The parameter-list element must be a ParamListType form; its items after the functor go
        /// to MatchAddParamItems.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.ParamListType)))) != null) {
                return this.MatchAddParamItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires at least two items: the first is bound as ControlTypeName, the second as
        /// NewInstanceName, and the rest, possibly nil, are bound as a segment. Example:
        /// paramlist(T) fails at the second check, while paramlist(T, n, p) binds T, n and a Rest
        /// segment over (p).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddParamItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Reassigning cframe with the result of addBinding is needed on every step,
                // because each later binding and the returned frame must build on the newest
                // frame.
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ControlTypeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.NewInstanceName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Everything after the instance name, even nothing, becomes the Rest segment, so this
            // pattern never fails because of extra parameters.
            return this.BindAddParamRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ParserSymbols.Rest to a SegmentAtom over the leftover parameters; like the tail
        /// binders it always succeeds and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddParamRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// The call target must be a DotType form; its parts go to MatchAddDotParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.DotType)))) != null) {
                return this.MatchAddDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs exactly two parts, bound in order as XSymbol and YSymbol. Neither part is compared
        /// with any name here, so any two-part dot passes this step. Example: dot(a, b) binds X to
        /// a and Y to b, while dot(a, b, c) has Length 3 and yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Top of the with-parent Add pattern. It has the same call-form check as MatchAddCall but
        /// continues through labels 19 and 18, and its parameter step additionally needs a third
        /// item that is bound as Parent.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddWithParentCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.CallType)))) != null) {
                return this.MatchAddWithParentTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the target with MatchAddWithParentDot, then for each frame continues through
        /// label 19 into MatchAddWithParentParams with the remaining elements, env and globals held
        /// in the state array.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddWithParentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchAddWithParentDot(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 19, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 19: matches the parameter list, then passes each resulting frame
        /// with the trailing elements to label 18, MatchAddWithParentTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddWithParentParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchAddWithParentParamList(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 18, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards the remaining elements to BindAddWithParentTail in the same two-list shape as
        /// the other tail binders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddWithParentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindAddWithParentTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds FSymbol to a segment over the trailing call elements; it always succeeds, so extra
        /// elements never stop the with-parent pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddWithParentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.FSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// The parameter element must be a ParamListType form; its items after the functor are
        /// checked by MatchAddWithParentParamItems.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddWithParentParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.ParamListType)))) != null) {
                return this.MatchAddWithParentParamItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires at least three parameters: ControlTypeName, NewInstanceName, then a third that
        /// is not a bare default-value marker and is bound as Parent; anything after it becomes
        /// Rest. Example: paramlist(T, n, p, q) binds Parent to p and Rest to (q), while
        /// paramlist(T, n) fails at the third check, so TranslateAddCall falls back to
        /// MatchAddCall.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddWithParentParamItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ControlTypeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.NewInstanceName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A negative test: if the third item is a DefaultValueType form with no arguments,
                // the whole with-parent match is rejected. Example: paramlist(T, n,
                // defaultvalue()) fails here, MatchAddCall then matches with that item in Rest,
                // and the output carries no Parent. A DefaultValueType form that does carry
                // arguments fails MatchDefaultValue and so is accepted as Parent.
                if (((object) this.MatchDefaultValue(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Binds Parent only after the default-value test, so the binding exists only for a
                // third item that passed it.
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Parent, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Parameters from the fourth on become the Rest segment, which the output does not
            // use.
            return this.BindAddWithParentParamRest(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddWithParentParamRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Succeeds only for a DefaultValueType form with nothing after the functor, returning
        /// cframe unchanged; the sole caller uses it to reject, never to bind.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.DefaultValueType)))) != null) {
                return this.MatchDefaultValueArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// An empty argument list keeps the frame; any argument makes the default-value form fail
        /// to match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same dot-form check as MatchAddDot, used by the with-parent pattern so the two patterns
        /// can be changed independently.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddWithParentDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.DotType)))) != null) {
                return this.MatchAddWithParentDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs exactly two parts, bound as XSymbol then YSymbol without any name comparison;
        /// other lengths yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddWithParentDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-argument check as MatchAddArguments: only an args list of length one produces a
        /// frame binding Expression, otherwise apply takes its fallback path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Called by apply after the one-argument frame has been adjoined, so
        /// ParserSymbols.Expression is bound for TranslateRemoveCall.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRemoveRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return TranslateRemoveCall(env, globals);
        }
        
        /// <summary>
        /// Tries three patterns on the same call shape, one argument on a dotted target named
        /// RemoveMethodName. The by-key form comes first, whose argument must pass the string test;
        /// the at form is next, whose argument must pass the numeric test; the plain form with no
        /// test is last. The plain pattern accepts any single argument, so it must stay last or the
        /// typed patterns would never be reached. When all three fail it returns Compound.nil,
        /// which apply passes through as the value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateRemoveCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Checking for a string before a number means an argument that passes both tests is
            // rewritten through the by-key path.
            if (((object) (cframe = MatchRemoveByKeyCall(exp, mframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()));
                // The by-key rewrite has its own method because it logs a notice first and then
                // inspects the owner of the controls collection.
                return this.TranslateRemoveByKey(env, globals);
            } else if (((object) (cframe = MatchRemoveAtCall(exp, mframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()));
                // Builds CallKeyword applied to a DotKeyword form of ToRes over the Ctrls value
                // and an IdKeyword over RemoveAtMethodName, with ToRes of the Item value as the
                // sole argument. Example: target dot(c, id(RemoveMethodName)) with a numeric item
                // i becomes call(dot(ToRes(c), id(RemoveAtMethodName)), ToRes(i)); the
                // FlagPredicate tail is dropped.
                return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Ctrls).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound03 ?? (ControlNameTable.UnsetCompound03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.RemoveAtMethodName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
            } else if (((object) (cframe = MatchRemoveCall(exp, mframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()));
                // Same shape as the at rewrite but the member is RemoveMethodName, cached in
                // ControlNameTable.UnsetCompound02, so the call is rebuilt with only the target
                // owner and the item.
                return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Ctrls).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound02 ?? (ControlNameTable.UnsetCompound02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.RemoveMethodName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
            } else {
                // No Remove pattern matched; the Compound.nil goes back through ApplyRemoveRule to
                // apply as the value.
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Top of the plain Remove pattern: a CallType form whose elements continue in
        /// MatchRemoveCallTarget.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.CallType)))) != null) {
                return this.MatchRemoveCallTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the target with MatchRemoveDot, then continues through label 17 into
        /// MatchRemoveCallParams for each frame, carrying the remaining elements, env and globals
        /// in the state array.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchRemoveDot(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 17, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 17: matches the parameter list and hands each frame with the
        /// trailing elements to label 16, MatchRemoveCallTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchRemoveParamList(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 16, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards the trailing elements to BindRemoveCallTail in the shared two-list shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindRemoveCallTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ParserSymbols.FlagPredicate to a segment over the trailing call elements; it
        /// always succeeds, and the output does not use it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemoveCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.FlagPredicate, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// The parameter element must be a ParamListType form; its items go to
        /// MatchRemoveParamItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.ParamListType)))) != null) {
                return this.MatchRemoveParamItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one parameter, bound as Item with no type test. Example: paramlist(k) binds Item
        /// to k, while paramlist() or paramlist(k, m) yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveParamItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Item, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The target must be a DotType form; its parts go to MatchRemoveDotParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.DotType)))) != null) {
                return this.MatchRemoveDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first dot part as Ctrls, then requires exactly one more part, which must be an
        /// id form naming RemoveMethodName. Example: dot(c, id(RemoveMethodName)) binds Ctrls to c,
        /// while dot(c) and dot(c, x, y) fail on the length checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Ctrls, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The nil-cdr test pins the dot to exactly two parts; Ctrls is already bound in cframe
            // but is discarded with it if this check fails.
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchRemoveMethodId(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The member part must be an IdType form; its contents go to MatchRemoveMethodName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveMethodId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.IdType)))) != null) {
                return this.MatchRemoveMethodName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes only when the id holds exactly one element that is equalp to
        /// ControlNameTable.RemoveMethodName; it adds no binding and returns cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveMethodName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.RemoveMethodName)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Top of the Remove-at pattern: a CallType form whose elements continue in
        /// MatchRemoveAtCallTarget.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveAtCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.CallType)))) != null) {
                return this.MatchRemoveAtCallTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the target with MatchRemoveAtDot and continues through label 15 into
        /// MatchRemoveAtCallParams for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveAtCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchRemoveAtDot(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 15, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 15: matches the parameter list, then passes each frame with the
        /// trailing elements to label 14, MatchRemoveAtCallTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveAtCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchRemoveAtParamList(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 14, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards the trailing elements to BindRemoveAtCallTail in the shared two-list shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveAtCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindRemoveAtCallTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds FlagPredicate to a segment over the trailing elements; this step always succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemoveAtCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.FlagPredicate, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// The parameter element must be a ParamListType form; its items go to
        /// MatchRemoveAtParamItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveAtParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.ParamListType)))) != null) {
                return this.MatchRemoveAtParamItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one parameter; it is bound as Item first and then the frame is kept only if
        /// FilterNumericItem accepts it, because the numeric test reads Item from the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveAtParamItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.FilterNumericItem(this.BindRemoveAtItem(exp.car, cframe, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Keeps matchresult only when the numeric condition holds for the bound Item. An empty
        /// match stays empty. A single-value condition result keeps the frame unless it is
        /// Globals.FALSE. A result with several values goes through label 13, which returns the
        /// frame for each non-FALSE value and the empty stream for each FALSE one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterNumericItem(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r;
            if (((object) matchresult) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            r = null;
            // The match frame is adjoined so that the Item lookup inside CheckNumericItem sees the
            // value just bound.
            r = this.CheckNumericItem(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) matchresult)), globals);
            if (((object) r) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else if (r.isSingletonStream()) {
                if (((object) r) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    r = matchresult;
                } else {
                    r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            } else {
                // Label 13 carries matchresult in its state so each condition value can map back
                // to the same frame.
                r = r.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 13, new object[] {matchresult}));
            }
            return r;
        }
        
        /// <summary>
        /// Applies ParserSymbols.NumberPredicate to the Item value, then resolves each result
        /// through label 12, ResolveNumericItem, with env and globals carried in the state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNumericItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.NumberPredicate).apply(env.lookupVariable(ParserSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 12, new object[] {env, globals}));
        }
        
        /// <summary>
        /// Binds Item unconditionally and returns the frame; the type check happens afterwards in
        /// FilterNumericItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemoveAtItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Item, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp))));
            return cframe;
        }
        
        /// <summary>
        /// Acts as a short-circuit or: a non-FALSE NumberPredicate result is returned as is, and
        /// only FALSE leads on to the integral-type test. A symbolic result, one that cannot be
        /// reduced to a constant, throws UnknownErrorException rather than counting as false.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNumericItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (((object) arg) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                // On FALSE the decision rests on IsIntegralItemType, whose TRUE or FALSE is
                // resolved through label 11, ResolveIntegralTypeCheck.
                return this.IsIntegralItemType(env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 11, new object[] {env, globals}));
            } else {
                return arg;
            }
        }
        
        /// <summary>
        /// Asks ParserSymbols.GetOnlyType for the type of Item, takes the first value, and returns
        /// Globals.TRUE when it matches a Byte, Integer or Long type form, otherwise Globals.FALSE.
        /// Only the emptiness of the match result matters; its frames are not used. Example: a type
        /// form IntegerType() fails the Byte match and passes the Integer one, giving TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsIntegralItemType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.GetOnlyType).apply(env.lookupVariable(ParserSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((object) (cframe = MatchIntegralType(exp, mframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Combines three alternatives: MatchByteType is computed now, and the Integer and Long
        /// alternatives follow through a GenericPromise with label 10, whose case in turn
        /// interleaves MatchIntegerTypeStep with a promise labelled 9 for MatchLongTypeStep. Each
        /// alternative gets the same exp and starting frame, saved in mframe. Since
        /// IsIntegralItemType tests only for emptiness, the order of alternatives changes only
        /// which frame comes first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegralType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = this.MatchByteType(exp, cframe, env, globals);
            return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) 10, new object[] {exp, mframe, env, globals}));
        }
        
        /// <summary>
        /// Thin step used by call label 9 so the Long alternative runs through the promise
        /// mechanism.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongTypeStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchLongType(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Thin step used by call label 10 so the Integer alternative runs through the promise
        /// mechanism.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegerTypeStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchIntegerType(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts a LongType form; the following args check requires that nothing follows the
        /// functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.LongType)))) != null) {
                return this.MatchLongTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Empty argument list keeps the frame; a LongType form with any argument does not count as
        /// the Long type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an IntegerType form; the following args check requires that nothing follows the
        /// functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegerType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.IntegerType)))) != null) {
                return this.MatchIntegerTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Empty argument list keeps the frame; any argument makes the Integer alternative fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegerTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a ByteType form; this is the alternative MatchIntegralType evaluates first,
        /// without deferral.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByteType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.ByteType)))) != null) {
                return this.MatchByteTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Empty argument list keeps the frame; any argument makes the Byte alternative fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByteTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Final step of the numeric condition: a symbolic value throws UnknownErrorException,
        /// while FALSE and any other value are passed through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveIntegralTypeCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (((object) arg) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        
        /// <summary>
        /// The Remove-at target must be a DotType form; its parts go to MatchRemoveAtDotParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveAtDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.DotType)))) != null) {
                return this.MatchRemoveAtDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first part as Ctrls and requires exactly one more part, an id form. This
        /// target shape is identical to the plain Remove pattern's, so the two patterns are told
        /// apart only by the numeric test on the item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveAtDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Ctrls, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchRemoveAtMethodId(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The member part must be an IdType form; its contents go to MatchRemoveAtMethodName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveAtMethodId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.IdType)))) != null) {
                return this.MatchRemoveAtMethodName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Compares the single id element with ControlNameTable.RemoveMethodName, the same constant
        /// as the plain and by-key patterns, not with RemoveAtMethodName; the input always names
        /// that member and only the output switches to RemoveAtMethodName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveAtMethodName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.RemoveMethodName)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies ParserSymbols.LogDifferentBehaviorEwi to a cached one-element list holding
        /// ControlsRemoveKey, and calls forceAllSolutions on the result so the logging runs now
        /// rather than being left in an unforced stream. The returned value is discarded; the
        /// rewrite comes from TranslateRemoveByKeyCall.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateRemoveByKey(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(ParserSymbols.LogDifferentBehaviorEwi).apply(ControlNameTable.UnsetCompound06 ?? (ControlNameTable.UnsetCompound06 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.ControlsRemoveKey, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).forceAllSolutions();
            return this.TranslateRemoveByKeyCall(env, globals);
        }
        
        /// <summary>
        /// Reads the Ctrls value, the object the Remove member was called on, and checks whether it
        /// has the shape dot(owner, id(ControlsName)) with an owner whose type passes the form or
        /// user-control test. If so the rewrite keeps the owner; otherwise it falls back to a bare
        /// ControlsName identifier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateRemoveByKeyCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.Ctrls).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchControlsOwner binds ObjectType to the owner, and label 8 then keeps the frame
            // only when CheckFormObject does not report FALSE. This is the same filtering
            // FilterStringItem performs, written inline in call.
            if (((object) (cframe = this.MatchControlsOwner(exp, mframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 8, new object[] {env, globals})))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Only the first surviving frame is adjoined, so ObjectType resolves to the owner
                // from that match.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()));
                // Builds call(dot(dot(ToRes(owner), id(ControlsName)), id(RemoveByKeyMethodName)),
                // ForceType(StringType(), Item)). Example: c = dot(f, id(ControlsName)) with f a
                // form and item k becomes a RemoveByKeyMethodName call on f's controls with k
                // forced to the string type.
                return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.ObjectType).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound05 ?? (ControlNameTable.UnsetCompound05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.ControlsName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound04 ?? (ControlNameTable.UnsetCompound04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.RemoveByKeyMethodName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
            } else {
                // Fallback when the owner is not a dot over ControlsName or its type fails both
                // predicates.
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) cframe.getHead()));
                // Builds call(dot(id(ControlsName), id(RemoveByKeyMethodName)),
                // ForceType(StringType(), Item)); the original Ctrls expression does not appear,
                // only a bare ControlsName identifier.
                return env.lookupVariable(ParserSymbols.CallKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound05 ?? (ControlNameTable.UnsetCompound05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.ControlsName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.IdKeyword).apply(ControlNameTable.UnsetCompound04 ?? (ControlNameTable.UnsetCompound04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.RemoveByKeyMethodName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
            }
        }
        
        /// <summary>
        /// Gets the owner's type name by applying ParserSymbols.GetTypeName, run through
        /// MUtils.the_sexecuting on the SymbolTableName binding, to the ObjectType value. It
        /// applies IsAFormPredicate to that name and resolves each result through label 6,
        /// ResolveFormCheck, which may try the user-control predicate next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFormObject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.IsAFormPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.ObjectType).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 6, new object[] {env, globals}));
        }
        
        /// <summary>
        /// Delegates to MatchControlsDot, so the owner test is exactly the dot pattern below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlsOwner(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchControlsDot(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Second half of a short-circuit or: a non-FALSE form result is returned as is, and FALSE
        /// leads to IsAUserControlPredicate on the same type name, resolved through label 5. A
        /// symbolic value throws UnknownErrorException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFormCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (((object) arg) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return env.lookupVariable(ParserSymbols.IsAUserControlPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.ObjectType).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 5, new object[] {env, globals}));
            } else {
                return arg;
            }
        }
        
        /// <summary>
        /// Final step of the owner condition: a symbolic value throws, while FALSE and any other
        /// value pass through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveUserControlCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (((object) arg) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        
        /// <summary>
        /// The Ctrls value must be a DotType form; its parts go to MatchControlsDotParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlsDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.DotType)))) != null) {
                return this.MatchControlsDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first part as ObjectType, then requires exactly one more part, an id form
        /// naming ControlsName. Example: dot(f, id(ControlsName)) binds ObjectType to f; dot(f,
        /// id(Other)) fails at the name check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlsDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ObjectType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchControlsId(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The member part must be an IdType form; its contents go to MatchControlsName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlsId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.IdType)))) != null) {
                return this.MatchControlsName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes only for a single element equalp to ControlNameTable.ControlsName, returning
        /// cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlsName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.ControlsName)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Top of the by-key Remove pattern: a CallType form whose elements continue in
        /// MatchRemoveByKeyTarget.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveByKeyCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.CallType)))) != null) {
                return this.MatchRemoveByKeyTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the target with MatchRemoveByKeyDot and continues through label 4 into
        /// MatchRemoveByKeyParams for each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveByKeyTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchRemoveByKeyDot(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 4, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 4: matches the parameter list and passes each frame with the
        /// trailing elements to label 3, MatchRemoveByKeyTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveByKeyParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchRemoveByKeyParamList(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 3, new object[] {exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards the trailing elements to BindRemoveByKeyTail in the shared two-list shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveByKeyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindRemoveByKeyTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds FlagPredicate to a segment over the trailing elements; it always succeeds and the
        /// output ignores it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemoveByKeyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.FlagPredicate, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// The parameter element must be a ParamListType form; its items go to
        /// MatchRemoveByKeyParamItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveByKeyParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.ParamListType)))) != null) {
                return this.MatchRemoveByKeyParamItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one parameter; it is bound as Item first and then kept only if FilterStringItem
        /// accepts it, since the string test reads Item from the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveByKeyParamItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.FilterStringItem(this.BindRemoveByKeyItem(exp.car, cframe, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same filtering as FilterNumericItem with the string condition. An empty match stays
        /// empty, a single non-FALSE value keeps matchresult, a single FALSE drops it, and several
        /// values go through label 2, which maps each non-FALSE value back to matchresult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterStringItem(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r;
            if (((object) matchresult) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            r = null;
            // Adjoining the match frame makes the just-bound Item visible to CheckStringItem.
            r = this.CheckStringItem(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) matchresult)), globals);
            if (((object) r) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else if (r.isSingletonStream()) {
                if (((object) r) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    r = matchresult;
                } else {
                    r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            } else {
                r = r.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 2, new object[] {matchresult}));
            }
            return r;
        }
        
        /// <summary>
        /// Applies ParserSymbols.StringPredicate to the Item value and resolves each result through
        /// label 1, ResolveStringItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckStringItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.StringPredicate).apply(env.lookupVariable(ParserSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 1, new object[] {env, globals}));
        }
        
        /// <summary>
        /// Binds Item unconditionally and returns the frame; the string test runs afterwards in
        /// FilterStringItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemoveByKeyItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Item, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp))));
            return cframe;
        }
        
        /// <summary>
        /// Short-circuit or: a non-FALSE StringPredicate result is returned as is. On FALSE it
        /// applies EqualPredicate to GetOnlyType of Item and a StringType value, resolved through
        /// label 0. So an item whose type equals StringType passes even when the predicate says no.
        /// A symbolic value throws UnknownErrorException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveStringItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (((object) arg) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return env.lookupVariable(ParserSymbols.EqualPredicate).apply(env.lookupVariable(ParserSymbols.GetOnlyType).apply(env.lookupVariable(ParserSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(ParserSymbols.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 0, new object[] {env, globals}));
            } else {
                return arg;
            }
        }
        
        /// <summary>
        /// Final step of the string condition: a symbolic value throws, while FALSE and other
        /// values pass through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveStringTypeCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (((object) arg) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        
        /// <summary>
        /// The by-key target must be a DotType form; its parts go to MatchRemoveByKeyDotParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveByKeyDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.DotType)))) != null) {
                return this.MatchRemoveByKeyDotParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first part as Ctrls and requires exactly one more part, an id form;
        /// TranslateRemoveByKeyCall later inspects that Ctrls value for a ControlsName owner.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveByKeyDotParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Ctrls, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchRemoveByKeyMethodId(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The member part must be an IdType form; its contents go to MatchRemoveByKeyMethodName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveByKeyMethodId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ParserSymbols.IdType)))) != null) {
                return this.MatchRemoveByKeyMethodName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes only for a single element equalp to ControlNameTable.RemoveMethodName, the same
        /// name the other two Remove patterns require.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveByKeyMethodName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlNameTable.RemoveMethodName)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Dispatches every continuation created in this class by label, casting the state entries
        /// back in the order they were stored. Labels 21 to 14 and 4 to 3 resume pattern steps with
        /// arg as the current Frame. Labels 13, 7 and 2 map a condition value back to a saved
        /// frame. Labels 12, 11, 6, 5, 1 and 0 resolve condition values, and 10 and 9 run the
        /// deferred Integer and Long alternatives. A label with no case leaves r null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            switch (label) {
                case (int) 21:
                    r = this.MatchAddCallParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 2]));
                    break;
                
                case (int) 20:
                    r = this.MatchAddCallTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 2]));
                    break;
                
                case (int) 19:
                    r = this.MatchAddWithParentParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 2]));
                    break;
                
                case (int) 18:
                    r = this.MatchAddWithParentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 2]));
                    break;
                
                case (int) 17:
                    r = this.MatchRemoveCallParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 2]));
                    break;
                
                case (int) 16:
                    r = this.MatchRemoveCallTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 2]));
                    break;
                
                case (int) 15:
                    r = this.MatchRemoveAtCallParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 2]));
                    break;
                
                case (int) 14:
                    r = this.MatchRemoveAtCallTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 2]));
                    break;
                
                case (int) 13:
                    // Any value other than Globals.FALSE keeps the frame saved by
                    // FilterNumericItem; FALSE drops it by returning the empty stream directly.
                    if (((object) arg) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        r = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[(int) 0];
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                
                case (int) 12:
                    r = this.ResolveNumericItem(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 1]));
                    break;
                
                case (int) 11:
                    r = this.ResolveIntegralTypeCheck(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 1]));
                    break;
                
                case (int) 10:
                    // Runs the Integer alternative now and defers the Long one as a promise
                    // labelled 9, reusing the same four state values so all three type checks see
                    // the same expression and starting frame.
                    r = this.MatchIntegerTypeStep(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 3])).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) 9, new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 3])}));
                    break;
                
                case (int) 9:
                    r = this.MatchLongTypeStep(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 3]));
                    break;
                
                case (int) 8:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                    // arg is the frame from MatchControlsOwner; it is adjoined so CheckFormObject
                    // can read ObjectType.
                    if (((object) (result = this.CheckFormObject(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 1])))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else if (result.isSingletonStream()) {
                        if (((object) result) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            // A single non-FALSE result returns the owner frame itself; a single
                            // FALSE result leaves r as the empty stream.
                            return arg;
                        }
                        r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        // Several condition values are mapped through label 7, which keeps the
                        // frame for each non-FALSE value.
                        return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 7, new object[] {arg}));
                    }
                    break;
                
                case (int) 7:
                    // Keeps the owner frame saved by label 8 for a non-FALSE value and returns the
                    // empty stream for FALSE.
                    if (((object) arg) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        r = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[(int) 0];
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                
                case (int) 6:
                    r = this.ResolveFormCheck(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 1]));
                    break;
                
                case (int) 5:
                    r = this.ResolveUserControlCheck(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 1]));
                    break;
                
                case (int) 4:
                    r = this.MatchRemoveByKeyParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 2]));
                    break;
                
                case (int) 3:
                    r = this.MatchRemoveByKeyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 2]));
                    break;
                
                case (int) 2:
                    // Keeps the frame saved by FilterStringItem for a non-FALSE string condition
                    // and returns the empty stream for FALSE.
                    if (((object) arg) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        r = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[(int) 0];
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                
                case (int) 1:
                    r = this.ResolveStringItem(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 1]));
                    break;
                
                case (int) 0:
                    r = this.ResolveStringTypeCheck(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[(int) 0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[(int) 1]));
                    break;
                
            }
            return r;
        }
        
        /// <summary>
        /// Chooses the rule apply runs: 1 for the Add rewrite, 0 for the Remove rewrite. Any other
        /// value matches neither case in apply, so neither rule runs.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only cid and the environment passed to the base
        /// constructor are kept.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid. It first matches args to a single argument and, on
        /// success, adjoins the first frame of that match to this.env and returns the rule's
        /// rewrite, which may be Compound.nil when no pattern fits.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fres = null;
            switch (this.closureid) {
                case 1:
                    fres = this.MatchAddArguments(args, this.env, globals);
                    if (((object) fres) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        v = this.ApplyAddRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) fres.getHead())), globals);
                    }
                    break;
                
                case 0:
                    fres = this.MatchRemoveArguments(args, this.env, globals);
                    if (((object) fres) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        v = this.ApplyRemoveRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) fres.getHead())), globals);
                    }
                    break;
                
            }
            // Fallback for an argument list the rule cannot take. With exp equal to
            // ParserSymbols.CallXOperator the result is the empty stream, a SymbolAtom exp is
            // returned unchanged, and any other exp throws OutOfTheLanguageException.
            if (((object) fres) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (((object) exp) == ParserSymbols.CallXOperator) {
                    v = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    v = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return v;
        }
        
        /// <summary>
        /// Makes a closure with the same closureid over a new environment; passing null for globals
        /// is harmless because the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure(closureid, env, null);
        }
    }
}

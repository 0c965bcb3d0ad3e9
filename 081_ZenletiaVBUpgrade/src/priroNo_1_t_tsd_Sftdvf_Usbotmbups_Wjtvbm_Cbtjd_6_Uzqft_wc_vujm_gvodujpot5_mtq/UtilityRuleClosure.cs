/*
 * Implements a family of rule closures for the Kablok evaluator, where the closure id set at
 * construction decides which argument pattern apply checks and which body then runs. Each Match
 * method tests one shape of s-expression, a functor symbol plus an argument count, and returns
 * either a Frame of new bindings or KStream.theEmptyStream. Callers adjoin the first frame onto
 * the environment and read the bound symbols back by name. Bodies pass values between steps
 * through variables they define and set in that environment, so each step depends on earlier ones
 * having run and been forced. Where matching can yield several frames, the work goes through
 * GenericInternalFunction and GenericPromise objects that come back into call with a numeric label
 * and a packed state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    /// <summary>
    /// Rule closure whose behaviour is picked by closureid: 0 takes one list form, 1 takes two
    /// arguments, 2 takes one argument and rewrites it, and 3 takes one argument and yields nil.
    /// Every Match method follows one convention: a Frame, returned directly as a Flowable, means
    /// success and KStream.theEmptyStream means failure. Failure is detected by reference
    /// comparison with that single object, never by checking whether a frame is empty.
    /// </summary>
    [System.Serializable]
    public class UtilityRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        #region MatchSingleIgnoredArg
        /// <summary>
        /// Argument pattern for closure id 3: accepts a list of exactly one element and binds
        /// nothing. (a) yields the empty PairFrame.nil frame, while () and (a b) yield the empty
        /// stream. The empty frame still counts as success because apply compares against
        /// theEmptyStream, not against an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleIgnoredArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region EvaluateReturnNil
        /// <summary>
        /// Body for closure id 3; it reads nothing from the environment and returns Compound.nil,
        /// so a successful one-argument match gives nil whatever that argument was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        #endregion
        #region MatchSingleArg
        /// <summary>
        /// Argument pattern for closure id 2: the same one-element test as MatchSingleIgnoredArg,
        /// but it binds m51906 to the single argument so EvaluateRewriteBody can read it. For (x)
        /// the frame holds m51906 = x; any other length returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51906, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region EvaluateRewriteBody
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRewriteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // z151447 must exist before RewriteHeadPattern runs, because that method reads it and
            // may overwrite it with setVariable. forceAllSolutions makes the definition take
            // effect now rather than when some later stream is read.
            env.defineVariable(SymbolCatalog.z151447, env.lookupVariable(SymbolCatalog.m51906)).forceAllSolutions();
            // The value returned by the rewrite is discarded; only its effect on z151447 matters.
            // When no pattern matches, z151447 still holds the original argument, so the argument
            // comes back unchanged.
            RewriteHeadPattern(env, globals).forceAllSolutions();
            // Reads the variable back after the rewrite; the returned value reflects the rewrite
            // only if setVariable in RewriteAfterApply updated the same binding that
            // defineVariable created above.
            return env.lookupVariable(SymbolCatalog.z151447);
        }
        #endregion
        #region RewriteHeadPattern
        /// <summary>
        /// Tests whether the current value of z151447 has the form (m51996 A (z149749 X)). On a
        /// match it continues with RewriteAfterApply in an environment extended with m49676 = A,
        /// m49716 = X and m50510 = (z149749 X). Otherwise it returns nil and leaves z151447
        /// untouched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteHeadPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes only the first value of the variable's stream; later values, if there
            // are any, are not examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.z151447).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchHeadFunctor starts from the empty frame, so the only bindings in the resulting
            // frame are those this pattern adds.
            if ((cstream = MatchHeadFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used. Reassigning the local env
                // leaves the caller's reference pointing at the environment without these
                // bindings.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead())));
                return RewriteAfterApply(env, globals);
            }
            else
            {
                cstream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        #endregion
        #region RewriteAfterApply
        /// <summary>
        /// Calls the function held in z151999 with X, the m49716 binding, as its only argument and
        /// inspects the first result. If that result is (m50148 TRUE Y), z151447 is set to the
        /// value of applying m51996's binding to A and Y; any other result leaves z151447 as it was
        /// and returns nil. Example: with head (m51996 a (z149749 x)) and z151999 applied to x
        /// giving (m50148 TRUE y), z151447 becomes whatever m51996's value builds from a and y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteAfterApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // crossCons onto Compound.nil wraps the looked-up X into a one-element argument list
            // for apply.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.z151999).apply(env.lookupVariable(SymbolCatalog.m49716).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test result is matched against the empty frame, so m49948 is the only new
            // binding a success can add.
            if ((cstream = MatchTrueResultFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead())));
                // The argument list is built right to left: m49948 is consed onto nil first and
                // m49676 in front of it, giving (A Y). The value returned by setVariable flows
                // back through RewriteHeadPattern to EvaluateRewriteBody, which forces it.
                return env.setVariable(SymbolCatalog.z151447, env.lookupVariable(SymbolCatalog.m51996).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m49948).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
            }
            else
            {
                cstream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        #endregion
        #region MatchTrueResultFunctor
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueResultFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp is not headed by m50148; otherwise
            // its result is cast to Compound and its cdr, the argument list, is passed on.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null)
            {
                return MatchTrueResultArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchTrueResultArgs
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueResultArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Needs exactly two arguments with the first equal to Globals.TRUE under equalp. (TRUE
            // y) binds m49948 = y, while (FALSE y), (TRUE) and (TRUE y z) all fail.
            if (exp.Length() == 2 && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
            {
                // Steps past the TRUE element so exp.car below is the second argument.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49948, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchHeadFunctor
        /// <summary>
        /// Head pattern entry: the expression must be headed by the symbol m51996, and its
        /// arguments go to MatchHeadArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m51996)) != null)
            {
                return MatchHeadArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchHeadArgs
        /// <summary>
        /// Requires exactly two arguments: the first is bound to m49676 without any check, and the
        /// second must itself match the inner pattern. Example: (a b) binds m49676 = a and then
        /// tries b; () fails at the first test, and (a) or (a b c) fail at the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first argument is consumed exp is the remainder, so this checks that
            // exactly one element is left.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchInnerWithBinding(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchInnerWithBinding
        /// <summary>
        /// Matches the inner form, then flatmaps each resulting frame through label 5, which adds
        /// m50510 bound to the whole inner form. The state array {exp, env, globals} is the order
        /// call case 5 unpacks. exp here is still the original parameter, because MatchInnerFunctor
        /// only reassigns its own copy.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerWithBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            cstream = MatchInnerFunctor(exp, cframe, env, globals);
            return cstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
        }
        #endregion
        #region BindInnerExpression
        /// <summary>
        /// Continuation for label 5: the frame arrives as arg through call, and the inner form is
        /// added under m50510 before the extended frame is returned as the stream element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInnerExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50510, exp));
            return cframe;
        }
        #endregion
        #region MatchInnerFunctor
        /// <summary>
        /// Inner pattern: a form headed by z149749 whose arguments must satisfy MatchInnerArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null)
            {
                return MatchInnerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchInnerArgs
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one argument, bound to m49716: (x) adds m49716 = x, other lengths give the
            // empty stream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49716, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchPairArgs
        /// <summary>
        /// Argument pattern for closure id 1: exactly two arguments, bound in order to z149709 and
        /// z151981. Example: (p q) gives z149709 = p and z151981 = q; a list of one or three
        /// elements fails. Like the other top-level patterns it starts from the empty PairFrame.nil
        /// rather than a frame passed in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149709, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151981, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region EvaluatePairBody
        /// <summary>
        /// Body for closure id 1, with the first argument in z149709 and the second in z151981. It
        /// builds a call expression from the first argument, runs it through the executor that
        /// MUtils.the_sexecuting gives for m49784, and unwraps a z150035 result. When that result
        /// is a z149715 form it is also run through the executor for z150103 into m51938. The
        /// function bound to ApplySymbol is then called with m51938 and the second argument; a
        /// FALSE first result sends control to ResolveFallback, anything else returns the first
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each defineVariable is forced at once because later steps look these variables up by
            // name, so they must exist before the next line runs.
            env.defineVariable(SymbolCatalog.m51932, BuildCallExpression(env, globals)).forceAllSolutions();
            // MUtils.the_sexecuting is given the symbol m49784 and the value of z149785; what it
            // returns is applied to the one-element list holding m51932.
            env.defineVariable(SymbolCatalog.z151937, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m51932).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // m51938 starts as nil so the ApplySymbol call below has a defined first argument even
            // when the segment test fails.
            env.defineVariable(SymbolCatalog.m51938, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            // Replaces z151937 with its first payload when it is a z150035 form; otherwise
            // ExtractResultHead returns the value unchanged and this set leaves it as it was.
            env.setVariable(SymbolCatalog.z151937, ExtractResultHead(env, globals)).forceAllSolutions();
            // IsSegmentResult returns Globals.TRUE or Globals.FALSE itself, so its head is
            // compared with Globals.FALSE by reference.
            if (IsSegmentResult(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                env.setVariable(SymbolCatalog.m51938, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z150103, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.z151937).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            }
            // The argument list is (m51938 z151981). Only a first result that is the Globals.FALSE
            // object selects ResolveFallback; any other first result yields the stored first
            // argument.
            return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.m51938).crossCons(env.lookupVariable(SymbolCatalog.z151981).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ResolveFallback(env, globals) : env.lookupVariable(SymbolCatalog.z149709);
        }
        #endregion
        #region ResolveFallback
        /// <summary>
        /// Picks a sub-expression of the first argument with SelectFromHead and stores it in
        /// z151951. The function in z150187 is then called on it: when that returns Globals.FALSE
        /// the method returns the value of applying m51930 to (z151951 z151981), and any other
        /// result gives nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(SymbolCatalog.z151951, SelectFromHead(env, globals)).forceAllSolutions();
            // The condition inverts the test twice: a FALSE result from z150187 becomes TRUE,
            // which is not FALSE, so the else branch runs; a non-FALSE result becomes FALSE and
            // returns nil.
            if (((env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.z151951).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                // The second argument of the pair call, z151981, is passed through unchanged
                // behind the selected piece.
                return env.lookupVariable(SymbolCatalog.m51930).apply(env.lookupVariable(SymbolCatalog.z151951).crossCons(env.lookupVariable(SymbolCatalog.z151981).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
        }
        #endregion
        #region SelectFromHead
        /// <summary>
        /// Tries four shapes of the first argument in a fixed order and returns the value of the
        /// first that matches. (m49768 a b) gives a; (m49790 a) gives the result of calling z149801
        /// with no arguments; (m51960 a) gives a; (z149757 e ...) gives e when e is itself a pair,
        /// wrapped or unit form. Anything else gives nil. Because the tests are ordered, a form
        /// that fits an earlier shape never reaches a later one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectFromHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first value of z149709 is inspected.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.z149709).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((cstream = MatchHeadPairFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead())));
                return env.lookupVariable(SymbolCatalog.m49676);
            }
            else
            {
                if ((cstream = MatchHeadUnitFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead())));
                    // Calls the function in z149801 with an empty argument list and returns what
                    // it yields.
                    return env.lookupVariable(SymbolCatalog.z149801).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }
                else
                {
                    if ((cstream = MatchHeadWrappedFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead())));
                        return env.lookupVariable(SymbolCatalog.m49676);
                    }
                    else
                    {
                        // The segment test is the last alternative; it can yield several frames,
                        // but only the first is adjoined.
                        if ((cstream = MatchSegmentFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead())));
                            // z151973 is bound by BindSegmentElement to the whole first element of
                            // the segment form, not to its parts.
                            return env.lookupVariable(SymbolCatalog.z151973);
                        }
                        else
                        {
                            cstream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                        }
                    }
                }
            }
        }
        #endregion
        #region MatchSegmentFunctor
        /// <summary>
        /// Segment pattern: a form headed by z149757 whose arguments are checked by
        /// MatchSegmentArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757)) != null)
            {
                return MatchSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchSegmentArgs
        /// <summary>
        /// Needs at least one argument. The first element goes through MatchSegmentElement, and
        /// each frame it yields is flatmapped through label 4 with the remaining elements, which
        /// binds them as a segment. Example: (e r1 r2) matches e and binds m49754 to a SegmentAtom
        /// over (r1 r2); an empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchSegmentElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region ContinueSegmentRest
        /// <summary>
        /// Continuation for label 4: arg carries the frame from the element match and exp is the
        /// list of remaining elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        #endregion
        #region BindSegmentRest
        /// <summary>
        /// Binds m49754 to a SegmentAtom spanning exp up to Compound.nil, covering every remaining
        /// element; an empty remainder still succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49754, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        #endregion
        #region BindSegmentElement
        /// <summary>
        /// Continuation for label 3: binds z151973 to the element that matched, so later code can
        /// use it whole whichever alternative matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151973, exp));
            return cframe;
        }
        #endregion
        #region MatchSegmentElement
        /// <summary>
        /// Matches one element against the alternatives and extends every resulting frame through
        /// label 3; the state order {exp, env, globals} must match call case 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            cstream = MatchElementAlternatives(exp, cframe, env, globals);
            return cstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
        }
        #endregion
        #region MatchElementAlternatives
        /// <summary>
        /// Combines three alternatives for one element by interleaving: the pair form is tried
        /// directly, and a GenericPromise with label 2 covers the wrapped form, which in call case
        /// 2 is interleaved with a further promise under label 1 for the unit form. The later
        /// alternatives are wrapped in promises instead of being computed here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ncframe holds the incoming frame so the deferred branches start from the same
            // bindings as the first alternative.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            cstream = MatchPairFunctor(exp, cframe, env, globals);
            return cstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, ncframe, env, globals }));
        }
        #endregion
        #region MatchSecondAlternative
        /// <summary>
        /// Second alternative, reached through label 2: the wrapped form (m51960 a).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchWrappedFunctor(exp, cframe, env, globals);
        }
        #endregion
        #region MatchThirdAlternative
        /// <summary>
        /// Third alternative, reached through label 1: the unit form (m49790 a).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchUnitFunctor(exp, cframe, env, globals);
        }
        #endregion
        #region MatchUnitFunctor
        /// <summary>
        /// Same functor as MatchHeadUnitFunctor, but MatchUnitArgs binds nothing, so this
        /// alternative only checks the shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnitFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49790)) != null)
            {
                return MatchUnitArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchUnitArgs
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnitArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one argument; the frame is returned as received.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchWrappedFunctor
        /// <summary>
        /// Wrapped form headed by m51960, with the same argument rule and binding as
        /// MatchHeadWrappedFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m51960)) != null)
            {
                return MatchWrappedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchWrappedArgs
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one argument, bound to m49676: (m51960 a) adds m49676 = a.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchPairFunctor
        /// <summary>
        /// Pair form headed by m49768, with the same argument rule and bindings as
        /// MatchHeadPairFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null)
            {
                return MatchPairFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchPairFunctorArgs
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() must be exactly 2: (a b) adds m49676 = a and m50440 = b, while one or three
            // arguments fail.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50440, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchHeadWrappedFunctor
        /// <summary>
        /// Used by SelectFromHead's third test; its shape and binding are those of
        /// MatchWrappedFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadWrappedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m51960)) != null)
            {
                return MatchHeadWrappedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchHeadWrappedArgs
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadWrappedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one argument, bound to m49676, which SelectFromHead then returns.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchHeadUnitFunctor
        /// <summary>
        /// Used by SelectFromHead's second test; unlike MatchUnitFunctor it records the single
        /// argument under m50440.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadUnitFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49790)) != null)
            {
                return MatchHeadUnitArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchHeadUnitArgs
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadUnitArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one argument, bound to m50440.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50440, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchHeadPairFunctor
        /// <summary>
        /// Used by SelectFromHead's first test; (m49768 a b) binds m49676 = a and m50440 = b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null)
            {
                return MatchHeadPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchHeadPairArgs
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two arguments; SelectFromHead returns the first, m49676.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50440, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region IsSegmentResult
        /// <summary>
        /// Returns Globals.TRUE when the first value of z151937 is a form headed by z149715, and
        /// Globals.FALSE otherwise. MatchResultSegmentArgs accepts any argument list, so once the
        /// functor check passes the arguments cannot make the match fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSegmentResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.z151937).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((cstream = MatchResultSegmentFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                cstream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        #endregion
        #region MatchResultSegmentFunctor
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResultSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Functor test for z149715; the argument list is forwarded as it is.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149715)) != null)
            {
                return MatchResultSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchResultSegmentArgs
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResultSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Always succeeds: the whole argument list goes to BindResultSegment as the segment.
            return BindResultSegment(exp, exp, cframe, env, globals);
        }
        #endregion
        #region BindResultSegment
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m49754 to a SegmentAtom over the whole argument list.
            return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49754, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        #endregion
        #region ExtractResultHead
        /// <summary>
        /// When the first value of z151937 is (z150035 h ...), returns h through the m51942
        /// binding; otherwise returns z151937 as it is. Example: (z150035 h t1 t2) yields h, with
        /// t1 and t2 bound as a segment under m49754; a plain value v yields v.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractResultHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.z151937).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((cstream = MatchResultListFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead())));
                return env.lookupVariable(SymbolCatalog.m51942);
            }
            else
            {
                cstream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead())));
                // The fallback reads z151937 back, so the caller's set stores the same value
                // again.
                return env.lookupVariable(SymbolCatalog.z151937);
            }
        }
        #endregion
        #region MatchResultListFunctor
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResultListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150035)) != null)
            {
                return MatchResultListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchResultListArgs
        /// <summary>
        /// At least one argument is required: the first is bound to m51942 and the rest go to
        /// BindResultListRest. (z150035) with no arguments fails, so ExtractResultHead falls back
        /// to the unchanged value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResultListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51942, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindResultListRest(exp, exp, cframe, env, globals);
        }
        #endregion
        #region BindResultListRest
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m49754 to a SegmentAtom over the remaining arguments; an empty remainder still
            // succeeds.
            return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49754, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        #endregion
        #region BuildCallExpression
        /// <summary>
        /// When the first value of z149709 is (m49790 x), builds a new expression by applying
        /// m49768's binding to two values: the result of calling z149801 with no arguments, and x.
        /// Any other shape returns z149709 unchanged. The result is what EvaluatePairBody hands to
        /// the m49784 executor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCallExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.z149709).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((cstream = MatchCallFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead())));
                // The list is consed right to left, so the call receives the z149801 result first
                // and x second.
                return env.lookupVariable(SymbolCatalog.m49768).apply(env.lookupVariable(SymbolCatalog.z149801).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m50510).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                cstream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead())));
                return env.lookupVariable(SymbolCatalog.z149709);
            }
        }
        #endregion
        #region MatchCallFunctor
        /// <summary>
        /// Functor test for m49790; the one-argument rule lives in MatchCallArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49790)) != null)
            {
                return MatchCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchCallArgs
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one argument, bound to m50510 for use in BuildCallExpression.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50510, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchListArg
        /// <summary>
        /// Argument pattern for closure id 0: exactly one argument, which must be a form headed by
        /// z151929. Example: ((z151929 a b c)) binds m49676 to a segment over (a b c); two
        /// arguments, or one argument with another head, fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchListFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchListFunctor
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z151929)) != null)
            {
                return MatchListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region MatchListArgs
        /// <summary>
        /// The whole argument list, empty or not, becomes the segment, so this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindListItems(exp, exp, cframe, env, globals);
        }
        #endregion
        #region BindListItems
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m49676 to a SegmentAtom over exp up to Compound.nil.
            return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        #endregion
        #region EvaluateListBody
        /// <summary>
        /// Body for closure id 0: the m49676 segment is joined onto Compound.nil by crossAppend to
        /// form the argument list for the function in z151915, and that call's result becomes the
        /// only argument of the function in z151869. The z151869 result is returned as the
        /// closure's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.z151869).apply(env.lookupVariable(SymbolCatalog.z151915).apply(env.lookupVariable(SymbolCatalog.m49676).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        #endregion
        #region HandleCall
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created in this class; the label names the site that created them. Labels 3, 4 and 5
        /// receive the matched frame in arg and state {expression, env, globals}; labels 1 and 2
        /// carry state {expression, frame, env, globals} and do not read arg; label 0 carries only
        /// {globals}. Any other label returns null. Changing the state packing at a creation site
        /// needs the matching casts here changed too.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
            switch (label)
            {
            case 5:
                result = BindInnerExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;
            case 4:
                result = ContinueSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;
            case 3:
                result = BindSegmentElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;
            case 2:
                // Label 2 is the deferred second branch of MatchElementAlternatives: it tries the
                // wrapped form and interleaves it with a new promise under label 1 for the unit
                // form, passing the same four state values on.
                result = MatchSecondAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                break;
            case 1:
                // Label 1 is the last alternative and creates no further promise, which ends the
                // chain of interleaved branches.
                result = MatchThirdAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                break;
            case 0:
                // Label 0 comes from the deferred path of apply for closure id 0: the frame taken
                // from arg's head is adjoined to the closure's own env, kept in
                // InternalFunction.addjoinresult, and the list body runs in that environment.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                result = EvaluateListBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                break;
            }
            return result;
        }
        #endregion
        #region Fields and Constructors.
        /// <summary>
        /// Selects the rule run by apply; it is set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the ClosureAtom base; apply and call case 0 later read it as env.
        /// </summary>
        public UtilityRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        #endregion
        #region HandleApply
        /// <summary>
        /// Runs the rule chosen by closureid: the matching pattern method checks args and, on
        /// success, the body runs in env extended with the first frame. For id 0 only, when exp is
        /// SymbolCatalog.EndMarker the body is deferred by flatmapping the match stream through
        /// label 0; every other case evaluates at once. When the match fails, exp decides the
        /// outcome. An id outside 0 to 3 leaves cstream null, so the failure branch is skipped and
        /// null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream = null;
            switch (closureid)
            {
            case 3:
                cstream = MatchSingleIgnoredArg(args, env, globals);
                if (cstream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = EvaluateReturnNil(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead()))), globals);
                }
                break;
            case 2:
                cstream = MatchSingleArg(args, env, globals);
                if (cstream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = EvaluateRewriteBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead()))), globals);
                }
                break;
            case 1:
                cstream = MatchPairArgs(args, env, globals);
                if (cstream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = EvaluatePairBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead()))), globals);
                }
                break;
            case 0:
                cstream = MatchListArg(args, env, globals);
                if (cstream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Comparison is by reference with the EndMarker object.
                    if (exp != SymbolCatalog.EndMarker)
                    {
                        result = EvaluateListBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cstream.getHead()))), globals);
                    }
                    else
                    {
                        // The state holds only globals; call case 0 takes env from the closure
                        // itself.
                        result = cstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                    }
                }
                break;
            }
            // Reached only when a pattern failed; a body that ran is not re-checked here, even if
            // it returned nil.
            if (cstream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.EndMarker)
                {
                    // With EndMarker a failed match is reported as an empty stream instead of a
                    // value.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol passed as exp is returned itself when the arguments do not fit the
                    // rule.
                    result = exp;
                }
                else
                {
                    // The exception receives exp, the value that was neither EndMarker nor a
                    // symbol.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        #endregion
        #region getcopy
        /// <summary>
        /// Makes a new closure with the same closureid over the given environment, so the same rule
        /// can run against other bindings; globals is passed as null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new UtilityRuleClosure(closureid, env, null);
    }
        #endregion
    }
}

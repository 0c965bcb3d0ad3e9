/*
 * Matches parse-tree s-expressions for variable declarations with a stream-based matcher. A
 * successful match yields a binding frame and a failed one yields KStream.theEmptyStream. Each
 * Match method checks a functor and the number of arguments, and passes the frame it received down
 * to the next layer. Each Bind method extends that frame with one symbol-to-expression binding.
 * When there are several arguments or alternatives, the remaining work goes through
 * GenericInternalFunction or GenericPromise objects that call back into this object with a numeric
 * selector. MatchStatement, FilterStringScopedName and DefineNewDeclaration work on variables
 * already present in the Environment rather than on a frame passed in.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
    [System.Serializable]
    public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Runs a separate schema matcher over the current statement and reduces the result to
        /// Globals.TRUE when any solution exists, or Globals.FALSE when none does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the Stat variable's value is matched, and matching starts from the
            // empty PairFrame.nil, so no earlier bindings constrain it.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(ParserSymbols.Stat).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The same kind of SchMatcherFuncList, each wrapping a new z1268981 over env, is given
            // to both MatchSchArgs and the flatmapped SchMatcherInternalFunction tagged with Sch.
            // The test compares by reference against theEmptyStream, so one solution or many both
            // give TRUE.
            if (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new z1268981(env), null), expr, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new z1268981(env), null), expr, env)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        

        /// <summary>
        /// Entry point of the declaration matcher. It matches the variable-declaration shape first,
        /// then continues each resulting frame through selector 6 with the original exp, env and
        /// globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable self1268965 = null;
            self1268965 = MatchVariableDeclaration(exp, cframe, env, globals);
            // flatmap applies the continuation to every frame MatchVariableDeclaration produces.
            // An empty stream there means the continuation never runs and the result stays empty.
            return self1268965.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6, new object[] { exp, env, globals }));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds the whole expression under Declaration without checking its shape, so this
            // step succeeds for any input and returns the extended frame as the single result.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Declaration, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // cframe is never reassigned before the promise is built, so this is the caller's
            // frame. Capturing it makes the delayed alternative start from the same bindings the
            // list match started from, not from a frame the list match produced.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame preloadedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable self1268962 = null;
            self1268962 = MatchVariableList(exp, cframe, env, globals);
            // Results of the VariableList match are merged by interleave with a lazily forced
            // alternative, selector 5, that sees the same exp. Because the second branch is a
            // promise, it is not evaluated until the merged stream reaches it.
            return self1268962.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, new object[] { exp, preloadedFrame, env, globals }));
        }
        
        /// <summary>
        /// Delegates directly, so a keyword alternative matches exactly what MatchVariableKeyword
        /// accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchVariableKeyword(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rest;

            // wfeFunctorCheckExpression gives null when exp does not carry the VariableKeyword
            // functor. Otherwise rest is cast to Compound and its cdr is used as the argument
            // list.
            if (null != (rest = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.VariableKeyword))) {
                return MatchVariableKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)rest).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Needs at least one argument. The first is matched as a VarKeyword term and the rest are
        /// handled per resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The tail exp.cdr is carried into continuation selector 4 together with env and
                // globals. Only the first argument is matched here, and the others are left to
                // that continuation.
                return MatchVarKeyword(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4, new object[] { exp.cdr, env, globals }));
            }
            // An empty argument list is a failure, not a vacuous success.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts exactly one argument and binds it under VarType. For example, the list (t) binds
        /// t, while () or (t u) yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVarType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rest;

            // Same functor test as the other Match methods, here for VarKeyword. Any other term
            // makes this branch produce no frames.
            if (null != (rest = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.VarKeyword))) {
                return MatchVarKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)rest).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Expects exactly two arguments: a variable name, then an init-value term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The name is bound before the init value is checked, so the frame MatchInitValue
                // receives already holds VarName.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // After the name is removed, exactly one element must remain. For (n (InitValue e))
            // the remainder is ((InitValue e)) and matching goes on with (InitValue e). For (n) or
            // (n a b) the stream is empty, even though VarName was already added to the local
            // frame.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchInitValue(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rest;

            // Only a term with the InitValue functor passes, and its argument list goes to
            // BindExpr.
            if (null != (rest = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.InitValue))) {
                return BindExpr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)rest).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same exactly-one rule as BindVarType. The single argument is stored under Expr, and
            // the frame it returns is the final result of a successful variable-keyword match.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rest;

            // The VariableList wrapper must take exactly one argument, checked in
            // MatchVariableListArgs. That argument must itself be a VariableKeyword term.
            if (null != (rest = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.VariableList))) {
                return MatchVariableListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)rest).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Rejects both an empty list and a list of two or more items, so (VariableList x) is
            // the only accepted form.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchListVariableKeyword(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVariableKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rest;

            // Uses the same VariableKeyword functor as MatchVariableKeyword. The list path differs
            // from the plain one by the outer VariableList check and by its continuation selector.
            if (null != (rest = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.VariableKeyword))) {
                return MatchListVariableKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)rest).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVariableKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Works like MatchVariableKeywordArgs, but the tail goes to continuation selector
                // 3 instead of 4.
                return MatchListVarKeyword(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, new object[] { exp.cdr, env, globals }));
            }
            // An empty argument list makes the list branch fail.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds VarType from a one-element list. The body is the same as BindVarType: any other
        /// length fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListVarType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVarKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rest;

            // Tests for VarKeyword inside the list branch and forwards its argument list to the
            // list-specific argument matcher.
            if (null != (rest = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.VarKeyword))) {
                return MatchListVarKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)rest).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same two-argument rule as MatchVarKeywordArgs: it binds VarName, then requires exactly
        /// one remaining init-value term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVarKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // VarName is bound before the init value is checked, so the frame
                // MatchListInitValue receives already holds it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // For (n (InitValue e)) this continues with (InitValue e). Any other remaining length
            // gives the empty stream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchListInitValue(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListInitValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rest;

            if (null != (rest = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.InitValue))) {
                // Only a term with the InitValue functor passes, and its argument list goes to
                // BindListExpr.
                return BindListExpr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)rest).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds Expr from exactly one argument and returns the extended frame as the list-branch
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Keeps a match result only when the IsString check on its ScopedName is not FALSE. It
        /// returns the same matchresult or the empty stream, and never a changed frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterStringScopedName(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty match result is passed straight through without evaluating IsString.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cell;
            // matchresult is treated as a frame and adjoined to env, so the ScopedName lookup
            // inside IsScopedNameString can see the bindings from this match.
            if ((cell = IsScopedNameString(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                cell = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (!cell.isSingletonStream()) {
                // When IsString yields several values, each one is handled later by continuation
                // selector 2, which receives the original matchresult.
                return cell.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[] { matchresult }));
            }
            else if (cell != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                cell = matchresult;
            }
            else {
                cell = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cell;
        }
        
        /// <summary>
        /// Looks up the IsString procedure and applies it to an argument list made by crossCons of
        /// the ScopedName value onto nil. The result is whatever stream that call returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsScopedNameString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.ScopedName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds the given expression under ScopedName without any shape check, so it always
        /// succeeds with one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindScopedName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ScopedName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        
        
        
        /// <summary>
        /// Defines two variables in env and then hands off to m268914. NewDeclaration is the result
        /// of Segment, applied to an empty list when the head of IsDeclaration is FALSE, otherwise
        /// to a list built from Declaration. NewVarName is VarName when the head of IsScoped is
        /// FALSE, otherwise ScopedName. Each definition's result is cast to Sexp and has
        /// forceAllSolutions called on it, and both are defined before m268914 runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNewDeclaration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.NewDeclaration, (System.Object)(env.lookupVariable(ParserSymbols.IsDeclaration).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(ParserSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Declaration).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.NewVarName, (System.Object)(env.lookupVariable(ParserSymbols.IsScoped).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(ParserSymbols.VarName) : env.lookupVariable(ParserSymbols.ScopedName)))).forceAllSolutions();
            // The result of the whole step is whatever m268914 returns for the same env and
            // globals.
            return m268914(env, globals);
        }
    }
}

/*
 * Rewrites a call expression shaped like (&call (&dot instance member-name) (&param-list tool-id
 * name) ...) into a new call built from functions found in the environment. apply binds its
 * arguments to the pattern variable expression, and ApplyRule hands that value to a chain of
 * matchers: MatchCall, then MatchCallParts with MatchDot/BindDot, then MatchCallRest with
 * MatchParamList/BindParamList, then MatchStatementOpt/BindStatementOpt. The chain threads one
 * Frame of bindings through and moves from part to part through flatmap continuations that come
 * back into call by integer label. Only the first matching frame is used; it is adjoined to the
 * environment, and BuildResult assembles the output from it. When nothing matches, the result is
 * Compound.nil. KeywordSymbols supplies every symbol used as a pattern variable, a tag or a
 * keyword lookup.
 */
namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// A closure atom that acts as one rewrite rule. Its public Match and Bind methods each return
    /// a stream of frames, and theEmptyStream means the part did not match.
    /// </summary>
    [System.Serializable]
    public class ActiveBar2Library_Tools_Add : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The env given to the base constructor is the env that apply reads when it matches
        /// incoming arguments.
        /// </summary>
        public ActiveBar2Library_Tools_Add(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }
        /// <summary>
        /// mmpat matches the argument list args against the pattern symbol expression and yields an
        /// environment holding that binding. ApplyRule does the rest of the work.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.Expression, args, env);
            return ApplyRule(matchEnv, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first element of the value bound to expression, so the matcher
            // sees a single expression and not the whole bound value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // Matching starts from the empty frame. Each Bind method returns a larger frame and
            // leaves earlier frames untouched.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Failure is detected by reference identity with theEmptyStream. On success only the
            // head frame is used and any later alternatives are dropped. For example, (&call (&dot
            // btn Tools) (&param-list 7 nm)) gives one frame with instance=btn, member-name=Tools,
            // tool-id=7, name=nm and an empty statement-opt segment.
            if (!((object)(match = MatchCall(expression, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Adjoining the frame makes instance and name visible as variables to the lookups
                // in BuildResult.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                return BuildResult(env, globals);
            } else {
                // Compound.nil is the result that means "no rewrite" for a non-matching
                // expression.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Runs only after a successful match. It first defines res-instance as -&gt;res applied to
        /// the one-element list (instance), and forces that result with forceAllSolutions before
        /// any later lookup reads res-instance. It then builds the replacement call from keyword
        /// functions in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.ResInstance, env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.ToRes).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.Instance).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // The keyword functions are resolved through env and not called directly. Whatever the
            // environment binds to :funcall, :dot, :id and :valinarray therefore decides the shape
            // of the output.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.FuncallKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.DotKeyword);
            // The value read here was defined just above. Moving this lookup before the define
            // would fail or pick up an outer binding.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resInstance = env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.ResInstance);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound methodName;
            // The method-name list is built lazily and cached in the static field
            // BarLinkMappings.BarPattern01. The first call creates it, and every later call reuses
            // the same Compound instance, as does any other code that reads that field.
            if ((object)Zenletia.VBUpgrade.Maps.DevExpressBars2.BarLinkMappings.BarPattern01 != null) methodName = Zenletia.VBUpgrade.Maps.DevExpressBars2.BarLinkMappings.BarPattern01; else {
                // AddMethodName consed onto Compound.nil gives a one-element list, which is the
                // argument list handed to :id.
                methodName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.DevExpressBars2.BarLinkMappings.AddMethodName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.Maps.DevExpressBars2.BarLinkMappings.BarPattern01 = methodName;
            }
            // The output has the form (:funcall (:dot res-instance (:id AddMethodName))
            // (:valinarray res-instance (force-type (&string) name))). Each crossCons chain ending
            // in Compound.nil builds one argument list, and &string is applied to an empty list.
            // Only instance and name from the match reach the output.
            return funcall.apply(dot.apply(resInstance.crossCons(id.apply(methodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.ValInArrayKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.ResInstance).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.ForceType).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.StringTag).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Entry of the matcher chain. It takes the whole expression and the frame to extend, and
        /// returns a stream of completed frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression returns null unless exp is a compound headed by &call; the
            // cdr then holds the call's parts in order: the &dot target, the &param-list, and the
            // rest.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.CallTag)) != null) {
                // The cast is valid because the check returned a non-null compound headed by
                // &call.
                return MatchCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A &amp;call with no parts fails here. Otherwise the first part must match &amp;dot, and
        /// every frame MatchDot yields is resumed through call with label 1 on the remaining parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchDot(exp.car, cframe, env, globals);
                ActiveBar2Library_Tools_Add target = this;
                int label = 1;
                // The slot order is a contract with call, which casts state[0] to Compound,
                // state[1] to Environment and state[2] to Globals. Changing the order here without
                // changing it in call breaks the casts.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // If MatchDot returns theEmptyStream, flatmap has nothing to map and the
                // continuation never runs.
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Receives the parts after the &amp;dot part together with the frame that already holds
        /// instance and member-name. When that rest is nil, as in (&amp;call (&amp;dot a b)), the
        /// match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The second part must be an &param-list. Its frames continue with label 0, where
                // whatever follows is bound as statement-opt.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchParamList(exp.car, cframe, env, globals);
                ActiveBar2Library_Tools_Add target = this;
                int label = 0;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Always succeeds. Whatever remains after the param list, zero or more parts, becomes
        /// statement-opt, and the same list is passed as both exp and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementOpt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindStatementOpt(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatementOpt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds statement-opt to a SegmentAtom over the remaining parts and returns the frame
            // itself as the single result. For (&call d p) the segment is empty; for (&call d p s1
            // s2) it covers s1 s2.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.StatementOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Same tag check as MatchCall, but for &amp;param-list. The arguments after the tag go to
        /// BindParamList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.ParamListTag)) != null) {
                return BindParamList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly two arguments are required: (&param-list a) and (&param-list a b c) both
            // fail. The first becomes tool-id and the second becomes name, and the returned frame
            // stands as the single solution.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.ToolId, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks for the &amp;dot tag, and BindDot receives the two operands that follow it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.DotTag)) != null) {
                return BindDot(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly two operands are required. The first is bound as instance, which later feeds
            // ->res, and the second as member-name, which is not compared with anything here.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.Instance, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.DevExpressBars2.KeywordSymbols.MemberName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation dispatcher for flatmap. Label 1 was set in MatchCallParts and label 0 in
        /// MatchCallRest. arg is the frame produced by the previous matcher, so it is cast back to
        /// Frame. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 1:
                result = MatchCallRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 0:
                result = MatchStatementOpt((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return result;
        }
    }
}
namespace Zenletia.VBUpgrade.Maps.DevExpressBars2 {
    /// <summary>
    /// Holds the interned symbols that the rules use as pattern variables, functor tags and keyword
    /// lookups. Each static field is filled once, during type initialization, by
    /// SymbolTable.getSymbol.
    /// </summary>
    [System.Serializable]
    public class KeywordSymbols {
        public KeywordSymbols() {
        }
        /// <summary>
        /// Defined at runtime by BuildResult to hold the -&gt;res result. It is used twice in the
        /// built call, as the :dot target and as the first :valinarray argument.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-instance");
        /// <summary>
        /// Pattern variable that takes the segment of call parts after the param list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-opt");
        /// <summary>
        /// Bound from the second &amp;param-list argument and passed to force-type together with
        /// the &amp;string tag.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        /// <summary>
        /// Bound from the first &amp;param-list argument.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToolId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tool-id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbStringExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-string-expression?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=>");
        /// <summary>
        /// These keyword symbols are looked up in the environment as functions, not matched against
        /// input.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamVarRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-var-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-import");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        /// <summary>
        /// Looked up in env and applied to the list (instance) to produce res-instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        /// <summary>
        /// Functor tags checked by wfeFunctorCheckExpression: &amp;call heads the whole expression,
        /// &amp;param-list heads its second part and &amp;dot heads its first.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        /// <summary>
        /// member-name and instance are bound by BindDot, in that operand order reversed: instance
        /// comes first.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
        /// <summary>
        /// Pattern symbol that apply matches incoming arguments against and that ApplyRule reads
        /// back.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}

/*
 * Implements four special forms behind one closure type, and the id given to the constructor
 * chooses which one apply runs. Each form first matches the argument list against a small pattern,
 * which builds a frame of bindings or returns KStream.theEmptyStream when the shape is wrong. It
 * then adjoins the first frame to the closure's environment and evaluates a body that calls
 * functions looked up there. Id 2 builds its frames lazily through chained streams whose
 * continuations re-enter through call with numeric labels and state arrays, so the label and array
 * layout written by each creator must match the casts read back in call. When no frame matches,
 * apply returns the expression itself or the empty stream, or throws, depending on exp.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq {
    [System.Serializable]
    public class SpecialFormClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Pattern for id 3 that accepts a list of exactly one element and binds ClassName to it in
        /// a fresh frame. For (X), exp is non-nil and exp.cdr is nil, so the frame is returned.
        /// Both nil and (X Y) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClassName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 3. It calls TypeType on ClassName and passes that result to the
        /// GetCompleteName function fetched from SymbolTableGlobal. It then calls TypeExtends,
        /// fetched the same way, with two arguments: that complete name and WebClassQualifiedName.
        /// Whatever TypeExtends returns is the form's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeExtends, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.TypeType).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TyperConstants.WebClassQualifiedName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Pattern for id 2 that lazily yields frames for a list whose head equals one of three
        /// keywords and whose tail has exactly one element. The head goes through EvalThenContinue,
        /// and each resulting frame continues under label 3 with the tail, env and globals saved in
        /// state. A nil list gives the empty stream at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalEachArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = EvalThenContinue(exp.car, frame, env, globals);
                SpecialFormClosure5 closure = this;
                int label = 3;
                // Layout read by call case 3: [0] the tail of the list, [1] the environment, [2]
                // globals.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return solutions.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 3 that extends the incoming frame instead of a fresh one, binding
        /// EventName to the single remaining element. A nil tail or one with two or more elements
        /// drops the frame by returning the empty stream, so (F) and (F a b) fail while (F a)
        /// passes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Collects the frames in which exp matched a keyword, then maps each of them through label
        /// 2 so that CompName is bound to exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalThenContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = EvalWithPromise(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            SpecialFormClosure5 closure = this;
            int label = 2;
            // Layout read by call case 2: [0] the matched expression, [1] env, [2] globals.
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
        }
        /// <summary>
        /// Binds CompName to the head expression itself. This only runs after a keyword test has
        /// passed, so CompName holds whichever of the three keywords matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Tries the keywords in order: FormName, then MdiFormName, then UserControlName. FormName
        /// is tested eagerly, while the other two sit behind a GenericPromise with label 1 and run
        /// only when interleave forces it. Each test yields either the unchanged frame or the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchKeywordThird(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            SpecialFormClosure5 closure = this;
            int label = 1;
            // Layout read by call case 1 and passed on unchanged to case 0: [0] expression, [1]
            // frame, [2] env, [3] globals.
            object[] state = new object[4];
            state[0] = exp;
            state[1] = savedFrame;
            state[2] = env;
            state[3] = globals;
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
        }
        /// <summary>
        /// Each MatchKeyword method is a one-keyword test that returns cframe unchanged when exp is
        /// equalp to its constant, and the empty stream otherwise. This one tests UserControlName
        /// and is the last alternative, reached from call case 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TyperConstants.UserControlName)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Tests MdiFormName as the second alternative, reached from call case 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TyperConstants.MdiFormName)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Tests FormName as the first alternative, run directly by EvalWithPromise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TyperConstants.FormName)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Final step of id 2: the result is the CompName binding, which is the keyword that
        /// matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.CompName);
        }
        /// <summary>
        /// Pattern for id 1 that accepts a list of exactly two elements, judged by Length. For (c
        /// e) it binds CompName to c and EventName to e in a fresh frame. Any other length gives
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 1. It first defines CompType in env as GetType applied to IdType of
        /// CompName, then forces all solutions of the value returned by that definition before
        /// continuing. It then calls EventIsFromUser with CompType and EventName. A FALSE head
        /// sends control to EvalFallback, and any other head returns CompName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.CompType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.CompName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Only the head of EventIsFromUser's result is checked, and it is compared by
            // reference with Globals.FALSE, so any other value counts as true.
            return (object)env.lookupVariable(SymbolCatalog.EventIsFromUser).apply(env.lookupVariable(SymbolCatalog.CompType).crossCons(env.lookupVariable(SymbolCatalog.EventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? EvalFallback(env, globals) : env.lookupVariable(SymbolCatalog.CompName);
        }
        /// <summary>
        /// Looks one step up from the component's type. It takes the head of GetAncestorAllSources
        /// applied to CompType's complete name. A nil head returns Compound.nil. Otherwise
        /// ParentType is bound to that head, and the result is GetRightSide of ParentType's
        /// complete name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ancestors = env.lookupVariable(SymbolCatalog.GetAncestorAllSources).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.CompType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // CheckNil returns a frame only for nil, so a non-empty match here means the ancestor
            // head is nil.
            bool isEmpty = (object)(match = CheckNil(ancestors, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!isEmpty) {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else {
                // BindExpr binds ParentType in a fresh frame, and that frame is adjoined to env so
                // that the lookup below finds it.
                isEmpty = (object)(match = BindExpr(ancestors, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                    return env.lookupVariable(SymbolCatalog.GetRightSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.ParentType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    // OutOfTheLanguageException carries MatchCaseKeyword when neither case
                    // produced a frame.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)TyperConstants.MatchCaseKeyword);
                }
            }
        }
        /// <summary>
        /// Binds ParentType to expr in cframe and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParentType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
            return cframe;
        }
        /// <summary>
        /// Pattern that succeeds, leaving cframe unchanged, only when expr is Compound.nil by
        /// reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNil(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)expr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Pattern for id 0, with the same one-element shape as BindOneArgument but binding
        /// ReferenceCompleteName instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ReferenceCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 0. It takes GetMostLeft of ReferenceCompleteName and calls GetHashMultiple
        /// with that value and LibraryGlobals. It then passes that result to IsNull and inverts it:
        /// a head other than FALSE gives FALSE, and a FALSE head gives TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NotPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            if ((object)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetHashMultiple).apply(env.lookupVariable(SymbolCatalog.GetMostLeft).apply(env.lookupVariable(SymbolCatalog.ReferenceCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.LibraryGlobals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                result = falseValue;
            } else result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            return result;
        }
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created in this class. The label says which step to resume, and state holds that step's
        /// saved arguments in the order its creator wrote them. arg is the frame produced by the
        /// previous stream step, and its head is used for label 4.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 4:
                // Uses the closure's own env rather than a saved one. The adjoined environment is
                // stored in the static InternalFunction.addjoinresult, a field shared by every
                // user of that type.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = LookupExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 3:
                // Resumes EvalEachArgument by binding EventName from the saved tail into the frame
                // just produced.
                result = BindHeadToFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 2:
                result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 1:
                // Resumes EvalWithPromise: tests MdiFormName, and places the UserControlName test
                // behind another promise with label 0 so that it also runs only on demand.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchKeywordSecond((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                SpecialFormClosure5 closure = this;
                int nextLabel = 0;
                object[] promiseState = new object[4];
                promiseState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
                promiseState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
                promiseState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
                promiseState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
                result = stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, nextLabel, promiseState));
                break;
            case 0:
                result = MatchKeywordFirst((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of the four forms apply runs, and getcopy carries it over. A value outside
        /// 0 to 3 matches no case in apply, which leaves frames and result null, so apply returns
        /// null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is passed to the base class, and the id picks the form.
        /// </summary>
        public SpecialFormClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the pattern for closureid on args and, when it yields a frame, evaluates the body
        /// in env extended by the first frame. Only that first frame is used, except for id 2 with
        /// exp equal to CallXOperator, where every frame is mapped lazily through label 4. For id 2
        /// with args (F e), where F is equalp to FormName, the frame binds CompName to F and
        /// EventName to e, and the result is F.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            switch (closureid) {
            case 3:
                frames = BindOneArgument(args, env, globals);
                if ((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = ApplyFirstClass(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                }
                break;
            case 2:
                frames = EvalEachArgument(args, env, globals);
                if ((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // This is a reference comparison, so only the exact CallXOperator object
                    // selects the streaming path.
                    if ((object)exp != (object)SymbolCatalog.CallXOperator) {
                        result = LookupExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = frames;
                        SpecialFormClosure5 closure = this;
                        int label = 4;
                        // Layout read by call case 4: [0] globals.
                        object[] state = new object[1];
                        state[0] = globals;
                        result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
                    }
                }
                break;
            case 1:
                frames = BindTwoParts(args, env, globals);
                if ((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = EvalConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                }
                break;
            case 0:
                frames = BindFirstArgument(args, env, globals);
                if ((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = NotPredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                }
                break;
            }
            // No frame matched. With CallXOperator the caller gets the empty stream, a symbol exp
            // is returned as it is, and anything else throws OutOfTheLanguageException carrying
            // exp. For example, id 1 given (a b c) has Length 3, so this branch decides the
            // result.
            if ((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((object)exp == (object)SymbolCatalog.CallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rebinds the same form to another environment by building a new instance with the same
        /// closureid. Globals is passed as null because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SpecialFormClosure5(closureid, env, null);
        }
    }
}

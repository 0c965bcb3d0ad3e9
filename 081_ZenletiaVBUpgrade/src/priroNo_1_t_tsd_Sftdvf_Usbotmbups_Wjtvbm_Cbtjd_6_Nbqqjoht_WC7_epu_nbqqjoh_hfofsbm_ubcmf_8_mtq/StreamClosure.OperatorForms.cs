/*
 * Matches s-expression forms against fixed functor symbols, turns successful matches into variable
 * frames, and then uses those frames to build calls on looked-up operators. Each matcher takes an
 * expression and a frame. It returns theEmptyStream on any mismatch and otherwise returns the
 * extended frame, so callers test for success by comparing against theEmptyStream by reference.
 * Multi-argument patterns match their first argument directly and pass the remaining arguments,
 * env and globals to a numbered GenericInternalFunction through flatmap. EvalConditionalBody reads
 * the Expression variable and tries the dot pattern, then the AssignAmp guard pattern. It adjoins
 * the first matching frame to the environment and applies operators such as LogWasNotUpgraded to
 * argument lists built with crossCons.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq {
    using System;
    
    
    public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry matcher for a form headed by ToGsAmp. wfeFunctorCheckExpression gives a non-null
        /// result only when the functor matches, and the cast to Compound then exposes the form's
        /// argument list through cdr. For example, a ToGsAmp form with arguments p and q passes the
        /// list (p q) to EvalHeadThenRest. Any other form yields theEmptyStream, the failure value
        /// every matcher here shares.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is reassigned to the checker's result, so inside the branch it refers to what
            // the checker returned rather than to the original argument.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.ToGsAmp)))) != null) {
                return EvalHeadThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a non-empty argument list. The first element must be a PointAmp form, which
        /// EvalHeadForm turns into an X1/Y1 frame, and flatmap then passes each resulting frame to
        /// internal function 5. An empty list fails with theEmptyStream, so the ToGsAmp form needs
        /// at least one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The object array carries the rest of the list, env and globals into internal
                // function 5 in that order.
                return EvalHeadForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only on a list of exactly one element (non-nil head cell with a nil tail),
        /// which it checks as a PointAmp form that binds X2 and Y2. An empty list or one with two
        /// or more elements gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvalOperatorForm(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a PointAmp form and binds its two operands to X2 and Y2 through BindTwoOperands.
        /// EvalHeadForm checks the same functor but binds X1 and Y1, so the choice of caller
        /// decides which variable names the frame carries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.PointAmp)))) != null) {
                return BindTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two operands, checked with Length before any car access so that a short
        /// list never reaches exp.cdr.car. The first operand is bound to X2 and the second to Y2,
        /// each on the frame addBinding returns. For example, operands (a b) yield a frame with
        /// X2=a and Y2=b, while one or three operands fail with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                // The operand is bound as it stands, without being evaluated; the cast only treats
                // the syntax node as a Flowable value.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The frame itself is the success result; callers tell it apart from failure
                // because it is not theEmptyStream.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Makes the same PointAmp check as EvalOperatorForm, but hands the operands to
        /// BindPairOperands so they become X1 and Y1. EvalHeadThenRest uses this for the first
        /// argument of the ToGsAmp form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.PointAmp)))) != null) {
                return BindPairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds two operands to X1 and Y1 in order, with the same exactly-two rule as
        /// BindTwoOperands. Operands (p q) give X1=p and Y1=q; one or three operands fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a DotAmp form and binds its two operands to the plain names X and Y. These are
        /// the same names EvalConditionalBody looks up after it adjoins a matched frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.DotAmp)))) != null) {
                return BindPairFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly two operands bind X and then Y; for example, (obj member) gives X=obj and
        /// Y=member. Any other length gives theEmptyStream before the first binding is made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts from the empty PairFrame rather than from a caller's frame, so the result holds
        /// only the Expression binding. A one-element list (e) yields a frame with Expression=e; an
        /// empty list or one with two or more elements gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Delegates to EvalConditionalBody with the same environment. env needs an Expression
        /// binding, because the body reads that variable first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvalConditionalBody(env, globals);
        }
        
        /// <summary>
        /// Takes the head of the Expression variable's value and tries two patterns against it in
        /// order: the dot pattern first, then the AssignAmp guard pattern. Only the first frame of
        /// a successful match is used; it is adjoined to env so that names such as X, Y or Id
        /// become visible to lookups. If neither pattern matches, the result is Compound.nil rather
        /// than theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalConditionalBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes only the first value, so if Expression holds several values the others
            // are not examined here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp optvar = env.lookupVariable(LispSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpVar = null;
            // Each pattern attempt starts from this empty frame, so bindings from the dot attempt
            // never carry into the guard attempt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the matched frame stream in tmpVar so the
            // branch body can use it.
            if ((tmpVar = EvalDotPattern(optvar, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // tmpVar.getHead() is the first matching frame. env is reassigned to the adjoined
                // environment so that every lookup below sees the new bindings.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpVar.getHead())));
                // The inner conditional inverts EvalPredicate: a non-FALSE result becomes FALSE
                // and a FALSE result becomes TRUE. So when the context pattern does not match,
                // LogWasNotUpgraded is applied to three arguments: MemberName; DotAmp applied to X
                // and to IdAmp of the member-name list; and DotKeyword applied to ResArrow of X
                // and to IdKeyword of that same list. When the context does match, a StreamClosure
                // with index 1 capturing the adjoined env is returned instead.
                return ((((EvalPredicate(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(CachedLists.MemberName.crossCons(env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.IdAmp).apply((CachedLists.MemberNameList ?? (CachedLists.MemberNameList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedLists.MemberName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply((CachedLists.MemberNameList ?? (CachedLists.MemberNameList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedLists.MemberName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new StreamClosure(1, env, globals))));
            }
            else {
                // This second attempt runs only when the dot pattern fails. It needs an AssignAmp
                // form whose first argument is a DotAmp form ending in an IdAmp of MemberName.
                if ((tmpVar = EvalGuardForm(optvar, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpVar.getHead())));
                    // Applies LogWasNotUpgraded to three arguments: MemberName; AssignAmp applied
                    // to DotAmp(Id, IdAmp of the member-name list) and Y; and a StreamClosure with
                    // index 2 over the adjoined env. Id and Y are looked up in that adjoined
                    // environment. The member-name list is built with ?? on first use, stored in
                    // CachedLists.MemberNameList, and reused by every later call.
                    return env.lookupVariable(LispSymbols.LogWasNotUpgraded).apply(CachedLists.MemberName.crossCons(env.lookupVariable(LispSymbols.AssignAmp).apply(env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.Id).crossCons(env.lookupVariable(LispSymbols.IdAmp).apply((CachedLists.MemberNameList ?? (CachedLists.MemberNameList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedLists.MemberName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(new StreamClosure(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                }
                else {
                    tmpVar = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // When neither pattern matches, the empty list Compound.nil is returned. It is
                    // a different object from the theEmptyStream value the matchers use to signal
                    // failure.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Builds an AssignKeyword call with two arguments. The first is DotKeyword applied to
        /// ResArrow of Id and to IdKeyword of the member-name list. The second is ForceType applied
        /// to TypeAmp of the type-name list together with Y. Id and Y are read from env, so both
        /// need to be bound there. The type-name list is cached in CachedLists.TypeNameList on
        /// first use, just like the member-name list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalCallForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.AssignKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply((CachedLists.MemberNameList ?? (CachedLists.MemberNameList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedLists.MemberName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.TypeAmp).apply((CachedLists.TypeNameList ?? (CachedLists.TypeNameList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedLists.TypeName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(LispSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Matches an AssignAmp form and passes its argument list to EvalArgumentList; any other
        /// functor fails with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalGuardForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.AssignAmp)))) != null) {
                return EvalArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be a DotAmp form, which EvalFirstArgument matches while binding
        /// Id. flatmap then passes each resulting frame, together with the remaining arguments, env
        /// and globals, to internal function 4. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return EvalFirstArgument(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Y to the single element of a one-element list on the given frame, so (v) gives the
        /// frame Y=v. Empty or longer lists fail with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a DotAmp form and hands its argument list to BindNameAndValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.DotAmp)))) != null) {
                return BindNameAndValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Expects exactly two arguments. The first is bound to Id, and the second must be an IdAmp
        /// form whose only argument equals MemberName. For (n (IdAmp MemberName)) the frame gains
        /// Id=n. A missing first argument, a missing or extra second argument, or a different
        /// trailing form yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameAndValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Id is bound before the tail is checked. If the tail check then fails, only
                // theEmptyStream is returned and the extended frame is dropped.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Id, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first argument, exactly one element must remain: the IdAmp form.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvalTrailingArgument(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches an IdAmp form and checks its arguments against the current frame with
        /// CheckEmptyFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTrailingArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.IdAmp)))) != null) {
                return CheckEmptyFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Adds no bindings, so it acts as a literal check. It returns the frame unchanged only
        /// when the list holds exactly one element that equalp CachedLists.MemberName; the
        /// comparison uses equalp rather than reference identity.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(CachedLists.MemberName) == true)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Asks the ContextTool variable for its current context and tests the first value against
        /// the context pattern. It returns Globals.TRUE on a match and Globals.FALSE otherwise. Any
        /// frame the match produces is dropped, so no bindings reach the caller.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // the_sexecuting pairs the GetCurrentContext selector with the ContextTool value. The
            // call gets nil as its argument list, so it receives no arguments, and only the head
            // of its result is matched.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp optvar = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetCurrentContext, env.lookupVariable(LispSymbols.ContextTool)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpVar = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only whether the context pattern matched matters here; tmpVar's frame is not
            // adjoined anywhere.
            if ((tmpVar = EvalContextPattern(optvar, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                tmpVar = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
    }
}

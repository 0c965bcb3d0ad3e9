/*
 * Turns an argument list into a frame of named bindings and then rebuilds a tree from those
 * bindings, in one of four forms chosen by closureid. For each form, apply calls a Bind method
 * that checks the argument count and binds the arguments to fixed symbols in a fresh frame. It
 * then adjoins the frame's head to the closure's environment and calls the matching Evaluate
 * method. That method looks the symbols up, passes the values through the ResRewrite function, and
 * hands the assembled list to a marker function. When the arguments don't fit, apply returns the
 * empty stream, returns a symbol expression unchanged, or throws. For form 0 with the
 * CallxOperatorAtom expression, the work goes through flatmap with an internal function carrying
 * this closure, label 0 and the globals, and call's label 0 branch repeats the form-0 evaluation.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
    [Serializable]
    public class JoinClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        #region Constructors
        
        public JoinClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :  base (env)
        {
            closureid = cid;
        }
        
        #endregion Constructors
        
        /// <summary>
        /// Selects which form apply handles: 3, 2, 1 or 0. Any other value matches no case in
        /// apply, so bindings and result stay null and apply returns null. getcopy carries it into
        /// every copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Entry point for deferred form-0 work. With label 0, arg's head is cast to a Frame,
        /// adjoined to this closure's environment and evaluated with state[0] as the globals, so
        /// slot 0 must hold a Globals, as the array built in apply does. Any other label returns
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[]  state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            int NEXT_LABEL = label;
            switch (NEXT_LABEL)
            {
                case 0:
                
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult field, which all instances share and each
                    // call overwrites; it is read back at once on the next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = EvaluateSegmentJoin(
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                        
            }
            return result;
        }

        /// <summary>
        /// Binds args according to closureid and evaluates the bound form. exp is not evaluated
        /// here: it decides what happens when the arguments don't fit and, for form 0, whether
        /// evaluation goes through flatmap.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            // Every case binds first and evaluates only when its Bind method did not return the
            // empty stream.
            switch (closureid)
            {
                // Form 3: two arguments bound as DeclAtom and StmtAtom, joined by
                // EvaluateCrossJoin.
                case 3:
                
                    bindings = BindFirstRightArgs(args, env, globals);
                    if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateCrossJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                // Form 2: two arguments bound as CondAtom and StmtAtom, built by
                // EvaluateJoinRight.
                case 2:
                
                    bindings = BindLeftRightArgs(args, env, globals);
                    if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateJoinRight(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                // Form 1: three arguments bound as StmtAtom, CondAtom and EvalFirstAtom, ordered
                // by EvaluateConditionalJoin.
                case 1:
                
                    bindings = BindThreeArgs(args, env, globals);
                    if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateConditionalJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                // Form 0: any non-nil list; the first element becomes ProgAtom and the rest
                // becomes a segment.
                case 0:
                
                    bindings = BindSegmentHead(args, env, globals);
                    if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Within form 0, only the CallxOperatorAtom expression takes the flatmap
                        // path; every other exp is evaluated directly.
                        if (exp != VbStatementSymbols.CallxOperatorAtom)
                        {
                            result = EvaluateSegmentJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            // The one-slot state array with the globals is what call's label 0
                            // branch casts back from state[0].
                            result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,
                                    new object[]{(object)globals}));
                        }
                    }
                    break;
            }
            // Reached when the Bind method rejected the arguments, e.g. form 3 given three
            // arguments, or form 0 given Compound.nil.
            if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // For CallxOperatorAtom, a failed match yields the empty stream, meaning no
                // results rather than an error.
                if (exp == VbStatementSymbols.CallxOperatorAtom)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol expression is returned as is when the arguments don't fit.
                    result = exp;
                }
                else
                {
                    // Any other expression with non-matching arguments raises
                    // OutOfTheLanguageException carrying that expression.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps closureid and takes the new environment. Passing null for globals has
            // no effect because the constructor does not keep that argument.
            return new JoinClosure2(closureid, env, null);
        }
        
        /// <summary>
        /// Accepts exactly two arguments: (d s) gives DeclAtom=d and StmtAtom=s. Any other length
        /// returns the empty stream, which apply treats as no match. The finished Frame is returned
        /// as the Flowable bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstRightArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty PairFrame, and the return value of each addBinding is kept, so
            // the frame is built by reassignment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame thecframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                 {
                    thecframe_1 = thecframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.DeclAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    // Moving exp to its cdr makes the next block read the second argument.
                    exp = exp.cdr;
                }
                {
                    thecframe_1 = thecframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.StmtAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = exp.cdr;
                    return thecframe_1;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Wraps the declaration and statement values by crossCons onto Compound.nil and rewrites
        /// each through ResRewrite. The rewritten declaration is crossAppend'ed with a list holding
        /// the rewritten statement, and the result goes to the UsingMarker function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCrossJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(VbStatementSymbols.UsingMarker).apply(
                env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.DeclAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossAppend(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.StmtAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                        .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Same two-argument check as BindFirstRightArgs, but the first argument is bound to
        /// CondAtom instead of DeclAtom: (c s) gives CondAtom=c and StmtAtom=s.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftRightArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame thecframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                 {
                    thecframe_1 = thecframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.CondAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = exp.cdr;
                }
                {
                    thecframe_1 = thecframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.StmtAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = exp.cdr;
                    return thecframe_1;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Unlike EvaluateCrossJoin, the rewritten condition is joined by crossCons rather than
        /// crossAppend with the list holding the rewritten statement. The result goes to the
        /// WhileMarker function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateJoinRight(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(VbStatementSymbols.WhileMarker).apply(
                env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CondAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossCons(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.StmtAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                        .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Requires exactly three arguments, bound in order: (s c f) gives StmtAtom=s, CondAtom=c
        /// and EvalFirstAtom=f. Other lengths return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame thecframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                 {
                    thecframe_1 = thecframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.StmtAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = exp.cdr;
                }
                {
                    thecframe_1 = thecframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.CondAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = exp.cdr;
                }
                {
                    thecframe_1 = thecframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.EvalFirstAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = exp.cdr;
                    return thecframe_1;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Both branches pass a rewritten pair to the DoMarker function and differ only in order.
        /// The EvalFirstAtom value itself is never rewritten; only its head is inspected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // If the head of the EvalFirstAtom value is Globals.FALSE by reference, the
            // statement's rewrite comes first and the condition's second. For any other head the
            // condition comes first. So (s c FALSE) orders s then c, while any other third
            // argument orders c then s.
            return (object)env.lookupVariable(VbStatementSymbols.EvalFirstAtom).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? env.lookupVariable(VbStatementSymbols.DoMarker).apply(
                    env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.StmtAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                        .crossCons(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CondAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                : env.lookupVariable(VbStatementSymbols.DoMarker).apply(
                    env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CondAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                        .crossCons(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.StmtAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Needs a non-nil list. The first element is bound to ProgAtom and the remaining tail goes
        /// to AddSegmentBinding. For (p a b), ProgAtom=p and the segment covers (a b); for (p), the
        /// tail is Compound.nil. A nil list returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame thecframe_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                 {
                    thecframe_1 = thecframe_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.ProgAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                    exp = exp.cdr;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // By now exp holds only the tail after the first element.
            return this.AddSegmentBinding(exp, exp, thecframe_1, env, globals);
        }
        /// <summary>
        /// Adds a CallNoparenAtom binding whose value is a new SegmentAtom built from exp and
        /// Compound.nil, then returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.CallNoparenAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Rewrites the ProgAtom value, then crossCons'es it with a one-element list holding the
        /// ParamMarker function applied to the rewritten segment. The whole goes to the
        /// CallNoparenMarker function. The segment's rewrite is crossAppend'ed onto Compound.nil,
        /// not crossCons'ed as the ProgAtom value is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(VbStatementSymbols.CallNoparenMarker).apply(
                env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ProgAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .crossCons(env.lookupVariable(VbStatementSymbols.ParamMarker).apply(
                        env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CallNoparenAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                            .crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                        .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
    }
}

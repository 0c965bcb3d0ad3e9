/*
 * Implements a closure whose closureid picks one of three behaviours. Each behaviour first turns
 * the argument list into a frame, then calls procedures looked up in the environment adjoined with
 * that frame. Ids 0 and 2 accept exactly one argument and bind it: id 0 optimizes and stores a
 * result, and id 2 applies one procedure to it. Id 1 checks its single argument with WfeHelper,
 * splits the checked list into its first element and the remainder, and also binds the unchecked
 * expression. It then runs RunJoinedQuery, which hands a fresh id 2 closure to another procedure.
 * When no frame is built, apply falls back on its exp argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq {
    [Serializable]
    public class QueryClosure : ClosureAtom {
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals) {
            Frame cframe = ((Frame)(PairFrame.nil));
            // Proceeds only for a one-element list: (x) goes on with x, while () or (x y) give the
            // empty stream.
            if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false))
                return (ExpandMatches(exp.car, cframe, env, globals));
            else
                return (KStream.theEmptyStream);
        }

        public Flowable ExpandMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable mresult = (null);
            mresult = (CheckAndMatch(exp, cframe, env, globals));
            // Each frame from the check is extended by call label 0. That step binds the
            // expression as given here, not the form returned by wfeCheckExpression, because
            // CheckAndMatch reassigns only its own parameter.
            return (mresult.flatmap(((InternalFunction)(new GenericInternalFunction(this, 0, new object[] {exp, env, globals})))));
        }

        public Flowable BindSexpArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = (cframe.addBinding(new Binding(SymbolTable2.m181506, (Flowable)(exp))));
            return (cframe);
        }

        public Flowable CheckAndMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null from wfeCheckExpression rejects the input; any other result is cast to
            // Compound, so it must be a list.
            if (((exp = ((Sexp)(WfeHelper.wfeCheckExpression(exp)))) != null))
                return (BindFirstAndRest(((Compound)(exp)), cframe, env, globals));
            else
                return (KStream.theEmptyStream);
        }

        /// <summary>
        /// For a checked list (a b c), the first element a is bound and the remainder (b c) goes on
        /// to BindRemainingSegment. An empty list yields no frame.
        /// </summary>
        public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = (cframe.addBinding(new Binding(SymbolTable2.z1181499, (Flowable)(exp.car))));
                exp = (exp.cdr);
            }
            else {
                return (KStream.theEmptyStream);
            }
            return (BindRemainingSegment(exp, exp, cframe, env, globals));
        }

        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The remainder is stored as a SegmentAtom built from the list and nil; the iseg
            // parameter is not read.
            return (cframe = (cframe.addBinding(new Binding(SymbolTable2.m181498, (Flowable)(new SegmentAtom(exp, (Compound.nil)))))));
        }

        /// <summary>
        /// Runs two steps in order, and the second reads the value the first defines. Step one
        /// passes a new id 2 closure and the bound remainder to one procedure, then stores and
        /// fully forces the result. Step two applies a second procedure to the first element and
        /// the optimized environment. It then applies the returned function to the stored results,
        /// spread as its arguments by crossAppend.
        /// </summary>
        public Flowable RunJoinedQuery(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolTable2.z1181493, ((Flowable)(env.lookupVariable(SymbolTable2.m181494).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(SymbolTable2.m181498).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals)))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolTable2.z1181487, ((Flowable)(env.lookupVariable(SymbolTable2.m181488).apply(env.lookupVariable(SymbolTable2.z1181499).crossCons(((Sexp)(env.optimize())).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).apply(env.lookupVariable(SymbolTable2.z1181493).crossAppend(((Flowable)(Compound.nil))), ((Flowable)(null)), globals)))))).forceAllSolutions();
            return (env.lookupVariable(SymbolTable2.z1181487));
        }

        public Flowable MakeCarFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = ((Frame)(PairFrame.nil));
            if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false)) {
                cframe = (cframe.addBinding(new Binding(SymbolTable2.z1181489, (Flowable)(exp.car))));
                return (cframe);
            }
            else {
                return (KStream.theEmptyStream);
            }
        }

        public Flowable ApplyHeadPattern(Environment env, Globals globals) {
            return env.lookupVariable(SymbolTable2.m181484).apply(env.lookupVariable(SymbolTable2.z1181489).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
        }

        public Flowable MakeHeadFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = ((Frame)(PairFrame.nil));
            if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false)) {
                cframe = (cframe.addBinding(new Binding(SymbolTable2.z1181489, (Flowable)(exp.car))));
                return (cframe);
            }
            else {
                return (KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Applies the procedure under one symbol to the bound argument and the optimized
        /// environment. It then stores the fully forced result and returns it by lookup.
        /// </summary>
        public Flowable OptimizeAndStore(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolTable2.z1181487, ((Flowable)(env.lookupVariable(SymbolTable2.m181488).apply(env.lookupVariable(SymbolTable2.z1181489).crossCons(((Sexp)(env.optimize())).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals)))))).forceAllSolutions();
            return (env.lookupVariable(SymbolTable2.z1181487));
        }

        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = (null);
            switch (label) {
                case 1:
                    // Label 1 comes from the closureid 1 branch of apply. It adjoins the frame's
                    // head to the closure's own env rather than to one passed in state, records
                    // the result in the static InternalFunction.addjoinresult, and runs the joined
                    // query.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = RunJoinedQuery(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 0:
                    // Label 0 comes from ExpandMatches: state holds the expression, environment
                    // and globals, and arg is the frame to extend.
                    result = BindSexpArgument(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return result;
        }
        /// <summary>
        /// Set at construction and used only to pick the branch in apply.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = (null);
            Flowable matchresult = (null);
            switch (closureid) {
                case 2:
                    {
                        matchresult = MakeCarFrame(args, env, globals);
                        if ((matchresult != KStream.theEmptyStream)) {
                            result = ApplyHeadPattern(env.adjoin(((Frame)(matchresult.getHead()))), globals);
                        }
                        break;
                    }
                case 1:
                    {
                        matchresult = EvaluateHead(args, env, globals);
                        if ((matchresult != KStream.theEmptyStream)) {
                            // Unless exp is SymbolTable2.z1181511, only the first frame is used.
                            // With that symbol, every frame goes through call label 1 and the
                            // results are flattened.
                            if ((exp != SymbolTable2.z1181511)) {
                                result = RunJoinedQuery(env.adjoin(((Frame)(matchresult.getHead()))), globals);
                            }
                            else {
                                result = matchresult.flatmap(((InternalFunction)(new GenericInternalFunction(this, 1, new object[] {globals}))));
                            }
                        }
                        break;
                    }
                case 0:
                    {
                        matchresult = MakeHeadFrame(args, env, globals);
                        if ((matchresult != KStream.theEmptyStream)) {
                            result = OptimizeAndStore(env.adjoin(((Frame)(matchresult.getHead()))), globals);
                        }
                        break;
                    }
            }
            // Fallback when no frame was built: that same symbol gives the empty stream, any other
            // symbol is returned unchanged, and anything else throws OutOfTheLanguageException. A
            // closureid other than 0, 1 or 2 leaves matchresult null, so it skips this and returns
            // null.
            if ((matchresult == KStream.theEmptyStream)) {
                if ((exp == SymbolTable2.z1181511)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
            }
            return (result);
        }

        /// <summary>
        /// A copy keeps the closureid but binds to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return (new QueryClosure(closureid, env, null));
        }
    }
}

/*
 * Implements four closures of the Kablok evaluator in one class, and apply chooses among them by
 * closureid. Each apply first matches its argument list into a frame of bindings, or gets
 * KStream.theEmptyStream when the shape does not fit. It then runs a body in env adjoined with
 * that frame. Closure 1 splits an expression into FunctorSym and RestSym, maps a closure 2 over
 * the rest so each element is evaluated depth-first, and applies the evaluated functor to the
 * results; closure 3 combines two arguments through ResOp and ShrMarker, and closure 0 evaluates
 * XSym in the optimized environment. call resumes, by label, the stream steps that apply and
 * EvaluateEach hand to GenericInternalFunction.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    [Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Matcher for closure 3: it succeeds only for exactly two arguments, binding the first to
        /// P1Sym and the second to P2Sym; e.g. (a b) gives P1Sym=a and P2Sym=b, while (a) or (a b
        /// c) gives the empty stream.
        /// </summary>
        public Flowable BindArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.P1Sym, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.P2Sym, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ComposeResult(Environment env, Globals globals)
        {
            // Applies ResOp to P1Sym and to P2Sym separately, each as a one-element argument list,
            // then passes the two results as a two-element list to the ShrMarker function.
            return env.lookupVariable(SymbolCatalog.ShrMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.P1Sym).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.P2Sym).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Matcher for closure 1: it accepts a list of exactly one element and returns the stream
        /// of frames from matching that element; nil or a list of two or more elements gives the
        /// empty stream.
        /// </summary>
        public Flowable EvaluateSingle(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return EvaluateEach(exp.car, cframe, env, globals);
            }
        }

        /// <summary>
        /// Matches exp and, for each resulting frame, records exp itself under OriginalStructureSym
        /// through call label 0; call reads the state back as exp, env and globals, the order they
        /// are given here.
        /// </summary>
        public Flowable EvaluateEach(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable arg = null;
            arg = EvaluateCompound(exp, cframe, env, globals);
            return arg.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
        }

        /// <summary>
        /// Extends the given frame with the expression as it was before matching; reached only
        /// through call label 0.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructureSym, exp));
            return cframe;
        }

        /// <summary>
        /// WfeHelper.wfeCheckExpression decides whether exp may be matched; a null result yields
        /// the empty stream, otherwise the checked value, cast to Compound, is split into head and
        /// rest.
        /// </summary>
        public Flowable EvaluateCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((null != (exp = WfeHelper.wfeCheckExpression(exp))))
            {
                return BindHead(((Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the head to FunctorSym and hands the remaining elements to BindSegment; e.g. (f a
        /// b) binds FunctorSym=f and leaves (a b). An empty list has no head, so the match fails.
        /// </summary>
        public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!object.ReferenceEquals(exp, Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctorSym, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the remaining list as a SegmentAtom ending at Compound.nil and binds it to
        /// RestSym, which completes the frame; the frame itself is the returned Flowable.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSym, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Body of closure 1, run in env extended with the matched frame. It maps a new closure 2
        /// over RestSym to evaluate each argument depth-first and stores the list under NewRestSym.
        /// It then evaluates FunctorSym with EvalSym in env.optimize(), applies the result to the
        /// NewRestSym list and stores that under ResultSym. Each definition is forced with
        /// forceAllSolutions before the next step reads it.
        /// </summary>
        public Flowable DefineQueryVariables(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(SymbolCatalog.NewRestSym, env.lookupVariable(SymbolCatalog.MapSegmentSym).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.RestSym).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.ResultSym, env.lookupVariable(SymbolCatalog.EvalSym).apply(env.lookupVariable(SymbolCatalog.FunctorSym).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRestSym).crossAppend(Compound.nil), null, globals)))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ResultSym);
        }

        /// <summary>
        /// Matcher for closure 2: it binds XSym to the sole argument, and empty or longer lists
        /// fail with the empty stream.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSym, ((Flowable)exp.car)));
                return cframe;
            }
        }

        /// <summary>
        /// Evaluates the bound XSym through the EvalDepthFirstSym function; DefineQueryVariables
        /// runs this for each rest element.
        /// </summary>
        public Flowable RunClause(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EvalDepthFirstSym).apply(env.lookupVariable(SymbolCatalog.XSym).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Matcher for closure 0, with the same one-argument rule as BindSingleElement.
        /// </summary>
        public Flowable BindFirstElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSym, ((Flowable)exp.car)));
                return cframe;
            }
        }

        /// <summary>
        /// Evaluates XSym with EvalSym in env.optimize(), forces all solutions of the ResultSym
        /// definition, and returns that value.
        /// </summary>
        public Flowable DefineOptimizedQuery(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(SymbolCatalog.ResultSym, env.lookupVariable(SymbolCatalog.EvalSym).apply(env.lookupVariable(SymbolCatalog.XSym).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ResultSym);
        }

        /// <summary>
        /// Continuation entry for GenericInternalFunction: label 0 comes from EvaluateEach and
        /// label 1 from the CallXOperatorSym path in apply; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable r = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is kept in the shared
                    // InternalFunction.addjoinresult field before DefineQueryVariables uses it;
                    // state[0] holds the globals passed in apply.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    r = this.DefineQueryVariables(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    r = this.BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return r;
        }
        /// <summary>
        /// Selects which closure apply runs, 0, 1, 2 or 3; any other value leaves arglist and the
        /// result null.
        /// </summary>
        public int closureid = 0;
        public RuleClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Matches args according to closureid and, on success, runs the matching body in env
        /// adjoined with the head of the matched stream; exp decides both the CallXOperatorSym path
        /// and what is returned when matching fails.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable r = null;
            Flowable arglist = null;
            switch (this.closureid)
            {
                case 2: arglist = this.BindSingleElement(args, env, globals);
                    if (object.ReferenceEquals(arglist, KStream.theEmptyStream) == false)
                    {
                        r = this.RunClause(env.adjoin(arglist.getHead()), globals);
                    }
                    break;
                case 3: arglist = this.BindArguments(args, env, globals);
                    if (object.ReferenceEquals(arglist, KStream.theEmptyStream) == false)
                    {
                        r = this.ComposeResult(env.adjoin(arglist.getHead()), globals);
                    }
                    break;
                case 1: arglist = this.EvaluateSingle(args, env, globals);
                    if (object.ReferenceEquals(arglist, KStream.theEmptyStream) == false)
                    {
                        // Outside CallXOperatorSym only the first frame is used; under
                        // CallXOperatorSym every frame goes through call label 1, so each match
                        // yields its own results.
                        if (object.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSym) == false)
                        {
                            r = this.DefineQueryVariables(env.adjoin(arglist.getHead()), globals);
                        }
                        else
                        {
                            r = arglist.flatmap(new GenericInternalFunction(this, 1, globals));
                        }
                    }
                    break;
                case 0: arglist = this.BindFirstElement(args, env, globals);
                    if (object.ReferenceEquals(arglist, KStream.theEmptyStream) == false)
                    {
                        r = this.DefineOptimizedQuery(env.adjoin(arglist.getHead()), globals);
                    }
                    break;
            }
            // On a failed match, CallXOperatorSym yields no solutions, a symbol exp is returned as
            // itself, and anything else throws OutOfTheLanguageException.
            if (object.ReferenceEquals(arglist, KStream.theEmptyStream))
            {
                if (object.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSym))
                {
                    r = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom))
                {
                    r = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return r;
        }
        /// <summary>
        /// The copy keeps closureid but takes the new environment, and null is passed for globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure(this.closureid, env, null);
        }
    }
}

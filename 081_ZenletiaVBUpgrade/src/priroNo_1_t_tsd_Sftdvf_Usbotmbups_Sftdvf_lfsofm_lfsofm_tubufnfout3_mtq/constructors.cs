/*
 * Defines six report forms for the Kablok runtime. Each form is a TypeConstructor, and most are
 * paired with a closure class. The constructor's match turns a call's argument list into a Frame
 * of bindings, or returns KStream.theEmptyStream when the shape is wrong. execbody installs
 * closures as the environment's ResTo (and sometimes ExpressionType) methods. When one of these
 * closures is applied with no arguments, it calls a runtime "Out" function on the bound values;
 * with arguments, it falls back to its exp parameter. Install methods bind a functor symbol to a
 * new constructor. Building that constructor also registers it under its result type symbol.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq
{
    /// <summary>
    /// Form under RptCurrentPageNumber taking exactly one argument, bound as XSymbol; its methods
    /// are RelationClosure instances rather than a closure class from this file.
    /// </summary>
    [Serializable]
    public class ThunkStreamConstructor : TypeConstructor
    {
        /// <summary>
        /// Constructing the form registers it under RIntegerExpression before defineVariable binds
        /// it under functor; the caller gets back whatever defineVariable returns.
        /// </summary>
        public static Flowable InstallThunkStreamForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new ThunkStreamConstructor(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            // Methods are defined only while env reports it is not yet initialized, so a later
            // execbody on the same environment adds nothing.
            if (!env.IsInitialized())
            {
                // The integer passed to each closure selects its behaviour, so ExpressionType and
                // ResTo get different code from the same class.
                env.defineMethod(ReportSymbols.ExpressionType, new RelationClosure(0, env, globals));
                env.defineMethod(ReportSymbols.ResTo, new RelationClosure(1, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from the empty frame; addBinding returns a frame that must be
            // reassigned, or the binding would be lost.
            Frame extendEnv = ((Frame)PairFrame.nil);
            // True only when exp is non-nil and its cdr is nil, that is, exactly one argument: (5)
            // binds XSymbol to 5, while () and (5 6) both yield the empty-stream mismatch marker.
            if (!(((object)exp) == Compound.nil || ((object)exp.cdr) != Compound.nil))
            {
                extendEnv = extendEnv.addBinding(new Binding(ReportSymbols.XSymbol, exp.car));
                return extendEnv;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The base constructor receives the functor symbol; env and globals are stored on
        /// inherited fields that execbody and the closures read later.
        /// </summary>
        public ThunkStreamConstructor(Environment e, Globals g) : base(ReportSymbols.RptCurrentPageNumber)
        {
            env = e;
            globals = g;
            this.type = ReportSymbols.RIntegerExpression;
            // Registers this form under its result type; DelayedFormConstructor registers under
            // the same RIntegerExpression symbol.
            e.defineVariable(ReportSymbols.RIntegerExpression, this);
        }
    }
    /// <summary>
    /// Closure with two behaviours chosen by closureid: 0 applies IntegerKeyword to no arguments, 1
    /// applies RptCurrentLineNumberOut to the bound XSymbol value.
    /// </summary>
    [Serializable]
    public class ThunkStreamClosure : ClosureAtom
    {
        /// <summary>
        /// crossCons onto Compound.nil builds the one-element list (X), which is passed to
        /// RptCurrentLineNumberOut with a null exp.
        /// </summary>
        public Flowable CallFirstWithNil(Environment env, Globals globals)
        {
            return env.lookupVariable(ReportSymbols.RptCurrentLineNumberOut).apply(env.lookupVariable(ReportSymbols.XSymbol).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Reads no bindings; IntegerKeyword is resolved in env and applied to the empty list.
        /// </summary>
        public Flowable CallSecondWithNil(Environment env, Globals globals)
        {
            return env.lookupVariable(ReportSymbols.IntegerKeyword).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Set once by the constructor and carried over by getcopy; it picks the switch case in
        /// apply.
        /// </summary>
        public int closureid = (int)(0);
        public ThunkStreamClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// e1res1 carries the result and e1res2 the match outcome, either an empty frame or the
        /// empty-stream mismatch marker.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable e1res1 = null;
            Flowable e1res2 = null;
            {
                switch (closureid)
                {
                    case (int)(1):
                        {
                            // Only an empty args list is accepted: env is extended with the head
                            // of PairFrame.nil and the helper's result becomes the return value.
                            bool test240 = (((object)(args)) != Compound.nil);
                            if (!test240)
                            {
                                e1res2 = PairFrame.nil;
                                e1res1 = CallFirstWithNil(env.adjoin((Frame)((Compound)e1res2).getHead()), globals);
                            }
                            else e1res2 = KStream.theEmptyStream;
                            break;
                        }
                    case (int)(0):
                        {
                            bool test241 = (((object)(args)) != Compound.nil);
                            if (!test241)
                            {
                                e1res2 = PairFrame.nil;
                                e1res1 = CallSecondWithNil(env.adjoin((Frame)((Compound)e1res2).getHead()), globals);
                            }
                            else e1res2 = KStream.theEmptyStream;
                            break;
                        }
                }
                // The fallback runs only when a case stored the empty stream, meaning args was
                // non-empty; a closureid with no case leaves e1res2 null, skips this block and
                // returns null.
                bool test242 = (((object)(e1res2)) != KStream.theEmptyStream);
                if (!test242)
                {
                    // On fallback, an exp identical to CallXOperator gives the empty stream, a
                    // non-symbol exp is returned unchanged, and any other symbol throws
                    // OutOfTheLanguageException.
                    bool test243 = (((object)(exp)) != ReportSymbols.CallXOperator);
                    if (!test243)
                    {
                        e1res1 = KStream.theEmptyStream;
                    }
                    else
                    {
                        bool test244 = (exp is SymbolAtom);
                        if (!test244)
                        {
                            e1res1 = exp;
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
                return e1res1;
            }
        }
        /// <summary>
        /// Copies keep closureid but bind to the given environment; globals is passed as null, and
        /// the constructor shown does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ThunkStreamClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Same one-argument shape as ThunkStreamConstructor but under RptCurrentLineNumber, with
    /// methods supplied by ThunkStreamClosure.
    /// </summary>
    [Serializable]
    public class DelayedFormConstructor : TypeConstructor
    {
        public static Flowable InstallDelayedForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new DelayedFormConstructor(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // id 0 makes ExpressionType apply IntegerKeyword; id 1 makes ResTo apply
                // RptCurrentLineNumberOut to (X), so swapping the ids swaps the two methods.
                env.defineMethod(ReportSymbols.ExpressionType, new ThunkStreamClosure(0, env, globals));
                env.defineMethod(ReportSymbols.ResTo, new ThunkStreamClosure(1, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame extendEnv = ((Frame)PairFrame.nil);
            // Exactly one argument, as in ThunkStreamConstructor.match; any other length returns
            // the empty stream.
            if (!(((object)exp) == Compound.nil || ((object)exp.cdr) != Compound.nil))
            {
                extendEnv = extendEnv.addBinding(new Binding(ReportSymbols.XSymbol, exp.car));
                return extendEnv;
            }
            else return KStream.theEmptyStream;
        }
        public DelayedFormConstructor(Environment e, Globals g) : base(ReportSymbols.RptCurrentLineNumber)
        {
            env = e;
            globals = g;
            this.type = ReportSymbols.RIntegerExpression;
            // A second form registered under RIntegerExpression, after ThunkStreamConstructor.
            e.defineVariable(ReportSymbols.RIntegerExpression, this);
        }
    }
    /// <summary>
    /// Closure with a single case, 0, used as ResTo of SegmentFormConstructor.
    /// </summary>
    [Serializable]
    public class SegmentAppendClosure : ClosureAtom
    {
        /// <summary>
        /// Report is consed in front of Values; Values goes through crossAppend instead of being
        /// consed as a single element, so the bound segment supplies the remaining arguments to
        /// RptSendRowOut.
        /// </summary>
        public Flowable EvaluateSegmentAppend(Environment env, Globals globals)
        {
            return env.lookupVariable(ReportSymbols.RptSendRowOut).apply(env.lookupVariable(ReportSymbols.Report).crossCons(env.lookupVariable(ReportSymbols.Values).crossAppend(Compound.nil)), null, globals);
        }
        public int closureid = (int)(0);
        public SegmentAppendClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable e1res1 = null;
            Flowable e1res2 = null;
            {
                switch (closureid)
                {
                    case (int)(0):
                        {
                            bool test234 = (((object)(args)) != Compound.nil);
                            if (!test234)
                            {
                                e1res2 = PairFrame.nil;
                                e1res1 = EvaluateSegmentAppend(env.adjoin((Frame)((Compound)e1res2).getHead()), globals);
                            }
                            else e1res2 = KStream.theEmptyStream;
                            break;
                        }
                }
                // Same fallback as the other closures: only a non-empty args list reaches it, and
                // it resolves to the empty stream, exp itself, or an exception.
                bool test235 = (((object)(e1res2)) != KStream.theEmptyStream);
                if (!test235)
                {
                    bool test236 = (((object)(exp)) != ReportSymbols.CallXOperator);
                    if (!test236)
                    {
                        e1res1 = KStream.theEmptyStream;
                    }
                    else
                    {
                        bool test237 = (exp is SymbolAtom);
                        if (!test237)
                        {
                            e1res1 = exp;
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
                return e1res1;
            }
        }
        /// <summary>
        /// Rebuilds the closure with the same id on a new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SegmentAppendClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Variadic statement form under RptSendRow: the first argument binds as Report and all the
    /// rest as a Values segment.
    /// </summary>
    [Serializable]
    public class SegmentFormConstructor : TypeConstructor
    {
        public static Flowable InstallSegmentForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SegmentFormConstructor(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Only ResTo is defined here; this form installs no ExpressionType method.
                env.defineMethod(ReportSymbols.ResTo, new SegmentAppendClosure(0, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame extendEnv = ((Frame)PairFrame.nil);
            // At least one element is required: for (r a b), Report binds to r and exp moves on to
            // (a b); (r) leaves exp nil, giving an empty Values segment; () is a mismatch.
            if (!(((object)exp) == Compound.nil))
            {
                extendEnv = extendEnv.addBinding(new Binding(ReportSymbols.Report, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            // exp is passed both as the segment source and as iseg.
            return BindSegmentFrame(exp, exp, extendEnv, env, globals);
        }
        /// <summary>
        /// Wraps exp in a SegmentAtom with a nil tail, binds it as Values, and returns the extended
        /// frame as the match result.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(ReportSymbols.Values, new SegmentAtom(exp, Compound.nil)));
        }
        public SegmentFormConstructor(Environment e, Globals g) : base(ReportSymbols.RptSendRow)
        {
            env = e;
            globals = g;
            this.type = ReportSymbols.RStatement;
            e.defineVariable(ReportSymbols.RStatement, this);
        }
    }
    /// <summary>
    /// Closure with a single case, 0, that applies RptTerminateOut to the bound XSymbol value; it
    /// is the ResTo method of SingleArgFormConstructor.
    /// </summary>
    [Serializable]
    public class SingleThunkClosure : ClosureAtom
    {
        public Flowable EvaluateSingleThunk(Environment env, Globals globals)
        {
            // The argument list is the one-element (X), built by consing onto Compound.nil.
            return env.lookupVariable(ReportSymbols.RptTerminateOut).apply(env.lookupVariable(ReportSymbols.XSymbol).crossCons(Compound.nil), null, globals);
        }
        public int closureid = (int)(0);
        public SingleThunkClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable e1res1 = null;
            Flowable e1res2 = null;
            {
                switch (closureid)
                {
                    case (int)(0):
                        {
                            bool test229 = (((object)(args)) != Compound.nil);
                            if (!test229)
                            {
                                e1res2 = PairFrame.nil;
                                e1res1 = EvaluateSingleThunk(env.adjoin((Frame)((Compound)e1res2).getHead()), globals);
                            }
                            else e1res2 = KStream.theEmptyStream;
                            break;
                        }
                }
                // Fallback for a non-empty args list, same rules as ThunkStreamClosure.apply.
                bool test230 = (((object)(e1res2)) != KStream.theEmptyStream);
                if (!test230)
                {
                    bool test231 = (((object)(exp)) != ReportSymbols.CallXOperator);
                    if (!test231)
                    {
                        e1res1 = KStream.theEmptyStream;
                    }
                    else
                    {
                        bool test232 = (exp is SymbolAtom);
                        if (!test232)
                        {
                            e1res1 = exp;
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
                return e1res1;
            }
        }
        /// <summary>
        /// Keeps closureid 0 and binds to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SingleThunkClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// One-argument statement form under RptTerminate, registered under RStatement.
    /// </summary>
    [Serializable]
    public class SingleArgFormConstructor : TypeConstructor
    {
        public static Flowable InstallSingleArgForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SingleArgFormConstructor(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReportSymbols.ResTo, new SingleThunkClosure(0, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame extendEnv = ((Frame)PairFrame.nil);
            // Accepts exactly one argument, binding it as XSymbol; other lengths return the empty
            // stream.
            if (!(((object)exp) == Compound.nil || ((object)exp.cdr) != Compound.nil))
            {
                extendEnv = extendEnv.addBinding(new Binding(ReportSymbols.XSymbol, exp.car));
                return extendEnv;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Registers under RStatement, alongside the segment, pair and message forms.
        /// </summary>
        public SingleArgFormConstructor(Environment e, Globals g) : base(ReportSymbols.RptTerminate)
        {
            env = e;
            globals = g;
            this.type = ReportSymbols.RStatement;
            e.defineVariable(ReportSymbols.RStatement, this);
        }
    }
    /// <summary>
    /// Closure with a single case, 0, that calls RptPrintFileOut with two arguments, (X FileName),
    /// in that order.
    /// </summary>
    [Serializable]
    public class PairConsClosure : ClosureAtom
    {
        public Flowable EvaluatePairCons(Environment env, Globals globals)
        {
            // Nested crossCons calls build (X FileName) from the innermost Compound.nil outward,
            // which keeps X first.
            return env.lookupVariable(ReportSymbols.RptPrintFileOut).apply(env.lookupVariable(ReportSymbols.XSymbol).crossCons(env.lookupVariable(ReportSymbols.FileName).crossCons(Compound.nil)), null, globals);
        }
        public int closureid = (int)(0);
        public PairConsClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable e1res1 = null;
            Flowable e1res2 = null;
            {
                switch (closureid)
                {
                    case (int)(0):
                        {
                            bool test223 = (((object)(args)) != Compound.nil);
                            if (!test223)
                            {
                                e1res2 = PairFrame.nil;
                                e1res1 = EvaluatePairCons(env.adjoin((Frame)((Compound)e1res2).getHead()), globals);
                            }
                            else e1res2 = KStream.theEmptyStream;
                            break;
                        }
                }
                // Fallback for a non-empty args list, same rules as ThunkStreamClosure.apply.
                bool test224 = (((object)(e1res2)) != KStream.theEmptyStream);
                if (!test224)
                {
                    bool test225 = (((object)(exp)) != ReportSymbols.CallXOperator);
                    if (!test225)
                    {
                        e1res1 = KStream.theEmptyStream;
                    }
                    else
                    {
                        bool test226 = (exp is SymbolAtom);
                        if (!test226)
                        {
                            e1res1 = exp;
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
                return e1res1;
            }
        }
        /// <summary>
        /// Keeps closureid 0 and binds to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PairConsClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Two-argument statement form under RptPrintFile: the first argument binds as XSymbol and the
    /// second as FileName.
    /// </summary>
    [Serializable]
    public class PairFormConstructor : TypeConstructor
    {
        public static Flowable InstallPairForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new PairFormConstructor(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReportSymbols.ResTo, new PairConsClosure(0, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame extendEnv = ((Frame)PairFrame.nil);
            // Length must be exactly 2: for (p f), XSymbol binds to p, exp steps to (f), and
            // FileName binds to f; one or three arguments yield the empty stream.
            if ((exp.Length() == 2))
            {
                extendEnv = extendEnv.addBinding(new Binding(ReportSymbols.XSymbol, exp.car));
                exp = exp.cdr;
                extendEnv = extendEnv.addBinding(new Binding(ReportSymbols.FileName, exp.car));
                exp = exp.cdr;
                return extendEnv;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Registers under RStatement.
        /// </summary>
        public PairFormConstructor(Environment e, Globals g) : base(ReportSymbols.RptPrintFile)
        {
            env = e;
            globals = g;
            this.type = ReportSymbols.RStatement;
            e.defineVariable(ReportSymbols.RStatement, this);
        }
    }
    /// <summary>
    /// Closure with a single case, 0, that calls RptPauseOut with (X Message), X first.
    /// </summary>
    [Serializable]
    public class NestedPairClosure : ClosureAtom
    {
        public Flowable EvaluateNestedPair(Environment env, Globals globals)
        {
            // Both values are read from env; the list is built innermost first, so Message ends up
            // second.
            return env.lookupVariable(ReportSymbols.RptPauseOut).apply(env.lookupVariable(ReportSymbols.XSymbol).crossCons(env.lookupVariable(ReportSymbols.Message).crossCons(Compound.nil)), null, globals);
        }
        public int closureid = (int)(0);
        public NestedPairClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable e1res1 = null;
            Flowable e1res2 = null;
            {
                switch (closureid)
                {
                    case (int)(0):
                        {
                            bool test218 = (((object)(args)) != Compound.nil);
                            if (!test218)
                            {
                                e1res2 = PairFrame.nil;
                                e1res1 = EvaluateNestedPair(env.adjoin((Frame)((Compound)e1res2).getHead()), globals);
                            }
                            else e1res2 = KStream.theEmptyStream;
                            break;
                        }
                }
                // Fallback for a non-empty args list, same rules as ThunkStreamClosure.apply.
                bool test219 = (((object)(e1res2)) != KStream.theEmptyStream);
                if (!test219)
                {
                    bool test220 = (((object)(exp)) != ReportSymbols.CallXOperator);
                    if (!test220)
                    {
                        e1res1 = KStream.theEmptyStream;
                    }
                    else
                    {
                        bool test221 = (exp is SymbolAtom);
                        if (!test221)
                        {
                            e1res1 = exp;
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
                return e1res1;
            }
        }
        /// <summary>
        /// Keeps closureid 0 and binds to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new NestedPairClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Two-argument statement form under RptPause: the first argument binds as XSymbol and the
    /// second as Message.
    /// </summary>
    [Serializable]
    public class SecondArgFormConstructor : TypeConstructor
    {
        public static Flowable InstallSecondArgForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SecondArgFormConstructor(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReportSymbols.ResTo, new NestedPairClosure(0, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame extendEnv = ((Frame)PairFrame.nil);
            // Exactly two elements are required; the second, read after stepping exp to its cdr,
            // becomes Message.
            if ((exp.Length() == 2))
            {
                extendEnv = extendEnv.addBinding(new Binding(ReportSymbols.XSymbol, exp.car));
                exp = exp.cdr;
                extendEnv = extendEnv.addBinding(new Binding(ReportSymbols.Message, exp.car));
                exp = exp.cdr;
                return extendEnv;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Registers under RStatement; its ResTo method is a NestedPairClosure.
        /// </summary>
        public SecondArgFormConstructor(Environment e, Globals g) : base(ReportSymbols.RptPause)
        {
            env = e;
            globals = g;
            this.type = ReportSymbols.RStatement;
            e.defineVariable(ReportSymbols.RStatement, this);
        }
    }
}

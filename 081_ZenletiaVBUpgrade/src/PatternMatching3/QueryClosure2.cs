/*
 * Implements a closure whose numeric id picks one of four behaviours in apply. Id 3 binds a name
 * plus the remaining elements and builds an object from a computed type. Id 1 splits a single
 * expression into functor and rest, then evaluates the functor on the mapped rest. Id 2 evaluates
 * its one argument depth-first, and id 0 evaluates its one argument against an optimized
 * environment. Each branch runs a matcher that returns a frame of bindings or the empty stream,
 * adjoins that frame to the closure's environment, and runs a body that reads the bound symbols
 * back by name; id 1 builds id-2 closures to map over its rest segment.
 */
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
using System;
namespace Zenletia.VBUpgrade.PatternMatching3
{
    /// <summary>
    /// Serializable closure atom; the single closureid field decides which matcher and body apply
    /// runs, and getcopy carries it over when the closure is rebound to another environment.
    /// </summary>
    [Serializable]
    public class QueryClosure2 : ClosureAtom
    {
        #region Constructors
        /// <summary>
        /// Branch selector read by apply: 0, 1, 2 and 3 are handled; any other value leaves both
        /// frames and result null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not kept; only cid and, through the base constructor, env are
        /// stored.
        /// </summary>
        public QueryClosure2(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        #endregion
        #region Methods
        #region BindArguments
        /// <summary>
        /// Matcher for id 3: binds Name to the first argument and hands the tail to
        /// BindRestSegment, e.g. (m a b) gives Name=m and Elements=segment over (a b). An empty
        /// argument list yields the empty stream, which apply treats as a failed match.
        /// </summary>
        public Flowable BindArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // let the symbol bindings
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }// end-BindArguments
        #endregion
        #region BindRestSegment
        /// <summary>
        /// Wraps whatever list remains, possibly nil, in a SegmentAtom bound to Elements and
        /// returns the finished frame itself rather than a stream; iseg is not read.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // let the symbol bindings
            cframe = cframe.addBinding(new Binding(ParserSymbols.Elements, (Flowable)new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }// end-BindRestSegment
        #endregion
        #region ExecuteBody
        /// <summary>
        /// Body for id 3, run in an environment holding Name and Elements. The order matters:
        /// module and sub names are set first, Type is then defined from TypeMarker applied to
        /// (FormName), SetInfo records the EvaluateAlternatives result against that Type, and only
        /// then is RubyObject called with Type, Name and the Elements segment appended after them.
        /// </summary>
        public Flowable ExecuteBody(Environment env, Globals globals)
        {
            // forceAllSolutions drives each set or define to completion, so its effect is in place
            // before the next step looks the variable up.
            env.setVariable(ParserSymbols.CurrentModuleName, env.lookupVariable(ParserSymbols.Name)).forceAllSolutions();
            env.setVariable(ParserSymbols.CurrentSubName, env.lookupVariable(ParserSymbols.DefaultSubName)).forceAllSolutions();
            ((Sexp)env.defineVariable(ParserSymbols.Type, env.lookupVariable(ParserSymbols.TypeMarker).apply(SexpressionAtomTable.UnsetCompound76 != null ? SexpressionAtomTable.UnsetCompound76 : (SexpressionAtomTable.UnsetCompound76 = new Compound((Sexp)(SexpressionAtomTable.FormName), Compound.nil)), null, globals))).forceAllSolutions();
            MUtils.the_sexecuting(ParserSymbols.SetInfo, env.lookupVariable(ParserSymbols.Type)).apply(EvaluateAlternatives(env, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return (env.lookupVariable(ParserSymbols.RubyObject)).apply(
                    (env.lookupVariable(ParserSymbols.Type)).crossCons(
                    (env.lookupVariable(ParserSymbols.Name)).crossCons(
                    (env.lookupVariable(ParserSymbols.Elements)).crossAppend(Compound.nil))),
                    null, globals);
        }// end-ExecuteBody
        #endregion
        #region EvaluateAlternatives
        /// <summary>
        /// Builds a query by applying IdMarker to (VbLowerName) and to (FormName), passing both
        /// results as a list to TypeDotMarker, and feeding that to the GetInfo accessor of
        /// SymbolTable; the head of the answer is the program examined next.
        /// </summary>
        public Flowable EvaluateAlternatives(Environment env, Globals globals)
        {
            Flowable result = MUtils.the_sexecuting(ParserSymbols.GetInfo, env.lookupVariable(ParserSymbols.SymbolTable));
            Flowable f4 = (env.lookupVariable(ParserSymbols.TypeDotMarker));
            Flowable f5 = env.lookupVariable(ParserSymbols.IdMarker);
            Flowable f6 = f5.apply(SexpressionAtomTable.UnsetCompound75 != null ? SexpressionAtomTable.UnsetCompound75 : (SexpressionAtomTable.UnsetCompound75 = new Compound((Sexp)(SexpressionAtomTable.VbLowerName), Compound.nil)), null, globals);
            Flowable f8 = (env.lookupVariable(ParserSymbols.IdMarker));
            Sexp prog = result.apply(
                    f4.apply(
                    f6.crossCons(
                    f8.apply(SexpressionAtomTable.UnsetCompound76 != null ? SexpressionAtomTable.UnsetCompound76 : (SexpressionAtomTable.UnsetCompound76 = new Compound((Sexp)(SexpressionAtomTable.FormName), Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead();

            Flowable frames = null;
            Frame cframe = PairFrame.nil;

            // if a rule fails, so does the let*
            if ((frames = this.CheckFunctor(prog, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // A match means prog is a Bag form with at least one operand, and its frame binds
                // ModuleKeyword and Rest; Bag is then applied to VBFormName followed by the Rest
                // elements, e.g. (Bag k x y) leads to Bag applied to (VBFormName x y).
                env = env.adjoin((Frame)frames.getHead());
                Flowable f = env.lookupVariable(ParserSymbols.Bag);
                Flowable f2 = f.apply(
                    SexpressionAtomTable.VBFormName.crossCons(env.lookupVariable(ParserSymbols.Rest).crossAppend(Compound.nil)), null, globals);
                return f2;
            } // end-if
            else
            {
                // A non-matching program produces nil rather than the empty stream, so SetInfo in
                // ExecuteBody still receives a one-element argument list.
                return Compound.nil;
            } // end-else
        }// end-EvaluateAlternatives
        #endregion
        #region CheckFunctor
        /// <summary>
        /// Succeeds only when WfeHelper accepts exp as a form headed by Bag; the operands after the
        /// head go to BindOperands, otherwise the empty stream signals failure.
        /// </summary>
        public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // test if the statemente can be attributed to the extended let*
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Bag)) != null)
            {
                return BindOperands(((Compound)exp).cdr, cframe, env, globals);
            } // end-if
            return KStream.theEmptyStream;
        }// end-CheckFunctor
        #endregion
        #region BindOperands
        /// <summary>
        /// Binds ModuleKeyword to the first operand and Rest to a segment of the others; an empty
        /// operand list fails with the empty stream.
        /// </summary>
        public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // let the symbol bindings
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.ModuleKeyword, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindOperandSegment(exp, exp, cframe, env, globals);
        }// end-BindOperands
        #endregion
        #region BindOperandSegment
        /// <summary>
        /// Binds the remaining list, possibly nil, to Rest and returns the frame directly; iseg is
        /// not read.
        /// </summary>
        public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // let the symbol bindings
            cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }// end-BindOperandSegment
        #endregion
        #region Dispatch
        /// <summary>
        /// Matcher for id 1: accepts exactly one argument, so () and (a b) both fail with the empty
        /// stream before the argument itself is examined.
        /// </summary>
        public Flowable Dispatch(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // let the symbol bindings
            // Should be of cardinality 1
            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;
            return ApplyStep(exp.car, cframe, env, globals);
        }// end-Dispatch
        #endregion
        #region ApplyStep
        /// <summary>
        /// CheckExpression yields a frame or the empty stream; flatmap with label 0 sends each
        /// result through case 0 of call, which adds OriginalStructure. The state array order {exp,
        /// env, globals} must match the casts in that case.
        /// </summary>
        public Flowable ApplyStep(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable frames = null;

            frames = CheckExpression(exp, cframe, env, globals);
            Flowable f1 = frames;
            return f1.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }// end-ApplyStep
        #endregion
        /// <summary>
        /// Adds OriginalStructure, bound to the whole expression as received, to a frame that
        /// already holds Functor and Rest.
        /// </summary>
        public Flowable ExtendFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // let the symbol bindings
            cframe = cframe.addBinding(new Binding(ParserSymbols.OriginalStructure, (Flowable)exp));
            return cframe;
        }// end-ExtendFrame
        #region CheckExpression
        /// <summary>
        /// wfeCheckExpression may replace exp; only a non-null result is treated as a compound and
        /// split into head and tail.
        /// </summary>
        public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // test if the statemente can be attributed to the extended let*
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return BindHead((Compound)exp, cframe, env, globals);
            } // end-if
            return KStream.theEmptyStream;
        }// end-CheckExpression
        #endregion
        #region BindHead
        /// <summary>
        /// Binds Functor to the head, e.g. (f a b) gives Functor=f and Rest=segment over (a b); an
        /// empty compound fails with the empty stream.
        /// </summary>
        public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // let the symbol bindings
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Functor, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindHeadSegment(exp, exp, cframe, env, globals);
        }// end-BindHead
        #endregion
        #region BindHeadSegment
        /// <summary>
        /// Returns the frame itself; iseg is unused, and Rest is the same symbol BindOperandSegment
        /// binds in its own separate frame.
        /// </summary>
        public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // let the symbol bindings
            cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }// end-BindHeadSegment
        #endregion
        #region DefineDispatch
        /// <summary>
        /// Body for id 1. NewRest is MapSegment applied to a fresh id-2 closure and Rest, so each
        /// rest element goes through ApplyFirst and EvalDepthFirst. Functor is then evaluated
        /// through Eval with env.optimize() as the environment argument, and the value is applied
        /// to the NewRest elements, so (f a b) calls the value of f with the evaluated a and b.
        /// </summary>
        public Flowable DefineDispatch(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(ParserSymbols.NewRest, env.lookupVariable(ParserSymbols.MapSegment).apply(
               (new QueryClosure2(2, env, globals)).crossCons(env.lookupVariable(ParserSymbols.Rest).crossCons(Compound.nil))
                    , null, globals))).forceAllSolutions();

            ((Sexp)env.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.Eval).apply(
                env.lookupVariable(ParserSymbols.Functor).crossCons(
                ((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(
                    (env.lookupVariable(ParserSymbols.NewRest)).crossAppend(Compound.nil), null, globals))).forceAllSolutions();

            // The result is read back from Result after forceAllSolutions has completed its
            // definition.
            return (env.lookupVariable(ParserSymbols.Result));
        }// end-DefineDispatch
        #endregion
        #region FirstArgument
        /// <summary>
        /// Matcher for id 2: the negated test accepts only a one-element list and binds LetterX to
        /// that element, e.g. (a) gives LetterX=a; nil or longer lists return the empty stream.
        /// </summary>
        public Flowable FirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // let the symbol bindings
            // Should be of cardinality 1
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.LetterX, (Flowable)exp.car));
                return cframe;
            } // end-if
            return KStream.theEmptyStream;
        }// end-FirstArgument
        #endregion
        #region ApplyFirst
        /// <summary>
        /// Passes the bound LetterX as the sole argument to the EvalDepthFirst value found in the
        /// environment.
        /// </summary>
        public Flowable ApplyFirst(Environment env, Globals globals)
        {
            return (env.lookupVariable(ParserSymbols.EvalDepthFirst)).apply(env.lookupVariable(ParserSymbols.LetterX).crossCons(Compound.nil), null, globals);
        }// end-ApplyFirst
        #endregion
        #region FirstArgumentAlt
        /// <summary>
        /// Matcher for id 0 with the same one-element rule as FirstArgument, binding LetterX.
        /// </summary>
        public Flowable FirstArgumentAlt(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // let the symbol bindings
            // Should be of cardinality 1
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.LetterX, (Flowable)exp.car));
                return cframe;
            } // end-if
            return KStream.theEmptyStream;
        }// end-FirstArgumentAlt
        #endregion
        #region DefineOptimized
        /// <summary>
        /// Evaluates LetterX through Eval with env.optimize() as the environment argument, stores
        /// the value in Result and returns that binding.
        /// </summary>
        public Flowable DefineOptimized(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.Eval).apply(
                env.lookupVariable(ParserSymbols.LetterX).crossCons(
                ((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();

            return (env.lookupVariable(ParserSymbols.Result));
        }// end-DefineOptimized
        #endregion
        #endregion
        #region Functions
        /// <summary>
        /// Continuation entry for the labels passed to GenericInternalFunction. Labels 1 and 2 take
        /// globals from state[0], adjoin the head of arg as a frame and run DefineDispatch or
        /// ExecuteBody; label 0 receives the frame itself plus state {exp, env, globals}. Any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retflo = null;
            switch (label)
            {
                case 2:
                    // addjoinresult is a static field on InternalFunction; it is written here and
                    // read straight back as the body's environment.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retflo = ExecuteBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retflo = DefineDispatch(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    retflo = ExtendFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return retflo;
        }
        /// <summary>
        /// Runs the matcher for closureid against args; on success it adjoins the first frame to
        /// the closure's environment and runs the matching body. For ids 3 and 1, a Callxoperator
        /// exp defers the body through flatmap over the frames instead of taking only the head.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;

            switch (this.closureid)
            {
                case 2:
                    frames = FirstArgument(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        result = ApplyFirst(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
                case 3:
                    frames = BindArguments(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        // Any exp other than Callxoperator runs the body at once, using the first
                        // frame only.
                        if (exp != ParserSymbols.Callxoperator)
                        {
                            result = ExecuteBody(env.adjoin((Frame)frames.getHead()), globals);
                        }
                        else
                        {
                            Flowable f1 = frames;
                            result = f1.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }// end-else
                    }// end-if
                    break;
                case 1:
                    frames = Dispatch(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.Callxoperator)
                        {
                            result = DefineDispatch(env.adjoin((Frame)frames.getHead()), globals);
                        }
                        else
                        {
                            Flowable f1 = frames;
                            result = f1.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }// end-else
                    }// end-if
                    break;
                case 0:
                    frames = FirstArgumentAlt(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        result = DefineOptimized(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
            }
            // Failed match: under Callxoperator the failure is the empty stream, a symbol exp is
            // returned unchanged, and anything else raises OutOfTheLanguageException carrying exp.
            if (frames == KStream.theEmptyStream)
            {
                if (exp == ParserSymbols.Callxoperator)
                {
                    result = KStream.theEmptyStream;
                }// end-if
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }// end-elseif
                else throw (new OutOfTheLanguageException(exp));
            }// end-if
            return result;
        }// end-apply
        #endregion
        #region getcopy method
        /// <summary>
        /// Rebinds the closure to env with the same closureid; globals is passed as null because
        /// the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure2(this.closureid, env, null);
        }
        #endregion
    }
}

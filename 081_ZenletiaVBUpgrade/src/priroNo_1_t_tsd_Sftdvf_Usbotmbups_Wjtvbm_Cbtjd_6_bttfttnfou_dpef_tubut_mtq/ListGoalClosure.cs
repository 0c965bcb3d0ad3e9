/*
 * Defines two families of interpreter closures. In each, a numeric id picks which argument pattern
 * to match and which evaluation to run when the closure is applied. Every apply first matches the
 * argument list into a frame of AssessmentSymbols bindings, then adjoins that frame to the
 * captured environment and runs a body through variables looked up there, such as Eval, MapSegment
 * or the statistics updaters. The list closures evaluate a single goal, a single depth-first
 * expression, or a structured compound whose functor is evaluated and then applied to its
 * depth-first-evaluated rest. The pair closures resolve a function's complete name and walk its
 * parameters to record usage statistics, or analyse an expression under a context description.
 * Closures created internally for mapping capture the current environment, so later steps can see
 * names defined earlier.
 */
using System;
using System.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq
{
    /// <summary>
    /// Marked serializable. Its behaviour is set entirely by closureid, which apply and call switch
    /// on, together with the environment passed to the base constructor.
    /// </summary>
    [Serializable()]
    public class ListGoalClosure: ClosureAtom
    {
        /// <summary>
        /// Selects the behaviour in apply: 0 evaluates a goal, 1 evaluates a structured compound, 2
        /// evaluates depth-first.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; apply and call receive globals again on every
        /// invocation.
        /// </summary>
        public ListGoalClosure(int cid, Environment env, Globals globals) : base(env) 
        {
             this.closureid = cid;
        }
        /// <summary>
        /// Matches args for the chosen id. On a successful match it evaluates in this.env extended
        /// by the first matched frame. When nothing matches, it falls through to the shared
        /// handling at the end.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Flowable theresult = null;
            Flowable args0 = null;
            switch(this.closureid)
            {
                // Id 2 is the form that EvaluateStructured builds and maps over every element of a
                // rest segment.
                case 2:
                args0 = this.MatchDepthFirstArgs(args, this.env, globals);
                if (args0!=KStream.theEmptyStream)
                {
                    theresult = this.EvaluateDepthFirst(this.env.adjoin((Frame)args0.getHead()), globals);
                }
                break;
                case 1:
                // Unlike the other ids, this match can yield a stream of frames, each carrying
                // Functor, Rest and OriginalStructure.
                args0 = this.MatchStructuredArgs(args, this.env, globals);
                if (args0!=KStream.theEmptyStream)
                {
                    // For an ordinary call, only the first matched frame is evaluated. When exp is
                    // CallXOperator, every matched frame is evaluated and the results are
                    // flattened into one stream.
                    if (exp!=priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.CallXOperator)
                    {
                        theresult = this.EvaluateStructured(this.env.adjoin((Frame)args0.getHead()), globals);
                    }
                    else
                    {
                        // Label 1 routes each frame back through call, which adjoins and evaluates
                        // it. The state array must hold globals at index 0, because call reads
                        // state[0] as Globals.
                        theresult = args0.flatmap(new GenericInternalFunction(this,1,new object[] {globals}));
                    }
                }
                break;
                case 0:
                args0 = this.MatchGoalArgs(args, this.env, globals);
                if (args0!=KStream.theEmptyStream)
                {
                    theresult = this.EvaluateGoal(this.env.adjoin((Frame)args0.getHead()), globals);
                }
                break;
            }
            // On a failed match: under CallXOperator the result is the empty stream (no
            // solutions). A symbol exp is returned as itself. Any other exp raises
            // OutOfTheLanguageException.
            if (args0==KStream.theEmptyStream)
            {
                if (exp==priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.CallXOperator)
                {
                    theresult = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    theresult = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return theresult;
        }
        /// <summary>
        /// Callback entry used by GenericInternalFunction. The label chooses the step, and state
        /// carries the arguments that were packed when the function object was built.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable theresult = null;
            switch(label)
            {
                case 1:
                // The adjoined environment is also stored in the shared static
                // InternalFunction.addjoinresult before evaluation, so that field holds the most
                // recent one.
                InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                theresult = this.EvaluateStructured(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                case 0:
                // The state order here must match the array built in MatchStructure: expression,
                // environment, globals.
                theresult = this.BindOriginalStructure((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
            return theresult;
        }
        /// <summary>
        /// Accepts exactly one argument: () and (a b) both give the empty stream. For (x) it
        /// matches x as a structure, starting from an empty frame.
        /// </summary>
        public Flowable MatchStructuredArgs(Compound exp, Environment env, Globals globals)
        {
            Frame theframe = PairFrame.nil;
            if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
            {
                return this.MatchStructure(exp.car, theframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Adds an OriginalStructure binding holding the whole matched expression, so the
        /// evaluation can still reach it after it has been split into Functor and Rest.
        /// </summary>
        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.OriginalStructure,(Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Runs the compound match, then passes every resulting frame through label 0 of call. This
        /// way each frame also gets its OriginalStructure binding.
        /// </summary>
        public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable residual = null;
            residual=this.MatchCompound(exp, cframe, env, globals);
            Flowable theresult=residual;
            theresult = theresult.flatmap(new GenericInternalFunction(this,0, new object[] {exp, env, globals}));
            return theresult;
        }
        public Flowable MatchCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {    
            // The checked expression replaces exp. A null check result means the expression is
            // rejected, and the match yields the empty stream instead of a frame.
            if((exp = WfeHelper.wfeCheckExpression(exp))!= null)
            {
                return this.MatchFunctor((Compound)((Sexp)exp),cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Splits a non-empty compound into its head and tail. For (f a b), Functor binds f and the
        /// tail (a b) goes to BindRest. The empty compound gives the empty stream.
        /// </summary>
        public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Functor,(Flowable)(exp.car)));
                exp=exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                // Binds Rest to a SegmentAtom over the remaining elements, ending at nil. The
                // extended frame itself is returned as the match result, and apply later reads it
                // back with getHead.
                return cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Rest,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }
        /// <summary>
        /// First defines NewRest by mapping a fresh id-2 closure over every element of Rest. That
        /// closure captures env, so it sees this frame's bindings. Next it evaluates Functor
        /// against the optimised environment, applies the resulting value to NewRest, and defines
        /// ResultSymbol from that. Both steps are forced before ResultSymbol is returned.
        /// </summary>
        public Flowable EvaluateStructured(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.NewRest,(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.MapSegment)).apply(new ListGoalClosure(2,env,globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Rest).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ResultSymbol,(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Eval)).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.NewRest).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
            return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ResultSymbol);
        }
        /// <summary>
        /// Same single-argument rule as MatchStructuredArgs. For (x), the one argument is bound to
        /// XSymbol without being examined.
        /// </summary>
        public Flowable MatchDepthFirstArgs(Compound exp, Environment env, Globals globals)
        {            
            Frame theframe = PairFrame.nil;
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                theframe = theframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.XSymbol,(Flowable)(exp.car)));
                return theframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies whatever EvalDepthFirst is bound to in the environment to the single XSymbol
        /// value. It returns that stream directly, without forcing it.
        /// </summary>
        public Flowable EvaluateDepthFirst(Environment env, Globals globals)
        {
                return (env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.EvalDepthFirst)).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.XSymbol).crossCons(Compound.nil),null,globals);
        }
        /// <summary>
        /// Accepts exactly one argument and binds it to XSymbol, the same way as
        /// MatchDepthFirstArgs.
        /// </summary>
        public Flowable MatchGoalArgs(Compound exp, Environment env, Globals globals)
        {            
            Frame theframe = PairFrame.nil;
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                theframe = theframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.XSymbol,(Flowable)(exp.car)));
                return theframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Evaluates XSymbol through Eval with the optimised environment as the second argument. It
        /// forces all solutions into ResultSymbol and then returns that variable's value.
        /// </summary>
        public Flowable EvaluateGoal(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ResultSymbol,(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Eval)).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
            return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ResultSymbol);
        }
        /// <summary>
        /// Produces a closure with the same id bound to another environment. Passing null for
        /// globals loses nothing, because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) 
        {
            return new ListGoalClosure(this.closureid, env, null);
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq
{
    /// <summary>
    /// Marked serializable. Like the list closures, its behaviour depends only on closureid and the
    /// environment it captured.
    /// </summary>
    [Serializable()]
    public class PairGoalClosure: ClosureAtom
    {
        /// <summary>
        /// Selects the behaviour in apply: 0 processes a function and its parameters, 1 processes
        /// one parameter, 2 analyses an expression in a context.
        /// </summary>
        public int closureid = 0;
        public PairGoalClosure(int cid, Environment env, Globals globals) : base(env) 
        {
             this.closureid = cid;
        }
        /// <summary>
        /// Same match-then-evaluate pattern as ListGoalClosure.apply. Each id evaluates in this.env
        /// extended by the first matched frame.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Flowable theresult = null;
            Flowable args0 = null;
            switch(this.closureid)
            {
                case 1:
                args0 = this.MatchParamArgs(args, this.env, globals);
                if (args0!=KStream.theEmptyStream)
                {
                    theresult = this.EvaluateParam(this.env.adjoin((Frame)args0.getHead()), globals);
                }
                break;
                case 2:
                args0 = this.MatchAnalysisArgs(args, this.env, globals);
                if (args0!=KStream.theEmptyStream)
                {
                    theresult = this.AnalyzeInContext(this.env.adjoin((Frame)args0.getHead()), globals);
                }
                break;
                case 0:
                args0 = this.MatchFunctionArgs(args, this.env, globals);
                if (args0!=KStream.theEmptyStream)
                {
                    theresult = this.EvaluateFunctionParams(this.env.adjoin((Frame)args0.getHead()), globals);
                }
                break;
            }
            // The same failure handling as the list closures: an empty stream under CallXOperator,
            // a symbol exp returned unchanged, and an exception for anything else.
            if (args0==KStream.theEmptyStream)
            {
                if (exp==priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.CallXOperator)
                {
                    theresult = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    theresult = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return theresult;
        }
        /// <summary>
        /// Requires exactly two arguments. For (e c), Expression binds e and ContextDescription
        /// binds c. Any other length gives the empty stream.
        /// </summary>
        public Flowable MatchAnalysisArgs(Compound exp, Environment env, Globals globals)
        {            
            Frame theframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                theframe = theframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Expression, (Flowable)(exp.car)));
                exp = exp.cdr;
                theframe = theframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ContextDescription,(Flowable)(exp.car)));
                exp = exp.cdr;
                return theframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs with ContextDescriptionText set to the matched description and
        /// ExpressionAnalysisResult reset to a new Segment value. It runs AnalyzeExpression, passes
        /// the accumulated result to UpdateSyntaxContextStats, then resets both variables. These
        /// are updated with setVariable, unlike the defineVariable locals elsewhere. Each step is
        /// forced before the next one runs.
        /// </summary>
        public Flowable AnalyzeInContext(Environment env, Globals globals)
        {
            env.setVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ContextDescriptionText, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ContextDescription)).forceAllSolutions();
            env.setVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ExpressionAnalysisResult, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.AnalyzeExpression).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Expression).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ContextDescription).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.UpdateSyntaxContextStats).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ExpressionAnalysisResult).crossCons(Compound.nil), null, globals).forceAllSolutions();
            env.setVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ExpressionAnalysisResult, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
            // The value returned is the result of clearing ContextDescriptionText to nil.
            return env.setVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ContextDescriptionText, Compound.nil);            
        }
        /// <summary>
        /// Requires exactly two arguments: Function binds the first and Params binds the second.
        /// </summary>
        public Flowable MatchFunctionArgs(Compound exp, Environment env, Globals globals)
        {            
            Frame theframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                theframe = theframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Function, (Flowable)(exp.car)));
                exp = exp.cdr;
                theframe = theframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Params,(Flowable)(exp.car)));
                exp = exp.cdr;
                return theframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateFunctionParams(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.FuncCompleteName, MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.GetInstanceCompleteName, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.SymbolTableName)).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Function).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // firstIfRes inverts the comparison: it becomes FALSE when the function's complete
            // name equals UnresolvedMarker, and TRUE otherwise.
            Flowable firstIfRes;
            if (env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.IsEqual).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.FuncCompleteName).crossCons(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.VbaKeywords.UnresolvedMarker.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                firstIfRes = Globals.FALSE;
            }
            else
            {
                firstIfRes = Globals.TRUE;
            }
            // For an unresolved function the method returns TRUE without touching its parameters.
            // Otherwise it maps a new id-1 closure over Params. That closure captures env, so the
            // FuncCompleteName defined above is visible to every parameter step.
            return ((firstIfRes.getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.MapSegment).apply(new PairGoalClosure(1,env,globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Params).crossCons(Compound.nil)), null, globals));
        }
        /// <summary>
        /// Accepts exactly one argument, which is bound to Param.
        /// </summary>
        public Flowable MatchParamArgs(Compound exp, Environment env, Globals globals)
        {            
            Frame theframe = PairFrame.nil;
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                theframe = theframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Param, (Flowable)(exp.car)));
                return theframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Derives ParamId with GetSimpleId. When IsNull reports that id as null, ParamCompleteName
        /// becomes UnresolvedMarker without a lookup. Otherwise it is resolved through
        /// GetInstanceCompleteName.
        /// </summary>
        public Flowable EvaluateParam(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ParamId, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.GetSimpleId).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.Param).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ParamCompleteName,
            (env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.IsNull).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ParamId).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ?
            ((Flowable)priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.VbaKeywords.UnresolvedMarker) :
            (MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.GetInstanceCompleteName, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.SymbolTableName)).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ParamId).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            // Only a parameter whose complete name differs from UnresolvedMarker is recorded. An
            // unresolved parameter yields TRUE.
            if (!(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.IsEqual).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ParamCompleteName).crossCons(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.VbaKeywords.UnresolvedMarker.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE))
            {
                return RecordParamUsage(env, globals);
            }
            return Globals.TRUE;
        }
        /// <summary>
        /// Calls AddParameterUsageStats twice for the same function and parameter pair: once with
        /// NonZeroBaseArrayDeclarationType, forced, and once with ParamArrayArgumentType. The
        /// second call's stream is returned unforced.
        /// </summary>
        public Flowable RecordParamUsage(Environment env, Globals globals)
        {
            env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.AddParameterUsageStats).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.FuncCompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ParamCompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.NonZeroBaseArrayDeclarationType).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.AddParameterUsageStats).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.FuncCompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ParamCompleteName).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq.AssessmentSymbols.ParamArrayArgumentType).crossCons(Compound.nil))), null, globals);            
        }
        /// <summary>
        /// Rebinds a closure with the same id to the given environment. Globals may be null here,
        /// because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) 
        {
            return new PairGoalClosure(this.closureid, env, null);
        }
    }
}

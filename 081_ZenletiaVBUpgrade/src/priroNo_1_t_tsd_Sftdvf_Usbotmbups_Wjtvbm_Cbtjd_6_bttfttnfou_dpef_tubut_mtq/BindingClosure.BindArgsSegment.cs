/*
 * Runs one of four pattern-matching bodies, chosen by closureid, each time apply is called. A
 * binding method first checks the argument list and returns either a frame holding the new
 * bindings or the empty stream when the arguments don't match. On a match, apply adjoins that
 * frame to the closure's environment and evaluates the chosen body in it. On a failed match, the
 * exp argument decides the fallback result. The segment binders and the functor checks that lead
 * to them store a whole list under SequenceSymbol, and EvaluateRuleBody builds a name that is
 * qualified by the default context.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using System;

    /// <summary>
    /// A functional closure # 3-> 0-->THE_EMPTY_STREAM-->0
    /// </summary>
    public partial class BindingClosure : ClosureAtom
    {
        /// <summary>
        /// Passes exp as both the segment and iseg. The WithIseg variant ignores iseg, env and
        /// globals, so only exp and cframe shape the result.
        /// </summary>
        public Flowable BindArgsSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
             return this.BindArgsSegmentWithIseg(exp, exp, cframe,  env,  globals);

        }
        public Flowable BindArgsSegmentWithIseg(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            // Binds the whole compound, not just its first element, to SequenceSymbol as a segment
            // ending at Compound.nil. The extended frame is returned as the Flowable itself, so a
            // caller that reads getHead() gets the frame.
            cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol,new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }


        /// <summary>
        /// exp is overwritten with the result of the functor check. A null result means exp is not
        /// headed by SetStatement, and the empty stream reports no match.
        /// </summary>
        public Flowable ApplyRestIfFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            

            #region "Constant data on rhs - Ignore warning on unused variable [closure-form]"
            // [matching closure-form]
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.SetStatement)) != null)
            {
                // [closure-body]
                return BindRestSegment(((Compound)(Sexp)exp).cdr, cframe, env, globals);
            }
            #endregion


            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Same delegation as BindArgsSegment: iseg, env and globals play no part in the binding.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
             return this.BindRestSegmentWithIseg(exp, exp, cframe,  env,  globals);

        }
        public Flowable BindRestSegmentWithIseg(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol,new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }


        /// <summary>
        /// Works like ApplyRestIfFunctor but tests for AssignOperator and passes the cdr, the
        /// operands after the functor, to BindTailSegment.
        /// </summary>
        public Flowable ApplyTailIfFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            

            #region "Constant data on rhs - Ignore warning on unused variable [closure-form]"
            // [matching closure-form]
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.AssignOperator)) != null)
            {
                // [closure-body]
                return BindTailSegment(((Compound)(Sexp)exp).cdr, cframe, env, globals);
            }
            #endregion


            return KStream.theEmptyStream;

        }

        public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
             return this.BindTailSegmentWithIseg(exp, exp, cframe,  env,  globals);

        }
        public Flowable BindTailSegmentWithIseg(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol,new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }


        /// <summary>
        /// Matches only a one-element list, because the test holds just when exp is not nil and its
        /// cdr is nil. For args (x) the new frame binds Symbol to x. For () or (x y) the empty
        /// stream is returned and apply uses its fallback.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {

            
                Frame a = PairFrame.nil;
            #region "Ignore warning on unused variable [foreach]"
            // [foreach](0)
            if (!(exp == Compound.nil || (!(exp.cdr == Compound.nil))))
            {
                // [bindings-block](0)
                a = a.addBinding(new Binding(AssessmentSymbols.Symbol, exp.car));

                return a;
            }
            #endregion


            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Result starts as Symbol's value and Context as GetDefaultContext called with no
        /// arguments. forceAllSolutions makes each definition take effect immediately.
        /// </summary>
        public Flowable EvaluateRuleBody(Environment env, Globals globals)
        {

            
            ((Sexp)env.defineVariable(AssessmentSymbols.Result, env.lookupVariable(AssessmentSymbols.Symbol))).forceAllSolutions();
            ((Sexp)env.defineVariable(AssessmentSymbols.Context, env.lookupVariable(AssessmentSymbols.GetDefaultContext).apply(Compound.nil, (Flowable)null, globals))).forceAllSolutions();
            // n records whether Context must be prepended. IsEqual compares Context with
            // VbaKeywords.EmptyString, and any answer other than FALSE sets n to FALSE.
            Flowable n = null;
            if (env.lookupVariable(AssessmentSymbols.IsEqual).apply(env.lookupVariable(AssessmentSymbols.Context).crossCons(((Sexp)VbaKeywords.EmptyString).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                {
                    Flowable b = Globals.FALSE;
                    
                    n = b;
                }
            }
            else
                n = Globals.TRUE;
            ((Flowable)(n.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(AssessmentSymbols.Result, env.lookupVariable(AssessmentSymbols.StringAppend).apply(env.lookupVariable(AssessmentSymbols.Context).crossCons(((Sexp)VbaKeywords.MemberSeparator).crossCons(env.lookupVariable(AssessmentSymbols.Symbol).crossCons(Compound.nil))), (Flowable)null, globals)))).forceAllSolutions();
            // When n is TRUE, the preceding statement replaced Result with StringAppend of
            // Context, MemberSeparator and Symbol; otherwise Result keeps the bare symbol. So with
            // context C and symbol S, the value returned is C, the separator and S joined in that
            // order.
            return env.lookupVariable(AssessmentSymbols.Result);

        }
		/// <summary>
		/// Chooses the binder and body pair that apply runs; 3, 2, 1 and 0 each have a case, and
		/// getcopy carries the id over.
		/// </summary>
		public int closureid=0;
        /// <summary>
        /// Initializes a new instance of the <see cref="BindingClosure"/> class.
        /// </summary>
        /// <param name="env">class Environment</param>
        /// <param name="globals">class Globals</param>
        public BindingClosure(int cid,Environment env, Globals globals) : base(env)
        {
            // The globals argument is not stored; only env, passed to the base, and the id are
            // kept.
            closureid = cid;
        }
    
        /// <summary>
        /// Applies the specified arguments, expression, and globals.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <param name="exp">The expression.</param>
        /// <param name="globals">The globals.</param>
        /// <returns>Flowable result expression.</returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {   
            Flowable ret = null;
            Flowable iseg = null;
            // Each case runs a binder on args. A result other than the empty stream has a frame as
            // its head, which is adjoined to this.env before the matching body is evaluated.
            switch (this.closureid)
            {
                case 3:

                    iseg=BuildFrame(args, this.env, globals);
                    if (iseg != KStream.theEmptyStream)
                    {
                        ret = this.Dispatch(this.env.adjoin((Frame)iseg.getHead()), globals);
                    }
                    break;
                case 2:

                    iseg=BindSingleArgument(args, this.env, globals);
                    if (iseg != KStream.theEmptyStream)
                    {
                        ret = this.EvaluateSingleArgument(this.env.adjoin((Frame)iseg.getHead()), globals);
                    }
                    break;
                case 1:

                    iseg=BindSingleValue(args, this.env, globals);
                    if (iseg != KStream.theEmptyStream)
                    {
                        ret = this.EvaluateSingleValue(this.env.adjoin((Frame)iseg.getHead()), globals);
                    }
                    break;
                case 0:

                    iseg=BindFirstArgument(args, this.env, globals);
                    if (iseg != KStream.theEmptyStream)
                    {
                        ret = this.EvaluateRuleBody(this.env.adjoin((Frame)iseg.getHead()), globals);
                    }
                    break;
                default:
                    break;
            }
            // Reached when binding failed. If exp is CallXOperator the result is the empty stream,
            // a symbol atom passed as exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if (iseg == KStream.theEmptyStream)
            {
                if (exp == AssessmentSymbols.CallXOperator)
                {
                    ret = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        ret = exp;
    
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Gets the copy.
        /// </summary>
        /// <param name="env">The env.</param>
        /// <returns>ClosureAtom.</returns>
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the id but uses the given environment. Passing null globals has no
            // effect, since the constructor ignores that argument.
            return new BindingClosure(this.closureid, env, null);
        }
    }
}

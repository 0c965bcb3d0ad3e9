/*
 * Four rewrite rules share one closure, and closureid picks which one runs. Each rule expects five
 * arguments: an operator symbol, two type forms and two operands. It gathers bindings into a frame
 * and then builds a call from them. Matching is a chain of stream steps that starts from an empty
 * frame; each step returns the frame or the empty stream, and flatmap passes surviving frames on
 * through call, which dispatches on an integer label saved with its state. Operator and type
 * choices combine an immediate branch with a promise branch by interleave. apply then builds the
 * call, or returns the empty stream or exp, or throws.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq
{
    #pragma warning disable 0219, 0162
    
    /// <summary>
    /// Closure whose behaviour depends only on closureid and the inherited env. apply runs the
    /// matcher for the chosen rule, and call is the one entry point for every continuation and
    /// promise the matchers create, so all labels below must stay in step with the switch in call.
    /// </summary>
    [Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule in apply. Values 3 and 2 take the Multiply or Divide symbol first, and
        /// 1 and 0 take the Add or Subtract symbol. The value is set by the constructor and carried
        /// over by getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Entry matcher for rule 3. It checks the first argument against the operator choice on an
        /// empty frame, then sends each surviving frame to EvaluateArgumentsInFrame through label
        /// 29 together with the remaining arguments.
        /// </summary>
        public Flowable EvaluateArgumentsOnEmptyFrame(Compound exp, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            // Every match of this rule starts from the shared empty frame; bindings are added step
            // by step as the chain proceeds.
            Frame frame = PairFrame.nil;
            if ( (object)exp != (object)Compound.nil )
            {
                // The state array holds the argument tail, env and globals in that order, which is
                // the order the casts in call case 29 expect.
                returnValue =EvaluateSequenceHead(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 29, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                // With no arguments at all there is no operator to test, so apply sees the empty
                // stream and falls through to its fallback.
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Second step of rule 3, reached by label 29 with a frame already holding Op. It checks
        /// the second argument against the Single or Double form and continues with label 28. If
        /// only one argument was given, exp is nil here and the match fails.
        /// </summary>
        public Flowable EvaluateArgumentsInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp != (object)Compound.nil )
            {
                // ProcessExpressionBranch may yield frames from either type alternative; flatmap
                // runs the rest of the match once for each of them.
                returnValue =ProcessExpressionBranch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                // Running out of arguments at this point rejects the rule rather than leaving the
                // later bindings unset.
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Third step of rule 3, reached by label 28. The third argument must pass the Currency
        /// form check, and surviving frames go to BindTwoFormals through label 27 with the list
        /// after the third argument.
        /// </summary>
        public Flowable EvaluateTailInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp != (object)Compound.nil )
            {
                // The tail saved in state is what BindTwoFormals receives, so it must hold exactly
                // the two operands.
                returnValue =MatchFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 27, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Final step of rule 3, reached by label 27. It binds the first remaining argument to X
        /// and the second to Y. With a five-element argument list two remain and the match
        /// succeeds; with six, Length is 3; with four it is 1. Either way the result is the empty
        /// stream, so a wrong operand count rejects the rule.
        /// </summary>
        public Flowable BindTwoFormals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            Flowable returnValue = default(Flowable);
            
            // Length is taken on what is left after the operator and the two type forms were
            // consumed.
            if ( exp.Length() == 2 )
            {
                
                
                // step 2 add bindings to the new frame.
                cframe = cframe.addBinding(new Binding(TranslationSymbols.XSymbol,(Flowable) exp.car));
                // step 3 skip the first element of the list that was just added to the frame.
                exp = exp.cdr;
                
                // step 2 add bindings to the new frame.
                cframe = cframe.addBinding(new Binding(TranslationSymbols.YSymbol,(Flowable) exp.car));
                // step 3 skip the first element of the list that was just added to the frame.
                exp = exp.cdr;
                // The frame itself is the result; apply later reads it back with getHead and
                // adjoins it to env.
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Checks rule 3's third argument. The functor helper must return a non-null result for the
        /// Currency type symbol, and that result, cast to Compound, must have a nil tail.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            // The helper's result is kept so its cdr can be checked; a null result means the
            // argument is not a Currency form, giving the empty stream.
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.CurrencyTypeSymbol)) != null )
            {
                returnValue =ReturnFrameIfNil(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Passes the frame through only when exp is the nil list, so a Currency form with anything
        /// after its functor is rejected.
        /// </summary>
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Two-way choice for rule 3's second argument. The Single form check runs now. The Double
        /// form check is placed in a GenericPromise with label 26, and the two results are combined
        /// by interleave.
        /// </summary>
        public Flowable ProcessExpressionBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            // join4frame captures the incoming frame for the promise, so the Double check later
            // sees the same frame as the Single check.
            Frame join4frame = cframe;
            Flowable join4lst = default(Flowable);
            join4lst =MatchTailOfFunctor(exp, cframe, env, globals);
            Flowable returnValue = default(Flowable);
            // The promise saves exp, the frame, env and globals, the four-slot layout call uses
            // for promise labels.
            returnValue = join4lst.interleave(new GenericPromise(this, 26, new object[]{exp, join4frame, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Body of the label-26 promise. It only forwards to the Double form check with the frame
        /// saved when the promise was made.
        /// </summary>
        public Flowable DispatchFormBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            Flowable returnValue = default(Flowable);
            returnValue =MatchFormTail(exp, cframe, env, globals);
            return returnValue;
        }
        
        /// <summary>
        /// Double alternative for rule 3's second argument. It needs a non-null helper result for
        /// the Double type symbol whose tail is nil.
        /// </summary>
        public Flowable MatchFormTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.DoubleTypeSymbol)) != null )
            {
                // The compound's cdr is whatever follows the functor; only an empty tail lets the
                // frame through.
                returnValue =ReturnFrameIfEmptyList(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns the frame when the Double form has nothing after its functor, and the empty
        /// stream otherwise.
        /// </summary>
        public Flowable ReturnFrameIfEmptyList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Single alternative for rule 3's second argument, checked before the Double one. It needs
        /// a non-null helper result for the Single type symbol with a nil tail.
        /// </summary>
        public Flowable MatchTailOfFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.SingleTypeSymbol)) != null )
            {
                returnValue =CheckTailNil(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns the frame when the Single form's tail is nil; any extra element makes this
        /// branch yield nothing.
        /// </summary>
        public Flowable CheckTailNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }

        /// <summary>
        /// Matches rule 3's first argument. Through label 25 it then binds that argument to Op in
        /// each frame that survived, so the frame records which operator symbol was seen.
        /// </summary>
        public Flowable EvaluateSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable returnValue = default(Flowable);
            // State saves exp itself rather than its tail, because the binding step needs the
            // operator symbol.
            returnValue =EvaluateCombinedBranch(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[]{exp, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Binds Op to the first argument exactly as it appeared; BuildPrimaryCall later looks it
        /// up through the adjoined environment.
        /// </summary>
        public Flowable BindSingleSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            cframe = cframe.addBinding(new Binding(TranslationSymbols.OpSymbol,(Flowable) exp));
            return cframe;
        }
        
        /// <summary>
        /// Operator choice for rule 3. The Multiply test runs now, the Divide test is placed in a
        /// promise with label 24, and both results are combined by interleave.
        /// </summary>
        public Flowable EvaluateCombinedBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Frame join4frame = cframe;
            Flowable join4lst = default(Flowable);
            join4lst =RequireEqualsAlternate(exp, cframe, env, globals);
            Flowable returnValue = default(Flowable);
            returnValue = join4lst.interleave(new GenericPromise(this, 24, new object[]{exp, join4frame, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Divide alternative, run through label 24. It returns the frame when exp equalp the
        /// Divide symbol, and the empty stream otherwise.
        /// </summary>
        public Flowable RequireEqualsFlag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( !exp.equalp(ConversionSymbols.DivideSymbol) )
            {
                returnValue = KStream.theEmptyStream;
            }
            else return cframe;
            return returnValue;
        }
        
        /// <summary>
        /// Multiply alternative, run first. It returns the frame unchanged on a match, so the frame
        /// is still empty at this point in rule 3.
        /// </summary>
        public Flowable RequireEqualsAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( !exp.equalp(ConversionSymbols.MultiplySymbol) )
            {
                returnValue = KStream.theEmptyStream;
            }
            else return cframe;
            return returnValue;
        }
        
        /// <summary>
        /// Builds rule 3's result. OpToRes applied to a list holding Op gives a function, which is
        /// applied to a two-element list. The first element is ToRes applied to X. The second is
        /// ForceType applied to the list of the DoubleType value, the CurrencyType value and Y,
        /// where DoubleType and CurrencyType are called with no arguments. With Op bound to the
        /// Multiply symbol, X to a and Y to b, that is OpToRes(Multiply) applied to (ToRes(a),
        /// ForceType(DoubleType(), CurrencyType(), b)).
        /// </summary>
        public Flowable BuildPrimaryCall(Environment env, Globals globals)
        {
            
            // Op, X and Y come from the frame adjoined in apply or call; the other names are not
            // bound by the matcher and must resolve through env's outer bindings.
            var returnValue =env.lookupVariable(TranslationSymbols.OpToResSymbol).apply(env.lookupVariable(TranslationSymbols.OpSymbol).crossCons(Compound.nil),null, globals)
                    .apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.XSymbol).crossCons(Compound.nil),null, globals)
                        .crossCons(env.lookupVariable(TranslationSymbols.ForceTypeSymbol).apply(env.lookupVariable(TranslationSymbols.DoubleTypeSymbol).apply(Compound.nil,null, globals)
                                .crossCons(env.lookupVariable(TranslationSymbols.CurrencyTypeSymbol).apply(Compound.nil,null, globals)
                                    .crossCons(env.lookupVariable(TranslationSymbols.YSymbol).crossCons(Compound.nil)))
					    ,null, globals).crossCons(Compound.nil)),null, globals)
                ;
            
            return returnValue;
        }
        
        /// <summary>
        /// Entry matcher for rule 2. The first argument must be the Multiply or Divide symbol and
        /// is bound to Op. Label 22 then continues with the remaining arguments, and an empty
        /// argument list gives the empty stream.
        /// </summary>
        public Flowable EvaluateOperandsSecond(Compound exp, Environment env, Globals globals)
        {
            
            Frame frame = PairFrame.nil;
            Flowable returnValue = default(Flowable);
            if ( (object)exp != (object)Compound.nil )
            {
                // The tail, env and globals are saved for call case 22, which resumes with the
                // frame flatmap supplies.
                returnValue =EvaluateSecondOperand(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Second step of rule 2, reached by label 22. Unlike rule 3, the Currency form must come
        /// second here; surviving frames continue to label 21 with the rest.
        /// </summary>
        public Flowable EvaluateOperandsRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp != (object)Compound.nil )
            {
                // Each frame that passes the Currency check is carried forward unchanged, since
                // this check binds nothing.
                returnValue =MatchChainFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Third step of rule 2, reached by label 21. It checks the third argument against the
        /// Single or Double form, records it under YType, and sends the last two arguments to
        /// BindPairFormals through label 20.
        /// </summary>
        public Flowable EvaluateOperandsTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp != (object)Compound.nil )
            {
                returnValue =EvaluateOperandsHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Final step of rule 2, reached by label 20. Exactly two arguments must remain; they
        /// become X and Y, and any other count gives the empty stream. For a five-element argument
        /// list such as (op, currency form, single form, a, b), X is a and Y is b.
        /// </summary>
        public Flowable BindPairFormals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            Flowable returnValue = default(Flowable);
            
            if ( exp.Length() == 2 )
            {
                
                
                // step 2 add bindings to the new frame.
                cframe = cframe.addBinding(new Binding(TranslationSymbols.XSymbol,(Flowable) exp.car));
                // step 3 skip the first element of the list that was just added to the frame.
                exp = exp.cdr;
                
                // step 2 add bindings to the new frame.
                cframe = cframe.addBinding(new Binding(TranslationSymbols.YSymbol,(Flowable) exp.car));
                // step 3 skip the first element of the list that was just added to the frame.
                exp = exp.cdr;
                // The returned frame now holds Op, YType, X and Y, which is everything
                // BuildSecondaryCall looks up from the match.
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Matches rule 2's third argument against the type choice. Through label 19 it then stores
        /// that argument under YType in each surviving frame.
        /// </summary>
        public Flowable EvaluateOperandsHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            // As with the operator step, state keeps exp itself so the binding step can store the
            // type form.
            returnValue =EvaluateRestSequence(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[]{exp, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Stores the whole third argument, the type form as written, under YType in the frame
        /// coming from the type check.
        /// </summary>
        public Flowable BindRestSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            cframe = cframe.addBinding(new Binding(TranslationSymbols.YTypeSymbol,(Flowable) exp));
            return cframe;
        }
        
        /// <summary>
        /// Type choice for rule 2's third argument. The Single check runs now, the Double check
        /// waits in a promise with label 18, and the two are combined by interleave.
        /// </summary>
        public Flowable EvaluateRestSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            // The frame is captured so the Double branch, run later through call, starts from the
            // same bindings as the Single branch.
            Frame join4frame = cframe;
            Flowable join4lst = default(Flowable);
            join4lst =MatchChainHead(exp, cframe, env, globals);
            Flowable returnValue = default(Flowable);
            returnValue = join4lst.interleave(new GenericPromise(this, 18, new object[]{exp, join4frame, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Body of the label-18 promise. It only forwards to the Double form check for rule 2.
        /// </summary>
        public Flowable ForwardToChain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            Flowable returnValue = default(Flowable);
            returnValue =MatchChainTail(exp, cframe, env, globals);
            return returnValue;
        }
        
        /// <summary>
        /// Double alternative for rule 2's third argument. It needs a non-null helper result for
        /// the Double type symbol with a nil tail.
        /// </summary>
        public Flowable MatchChainTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.DoubleTypeSymbol)) != null )
            {
                returnValue =ReturnFrameIfChainDone(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns the frame only when the Double form has no elements after its functor.
        /// </summary>
        public Flowable ReturnFrameIfChainDone(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Single alternative for rule 2's third argument, checked first. It needs a non-null
        /// helper result for the Single type symbol with a nil tail.
        /// </summary>
        public Flowable MatchChainHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.SingleTypeSymbol)) != null )
            {
                returnValue =ReturnFrameIfChainNil(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the frame when the Single form's tail is nil, and the empty stream for a longer
        /// form.
        /// </summary>
        public Flowable ReturnFrameIfChainNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Currency check for rule 2's second argument. The helper must return a non-null result
        /// for the Currency type symbol.
        /// </summary>
        public Flowable MatchChainFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.CurrencyTypeSymbol)) != null )
            {

                // Only the part after the functor is passed on; it must be nil for the frame to
                // survive.
                returnValue =ReturnFrameIfChainEmpty(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns the frame when the Currency form's tail is empty; otherwise rule 2 fails for
        /// this frame.
        /// </summary>
        public Flowable ReturnFrameIfChainEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }

        /// <summary>
        /// Matches rule 2's first argument against the operator choice, then binds it to Op through
        /// label 17.
        /// </summary>
        public Flowable EvaluateSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable returnValue = default(Flowable);
            returnValue =EvaluateFirstOperand(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[]{exp, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Binds Op to the matched operator symbol on the frame coming out of the Multiply or
        /// Divide test.
        /// </summary>
        public Flowable BindFormalSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            cframe = cframe.addBinding(new Binding(TranslationSymbols.OpSymbol,(Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Operator choice for rule 2. The Multiply test runs now, the Divide test waits in a
        /// promise with label 16, and interleave combines their results.
        /// </summary>
        public Flowable EvaluateFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Frame join4frame = cframe;
            Flowable join4lst = default(Flowable);
            join4lst =RequireEqualsThird(exp, cframe, env, globals);
            Flowable returnValue = default(Flowable);
            returnValue = join4lst.interleave(new GenericPromise(this, 16, new object[]{exp, join4frame, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Divide alternative for rule 2, run through label 16. It returns the frame only when exp
        /// equalp the Divide symbol.
        /// </summary>
        public Flowable RequireEqualsSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( !exp.equalp(ConversionSymbols.DivideSymbol) )
            {
                returnValue = KStream.theEmptyStream;
            }
            else return cframe;
            return returnValue;
        }
        
        /// <summary>
        /// Multiply alternative for rule 2, run first. It returns the still empty frame on a match
        /// and the empty stream otherwise.
        /// </summary>
        public Flowable RequireEqualsThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( !exp.equalp(ConversionSymbols.MultiplySymbol) )
            {
                returnValue = KStream.theEmptyStream;
            }
            else return cframe;
            return returnValue;
        }
        
        /// <summary>
        /// Builds rule 2's result: OpToRes applied to (Op) gives a function, which is applied to a
        /// two-element list. The first element is ForceType applied to (DoubleType(),
        /// CurrencyType(), X), and the second is ToRes applied to Y. Compared with
        /// BuildPrimaryCall, X is now the operand passed to ForceType and Y the one passed to
        /// ToRes. With X = a and Y = b, that is OpToRes(Op) applied to (ForceType(DoubleType(),
        /// CurrencyType(), a), ToRes(b)).
        /// </summary>
        public Flowable BuildSecondaryCall(Environment env, Globals globals)
        {
            
            // X and Y come from the matched frame; DoubleType and CurrencyType are called with an
            // empty argument list before being consed into the ForceType arguments.
            var returnValue =env.lookupVariable(TranslationSymbols.OpToResSymbol).apply(env.lookupVariable(TranslationSymbols.OpSymbol).crossCons(Compound.nil),null, globals)
                .apply(env.lookupVariable(TranslationSymbols.ForceTypeSymbol).apply(env.lookupVariable(TranslationSymbols.DoubleTypeSymbol).apply(Compound.nil,null,globals)
						.crossCons(env.lookupVariable(TranslationSymbols.CurrencyTypeSymbol).apply(Compound.nil,null,globals)
							.crossCons(env.lookupVariable(TranslationSymbols.XSymbol).crossCons(Compound.nil))),null, globals)
					.crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.YSymbol).crossCons(Compound.nil),null,globals)
						.crossCons(Compound.nil)),null, globals)
				;

            
            return returnValue;
        }
        
        /// <summary>
        /// Entry matcher for rule 1. The first argument must be the Add or Subtract symbol and is
        /// bound to Op, and label 14 continues with the remaining arguments. With no arguments the
        /// result is the empty stream.
        /// </summary>
        public Flowable EvaluateArgsHeadTail(Compound exp, Environment env, Globals globals)
        {
            
            Frame frame = PairFrame.nil;
            Flowable returnValue = default(Flowable);
            if ( (object)exp != (object)Compound.nil )
            {
                // The tail after the operator goes into state for call case 14.
                returnValue =EvaluateGuardHead(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Second step of rule 1, reached by label 14. It checks the second argument against the
        /// Single or Double form, stores it under XType, and continues through label 13.
        /// </summary>
        public Flowable EvaluateArgsNext(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp != (object)Compound.nil )
            {
                // One run of the rest of the chain happens for each frame the type choice yields.
                returnValue =EvaluateBodyHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Third step of rule 1, reached by label 13. The third argument must be a Currency form,
        /// and surviving frames go to BindPairFormalsAlternate through label 12 with the last two
        /// arguments.
        /// </summary>
        public Flowable EvaluateArgsAfter(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp != (object)Compound.nil )
            {
                returnValue =MatchOperandFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Final step of rule 1, reached by label 12. The two remaining arguments become X and Y; a
        /// remaining length other than 2 gives the empty stream, so four or six arguments do not
        /// match.
        /// </summary>
        public Flowable BindPairFormalsAlternate(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            Flowable returnValue = default(Flowable);
            
            if ( exp.Length() == 2 )
            {
                
                
                // step 2 add bindings to the new frame.
                cframe = cframe.addBinding(new Binding(TranslationSymbols.XSymbol,(Flowable) exp.car));
                // step 3 skip the first element of the list that was just added to the frame.
                exp = exp.cdr;
                
                // step 2 add bindings to the new frame.
                cframe = cframe.addBinding(new Binding(TranslationSymbols.YSymbol,(Flowable) exp.car));
                // step 3 skip the first element of the list that was just added to the frame.
                exp = exp.cdr;
                // The frame returned holds Op, XType, X and Y for BuildTertiaryCall.
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }

        /// <summary>
        /// Currency check for rule 1's third argument. The helper must return a non-null result for
        /// the Currency type symbol.
        /// </summary>
        public Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.CurrencyTypeSymbol)) != null )
            {
                // The cdr after the functor decides the outcome; it must be nil.
                returnValue =ReturnFrameIfOperandsNil(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns the frame when the Currency form has no trailing elements, and the empty stream
        /// otherwise.
        /// </summary>
        public Flowable ReturnFrameIfOperandsNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }

        /// <summary>
        /// Matches rule 1's second argument against the type choice, then stores that argument
        /// under XType through label 11.
        /// </summary>
        public Flowable EvaluateBodyHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable returnValue = default(Flowable);
            returnValue =EvaluateBodyTail(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[]{exp, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Stores the second argument, the Single or Double form as written, under XType;
        /// BuildTertiaryCall passes it to ForceType next to X.
        /// </summary>
        public Flowable BindBodySymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            cframe = cframe.addBinding(new Binding(TranslationSymbols.XTypeSymbol,(Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Type choice for rule 1's second argument. The Single check runs now, the Double check
        /// waits in a promise with label 10, and interleave combines them.
        /// </summary>
        public Flowable EvaluateBodyTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            // The captured frame lets the promise branch start from the same bindings, which here
            // means only Op.
            Frame join4frame = cframe;
            Flowable join4lst = default(Flowable);
            join4lst =MatchBodyTail(exp, cframe, env, globals);
            Flowable returnValue = default(Flowable);
            returnValue = join4lst.interleave(new GenericPromise(this, 10, new object[]{exp, join4frame, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Body of the label-10 promise. It only forwards to the Double form check for rule 1.
        /// </summary>
        public Flowable ForwardToBodyChain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            Flowable returnValue = default(Flowable);
            returnValue =MatchBodyFunctor(exp, cframe, env, globals);
            return returnValue;
        }
        
        /// <summary>
        /// Double alternative for rule 1's second argument. It needs a non-null helper result for
        /// the Double type symbol.
        /// </summary>
        public Flowable MatchBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.DoubleTypeSymbol)) != null )
            {
                // The frame survives only if nothing follows the Double functor.
                returnValue =ReturnFrameIfBodyNil(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns the frame when exp is nil, and the empty stream otherwise.
        /// </summary>
        public Flowable ReturnFrameIfBodyNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Single alternative for rule 1's second argument, checked first. It needs a non-null
        /// helper result for the Single type symbol with a nil tail.
        /// </summary>
        public Flowable MatchBodyTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.SingleTypeSymbol)) != null )
            {
                returnValue =ReturnFrameIfBodyEmpty(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the frame for a Single form with no extra elements, and the empty stream
        /// otherwise.
        /// </summary>
        public Flowable ReturnFrameIfBodyEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Matches rule 1's first argument against Add or Subtract, then binds it to Op through
        /// label 9.
        /// </summary>
        public Flowable EvaluateGuardHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable returnValue = default(Flowable);
            returnValue =EvaluateGuardTail(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Binds Op to the operator symbol that passed the Add or Subtract test.
        /// </summary>
        public Flowable BindGuardSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            cframe = cframe.addBinding(new Binding(TranslationSymbols.OpSymbol,(Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Operator choice for rule 1. The Add test runs now, the Subtract test waits in a promise
        /// with label 8, and interleave combines the results.
        /// </summary>
        public Flowable EvaluateGuardTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Frame join4frame = cframe;
            Flowable join4lst = default(Flowable);
            join4lst =RequireGuardAlternate(exp, cframe, env, globals);
            Flowable returnValue = default(Flowable);
            returnValue = join4lst.interleave(new GenericPromise(this, 8, new object[]{exp, join4frame, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Subtract alternative for rule 1, run through label 8. It returns the frame only when exp
        /// equalp the Subtract symbol.
        /// </summary>
        public Flowable RequireGuardFlag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( !exp.equalp(ConversionSymbols.SubtractSymbol) )
            {
                returnValue = KStream.theEmptyStream;
            }
            else return cframe;
            return returnValue;
        }
        
        /// <summary>
        /// Add alternative for rule 1, run first. It returns the frame on a match and the empty
        /// stream otherwise.
        /// </summary>
        public Flowable RequireGuardAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( !exp.equalp(ConversionSymbols.AddSymbol) )
            {
                returnValue = KStream.theEmptyStream;
            }
            else return cframe;
            return returnValue;
        }
        
        /// <summary>
        /// Builds rule 1's result: OpToRes applied to (Op) gives a function, which is applied to a
        /// two-element list. The first element is ForceType applied to (CurrencyType(), XType, X);
        /// the second is ForceType applied to (CurrencyType(), CurrencyType(), Y). XType is the
        /// type form matched as the second argument, so X's ForceType list carries that form while
        /// Y's list uses CurrencyType() twice.
        /// </summary>
        public Flowable BuildTertiaryCall(Environment env, Globals globals)
        {
            
            // Every ForceType call gets a three-element list built with crossCons, ending in the
            // operand looked up from the frame.
            var returnValue =env.lookupVariable(TranslationSymbols.OpToResSymbol).apply(env.lookupVariable(TranslationSymbols.OpSymbol).crossCons(Compound.nil),null, globals)
                .apply(env.lookupVariable(TranslationSymbols.ForceTypeSymbol).apply(env.lookupVariable(TranslationSymbols.CurrencyTypeSymbol).apply(Compound.nil,null, globals)
							.crossCons(env.lookupVariable(TranslationSymbols.XTypeSymbol).crossCons(env.lookupVariable(TranslationSymbols.XSymbol).crossCons(Compound.nil))),null, globals)
							.crossCons(env.lookupVariable(TranslationSymbols.ForceTypeSymbol).apply(env.lookupVariable(TranslationSymbols.CurrencyTypeSymbol).apply(Compound.nil,null, globals)
								.crossCons(env.lookupVariable(TranslationSymbols.CurrencyTypeSymbol).apply(Compound.nil,null, globals)
								.crossCons(env.lookupVariable(TranslationSymbols.YSymbol).crossCons(Compound.nil)))
						,null, globals).crossCons(Compound.nil)),null, globals)
                ;

            
            return returnValue;
        }
        
        /// <summary>
        /// Entry matcher for rule 0. The first argument must be the Add or Subtract symbol and is
        /// bound to Op, and label 6 continues with the rest. An empty argument list gives the empty
        /// stream.
        /// </summary>
        public Flowable EvaluateLeadingArgs(Compound exp, Environment env, Globals globals)
        {
            
            Frame frame = PairFrame.nil;
            Flowable returnValue = default(Flowable);
            if ( (object)exp != (object)Compound.nil )
            {
                // The saved tail is resumed in call case 6 with the frame that now holds Op.
                returnValue =EvaluateInitialOperand(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Second step of rule 0, reached by label 6. The second argument must be a Currency form;
        /// surviving frames continue to label 5.
        /// </summary>
        public Flowable EvaluateLeadingRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp != (object)Compound.nil )
            {
                // The Currency check binds nothing, so frames pass through unchanged.
                returnValue =EvaluateLeadingThird(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Third step of rule 0, reached by label 5. It checks the third argument against the
        /// Single or Double form, stores it under YType, and passes the last two arguments to
        /// BindLeadingPair through label 4.
        /// </summary>
        public Flowable EvaluateLeadingTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp != (object)Compound.nil )
            {
                returnValue =EvaluateLeadingOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Final step of rule 0, reached by label 4. Exactly two remaining arguments are bound to X
        /// and Y; for (op, currency form, double form, a, b), X is a and Y is b. Any other
        /// remaining count gives the empty stream.
        /// </summary>
        public Flowable BindLeadingPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            Flowable returnValue = default(Flowable);
            
            if ( exp.Length() == 2 )
            {
                
                
                // step 2 add bindings to the new frame.
                cframe = cframe.addBinding(new Binding(TranslationSymbols.XSymbol,(Flowable) exp.car));
                // step 3 skip the first element of the list that was just added to the frame.
                exp = exp.cdr;
                
                // step 2 add bindings to the new frame.
                cframe = cframe.addBinding(new Binding(TranslationSymbols.YSymbol,(Flowable) exp.car));
                // step 3 skip the first element of the list that was just added to the frame.
                exp = exp.cdr;
                // The frame holds Op, YType, X and Y, the names BuildQuaternaryCall reads.
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }

        /// <summary>
        /// Matches rule 0's third argument against the type choice, then stores it under YType
        /// through label 3.
        /// </summary>
        public Flowable EvaluateLeadingOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            returnValue =EvaluateLeadingChain(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Stores the third argument, the Single or Double form as written, under YType;
        /// BuildQuaternaryCall puts it in Y's ForceType list.
        /// </summary>
        public Flowable BindLeadingFlag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            cframe = cframe.addBinding(new Binding(TranslationSymbols.YTypeSymbol,(Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Type choice for rule 0's third argument. The Single check runs now, the Double check
        /// waits in a promise with label 2, and interleave combines both streams.
        /// </summary>
        public Flowable EvaluateLeadingChain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            // The frame is captured for the promise branch so both alternatives extend the same
            // bindings.
            Frame join4frame = cframe;
            Flowable join4lst = default(Flowable);
            join4lst =EvaluateLeadingSecond(exp, cframe, env, globals);
            Flowable returnValue = default(Flowable);
            returnValue = join4lst.interleave(new GenericPromise(this, 2, new object[]{exp, join4frame, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Body of the label-2 promise. It only forwards to the Double form check for rule 0.
        /// </summary>
        public Flowable ForwardLeadingChain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            Flowable returnValue = default(Flowable);
            returnValue =MatchLeadingFunctor(exp, cframe, env, globals);
            return returnValue;
        }
        
        /// <summary>
        /// Double alternative for rule 0's third argument. It needs a non-null helper result for
        /// the Double type symbol.
        /// </summary>
        public Flowable MatchLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.DoubleTypeSymbol)) != null )
            {
                // Only a Double form with nothing after its functor lets the frame through.
                returnValue =ReturnFrameIfLeadingNil(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns the frame when exp is nil, and the empty stream otherwise.
        /// </summary>
        public Flowable ReturnFrameIfLeadingNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Single alternative for rule 0's third argument, checked first. It needs a non-null
        /// helper result for the Single type symbol.
        /// </summary>
        public Flowable EvaluateLeadingSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.SingleTypeSymbol)) != null )
            {
                // The tail after the Single functor must be empty for this branch to yield the
                // frame.
                returnValue =ReturnFrameIfLeadingEmpty(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the frame for an empty tail, and the empty stream otherwise.
        /// </summary>
        public Flowable ReturnFrameIfLeadingEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Currency check for rule 0's second argument. The helper must return a non-null result
        /// for the Currency type symbol, and its tail must be nil.
        /// </summary>
        public Flowable EvaluateLeadingThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Sexp compound = default(Sexp);
            Flowable returnValue = default(Flowable);
            if ( (object)(compound =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.CurrencyTypeSymbol)) != null )
            {
                returnValue =ReturnFrameIfLeadingDone(((Compound)(object)compound).cdr, cframe, env, globals);
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Returns the frame only when the Currency form has no trailing elements.
        /// </summary>
        public Flowable ReturnFrameIfLeadingDone(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( (object)exp ==(object)Compound.nil )
            {
                returnValue = cframe;
            }
            else
            {
                returnValue = KStream.theEmptyStream;
            }
            return returnValue;
        }

        /// <summary>
        /// Matches rule 0's first argument against Add or Subtract, then binds it to Op through
        /// label 1.
        /// </summary>
        public Flowable EvaluateInitialOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            returnValue =EvaluateInitialChain(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Binds Op to the operator symbol accepted by the Add or Subtract test.
        /// </summary>
        public Flowable BindInitialSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            cframe = cframe.addBinding(new Binding(TranslationSymbols.OpSymbol,(Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Operator choice for rule 0. The Add test runs now, the Subtract test waits in a promise
        /// with label 0, and interleave combines the results.
        /// </summary>
        public Flowable EvaluateInitialChain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Frame join4frame = cframe;
            Flowable join4lst = default(Flowable);
            join4lst =RequireInitialAlternate(exp, cframe, env, globals);
            Flowable returnValue = default(Flowable);
            returnValue = join4lst.interleave(new GenericPromise(this, 0, new object[]{exp, join4frame, env, globals}));
            return returnValue;
        }
        
        /// <summary>
        /// Subtract alternative for rule 0, run through label 0. It returns the frame only when exp
        /// equalp the Subtract symbol.
        /// </summary>
        public Flowable RequireInitialFlag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( !exp.equalp(ConversionSymbols.SubtractSymbol) )
            {
                returnValue = KStream.theEmptyStream;
            }
            else return cframe;
            return returnValue;
        }
        
        /// <summary>
        /// Add alternative for rule 0, run first. It returns the still empty frame on a match and
        /// the empty stream otherwise.
        /// </summary>
        public Flowable RequireInitialAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable returnValue = default(Flowable);
            if ( !exp.equalp(ConversionSymbols.AddSymbol) )
            {
                returnValue = KStream.theEmptyStream;
            }
            else return cframe;
            return returnValue;
        }
        
        /// <summary>
        /// Builds rule 0's result: OpToRes applied to (Op) gives a function, which is applied to a
        /// two-element list. The first element is ForceType applied to (CurrencyType(),
        /// CurrencyType(), X); the second is ForceType applied to (CurrencyType(), YType, Y). This
        /// mirrors BuildTertiaryCall with the matched type form moved from X's list to Y's.
        /// </summary>
        public Flowable BuildQuaternaryCall(Environment env, Globals globals)
        {
            
            // YType comes from the frame and is the type form matched as the third argument.
            var returnValue =env.lookupVariable(TranslationSymbols.OpToResSymbol).apply(env.lookupVariable(TranslationSymbols.OpSymbol).crossCons(Compound.nil),null, globals)
                .apply(env.lookupVariable(TranslationSymbols.ForceTypeSymbol).apply(env.lookupVariable(TranslationSymbols.CurrencyTypeSymbol).apply(Compound.nil,null, globals)
							.crossCons(env.lookupVariable(TranslationSymbols.CurrencyTypeSymbol).apply(Compound.nil,null, globals)
							.crossCons(env.lookupVariable(TranslationSymbols.XSymbol).crossCons(Compound.nil))),null, globals)
					.crossCons(env.lookupVariable(TranslationSymbols.ForceTypeSymbol).apply(env.lookupVariable(TranslationSymbols.CurrencyTypeSymbol).apply(Compound.nil,null, globals)
													.crossCons(env.lookupVariable(TranslationSymbols.YTypeSymbol).crossCons(env.lookupVariable(TranslationSymbols.YSymbol).crossCons(Compound.nil)))
					,null, globals).crossCons(Compound.nil)),null, globals)
                ;

            
            return returnValue;
        }
        
        /// <summary>
        /// The single continuation entry for every GenericInternalFunction and GenericPromise made
        /// in this class; label picks the step. Flatmap steps save (tail or exp, env, globals) and
        /// take the current frame from arg. Promise steps save (exp, frame, env, globals) and do
        /// not read arg. Build steps save only globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            
            Flowable returnValue = default(Flowable);
            // Labels come in blocks by rule: 24 to 30 for rule 3, 16 to 23 for rule 2, 8 to 15 for
            // rule 1 and 0 to 7 for rule 0. The highest label in each block builds the call. Rule
            // 3 has one fewer label because it binds no type form.
            switch ( label )
            {
                
                case 30:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before use, so that field holds the
                    // environment of the most recent build step from any closure that writes it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
                    returnValue = BuildPrimaryCall(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 29:
                    // arg is the frame produced by the previous step, and state[0] is the argument
                    // tail still to be matched.
                    returnValue = EvaluateArgumentsInFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 28:
                    returnValue = EvaluateTailInFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 27:
                    // state[0] is the list after the third argument, which BindTwoFormals requires
                    // to hold exactly two elements.
                    returnValue = BindTwoFormals((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 26:
                    // Promise branch: the frame is taken from state[1], saved when the promise was
                    // made, not from arg.
                    returnValue = DispatchFormBranch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 25:
                    // state[0] is the first argument itself, which is bound as Op on the frame in
                    // arg.
                    returnValue = BindSingleSymbol((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 24:
                    returnValue = RequireEqualsFlag((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 23:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
                    // Same environment building as label 30, but it ends in rule 2's call builder.
                    returnValue = BuildSecondaryCall(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 22:
                    returnValue = EvaluateOperandsRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 21:
                    returnValue = EvaluateOperandsTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 20:
                    returnValue = BindPairFormals((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 19:
                    returnValue = BindRestSymbol((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 18:
                    returnValue = ForwardToChain((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 17:
                    returnValue = BindFormalSymbol((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 16:
                    returnValue = RequireEqualsSecond((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 15:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
                    // Rule 1's build step, using the same adjoin and static store as the other
                    // build labels.
                    returnValue = BuildTertiaryCall(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 14:
                    returnValue = EvaluateArgsNext((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    returnValue = EvaluateArgsAfter((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 12:
                    returnValue = BindPairFormalsAlternate((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    returnValue = BindBodySymbol((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    returnValue = ForwardToBodyChain((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 9:
                    returnValue = BindGuardSymbol((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    returnValue = RequireGuardFlag((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 7:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
                    // Rule 0's build step; it is reached only when apply maps over all frames.
                    returnValue = BuildQuaternaryCall(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    returnValue = EvaluateLeadingRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    returnValue = EvaluateLeadingTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    returnValue = BindLeadingPair((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    returnValue = BindLeadingFlag((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    returnValue = ForwardLeadingChain((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    returnValue = BindInitialSymbol((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    returnValue = RequireInitialFlag((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return returnValue;
        } // end of function call
        
        /// <summary>
        /// Only cid is kept here. env goes to the base constructor and becomes the env every build
        /// step adjoins to; globals is not stored, which is why getcopy can pass null.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        } // end of 3-arg constructor
        
        /// <summary>
        /// Runs the rule chosen by closureid on args, and exp decides the result. If a frame
        /// matched and exp is not the CallXOperator symbol, the call is built at once from the
        /// first frame; if exp is that symbol, the builder is flatmapped over every frame. With no
        /// match, the CallXOperator symbol gives the empty stream, any other symbol is returned
        /// unchanged, and a non-symbol exp raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable returnValue = default(Flowable);
            Flowable table = default(Flowable);
            // One flag is reused for every test below; it is reassigned before each branch reads
            // it.
            bool isYes2255;
            switch ( closureid )
            {
                case 3:
                    table =EvaluateArgumentsOnEmptyFrame(args, env, globals);
                    // The comparison is by reference, so only the shared empty-stream instance
                    // counts as no match; any other result counts as a match.
                    isYes2255 = (object)table == (object)KStream.theEmptyStream;
                    if ( !isYes2255 )
                    {
                        // exp is compared by reference with the CallXOperator symbol, so only that
                        // exact instance selects the mapping branch.
                        isYes2255 = (object)exp == (object)TranslationSymbols.CallXOperatorSymbol;
                        if ( !isYes2255 )
                        {
                            
                            // Only the head frame is used here; any later frames the interleaved
                            // alternatives might yield are not built.
                            returnValue =BuildPrimaryCall(env.adjoin((Frame)(object)table.getHead()), globals);
                        }
                        else
                        {
                            // Only globals is saved, because call case 30 rebuilds the environment
                            // from the inherited env and the frame that flatmap supplies.
                            returnValue = table.flatmap(new GenericInternalFunction(this, 30, new object[]{globals}));
                        }
                    }
                    break;
                case 2:
                    table =EvaluateOperandsSecond(args, env, globals);
                    isYes2255 = (object)table == (object)KStream.theEmptyStream;
                    if ( !isYes2255 )
                    {
                        isYes2255 = (object)exp == (object)TranslationSymbols.CallXOperatorSymbol;
                        if ( !isYes2255 )
                        {
                            
                            returnValue =BuildSecondaryCall(env.adjoin((Frame)(object)table.getHead()), globals);
                        }
                        else
                        {
                            // Mapping branch for rule 2; call case 23 builds one call per matched
                            // frame.
                            returnValue = table.flatmap(new GenericInternalFunction(this, 23, new object[]{globals}));
                        }
                    }
                    break;
                case 1:
                    table =EvaluateArgsHeadTail(args, env, globals);
                    isYes2255 = (object)table == (object)KStream.theEmptyStream;
                    if ( !isYes2255 )
                    {
                        isYes2255 = (object)exp == (object)TranslationSymbols.CallXOperatorSymbol;
                        if ( !isYes2255 )
                        {
                            
                            returnValue =BuildTertiaryCall(env.adjoin((Frame)(object)table.getHead()), globals);
                        }
                        else
                        {
                            // Mapping branch for rule 1; call case 15 builds one call per matched
                            // frame.
                            returnValue = table.flatmap(new GenericInternalFunction(this, 15, new object[]{globals}));
                        }
                    }
                    break;
                case 0:
                    table =EvaluateLeadingArgs(args, env, globals);
                    isYes2255 = (object)table == (object)KStream.theEmptyStream;
                    if ( !isYes2255 )
                    {
                        isYes2255 = (object)exp == (object)TranslationSymbols.CallXOperatorSymbol;
                        if ( !isYes2255 )
                        {
                            
                            returnValue =BuildQuaternaryCall(env.adjoin((Frame)(object)table.getHead()), globals);
                        }
                        else
                        {
                            // Mapping branch for rule 0; call case 7 builds one call per matched
                            // frame.
                            returnValue = table.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
                        }
                    }
                    break;
            }
            // Fallback checked after every case. When table is not the empty stream, the result
            // set in the switch is kept as it is.
            isYes2255 = !((object)table == (object)KStream.theEmptyStream);
            if ( !isYes2255 )
            {
                isYes2255 = !((object)exp == (object)TranslationSymbols.CallXOperatorSymbol);
                if ( !isYes2255 )
                {
                    // With no match and exp equal to the CallXOperator symbol, the result is the
                    // empty stream.
                    returnValue = KStream.theEmptyStream;
                }
                else
                {
                    isYes2255 = !(exp is SymbolAtom);
                    if ( !isYes2255 )
                    {
                        
                        // With no match and a symbol exp, that symbol is returned as the result.
                        // For example, rule 3 called with an Add symbol as its first argument
                        // yields exp itself.
                        returnValue = exp;
                    }
                    else
                    {
                        
                        // A non-symbol exp with no matching arguments is reported as outside the
                        // language handled here.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Makes a new closure for the same rule over another environment; passing null for globals
        /// works because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            
            return new RuleClosure(closureid, env, null);
        }
    }
}

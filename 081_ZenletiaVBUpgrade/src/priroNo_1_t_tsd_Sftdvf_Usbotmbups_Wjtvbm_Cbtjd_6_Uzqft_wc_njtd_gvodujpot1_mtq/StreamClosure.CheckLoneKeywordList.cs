/*
 * Matches parsed s-expressions against fixed shapes and keyword constants, returning streams of
 * frames in the style of a stream-based rule matcher. Success returns the incoming frame unchanged
 * as the result stream, and failure returns KStream.theEmptyStream, so no method here adds
 * bindings. Most methods form short chains: one asks WfeHelper.wfeFunctorCheckExpression whether
 * the expression is headed by RuleSymbols.DotSymbol or RuleSymbols.IdSymbol and passes the
 * result's cdr on. The next either requires a one-element list and compares its car with a
 * VbConstantMappings constant, or walks a list's first element and hands the rest to a numbered
 * GenericInternalFunction through flatmap.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using String=System.String;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
    public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

	    /// <summary>
	    /// Succeeds only for a one-element list whose car equalp ListLabelEditConstants; for
	    /// example (ListLabelEditConstants) yields cframe, while nil or (ListLabelEditConstants x)
	    /// yield the empty stream.
	    /// </summary>
	    public  Flowable CheckLoneKeywordList(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          // The negated disjunction is the success test: exp is not nil, has
	                          // no second element, and its car matches; any one failure selects
	                          // the empty stream.
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil) || !(exp.car).equalp(VbConstantMappings.ListLabelEditConstants))) {
	      return cframe;
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Accepts a Dot-headed expression and matches its argument list through
	    /// ApplyArgumentsFlat.
	    /// </summary>
	    public  Flowable EvaluateFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          // The helper's result replaces exp; a null result means the
	                          // expression does not have the required head, and the cast to
	                          // Compound relies on a non-null result being a list.
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol))!=(Sexp)null) {
	      return ApplyArgumentsFlat(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Matches the first element of the list with EvaluateQuotedTail, then continues on each
	    /// resulting frame with internal function 55, which is given the remaining elements, env
	    /// and globals.
	    /// </summary>
	    public  Flowable ApplyArgumentsFlat(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          // An empty argument list fails here rather than succeeding, so a Dot
	                          // form needs at least one argument.
	                          if(exp!=Compound.nil) {
	      // flatmap applies the internal function to every frame the first match produces and
	      // merges the streams it returns; an empty first match therefore ends the whole chain.
	      return EvaluateQuotedTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,
	                55, new Object[]{exp.cdr, env, globals}));
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Unwraps a one-element list and matches its only element as an Id form whose argument
	    /// must be LvwManual; lists of zero or several elements fail.
	    /// </summary>
	    public  Flowable EvaluateLoneForm(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil))) {
	      return EvaluateKeywordTail(exp.car, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Id-headed expressions only; the argument list goes to CheckDoubleKeyword.
	    /// </summary>
	    public  Flowable EvaluateKeywordTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=(Sexp)null) {
	      return CheckDoubleKeyword(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Same one-element test as CheckCdrKeyword, against LvwManual.
	    /// </summary>
	    public  Flowable CheckDoubleKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil) || !(exp.car).equalp(VbConstantMappings.LvwManual))) {
	      return cframe;
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// First-element matcher for ApplyArgumentsFlat: the element must be an Id form whose sole
	    /// argument equalp MsComCtlLib.
	    /// </summary>
	    public  Flowable EvaluateQuotedTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=(Sexp)null) {
	      return CheckQuotedKeyword(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Succeeds for exactly (MsComCtlLib), returning cframe unchanged.
	    /// </summary>
	    public  Flowable CheckQuotedKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil) || !(exp.car).equalp(VbConstantMappings.MsComCtlLib))) {
	      return cframe;
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Id-headed entry whose argument list must be exactly (LvwManual).
	    /// </summary>
	    public  Flowable EvaluateCdrForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=(Sexp)null) {
	      return CheckCdrKeyword(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Same test as CheckDoubleKeyword.
	    /// </summary>
	    public  Flowable CheckCdrKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil) || !(exp.car).equalp(VbConstantMappings.LvwManual))) {
	      return cframe;
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Produces the frames of two alternatives merged by interleave: the ZeroValue equality
	    /// check, and a deferred alternative run through promise 54.
	    /// </summary>
	    public  Flowable InterleaveWithPromise3(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          // fr holds the incoming frame so that the promise receives it
	                          // together with exp, env and globals.
	                          Frame fr = cframe;
	    Flowable checkResult = null;
	    // This stream is cframe when exp equalp ZeroValue and empty otherwise.
	    checkResult = CheckExpressionEquality(exp, cframe, env, globals);
	    // The promise is wrapped rather than evaluated here, so the second alternative is not
	    // computed at this call; interleave then combines results from both sources.
	    return checkResult.interleave(new GenericPromise(this,
	                54, new Object[]{exp, fr, env, globals}));
	  }

	    /// <summary>
	    /// Forwards its arguments unchanged to EvaluateFunctorBody.
	    /// </summary>
	    public  Flowable EvaluateFormsDelegate(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          return EvaluateFunctorBody(exp,cframe,env,globals);
	  }

	    /// <summary>
	    /// Forwards unchanged to EvaluateTailForm.
	    /// </summary>
	    public  Flowable EvaluateWrapped(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          return EvaluateTailForm(exp,cframe,env,globals);
	  }

	    /// <summary>
	    /// Forwards unchanged to EvaluateDeferredForm.
	    /// </summary>
	    public  Flowable EvaluateWrappedTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          return EvaluateDeferredForm(exp,cframe,env,globals);
	  }

	    /// <summary>
	    /// Forwards unchanged to EvaluateFallbackForm.
	    /// </summary>
	    public  Flowable EvaluateFallback(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          return EvaluateFallbackForm(exp,cframe,env,globals);
	  }

	    /// <summary>
	    /// Tests a whole expression, not a list element: cframe when it equalp ZeroValue, the empty
	    /// stream otherwise.
	    /// </summary>
	    public  Flowable CheckExpressionEquality(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if(!exp.equalp(VbConstantMappings.ZeroValue)) {
	      return KStream.theEmptyStream;
	    }
	    return cframe;
	  }

	    /// <summary>
	    /// Outer Dot form whose arguments are walked by ApplyFlatMapSequence; each argument must
	    /// itself be a Dot form.
	    /// </summary>
	    public  Flowable EvaluateFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol))!=(Sexp)null) {
	      return ApplyFlatMapSequence(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Matches the first element through EvaluateBodyForm and continues each resulting frame
	    /// with internal function 50 on the rest of the list.
	    /// </summary>
	    public  Flowable ApplyFlatMapSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if(exp!=Compound.nil) {
	      // The nested Dot match must yield frames before function 50 runs; if it yields none, the
	      // result is empty.
	      return EvaluateBodyForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,
	                50, new Object[]{exp.cdr, env, globals}));
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Requires exactly one element and matches it as an Id form with argument LvwAutomatic.
	    /// </summary>
	    public  Flowable EvaluateSingleCar(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil))) {
	      return EvaluateSingleForm(exp.car, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Id-headed only; the argument list goes to CheckBodyKeyword.
	    /// </summary>
	    public  Flowable EvaluateSingleForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=(Sexp)null) {
	      return CheckBodyKeyword(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Succeeds for exactly (LvwAutomatic).
	    /// </summary>
	    public  Flowable CheckBodyKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil) || !(exp.car).equalp(VbConstantMappings.LvwAutomatic))) {
	      return cframe;
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Inner Dot form used by ApplyFlatMapSequence; its arguments are walked by
	    /// ApplyBodyFlatMap.
	    /// </summary>
	    public  Flowable EvaluateBodyForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol))!=(Sexp)null) {
	      return ApplyBodyFlatMap(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Matches the first argument with EvaluateArgFormTail and continues with internal function
	    /// 49 on the remaining arguments.
	    /// </summary>
	    public  Flowable ApplyBodyFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if(exp!=Compound.nil) {
	      // An empty list fails just above, so the inner Dot form needs at least one argument.
	      return EvaluateArgFormTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,
	                49, new Object[]{exp.cdr, env, globals}));
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// One-element wrapper whose element must be an Id form with argument
	    /// ListLabelEditConstants.
	    /// </summary>
	    public  Flowable EvaluateLoneCar(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil))) {
	      return EvaluateSingleArgForm(exp.car, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Id-headed only; the argument list goes to CheckArgKeyword.
	    /// </summary>
	    public  Flowable EvaluateSingleArgForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=(Sexp)null) {
	      return CheckArgKeyword(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Same one-element test against ListLabelEditConstants as CheckLoneKeywordList.
	    /// </summary>
	    public  Flowable CheckArgKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil) || !(exp.car).equalp(VbConstantMappings.ListLabelEditConstants))) {
	      return cframe;
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Element matcher for ApplyBodyFlatMap: an Id form whose sole argument is MsComCtlLib.
	    /// </summary>
	    public  Flowable EvaluateArgFormTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=(Sexp)null) {
	      return CheckTailKeywordMatch(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Succeeds for exactly (MsComCtlLib).
	    /// </summary>
	    public  Flowable CheckTailKeywordMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil) || !(exp.car).equalp(VbConstantMappings.MsComCtlLib))) {
	      return cframe;
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Dot form whose argument list is walked by ApplyTailFlatMap; EvaluateWrapped reaches this
	    /// method.
	    /// </summary>
	    public  Flowable EvaluateTailForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol))!=(Sexp)null) {
	      return ApplyTailFlatMap(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Matches the first element with EvaluateLastForm and continues with internal function 48
	    /// on the rest; an empty list fails.
	    /// </summary>
	    public  Flowable ApplyTailFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if(exp!=Compound.nil) {
	      // For example, a first element that is an Id form with argument ListLabelEditConstants
	      // yields cframe, which function 48 then receives.
	      return EvaluateLastForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,
	                48, new Object[]{exp.cdr, env, globals}));
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// One-element wrapper whose element must be an Id form with argument LvwAutomatic.
	    /// </summary>
	    public  Flowable EvaluateLoneTail(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil))) {
	      return EvaluateLoneTailForm(exp.car, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Id-headed only; the argument list goes to CheckLoneTailKeyword.
	    /// </summary>
	    public  Flowable EvaluateLoneTailForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=(Sexp)null) {
	      return CheckLoneTailKeyword(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Succeeds for exactly (LvwAutomatic).
	    /// </summary>
	    public  Flowable CheckLoneTailKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil) || !(exp.car).equalp(VbConstantMappings.LvwAutomatic))) {
	      return cframe;
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Element matcher for ApplyTailFlatMap: an Id form whose sole argument is
	    /// ListLabelEditConstants.
	    /// </summary>
	    public  Flowable EvaluateLastForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol))!=(Sexp)null) {
	      return CheckLastKeyword(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Succeeds for exactly (ListLabelEditConstants).
	    /// </summary>
	    public  Flowable CheckLastKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
	                          if ( !( (exp == Compound.nil) || (exp.cdr !=
	                                Compound.nil) || !(exp.car).equalp(VbConstantMappings.ListLabelEditConstants))) {
	      return cframe;
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }

	    /// <summary>
	    /// Dot-headed entry reached through EvaluateWrappedTail; its argument list goes to
	    /// ApplyDeferredFlatMap, and other expressions fail.
	    /// </summary>
	    public  Flowable EvaluateDeferredForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
	                          if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol))!=(Sexp)null) {
	      return ApplyDeferredFlatMap(((Compound)exp).cdr, cframe, env, globals);
	    }
	    else {
	      return KStream.theEmptyStream;
	    }
	  }
	}
}

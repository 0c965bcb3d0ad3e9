/*
 * Matches an expression against eleven reserved functor symbols, each with no arguments, and
 * returns a lazily interleaved stream of frames. smatch starts from the nil pair frame and passes
 * it to EvaluateInterleaved, which tests the NullTimeSymbol alternative at once and wraps the rest
 * in a promise labelled 9. When that promise is forced, call runs the alternative for its label
 * and chains a new promise with the next lower label, down to label 0, which ends the chain. Each
 * alternative is a Check/Finish pair: Check tests the functor, and Finish yields the incoming
 * frame unchanged only when the argument list is empty, otherwise the empty stream. The
 * constructor binds the instance into the given environment, so creating one makes it visible
 * there.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq 
{
/// <summary>
/// The class is both the Property bound in the environment and, through the cast of this to
/// DelayedCallInterface, the target of its own promises, which is why call is overridden here.
/// </summary>
[System.Serializable]
	public class InterleaveForm : Property
	{

		/// <summary>
		/// The promise state array order (expression, frame, environment, globals) must match the
		/// casts in call, or forcing the promise fails on a bad cast.
		/// </summary>
		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The incoming frame is kept so every deferred alternative starts from the same frame
			// as the head alternative.
			Frame savedFrame = cframe;
			Flowable headResult = null;
 			// NullTimeSymbol is tested eagerly; it is the only alternative not placed behind a
 			// promise.
 			headResult = CheckHeadKeyword(exp , cframe , env , globals);
			Flowable stream = headResult ;
			// Label 9 selects DispatchTenthStep in call, and each later step lowers the label by
			// one until 0.
			return stream.interleave((Forzable)new GenericPromise((DelayedCallInterface)(this) , 9 , new object[]{ exp , savedFrame , env , globals }));
		}
		/// <summary>
		/// The Dispatch methods only forward to the matching Check method; label n in call reaches
		/// step n+1, so label 0 reaches this one and label 9 reaches DispatchTenthStep.
		/// </summary>
		public Flowable DispatchFirstStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		return CheckFirstKeyword(exp , cframe , env , globals)  ;
		}
		public Flowable DispatchSecondStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		return CheckSecondKeyword(exp , cframe , env , globals)  ;
		}
		public Flowable DispatchThirdStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		return CheckThirdKeyword(exp , cframe , env , globals)  ;
		}
		public Flowable DispatchFourthStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		return CheckFourthKeyword(exp , cframe , env , globals)  ;
		}
		public Flowable DispatchFifthStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		return CheckFifthKeyword(exp , cframe , env , globals)  ;
		}
		public Flowable DispatchSixthStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		return CheckSixthKeyword(exp , cframe , env , globals)  ;
		}
		public Flowable DispatchSeventhStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		return CheckSeventhKeyword(exp , cframe , env , globals)  ;
		}
		public Flowable DispatchEighthStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		return CheckEighthKeyword(exp , cframe , env , globals)  ;
		}
		public Flowable DispatchNinthStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		return CheckNinthKeyword(exp , cframe , env , globals)  ;
		}
		public Flowable DispatchTenthStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		return CheckTenthKeyword(exp , cframe , env , globals)  ;
		}
		/// <summary>
		/// A non-null match is treated as a Compound, and only its cdr, the argument list after the
		/// functor, goes on to the Finish step; no match gives the empty stream, which adds nothing
		/// to the interleaving.
		/// </summary>
		public Flowable CheckFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched;
			if((Sexp) null !=(matched = WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.NullCharSymbol)))
			{return  FinishFirstStep(((Compound) matched).cdr , cframe , env , globals)   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// Succeeds only for an empty argument list: a matched form with no arguments yields cframe
		/// itself, adding no bindings, while one with any argument yields the empty stream.
		/// </summary>
		public Flowable FinishFirstStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Reference comparison with the shared nil list; a returned frame serves as a
			// one-result stream.
			if(Compound.nil == exp)
			{return  cframe   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// Same shape as CheckFirstKeyword, for NullStringSymbol; reached from label 1 in call.
		/// </summary>
		public Flowable CheckSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched;
			if((Sexp) null !=(matched = WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.NullStringSymbol)))
			{return  FinishSecondStep(((Compound) matched).cdr , cframe , env , globals)   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		public Flowable FinishSecondStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{return  cframe   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// NullBooleanSymbol alternative, reached from label 2.
		/// </summary>
		public Flowable CheckThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched;
			if((Sexp) null !=(matched = WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.NullBooleanSymbol)))
			{return  FinishThirdStep(((Compound) matched).cdr , cframe , env , globals)   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		public Flowable FinishThirdStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{return  cframe   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// NullSmallIntSymbol alternative, reached from label 3.
		/// </summary>
		public Flowable CheckFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched;
			if((Sexp) null !=(matched = WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.NullSmallIntSymbol)))
			{return  FinishFourthStep(((Compound) matched).cdr , cframe , env , globals)   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		public Flowable FinishFourthStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{return  cframe   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// NullIntervalSymbol alternative, reached from label 4.
		/// </summary>
		public Flowable CheckFifthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched;
			if((Sexp) null !=(matched = WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.NullIntervalSymbol)))
			{return  FinishFifthStep(((Compound) matched).cdr , cframe , env , globals)   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		public Flowable FinishFifthStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{return  cframe   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// NullIntegerSymbol alternative, reached from label 5.
		/// </summary>
		public Flowable CheckSixthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched;
			if((Sexp) null !=(matched = WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.NullIntegerSymbol)))
			{return  FinishSixthStep(((Compound) matched).cdr , cframe , env , globals)   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		public Flowable FinishSixthStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{return  cframe   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// NullDecimalSymbol alternative, reached from label 6.
		/// </summary>
		public Flowable CheckSeventhKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched;
			if((Sexp) null !=(matched = WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.NullDecimalSymbol)))
			{return  FinishSeventhStep(((Compound) matched).cdr , cframe , env , globals)   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		public Flowable FinishSeventhStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{return  cframe   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// NullDoubleSymbol alternative, reached from label 7.
		/// </summary>
		public Flowable CheckEighthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched;
			if((Sexp) null !=(matched = WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.NullDoubleSymbol)))
			{return  FinishEighthStep(((Compound) matched).cdr , cframe , env , globals)   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		public Flowable FinishEighthStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{return  cframe   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// NullDateTimeSymbol alternative, reached from label 8.
		/// </summary>
		public Flowable CheckNinthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched;
			if((Sexp) null !=(matched = WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.NullDateTimeSymbol)))
			{return  FinishNinthStep(((Compound) matched).cdr , cframe , env , globals)   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		public Flowable FinishNinthStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{return  cframe   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// NullDateSymbol alternative, reached from label 9, the first label forced after the head.
		/// </summary>
		public Flowable CheckTenthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched;
			if((Sexp) null !=(matched = WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.NullDateSymbol)))
			{return  FinishTenthStep(((Compound) matched).cdr , cframe , env , globals)   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		public Flowable FinishTenthStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{return  cframe   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// NullTimeSymbol alternative; unlike the others it is called directly from
		/// EvaluateInterleaved rather than through a label in call.
		/// </summary>
		public Flowable CheckHeadKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched;
			if((Sexp) null !=(matched = WfeHelper.wfeFunctorCheckExpression(exp,ReservedSymbols.NullTimeSymbol)))
			{return  FinishHeadStep(((Compound) matched).cdr , cframe , env , globals)   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// Same rule as the other Finish steps: any argument after the functor gives the empty
		/// stream.
		/// </summary>
		public Flowable FinishHeadStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{return  cframe   ;}
			else
			{{return  KStream.theEmptyStream   ;}
			};
		}
		/// <summary>
		/// Runs when a promise built by this class is forced, receiving the label and state array
		/// it was built with; arg is not used.
		/// </summary>
		public override Flowable call(int label , object[] state , Sexp arg)
		{
		// Labels 9 down to 0 cover, in turn, Date, DateTime, Double, Decimal, Integer, Interval,
		// SmallInt, Boolean, String and Char, so with the head on NullTime there are eleven
		// alternatives in all.
		switch(label)
		{
		// The state values are copied into a fresh array for the next promise, so every step sees
		// the original expression and frame rather than anything an earlier step produced.
		case 9: return DispatchTenthStep((Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3]).interleave((Forzable)new GenericPromise((DelayedCallInterface)(this) , 8 , new object[]{ (Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3] }));
		case 8: return DispatchNinthStep((Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3]).interleave((Forzable)new GenericPromise((DelayedCallInterface)(this) , 7 , new object[]{ (Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3] }));
		case 7: return DispatchEighthStep((Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3]).interleave((Forzable)new GenericPromise((DelayedCallInterface)(this) , 6 , new object[]{ (Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3] }));
		case 6: return DispatchSeventhStep((Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3]).interleave((Forzable)new GenericPromise((DelayedCallInterface)(this) , 5 , new object[]{ (Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3] }));
		case 5: return DispatchSixthStep((Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3]).interleave((Forzable)new GenericPromise((DelayedCallInterface)(this) , 4 , new object[]{ (Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3] }));
		case 4: return DispatchFifthStep((Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3]).interleave((Forzable)new GenericPromise((DelayedCallInterface)(this) , 3 , new object[]{ (Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3] }));
		case 3: return DispatchFourthStep((Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3]).interleave((Forzable)new GenericPromise((DelayedCallInterface)(this) , 2 , new object[]{ (Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3] }));
		case 2: return DispatchThirdStep((Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3]).interleave((Forzable)new GenericPromise((DelayedCallInterface)(this) , 1 , new object[]{ (Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3] }));
		case 1: return DispatchSecondStep((Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3]).interleave((Forzable)new GenericPromise((DelayedCallInterface)(this) , 0 , new object[]{ (Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3] }));
		// Label 0 ends the chain: no promise follows, so the NullCharSymbol stream is returned as
		// it is.
		case 0: return DispatchFirstStep((Sexp) state[0] , (Frame) state[1] , (Environment) state[2] , (Globals) state[3]); 
		}
		// Labels outside 0 to 9 reach here and return null instead of a stream.
		return null;
		}
		/// <summary>
		/// Stores env and globals on the instance; smatch works from its own env parameter rather
		/// than the stored field.
		/// </summary>
		public InterleaveForm(Environment e, Globals g)
		{
		env = e ;
		globals = g ;
		// type uses the same symbol the instance is registered under below.
		type = ReservedSymbols.NullExpressionSymbol ;
		// Defining the variable in the constructor means every new instance is added under
		// NullExpressionSymbol in the given environment.
		env .defineVariable (ReservedSymbols.NullExpressionSymbol , (Flowable) this) ;
		}
		/// <summary>
		/// Matching entry point: because every alternative returns its input frame unchanged, each
		/// success appears as PairFrame.nil in the resulting stream, and an expression matching
		/// none of the symbols gives no frames.
		/// </summary>
		public override Flowable smatch(Sexp exp , Environment env , Globals globals)
		{
			Flowable returnValue = null;
			// Starting from the nil pair frame means the results carry no bindings.
			Frame f0 = PairFrame.nil;
			returnValue = EvaluateInterleaved(exp , f0 , env , globals);
			return returnValue;
		}
	}
}

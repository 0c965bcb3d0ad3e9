/*
 * Matches a list whose head is one of the symbols tested by MatchKeyword1 through MatchKeyword12
 * and whose tail holds exactly one element. It then keeps the match only when a number conversion
 * of that element passes a type test. smatch starts from an empty frame, DispatchExpression checks
 * the expression's form, EvaluateCompound tries the head against the keywords through a chain of
 * interleaved alternatives, and BindSingleVariable binds the single remaining element under
 * StrValue. Each resulting frame is adjoined to the environment and checked by
 * EvaluateDefinedCheck, which applies StringToNumber to the bound value and tests the result with
 * isType against PNegativeLiteral. Continuations are numbered labels in call rather than closures,
 * and each reads its captured values from an object array whose slot order must match what the
 * creating site packs.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	/// <summary>
	/// One instance acts as both the pattern and the dispatcher for its own continuations: every
	/// GenericPromise and GenericInternalFunction built here receives this and a label, and call
	/// later switches on that label.
	/// </summary>
	[Serializable]
	public class DefinedForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Runs a continuation by label. Label 13 runs the post-match check, 12 filters a
		/// multi-valued check result, 11 binds the argument, and 10 down to 0 form the keyword
		/// chain. What arg holds depends on the label: for 13 and 11 it is a frame, for 12 it is
		/// one element of the test result, and for 10 to 0 it is not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			
			// Stays null for any label the switch does not handle, so an unexpected label returns
			// null rather than the empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				case 13:
				{					
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable boolean_code_13  = null;
					// state[0] is the environment and state[1] the globals, in the order smatch
					// packs them. Adjoining the candidate frame makes the StrValue binding from
					// BindSingleVariable visible to the lookup in TestBoundValue; the plain
					// environment would not see the bound element.
					boolean_code_13 = EvaluateDefinedCheck(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg)), (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 1]);
					// An empty test result rejects the frame outright.
					if (boolean_code_13 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result     = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (boolean_code_13.isSingletonStream())
					{
						// A single value passes the frame through unless it is FALSE; for example
						// TRUE from TestBoundValue makes the frame itself, arg, the match result.
						if ((boolean_code_13 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						{
							return arg;
						}
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// For a multi-valued result each element is checked by label 12 against
						// the same frame, so the frame can be yielded once per non-FALSE element.
						return boolean_code_13.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,new object[] { arg }));
					}
					break;
				}
				case 12:
				{
					// Label 12 filters one element of a multi-valued test result. A non-FALSE
					// element passes through the frame captured in state[0], and FALSE drops it.
					if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[ 0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 11:
				{					
					// Reached through the flatmap in EvaluateCompound: state holds the list tail,
					// env and globals in that order, and arg is one frame produced by matching the
					// head.
					result = BindSingleVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[ 0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 2]);					
					break;
				}
				case 10:
				{
					// Labels 10 down to 1 each try one keyword and interleave the result with a
					// promise for the next lower label. The head is therefore tested in the order
					// DblValue, SngValue, DecValue, LngValue, OctValue, HexValue, then
					// DblValueKey, SngValueKey, DecValueKey, LngValueKey, OctValueKey and finally
					// HexValueKey at label 0. The four state slots are re-packed unchanged at each
					// step.
					result = MatchKeyword11((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3] }));					
					break;
				}
				case 9:
				{
					result = MatchKeyword10((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,8,new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3] }));					
					break;
				}
				case 8:
				{
					result = MatchKeyword9((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3] }));					
					break;
				}
				case 7:
				{
					result = MatchKeyword8((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,6,new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3] }));					
					break;
				}
				case 6:
				{
					result = MatchKeyword7((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3] }));					
					break;
				}
				case 5:
				{
					result = MatchKeyword6((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3] }));					
					break;
				}
				case 4:
				{
					result = MatchKeyword5((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3] }));					
					break;
				}
				case 3:
				{
					result = MatchKeyword4((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,2,new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3] }));					
					break;
				}
				case 2:
				{
					result = MatchKeyword3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3] }));					
					break;
				}
				case 1:
				{
					result = MatchKeyword2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3] }));					
					break;
				}
				case 0:
				{
					// Label 0 ends the chain: MatchKeyword1 is called without a further promise.
					result = MatchKeyword1((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[ 0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[ 1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[ 2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[ 3]);					
					break;
				}
				
			}
			// Branches that did not return early deliver their result here.
			return result;
		}
		
		/// <summary>
		/// Delegates to TestBoundValue; env must already contain a StrValue binding, which label 13
		/// supplies by adjoining the match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinedCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return TestBoundValue(env,globals);
		}

		
		/// <summary>
		/// Entry point used by smatch; cframe is the frame matches extend, and it is PairFrame.nil
		/// when called from there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return DispatchExpression(exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looks up StrValue and makes it a one-element list through crossCons with nil. It
			// then applies the function bound to StringToNumber to that list with a null second
			// argument and keeps only the head of the result. For a match of (DblValue x),
			// StrValue holds x, so the function receives (x).
			Kablok.Runtime.parser.sexpressions.Sexp value_174721    = env.lookupVariable(TransformationSymbols.StringToNumber).apply(env.lookupVariable(TransformationSymbols.StrValue).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
			// The type test runs with an empty frame, and only whether its result is the empty
			// stream matters: any non-empty result maps to TRUE, the empty stream to FALSE.
			if (CheckTypeMatch(value_174721,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Adds no bindings: it returns the empty stream when isType reports false and the
			// caller's frame unchanged otherwise.
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformationSymbols.PNegativeLiteral,expr,env,globals) == false) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeCheckExpression may replace exp, and the returned value is what gets matched. A
			// null result rejects the expression; otherwise the cast requires the value to be a
			// Compound.
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			// Any expression that wfeCheckExpression rejects yields no frames.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The empty list has no head to match and yields no frames.
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Only the head is matched here; each frame it yields is passed, together with the
				// tail, to label 11.
				Kablok.Runtime.evaluator.streams.Flowable newcframe = EvaluateWithAlternatives(exp.car, cframe, env, globals);
				return newcframe.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[] { exp.cdr,env,globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Accepts only a tail of exactly one element. A nil tail (no argument) fails, and so
			// does a tail whose cdr is not nil (two or more arguments). For example, tail (x)
			// binds StrValue to x, while tail (x y) yields nothing.
			if (!((exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The frame returned by addBinding is the one handed back to the stream, so later
				// steps see the binding through that value.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.StrValue, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// initcframe is the frame handed to the promise, so every later keyword alternative
			// starts from the same incoming frame as the first.
			Kablok.Runtime.evaluator.environments.Frame initcframe;
			initcframe = cframe;
			Kablok.Runtime.evaluator.streams.Flowable k12 = null;
			// DblValue is tried first; the other eleven keyword tests follow through label 10.
			k12 = MatchKeyword12(exp, cframe, env, globals);
			return k12.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,new object[] { exp,initcframe,env,globals }));
		}
		
		
		/// <summary>
		/// Every MatchKeyword method has this shape. It accepts the bare symbol or a typed
		/// expression wrapping it, returns the frame unchanged on a match, and never adds a
		/// binding. This one tests HexValueKey and is the last alternative, reached from label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.HexValueKey) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.HexValueKey))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.OctValueKey) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.OctValueKey))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.LngValueKey) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.LngValueKey))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.DecValueKey) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.DecValueKey))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword5(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.SngValueKey) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.SngValueKey))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword6(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.DblValueKey) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.DblValueKey))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword7(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.HexValue) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.HexValue))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword8(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.OctValue) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.OctValue))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword9(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.LngValue) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.LngValue))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword10(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.DecValue) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.DecValue))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword11(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.SngValue) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.SngValue))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// MatchKeyword12 is the first alternative and is called directly from
		/// EvaluateWithAlternatives rather than through call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword12(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{			
			if (exp.equalp(TransformationSymbols.DblValue) || (exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.DblValue))) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The constructor registers the instance as PNegativeLiteral in the environment. Creating
		/// a second instance on the same environment adds the newer one, tried first.
		/// </summary>
		public DefinedForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			env = e;
			globals = g;
			// type is set to the same symbol that TestBoundValue's isType check names.
			type = TransformationSymbols.PNegativeLiteral;
			env.defineVariable(TransformationSymbols.PNegativeLiteral,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}
		
		/// <summary>
		/// Returns a stream of frames, one for each way the expression matches both the keyword
		/// form and the type check. Failure at any stage contributes the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty frame, so the shown code adds only the StrValue
			// binding to a result.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// env and globals are packed in that order because label 13 reads state[0] as the
			// environment and state[1] as the globals.
			return MatchExpression(exp, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[] { env , globals }));
		}
		
	}
}

/*
 * Rewrites an argument list for one of four arithmetic forms, chosen by closureid. It searches the
 * list for an element whose head is the BitOr operator symbol. It binds the elements before that
 * element, the element's operator and arguments, and the elements after it, then rebuilds an
 * expression from those bindings. Matching yields a lazy stream of frames in which each match
 * found is interleaved with a promise that resumes the scan one position later. Promises and
 * flatmap steps call back into this object through call with an integer label and an object[]
 * state, so each label's state layout must match the casts in call.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// Each operator uses three callback labels in call: one resumes the scan, one binds the
	/// trailing segment, and one builds per match when every match is wanted. Subtract uses 10, 9
	/// and 11, modulo 7, 6 and 8, divide 4, 3 and 5, and multiply 1, 0 and 2.
	/// </summary>
	[Serializable]
	public class SegmentMatchClosure3 : ClosureAtom
	{
		#region applys
		/// <summary>
		/// Starts the scan with an empty frame, and the prefix segment begins at the head of the
		/// argument list.
		/// </summary>
		public Flowable MatchSubtract (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchSubtractFrom (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position of exp in turn as the place of the operator element. iseg stays at
		/// the list head so the prefix segment always starts there, and exp is the position being
		/// tried.
		/// </summary>
		public Flowable MatchSubtractFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// init keeps the frame from before S1 was added, so a resumed scan binds a fresh
			// prefix instead of stacking a second S1 binding.
			Frame init = cframe;
			Flowable str = null;
			// The segment runs from iseg up to the current position and starts out empty. The
			// frame holds this same object, so later setEnd calls change the S1 binding without
			// rebinding it.
			SegmentAtom seg = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (Symbols.S1, seg));
			while (exp != Compound.nil) {
				// The empty stream is a shared sentinel compared by reference, so any other stream
				// means at least one frame matched here.
				if ((str = MatchSubtractAt (exp, cframe, env, globals)) != KStream.theEmptyStream) {
					Flowable _str = str;
					SegmentMatchClosure3 _this = this;
					int cid = 10;
					object[] state = new object[] {exp, iseg, init, env, globals};
					// The matches at this position come first, while label 10 resumes from exp.cdr
					// only when the interleaved stream is pulled further. That lets every later
					// position also yield matches.
					return _str.interleave (new GenericPromise (_this, cid, state));
				}
				exp = exp.cdr;
				// Grows the prefix to cover the element just rejected. For (a b (| f x) c), once a
				// and b are rejected S1 spans (a b) when the third element is tried.
				seg.setEnd (exp);
			}
			
			// exp is nil here, so MatchSubtractAt returns the empty stream: no position matched.
			return MatchSubtractAt (exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the single element at exp, then for each resulting frame label 9 binds
		/// everything after that element as S2.
		/// </summary>
		public Flowable MatchSubtractAt (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable _f_res = MatchSubtractOperand (exp.car, cframe, env, globals);
				SegmentMatchClosure3 _this = this;
				int cid = 9;
				// exp.cdr is saved so the rest segment starts just after the matched element.
				object[] state = new object[] {exp.cdr, env, globals};
				return _f_res.flatmap(new GenericInternalFunction(_this, cid, state));
			} else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// In the example (a b (| f x) c), S2 becomes the segment (c). The frame returned by the
		/// Bind method stands as the one-result stream for this step.
		/// </summary>
		public Flowable MatchSubtractRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSubtractRest (exp, exp, cframe, env, globals);
		}
		public Flowable BindSubtractRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var __append_res = new SegmentAtom (exp, Compound.nil);
			return cframe = cframe.addBinding (new Binding (Symbols.S2, __append_res));
		}
		/// <summary>
		/// Only elements that wfeCheckExpression accepts are examined further, and the accepted
		/// value is treated as a Compound. A rejected element ends this position with no match.
		/// </summary>
		public Flowable MatchSubtractOperand (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression (exp)) != null)
				return MatchSubtractOperandParts ((Compound) exp, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable MatchSubtractOperandParts (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				// Accepts the operator either as the bare BitOr symbol or as a typed expression
				// whose inner expression is that symbol.
				if (!(exp.car.equalp (Symbols.BitOrOperator) || (exp.car.typedExpressionp () && exp.car.getExpression ().equalp (Symbols.BitOrOperator)))) {
					return KStream.theEmptyStream;
				}
				
				// Func2 keeps the original head, typed wrapper included, so the rebuilt expression
				// reuses it unchanged.
				cframe = cframe.addBinding (new Binding (Symbols.Func2, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			
			return BindSubtractOperandArgs (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S3 spans the element's arguments to the end of the element. For (| f x) that is (f x),
		/// and for (|) it is an empty segment.
		/// </summary>
		public Flowable BindSubtractOperandArgs (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var __append_res = new SegmentAtom (exp, Compound.nil);
			return cframe = cframe.addBinding (new Binding (Symbols.S3, __append_res));
		}
		/// <summary>
		/// Reads S1, S2, S3 and Func2 from an environment that already holds a match frame. Without
		/// that adjoin the lookups find no bindings.
		/// </summary>
		public Flowable BuildSubtract (Environment env, Globals globals)
		{
			var op = Symbols.EscapedSubtractOperator;
			var rest = Symbols.S2;
			var operandArgs = Symbols.S3;
			var func = Symbols.Func2;
			var prefix = Symbols.S1;
			var paren = Symbols.ParenOperator;
			
			// Applies Func2 to S3's elements, passes that as the single argument of the paren
			// operator, combines the result with S2 and the S1 prefix, and applies the escaped
			// subtract operator to the whole. For the example this gives the operator over a, b,
			// the parenthesised (| f x) form, then c.
			Flowable __sole_return = env.lookupVariable (op).apply (env.lookupVariable (prefix).crossAppend (env.lookupVariable (paren).apply (env.lookupVariable (func).apply (env.lookupVariable (operandArgs).crossAppend (Compound.nil), null, globals).crossCons (Compound.nil), null, globals).crossCons (
                	env.lookupVariable (rest).crossAppend (Compound.nil))), null, globals);
            return __sole_return;
		}
		/// <summary>
		/// Same scan as subtraction but resumes through label 7 and binds the rest through label 6.
		/// Only the operator applied in BuildModulo differs.
		/// </summary>
		public Flowable MatchModulo (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchModuloFrom (exp, exp, cframe, env, globals);
		}
		public Flowable MatchModuloFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame init = cframe;
			Flowable str = null;
			SegmentAtom seg = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (Symbols.S1, seg));
			while (exp != Compound.nil) {
				if ((str = MatchModuloAt (exp, cframe, env, globals)) != KStream.theEmptyStream) {
					Flowable _str = str;
					SegmentMatchClosure3 _this = this;
					int cid = 7;
					object[] state = new object[] {exp, iseg, init, env, globals};
					return _str.interleave (new GenericPromise (_this, cid, state));
				}
				exp = exp.cdr;
				seg.setEnd (exp);
			}
			
			return MatchModuloAt (exp, cframe, env, globals);
		}
		public Flowable MatchModuloAt (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable _f_res = MatchModuloOperand (exp.car, cframe, env, globals);
				SegmentMatchClosure3 _this = this;
				int cid = 6;
				object[] state = new object[] {exp.cdr, env, globals};
				return _f_res.flatmap(new GenericInternalFunction(_this, cid, state));
			} else 
				return KStream.theEmptyStream;
		}
		public Flowable MatchModuloRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindModuloRest (exp, exp, cframe, env, globals);
		}
		public Flowable BindModuloRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var __append_res = new SegmentAtom (exp, Compound.nil);
			return cframe = cframe.addBinding (new Binding (Symbols.S2, __append_res));
		}
		public Flowable MatchModuloOperand (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression (exp)) != null)
				return MatchModuloOperandParts ((Compound) exp, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Like subtraction, modulo also looks for the BitOr operator head.
		/// </summary>
		public Flowable MatchModuloOperandParts (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				if (!(exp.car.equalp (Symbols.BitOrOperator) || (exp.car.typedExpressionp () && exp.car.getExpression ().equalp (Symbols.BitOrOperator)))) {
					return KStream.theEmptyStream;
				}
				
				cframe = cframe.addBinding (new Binding (Symbols.Func2, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			
			return BindModuloOperandArgs (exp, exp, cframe, env, globals);
		}
		public Flowable BindModuloOperandArgs (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var __append_res = new SegmentAtom (exp, Compound.nil);
			return cframe = cframe.addBinding (new Binding (Symbols.S3, __append_res));
		}
		/// <summary>
		/// Same shape as BuildSubtract, but the outer operator is ModuloOperator.
		/// </summary>
		public Flowable BuildModulo (Environment env, Globals globals)
		{
			var op = Symbols.ModuloOperator;
			var rest = Symbols.S2;
			var operandArgs = Symbols.S3;
			var func = Symbols.Func2;
			var prefix = Symbols.S1;
			var paren = Symbols.ParenOperator;
			
			Flowable __sole_return = env.lookupVariable (op).apply (env.lookupVariable (prefix).crossAppend (env.lookupVariable (paren).apply (env.lookupVariable (func).apply (env.lookupVariable (operandArgs).crossAppend (Compound.nil), null, globals).crossCons (Compound.nil), null, globals).crossCons (
                	env.lookupVariable (rest).crossAppend (Compound.nil))), null, globals);
            return __sole_return;
		}
		/// <summary>
		/// Divide scan, resuming through label 4 and binding the rest through label 3.
		/// </summary>
		public Flowable MatchDivide (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchDivideFrom (exp, exp, cframe, env, globals);
		}
		public Flowable MatchDivideFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame init = cframe;
			Flowable str = null;
			SegmentAtom seg = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (Symbols.S1, seg));
			while (exp != Compound.nil) {
				if ((str = MatchDivideAt (exp, cframe, env, globals)) != KStream.theEmptyStream) {
					Flowable _str = str;
					SegmentMatchClosure3 _this = this;
					int cid = 4;
					object[] state = new object[] {exp, iseg, init, env, globals};
					return _str.interleave (new GenericPromise (_this, cid, state));
				}
				exp = exp.cdr;
				seg.setEnd (exp);
			}
			
			return MatchDivideAt (exp, cframe, env, globals);
		}
		public Flowable MatchDivideAt (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable _f_res = MatchDivideOperand (exp.car, cframe, env, globals);
				SegmentMatchClosure3 _this = this;
				int cid = 3;
				object[] state = new object[] {exp.cdr, env, globals};
				return _f_res.flatmap(new GenericInternalFunction(_this, cid, state));
			} else 
				return KStream.theEmptyStream;
		}
		public Flowable MatchDivideRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDivideRest (exp, exp, cframe, env, globals);
		}
		public Flowable BindDivideRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var __append_res = new SegmentAtom (exp, Compound.nil);
			return cframe = cframe.addBinding (new Binding (Symbols.S2, __append_res));
		}
		public Flowable MatchDivideOperand (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression (exp)) != null)
				return MatchDivideOperandParts ((Compound) exp, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable MatchDivideOperandParts (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				if (!(exp.car.equalp (Symbols.BitOrOperator) || (exp.car.typedExpressionp () && exp.car.getExpression ().equalp (Symbols.BitOrOperator)))) {
					return KStream.theEmptyStream;
				}
				
				cframe = cframe.addBinding (new Binding (Symbols.Func2, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			
			return BindDivideOperandArgs (exp, exp, cframe, env, globals);
		}
		public Flowable BindDivideOperandArgs (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var __append_res = new SegmentAtom (exp, Compound.nil);
			return cframe = cframe.addBinding (new Binding (Symbols.S3, __append_res));
		}
		/// <summary>
		/// Same shape as BuildSubtract, with DivideOperator as the outer operator.
		/// </summary>
		public Flowable BuildDivide (Environment env, Globals globals)
		{
			var op = Symbols.DivideOperator;
			var rest = Symbols.S2;
			var operandArgs = Symbols.S3;
			var func = Symbols.Func2;
			var prefix = Symbols.S1;
			var paren = Symbols.ParenOperator;
			
			Flowable __sole_return = env.lookupVariable (op).apply (env.lookupVariable (prefix).crossAppend (env.lookupVariable (paren).apply (env.lookupVariable (func).apply (env.lookupVariable (operandArgs).crossAppend (Compound.nil), null, globals).crossCons (Compound.nil), null, globals).crossCons (
                	env.lookupVariable (rest).crossAppend (Compound.nil))), null, globals);
            return __sole_return;
		}
		/// <summary>
		/// Multiply scan, resuming through label 1 and binding the rest through label 0.
		/// </summary>
		public Flowable MatchMultiply (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchMultiplyFrom (exp, exp, cframe, env, globals);
		}
		public Flowable MatchMultiplyFrom (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame init = cframe;
			Flowable str = null;
			SegmentAtom seg = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (Symbols.S1, seg));
			while (exp != Compound.nil) {
				if ((str = MatchMultiplyAt (exp, cframe, env, globals)) != KStream.theEmptyStream) {
					Flowable _str = str;
					SegmentMatchClosure3 _this = this;
					int cid = 1;
					object[] state = new object[] {exp, iseg, init, env, globals};
					return _str.interleave (new GenericPromise (_this, cid, state));
				}
				exp = exp.cdr;
				seg.setEnd (exp);
			}
			
			return MatchMultiplyAt (exp, cframe, env, globals);
		}
		public Flowable MatchMultiplyAt (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable _f_res = MatchMultiplyOperand (exp.car, cframe, env, globals);
				SegmentMatchClosure3 _this = this;
				int cid = 0;
				object[] state = new object[] {exp.cdr, env, globals};
				return _f_res.flatmap(new GenericInternalFunction(_this, cid, state));
			} else 
				return KStream.theEmptyStream;
		}
		public Flowable MatchMultiplyRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindMultiplyRest (exp, exp, cframe, env, globals);
		}
		public Flowable BindMultiplyRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var __append_res = new SegmentAtom (exp, Compound.nil);
			return cframe = cframe.addBinding (new Binding (Symbols.S2, __append_res));
		}
		public Flowable MatchMultiplyOperand (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression (exp)) != null)
				return MatchMultiplyOperandParts ((Compound) exp, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable MatchMultiplyOperandParts (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				if (!(exp.car.equalp (Symbols.BitOrOperator) || (exp.car.typedExpressionp () && exp.car.getExpression ().equalp (Symbols.BitOrOperator)))) {
					return KStream.theEmptyStream;
				}
				
				cframe = cframe.addBinding (new Binding (Symbols.Func2, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			
			return BindMultiplyOperandArgs (exp, exp, cframe, env, globals);
		}
		public Flowable BindMultiplyOperandArgs (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var __append_res = new SegmentAtom (exp, Compound.nil);
			return cframe = cframe.addBinding (new Binding (Symbols.S3, __append_res));
		}
		/// <summary>
		/// Same shape as BuildSubtract, with MultiplyOperator as the outer operator.
		/// </summary>
		public Flowable BuildMultiply (Environment env, Globals globals)
		{
			var op = Symbols.MultiplyOperator;
			var rest = Symbols.S2;
			var operandArgs = Symbols.S3;
			var func = Symbols.Func2;
			var prefix = Symbols.S1;
			var paren = Symbols.ParenOperator;
			
			Flowable __sole_return = env.lookupVariable (op).apply (env.lookupVariable (prefix).crossAppend (env.lookupVariable (paren).apply (env.lookupVariable (func).apply (env.lookupVariable (operandArgs).crossAppend (Compound.nil), null, globals).crossCons (Compound.nil), null, globals).crossCons (
                	env.lookupVariable (rest).crossAppend (Compound.nil))), null, globals);
            return __sole_return;
		}
		#endregion
		/// <summary>
		/// Dispatches callbacks from promises and flatmap. arg is a match frame for the rest
		/// labels, a stream element whose head is a frame for the build labels, and unused for the
		/// resume labels.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label) {
			// Builds from one match in the closure's own environment extended with that match's
			// frame. The static addjoinresult is written just before BuildSubtract reads it.
			case 11:
				InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
				result = BuildSubtract (InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			// Resumes the scan one element past the position that matched, using the original list
			// head and the frame saved before S1.
			case 10:
				result = MatchSubtractFrom (((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			// state[0] is the list after the matched element, and arg is the frame produced by the
			// operand match.
			case 9:
				result = MatchSubtractRest ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 8:
				InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
				result = BuildModulo (InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 7:
				result = MatchModuloFrom (((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 6:
				result = MatchModuloRest ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 5:
				InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
				result = BuildDivide (InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 4:
				result = MatchDivideFrom (((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 3:
				result = MatchDivideRest ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 2:
				InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
				result = BuildMultiply (InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			// The multiply labels follow the same three roles and state layouts as the subtract
			// labels above.
			case 1:
				result = MatchMultiplyFrom (((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 0:
				result = MatchMultiplyRest ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			
			return result;
		}

		/// <summary>
		/// Chooses the operator: 0 multiply, 1 divide, 2 modulo, 3 subtract.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored.
		/// </summary>
		public SegmentMatchClosure3 (int cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;
		}

		/// <summary>
		/// When exp is not CallXOperator, only the first match frame is used and one expression is
		/// built. When it is CallXOperator, flatmap builds once per match frame.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable __after_case = null;
			Flowable pattern_res = null;
			// An id outside 0 to 3 matches no case, so pattern_res stays null, the fallback below
			// is skipped, and null is returned.
			switch (closureid) {
			case 3:
				pattern_res = MatchSubtract (args, env, globals);
				
				if (pattern_res != KStream.theEmptyStream) {
					// just share the environment if possible
					if (exp != Symbols.CallXOperator)
						__after_case = BuildSubtract (env.adjoin ((Frame) pattern_res.getHead ()), globals);
					else {
						Flowable _str = pattern_res;
						SegmentMatchClosure3 _this = this;
						int cid = 11;
						object[] state = new object[] {globals};
						// Label 11 adjoins each match frame to the closure environment separately,
						// so the matches do not see one another's bindings.
						__after_case = _str.flatmap (new GenericInternalFunction(_this, cid, state));
					}
				}
				
				break;
			case 2:
				pattern_res = MatchModulo (args, env, globals);
				
				if (pattern_res != KStream.theEmptyStream) {
					// just share the environment if possible
					if (exp != Symbols.CallXOperator)
						__after_case = BuildModulo (env.adjoin ((Frame) pattern_res.getHead ()), globals);
					else {
						Flowable _str = pattern_res;
						SegmentMatchClosure3 _this = this;
						int cid = 8;
						object[] state = new object[] {globals};
						__after_case = _str.flatmap (new GenericInternalFunction(_this, cid, state));
					}
				}
				
				break;
			case 1:
				pattern_res = MatchDivide (args, env, globals);
				
				if (pattern_res != KStream.theEmptyStream) {
					// just share the environment if possible
					if (exp != Symbols.CallXOperator)
						__after_case = BuildDivide (env.adjoin ((Frame) pattern_res.getHead ()), globals);
					else {
						Flowable _str = pattern_res;
						SegmentMatchClosure3 _this = this;
						int cid = 5;
						object[] state = new object[] {globals};
						__after_case = _str.flatmap (new GenericInternalFunction(_this, cid, state));
					}
				}
				
				break;
			case 0:
				pattern_res = MatchMultiply (args, env, globals);
				
				if (pattern_res != KStream.theEmptyStream) {
					// just share the environment if possible
					if (exp != Symbols.CallXOperator)
						__after_case = BuildMultiply (env.adjoin ((Frame) pattern_res.getHead ()), globals);
					else {
						Flowable _str = pattern_res;
						SegmentMatchClosure3 _this = this;
						int cid = 2;
						object[] state = new object[] {globals};
						__after_case = _str.flatmap (new GenericInternalFunction(_this, cid, state));
					}
				}
				
				break;

			}
			
			// With no match, CallXOperator gets an empty stream and a symbol is returned
			// unchanged. Any other exp raises OutOfTheLanguageException.
			if (pattern_res == KStream.theEmptyStream) {
				if (exp == Symbols.CallXOperator)
					__after_case = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					__after_case = exp;
				else 
					throw new OutOfTheLanguageException (exp);
			}
			
			return __after_case;
		}

		/// <summary>
		/// Keeps the operator id and rebinds to the given environment. Passing null globals is
		/// harmless because the constructor ignores them.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new SegmentMatchClosure3 (this.closureid, env, null);
		}
	}
}

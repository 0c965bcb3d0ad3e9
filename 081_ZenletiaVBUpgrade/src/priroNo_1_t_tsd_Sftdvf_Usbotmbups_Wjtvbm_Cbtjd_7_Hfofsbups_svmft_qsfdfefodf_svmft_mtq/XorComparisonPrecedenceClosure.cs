/*
 * Rewrites an argument list under one of four comparison rules, chosen by closureid: LessOrEqual
 * (3), Greater (2), Less (1) and NotEquals (0). Each rule looks for a list element that is a
 * compound headed by the bit-xor or logical-xor operator. It binds the elements before that
 * element to S1, the operator to Func2, the operator's arguments to S3 and the elements after it
 * to S2. apply runs the matcher, which yields a lazy stream of frames, then either builds a result
 * from the first frame or, for CallXOperator, flatmaps every frame through the builder. Delayed
 * steps are GenericPromise and GenericInternalFunction objects, each carrying a numeric label and
 * a state array that call dispatches back to a method, so every label and state layout a creator
 * writes must agree with its case in call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// Closure atom whose per-match data travels in frames and state arrays; the instance itself
	/// holds the rule id and the environment kept by the base class.
	/// </summary>
	[Serializable]
	public class XorComparisonPrecedenceClosure : ClosureAtom
	{
		/// <summary>
		/// Entry for rule 3: matching starts from the empty frame PairFrame.nil, and the S1 segment
		/// starts at the head of args, so S1 may be empty.
		/// </summary>
		public Flowable MatchLessOrEqual(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			return MatchLessOrEqualSegment(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Tries each split point from exp onward, left to right. Example: for args [a, b, (BitXor
		/// x y), c], if nothing matches at a or b, S1 has grown to cover a and b when Rest tries
		/// (BitXor x y). Then Func2 is the operator, S3 is [x, y] and S2 is [c].
		/// </summary>
		public Flowable MatchLessOrEqualSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Kept so that the resumed search (label 22) starts from the frame without this call's
			// S1 binding and adds a fresh segment of its own.
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// The frame holds this very segment object, so the later setEnd calls also change what
			// S1 means in cframe.
			cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
			while (exp != Compound.nil)
			{
				// Streams are compared by reference with the shared empty stream; the first split
				// point that yields any frame stops the eager loop.
				if ((matches = MatchLessOrEqualRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = startFrame;
					state[3] = env;
					state[4] = globals;
					// Later split points are searched lazily: the promise resolves under label 22
					// and re-enters this method at exp.cdr with the same segment start iseg and
					// startFrame, only when the stream is consumed past these matches.
					return matches.interleave(new GenericPromise(this, 22, state));
				}

				// On failure the split point moves one element right, and setEnd grows the bound
				// S1 segment to end at the new split point.
				exp = exp.cdr;
				segment.setEnd(exp);
			}

			// Reached only after the loop ran off the list, so exp is nil and Rest returns the
			// empty stream.
			return MatchLessOrEqualRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches exp.car as the xor operand compound, then label 21 binds S2, for each resulting
		/// frame, to the elements after it. An empty list gives no match, which is also how the
		/// segment search ends.
		/// </summary>
		public Flowable MatchLessOrEqualRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchLessOrEqualOperand(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(this, 21, state));
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindLessOrEqualTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same list is passed as exp and iseg; the S2 binding is built from exp alone.
			return BindLessOrEqualTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindLessOrEqualTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to the segment from exp to the end of the list and returns the extended
			// frame itself as the single result.
			return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Only values accepted by WfeHelper.wfeCheckExpression are tried. Its non-null result is
		/// cast to Compound, so it must be a list; null gives the empty stream.
		/// </summary>
		public Flowable MatchLessOrEqualOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchLessOrEqualOperandCompound((Compound)exp, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The operand's first element must be an xor operator. Label 20 then binds S3 to the
		/// remaining elements, the operator's arguments. An empty compound cannot match.
		/// </summary>
		public Flowable MatchLessOrEqualOperandCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchLessOrEqualOperandOperator(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(this, 20, state));
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindLessOrEqualOperandArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLessOrEqualOperandArgumentsSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindLessOrEqualOperandArgumentsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S3 covers exp to the end of the operand list, so with no arguments it is an empty
			// segment.
			return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Collects the frames where exp is either xor form. Label 19 then binds Func2 to exp as
		/// written, so a typed-expression wrapper stays inside Func2.
		/// </summary>
		public Flowable MatchLessOrEqualOperandOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = MatchLessOrEqualXorOperator(exp, cframe, env, globals);
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return matches.flatmap(new GenericInternalFunction(this, 19, state));
		}

		public Flowable BindLessOrEqualOperandOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}

		/// <summary>
		/// Bit-xor is tested at once. Its frames are interleaved with a promise (label 18) that
		/// tests the logical-xor form against startFrame only when that part of the stream is
		/// reached.
		/// </summary>
		public Flowable MatchLessOrEqualXorOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = MatchLessOrEqualBitXor(exp, cframe, env, globals);
			object[] state = new object[4];
			state[0] = exp;
			state[1] = startFrame;
			state[2] = env;
			state[3] = globals;
			return matches.interleave(new GenericPromise(this, 18, state));
		}

		/// <summary>
		/// Accepts exp when it equals the logical xor symbol, or when it is a typed expression
		/// whose inner expression equals it. On success the frame is returned unchanged as the
		/// single result, since no binding is made here.
		/// </summary>
		public Flowable MatchLessOrEqualLogicalXor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator))))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Same test as MatchLessOrEqualLogicalXor, but for the bit-xor symbol.
		/// </summary>
		public Flowable MatchLessOrEqualBitXor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator))))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Reads the four bindings from env, which the caller builds by adjoining a match frame.
		/// Func2 is applied to S3, that result is made a one-element list for ParenOperator, and
		/// the parenthesized value is consed onto S2. S1 is appended in front, and the LessOrEqual
		/// operator gets the whole list. In the example above it receives [a, b, Paren(Func2(x,
		/// y)), c].
		/// </summary>
		public Flowable BuildLessOrEqual(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.LessOrEqualOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),
				null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
				null, globals);
		}

		/// <summary>
		/// Rule 2 follows the LessOrEqual chain step for step. Only its labels (16 down to 12, and
		/// 17 for building) and the operator applied in BuildGreater differ.
		/// </summary>
		public Flowable MatchGreater(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			return MatchGreaterSegment(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Split-point search as in MatchLessOrEqualSegment; label 16 resumes it at exp.cdr with
		/// startFrame.
		/// </summary>
		public Flowable MatchGreaterSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
			while (exp != Compound.nil)
			{
				if ((matches = MatchGreaterRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = startFrame;
					state[3] = env;
					state[4] = globals;
					return matches.interleave(new GenericPromise(this, 16, state));
				}

				exp = exp.cdr;
				segment.setEnd(exp);
			}

			return MatchGreaterRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Operand match on exp.car, followed by label 15, which binds S2 to the elements after it.
		/// </summary>
		public Flowable MatchGreaterRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchGreaterOperand(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(this, 15, state));
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindGreaterTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindGreaterTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindGreaterTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The non-null result of wfeCheckExpression must be a Compound, as in the LessOrEqual
		/// chain.
		/// </summary>
		public Flowable MatchGreaterOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchGreaterOperandCompound((Compound)exp, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 14 binds S3 to the operand's arguments once its head has matched an xor form.
		/// </summary>
		public Flowable MatchGreaterOperandCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchGreaterOperandOperator(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(this, 14, state));
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindGreaterOperandArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindGreaterOperandArgumentsSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindGreaterOperandArgumentsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Label 13 binds Func2 to the operator exactly as it appears in the list.
		/// </summary>
		public Flowable MatchGreaterOperandOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = MatchGreaterXorOperator(exp, cframe, env, globals);
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return matches.flatmap(new GenericInternalFunction(this, 13, state));
		}

		public Flowable BindGreaterOperandOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}

		/// <summary>
		/// Bit-xor first, with logical xor deferred behind label 12.
		/// </summary>
		public Flowable MatchGreaterXorOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = MatchGreaterBitXor(exp, cframe, env, globals);
			object[] state = new object[4];
			state[0] = exp;
			state[1] = startFrame;
			state[2] = env;
			state[3] = globals;
			return matches.interleave(new GenericPromise(this, 12, state));
		}

		public Flowable MatchGreaterLogicalXor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator))))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		public Flowable MatchGreaterBitXor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator))))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Same list shape as BuildLessOrEqual, passed to the Greater operator.
		/// </summary>
		public Flowable BuildGreater(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.GreaterOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),
				null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
				null, globals);
		}

		/// <summary>
		/// Rule 1 follows the same chain; its labels are 10 down to 6, and 11 for building.
		/// </summary>
		public Flowable MatchLess(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			return MatchLessSegment(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Label 10 resumes this split-point search one element further on.
		/// </summary>
		public Flowable MatchLessSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
			while (exp != Compound.nil)
			{
				if ((matches = MatchLessRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = startFrame;
					state[3] = env;
					state[4] = globals;
					return matches.interleave(new GenericPromise(this, 10, state));
				}

				exp = exp.cdr;
				segment.setEnd(exp);
			}

			return MatchLessRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Label 9 binds S2 to the tail after the matched operand.
		/// </summary>
		public Flowable MatchLessRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchLessOperand(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(this, 9, state));
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindLessTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLessTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindLessTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// A null check result means the element cannot be the xor operand.
		/// </summary>
		public Flowable MatchLessOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchLessOperandCompound((Compound)exp, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 8 binds S3 to the arguments after the operator.
		/// </summary>
		public Flowable MatchLessOperandCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchLessOperandOperator(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(this, 8, state));
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindLessOperandArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLessOperandArgumentsSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindLessOperandArgumentsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Label 7 binds Func2 to the matched operator.
		/// </summary>
		public Flowable MatchLessOperandOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = MatchLessXorOperator(exp, cframe, env, globals);
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return matches.flatmap(new GenericInternalFunction(this, 7, state));
		}

		public Flowable BindLessOperandOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}

		/// <summary>
		/// Logical xor is deferred behind label 6 and uses the saved startFrame.
		/// </summary>
		public Flowable MatchLessXorOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = MatchLessBitXor(exp, cframe, env, globals);
			object[] state = new object[4];
			state[0] = exp;
			state[1] = startFrame;
			state[2] = env;
			state[3] = globals;
			return matches.interleave(new GenericPromise(this, 6, state));
		}

		public Flowable MatchLessLogicalXor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator))))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		public Flowable MatchLessBitXor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator))))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Same list shape as BuildLessOrEqual, passed to the Less operator.
		/// </summary>
		public Flowable BuildLess(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.LessOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),
				null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
				null, globals);
		}

		/// <summary>
		/// Rule 0 follows the same chain; its labels are 4 down to 0, and 5 for building.
		/// </summary>
		public Flowable MatchNotEquals(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			return MatchNotEqualsSegment(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Label 4 resumes this split-point search one element further on.
		/// </summary>
		public Flowable MatchNotEqualsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
			while (exp != Compound.nil)
			{
				if ((matches = MatchNotEqualsRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = startFrame;
					state[3] = env;
					state[4] = globals;
					return matches.interleave(new GenericPromise(this, 4, state));
				}

				exp = exp.cdr;
				segment.setEnd(exp);
			}

			return MatchNotEqualsRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Label 3 binds S2 to the tail after the matched operand.
		/// </summary>
		public Flowable MatchNotEqualsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchNotEqualsOperand(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(this, 3, state));
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindNotEqualsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNotEqualsTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindNotEqualsTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// A null check result means the element cannot be the xor operand.
		/// </summary>
		public Flowable MatchNotEqualsOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchNotEqualsOperandCompound((Compound)exp, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 2 binds S3 to the arguments after the operator.
		/// </summary>
		public Flowable MatchNotEqualsOperandCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchNotEqualsOperandOperator(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return matches.flatmap(new GenericInternalFunction(this, 2, state));
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindNotEqualsOperandArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNotEqualsOperandArgumentsSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindNotEqualsOperandArgumentsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Label 1 binds Func2 to the matched operator.
		/// </summary>
		public Flowable MatchNotEqualsOperandOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = MatchNotEqualsXorOperator(exp, cframe, env, globals);
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return matches.flatmap(new GenericInternalFunction(this, 1, state));
		}

		public Flowable BindNotEqualsOperandOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}

		/// <summary>
		/// Logical xor is deferred behind label 0 and uses the saved startFrame.
		/// </summary>
		public Flowable MatchNotEqualsXorOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = MatchNotEqualsBitXor(exp, cframe, env, globals);
			object[] state = new object[4];
			state[0] = exp;
			state[1] = startFrame;
			state[2] = env;
			state[3] = globals;
			return matches.interleave(new GenericPromise(this, 0, state));
		}

		public Flowable MatchNotEqualsLogicalXor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator))))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		public Flowable MatchNotEqualsBitXor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator))))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Same list shape as BuildLessOrEqual, passed to the NotEquals operator.
		/// </summary>
		public Flowable BuildNotEquals(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.NotEqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),
				null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
				null, globals);
		}

		/// <summary>
		/// Resumes a delayed step by its label. For flatmap labels, arg is the frame from the
		/// previous match step. Promise labels (the resume and logical-xor cases) do not read arg
		/// and take all their inputs from state. Each case's casts must match the array its creator
		/// built. A label with no case returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			case 23:
				// Takes the frame from arg.getHead(), as apply does with matches.getHead(), and
				// adjoins it to the closure environment so the builder can look up the bindings.
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				result = BuildLessOrEqual(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			// Resumes the split-point search one element past the split that has already matched,
			// using the saved segment start and start frame.
			case 22:
				result = MatchLessOrEqualSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Runs after the operand matched; arg is that frame, and state holds the tail list,
			// env and globals.
			case 21:
				result = BindLessOrEqualTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 20:
				result = BindLessOrEqualOperandArguments((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 19:
				result = BindLessOrEqualOperandOperator((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Promise from MatchLessOrEqualXorOperator: tests the logical-xor alternative against
			// the frame saved before the bit-xor test.
			case 18:
				result = MatchLessOrEqualLogicalXor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 17:
				// Build step for rule 2; the same adjoin-then-build order as label 23.
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				result = BuildGreater(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 16:
				result = MatchGreaterSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 15:
				result = BindGreaterTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 14:
				result = BindGreaterOperandArguments((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 13:
				result = BindGreaterOperandOperator((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 12:
				result = MatchGreaterLogicalXor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 11:
				// Build step for rule 1.
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				result = BuildLess(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 10:
				result = MatchLessSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 9:
				result = BindLessTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 8:
				result = BindLessOperandArguments((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 7:
				result = BindLessOperandOperator((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 6:
				result = MatchLessLogicalXor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 5:
				// Build step for rule 0.
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				result = BuildNotEquals(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 4:
				result = MatchNotEqualsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 3:
				result = BindNotEqualsTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 2:
				result = BindNotEqualsOperandArguments((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 1:
				result = BindNotEqualsOperandOperator((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 0:
				result = MatchNotEqualsLogicalXor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			}

			return result;
		}

		/// <summary>
		/// Selects the rule that apply runs: 3 LessOrEqual, 2 Greater, 1 Less, 0 NotEquals.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Keeps only the rule id and hands env to the base class. globals is not stored, so
		/// getcopy can pass null.
		/// </summary>
		public XorComparisonPrecedenceClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the rule chosen by closureid on args. For any exp other than CallXOperator, only
		/// the first match frame is built, at once. With CallXOperator, every frame is built
		/// through label 23, 17, 11 or 5 as the stream is consumed. An id outside 0 to 3 leaves
		/// matches null, so neither branch below runs and the result is null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matches = null;
			object[] state;
			switch (this.closureid)
			{
			case 3:
				matches = MatchLessOrEqual(args, env, globals);
				// Reference comparison against the shared empty stream, the same test every match
				// step uses.
				if (matches != KStream.theEmptyStream)
				{
					if (exp != Symbols.CallXOperator)
					{
						// Adjoining the first frame to the closure environment gives Build the S1,
						// S2, S3 and Func2 bindings of that match.
						result = BuildLessOrEqual(env.adjoin((Frame)(object)matches.getHead()), globals);
					}
					else
					{
						// The state array holds only globals, which is the layout label 23 reads.
						state = new object[1];
						state[0] = globals;
						result = matches.flatmap(new GenericInternalFunction(this, 23, state));
					}
				}

				break;
			case 2:
				matches = MatchGreater(args, env, globals);
				if (matches != KStream.theEmptyStream)
				{
					if (exp != Symbols.CallXOperator)
					{
						result = BuildGreater(env.adjoin((Frame)(object)matches.getHead()), globals);
					}
					else
					{
						state = new object[1];
						state[0] = globals;
						result = matches.flatmap(new GenericInternalFunction(this, 17, state));
					}
				}

				break;
			case 1:
				matches = MatchLess(args, env, globals);
				if (matches != KStream.theEmptyStream)
				{
					if (exp != Symbols.CallXOperator)
					{
						result = BuildLess(env.adjoin((Frame)(object)matches.getHead()), globals);
					}
					else
					{
						state = new object[1];
						state[0] = globals;
						result = matches.flatmap(new GenericInternalFunction(this, 11, state));
					}
				}

				break;
			case 0:
				matches = MatchNotEquals(args, env, globals);
				if (matches != KStream.theEmptyStream)
				{
					if (exp != Symbols.CallXOperator)
					{
						result = BuildNotEquals(env.adjoin((Frame)(object)matches.getHead()), globals);
					}
					else
					{
						state = new object[1];
						state[0] = globals;
						result = matches.flatmap(new GenericInternalFunction(this, 5, state));
					}
				}

				break;
			}

			// With no match, a CallXOperator request gets the empty stream, a SymbolAtom exp is
			// returned unchanged as the result, and any other exp raises
			// OutOfTheLanguageException.
			if (matches == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Builds a closure with the same rule id over the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new XorComparisonPrecedenceClosure(closureid, env, null);
		}
	}
}

/*
 * Rewrites a list of operands by finding an element whose head is a particular operator, splitting
 * the list around it, and passing the pieces to operators looked up in the environment. closureid
 * picks one of four pipelines in apply. Id 3 looks for a ConditionalOperator head and rebuilds
 * through ConditionalOperator. Ids 2, 1 and 0 look for one of ten assignment operators and rebuild
 * through PostDecrementOperator, PostIncrementOperator and DotOperator. Each scan yields a stream
 * of frames binding S1 (segment before the match), S2 (segment after it), Func2 (the matched head)
 * and S3 (the matched form's arguments); deferred alternatives and per-frame continuations come
 * back through call, keyed by a numeric label and a state array.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
	/// <summary>
	/// Serializable closure whose behaviour is fixed by closureid. Every empty result in this class
	/// is the shared KStream.theEmptyStream instance, which is why all emptiness tests compare
	/// references rather than contents.
	/// </summary>
	[System.Serializable]
	public class InterleavingClosure : ClosureAtom {
		/// <summary>
		/// Entry of pipeline 3: starts from the empty frame PairFrame.nil, with both the scan
		/// position and the segment start at the head of args.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return EvaluateSequenceFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Lazily finds each position whose element matches. Example: for args (a b E c) where only
		/// E is a ConditionalOperator form, a and b yield the empty stream so the loop advances
		/// twice. E then yields a frame with S1 spanning from the start of args to E, S2 spanning
		/// (c), Func2 the head of E and S3 the rest of E. The search over (c) is left in a promise
		/// labelled 43.
		/// </summary>
		public Flowable EvaluateSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Keeps the frame from before S1 is bound, so a resumed search binds a fresh S1
			// instead of stacking a second one onto a frame that already has it.
			Frame def = cframe;
			Flowable mdf;
			// One SegmentAtom object is bound as S1 and then stretched in place by setEnd as
			// positions are rejected, so its end follows the scan position without the frame being
			// rebuilt.
			SegmentAtom elements = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, elements));
			// The loop ends either at the first position that yields something or when the list
			// runs out.
			while (!((object) exp == (object) Compound.nil)) {
				// The first non-empty position's frames are interleaved with a promise for the
				// rest of the list, so later positions are examined only when the stream is forced
				// that far.
				if (!((object) (mdf = EvaluateEachExpression(exp, cframe, env, globals)) == (object) KStream.theEmptyStream)) {
					// The promise state holds the current cell, the segment start, the saved
					// frame, env and globals; case 43 of call resumes the scan from the cell after
					// this one.
					return mdf.interleave((Forzable) new GenericPromise(this, 43, new object[] { exp, iseg, def, env, globals }));
				} else {
					// Rejected position: step past it and move the end of the shared S1 segment to
					// the new cell.
					exp = exp.cdr;
					elements.setEnd(exp);
				}
			}
			// Reached only when no position matched; exp is nil here, so this call always returns
			// the empty stream.
			return EvaluateEachExpression(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at the head of exp and hands each resulting frame to continuation
		/// 42, which binds S2 to the cells after that element. A nil cell gives the empty stream.
		/// </summary>
		public Flowable EvaluateEachExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((object) exp == (object) Compound.nil)) {
				return EvaluateExpression(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 42, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation body for label 42; the incoming exp is already the cell after the matched
		/// element.
		/// </summary>
		public Flowable ExtendFrameWithSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ExtendFrameWithSegmentTail(exp, exp, cframe, env, globals);
		}

		public Flowable ExtendFrameWithSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Binds S2 to the segment from exp to the end of the list, and returns the extended
			// Frame itself as the Flowable for this match.
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Gatekeeper for one list element: WfeHelper.wfeCheckExpression either returns an
		/// expression, which is then treated as a Compound form, or null, which drops the element
		/// with the empty stream.
		/// </summary>
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateLambdaForm((Compound) exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts a form only when its head is ConditionalOperator, either directly or as the
		/// inner expression of a typed expression. A nil form or any other head gives the empty
		/// stream.
		/// </summary>
		public Flowable EvaluateLambdaForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool hasTag;
			if (!((object) exp == (object) Compound.nil)) {
				// The typed-expression branch looks through the wrapper with getExpression, so
				// both a bare and a wrapped operator match.
				hasTag = (exp.car.equalp(Symbols.ConditionalOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator)));
				if (!hasTag) {
					return KStream.theEmptyStream;
				}
				// Binds the head as written, wrapper included, so the builders receive the same
				// head the input had.
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// exp now starts at the form's first argument, so the segment built next excludes the
			// head.
			return BindLambdaBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S3 to the segment from the form's first argument to the end of the form, and
		/// returns the extended frame as the single match.
		/// </summary>
		public Flowable BindLambdaBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Builds pipeline 3's result from an environment that already holds one match frame. Func2
		/// is applied to S3's contents, that value goes through ParenOperator, and the outcome is
		/// placed between S1 and S2 using crossCons and crossAppend; ConditionalOperator is applied
		/// to the combined list. Every symbol read here must be bound, so this runs only after a
		/// match frame has been adjoined.
		/// </summary>
		public Flowable BuildLambdaResult(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.ConditionalOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry of pipeline 2, identical in shape to EvaluateSequence but matching forms whose
		/// head is an assignment operator.
		/// </summary>
		public Flowable EvaluateBodySequence(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return EvaluateBodySequenceFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same lazy scan as EvaluateSequenceFrom, with the same reasons for def and for the shared
		/// S1 segment; the deferred remainder resumes through label 40, and a nil exp after the
		/// loop again gives the empty stream.
		/// </summary>
		public Flowable EvaluateBodySequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame def = cframe;
			Flowable mdf;
			SegmentAtom elements = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, elements));
			while (!((object) exp == (object) Compound.nil)) {
				if (!((object) (mdf = EvaluateBodyEach(exp, cframe, env, globals)) == (object) KStream.theEmptyStream)) {
					return mdf.interleave((Forzable) new GenericPromise(this, 40, new object[] { exp, iseg, def, env, globals }));
				} else {
					exp = exp.cdr;
					elements.setEnd(exp);
				}
			}
			return EvaluateBodyEach(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches one element and hands each frame to continuation 39, which binds S2 to the cells
		/// after it.
		/// </summary>
		public Flowable EvaluateBodyEach(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((object) exp == (object) Compound.nil)) {
				return EvaluateBodyExpression(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 39, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExtendBodyWithSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ExtendBodyWithSegmentTail(exp, exp, cframe, env, globals);
		}

		public Flowable ExtendBodyWithSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Drops elements the wfe check rejects; accepted ones are cast to Compound and matched by
		/// EvaluateBodyForm.
		/// </summary>
		public Flowable EvaluateBodyExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateBodyForm((Compound) exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Splits an accepted form. Its head goes through EvaluateBodyOperand, and each surviving
		/// frame goes to continuation 38, which binds S3 to the form's arguments. There is no
		/// inline head test here, unlike EvaluateLambdaForm; the keyword chain makes that check.
		/// </summary>
		public Flowable EvaluateBodyForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((object) exp == (object) Compound.nil)) {
				return EvaluateBodyOperand(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 38, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation body for label 38: S3 becomes the segment from the form's first argument to
		/// its end.
		/// </summary>
		public Flowable ExtendBodyFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ExtendBodyFrameTail(exp, exp, cframe, env, globals);
		}

		public Flowable ExtendBodyFrameTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Runs the keyword chain on the head, then continuation 37 binds Func2 to that head in
		/// every frame the chain produced.
		/// </summary>
		public Flowable EvaluateBodyOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable mdf = null;
			mdf = EvaluateBodyInterleaved(exp, cframe, env, globals);
			return mdf.flatmap((InternalFunction) new GenericInternalFunction(this, 37, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Binds Func2 to the head exactly as it appeared, typed wrapper included, and returns the
		/// frame as the match.
		/// </summary>
		public Flowable BindSingleDatum(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}

		/// <summary>
		/// Tries the ten assignment operators lazily. MatchKeyword10 runs now, promise 36 runs 09,
		/// its promise runs 08, and so on down to 01 through labels 35 to 28. Each test receives
		/// the same saved frame def. Example: for head AddAssignOperator, 10, 09 and 08 give empty
		/// streams and 07 returns the frame.
		/// </summary>
		public Flowable EvaluateBodyInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame def = cframe;
			Flowable mdf = null;
			mdf = MatchKeyword10(exp, cframe, env, globals);
			return mdf.interleave((Forzable) new GenericPromise(this, 36, new object[] { exp, def, env, globals }));
		}

		/// <summary>
		/// Each MatchKeyword method is a pure test. It returns the incoming frame unchanged when
		/// exp is its operator symbol, either bare or inside a typed expression, and the empty
		/// stream otherwise. This one tests BitOrAssignOperator and is the last link of pipeline
		/// 2's chain, reached through label 28.
		/// </summary>
		public Flowable MatchKeyword01(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.BitOrAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword02(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.BitXorAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword03(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.BitAndAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword04(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.ShiftRightAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword05(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.ShiftLeftAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword06(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.SubtractAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword07(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.AddAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword08(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.DivideAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword09(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.MultiplyAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// AssignOperator test, the first link of pipeline 2's chain; it is called directly from
		/// EvaluateBodyInterleaved rather than through a promise.
		/// </summary>
		public Flowable MatchKeyword10(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.AssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Assembled like BuildLambdaResult, but the finished list goes to PostDecrementOperator
		/// instead of ConditionalOperator.
		/// </summary>
		public Flowable BuildBodyResult(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.PostDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry of pipeline 1, which accepts the same assignment heads as pipeline 2 but finishes
		/// through BuildAltResult.
		/// </summary>
		public Flowable EvaluateAltSequence(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return EvaluateAltSequenceFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Lazy scan as in EvaluateSequenceFrom, resuming through label 26 with the frame saved
		/// before S1 was bound.
		/// </summary>
		public Flowable EvaluateAltSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame def = cframe;
			Flowable mdf;
			SegmentAtom elements = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, elements));
			while (!((object) exp == (object) Compound.nil)) {
				if (!((object) (mdf = EvaluateAltEach(exp, cframe, env, globals)) == (object) KStream.theEmptyStream)) {
					return mdf.interleave((Forzable) new GenericPromise(this, 26, new object[] { exp, iseg, def, env, globals }));
				} else {
					exp = exp.cdr;
					elements.setEnd(exp);
				}
			}
			return EvaluateAltEach(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches one element; continuation 25 binds S2 to the cells after it.
		/// </summary>
		public Flowable EvaluateAltEach(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((object) exp == (object) Compound.nil)) {
				return EvaluateDatumExpression(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExtendAltWithSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ExtendAltWithSegmentTail(exp, exp, cframe, env, globals);
		}

		public Flowable ExtendAltWithSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Drops elements rejected by the wfe check and passes accepted forms on as Compounds.
		/// </summary>
		public Flowable EvaluateDatumExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateDatumForm((Compound) exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The head goes through EvaluateDatumOperandChain; continuation 24 binds S3 to the form's
		/// arguments.
		/// </summary>
		public Flowable EvaluateDatumForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((object) exp == (object) Compound.nil)) {
				return EvaluateDatumOperandChain(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExtendAltFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ExtendAltFrameTail(exp, exp, cframe, env, globals);
		}

		public Flowable ExtendAltFrameTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Runs the keyword chain on the head, then continuation 23 binds Func2 to it.
		/// </summary>
		public Flowable EvaluateDatumOperandChain(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable mdf = null;
			mdf = EvaluateDatumInterleaved(exp, cframe, env, globals);
			return mdf.flatmap((InternalFunction) new GenericInternalFunction(this, 23, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Binds Func2 to the head as written and returns the frame as the match.
		/// </summary>
		public Flowable BindDatum(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}

		/// <summary>
		/// Starts pipeline 1's chain: MatchKeyword20 runs now, and labels 22 down to 14 run 19 down
		/// to 11 in turn.
		/// </summary>
		public Flowable EvaluateDatumInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame def = cframe;
			Flowable mdf = null;
			mdf = MatchKeyword20(exp, cframe, env, globals);
			return mdf.interleave((Forzable) new GenericPromise(this, 22, new object[] { exp, def, env, globals }));
		}

		/// <summary>
		/// BitOrAssignOperator test, the final link of pipeline 1's chain, reached through label
		/// 14.
		/// </summary>
		public Flowable MatchKeyword11(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.BitOrAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword12(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.BitXorAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword13(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.BitAndAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword14(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.ShiftRightAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword15(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.ShiftLeftAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword16(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.SubtractAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword17(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.AddAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword18(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.DivideAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword19(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.MultiplyAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// AssignOperator test, the first link of pipeline 1's chain.
		/// </summary>
		public Flowable MatchKeyword20(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.AssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Assembled like BuildLambdaResult, with PostIncrementOperator as the outer operator.
		/// </summary>
		public Flowable BuildAltResult(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry of pipeline 0, the third scan for assignment-operator heads.
		/// </summary>
		public Flowable EvaluateTailSequence(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return EvaluateTailSequenceFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Lazy scan as in EvaluateSequenceFrom, resuming through label 12.
		/// </summary>
		public Flowable EvaluateTailSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame def = cframe;
			Flowable mdf;
			SegmentAtom elements = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, elements));
			while (!((object) exp == (object) Compound.nil)) {
				if (!((object) (mdf = EvaluateTailEach(exp, cframe, env, globals)) == (object) KStream.theEmptyStream)) {
					return mdf.interleave((Forzable) new GenericPromise(this, 12, new object[] { exp, iseg, def, env, globals }));
				} else {
					exp = exp.cdr;
					elements.setEnd(exp);
				}
			}
			return EvaluateTailEach(exp, cframe, env, globals);
		}

		/// <summary>
		/// Continuation 11 binds S2 to whatever follows the matched element.
		/// </summary>
		public Flowable EvaluateTailEach(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((object) exp == (object) Compound.nil)) {
				return EvaluateTailExpression(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExtendTailWithSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ExtendTailWithSegmentTail(exp, exp, cframe, env, globals);
		}

		public Flowable ExtendTailWithSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Drops elements rejected by the wfe check.
		/// </summary>
		public Flowable EvaluateTailExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateTailForm((Compound) exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation 10 binds S3 to the matched form's arguments.
		/// </summary>
		public Flowable EvaluateTailForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((object) exp == (object) Compound.nil)) {
				return EvaluateTailOperandChain(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExtendTailFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ExtendTailFrameTail(exp, exp, cframe, env, globals);
		}

		public Flowable ExtendTailFrameTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Runs the keyword chain on the head, then continuation 9 binds Func2 to it.
		/// </summary>
		public Flowable EvaluateTailOperandChain(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable mdf = null;
			mdf = EvaluateTailInterleaved(exp, cframe, env, globals);
			return mdf.flatmap((InternalFunction) new GenericInternalFunction(this, 9, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Binds Func2 to the head as written and returns the frame as the match.
		/// </summary>
		public Flowable BindTailDatum(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
			return cframe;
		}

		/// <summary>
		/// Starts pipeline 0's chain: MatchKeyword30 runs now, and labels 8 down to 0 run 29 down
		/// to 21.
		/// </summary>
		public Flowable EvaluateTailInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame def = cframe;
			Flowable mdf = null;
			mdf = MatchKeyword30(exp, cframe, env, globals);
			return mdf.interleave((Forzable) new GenericPromise(this, 8, new object[] { exp, def, env, globals }));
		}

		/// <summary>
		/// BitOrAssignOperator test, the last link of pipeline 0's chain, reached through label 0.
		/// </summary>
		public Flowable MatchKeyword21(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.BitOrAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword22(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.BitXorAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword23(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.BitAndAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword24(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.ShiftRightAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword25(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.ShiftLeftAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword26(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.SubtractAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword27(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.AddAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword28(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.DivideAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchKeyword29(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.MultiplyAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// AssignOperator test, the first link of pipeline 0's chain.
		/// </summary>
		public Flowable MatchKeyword30(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(Symbols.AssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Assembled like BuildLambdaResult, with DotOperator as the outer operator.
		/// </summary>
		public Flowable BuildTailResult(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Dispatch target for every GenericPromise and GenericInternalFunction created in this
		/// class. label picks the step, and state carries the values captured when that object was
		/// made. Promise labels do not read arg; continuation labels take the frame to extend, or
		/// the element whose head is that frame, from arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable mdf = null;
			switch (label) {
			// Finishes one match while apply is streaming every match. The frame at arg's head is
			// adjoined onto the closure's env and stored in the static
			// InternalFunction.addjoinresult, which every closure shares; it is read back at once
			// as BuildLambdaResult's environment.
			case 44:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				mdf = BuildLambdaResult(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			// Resumes pipeline 3's scan one cell past the match recorded in state[0], using the
			// frame saved before S1 was bound.
			case 43:
				mdf = EvaluateSequenceFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			// state[0] already holds the cell after the matched element, so S2 starts there.
			case 42:
				mdf = ExtendFrameWithSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			// Pipeline 2's finishing step, the counterpart of label 44.
			case 41:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				mdf = BuildBodyResult(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 40:
				mdf = EvaluateBodySequenceFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			// Labels 39, 38 and 37 bind S2, S3 and Func2 for pipeline 2, each onto the frame
			// passed in arg.
			case 39:
				mdf = ExtendBodyWithSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 38:
				mdf = ExtendBodyFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 37:
				mdf = BindSingleDatum((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			// Keyword chain steps for pipeline 2. Each case tests one operator and defers the next
			// test in a new promise that carries the same four values. The chain ends at label 28,
			// which has no successor.
			case 36:
				mdf = MatchKeyword09((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 35, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 35:
				mdf = MatchKeyword08((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 34, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 34:
				mdf = MatchKeyword07((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 33, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 33:
				mdf = MatchKeyword06((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 32, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 32:
				mdf = MatchKeyword05((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 31, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 31:
				mdf = MatchKeyword04((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 30, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 30:
				mdf = MatchKeyword03((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 29, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 29:
				mdf = MatchKeyword02((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 28, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 28:
				mdf = MatchKeyword01((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			// Pipeline 1's labels mirror pipeline 3 and pipeline 2: 27 finishes a match as 44
			// does, 26 resumes the scan, 25 and 24 bind S2 and S3, 23 binds Func2, and 22 down to
			// 14 walk the assignment chain.
			case 27:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				mdf = BuildAltResult(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 26:
				mdf = EvaluateAltSequenceFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 25:
				mdf = ExtendAltWithSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 24:
				mdf = ExtendAltFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 23:
				mdf = BindDatum((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 22:
				mdf = MatchKeyword19((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 21, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 21:
				mdf = MatchKeyword18((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 20, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 20:
				mdf = MatchKeyword17((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 19, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 19:
				mdf = MatchKeyword16((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 18, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 18:
				mdf = MatchKeyword15((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 17, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 17:
				mdf = MatchKeyword14((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 16, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 16:
				mdf = MatchKeyword13((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 15, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 15:
				mdf = MatchKeyword12((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 14, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 14:
				mdf = MatchKeyword11((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			// Pipeline 0's labels follow the same pattern: 13 finishes, 12 resumes, 11 and 10 bind
			// S2 and S3, 9 binds Func2, and 8 down to 0 walk the chain.
			case 13:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				mdf = BuildTailResult(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 12:
				mdf = EvaluateTailSequenceFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 11:
				mdf = ExtendTailWithSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 10:
				mdf = ExtendTailFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 9:
				mdf = BindTailDatum((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 8:
				mdf = MatchKeyword29((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 7, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 7:
				mdf = MatchKeyword28((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 6, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 6:
				mdf = MatchKeyword27((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 5, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 5:
				mdf = MatchKeyword26((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 4, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 4:
				mdf = MatchKeyword25((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 3, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 3:
				mdf = MatchKeyword24((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 2, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 2:
				mdf = MatchKeyword23((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 1, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			case 1:
				mdf = MatchKeyword22((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 0, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				break;
			// End of pipeline 0's chain; no further promise is created.
			case 0:
				mdf = MatchKeyword21((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			}
			return mdf;
		}

		/// <summary>
		/// Selects which of the four pipelines apply runs; getcopy carries it over to copies.
		/// </summary>
		public int closureid;

		/// <summary>
		/// The environment goes to the base ClosureAtom, which supplies the env read by apply and
		/// by the finishing labels in call.
		/// </summary>
		public InterleavingClosure(int cid, Environment env, Globals globals):base(env){
			closureid = cid;
		}

		/// <summary>
		/// Runs the pipeline chosen by closureid over args. If exp is anything other than
		/// CallXOperator, only the first frame of the match stream is used: it is adjoined onto env
		/// and rebuilt once. With CallXOperator every frame is mapped through the pipeline's
		/// finishing label, so all rewrites come back as one stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable mdf = null;
			Flowable generatedFlowable_0 = null;
			switch (closureid) {
			// Id 3 is the ConditionalOperator pipeline; ids 2, 1 and 0 are the three
			// assignment-operator pipelines.
			case 3:
				generatedFlowable_0 = EvaluateSequence(args, env, globals);
				// Only the shared empty-stream instance counts as no match, because the test
				// compares references.
				if (!((object) generatedFlowable_0 == (object) KStream.theEmptyStream)) {
					if (!((object) exp == (object) Symbols.CallXOperator)) {
						mdf = BuildLambdaResult(env.adjoin((Frame) generatedFlowable_0.getHead()), globals);
					} else {
						// The captured state holds only globals; each frame arrives later as arg
						// in call.
						mdf = generatedFlowable_0.flatmap((InternalFunction) new GenericInternalFunction(this, 44, new object[] { globals }));
					}
				}
				break;
			case 2:
				generatedFlowable_0 = EvaluateBodySequence(args, env, globals);
				if (!((object) generatedFlowable_0 == (object) KStream.theEmptyStream)) {
					if (!((object) exp == (object) Symbols.CallXOperator)) {
						mdf = BuildBodyResult(env.adjoin((Frame) generatedFlowable_0.getHead()), globals);
					} else {
						mdf = generatedFlowable_0.flatmap((InternalFunction) new GenericInternalFunction(this, 41, new object[] { globals }));
					}
				}
				break;
			case 1:
				generatedFlowable_0 = EvaluateAltSequence(args, env, globals);
				if (!((object) generatedFlowable_0 == (object) KStream.theEmptyStream)) {
					if (!((object) exp == (object) Symbols.CallXOperator)) {
						mdf = BuildAltResult(env.adjoin((Frame) generatedFlowable_0.getHead()), globals);
					} else {
						mdf = generatedFlowable_0.flatmap((InternalFunction) new GenericInternalFunction(this, 27, new object[] { globals }));
					}
				}
				break;
			case 0:
				generatedFlowable_0 = EvaluateTailSequence(args, env, globals);
				if (!((object) generatedFlowable_0 == (object) KStream.theEmptyStream)) {
					if (!((object) exp == (object) Symbols.CallXOperator)) {
						mdf = BuildTailResult(env.adjoin((Frame) generatedFlowable_0.getHead()), globals);
					} else {
						mdf = generatedFlowable_0.flatmap((InternalFunction) new GenericInternalFunction(this, 13, new object[] { globals }));
					}
				}
				break;
			}
			// No match. Under CallXOperator the caller gets an empty stream; a SymbolAtom passed
			// as exp becomes the result unchanged; any other exp throws OutOfTheLanguageException
			// carrying exp.
			if (((object) generatedFlowable_0 == (object) KStream.theEmptyStream)) {
				if (((object) exp == (object) Symbols.CallXOperator)) {
					mdf = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					mdf = exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return mdf;
		}

		/// <summary>
		/// A copy keeps the same pipeline but binds to the given environment; the constructor does
		/// not store globals, so passing null has no effect on it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new InterleavingClosure(closureid, env, null);
		}
	}
}

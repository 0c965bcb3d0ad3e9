/*
 * Builds a rewritten list from an argument list: it finds an element that is itself a compound
 * headed by a multiply, divide or modulo token, and wraps that element's operator call in the
 * value bound to ParenOperator. There are four near-identical method groups, and apply picks one
 * by closureid (3, 2, 1 and 0 pick groups one to four). The groups differ only in their
 * continuation labels and in the head symbol whose value is applied to the rebuilt list. Matching
 * yields a stream of Frames, built up step by step: S1 is bound to the items before the element,
 * Func2 to the element's operator token, S3 to the element's remaining items, and S2 to the list's
 * items after the element. Continuations are GenericInternalFunction and GenericPromise objects
 * that carry an integer label and captured state, and the call override dispatches each label back
 * into a method here.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    /// <summary>
    /// Closure atom whose behaviour is selected by closureid. The environment given to the
    /// constructor is passed to the ClosureAtom base, and apply and call cases 27, 20, 13 and 6
    /// read its env member when they adjoin a matched frame.
    /// </summary>
    [System.Serializable]
    public class MultiplicativeParenthesizer : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Starts a group-one match over the argument list with the empty frame PairFrame.nil. The
        /// segment start iseg is the list itself, so the S1 prefix begins at the first element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ExpandSegmentsLoop(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Tries each position of the list in turn as the place of the element to parenthesize. It
        /// returns at the first position that yields a non-empty stream and defers all later
        /// positions to a promise. exp is the current position and iseg the fixed start of the
        /// list; S1 is bound to the span between them. For (a b (* x y)) the positions a, b and (*
        /// x y) are tried in that order, and if only the third succeeds, S1 spans a and b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // frame0 keeps the frame as it was before S1 is added. The deferred retry in case 26
            // therefore starts from the caller's frame instead of stacking a second S1 binding on
            // top of this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The segment atom starts as (iseg, exp), an empty span on the first call. Each failed
            // position moves its end one item further through setEnd below.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtomProto0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// S1 is bound once, before the loop; inside the loop only the atom's end is moved,
			// never the binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segmentAtomProto0));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                  // Casting to object makes this a reference comparison against the shared
                  // theEmptyStream instance. Any other stream object therefore counts as success
                  // at this position and ends the scan here.
                  if ((object)(result = ExpandItemsChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // Promise 26 holds the remaining positions: call case 26 reruns this loop
                        // from exp.cdr with the same iseg and frame0. That deferred search is
                        // passed to interleave with the matches found at this position.
                        return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 26,exp,iseg,frame0,env,globals));
                  } else {
                        // No match at this position, so step to the next element and extend the
                        // prefix so that S1 still spans from iseg to the new position.
                        exp = exp.cdr;
                        segmentAtomProto0.setEnd(exp);
                  } 
            }
            // Reached only when exp is Compound.nil, and ExpandItemsChain returns theEmptyStream
            // for nil. An empty list, or a list with no matching position, therefore yields the
            // empty stream.
            return ExpandItemsChain(exp, cframe, env, globals);
		}

        /// <summary>
        /// Matches the element at the current position. For each frame that match yields, it
        /// continues through label 25, which binds S2 to the items after the element (exp.cdr). For
        /// an exhausted position it returns the shared theEmptyStream, so the loop can detect
        /// failure by reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemsChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
               // GenericInternalFunction state is exp.cdr, env and globals; call case 25 reads
               // them as state[0], state[1] and state[2] and takes the frame from arg.
               return ExpandItemExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,25,exp.cdr,env,globals));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Reached from call case 25 with a frame produced by the element match. It passes the
        /// remainder twice, so BindWholeSegment receives it both as exp and as iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsBound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindWholeSegment(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Binds S2 to the segment running from exp to Compound.nil, that is every item after the
        /// matched element, and returns the extended frame itself as the Flowable. iseg, env and
        /// globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

        /// <summary>
        /// Checks the element with WfeHelper.wfeCheckExpression. A null result means the element
        /// cannot match and yields theEmptyStream. A non-null result is cast to Compound, which
        /// throws InvalidCastException if it is any other Sexp, and its items are matched by
        /// ExpandItemCompound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checked_exp0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression((exp));
            if(checked_exp0 != null) {
                return ExpandItemCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) checked_exp0,  cframe,  env,  globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the element's first item (exp.car) as the operator token. For each resulting
        /// frame it continues through label 24, which binds S3 to the element's remaining items.
        /// For the element (* x y), * is tested and S3 becomes (x y). An empty element
        /// (Compound.nil) never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
               return ExpandSingleItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,24,exp.cdr,env,globals));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Reached from call case 24 and forwards the element's operands to BindSegmentTail, passed
        /// both as exp and as iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentTail(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Binds S3 to the segment from exp to Compound.nil, the items that followed the operator
        /// token inside the element, and returns the extended frame. iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

        /// <summary>
        /// Accepts the token through ExpandItemWithEnv, then for each frame continues through label
        /// 23, which binds Func2 to the token.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltemp_pointInContext0 = null;
            ltemp_pointInContext0 = ExpandItemWithEnv(exp, cframe, env, globals);
            // exp is captured as state[0], so case 23 binds the token exactly as it appears,
            // including any typed-expression wrapper, rather than the bare operator symbol.
            return ltemp_pointInContext0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,23,exp,env,globals));
		}

        /// <summary>
        /// Adds the Func2 binding to the frame that came from the token check and returns that
        /// frame; env and globals are unused.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,(exp)));
			return cframe;
		}

        /// <summary>
        /// Produces the frames for a token that is a multiply, divide or modulo operator. The
        /// multiply check runs immediately. Promise 22 defers the divide check, and case 22 in turn
        /// defers the modulo check through promise 21, so the three alternatives are combined by
        /// nested interleave calls. frame0 captures the incoming frame so every deferred check
        /// receives the same one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemWithEnv(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_pointInContext0 = null;
            temp_pointInContext0 = CheckTokenTertiary(exp, cframe, env, globals);
			
            return temp_pointInContext0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22,exp,frame0,env,globals));
		}

        /// <summary>
        /// Succeeds when exp equals ModuloOperator, or is a typed expression whose inner expression
        /// equals it. On success the unchanged cframe is returned as the Flowable; on failure the
        /// result is theEmptyStream. env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenPrimary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // && binds tighter than ||, so getExpression is called only when typedExpressionp is
            // true.
            if (! ( exp.equalp(Symbols.ModuloOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ModuloOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Same test as CheckTokenPrimary but against DivideOperator. Within group one it is called
        /// only from call case 22.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenSecondary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp.equalp(Symbols.DivideOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Same test against MultiplyOperator; it is the first alternative ExpandItemWithEnv tries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenTertiary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp.equalp(Symbols.MultiplyOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Builds group one's output from an environment holding one matched frame, working inside
        /// out. First, Func2's value is applied to the S3 operands. That result is consed onto nil,
        /// and ParenOperator's value is applied to the one-element list. The outcome is consed onto
        /// the S2 items, and S1 is appended in front. Finally, PostIncrementOperator's value is
        /// applied to the whole list. For S1 = (a), Func2 = *, S3 = (x y) and S2 = (c), the final
        /// argument has the shape a, then ParenOperator over (* applied to x y), then c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClosureResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}

        /// <summary>
        /// Group two's entry, run by apply for closureid 2. It performs the same position search as
        /// ExpandSegmentsEntry, but its continuations go through labels 19 to 14.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsEntry2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ExpandSegmentsLoop2(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Position-by-position scan like ExpandSegmentsLoop. Promise 19 resumes it at exp.cdr with
        /// the original iseg and with frame0, the frame before S1 was added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsLoop2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtomProto0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segmentAtomProto0));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                  // Only the identical theEmptyStream object counts as failure; any other stream
                  // stops the scan at this position.
                  if ((object)(result = ExpandItemsChain2(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19,exp,iseg,frame0,env,globals));
                  } else {
                        exp = exp.cdr;
                        // The prefix atom grows to end at the new position before the next
                        // attempt.
                        segmentAtomProto0.setEnd(exp);
                  } 
            }
            // exp is Compound.nil here, so this always returns theEmptyStream.
            return ExpandItemsChain2(exp, cframe, env, globals);
		}

        /// <summary>
        /// Label 18 carries the items after the element to ExpandSegmentsBound2, which binds them
        /// to S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemsChain2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
               return ExpandItemExpression2(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,18,exp.cdr,env,globals));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Entered from call case 18 with one frame from the element match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsBound2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindWholeSegment2(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Binds S2 to every item after the matched element; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

        /// <summary>
        /// A null check result rejects the element. A non-null one must be a Compound or the cast
        /// throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checked_exp0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression((exp));
            if(checked_exp0 != null) {
                return ExpandItemCompound2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) checked_exp0,  cframe,  env,  globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Tests the element's first item as the operator and sends the remaining items through
        /// label 17 to become S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemCompound2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
               return ExpandSingleItem2(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,17,exp.cdr,env,globals));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Entered from call case 17 with the element's operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentEntry2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentTail2(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Binds S3 to the operands that followed the operator inside the element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

        /// <summary>
        /// Once ExpandItemWithEnv2 accepts the token, label 16 binds Func2 to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleItem2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltemp_pointInContext0 = null;
            ltemp_pointInContext0 = ExpandItemWithEnv2(exp, cframe, env, globals);
            return ltemp_pointInContext0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16,exp,env,globals));
		}

        /// <summary>
        /// Returns the incoming frame extended with Func2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,(exp)));
			return cframe;
		}

        /// <summary>
        /// Multiply is checked first. Promise 15 leads to the divide check in case 15, which defers
        /// the modulo check through promise 14.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemWithEnv2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_pointInContext0 = null;
            temp_pointInContext0 = CheckTokenTertiary2(exp, cframe, env, globals);
			
            return temp_pointInContext0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15,exp,frame0,env,globals));
		}

        /// <summary>
        /// Modulo test for group two, reached only through call case 14.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenPrimary2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp.equalp(Symbols.ModuloOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ModuloOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Divide test for group two, reached only through call case 15.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenSecondary2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp.equalp(Symbols.DivideOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Multiply test for group two; it runs immediately from ExpandItemWithEnv2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenTertiary2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp.equalp(Symbols.MultiplyOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Same construction as BuildClosureResult, except that the outer value applied to the
        /// rebuilt list is the one bound to DotOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClosureResult2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}

        /// <summary>
        /// Group three's entry, run by apply for closureid 1, with continuation labels 12 to 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsEntry3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ExpandSegmentsLoop3(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Same scan as the other groups. Promise 12 restarts it one position later from frame0 so
        /// that S1 is rebound fresh.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsLoop3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtomProto0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segmentAtomProto0));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                  // Reference comparison, so a stream object other than theEmptyStream is taken as
                  // a match at this position.
                  if ((object)(result = ExpandItemsChain3(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12,exp,iseg,frame0,env,globals));
                  } else {
                        exp = exp.cdr;
                        segmentAtomProto0.setEnd(exp);
                  } 
            }
            // Always theEmptyStream, since the loop leaves exp at Compound.nil.
            return ExpandItemsChain3(exp, cframe, env, globals);
		}

        /// <summary>
        /// Label 11 passes the remainder after the element on to ExpandSegmentsBound3, which binds
        /// it to S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemsChain3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
               return ExpandItemExpression3(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,exp.cdr,env,globals));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Entered from call case 11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsBound3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindWholeSegment3(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// S2 becomes the segment from exp to Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

        /// <summary>
        /// Rejects the element when wfeCheckExpression returns null; otherwise its result is
        /// treated as a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemExpression3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checked_exp0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression((exp));
            if(checked_exp0 != null) {
                return ExpandItemCompound3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) checked_exp0,  cframe,  env,  globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 10 binds S3 to the element's items after its operator token.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemCompound3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
               return ExpandSingleItem3(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,exp.cdr,env,globals));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Entered from call case 10.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentEntry3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentTail3(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// S3 becomes the segment from exp to Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

        /// <summary>
        /// Label 9 records the accepted token under Func2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleItem3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltemp_pointInContext0 = null;
            ltemp_pointInContext0 = ExpandItemWithEnv3(exp, cframe, env, globals);
            return ltemp_pointInContext0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,exp,env,globals));
		}

        /// <summary>
        /// Returns the frame with Func2 bound to the token.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,(exp)));
			return cframe;
		}

        /// <summary>
        /// Multiply test now; promise 8 leads to the divide test, which defers modulo through
        /// promise 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemWithEnv3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_pointInContext0 = null;
            temp_pointInContext0 = CheckTokenTertiary3(exp, cframe, env, globals);
			
            return temp_pointInContext0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8,exp,frame0,env,globals));
		}

        /// <summary>
        /// Modulo test for group three, reached through call case 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenPrimary3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp.equalp(Symbols.ModuloOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ModuloOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Divide test for group three, reached through call case 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenSecondary3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp.equalp(Symbols.DivideOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Multiply test for group three, the first alternative tried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenTertiary3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp.equalp(Symbols.MultiplyOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Same construction as BuildClosureResult, with BitNotOperator's value applied to the
        /// rebuilt list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClosureResult3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.BitNotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}

        /// <summary>
        /// Group four's entry, run by apply for closureid 0, with continuation labels 5 to 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsEntry4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ExpandSegmentsLoop4(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Same scan again. Promise 5 resumes it at the next position with the original iseg and
        /// frame0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsLoop4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtomProto0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segmentAtomProto0));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                  // Only the shared theEmptyStream instance counts as no match.
                  if ((object)(result = ExpandItemsChain4(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5,exp,iseg,frame0,env,globals));
                  } else {
                        exp = exp.cdr;
                        segmentAtomProto0.setEnd(exp);
                  } 
            }
            // exp is Compound.nil once the loop ends, so this yields theEmptyStream.
            return ExpandItemsChain4(exp, cframe, env, globals);
		}

        /// <summary>
        /// Label 4 carries the items after the element. In this group, call case 4 sends them to
        /// ExpandSegmentEntry4, which binds them to S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemsChain4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
               return ExpandItemExpression4(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,exp.cdr,env,globals));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Although its name matches the S3 step of the other groups, this forwards to
        /// BindWholeSegment4 and so binds S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentEntry4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindWholeSegment4(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// S2 becomes the list's items after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

        /// <summary>
        /// A null check result rejects the element; a non-null result must be a Compound for the
        /// cast to succeed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemExpression4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checked_exp0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression((exp));
            if(checked_exp0 != null) {
                return ExpandItemCompound4((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) checked_exp0,  cframe,  env,  globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 3 carries the element's operands. Call case 3 sends them to ExpandSegmentsBound4,
        /// which binds them to S3, so the resulting bindings match those of the other groups.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemCompound4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
               return ExpandSingleItem4(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,exp.cdr,env,globals));
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Forwards to BindSegmentTail4 and so binds S3, the reverse of its namesake's role in the
        /// other groups.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsBound4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentTail4(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// S3 becomes the element's items after its operator token.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

        /// <summary>
        /// Label 2 binds Func2 to the token once ExpandItemWithEnv4 accepts it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleItem4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ltemp_pointInContext0 = null;
            ltemp_pointInContext0 = ExpandItemWithEnv4(exp, cframe, env, globals);
            return ltemp_pointInContext0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,exp,env,globals));
		}

        /// <summary>
        /// Returns the frame extended with Func2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,(exp)));
			return cframe;
		}

        /// <summary>
        /// Multiply test now; promise 1 leads to the divide test in case 1, which defers modulo
        /// through promise 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemWithEnv4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_pointInContext0 = null;
            temp_pointInContext0 = CheckTokenTertiary4(exp, cframe, env, globals);
			
            return temp_pointInContext0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1,exp,frame0,env,globals));
		}

        /// <summary>
        /// Modulo test for group four, reached through call case 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenPrimary4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp.equalp(Symbols.ModuloOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ModuloOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Divide test for group four, reached through call case 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenSecondary4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp.equalp(Symbols.DivideOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Multiply test for group four, tried first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTokenTertiary4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (! ( exp.equalp(Symbols.MultiplyOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

        /// <summary>
        /// Same construction as BuildClosureResult, with CastAsOperator's value applied to the
        /// rebuilt list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClosureResult4(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.CastAsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}

        /// <summary>
        /// Dispatches every continuation label created in this class. Labels 27 to 21 belong to
        /// group one, 20 to 14 to group two, 13 to 7 to group three, and 6 to 0 to group four. Each
        /// case casts the captured state back in the order it was passed after this, and uses arg
        /// as the incoming Frame where a flatmap continuation supplies one. A label outside 0 to 27
        /// leaves the result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label ,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_pointInContext0 = null;
            switch(label) {
              case 27:{
					// Used when apply receives CallXOperator. Each frame of the match stream
					// arrives as arg, and its head is cast to Frame and adjoined to this closure's
					// env. The resulting environment is stored in the static
					// InternalFunction.addjoinresult, shared by all instances, before it is passed
					// on.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					temp_pointInContext0 = BuildClosureResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
              }case 26:{
					// state[0] is the position that just matched, so .cdr resumes after it.
					// state[2] is the frame from before S1 was bound.
					temp_pointInContext0 = ExpandSegmentsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
              }case 25:{
					// arg is one frame from the element match, and state[0] is the outer list's
					// remainder after the element.
					temp_pointInContext0 = ExpandSegmentsBound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 24:{
					// state[0] holds the element's items after its operator token.
					temp_pointInContext0 = ExpandSegmentEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 23:{
					// state[0] is the token that passed the operator test.
					temp_pointInContext0 = BindSingleItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 22:{
					// Second token alternative: the divide test, with the modulo test deferred
					// again through promise 21 using the same four captured values.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_pointInContext0_1_1 = CheckTokenSecondary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					temp_pointInContext0 = temp_pointInContext0_1_1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
              }case 21:{
					// Last token alternative for group one: the modulo test on the same token and
					// frame.
					temp_pointInContext0 = CheckTokenPrimary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
              }case 20:{
					// Group two's counterpart of case 27, building each result with
					// BuildClosureResult2.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					temp_pointInContext0 = BuildClosureResult2(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
              }case 19:{
					// Resumes group two's scan after the position that just matched.
					temp_pointInContext0 = ExpandSegmentsLoop2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
              }case 18:{
					// Binds the outer remainder to S2 for group two.
					temp_pointInContext0 = ExpandSegmentsBound2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 17:{
					// Binds the element's operands to S3 for group two.
					temp_pointInContext0 = ExpandSegmentEntry2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 16:{
					// Binds Func2 to the accepted token for group two.
					temp_pointInContext0 = BindSingleItem2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 15:{
					// Divide test for group two, with modulo deferred through promise 14.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_pointInContext0_2_1 = CheckTokenSecondary2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					temp_pointInContext0 = temp_pointInContext0_2_1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
              }case 14:{
					// Modulo test, group two's last alternative.
					temp_pointInContext0 = CheckTokenPrimary2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
              }case 13:{
					// Group three's counterpart of case 27, building each result with
					// BuildClosureResult3.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					temp_pointInContext0 = BuildClosureResult3(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
              }case 12:{
					// Resumes group three's scan one position further on.
					temp_pointInContext0 = ExpandSegmentsLoop3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
              }case 11:{
					// Binds the outer remainder to S2 for group three.
					temp_pointInContext0 = ExpandSegmentsBound3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 10:{
					// Binds the element's operands to S3 for group three.
					temp_pointInContext0 = ExpandSegmentEntry3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 9:{
					// Binds Func2 to the accepted token for group three.
					temp_pointInContext0 = BindSingleItem3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 8:{
					// Divide test for group three, with modulo deferred through promise 7.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_pointInContext0_3_1 = CheckTokenSecondary3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					temp_pointInContext0 = temp_pointInContext0_3_1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
              }case 7:{
					// Modulo test, group three's last alternative.
					temp_pointInContext0 = CheckTokenPrimary3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
              }case 6:{
					// Group four's counterpart of case 27, building each result with
					// BuildClosureResult4.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					temp_pointInContext0 = BuildClosureResult4(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
              }case 5:{
					// Resumes group four's scan one position further on.
					temp_pointInContext0 = ExpandSegmentsLoop4(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
              }case 4:{
					// Here state[0] is the outer remainder from ExpandItemsChain4, which ends up
					// bound to S2.
					temp_pointInContext0 = ExpandSegmentEntry4((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 3:{
					// Here state[0] is the element's operands from ExpandItemCompound4, which end
					// up bound to S3.
					temp_pointInContext0 = ExpandSegmentsBound4((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 2:{
					// Binds Func2 to the accepted token for group four.
					temp_pointInContext0 = BindSingleItem4((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
              }case 1:{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_pointInContext0_4_1 = CheckTokenSecondary4((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					// Divide test for group four, with modulo deferred through promise 0.
					temp_pointInContext0 = temp_pointInContext0_4_1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
					break;
              }case 0:{
					// Modulo test, group four's last alternative.
					temp_pointInContext0 = CheckTokenPrimary4((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
              }}
            return temp_pointInContext0;
        }
        /// <summary>
        /// Selects which group apply runs: 3 for group one (PostIncrementOperator), 2 for group two
        /// (DotOperator), 1 for group three (BitNotOperator) and 0 for group four (CastAsOperator).
        /// Any other value matches no case, so predfl stays null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only cid and env are kept. globals is not stored; apply and call take it from their own
        /// arguments and captured state.
        /// </summary>
        public MultiplicativeParenthesizer(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs the group chosen by closureid over args. If exp is not CallXOperator, only the
        /// first frame of the match stream is used and one rebuilt result is returned. If exp is
        /// CallXOperator, every frame is mapped through the group's build label (27, 20, 13 or 6),
        /// so each match yields a result. With no match, a SymbolAtom exp is returned as is,
        /// CallXOperator gives theEmptyStream, and any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnfl = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable predfl = null;
            switch(closureid) {
            case 3:
                predfl = ExpandSegmentsEntry(args, env, globals);
                if(predfl != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if(exp != Symbols.CallXOperator) {
                        // Only the head frame is adjoined to env; later alternatives in predfl are
                        // not examined on this path.
                        returnfl = BuildClosureResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)predfl.getHead()), globals);
                    } else {
                        // The label-27 continuation captures only globals; call case 27 takes the
                        // environment from this closure.
                        returnfl = predfl.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,27,globals));
                    }
                }
            break;
            case 2:
                predfl = ExpandSegmentsEntry2(args, env, globals);
                if(predfl != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if(exp != Symbols.CallXOperator) {
                        // Group two's single-result path, using only the first frame.
                        returnfl = BuildClosureResult2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)predfl.getHead()), globals);
                    } else {
                        // Group two's all-results path through label 20.
                        returnfl = predfl.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,20,globals));
                    }
                }
            break;
            case 1:
                predfl = ExpandSegmentsEntry3(args, env, globals);
                if(predfl != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if(exp != Symbols.CallXOperator) {
                        // Group three's single-result path, using only the first frame.
                        returnfl = BuildClosureResult3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)predfl.getHead()), globals);
                    } else {
                        // Group three's all-results path through label 13.
                        returnfl = predfl.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,globals));
                    }
                }
            break;
            case 0:
                predfl = ExpandSegmentsEntry4(args, env, globals);
                if(predfl != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if(exp != Symbols.CallXOperator) {
                        // Group four's single-result path, using only the first frame.
                        returnfl = BuildClosureResult4(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)predfl.getHead()), globals);
                    } else {
                        // Group four's all-results path through label 6.
                        returnfl = predfl.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,globals));
                    }
                }
            break;
            }
            // Reached when any of the four groups above produced no match.
            if(predfl == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if(exp != Symbols.CallXOperator) {
                    // A symbol with no match passes through unchanged; any other unmatched
                    // expression is rejected by the throw below.
                    if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        returnfl = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                } else {
                    // Under CallXOperator a failed match is reported as the empty stream, not as
                    // an exception.
                    returnfl = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return returnfl;
        }

        /// <summary>
        /// Makes a new closure with the same closureid bound to the given environment. The null
        /// globals argument is never read by the constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MultiplicativeParenthesizer(closureid, env, null);
        }

    }

}

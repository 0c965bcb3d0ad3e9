/*
 * Rewrites an argument list by finding one element that is a compound headed by
 * Symbols.EscapedSubtractOperator, either directly or inside a typed expression, and rebuilding
 * the list around it with one of four outer operators chosen by closureid. apply picks a group,
 * and that group's Head method scans split points to make a lazy stream of frames. Each frame
 * binds Symbols.S1 to the prefix, Symbols.Func2 to the operator, Symbols.S3 to its operands and
 * Symbols.S2 to the elements after it. The group's Result method adjoins one frame onto env, looks
 * those names up and builds the replacement. Deferred steps are GenericPromise and
 * GenericInternalFunction objects that carry an integer label and a state array back into call,
 * which dispatches on the label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    /// <summary>
    /// Marked serializable. closureid is the only field declared here, and getcopy rebuilds an
    /// instance from it and a new environment.
    /// </summary>
    [System.Serializable()]
    public class ExpansionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Starts from an empty PairFrame. The whole argument list is both the scan position and
        /// the segment start, so the first prefix tried is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandHeadFrom(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Tries each position from exp onward as the place of the matched element. iseg stays
        /// fixed as the prefix start, and the prefix end follows exp. Example: args are a, b, then
        /// a compound headed by the escaped subtract operator with operands x and y, then c, and
        /// only that third element matches. The first two passes give empty streams, and the third
        /// yields a frame with S1 spanning a b, S3 spanning x y and S2 spanning c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Kept so the resumed scan starts from the frame without this call's S1 binding. The
            // resumed call adds its own binding over its own SegmentAtom.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev__cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The prefix segment runs from iseg up to exp, so it is empty when exp equals iseg.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segres = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The frame holds this same SegmentAtom object. Each setEnd below therefore widens the
            // prefix the frame sees without adding another binding.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segres));
        
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A position counts as a match only if the result is not the shared theEmptyStream
                // object.
                if ((res = ExpandRestItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Returns the matches at this position at once and defers the rest of the
                    // scan. Label 10 in call resumes ExpandHeadFrom at exp.cdr with the same iseg
                    // and prev__cframe, and interleave merges those later matches with these.
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object []{ exp, iseg, prev__cframe, env, globals }));
                } 
                // No match at this element: step one element right, then stretch the prefix so it
                // covers the element just skipped.
                exp = exp.cdr;
                segres.setEnd(exp);
            }
            // exp is nil here, so ExpandRestItems returns theEmptyStream. Reaching this line means
            // no position matched.
            return ExpandRestItems(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries the element at exp.car. Each frame it yields goes through label 9 in call, which
        /// binds the elements after it as the trailing segment. A nil list yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return ExpandItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object []{ exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached from call label 9. exp is the list after the matched element, and cframe is the
        /// frame that ExpandItem produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTailFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Symbols.S2 to the segment from exp to the end of the list and returns the
            // extended frame itself as the result. iseg, env and globals are not read.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }    
    
        /// <summary>
        /// wfeCheckExpression may replace the element with its checked form, and a null result
        /// means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                // The checked expression is cast to Compound before the head test below.
                return ExpandMatchedItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,  cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Accepts only a compound whose head is Symbols.EscapedSubtractOperator, or a typed
        /// expression wrapping it. Nil and any other head give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatchedItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Grouped as A || (B && C): either the head equals the operator, or the head is a
                // typed expression whose inner expression equals it.
                if (!(exp.car.equalp(Symbols.EscapedSubtractOperator)
                     || (exp.car.typedExpressionp())
                     && (exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                // Func2 is bound to the head as written, including any typed wrapper, not to the
                // unwrapped operator.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                // Moves past the head, so the remaining items are the operands.
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Passes the operand list as both exp and iseg. Only exp reaches the binding.
            return BindMatchedSegment(exp, exp, cframe, env, globals);
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Symbols.S3 to every operand, from exp to the end of the list, and returns the
            // frame as the single result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }    
    
        /// <summary>
        /// Builds the replacement from an environment that already holds a matched frame. Func2 is
        /// applied to the S3 operands, and ParenOperator is applied to a one-element list holding
        /// that value. The wrapped value is crossCons'd onto the S2 tail, the S1 prefix is
        /// crossAppend'd in front, and PostDecrementOperator is applied to the whole list. Every
        /// apply here gets null as its exp argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(Symbols.PostDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
        }    
    
        /// <summary>
        /// Same scan as ExpandHead, used when closureid is 2, with continuation labels 7 and 6 in
        /// place of 10 and 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSpanHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandSpanFrom(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Same loop as ExpandHeadFrom. prev__cframe, the shared segres and setEnd play the same
        /// roles.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSpanFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev__cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segres = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segres));
        
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((res = ExpandSpanItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Label 7 in call resumes this scan at exp.cdr from prev__cframe while these
                    // matches are consumed.
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object []{ exp, iseg, prev__cframe, env, globals }));
                } 
                exp = exp.cdr;
                segres.setEnd(exp);
            }
            // Reached only with exp nil, so this returns theEmptyStream.
            return ExpandSpanItems(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 6 routes each frame from ExpandSpanItem to ExpandSpanTail with the elements after
        /// the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSpanItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return ExpandSpanItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object []{ exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of label 6. It only binds, with no further matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSpanTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSpanTail(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSpanTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Symbols.S2 to the rest of the list and returns the frame as the result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }    
    
        /// <summary>
        /// Same check as ExpandItem, leading to ExpandSpanMatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSpanItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ExpandSpanMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,  cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    
        /// <summary>
        /// Same head test as ExpandMatchedItem. All four groups look for the escaped subtract
        /// operator and differ only in the outer operator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSpanMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!(exp.car.equalp(Symbols.EscapedSubtractOperator)
                     || (exp.car.typedExpressionp())
                     && (exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                // Binds the head with any typed wrapper kept.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindSpanMatch(exp, exp, cframe, env, globals);
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSpanMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Symbols.S3 to the operands that follow the head.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }    
    
        /// <summary>
        /// Same construction as ExpandCrossProduct, with PostIncrementOperator as the outer
        /// operator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSpanResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
        }    
    
        /// <summary>
        /// Scan entry used when closureid is 1, with continuation labels 4 and 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandChainHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandChainFrom(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Same loop as ExpandHeadFrom, with matches deferred through label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandChainFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev__cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segres = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segres));
        
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((res = ExpandChainItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Label 4 in call resumes at exp.cdr with iseg and prev__cframe.
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object []{ exp, iseg, prev__cframe, env, globals }));
                } 
                exp = exp.cdr;
                // The prefix now covers the element just skipped.
                segres.setEnd(exp);
            }
            // exp is nil here, so the result is theEmptyStream.
            return ExpandChainItems(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandChainItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Label 3 binds the trailing segment for each frame the element match yields.
                return ExpandChainItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object []{ exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandChainTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindChainTail(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChainTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Symbols.S2 to the rest of the list and returns the frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }    
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandChainItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ExpandChainMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,  cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandChainMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Same head test as the other groups: a plain or typed EscapedSubtractOperator.
                if (!(exp.car.equalp(Symbols.EscapedSubtractOperator)
                     || (exp.car.typedExpressionp())
                     && (exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindChainMatch(exp, exp, cframe, env, globals);
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChainMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Symbols.S3 to the operands.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }    
    
        /// <summary>
        /// Same construction as ExpandCrossProduct, with DotOperator as the outer operator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandChainResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
        }
    
        /// <summary>
        /// Scan entry used when closureid is 0, with continuation labels 1 and 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGroupHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandGroupFrom(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Same loop as ExpandHeadFrom, deferring the remaining positions through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGroupFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev__cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segres = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segres));
        
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((res = ExpandGroupItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Label 1 in call resumes at exp.cdr with the saved prefix start and the frame
                    // without S1.
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object []{ exp, iseg, prev__cframe, env, globals }));
                } 
                exp = exp.cdr;
                segres.setEnd(exp);
            }
            // exp is nil here, so this returns theEmptyStream.
            return ExpandGroupItems(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGroupItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Label 0 binds the trailing segment for each frame.
                return ExpandGroupItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object []{ exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGroupTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindGroupTail(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Symbols.S2 to the rest of the list and returns the frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }    
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGroupItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ExpandGroupMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,  cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGroupMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Same head test as the other groups.
                if (!(exp.car.equalp(Symbols.EscapedSubtractOperator)
                     || (exp.car.typedExpressionp())
                     && (exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindGroupMatch(exp, exp, cframe, env, globals);
        }
    
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Symbols.S3 to the operands.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }    
    
        /// <summary>
        /// Same construction as ExpandCrossProduct, with BitNotOperator as the outer operator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGroupResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(Symbols.BitNotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
        }
    
        /// <summary>
        /// Chooses which group apply runs: 3, 2, 1 or 0. It is set by the constructor and carried
        /// over by getcopy.
        /// </summary>
        public int closureid;
        /// <summary>
        /// The globals argument is not stored. env goes to the ClosureAtom base, and call and apply
        /// read it as env.
        /// </summary>
        public ExpansionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
    
        /// <summary>
        /// Re-entry point for the continuation objects created here. label is the number given to
        /// GenericPromise or GenericInternalFunction, and state is the array saved with it. Labels
        /// 11, 8, 5 and 2 build a result from a matched frame. Labels 10, 7, 4 and 1 resume a scan
        /// one element later. Labels 9, 6, 3 and 0 bind the trailing segment onto the frame passed
        /// as arg. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label) {
                // The head of arg is the matched frame, adjoined onto this closure's env. The
                // adjoined environment is written to the static InternalFunction.addjoinresult
                // before being passed on, so that field holds the latest one from any closure.
                case 11: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); res = ExpandCrossProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }
                // state holds exp, iseg, prev__cframe, env and globals as saved at the interleave.
                // Scanning restarts at exp.cdr, the position after the one that matched.
                case 10: { res = ExpandHeadFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }
                // state holds the list after the matched element, env and globals. arg is the
                // frame from the element match, used as cframe.
                case 9: { res = ExpandTailFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }
                case 8: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); res = ExpandSpanResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }
                case 7: { res = ExpandSpanFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }
                case 6: { res = ExpandSpanTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }
                case 5: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); res = ExpandChainResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }
                case 4: { res = ExpandChainFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }
                case 3: { res = ExpandChainTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }
                case 2: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); res = ExpandGroupResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }
                case 1: { res = ExpandGroupFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }
                case 0: { res = ExpandGroupTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }
                // Unknown labels leave res null.
                default: { break; }
            }
            return res;
        }
    
        /// <summary>
        /// Runs the group chosen by closureid over args. If exp is not Symbols.CallXOperator, only
        /// the first matching frame is used and one result is built. If it is, every match becomes
        /// a result lazily through flatmap. With no match, CallXOperator gets theEmptyStream, a
        /// SymbolAtom exp is returned unchanged, and anything else raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // Stays null if closureid is not 0 to 3, so neither the group code nor the no-match
            // branch runs and the method returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            switch (closureid) {
                case 3: {
                    matches = ExpandHead(args, env, globals);
                    if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            // getHead takes only the first frame, so on this path the interleaved
                            // remainder of the scan is never expanded.
                            res = ExpandCrossProduct(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
                        } else {
                            // Label 11 builds the ExpandCrossProduct result for each frame, with
                            // globals saved as state[0].
                            res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object []{ globals }));
                        }
                    }
                    break;
                }
                case 2: {
                    matches = ExpandSpanHead(args, env, globals);
                    if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            // First frame only, built with PostIncrementOperator.
                            res = ExpandSpanResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
                        } else {
                            // Label 8 builds the span result for every frame.
                            res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object []{ globals }));
                        }
                    }
                    break;
                }
                case 1: {
                    matches = ExpandChainHead(args, env, globals);
                    if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            res = ExpandChainResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
                        } else {
                            // Label 5 builds the chain result for every frame.
                            res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object []{ globals }));
                        }
                    }
                    break;
                }
                case 0: {
                    matches = ExpandGroupHead(args, env, globals);
                    if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            res = ExpandGroupResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
                        } else {
                            // Label 2 builds the group result for every frame.
                            res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object []{ globals }));
                        }
                    }
                    break;
                }
            }
            // No position matched, so the result depends on what exp is.
            if (matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == Symbols.CallXOperator) {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // A symbol exp is handed back unchanged as the fallback value.
                    res = exp;
                } else {
                    // Any other exp on a failed match is rejected with an exception.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return res;
        }
    
        /// <summary>
        /// Keeps the same closureid but binds it to the given environment. globals is passed as
        /// null, which the constructor does not store anyway.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ExpansionClosure(closureid, env, null);
        }
    }
}

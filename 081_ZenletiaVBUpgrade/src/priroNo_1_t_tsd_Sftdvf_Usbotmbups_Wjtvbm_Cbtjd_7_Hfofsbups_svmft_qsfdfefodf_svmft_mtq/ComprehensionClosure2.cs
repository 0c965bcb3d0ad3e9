/*
 * Rewrites an argument list in which one element is a clause headed by the BitAnd operator into a
 * call to one of four operators chosen by closureid: 0 Add, 1 Subtract, 2 Multiply, 3 Divide.
 * apply runs ExpandLevelN, which tries each position of the list as the place of that clause. For
 * each match it binds S1 to the elements before the clause, Func2 to its head, S3 to its arguments
 * and S2 to the elements after it, and collects the resulting frames as a stream.
 * BuildLevelNResult reads those bindings from an environment adjoined with one frame. Deferred
 * steps re-enter through call, where labels 3N, 3N+1 and 3N+2 belong to level N.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    using System;

    [Serializable]
    public class ComprehensionClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry for closureid 3. It starts from the empty PairFrame.nil and passes the whole list
        /// both as the scan position and as the segment start iseg, so S1 begins as an empty
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandLevel3Segments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each position of exp as the place of the clause, from left to right, and returns
        /// at the first position that yields any frames; positions after it are handed to the
        /// promise. An empty list, or one where no position matches, gives KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel3Segments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame as it was before S1 is bound. The resumed scan (call label 10) then
            // adds a fresh S1 segment instead of stacking a second S1 binding on top of this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame hiddencframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The segment runs from iseg up to exp, so it is empty at first. It is one object
            // whose end is moved by setEnd below, and because that same object is bound in cframe,
            // every later Rest call in this loop sees the grown prefix.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segresatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segresatom));
            // Example with list (a c b), where c is (BitAnd x y): the first pass tries a with S1
            // empty. If that fails, exp moves to (c b) and S1 covers (a); c then matches with S3 =
            // (x y), and label 9 binds S2 = (b).
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The comparison is by identity with the shared empty-stream instance, and any
                // other stream stops the scan at this position.
                if ((res = ExpandLevel3Rest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Frames for this position are interleaved with a promise carrying label 10.
                    // call turns that promise into ExpandLevel3Segments(exp.cdr, iseg,
                    // hiddencframe, ...), so the scan resumes one element further on, with a new
                    // S1 that also covers the current element.
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, exp, iseg, hiddencframe, env, globals));
                }
                // Advancing exp and moving the segment end together keeps S1 equal to exactly the
                // elements skipped so far.
                exp = exp.cdr;
                segresatom.setEnd(exp);
            }
            // Reached only with exp at Compound.nil, where ExpandLevel3Rest returns the empty
            // stream, so a list with no matching clause yields no frames.
            return ExpandLevel3Rest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at the current position as the clause. For each frame that match
        /// produces, call label 9 then binds S2 to exp.cdr, the elements after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel3Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                 // The GenericInternalFunction keeps exp.cdr, env and globals as state[0],
                 // state[1] and state[2]. case 9 in call casts them back in that order, so the two
                 // must stay in step.
                 return ExpandLevel3Expression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// cframe is the frame from the clause match and exp is the tail after the clause. exp is
        /// passed as both list and iseg, and the callee does not read iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel3Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindLevel3EmptySegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the whole remaining tail, from exp to Compound.nil, and returns the extended
        /// frame itself as the Flowable. When the clause was the last element, exp is Compound.nil
        /// and S2 is an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel3EmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Only an element for which WfeHelper.wfeCheckExpression returns non-null goes on to
        /// clause matching. The value it returns, not the original element, is cast to Compound; a
        /// null gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel3Expression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ExpandLevel3Clause((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a compound whose head equals Symbols.BitAndOperator, either directly or as the
        /// expression inside a typed expression. Any other head, and Compound.nil, gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel3Clause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!(exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Func2 receives exp.car itself, not getExpression(), so a typed head is bound
                // together with its typing and is what BuildLevel3Result applies.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Once the head is dropped, exp is the clause's argument list, and it is passed as
            // both list and iseg.
            return BindLevel3Clause(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3 to the clause arguments from exp to Compound.nil; a clause that holds only its
        /// head gives an empty S3 segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel3Clause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Every name is looked up in env, so env must already hold S1, S2, S3 and Func2 from a
        /// matched frame, as well as the operator symbols. Func2 is applied to S3's elements, and
        /// the result is made a one-element list for ParenOperator. The parenthesised value is
        /// consed before S2's elements, S1's elements are appended in front, and DivideOperator is
        /// applied to that list. For S1 = (a), S3 = (x y) and S2 = (b), the list is a,
        /// Paren(Func2(x y)), b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLevel3Result(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.DivideOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry for closureid 2, built the same way as level 3; its deferred steps use labels 6, 7
        /// and 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandLevel2Segments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as ExpandLevel3Segments, except that later positions are resumed through label
        /// 7. Example: if the first element of (c a) already matches, the scan stops there with S1
        /// empty, and label 7 later restarts at (a) with S1 = (c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel2Segments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame hiddencframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segresatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segresatom));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Any non-empty stream ends the loop, even if later positions would also match;
                // those are reached only through the promise.
                if ((res = ExpandLevel2Rest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, exp, iseg, hiddencframe, env, globals));
                }
                exp = exp.cdr;
                // Mutating the bound segment here is what lets S1 grow without building a new
                // frame on each pass.
                segresatom.setEnd(exp);
            }
            return ExpandLevel2Rest(exp, cframe, env, globals);
        }

        /// <summary>
        /// For each frame of the element match, label 6 routes to BindLevel2Segment with exp.cdr as
        /// the tail to bind as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel2Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                 return ExpandLevel2Expression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Forwards the tail and the match frame; the frame arrives through call as arg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindLevel2EmptySegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 always ends at Compound.nil, so it covers the full tail after the matched clause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel2EmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// The same wfe check as the other levels, so an element it rejects can never be the clause
        /// at any level.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel2Expression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ExpandLevel2Clause((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The BitAnd test is the same at every level; only the operator in the built call differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel2Clause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!(exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // As at level 3, Func2 is bound before S3, in the same frame that already holds
                // S1.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindLevel2Clause(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 for level 2: the clause arguments, possibly an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel2Clause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// The same construction as BuildLevel3Result, with MultiplyOperator applied to S1, the
        /// parenthesised Func2 call and S2, in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLevel2Result(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.MultiplyOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry for closureid 1, which builds a SubtractOperator call; its deferred steps use
        /// labels 3, 4 and 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandLevel1Segments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The segment scan for level 1; later positions are resumed through label 4, which also
        /// starts from the saved hiddencframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel1Segments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame hiddencframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segresatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segresatom));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((res = ExpandLevel1Rest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // State order exp, iseg, hiddencframe, env, globals is what case 4 in call
                    // reads back as state[0] to state[4].
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, exp, iseg, hiddencframe, env, globals));
                }
                exp = exp.cdr;
                // After this, S1 runs from iseg up to the new position, so it has one more element
                // than on the previous pass.
                segresatom.setEnd(exp);
            }
            return ExpandLevel1Rest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the current element and sends each resulting frame to label 3, which binds S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel1Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                 return ExpandLevel1Expression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Called from case 3 with state[0] as the tail and arg as the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindLevel1EmptySegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// With list (a c b) and c matched, exp here is (b), so S2 covers b alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel1EmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// wfe gate for level 1, identical to the other levels.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel1Expression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ExpandLevel1Clause((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// A clause such as (BitAnd) with no arguments still matches and leaves S3 empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel1Clause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!(exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindLevel1Clause(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 for level 1, from the first clause argument to the end of the clause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel1Clause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLevel1Result(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The same construction as the other levels, with SubtractOperator as the outer
            // operator.
            return env.lookupVariable(Symbols.SubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry for closureid 0, which builds an AddOperator call; its deferred steps use labels
        /// 0, 1 and 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandLevel0Segments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Level 0 scan; the promise uses label 1, which call maps back here with state[0].cdr as
        /// the new position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel0Segments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame hiddencframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segresatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segresatom));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Example: for (a c b) where only c matches, this test fails at a, succeeds at c,
                // and the promise then tries b with S1 = (a c).
                if ((res = ExpandLevel0Rest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, hiddencframe, env, globals));
                }
                exp = exp.cdr;
                segresatom.setEnd(exp);
            }
            // Only reached after every position failed, and it returns the empty stream.
            return ExpandLevel0Rest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Each frame of the element match goes to label 0 together with exp.cdr as state[0].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel0Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                 return ExpandLevel0Expression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Receives the frame through call as arg, cast straight to Frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel0Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindLevel0EmptySegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 for level 0; for a clause in the last position it is an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel0EmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// wfe gate for level 0, identical to the other levels.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel0Expression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ExpandLevel0Clause((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Clause test for level 0; the accepted head goes to Func2 and the rest to S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLevel0Clause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!(exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindLevel0Clause(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 for level 0, the clause arguments after the head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLevel0Clause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLevel0Result(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Applies AddOperator to S1's elements, then ParenOperator applied to the one-element
            // list holding Func2 applied to S3, then S2's elements.
            return env.lookupVariable(Symbols.AddOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Selects the level in apply (0 Add, 1 Subtract, 2 Multiply, 3 Divide), and getcopy
        /// carries it over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env is passed on to ClosureAtom; apply and call later read it through the inherited
        /// env.
        /// </summary>
        public ComprehensionClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs the deferred work that GenericPromise and GenericInternalFunction hold by label and
        /// state array. For level N, label 3N binds S2 (state: tail, env, globals; arg: the frame).
        /// Label 3N+1 resumes the segment scan (state: position, iseg, saved frame, env, globals).
        /// Label 3N+2 builds one result (state: globals; arg has the frame at its head).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
             switch(label) {
                // Labels 0, 3, 6 and 9 treat arg itself as the frame produced by the clause match.
                case 0: result = BindLevel0Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                // state[0] is the position whose frames were already returned, so .cdr moves past
                // it; state[2] is the frame saved before S1 was bound.
                case 1: result = ExpandLevel0Segments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
                // Labels 2, 5, 8 and 11 adjoin the frame at arg's head to this closure's env. The
                // result is stored in the static InternalFunction.addjoinresult field and read
                // back at once for the build.
                case 2: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
                      result = BuildLevel0Result(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                case 3: result = BindLevel1Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                case 4: result = ExpandLevel1Segments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
                case 5: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
                      result = BuildLevel1Result(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                case 6: result = BindLevel2Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                case 7: result = ExpandLevel2Segments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
                case 8: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
                      result = BuildLevel2Result(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                case 9: result = BindLevel3Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                case 10: result = ExpandLevel3Segments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
                case 11: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
                      result = BuildLevel3Result(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
            }
            // A label outside 0 to 11 matches no case and returns null.
            return result;
        }

        /// <summary>
        /// args is the argument list to match, and exp chooses the mode. With CallXOperator, every
        /// frame from the expansion is built into a result through flatmap. Otherwise only the
        /// first frame, test.getHead(), is used and one result is built directly.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;
            // A closureid outside 0 to 3 matches no case, so test and result stay null; the
            // empty-stream check below is then false and null is returned.
            switch(closureid) {
                // Expansion uses this closure's own env, not one from the caller.
                case 0: if ((test = ExpandLevel0(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) {
                        // Only the head frame counts here; later frames, including those behind
                        // the promise, are not used by this branch.
                        result = BuildLevel0Result(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (test.getHead())), globals);
                    }
                    else {
                        // Label 2 builds one Add result per frame, so a list with two matching
                        // clauses can give two results.
                        result = test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
                    }
                }
                break;
                case 1: if ((test = ExpandLevel1(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) {
                        // Direct Subtract build from the first frame, adjoined to this closure's
                        // env.
                        result = BuildLevel1Result(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (test.getHead())), globals);
                    }
                    else {
                        // Label 5 builds one Subtract result for each frame in test.
                        result = test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));
                    }
                }
                break;
                case 2: if ((test = ExpandLevel2(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) {
                        result = BuildLevel2Result(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (test.getHead())), globals);
                    }
                    else {
                        // Label 8 builds one Multiply result for each frame in test.
                        result = test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, globals));
                    }
                }
                break;
                case 3: if ((test = ExpandLevel3(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) {
                        result = BuildLevel3Result(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (test.getHead())), globals);
                    }
                    else {
                        // Label 11 builds one Divide result for each frame in test.
                        result = test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, globals));
                    }
                }
                break;
            }
            // Reached when no position of args held a clause that passed both the wfe check and
            // the BitAnd test.
            if (test == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == Symbols.CallXOperator) {
                    // In CallXOperator mode a failed match gives an empty stream rather than an
                    // error.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // A symbol exp is returned unchanged as the result.
                    result = exp;
                }
                else {
                    // Any other exp with no match raises OutOfTheLanguageException carrying that
                    // exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid but takes the given environment. globals is passed as null, and
        /// the constructor hands only env to the base, so the null has no effect on the copy.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ComprehensionClosure2(closureid , env, null);
        }
    }
}

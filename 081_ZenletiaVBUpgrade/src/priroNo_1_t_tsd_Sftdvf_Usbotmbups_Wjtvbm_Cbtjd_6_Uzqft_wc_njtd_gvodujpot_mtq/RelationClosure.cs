/*
 * Runs one of four relations over s-expression arguments, chosen by closureid. apply first matches
 * the arguments into a frame of variable bindings, then evaluates a body in the closure's
 * environment adjoined with that frame. Each matching step returns either a frame or
 * KStream.theEmptyStream. The steps are chained through flatmap and interleave with
 * GenericInternalFunction and GenericPromise objects, which call back into call with a numeric
 * label and a saved state array. When exp is CallXOperator, relations 1 to 3 evaluate the body for
 * each matching frame; otherwise only the first frame is used, and a failed match returns exp when
 * it is a symbol or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {
    /// <summary>
    /// closureid selects the relation; env, inherited from ClosureAtom, is the environment that
    /// each match frame is adjoined to before a body runs.
    /// </summary>
    [System.Serializable]
    public class RelationClosure : ClosureAtom {
        /// <summary>
        /// Matches arguments shaped as (member segment). The first element must be a PercentEquals
        /// form giving MemberId and MemberValue, and the rest goes through call label 5 for each
        /// frame; empty arguments give no match.
        /// </summary>
        public Flowable ExpandFirst(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                Flowable fullbinding = SolveFunctorTail(exp.car, cframe, env, globals);
                // The state array order (cdr, env, globals) is the order call label 5 reads back
                // as state[0..2].
                return fullbinding.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when exactly one element remains: (x) passes x on, while () and (x y)
        /// fail.
        /// </summary>
        public Flowable SolveSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return SolveSegmentElement(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom matches, and its contents are then matched as a sequence of pairs.
        /// </summary>
        public Flowable SolveSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return SolveSequence(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds FirstId and FirstValue from the segment's first element, then label 4 binds the
        /// remainder to Rest; an empty segment fails here, so relation 3 needs at least one
        /// existing pair.
        /// </summary>
        public Flowable SolveSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable vframe = SolveFunctorHead(exp.car, cframe, env, globals);
                return vframe.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentBinding(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Rest becomes a SegmentAtom from exp up to nil, the whole remaining tail, so this
            // step cannot fail; the updated frame itself is the returned Flowable.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable SolveFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression yields null to reject exp; otherwise the result is cast to
            // Compound so its cdr is the form's argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentEquals)) != null) {
                return BindPairArguments(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are required: (a 1) binds FirstId to a and FirstValue to 1,
            // and any other count fails.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.FirstId, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.FirstValue, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable SolveFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Same check as SolveFunctorHead, but the pair found here is the one being inserted,
            // so it is bound as MemberId and MemberValue.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentEquals)) != null) {
                return BindPairValues(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindPairValues(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MemberId, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MemberValue, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Three outcomes. If EqualQ finds MemberId equal to FirstId, the result is the first pair
        /// followed by Rest, so the new pair is dropped. Otherwise, if Less holds for MemberValue
        /// against FirstValue, the new pair goes in front of the first pair and Rest. Otherwise the
        /// first pair is kept and AddEnumMemberSorted is applied to the new pair and Rest. Example:
        /// inserting (b,2) before [(a,1),(c,3)] keeps (a,1) and hands (b,2) with [(c,3)] on.
        /// </summary>
        public Flowable EvalAppendRelation(Environment env, Globals globals) {
            // Each branch builds an argument list with crossCons and crossAppend and passes it to
            // the function bound to Segment; a test counts as true whenever its head is not
            // Globals.FALSE.
            return env.lookupVariable(SymbolAtoms.EqualQ).apply(env.lookupVariable(SymbolAtoms.MemberId).crossCons(env.lookupVariable(SymbolAtoms.FirstId).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.Less).apply(env.lookupVariable(SymbolAtoms.MemberValue).crossCons(env.lookupVariable(SymbolAtoms.FirstValue).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.FirstId).crossCons(env.lookupVariable(SymbolAtoms.FirstValue).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolAtoms.AddEnumMemberSorted).apply(env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.MemberId).crossCons(env.lookupVariable(SymbolAtoms.MemberValue).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Rest).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals) : env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.MemberId).crossCons(env.lookupVariable(SymbolAtoms.MemberValue).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.FirstId).crossCons(env.lookupVariable(SymbolAtoms.FirstValue).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Rest).crossAppend(Compound.nil))), null, globals) : env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.FirstId).crossCons(env.lookupVariable(SymbolAtoms.FirstValue).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Rest).crossAppend(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Starts with an empty frame and uses the whole argument list as both the scan position
        /// and the start of the NewMember segment.
        /// </summary>
        public Flowable SolveConjunction(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return SolveSegmentConjunction(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans split points left to right and looks for a tail that is a single empty
        /// SegmentAtom, with NewMember bound to everything before it. Example: for (p q s), where s
        /// is an empty segment, the match comes at the third position with NewMember covering p q.
        /// </summary>
        public Flowable SolveSegmentConjunction(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // framequote keeps the frame from before NewMember was bound, so a resumed search
            // starts from a clean frame.
            Frame framequote = cframe;
            Flowable pres = null;
            SegmentAtom iseg_1 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.NewMember, iseg_1));
            while (exp != Compound.nil) {
                // On a match, the frame is interleaved with a promise that resumes the search at
                // exp.cdr through call label 2.
                if ((pres = CheckEmptyRemainder(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return pres.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, framequote, env, globals }));
                }
                exp = exp.cdr;
                // iseg_1, the object handed to the NewMember binding, is widened to end at the new
                // scan position.
                iseg_1.setEnd(exp);
            }
            // After the loop exp is nil, so this check returns the empty stream.
            return CheckEmptyRemainder(exp, cframe, env, globals);
        }
        public Flowable CheckEmptyRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Accepts only a one-element list whose element is an empty SegmentAtom. A list
            // holding a non-empty segment, a non-segment, or more than one element fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                if (!(exp.car is SegmentAtom) || !((SegmentAtom) exp.car).isEmpty()) {
                    return KStream.theEmptyStream;
                } else return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Everything bound to At is forced to its full solutions before NewMember's value is
        /// returned.
        /// </summary>
        public Flowable ForceSolutionsAndGet(Environment env, Globals globals) {
            env.lookupVariable(SymbolAtoms.At).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.NewMember);
        }
        /// <summary>
        /// Same scan as SolveConjunction, but the terminating tail must be a single empty list.
        /// </summary>
        public Flowable SolveCollection(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return SolveCollectionSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The split search mirrors SolveSegmentConjunction and resumes through call label 0; for
        /// (p ()), NewMember covers p.
        /// </summary>
        public Flowable SolveCollectionSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame framequote = cframe;
            Flowable pres = null;
            SegmentAtom iseg_1 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.NewMember, iseg_1));
            while (exp != Compound.nil) {
                if ((pres = CheckNilRemainder(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return pres.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, framequote, env, globals }));
                }
                exp = exp.cdr;
                iseg_1.setEnd(exp);
            }
            return CheckNilRemainder(exp, cframe, env, globals);
        }
        public Flowable CheckNilRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Matches only the one-element list whose element is Compound.nil: (()) returns
            // cframe, while (), (() x) and (x) fail.
            if (exp == Compound.nil || exp.cdr != Compound.nil || exp.car != Compound.nil) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Behaves exactly like ForceSolutionsAndGet: At is forced first, then NewMember is
        /// returned.
        /// </summary>
        public Flowable ForceCollectionResults(Environment env, Globals globals) {
            env.lookupVariable(SymbolAtoms.At).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.NewMember);
        }
        public Flowable BindTripleArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // Exactly three arguments bind ClassName, StubMember and StubHash in that order; any
            // other count fails.
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ClassName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.StubMember, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.StubHash, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Defines Members in env as GetHash applied to ClassName and StubHash, and forces all its
        /// solutions. If StubContainsMember reports StubMember absent, the new value passed to
        /// PutHash for that key is Members with StubMember appended, made into a segment and passed
        /// through SegmentUnique. If StubMember is present, the result is Compound.nil and nothing
        /// is stored.
        /// </summary>
        public Flowable EvalMemberRelation(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(SymbolAtoms.Members, env.lookupVariable(SymbolAtoms.GetHash).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.StubHash).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.StubContainsMember).apply(env.lookupVariable(SymbolAtoms.StubMember).crossCons(env.lookupVariable(SymbolAtoms.Members).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.PutHash).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.StubHash).crossCons(env.lookupVariable(SymbolAtoms.SegmentUnique).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Members).crossAppend(env.lookupVariable(SymbolAtoms.StubMember).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals) : Compound.nil;
        }
        /// <summary>
        /// Continuation dispatcher. Labels 5 and 4 continue relation 3's match, labels 2 and 0
        /// resume split searches, and labels 6, 3 and 1 evaluate a relation body for one frame
        /// given as the head of arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable res = null;
            switch (label) {
                case 6: 
                    // addjoinresult is a shared field on InternalFunction; it holds the adjoined
                    // environment only until the next line passes it on.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    res = EvalAppendRelation(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 5: 
                    res = SolveSingleElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 4: 
                    res = BindWholeSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 3: 
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    res = ForceSolutionsAndGet(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 2: 
                    // state[0] is the position that just matched, so the search continues one
                    // element further on with the saved start segment and the clean frame.
                    res = SolveSegmentConjunction(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 1: 
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    res = ForceCollectionResults(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 0: 
                    res = SolveCollectionSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
            }
            return res;
        }
        /// <summary>
        /// Values 0 to 3 select a relation in apply. Any other value leaves bindings and result
        /// null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only env reaches the base class.
        /// </summary>
        public RelationClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Relation 0 always uses the first frame, whatever exp is.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid) {
                case 3: 
                    bindings = ExpandFirst(args, env, globals);
                    if (bindings != KStream.theEmptyStream) {
                        if (exp != SymbolAtoms.CallXOperator) {
                            // Outside CallXOperator mode, only the head frame of the bindings is
                            // evaluated.
                            result = EvalAppendRelation(env.adjoin((Frame) (object) bindings.getHead()), globals);
                        } else {
                            // In CallXOperator mode, each binding frame is evaluated lazily
                            // through call label 6 and the results are flattened into one stream.
                            result = bindings.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }
                    break;
                case 2: 
                    bindings = SolveConjunction(args, env, globals);
                    if (bindings != KStream.theEmptyStream) {
                        if (exp != SymbolAtoms.CallXOperator) {
                            result = ForceSolutionsAndGet(env.adjoin((Frame) (object) bindings.getHead()), globals);
                        } else {
                            result = bindings.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 1: 
                    bindings = SolveCollection(args, env, globals);
                    if (bindings != KStream.theEmptyStream) {
                        if (exp != SymbolAtoms.CallXOperator) {
                            result = ForceCollectionResults(env.adjoin((Frame) (object) bindings.getHead()), globals);
                        } else {
                            result = bindings.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 0: 
                    bindings = BindTripleArguments(args, env, globals);
                    if (bindings != KStream.theEmptyStream) {
                        result = EvalMemberRelation(env.adjoin((Frame) (object) bindings.getHead()), globals);
                    }
                    break;
            }
            // A failed match yields an empty stream in CallXOperator mode, returns exp unchanged
            // when it is a SymbolAtom, and throws OutOfTheLanguageException for anything else.
            if (bindings == KStream.theEmptyStream) {
                if (exp == SymbolAtoms.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else {
                    if (exp is SymbolAtom) {
                        result = exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid but binds the given environment; passing null for globals is
        /// harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RelationClosure(closureid, env, null);
        }
    }
}

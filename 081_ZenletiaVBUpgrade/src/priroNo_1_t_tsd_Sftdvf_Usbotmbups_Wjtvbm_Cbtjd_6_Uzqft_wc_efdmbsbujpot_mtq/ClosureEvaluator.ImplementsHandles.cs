/*
 * Matches an Epair form whose first argument is a sub declaration: positional modifiers, type,
 * name and args, then a run of attributes, one Implements element, a body segment and a trailing
 * run of Handles clauses. Every matcher takes the current expression and a Frame of bindings. It
 * returns that frame, used as a one-result stream, on success and KStream.theEmptyStream on
 * failure; callers test for failure by reference. Segment variables are bound once as a
 * SegmentAtom whose end is moved forward with setEnd while scanning. A frame result that is not a
 * single frame, and alternative segment splits, go through flatmap or through an interleaved
 * GenericPromise; both call back into this object with a numeric tag and the captured arguments. A
 * separate chain, starting at MatchSingleImplementsString, splits a string at its last underscore
 * into ImplementsAbstractClass and ImplementsMethodName.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
    public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry point for the Epair pattern. Anything other than an Epair-headed compound yields
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null result from the functor check means exp is not headed by Epair. Otherwise the
            // returned value is treated as a Compound whose cdr holds the argument list.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.Epair)) != null) {
                return MatchEpairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the Epair argument list. The first argument must be a sub declaration. The
        /// remaining arguments are matched once for every frame that match produces. An empty
        /// argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow1070;
                {
                    // declFlow carries every frame in which the first argument matched as a sub
                    // declaration, with its positional and segment bindings added.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable declFlow = MatchSubDecl(exp.car, cframe, env, globals);
                    // The continuation captures the unmatched tail (exp.cdr), env and globals.
                    // flatmap then supplies each frame from declFlow to it, so later arguments see
                    // the bindings made by the sub declaration.
                    System.Object fn1 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 69, new object[] { exp.cdr, env, globals });
                    flow1070 = declFlow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)fn1);
                }
                return flow1070;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a list of exactly one element and matches that element as an implements
        /// string. For nil, the conditional yields true and the negation fails. For (x y), the cdr
        /// is not nil, so it also fails. For (x), the cdr is nil, so x is passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleImplementsString(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchImplementsString(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a StringAtom qualifies. Its characters are turned into a list, so the splitting
        /// below works on single characters compared with equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementsString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                return MatchImplementsChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp).toCharList(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the abstract-class segment at the head of the character list. The segment begins
        /// empty, with start and current position the same cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementsChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchImplementsAbstractClassSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Grows ImplementsAbstractClass shortest-first. At each position the rest must be an
        /// underscore followed by a method name without underscores that runs to the end. For
        /// "A_B_C", the split at the first underscore leaves "B_C", which fails. The scan goes on,
        /// and the split at the second underscore gives class "A_B" and method "C", so the class
        /// ends at the last underscore. For "_B" the class is empty, and for "A_" the method name
        /// is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementsAbstractClassSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame without the segment binding, so the deferred alternatives can be
            // computed from the state before this segment was bound.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initial_frame1137 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans550 = null;
            // The same SegmentAtom instance is bound in cframe and then mutated by setEnd. The
            // binding therefore always reflects the current split without rebinding.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _value1136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ImplementsAbstractClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)_value1136));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The rest of the list is tried against the current cframe, whose segment
                // currently covers the elements from iseg up to exp.
                if(!((object)(ans550 = MatchUnderscoreAndMethod(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow1129;
                    {
                        // The first successful split is returned at once. Other splits from later
                        // positions are wrapped in a promise and merged lazily by interleave, so
                        // they are computed only when the stream is forced further.
                        flow1129 = ans550.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 68, new object[] { exp, iseg, initial_frame1137, env, globals }));
                    }
                    return flow1129;
                }
                // No split here, so the class segment takes one more character. setEnd keeps the
                // bound segment in step with exp.
                exp = exp.cdr;
                _value1136.setEnd(exp);
            }
            // Reached only when no position matched. With exp at nil, MatchUnderscoreAndMethod
            // fails, so this returns the empty stream.
            return MatchUnderscoreAndMethod(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires the current element to be the underscore atom and skips it. The method-name
        /// segment then starts right after it. A nil list or any other first element fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnderscoreAndMethod(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.LetterUnderscore))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchImplementsMethodNameSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Grows ImplementsMethodName greedily over elements that are not underscores and succeeds
        /// only if that reaches the end of the list. For the remainder "B_C", the scan stops at "_"
        /// and the end check fails. For "C", the list is exhausted and the frame is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementsMethodNameSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // ans551 holds the per-element result. initial_frame1138 is threaded from element to
            // element and does not carry the ImplementsMethodName binding.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans551 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initial_frame1138 = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _value1137 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ImplementsMethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)_value1137));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Each element is checked against the threaded frame rather than cframe, so a
                // frame produced by one element test is the input to the next.
                if (!((object)(ans551 = MatchNonUnderscore(exp.car, initial_frame1138, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    // A single resulting frame is adopted and scanning continues in place. With
                    // several frames, the rest of the list is handed to a continuation once per
                    // frame and its combined stream is returned.
                    if (ans551.isSingletonStream()){
                        initial_frame1138 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)ans551.getHead();
                    }else if (!ans551.isSingletonStream()) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow1130;
                        {
                            System.Object fn1 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 67, new object[] { exp, iseg, env, globals });
                            flow1130 = ans551.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)fn1);
                        }
                        return flow1130;
                    }
                } else {
                    // An underscore stops the segment here. The end check then fails, because exp
                    // is not nil at this point.
                    return MatchEndOfImplementsName(exp, cframe, env, globals);
                }
                _value1137.setEnd(exp);
            }
            // The whole list was consumed. The end check on nil succeeds and returns cframe, which
            // carries the method-name segment binding.
            return MatchEndOfImplementsName(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Negation as failure: succeeds, returning cframe unchanged, exactly when the element is
        /// not the underscore atom. No bindings are added either way.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonUnderscore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool b_expr383;
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable whileFlow1127;
                whileFlow1127 = MatchUnderscore(exp, cframe, env, globals);
                b_expr383 = ((object)whileFlow1127 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
            if (b_expr383) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only at the end of the list, so a method name must run to the end of the
        /// characters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfImplementsName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool b_expr384;
            b_expr384 = ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (b_expr384) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Compares by equalp, not by reference, so any atom equal to the underscore atom matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnderscore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.LetterUnderscore)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        
        /// <summary>
        /// Accepts only compounds headed by VbSubDeclKey and passes their argument list to the
        /// positional matcher. Anything else fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.VbSubDeclKey)) != null) {
                return MatchSubDeclArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first four arguments in order to Modifiers, Type, SubName and Args, whatever
        /// their shape. A list shorter than four fails at the first missing element. Whatever
        /// follows is matched as attributes, Implements and body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool b_expr385;
            b_expr385 = ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!b_expr385) {
                // Each element is bound as it stands, cast to Flowable. Nothing checks its shape
                // at this point.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            b_expr385 = ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!b_expr385) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            b_expr385 = ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!b_expr385) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.SubName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            b_expr385 = ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!b_expr385) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The attribute segment starts empty at the fifth argument, with start and current
            // position the same.
            return MatchAttributesSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Attributes greedily to the leading elements MatchAttribute accepts. The first
        /// element it rejects must be the Implements element. When every element passes with a
        /// single frame, the list ends with no Implements element and the match fails. A shorter
        /// attribute run is not tried on that path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans552 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initial_frame1139 = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _value1138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Attributes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)_value1138));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Each attribute is tested with the frame threaded from the previous attribute,
                // not with cframe, which holds the Attributes binding.
                if (!((object)(ans552 = MatchAttribute(exp.car, initial_frame1139, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if(ans552.isSingletonStream()){
                        initial_frame1139 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)ans552.getHead();
                    }else if (!ans552.isSingletonStream()) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow1131;
                        {
                            // Several frames from one attribute: the remaining elements are
                            // matched by a continuation for each frame, with the same segment
                            // start (iseg).
                            System.Object fn1 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 66, new object[] { exp, iseg, env, globals });
                            flow1131 = ans552.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)fn1);
                        }
                        return flow1131;
                    }
                } else {
                    // The first non-attribute ends the segment. From here, that element and
                    // everything after it are matched as Implements and body, with cframe carrying
                    // the Attributes segment up to this point.
                    return MatchImplementsAndBody(exp, cframe, env, globals);
                }
                _value1138.setEnd(exp);
            }
            // All elements were attributes. MatchImplementsAndBody fails on nil, so this returns
            // the empty stream.
            return MatchImplementsAndBody(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// An attribute is whatever EvaluateSegment accepts for this element and frame, and its
        /// result stream decides whether the attribute run continues.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttribute(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateSegment(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Exactly one element is bound as Implements, and an empty remainder fails. Everything
        /// after that element goes to the body segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementsAndBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool b_expr386;
            b_expr386 = ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!b_expr386) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Implements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchBodySegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Grows Body shortest-first until the rest of the list is a run of Handles clauses. For
        /// (s1 s2 H1 H2), positions 0 and 1 fail because s1 and s2 are not Handles clauses. At
        /// position 2, Body is (s1 s2) and the Handles list is (H1 H2). Longer bodies follow
        /// lazily, ending with the whole list as body and an empty Handles list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initial_frame1140 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans553 = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _value1139 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)_value1139));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The handles matcher gets the tail as it stands. A non-empty result means the
                // whole tail from exp onward was accepted as Handles clauses.
                if(!((object)(ans553 = MatchHandlesList(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow1132;
                    {
                        // The first split is returned with later splits deferred in a promise. The
                        // promise captures the frame without the Body binding.
                        flow1132 = ans553.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 65, new object[] { exp, iseg, initial_frame1140, env, globals }));
                    }
                    return flow1132;
                }
                exp = exp.cdr;
                _value1139.setEnd(exp);
            }
            // With exp at nil, the handles segment is empty and succeeds. So when no earlier split
            // matched, the body takes every remaining element.
            return MatchHandlesList(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Starts the Handles segment at the head of the given tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlesList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchHandlesSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Handles greedily to consecutive Handles clauses and succeeds only if they run to
        /// the end of the list. Each clause is matched against the frame returned for the previous
        /// clause. A HandlesNames binding made by the first clause therefore makes later clauses
        /// supply an equal name list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans554 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initial_frame1141 = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _value1140 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Handles, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)_value1140));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // initial_frame1141 starts as the frame before the Handles binding and is replaced
                // by each single-frame result. This is how the HandlesNames binding reaches the
                // next clause.
                if (!((object)(ans554 = MatchHandlesItem(exp.car, initial_frame1141, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if (ans554.isSingletonStream()){
                        initial_frame1141 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)ans554.getHead();
                    }else if (!ans554.isSingletonStream()) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow1133;
                        {
                            // When a clause yields several frames, the remaining clauses are
                            // matched once per frame by a continuation that captures the same
                            // segment start.
                            System.Object fn1 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 64, new object[] { exp, iseg, env, globals });
                            flow1133 = ans554.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)fn1);
                        }
                        return flow1133;
                    }
                } else {
                    // A non-Handles element fails the end check here, because exp is not nil. This
                    // makes the caller's body segment grow past it.
                    return MatchEndOfHandles(exp, cframe, env, globals);
                }
                _value1140.setEnd(exp);
            }
            // All elements were Handles clauses, or the list was empty. The end check on nil
            // succeeds with cframe.
            return MatchEndOfHandles(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// A Handles list item must be a Handles clause. No other item form is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlesItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchHandlesClause(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the whole tail was consumed, returning the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfHandles(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only compounds headed by HandlesKey and passes their argument list on as the
        /// handled names.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlesClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.HandlesKey)) != null) {
                return MatchHandlesNames(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first Handles clause in a frame binds HandlesNames. Once a value is present, later
        /// clauses must repeat it element for element instead of binding it again.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlesNames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool b_expr388;
            b_expr388 = ((object)cframe.getValue(MigrationSymbols.HandlesNames) != null);
            if (b_expr388) {
                return MatchBoundHandlesNames(exp, cframe, env, globals);
            } else {
                return MatchHandlesNamesSegment(exp, exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Binds HandlesNames to the whole argument list. Inside the loop exp is never nil, so the
        /// end check always fails and the segment is extended. The check after the loop succeeds.
        /// For (Handles a b), HandlesNames covers (a b). With no arguments, it is the empty
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlesNamesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initial_frame1142 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans555 = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _value1141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.HandlesNames, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)_value1141));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Within the loop this is always the empty stream, because exp is not nil here.
                // The promise branch is therefore reached only if the end check changes.
                if(!((object)(ans555 = MatchEndOfHandlesNames(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow1135;
                    {
                        flow1135 = ans555.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 63, new object[] { exp, iseg, initial_frame1142, env, globals }));
                    }
                    return flow1135;
                }
                exp = exp.cdr;
                _value1141.setEnd(exp);
            }
            return MatchEndOfHandlesNames(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Checks the clause's names against the HandlesNames already bound. Each element between
        /// the segment's start and end must be equalp to the matching argument, and the arguments
        /// must then be used up. With (a b) bound, (Handles a b) matches. (Handles a) fails when
        /// the arguments run out, and (Handles a b c) fails the final end check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundHandlesNames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ende1337 = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start1336 = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp binding1335 = cframe.getBinding(MigrationSymbols.HandlesNames).firstValue();
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _value1334;
            bool b_expr389;
            // The bound value must be a segment. Any other binding is treated as an evaluation
            // error and throws instead of failing the match.
            b_expr389 = !((object)binding1335 is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom);
            if (!b_expr389) {
                _value1334 = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)binding1335;
                ende1337 = _value1334.getEnd();
                start1336 = _value1334.getStart();
            } else {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The walk stops at the segment end by reference. It relies on the end being reachable
            // from the start by following cdr.
            while (!((object)start1336 == (object)ende1337)) {
                b_expr389 = !((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!b_expr389) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                b_expr389 = exp.car.equalp(start1336.car);
                if (!b_expr389) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                start1336 = start1336.cdr;
                exp = exp.cdr;
            }
            // All bound names matched. Extra arguments make the clause fail here.
            return MatchEndOfHandlesClause(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when no arguments are left after the bound names.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfHandlesClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool b_expr390;
            b_expr390 = ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (b_expr390) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only at the end of the argument list. This is what lets the HandlesNames
        /// segment extend to the last argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfHandlesNames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool b_expr391;
            b_expr391 = ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (b_expr391) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}

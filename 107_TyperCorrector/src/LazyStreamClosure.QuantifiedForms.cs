/*
 * Matches a declaration form whose functor is SymbolCatalog.AmpConstDecl and then rebuilds it with
 * a recomputed type. EvaluateAllForm strips the functor. MatchAllSequence takes the leading
 * arguments that each match an AmpRenamesTo form, tested through EvaluateSomeForm and the S
 * segment logic, and records them as the IsRenames segment. MatchThreeElementPattern then requires
 * the remaining tail to be a type, a string equal to the bound V, and a TLang value. Every matcher
 * returns a stream of frames: the empty stream means no match, a bare Frame is one match, and
 * flatmap or interleave with numbered continuations carry multi-solution branches.
 * SolvePatternRule reads the bound variables from an environment, records a changed type and
 * rebuilds the call.
 */
namespace TyperCorrector {
    
    
    public partial class LazyStreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// wfeFunctorCheckExpression yields null when exp is not headed by
        /// SymbolCatalog.AmpConstDecl, and that gives no match. Otherwise the returned value is
        /// cast to Compound so its cdr, the argument list, can be matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpConstDecl)) != null)) {
                return this.EvaluateAllArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the argument walk with the segment start and the current position both at the
        /// first argument, so IsRenames begins as an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchAllSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Greedily consumes leading arguments that match the AmpRenamesTo form, then hands the
        /// first unmatched tail to MatchThreeElementPattern. For example, with arguments (r1 r2 t s
        /// l) where r1 and r2 match, IsRenames ends up spanning r1 r2 and (t s l) is tested as the
        /// tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            // inframe keeps the caller's frame without the IsRenames binding and is threaded from
            // one element match to the next. cframe gets the segment binding and is the frame the
            // tail test extends.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame inframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom bindingarg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The SegmentAtom is bound before the walk and is mutated in place by setEnd, so the
            // binding already in cframe reflects every element matched so far.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsRenames, bindingarg));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Each element is matched against the frame produced by the previous element.
                // Bindings such as S made by the first AmpRenamesTo form therefore constrain later
                // ones, which must repeat the same segment.
                if ((tmp = this.MatchSingleExpression(exp.car, inframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (tmp.isSingletonStream()) {
                        inframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmp.getHead()));
                    }
                    else {
                        // When an element yields several frames, the rest of the walk is handed to
                        // continuation 3 of this closure. The continuation receives the
                        // already-advanced exp and the original segment start and runs once per
                        // frame.
                        return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp, iseg, env, globals));
                    }
                }
                else {
                    // The first element that fails the AmpRenamesTo match ends the prefix. The
                    // remaining list, starting at that element, must be the three-element tail.
                    return this.MatchThreeElementPattern(exp, cframe, env, globals);
                }
                // The end is set after exp has advanced, so the segment covers exactly the matched
                // elements. After r1 matches in (r1 r2 t s l), the end is (r2 t s l).
                bindingarg.setEnd(exp);
            }
            // Reached when every argument matched as an AmpRenamesTo form. The tail is then nil,
            // whose length is not 3, so this yields no match.
            return this.MatchThreeElementPattern(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.EvaluateSomeForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts exactly three remaining elements. The first must satisfy TType and is bound as
        /// OrigType, the second must satisfy TString and equal the current V, and the third must
        /// satisfy TLang and is bound as Value. Any failed check returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeElementPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 3)) {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TType, exp.car, env, globals)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OrigType, exp.car));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TString, exp.car, env, globals)) {
                    // V must already be bound in the incoming frame. The string element is
                    // compared with equalp against the first value of that binding and is not
                    // bound itself.
                    if ((cframe.getBinding(SymbolCatalog.V).firstValue().equalp(exp.car) == false)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TLang, exp.car, env, globals)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, exp.car));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                // The extended frame is returned directly as the single solution.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Recognises a form headed by SymbolCatalog.AmpRenamesTo and matches its arguments. Any
        /// other element yields the empty stream, which ends the prefix in MatchAllSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSomeForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRenamesTo)) != null)) {
                return this.MatchSomeSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSomeSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // S is unbound the first time an AmpRenamesTo form is seen, so its arguments are
            // captured as a segment. On later forms S is already bound, and the arguments must
            // repeat that segment exactly.
            if ((cframe.getValue(SymbolCatalog.S) != null)) {
                return this.MatchSegmentElements2(exp, cframe, env, globals);
            }
            else {
                return this.MatchSomeSegment(exp, exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// frame keeps the frame without S. It is passed to the deferred alternative so that
        /// alternative can retry without the S binding made here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSomeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ntmp = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom bindingarg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The segment starts empty, with start and end both at exp, and grows as the loop
            // advances.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, bindingarg));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The rest is accepted only when it is empty. When that succeeds, the result is
                // interleaved with deferred promise 2, which resumes from the current position and
                // the saved frame.
                if (((ntmp = this.MatchEmptyRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return ntmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr;
                // Extends S by one element per step, so at nil S spans the whole argument list.
                // For arguments (a b), S runs from (a b) to nil.
                bindingarg.setEnd(exp);
            }
            // Accepts the frame with S covering all arguments.
            return this.MatchEmptyRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires exp to start with exactly the elements between the bound segment's start and
        /// end, compared with equalp, and then to end. With S spanning (x y), the argument list (x
        /// y) matches, while (x y z) and (x) do not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
            // getValue was checked as non-null before this call, so the S binding exists here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp binding = cframe.getBinding(SymbolCatalog.S).firstValue();
            if ((binding is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(binding));
                end = segment.getEnd();
                start = segment.getStart();
            }
            else {
                // Any S value other than a segment is treated as a hard evaluation error and is
                // not reported as a failed match.
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // Start and end are cells of the same list, so the walk stops when it reaches the end
            // cell.
            while ((start != end)) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    if ((exp.car.equalp(start.car) == false)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                start = start.cdr;
                exp = exp.cdr;
            }
            // Having consumed the segment's elements, the argument list must have nothing left.
            return this.MatchEndOfInput(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds with the unchanged frame only when the list is exhausted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfInput(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as MatchEndOfInput: the unchanged frame when exp is nil, otherwise no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Feeds every frame from MatchWithInterleave through continuation 1 of this closure, with
        /// exp, env and globals captured for it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ntmp = null;
            ntmp = this.MatchWithInterleave(exp, cframe, env, globals);
            return ntmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp, env, globals));
        }
        
        /// <summary>
        /// Binds the whole expression under SymbolCatalog.Functor without checking its shape, so
        /// this step always succeeds with one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNilPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Functor, exp));
            return cframe;
        }
        
        /// <summary>
        /// frame is captured before binding so that the deferred alternative, promise 0, starts
        /// from the unextended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ntmp = null;
            ntmp = this.BindVariablePattern(exp, cframe, env, globals);
            // Interleaving alternates solutions from the AmpClass binding with those produced by
            // promise 0, so neither branch is exhausted before the other contributes.
            return ntmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, frame, env, globals));
        }
        
        /// <summary>
        /// Binds the expression under SymbolCatalog.AmpVbObjectWebClass unconditionally and returns
        /// one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AmpVbObjectWebClass, exp));
            return cframe;
        }
        
        /// <summary>
        /// Binds the expression under SymbolCatalog.AmpClass unconditionally and returns one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVariablePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AmpClass, exp));
            return cframe;
        }
        
        /// <summary>
        /// Recognises a form headed by SymbolCatalog.Epair and binds its two arguments. Any other
        /// form gives no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingletonForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)) {
                return this.MatchBinaryPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly two arguments are required: the first is bound as V and the second as T. Any
        /// other count yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBinaryPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.V, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Computes NewType by applying GetAstType to V and T and defines it in env. The definition
        /// is forced with forceAllSolutions so it takes effect before the comparisons that follow.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolvePatternRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.GetAstType).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            // typeChanged is TRUE only when IsEqual reports OrigType and NewType differ. In that
            // case PpinfoPutType is called with the qualified name (module name, DotSeparator, V,
            // joined by StringAppend), the TyperQualifyType result for NewType, and OrigType. When
            // the types are equal the step evaluates to TRUE and records nothing.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeChanged;
            // IsEqual counts as a match for any head other than Globals.FALSE.
            if ((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.OrigType).crossCons(env.lookupVariable(SymbolCatalog.NewType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                typeChanged = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                typeChanged = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            ((typeChanged.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolCatalog.PpinfoPutType).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(ComAtomTable.DotSeparator)).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.OrigType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            // Rebuilds the form and applies F to it. Each crossAppend splices a bound list and
            // each crossCons adds one value. The AmpConstDecl call gets the IsRenames elements
            // followed by NewType, V and Value, so NewType replaces OrigType and the leading forms
            // are kept. AmpDimList gets PrevDim, that call and RestDim. Functor gets Prev, that
            // result and Rest. F gets Name followed by the Functor result.
            return env.lookupVariable(SymbolCatalog.F).apply(env.lookupVariable(SymbolCatalog.Name).crossAppend(env.lookupVariable(SymbolCatalog.Functor).apply(env.lookupVariable(SymbolCatalog.Prev).crossAppend(env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.PrevDim).crossAppend(env.lookupVariable(SymbolCatalog.AmpConstDecl).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.RestDim).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
    }
}

/*
 * Implements four pattern-matching rewrite rules inside one closure atom, and the id given to the
 * constructor chooses which rule apply runs. Each rule matches an argument list made of an element
 * name, a kind atom and a segment. It then searches the segment for one Epair form whose first
 * argument is a fixed general atom and binds that form's second argument as the new prefix.
 * Matching produces lazy Flowable streams of frames: the Match, Pattern, Segments, RestBinding,
 * Expressions, Expression, PairBody and BindRest methods pass a growing Frame down, and
 * RestBinding interleaves later split points through promises. Continuations are GenericPromise
 * and GenericInternalFunction objects that call back into call with an integer label and a state
 * array, so each label and array layout must stay in step with the place that creates it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq {
    /// <summary>
    /// The closure carries only closureid plus the environment held by the ClosureAtom base; ids 3,
    /// 2, 1 and 0 select the RubyObject, VbModule, VbClass and Shared rules in apply.
    /// </summary>
    [System.Serializable]
    public class TypePrefixClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches an argument list of exactly three elements. The first can be anything and is
        /// bound as SymbolElementName in a fresh frame, the second must equal RubyObjectAtom, and
        /// the third must be the last element and goes to RubyObjectPattern. For (n RubyObjectAtom
        /// seg) the result is RubyObjectPattern(seg, {ElementName=n}). An empty list, a different
        /// second element or a fourth element yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRubyObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty PairFrame, so the frames this rule yields hold only bindings
            // made by the match, not those of the closure's environment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame allvars = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                allvars = allvars.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolElementName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The nil test comes first so exp.car is never read on a list that ran out after the
            // element name.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AtomLiterals.RubyObjectAtom)) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Requiring exp.cdr to be nil makes the segment the final argument, so a list with
            // extra trailing arguments fails instead of ignoring them.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return RubyObjectPattern(exp.car, allvars, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom is accepted here; its segmentValue list is what gets searched, and
        /// any other kind of third argument fails with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RubyObjectPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return RubyObjectSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the split search with the segment start and the current position both at the head
        /// of the list, so the first prefix tried is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RubyObjectSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RubyObjectRestBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches for every way to split the list into S0 (a prefix), one element that matches
        /// RubyObjectExpression, and S1 (the rest). iseg stays fixed at the segment start and exp
        /// is the current candidate position. Results come one split at a time: the first success
        /// is returned at once and later positions are left to a promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RubyObjectRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // iframe keeps the frame as it was before S0 was added, so a resumed search binds a
            // fresh S0 instead of stacking a second one on top.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            // catom spans from iseg up to exp; its end is moved in place inside the loop, and
            // because the binding below holds this same object, S0 in cframe follows each move.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom catom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)catom));
            do {
                // Compared by reference with the shared empty-stream instance; any other stream
                // means the element at exp matched under the current S0.
                if ((object)(result = RubyObjectExpressions(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The promise with label 10 stores {exp, iseg, iframe, env, globals}; call
                    // later restarts this method at exp.cdr. Because the method returns here,
                    // catom is not moved after a frame holding it has been emitted. Example: for
                    // (a b c) where only b matches, S0 covers (a) and S1 covers (c), and the
                    // promise resumes at (c) with a new S0 covering (a b).
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, iframe, env, globals }));
                }
                // Advancing exp and moving catom's end in the same step keeps S0 equal to every
                // element skipped so far.
                catom.setEnd(exp = exp.cdr);
            } while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // After the loop exp is nil, so this call takes the nil branch of
            // RubyObjectExpressions and yields theEmptyStream, meaning no split matched.
            return RubyObjectExpressions(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries only the element at exp.car. Each frame it yields reaches label 9 with state
        /// {exp.cdr, env, globals}, which continues into RubyObjectBindRest so that S1 becomes the
        /// list after the matched element. A nil exp yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RubyObjectExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return RubyObjectExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from label 9; the remainder after the matched element serves both as the segment
        /// start and as the list, so S1 begins right after that element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RubyObjectBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RubyObjectRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S1 to a SegmentAtom running from exp to the end of the list (Compound.nil) and
        /// returns the extended frame itself as the stream value; that frame is the complete set of
        /// bindings for one split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RubyObjectRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// wfeFunctorCheckExpression is asked whether exp is an Epair form. A non-null result is
        /// treated as a Compound, and its cdr (the form's arguments) goes to RubyObjectPairBody; a
        /// null result fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RubyObjectExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolEpair)) != (object)null) {
                return RubyObjectPairBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two arguments, the first equal to GeneralFormAtom. The second is bound
        /// as SymbolNewPrefix and the extended frame is returned, so Epair(GeneralFormAtom, p)
        /// gives NewPrefix=p. Any other first argument, or a count other than two, yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RubyObjectPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                if (!exp.car.equalp(AtomLiterals.GeneralFormAtom)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    // This binding is what RubyObjectResult reads back once the frame has been
                    // adjoined to the environment.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolNewPrefix, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Looks up SymbolStringAppend and SymbolNewPrefix in env, which must already contain a
        /// match frame adjoined by apply or by label 11 in call. It applies the string-append value
        /// to the two-element list built by crossCons: with NewPrefix bound to p, the argument list
        /// is (p DotAtom).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RubyObjectResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.SymbolStringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolNewPrefix).crossCons(AtomLiterals.DotAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same three-element match as MatchRubyObject, but the second element must equal
        /// VbModuleAtom and the segment goes on to VbModulePattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbModule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame allvars = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                allvars = allvars.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolElementName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AtomLiterals.VbModuleAtom)) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // As in the other Match methods, exactly one argument must follow the kind atom.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return VbModulePattern(exp.car, allvars, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a SegmentAtom and searches its segmentValue; any other value fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbModulePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return VbModuleSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Begins the split search with an empty prefix at the head of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbModuleSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return VbModuleRestBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same split search as RubyObjectRestBinding, with S0 tracking the skipped prefix; its
        /// promise uses label 7, which call routes back here at the next position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbModuleRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom catom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)catom));
            do {
                if ((object)(result = VbModuleExpressions(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Label 7 state layout {exp, iseg, iframe, env, globals} must match the casts
                    // in call.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, iframe, env, globals }));
                }
                // Moves the shared catom forward so S0 keeps covering every skipped element.
                catom.setEnd(exp = exp.cdr);
            } while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return VbModuleExpressions(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries the element at exp.car; label 6 carries {exp.cdr, env, globals} so each matching
        /// frame continues into VbModuleBindRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbModuleExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return VbModuleExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from label 6 with the remainder after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbModuleBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return VbModuleRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S1 to the remainder through the end of the list and returns the frame as the
        /// single result for this split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbModuleRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts only an Epair form, as reported by wfeFunctorCheckExpression, and passes its
        /// arguments to VbModulePairBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbModuleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolEpair)) != (object)null) {
                return VbModulePairBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires two arguments, the first equal to GeneralModuleAtom; the second becomes
        /// SymbolNewPrefix in the returned frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbModulePairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                if (!exp.car.equalp(AtomLiterals.GeneralModuleAtom)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolNewPrefix, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the string-append of the bound NewPrefix and DotAtom; label 8 reaches it for each
        /// frame in call-operator mode.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbModuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.SymbolStringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolNewPrefix).crossCons(AtomLiterals.DotAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same three-element match, but the second element must equal VbClassAtom, and the segment
        /// continues into VbClassPattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbClass(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame allvars = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                allvars = allvars.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolElementName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AtomLiterals.VbClassAtom)) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A missing segment or extra trailing arguments both fail here.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return VbClassPattern(exp.car, allvars, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a SegmentAtom and searches its segmentValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbClassPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return VbClassSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the split search with an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbClassSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return VbClassRestBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same split search as the other RestBinding methods; its promise uses label 4 to resume
        /// at the element after the last match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbClassRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom catom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)catom));
            do {
                if ((object)(result = VbClassExpressions(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, iframe, env, globals }));
                }
                catom.setEnd(exp = exp.cdr);
            } while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return VbClassExpressions(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries exp.car; label 3 sends each matching frame on to VbClassBindRest with the
        /// remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbClassExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return VbClassExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from label 3; the remainder after the matched element becomes both start and
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbClassBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return VbClassRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S1 to the remainder and returns the frame as the result for this split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbClassRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Only Epair forms pass on to VbClassPairBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbClassExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolEpair)) != (object)null) {
                return VbClassPairBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires two arguments, the first equal to GeneralClassAtom; the second is bound as
        /// SymbolNewPrefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbClassPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                if (!exp.car.equalp(AtomLiterals.GeneralClassAtom)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolNewPrefix, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds string-append of NewPrefix and DotAtom; label 5 reaches it in call-operator mode.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable VbClassResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.SymbolStringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolNewPrefix).crossCons(AtomLiterals.DotAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Unlike the other three Match methods, the second element is skipped with no comparison.
        /// Any value there is accepted as long as a third and final element follows, which then
        /// goes to SharedPattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShared(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame allvars = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                allvars = allvars.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolElementName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Only the presence of a second element is checked here; its value is never examined.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return SharedPattern(exp.car, allvars, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a SegmentAtom and searches its segmentValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SharedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return SharedSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the split search with an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SharedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return SharedRestBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same split search as the other RestBinding methods; its promise uses label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SharedRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom catom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)catom));
            do {
                if ((object)(result = SharedExpressions(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, iframe, env, globals }));
                }
                catom.setEnd(exp = exp.cdr);
            } while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return SharedExpressions(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries exp.car; label 0 sends each matching frame to SharedBindRest with the remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SharedExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return SharedExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from label 0 with the remainder after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SharedBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return SharedRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S1 to the remainder and returns the frame as the result for this split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SharedRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Only Epair forms pass on to SharedPairBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SharedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolEpair)) != (object)null) {
                return SharedPairBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires two arguments, the first equal to GeneralSharedAtom; the second is bound as
        /// SymbolNewPrefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SharedPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                if (!exp.car.equalp(AtomLiterals.GeneralSharedAtom)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolNewPrefix, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds string-append of NewPrefix and DotAtom; label 2 reaches it in call-operator mode.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SharedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.SymbolStringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolNewPrefix).crossCons(AtomLiterals.DotAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Dispatches continuations by label. Labels 11, 8, 5 and 2 get one element of a bindings
        /// stream, adjoin its head onto the closure's env and build the result, with state[0] as
        /// globals. Labels 10, 7, 4 and 1 resume a RestBinding search from state {exp, iseg,
        /// iframe, env, globals}. Labels 9, 6, 3 and 0 treat arg as the frame from an Expression
        /// match and bind S1 from state {rest, env, globals}. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                // The adjoined environment goes through the static InternalFunction.addjoinresult,
                // a field shared with every user of that class, and is read back at once as the
                // environment for RubyObjectResult.
                case 11: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = RubyObjectResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);  break; }
                // state[0] is the position where the last split matched; taking its cdr moves one
                // element on, so the same split is not produced twice.
                case 10: { result = RubyObjectRestBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);  break; }
                // arg is cast straight to Frame because PairBody and RestSegment return frames as
                // the stream values.
                case 9: { result = RubyObjectBindRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);  break; }
                case 8: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = VbModuleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);  break; }
                case 7: { result = VbModuleRestBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);  break; }
                case 6: { result = VbModuleBindRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);  break; }
                case 5: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = VbClassResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);  break; }
                case 4: { result = VbClassRestBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);  break; }
                case 3: { result = VbClassBindRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);  break; }
                case 2: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = SharedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);  break; }
                case 1: { result = SharedRestBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);  break; }
                case 0: { result = SharedBindRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);  break; }
            }
            return result;
        }
        /// <summary>
        /// Rule selector set by the constructor and kept by getcopy; apply reads it on every call.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// base receives env, which becomes the env field that apply adjoins match frames onto and
        /// that call uses for labels 11, 8, 5 and 2.
        /// </summary>
        public TypePrefixClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid against args. If a match exists and exp is not
        /// SymbolCallXOperator, only the first frame (bindings.getHead()) is adjoined to env and
        /// turned into a result. If exp is SymbolCallXOperator, every frame is mapped lazily
        /// through the rule's result label (11, 8, 5 or 2). The no-match policy follows the switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            switch (closureid) {
                case 3: {bindings = MatchRubyObject(args, env, globals);
                        if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            // exp acts as a mode flag and is compared by reference with the
                            // SymbolCallXOperator symbol.
                            if ((object)exp != (object)SymbolCatalog.SymbolCallXOperator) {
                                result = RubyObjectResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
                            } else {
                                // Label 11 state holds only globals; the environment comes from
                                // the closure itself inside call.
                                result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
                            }
                        }
                        break;
                    }
                case 2: {bindings = MatchVbModule(args, env, globals);
                        if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            if ((object)exp != (object)SymbolCatalog.SymbolCallXOperator) {
                                result = VbModuleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
                            } else {
                                result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
                            }
                        }
                        break;
                    }
                case 1: {bindings = MatchVbClass(args, env, globals);
                        if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            if ((object)exp != (object)SymbolCatalog.SymbolCallXOperator) {
                                result = VbClassResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
                            } else {
                                result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                            }
                        }
                        break;
                    }
                case 0: {bindings = MatchShared(args, env, globals);
                        if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            if ((object)exp != (object)SymbolCatalog.SymbolCallXOperator) {
                                result = SharedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
                            } else {
                                result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                            }
                        }
                        break;
                    }
            }
            // Checked once after the switch, so all four rules share one policy for a failed
            // match.
            if ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // In call-operator mode a failed match is an empty stream of results, not an
                // error.
                if ((object)exp == (object)SymbolCatalog.SymbolCallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Outside that mode, an unmatched SymbolAtom is handed back as its own value.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        result = exp;
                    } else {
                        // Any other unmatched expression is reported as outside the language.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rebinds the same rule to another environment: the copy keeps closureid and takes the
        /// given env as its base environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new TypePrefixClosure(closureid, env, null);
        }
    }
}
